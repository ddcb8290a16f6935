namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class VerifyTargetDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label_Msg = new System.Windows.Forms.Label();
            this.button_Control = new System.Windows.Forms.Button();
            this.button_Standby = new System.Windows.Forms.Button();
            this.label_Data = new System.Windows.Forms.Label();
            this.label_DataName = new System.Windows.Forms.Label();
            this.pictureBox_Mark = new System.Windows.Forms.PictureBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mark)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Msg
            // 
            this.label_Msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label_Msg.Location = new System.Drawing.Point(71, 41);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(190, 20);
            this.label_Msg.TabIndex = 1;
            this.label_Msg.Text = "label1";
            this.label_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Control
            // 
            this.button_Control.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Control.Location = new System.Drawing.Point(50, 107);
            this.button_Control.Name = "button_Control";
            this.button_Control.Size = new System.Drawing.Size(81, 34);
            this.button_Control.TabIndex = 0;
            this.button_Control.Text = "button1";
            this.button_Control.UseVisualStyleBackColor = true;
            this.button_Control.Click += new System.EventHandler(this.button_Control_Click);
            // 
            // button_Standby
            // 
            this.button_Standby.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Standby.Location = new System.Drawing.Point(137, 107);
            this.button_Standby.Name = "button_Standby";
            this.button_Standby.Size = new System.Drawing.Size(81, 34);
            this.button_Standby.TabIndex = 1;
            this.button_Standby.Text = "button1";
            this.button_Standby.UseVisualStyleBackColor = true;
            this.button_Standby.Click += new System.EventHandler(this.button_Standby_Click);
            // 
            // label_Data
            // 
            this.label_Data.AutoSize = true;
            this.label_Data.Location = new System.Drawing.Point(12, 43);
            this.label_Data.Name = "label_Data";
            this.label_Data.Size = new System.Drawing.Size(0, 12);
            this.label_Data.TabIndex = 3;
            // 
            // label_DataName
            // 
            this.label_DataName.AutoSize = true;
            this.label_DataName.Location = new System.Drawing.Point(99, 43);
            this.label_DataName.Name = "label_DataName";
            this.label_DataName.Size = new System.Drawing.Size(0, 12);
            this.label_DataName.TabIndex = 4;
            // 
            // pictureBox_Mark
            // 
            this.pictureBox_Mark.Location = new System.Drawing.Point(29, 32);
            this.pictureBox_Mark.Name = "pictureBox_Mark";
            this.pictureBox_Mark.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_Mark.TabIndex = 6;
            this.pictureBox_Mark.TabStop = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(224, 107);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(81, 34);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "button1";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label_Msg);
            this.panel1.Controls.Add(this.pictureBox_Mark);
            this.panel1.Location = new System.Drawing.Point(-1, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(321, 103);
            this.panel1.TabIndex = 8;
            // 
            // VerifyTargetDlg
            // 
            this.AcceptButton = this.button_Control;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 153);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_DataName);
            this.Controls.Add(this.label_Data);
            this.Controls.Add(this.button_Standby);
            this.Controls.Add(this.button_Control);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerifyTargetDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mark)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.Button button_Control;
        private System.Windows.Forms.Button button_Standby;
        private System.Windows.Forms.Label label_Data;
        private System.Windows.Forms.Label label_DataName;
        private System.Windows.Forms.PictureBox pictureBox_Mark;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Panel panel1;
    }
}
