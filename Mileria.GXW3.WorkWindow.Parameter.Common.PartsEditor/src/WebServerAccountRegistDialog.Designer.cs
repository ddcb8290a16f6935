namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class WebServerAccountRegistDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_ReviewPassword;
        private System.Windows.Forms.Label label_Msg_Password;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.TextBox textBox_UserName;
        public System.Windows.Forms.TextBox textBox_Password;
        public System.Windows.Forms.TextBox textBox_ReviewPassword;
        public System.Windows.Forms.Button button_OK;
        public System.Windows.Forms.Button button_PASS_SHOW;
        private System.Windows.Forms.ImageList Pass_ImageList;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebServerAccountRegistDialog));
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_ReviewPassword = new System.Windows.Forms.Label();
            this.label_Msg_Password = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_ReviewPassword = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_PASS_SHOW = new System.Windows.Forms.Button();
            this.Pass_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label_UserName
            // 
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(39, 33);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(0, 12);
            this.label_UserName.TabIndex = 1;
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(39, 69);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(0, 12);
            this.label_Password.TabIndex = 3;
            // 
            // label_ReviewPassword
            // 
            this.label_ReviewPassword.AutoSize = true;
            this.label_ReviewPassword.Location = new System.Drawing.Point(39, 92);
            this.label_ReviewPassword.Name = "label_ReviewPassword";
            this.label_ReviewPassword.Size = new System.Drawing.Size(0, 12);
            this.label_ReviewPassword.TabIndex = 5;
            // 
            // label_Msg_Password
            // 
            this.label_Msg_Password.Location = new System.Drawing.Point(40, 151);
            this.label_Msg_Password.Name = "label_Msg_Password";
            this.label_Msg_Password.Size = new System.Drawing.Size(451, 48);
            this.label_Msg_Password.TabIndex = 8;
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_UserName.Location = new System.Drawing.Point(184, 30);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(259, 19);
            this.textBox_UserName.TabIndex = 2;
            this.textBox_UserName.TextChanged += new System.EventHandler(this.textBox_UserName_TextChanged);
            this.textBox_UserName.Leave += new System.EventHandler(this.textBox_UserName_TextConf);
            this.textBox_UserName.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // textBox_Password
            // 
            this.textBox_Password.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Password.Location = new System.Drawing.Point(184, 66);
            this.textBox_Password.MaxLength = 32;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '●';
            this.textBox_Password.Size = new System.Drawing.Size(259, 19);
            this.textBox_Password.TabIndex = 4;
            this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
            this.textBox_Password.Leave += new System.EventHandler(this.textBox_Password_TextConf);
            this.textBox_Password.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // textBox_ReviewPassword
            // 
            this.textBox_ReviewPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_ReviewPassword.Location = new System.Drawing.Point(184, 89);
            this.textBox_ReviewPassword.MaxLength = 32;
            this.textBox_ReviewPassword.Name = "textBox_ReviewPassword";
            this.textBox_ReviewPassword.PasswordChar = '●';
            this.textBox_ReviewPassword.Size = new System.Drawing.Size(259, 19);
            this.textBox_ReviewPassword.TabIndex = 6;
            this.textBox_ReviewPassword.TextChanged += new System.EventHandler(this.textBox_ReviewPassword_TextChanged);
            this.textBox_ReviewPassword.Leave += new System.EventHandler(this.textBox_ReviewPassword_TextConf);
            this.textBox_ReviewPassword.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(239, 212);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(120, 26);
            this.button_OK.TabIndex = 9;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(368, 212);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(120, 26);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_PASS_SHOW
            // 
            this.button_PASS_SHOW.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_PASS_SHOW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PASS_SHOW.ImageList = this.Pass_ImageList;
            this.button_PASS_SHOW.Location = new System.Drawing.Point(448, 66);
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
            // WebServerAccountRegistDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(503, 244);
            this.Controls.Add(this.button_PASS_SHOW);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_ReviewPassword);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.textBox_UserName);
            this.Controls.Add(this.label_Msg_Password);
            this.Controls.Add(this.label_ReviewPassword);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.label_UserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebServerAccountRegistDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
