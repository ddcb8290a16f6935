namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    partial class ColumnHeaderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textBox = new System.Windows.Forms.TextBox();
            this.m_button_Ok = new System.Windows.Forms.Button();
            this.m_button_Cancel = new System.Windows.Forms.Button();
            this.m_label_Width = new System.Windows.Forms.Label();
            this.m_caution = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_textBox
            // 
            this.m_textBox.Location = new System.Drawing.Point(100, 8);
            this.m_textBox.MaxLength = 9;
            this.m_textBox.Name = "m_textBox";
            this.m_textBox.Size = new System.Drawing.Size(148, 19);
            this.m_textBox.TabIndex = 2;
            // 
            // m_button_Ok
            // 
            this.m_button_Ok.CausesValidation = false;
            this.m_button_Ok.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_button_Ok.Location = new System.Drawing.Point(50, 80);
            this.m_button_Ok.Name = "m_button_Ok";
            this.m_button_Ok.Size = new System.Drawing.Size(70, 24);
            this.m_button_Ok.TabIndex = 3;
            this.m_button_Ok.Text = "OK";
            this.m_button_Ok.UseVisualStyleBackColor = true;
            this.m_button_Ok.Click += new System.EventHandler(this.m_button_Ok_Click);
            // 
            // m_button_Cancel
            // 
            this.m_button_Cancel.CausesValidation = false;
            this.m_button_Cancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_button_Cancel.Location = new System.Drawing.Point(170, 80);
            this.m_button_Cancel.Name = "m_button_Cancel";
            this.m_button_Cancel.Size = new System.Drawing.Size(70, 24);
            this.m_button_Cancel.TabIndex = 4;
            this.m_button_Cancel.Text = "取消";
            this.m_button_Cancel.UseVisualStyleBackColor = true;
            this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
            // 
            // m_label_Width
            // 
            this.m_label_Width.AutoSize = true;
            this.m_label_Width.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_label_Width.Location = new System.Drawing.Point(15, 11);
            this.m_label_Width.Name = "m_label_Width";
            this.m_label_Width.Size = new System.Drawing.Size(80, 12);
            this.m_label_Width.TabIndex = 1;
            this.m_label_Width.Text = "列幅(&C):";
            this.m_label_Width.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_caution
            // 
            this.m_caution.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_caution.Location = new System.Drawing.Point(8, 34);
            this.m_caution.Name = "m_caution";
            this.m_caution.Size = new System.Drawing.Size(288, 43);
            this.m_caution.TabIndex = 5;
            this.m_caution.Text = "※[表示]-[ズーム]-[ウィンドウ幅にエディタを合わせる]設定が有効の場合は、列幅設定後に再調整します。";
            // 
            // ColumnHeaderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 115);
            this.Controls.Add(this.m_caution);
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.m_button_Cancel);
            this.Controls.Add(this.m_button_Ok);
            this.Controls.Add(this.m_label_Width);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnHeaderForm";
            this.ShowInTaskbar = false;
            this.Text = "列幅";
            this.Shown += new System.EventHandler(this.ColumnHeaderForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label m_label_Width;
        private System.Windows.Forms.Button m_button_Ok;
        private System.Windows.Forms.Button m_button_Cancel;
        private System.Windows.Forms.TextBox m_textBox;
        private System.Windows.Forms.Label m_caution;
    }
}
