namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    partial class CpuSelectDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.cpuCombo = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.guidance = new System.Windows.Forms.Label();
            this.guidance2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // cpuCombo
            // 
            this.cpuCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpuCombo.FormattingEnabled = true;
            this.cpuCombo.Location = new System.Drawing.Point(160, 60);
            this.cpuCombo.Name = "cpuCombo";
            this.cpuCombo.Size = new System.Drawing.Size(183, 20);
            this.cpuCombo.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(200, 190);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 26);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "button";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // guidance
            // 
            this.guidance.AutoSize = true;
            this.guidance.Location = new System.Drawing.Point(51, 22);
            this.guidance.Name = "guidance";
            this.guidance.Size = new System.Drawing.Size(50, 12);
            this.guidance.TabIndex = 3;
            this.guidance.Text = "guidance";
            // 
            // guidance2
            // 
            this.guidance2.Location = new System.Drawing.Point(51, 111);
            this.guidance2.Name = "guidance2";
            this.guidance2.Size = new System.Drawing.Size(400, 70);
            this.guidance2.TabIndex = 4;
            this.guidance2.Text = "label2";
            // 
            // CpuSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 230);
            this.Controls.Add(this.guidance2);
            this.Controls.Add(this.guidance);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cpuCombo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CpuSelectDialog";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CpuSelectDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cpuCombo;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label guidance;
        private System.Windows.Forms.Label guidance2;
    }
}
