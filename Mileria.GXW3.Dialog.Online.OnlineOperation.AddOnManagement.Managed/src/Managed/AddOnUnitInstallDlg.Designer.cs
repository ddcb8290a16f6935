using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    partial class AddOnUnitInstallDlg
    {
        private System.ComponentModel.IContainer components;
        private bool m_disposed = false;

        /// <summary>
        /// mainGroupBox
        /// </summary>
        protected System.Windows.Forms.GroupBox m_mainGroupBox;

        /// <summary>
        /// fileSelectButton
        /// </summary>
        protected System.Windows.Forms.Button m_fileSelectButton;

        /// <summary>
        /// totalSizeUnitLabel
        /// </summary>
        protected System.Windows.Forms.Label m_totalSizeUnitLabel;

        /// <summary>
        /// totalSizeLabel
        /// </summary>
        protected System.Windows.Forms.Label m_totalSizeLabel;

        /// <summary>
        /// dataGridView1
        /// </summary>
        protected System.Windows.Forms.DataGridView m_dataGridView;

        /// <summary>
        /// verifyButton
        /// </summary>
        protected System.Windows.Forms.Button m_verifyButton;

        /// <summary>
        /// installButton
        /// </summary>
        protected System.Windows.Forms.Button m_installButton;

        /// <summary>
        /// descriptionGroupBox
        /// </summary>
        protected System.Windows.Forms.GroupBox m_descriptionGroupBox;

        /// <summary>
        /// closeButton
        /// </summary>
        protected System.Windows.Forms.Button m_closeButton;

        /// <summary>
        /// dialogTextLabel
        /// </summary>
        protected System.Windows.Forms.Label m_dialogTextLabel;

        /// <summary>
        /// totalSizeValueLabel
        /// </summary>
        protected System.Windows.Forms.Label m_totalSizeValueLabel;

        /// <summary>
        /// descriptionTextLabel
        /// </summary>
        protected System.Windows.Forms.Label m_descriptionTextLabel;

        /// <summary>
        /// openFileDialog
        /// </summary>
        protected System.Windows.Forms.OpenFileDialog m_openFileDialog;

        /// <summary>
        /// descriptionPictureBox
        /// </summary>
        protected System.Windows.Forms.PictureBox m_descriptionPictureBox;

        /// <summary>
        /// descriptionLabel
        /// </summary>
        protected System.Windows.Forms.Label m_descriptionGroupLabel;

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">リソースをDisposeする場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        // Microsoftのサンプルでは消してはいけない（消すと落ちる）
                        components.Dispose();
                    }
                    if (m_openFileDialog != null)
                    {
                        m_openFileDialog.Dispose();
                    }
                }
                m_disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// InitializeComponent処理
        /// </summary>
        protected void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOnUnitInstallDlg));
            this.m_mainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_dialogTextLabel = new System.Windows.Forms.Label();
            this.m_totalSizeValueLabel = new System.Windows.Forms.Label();
            this.m_verifyButton = new System.Windows.Forms.Button();
            this.m_installButton = new System.Windows.Forms.Button();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_totalSizeUnitLabel = new System.Windows.Forms.Label();
            this.m_totalSizeLabel = new System.Windows.Forms.Label();
            this.m_fileSelectButton = new System.Windows.Forms.Button();
            this.m_descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.m_descriptionGroupLabel = new System.Windows.Forms.Label();
            this.m_descriptionTextLabel = new System.Windows.Forms.Label();
            this.m_descriptionPictureBox = new System.Windows.Forms.PictureBox();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_descriptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_descriptionPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_mainGroupBox
            // 
            this.m_mainGroupBox.Controls.Add(this.m_dialogTextLabel);
            this.m_mainGroupBox.Controls.Add(this.m_totalSizeValueLabel);
            this.m_mainGroupBox.Controls.Add(this.m_verifyButton);
            this.m_mainGroupBox.Controls.Add(this.m_installButton);
            this.m_mainGroupBox.Controls.Add(this.m_dataGridView);
            this.m_mainGroupBox.Controls.Add(this.m_totalSizeUnitLabel);
            this.m_mainGroupBox.Controls.Add(this.m_totalSizeLabel);
            this.m_mainGroupBox.Controls.Add(this.m_fileSelectButton);
            this.m_mainGroupBox.Location = new System.Drawing.Point(19, 12);
            this.m_mainGroupBox.Name = "m_mainGroupBox";
            this.m_mainGroupBox.Size = new System.Drawing.Size(634, 334);
            this.m_mainGroupBox.TabIndex = 0;
            this.m_mainGroupBox.TabStop = false;
            // 
            // m_dialogTextLabel
            // 
            this.m_dialogTextLabel.Location = new System.Drawing.Point(12, 15);
            this.m_dialogTextLabel.Name = "m_dialogTextLabel";
            this.m_dialogTextLabel.Size = new System.Drawing.Size(612, 59);
            this.m_dialogTextLabel.TabIndex = 0;
            // 
            // m_totalSizeValueLabel
            // 
            this.m_totalSizeValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_totalSizeValueLabel.Location = new System.Drawing.Point(489, 101);
            this.m_totalSizeValueLabel.Name = "m_totalSizeValueLabel";
            this.m_totalSizeValueLabel.Size = new System.Drawing.Size(80, 20);
            this.m_totalSizeValueLabel.TabIndex = 3;
            this.m_totalSizeValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_verifyButton
            // 
            this.m_verifyButton.Location = new System.Drawing.Point(337, 304);
            this.m_verifyButton.Name = "m_verifyButton";
            this.m_verifyButton.Size = new System.Drawing.Size(119, 23);
            this.m_verifyButton.TabIndex = 6;
            this.m_verifyButton.UseVisualStyleBackColor = true;
            this.m_verifyButton.Click += new System.EventHandler(this.m_verifyButton_Click);
            // 
            // m_installButton
            // 
            this.m_installButton.Location = new System.Drawing.Point(484, 304);
            this.m_installButton.Name = "m_installButton";
            this.m_installButton.Size = new System.Drawing.Size(119, 23);
            this.m_installButton.TabIndex = 7;
            this.m_installButton.UseVisualStyleBackColor = true;
            this.m_installButton.Click += new System.EventHandler(this.m_installButton_Click);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Location = new System.Drawing.Point(14, 130);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.Size = new System.Drawing.Size(589, 168);
            this.m_dataGridView.TabIndex = 5;
            this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
            this.m_dataGridView.CurrentCellChanged += new System.EventHandler(this.m_dataGridView_CurrentCellChanged);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            // 
            // m_totalSizeUnitLabel
            // 
            this.m_totalSizeUnitLabel.AutoSize = true;
            this.m_totalSizeUnitLabel.Location = new System.Drawing.Point(577, 106);
            this.m_totalSizeUnitLabel.Name = "m_totalSizeUnitLabel";
            this.m_totalSizeUnitLabel.Size = new System.Drawing.Size(0, 12);
            this.m_totalSizeUnitLabel.TabIndex = 4;
            // 
            // m_totalSizeLabel
            // 
            this.m_totalSizeLabel.AutoSize = true;
            this.m_totalSizeLabel.Location = new System.Drawing.Point(487, 77);
            this.m_totalSizeLabel.Name = "m_totalSizeLabel";
            this.m_totalSizeLabel.Size = new System.Drawing.Size(0, 12);
            this.m_totalSizeLabel.TabIndex = 2;
            // 
            // m_fileSelectButton
            // 
            this.m_fileSelectButton.Location = new System.Drawing.Point(14, 101);
            this.m_fileSelectButton.Name = "m_fileSelectButton";
            this.m_fileSelectButton.Size = new System.Drawing.Size(127, 23);
            this.m_fileSelectButton.TabIndex = 1;
            this.m_fileSelectButton.UseVisualStyleBackColor = true;
            this.m_fileSelectButton.Click += new System.EventHandler(this.m_fileSelectButton_Click);
            // 
            // m_descriptionGroupBox
            // 
            this.m_descriptionGroupBox.Controls.Add(this.m_descriptionGroupLabel);
            this.m_descriptionGroupBox.Controls.Add(this.m_descriptionTextLabel);
            this.m_descriptionGroupBox.Location = new System.Drawing.Point(19, 362);
            this.m_descriptionGroupBox.Name = "m_descriptionGroupBox";
            this.m_descriptionGroupBox.Size = new System.Drawing.Size(634, 117);
            this.m_descriptionGroupBox.TabIndex = 1;
            this.m_descriptionGroupBox.TabStop = false;
            // 
            // m_descriptionGroupLabel
            // 
            this.m_descriptionGroupLabel.AutoSize = true;
            this.m_descriptionGroupLabel.Location = new System.Drawing.Point(54, 3);
            this.m_descriptionGroupLabel.Name = "m_descriptionGroupLabel";
            this.m_descriptionGroupLabel.Size = new System.Drawing.Size(0, 12);
            this.m_descriptionGroupLabel.TabIndex = 1;
            // 
            // m_descriptionTextLabel
            // 
            this.m_descriptionTextLabel.Location = new System.Drawing.Point(69, 26);
            this.m_descriptionTextLabel.Name = "m_descriptionTextLabel";
            this.m_descriptionTextLabel.Size = new System.Drawing.Size(555, 88);
            this.m_descriptionTextLabel.TabIndex = 0;
            // 
            // m_descriptionPictureBox
            // 
            this.m_descriptionPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("m_descriptionPictureBox.Image")));
            this.m_descriptionPictureBox.Location = new System.Drawing.Point(31, 355);
            this.m_descriptionPictureBox.Name = "m_descriptionPictureBox";
            this.m_descriptionPictureBox.Size = new System.Drawing.Size(37, 37);
            this.m_descriptionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_descriptionPictureBox.TabIndex = 21;
            this.m_descriptionPictureBox.TabStop = false;
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(561, 485);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(92, 23);
            this.m_closeButton.TabIndex = 2;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.m_closeButton_Click);
            // 
            // m_openFileDialog
            // 
            this.m_openFileDialog.AddExtension = false;
            this.m_openFileDialog.Multiselect = true;
            // 
            // AddOnUnitInstallDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(672, 528);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_descriptionPictureBox);
            this.Controls.Add(this.m_descriptionGroupBox);
            this.Controls.Add(this.m_mainGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOnUnitInstallDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddOnUnitInstallDlg_FormClosing);
            this.Load += new System.EventHandler(this.AddOnUnitInstallDlg_Load);
            this.m_mainGroupBox.ResumeLayout(false);
            this.m_mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_descriptionGroupBox.ResumeLayout(false);
            this.m_descriptionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_descriptionPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
