using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Common
{
    partial class IPAddressControl : UserControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_label1 = new System.Windows.Forms.Label();
            this.m_label2 = new System.Windows.Forms.Label();
            this.m_label3 = new System.Windows.Forms.Label();
            this.m_text1 = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.m_text2 = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.m_text3 = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.m_text4 = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.ColumnCount = 8;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tableLayoutPanel.Controls.Add(this.m_text1, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_label1, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_text2, 2, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_label2, 3, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_text3, 4, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_label3, 5, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_text4, 6, 0);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 2;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(190, 20);
            this.m_tableLayoutPanel.TabIndex = 0;
            // 
            // m_label1
            // 
            this.m_label1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_label1.AutoSize = true;
            this.m_label1.Location = new System.Drawing.Point(41, 0);
            this.m_label1.Margin = new System.Windows.Forms.Padding(0);
            this.m_label1.Name = "m_label1";
            this.m_label1.Size = new System.Drawing.Size(7, 18);
            this.m_label1.TabIndex = 4;
            this.m_label1.Text = ".";
            this.m_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_label2
            // 
            this.m_label2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_label2.AutoSize = true;
            this.m_label2.Location = new System.Drawing.Point(89, 0);
            this.m_label2.Margin = new System.Windows.Forms.Padding(0);
            this.m_label2.Name = "m_label2";
            this.m_label2.Size = new System.Drawing.Size(7, 18);
            this.m_label2.TabIndex = 5;
            this.m_label2.Text = ".";
            this.m_label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_label3
            // 
            this.m_label3.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_label3.AutoSize = true;
            this.m_label3.Location = new System.Drawing.Point(137, 0);
            this.m_label3.Margin = new System.Windows.Forms.Padding(0);
            this.m_label3.Name = "m_label3";
            this.m_label3.Size = new System.Drawing.Size(7, 18);
            this.m_label3.TabIndex = 6;
            this.m_label3.Text = ".";
            this.m_label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_text1
            // 
            this.m_text1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_text1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_text1.Location = new System.Drawing.Point(3, 3);
            this.m_text1.MaxLength = 3;
            this.m_text1.Name = "m_text1";
            this.m_text1.Size = new System.Drawing.Size(35, 12);
            this.m_text1.TabIndex = 0;
            this.m_text1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_text1.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText1);
            this.m_text1.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText1);
            this.m_text1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText1);
            this.m_text1.Validated += new System.EventHandler(this.ValidatedText1);
            this.m_text1.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // m_text2
            // 
            this.m_text2.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_text2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_text2.Location = new System.Drawing.Point(51, 3);
            this.m_text2.MaxLength = 3;
            this.m_text2.Name = "m_text2";
            this.m_text2.Size = new System.Drawing.Size(35, 12);
            this.m_text2.TabIndex = 1;
            this.m_text2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_text2.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText2);
            this.m_text2.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText2);
            this.m_text2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText2);
            this.m_text2.Validated += new System.EventHandler(this.ValidatedText2);
            this.m_text2.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // m_text3
            // 
            this.m_text3.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_text3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_text3.Location = new System.Drawing.Point(99, 3);
            this.m_text3.MaxLength = 3;
            this.m_text3.Name = "m_text3";
            this.m_text3.Size = new System.Drawing.Size(35, 12);
            this.m_text3.TabIndex = 2;
            this.m_text3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_text3.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText3);
            this.m_text3.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText3);
            this.m_text3.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText3);
            this.m_text3.Validated += new System.EventHandler(this.ValidatedText3);
            this.m_text3.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // m_text4
            // 
            this.m_text4.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_text4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_text4.Location = new System.Drawing.Point(147, 3);
            this.m_text4.MaxLength = 3;
            this.m_text4.Name = "m_text4";
            this.m_text4.Size = new System.Drawing.Size(35, 12);
            this.m_text4.TabIndex = 3;
            this.m_text4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_text4.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText4);
            this.m_text4.TextValidating += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText4);
            this.m_text4.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText4);
            this.m_text4.Validated += new System.EventHandler(this.ValidatedText4);
            this.m_text4.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // IPAddressControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.m_tableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "IPAddressControl";
            this.Size = new System.Drawing.Size(190, 20);
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel m_tableLayoutPanel;
        private UserInterfaceLayer.Common.CustomTextBox m_text1;
        private Label m_label1;
        private UserInterfaceLayer.Common.CustomTextBox m_text2;
        private Label m_label2;
        private UserInterfaceLayer.Common.CustomTextBox m_text3;
        private Label m_label3;
        private UserInterfaceLayer.Common.CustomTextBox m_text4;
    }
}
