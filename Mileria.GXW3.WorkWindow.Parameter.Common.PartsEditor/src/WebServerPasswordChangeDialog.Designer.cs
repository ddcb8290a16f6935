namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class WebServerPasswordChangeDialog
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServerPasswordChangeDialog));
            this.label_NewPassword = new System.Windows.Forms.Label();
            this.label_ReviewPassword = new System.Windows.Forms.Label();
            this.textBox_NewPassword = new System.Windows.Forms.TextBox();
            this.textBox_ReviewPassword = new System.Windows.Forms.TextBox();
            this.label_MSG_Password = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_CurrentPassword = new System.Windows.Forms.Label();
            this.textBox_CurrentPassword = new System.Windows.Forms.TextBox();
            this.label_Explan = new System.Windows.Forms.Label();
            this.button_PASS_SHOW = new System.Windows.Forms.Button();
            this.Pass_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label_NewPassword
            // 
            this.label_NewPassword.AutoSize = true;
            this.label_NewPassword.Location = new System.Drawing.Point(33, 75);
            this.label_NewPassword.Name = "label_NewPassword";
            this.label_NewPassword.Size = new System.Drawing.Size(0, 12);
            this.label_NewPassword.TabIndex = 3;
            // 
            // label_ReviewPassword
            // 
            this.label_ReviewPassword.AutoSize = true;
            this.label_ReviewPassword.Location = new System.Drawing.Point(33, 100);
            this.label_ReviewPassword.Name = "label_ReviewPassword";
            this.label_ReviewPassword.Size = new System.Drawing.Size(0, 12);
            this.label_ReviewPassword.TabIndex = 5;
            // 
            // textBox_NewPassword
            // 
            this.textBox_NewPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_NewPassword.Location = new System.Drawing.Point(193, 73);
            this.textBox_NewPassword.MaxLength = 32;
            this.textBox_NewPassword.Name = "textBox_NewPassword";
            this.textBox_NewPassword.PasswordChar = '●';
            this.textBox_NewPassword.Size = new System.Drawing.Size(245, 19);
            this.textBox_NewPassword.TabIndex = 4;
            this.textBox_NewPassword.TextChanged += new System.EventHandler(this.textBox_NewPassword_TextChanged);
            this.textBox_NewPassword.Leave += new System.EventHandler(this.textBox_NewPassword_TextConf);
            this.textBox_NewPassword.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // textBox_ReviewPassword
            // 
            this.textBox_ReviewPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_ReviewPassword.Location = new System.Drawing.Point(193, 98);
            this.textBox_ReviewPassword.MaxLength = 32;
            this.textBox_ReviewPassword.Name = "textBox_ReviewPassword";
            this.textBox_ReviewPassword.PasswordChar = '●';
            this.textBox_ReviewPassword.Size = new System.Drawing.Size(245, 19);
            this.textBox_ReviewPassword.TabIndex = 6;
            this.textBox_ReviewPassword.TextChanged += new System.EventHandler(this.textBox_ReviewPassword_TextChanged);
            this.textBox_ReviewPassword.Leave += new System.EventHandler(this.textBox_ReviewPassword_TextConf);
            this.textBox_ReviewPassword.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // label_MSG_Password
            // 
            this.label_MSG_Password.Location = new System.Drawing.Point(33, 154);
            this.label_MSG_Password.Name = "label_MSG_Password";
            this.label_MSG_Password.Size = new System.Drawing.Size(440, 45);
            this.label_MSG_Password.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(223, 218);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(120, 26);
            this.button_OK.TabIndex = 9;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(353, 218);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(120, 26);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_CurrentPassword
            // 
            this.label_CurrentPassword.AutoSize = true;
            this.label_CurrentPassword.Location = new System.Drawing.Point(33, 55);
            this.label_CurrentPassword.Name = "label_CurrentPassword";
            this.label_CurrentPassword.Size = new System.Drawing.Size(0, 12);
            this.label_CurrentPassword.TabIndex = 1;
            // 
            // textBox_CurrentPassword
            // 
            this.textBox_CurrentPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_CurrentPassword.Location = new System.Drawing.Point(193, 48);
            this.textBox_CurrentPassword.MaxLength = 32;
            this.textBox_CurrentPassword.Name = "textBox_CurrentPassword";
            this.textBox_CurrentPassword.PasswordChar = '●';
            this.textBox_CurrentPassword.Size = new System.Drawing.Size(245, 19);
            this.textBox_CurrentPassword.TabIndex = 2;
            this.textBox_CurrentPassword.TextChanged += new System.EventHandler(this.textBox_CurrentPassword_TextChanged);
            this.textBox_CurrentPassword.Leave += new System.EventHandler(this.textBox_CurrentPassword_TextConf);
            this.textBox_CurrentPassword.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // label_Explan
            // 
            this.label_Explan.AutoSize = true;
            this.label_Explan.Location = new System.Drawing.Point(12, 22);
            this.label_Explan.Name = "label_Explan";
            this.label_Explan.Size = new System.Drawing.Size(0, 12);
            this.label_Explan.TabIndex = 8;
            // 
            // button_PASS_SHOW
            // 
            this.button_PASS_SHOW.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button_PASS_SHOW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PASS_SHOW.ImageKey = "(なし)";
            this.button_PASS_SHOW.ImageList = this.Pass_ImageList;
            this.button_PASS_SHOW.Location = new System.Drawing.Point(445, 49);
            this.button_PASS_SHOW.Name = "button_PASS_SHOW";
            this.button_PASS_SHOW.Size = new System.Drawing.Size(30, 19);
            this.button_PASS_SHOW.TabIndex = 7;
            this.button_PASS_SHOW.UseVisualStyleBackColor = true;
            this.button_PASS_SHOW.Click += new System.EventHandler(this.button_PASS_SHOW_Click);
            // 
            // Pass_ImageList
            // 
            this.Pass_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Pass_ImageList.ImageStream")));
            this.Pass_ImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.Pass_ImageList.Images.SetKeyName(0, "PasswordEye.bmp");
            // 
            // WebServerPasswordChangeDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(493, 249);
            this.Controls.Add(this.button_PASS_SHOW);
            this.Controls.Add(this.label_Explan);
            this.Controls.Add(this.textBox_CurrentPassword);
            this.Controls.Add(this.label_CurrentPassword);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_MSG_Password);
            this.Controls.Add(this.textBox_ReviewPassword);
            this.Controls.Add(this.textBox_NewPassword);
            this.Controls.Add(this.label_ReviewPassword);
            this.Controls.Add(this.label_NewPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebServerPasswordChangeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_NewPassword;
        private System.Windows.Forms.Label label_ReviewPassword;
        private System.Windows.Forms.Label label_MSG_Password;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.TextBox textBox_NewPassword;
        public System.Windows.Forms.TextBox textBox_ReviewPassword;
        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_CurrentPassword;
        private System.Windows.Forms.TextBox textBox_CurrentPassword;
        private System.Windows.Forms.Label label_Explan;
        public System.Windows.Forms.Button button_PASS_SHOW;
        private System.Windows.Forms.ImageList Pass_ImageList;
    }
}
