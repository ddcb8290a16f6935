namespace Mileria.GXW3.Utility.Managed.ScrollableDialog
{
    public partial class ScrollableDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Label messageText;
        private System.Windows.Forms.Button buttonCopyInfo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox infomationIcon;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollableDialog));
            this.textBox = new System.Windows.Forms.TextBox();
            this.buttonCopyInfo = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.messageText = new System.Windows.Forms.Label();
            this.infomationIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.infomationIcon)).BeginInit();
            this.SuspendLayout();
            //
            // textBox
            //
            this.textBox.Location = new System.Drawing.Point(68, 93);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox.Size = new System.Drawing.Size(380, 60);
            this.textBox.ReadOnly = true;
            //
            // buttonCopyInfo
            //
            this.buttonCopyInfo.AutoSize = true;
            this.buttonCopyInfo.Location = new System.Drawing.Point(68, 159);
            this.buttonCopyInfo.Name = "buttonCopyInfo";
            this.buttonCopyInfo.Size = new System.Drawing.Size(96, 22);
            this.buttonCopyInfo.TabIndex = 1;
            this.buttonCopyInfo.Text = "メッセージをコピー";
            this.buttonCopyInfo.UseVisualStyleBackColor = true;
            this.buttonCopyInfo.Click += new System.EventHandler(this.buttonCopyInfo_Click);
            //
            // buttonOK
            //
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(396, 159);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(50, 22);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // messageText
            //
            this.messageText.Location = new System.Drawing.Point(68, 9);
            this.messageText.Name = "messageText";
            this.messageText.Size = new System.Drawing.Size(380, 80);
            this.messageText.TabIndex = 0;
            //
            // infomationIcon
            //
            this.infomationIcon.Image = ((System.Drawing.Image)(resources.GetObject("infomationIcon.Image")));
            this.infomationIcon.Location = new System.Drawing.Point(12, 9);
            this.infomationIcon.Name = "infomationIcon";
            this.infomationIcon.Size = new System.Drawing.Size(43, 43);
            this.infomationIcon.TabIndex = 2;
            this.infomationIcon.TabStop = false;
            //
            // ScrollableDialog
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(458, 188);
            this.Controls.Add(this.messageText);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.buttonCopyInfo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.infomationIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScrollableDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ((System.ComponentModel.ISupportInitialize)(this.infomationIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
