namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    partial class AxisCopyForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboAxisList = new System.Windows.Forms.ComboBox();
            this.checkParameter = new System.Windows.Forms.CheckBox();
            this.checkExpandParameter = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(339, 241);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(67, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(266, 241);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(67, 26);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboAxisList
            // 
            this.comboAxisList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAxisList.FormattingEnabled = true;
            this.comboAxisList.Location = new System.Drawing.Point(161, 28);
            this.comboAxisList.Name = "comboAxisList";
            this.comboAxisList.Size = new System.Drawing.Size(141, 20);
            this.comboAxisList.TabIndex = 0;
            this.comboAxisList.SelectedIndexChanged += new System.EventHandler(this.comboAxisList_SelectedIndexChanged);
            // 
            // checkParameter
            // 
            this.checkParameter.AutoSize = true;
            this.checkParameter.Location = new System.Drawing.Point(161, 65);
            this.checkParameter.Name = "checkParameter";
            this.checkParameter.Size = new System.Drawing.Size(131, 16);
            this.checkParameter.TabIndex = 1;
            this.checkParameter.Text = "Module Parameter(&P)";
            this.checkParameter.UseVisualStyleBackColor = true;
            // 
            // checkExpandParameter
            // 
            this.checkExpandParameter.AutoSize = true;
            this.checkExpandParameter.Location = new System.Drawing.Point(161, 87);
            this.checkExpandParameter.Name = "checkExpandParameter";
            this.checkExpandParameter.Size = new System.Drawing.Size(183, 16);
            this.checkExpandParameter.TabIndex = 2;
            this.checkExpandParameter.Text = "Module Extended Parameter(&O)";
            this.checkExpandParameter.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "Copy Target Axis(&S)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "Copy Target Data";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkParameter);
            this.groupBox1.Controls.Add(this.comboAxisList);
            this.groupBox1.Controls.Add(this.checkExpandParameter);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(33, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 121);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Copy Source";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(33, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 65);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Copy Destination";
            // 
            // AxisCopyForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(437, 279);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AxisCopyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AxisCopyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AxisCopyForm_FormClosing);
            this.Load += new System.EventHandler(this.AxisForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboAxisList;
        private System.Windows.Forms.CheckBox checkParameter;
        private System.Windows.Forms.CheckBox checkExpandParameter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
