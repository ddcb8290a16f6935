namespace Recording.UserInterfaceLayer.View.Setting.SavePath
{
    partial class SavePathSimpleControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pathExampleTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.trigerDateCheckBox = new System.Windows.Forms.CheckBox();
            this.trigerTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.pathExampleLabel = new System.Windows.Forms.Label();
            this.gridSeparatorPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pathExampleTextBox
            // 
            this.pathExampleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathExampleTextBox.Location = new System.Drawing.Point(45, 405);
            this.pathExampleTextBox.Name = "pathExampleTextBox";
            this.pathExampleTextBox.ReadOnly = true;
            this.pathExampleTextBox.Size = new System.Drawing.Size(620, 19);
            this.pathExampleTextBox.TabIndex = 4;
            this.pathExampleTextBox.TabStop = false;
            // 
            // trigerDateCheckBox
            // 
            this.trigerDateCheckBox.AutoSize = true;
            this.trigerDateCheckBox.Location = new System.Drawing.Point(60, 10);
            this.trigerDateCheckBox.Name = "trigerDateCheckBox";
            this.trigerDateCheckBox.Size = new System.Drawing.Size(42, 16);
            this.trigerDateCheckBox.TabIndex = 1;
            this.trigerDateCheckBox.Text = "xxx";
            this.trigerDateCheckBox.UseVisualStyleBackColor = true;
            this.trigerDateCheckBox.CheckedChanged += new System.EventHandler(this.DateCheckBox_CheckedChanged);
            // 
            // trigerTimeCheckBox
            // 
            this.trigerTimeCheckBox.AutoSize = true;
            this.trigerTimeCheckBox.Location = new System.Drawing.Point(60, 45);
            this.trigerTimeCheckBox.Name = "trigerTimeCheckBox";
            this.trigerTimeCheckBox.Size = new System.Drawing.Size(42, 16);
            this.trigerTimeCheckBox.TabIndex = 2;
            this.trigerTimeCheckBox.Text = "xxx";
            this.trigerTimeCheckBox.UseVisualStyleBackColor = true;
            this.trigerTimeCheckBox.CheckedChanged += new System.EventHandler(this.TimeCheckBox_CheckedChanged);
            // 
            // pathExampleLabel
            // 
            this.pathExampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathExampleLabel.AutoSize = true;
            this.pathExampleLabel.Location = new System.Drawing.Point(30, 389);
            this.pathExampleLabel.Name = "pathExampleLabel";
            this.pathExampleLabel.Size = new System.Drawing.Size(23, 12);
            this.pathExampleLabel.TabIndex = 3;
            this.pathExampleLabel.Text = "xxx";
            // 
            // gridSeparatorPanel
            // 
            this.gridSeparatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSeparatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSeparatorPanel.Location = new System.Drawing.Point(15, 380);
            this.gridSeparatorPanel.Name = "gridSeparatorPanel";
            this.gridSeparatorPanel.Size = new System.Drawing.Size(675, 1);
            this.gridSeparatorPanel.TabIndex = 100;
            // 
            // SavePathSimpleControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridSeparatorPanel);
            this.Controls.Add(this.pathExampleTextBox);
            this.Controls.Add(this.pathExampleLabel);
            this.Controls.Add(this.trigerTimeCheckBox);
            this.Controls.Add(this.trigerDateCheckBox);
            this.Name = "SavePathSimpleControl";
            this.Size = new System.Drawing.Size(690, 440);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Recording.UserInterfaceLayer.Common.CustomTextBox pathExampleTextBox;
        private System.Windows.Forms.CheckBox trigerDateCheckBox;
        private System.Windows.Forms.CheckBox trigerTimeCheckBox;
        private System.Windows.Forms.Label pathExampleLabel;
        private System.Windows.Forms.Panel gridSeparatorPanel;
    }
}
