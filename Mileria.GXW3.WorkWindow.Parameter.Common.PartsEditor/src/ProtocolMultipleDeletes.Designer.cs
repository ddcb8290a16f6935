namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class ProtocolMultipleDeletes
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.StartProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hyphen = new System.Windows.Forms.Label();
            this.EndProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.ProtocolNo = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartProtocolComboBox
            // 
            this.StartProtocolComboBox.FormattingEnabled = true;
            this.StartProtocolComboBox.Location = new System.Drawing.Point(171, 37);
            this.StartProtocolComboBox.Name = "StartProtocolComboBox";
            this.StartProtocolComboBox.Size = new System.Drawing.Size(80, 20);
            this.StartProtocolComboBox.TabIndex = 2;
            this.StartProtocolComboBox.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.StartProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hyphen);
            this.groupBox1.Controls.Add(this.StartProtocolComboBox);
            this.groupBox1.Controls.Add(this.EndProtocolComboBox);
            this.groupBox1.Controls.Add(this.ProtocolNo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 99);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.ContextMenu = new System.Windows.Forms.ContextMenu();
            // 
            // hyphen
            // 
            this.hyphen.AutoSize = true;
            this.hyphen.Location = new System.Drawing.Point(267, 40);
            this.hyphen.Name = "hyphen";
            this.hyphen.Size = new System.Drawing.Size(35, 12);
            this.hyphen.TabIndex = 0;
            this.hyphen.Text = "label1";
            // 
            // EndProtocolComboBox
            // 
            this.EndProtocolComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.EndProtocolComboBox.FormattingEnabled = true;
            this.EndProtocolComboBox.Location = new System.Drawing.Point(317, 37);
            this.EndProtocolComboBox.Name = "EndProtocolComboBox";
            this.EndProtocolComboBox.Size = new System.Drawing.Size(80, 20);
            this.EndProtocolComboBox.TabIndex = 3;
            this.EndProtocolComboBox.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.EndProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // ProtocolNo
            // 
            this.ProtocolNo.AutoSize = true;
            this.ProtocolNo.Location = new System.Drawing.Point(15, 37);
            this.ProtocolNo.Name = "ProtcolNo";
            this.ProtocolNo.Size = new System.Drawing.Size(35, 12);
            this.ProtocolNo.TabIndex = 3;
            this.ProtocolNo.Text = "label1";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(391, 120);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(81, 25);
            this.OK.TabIndex = 7;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(495, 120);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(81, 25);
            this.Cancel.TabIndex = 8;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // ProtocolMultipleDeletes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(600, 157);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox1);
            this.AcceptButton = this.OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtocolMultipleDeletes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox StartProtocolComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox EndProtocolComboBox;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label ProtocolNo;
        private System.Windows.Forms.Label hyphen;
    }
}
