namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    using System;
    using System.Windows.Forms;

    partial class MultiCommentLoaderForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            // 生成
            this.CommentGroup = new System.Windows.Forms.GroupBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.checkBoxSampleComment = new System.Windows.Forms.CheckBox();
            this.IntelliList = new System.Windows.Forms.Label();
            this.checkBoxIntelliComment = new System.Windows.Forms.CheckBox();
            this.checkBoxSMSDComment = new System.Windows.Forms.CheckBox();
            this.IntelliListView = new System.Windows.Forms.ListView();
            this.XYAddress = new System.Windows.Forms.ColumnHeader();
            this.UnitType = new System.Windows.Forms.ColumnHeader();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.LanguageListBox = new System.Windows.Forms.CheckedListBox();
            this.Description = new System.Windows.Forms.Label();
            this.checkBoxMLIBSLIB = new System.Windows.Forms.CheckBox();
            this.checkBoxUnitLabelFB = new System.Windows.Forms.CheckBox();
            this.labelTarget = new System.Windows.Forms.Label();
            this.ProgressBarLibrary = new System.Windows.Forms.ProgressBar();
            this.checkBoxLibrary = new System.Windows.Forms.CheckBox();
            this.LibraryList = new System.Windows.Forms.Label();
            this.LibraryListView = new System.Windows.Forms.ListView();
            this.LibraryFile = new System.Windows.Forms.ColumnHeader();
            this.LibraryTitle = new System.Windows.Forms.ColumnHeader();
            this.CommentGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommentGroup
            // 
            this.CommentGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CommentGroup.Controls.Add(this.ProgressBar);
            this.CommentGroup.Controls.Add(this.checkBoxSampleComment);
            this.CommentGroup.Controls.Add(this.IntelliList);
            this.CommentGroup.Controls.Add(this.checkBoxIntelliComment);
            this.CommentGroup.Controls.Add(this.checkBoxSMSDComment);
            this.CommentGroup.Controls.Add(this.IntelliListView);
            this.CommentGroup.Location = new System.Drawing.Point(9, 271);
            this.CommentGroup.Name = "CommentGroup";
            this.CommentGroup.Size = new System.Drawing.Size(450, 203);
            this.CommentGroup.TabIndex = 10;
            this.CommentGroup.TabStop = false;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(77, 136);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(215, 24);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar.TabIndex = 16;
            this.ProgressBar.Visible = false;
            // 
            // checkBoxSampleComment
            // 
            this.checkBoxSampleComment.AutoSize = true;
            this.checkBoxSampleComment.Checked = true;
            this.checkBoxSampleComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSampleComment.Location = new System.Drawing.Point(5, 10);
            this.checkBoxSampleComment.Name = "checkBoxSampleComment";
            this.checkBoxSampleComment.Size = new System.Drawing.Size(150, 17);
            this.checkBoxSampleComment.TabIndex = 11;
            this.checkBoxSampleComment.Text = "checkBoxSampleComment";
            this.checkBoxSampleComment.UseVisualStyleBackColor = true;
            this.checkBoxSampleComment.CheckedChanged += new System.EventHandler(this.checkBoxSampleComment_CheckedChanged);
            // 
            // IntelliList
            // 
            this.IntelliList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IntelliList.Location = new System.Drawing.Point(19, 109);
            this.IntelliList.Name = "IntelliList";
            this.IntelliList.Size = new System.Drawing.Size(417, 77);
            this.IntelliList.TabIndex = 15;
            this.IntelliList.Text = "Guidance";
            this.IntelliList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxIntelliComment
            // 
            this.checkBoxIntelliComment.AutoSize = true;
            this.checkBoxIntelliComment.Location = new System.Drawing.Point(19, 56);
            this.checkBoxIntelliComment.Name = "checkBoxIntelliComment";
            this.checkBoxIntelliComment.Size = new System.Drawing.Size(142, 17);
            this.checkBoxIntelliComment.TabIndex = 13;
            this.checkBoxIntelliComment.Text = "checkBoxIntelliComment";
            this.checkBoxIntelliComment.UseVisualStyleBackColor = true;
            // 
            // checkBoxSMSDComment
            // 
            this.checkBoxSMSDComment.AutoSize = true;
            this.checkBoxSMSDComment.Checked = true;
            this.checkBoxSMSDComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSMSDComment.Location = new System.Drawing.Point(19, 33);
            this.checkBoxSMSDComment.Name = "checkBoxSMSDComment";
            this.checkBoxSMSDComment.Size = new System.Drawing.Size(143, 17);
            this.checkBoxSMSDComment.TabIndex = 12;
            this.checkBoxSMSDComment.Text = "checkBoxSMSDComment";
            this.checkBoxSMSDComment.UseVisualStyleBackColor = true;
            // 
            // IntelliListView
            // 
            this.IntelliListView.CheckBoxes = true;
            this.IntelliListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.XYAddress,
            this.UnitType});
            this.IntelliListView.Enabled = false;
            this.IntelliListView.FullRowSelect = true;
            this.IntelliListView.Location = new System.Drawing.Point(19, 84);
            this.IntelliListView.MultiSelect = false;
            this.IntelliListView.Name = "IntelliListView";
            this.IntelliListView.Size = new System.Drawing.Size(417, 102);
            this.IntelliListView.TabIndex = 14;
            this.IntelliListView.UseCompatibleStateImageBehavior = false;
            this.IntelliListView.View = System.Windows.Forms.View.Details;
            this.IntelliListView.Click += new System.EventHandler(this.IntelliListView_Click);
            // 
            // XYAddress
            // 
            this.XYAddress.Width = 140;
            // 
            // UnitType
            // 
            this.UnitType.Width = 250;
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.Location = new System.Drawing.Point(12, 9);
            this.LanguageLabel.Name = "LanguageLabel";
            this.LanguageLabel.Size = new System.Drawing.Size(79, 13);
            this.LanguageLabel.TabIndex = 1;
            this.LanguageLabel.Text = "LanguageLabel";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(121, 525);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.TabIndex = 17;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(279, 525);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.TabIndex = 0;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // LanguageListBox
            // 
            this.LanguageListBox.CheckOnClick = true;
            this.LanguageListBox.FormattingEnabled = true;
            this.LanguageListBox.IntegralHeight = false;
            this.LanguageListBox.Location = new System.Drawing.Point(14, 24);
            this.LanguageListBox.Name = "LanguageListBox";
            this.LanguageListBox.Size = new System.Drawing.Size(440, 60);
            this.LanguageListBox.TabIndex = 2;
            // 
            // Description
            // 
            this.Description.Location = new System.Drawing.Point(12, 479);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(445, 45);
            this.Description.TabIndex = 13;
            this.Description.Text = "Description";
            // 
            // checkBoxMLIBSLIB
            // 
            this.checkBoxMLIBSLIB.AutoSize = true;
            this.checkBoxMLIBSLIB.Checked = true;
            this.checkBoxMLIBSLIB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMLIBSLIB.Location = new System.Drawing.Point(16, 107);
            this.checkBoxMLIBSLIB.Name = "checkBoxMLIBSLIB";
            this.checkBoxMLIBSLIB.Size = new System.Drawing.Size(115, 17);
            this.checkBoxMLIBSLIB.TabIndex = 4;
            this.checkBoxMLIBSLIB.Text = "checkBoxMLIBSLIB";
            this.checkBoxMLIBSLIB.UseVisualStyleBackColor = true;
            this.checkBoxMLIBSLIB.CheckedChanged += new System.EventHandler(this.checkBoxMLIBSLIB_CheckedChanged);
            // 
            // checkBoxUnitLabelFB
            // 
            this.checkBoxUnitLabelFB.AutoSize = true;
            this.checkBoxUnitLabelFB.Checked = true;
            this.checkBoxUnitLabelFB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUnitLabelFB.Location = new System.Drawing.Point(16, 131);
            this.checkBoxUnitLabelFB.Name = "checkBoxUnitLabelFB";
            this.checkBoxUnitLabelFB.Size = new System.Drawing.Size(127, 17);
            this.checkBoxUnitLabelFB.TabIndex = 5;
            this.checkBoxUnitLabelFB.Text = "checkBoxUnitLabelFB";
            this.checkBoxUnitLabelFB.UseVisualStyleBackColor = true;
            this.checkBoxUnitLabelFB.CheckedChanged += new System.EventHandler(this.checkBoxUnitLabelFB_CheckedChanged);
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(9, 88);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelTarget.Size = new System.Drawing.Size(61, 13);
            this.labelTarget.TabIndex = 3;
            this.labelTarget.Text = "labelTarget";
            // 
            // ProgressBarLibrary
            // 
            this.ProgressBarLibrary.Location = new System.Drawing.Point(86, 219);
            this.ProgressBarLibrary.Name = "ProgressBarLibrary";
            this.ProgressBarLibrary.Size = new System.Drawing.Size(215, 24);
            this.ProgressBarLibrary.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBarLibrary.TabIndex = 9;
            this.ProgressBarLibrary.Visible = false;
            // 
            // checkBoxLibrary
            // 
            this.checkBoxLibrary.AutoSize = true;
            this.checkBoxLibrary.Location = new System.Drawing.Point(16, 155);
            this.checkBoxLibrary.Name = "checkBoxLibrary";
            this.checkBoxLibrary.Size = new System.Drawing.Size(104, 17);
            this.checkBoxLibrary.TabIndex = 6;
            this.checkBoxLibrary.Text = "checkBoxLibrary";
            this.checkBoxLibrary.UseVisualStyleBackColor = true;
            this.checkBoxLibrary.CheckedChanged += new System.EventHandler(this.checkBoxLibrary_CheckedChanged);
            // 
            // LibraryList
            // 
            this.LibraryList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LibraryList.Location = new System.Drawing.Point(31, 201);
            this.LibraryList.Name = "LibraryList";
            this.LibraryList.Size = new System.Drawing.Size(414, 67);
            this.LibraryList.TabIndex = 8;
            this.LibraryList.Text = "Guidance";
            this.LibraryList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LibraryListView
            // 
            this.LibraryListView.CheckBoxes = true;
            this.LibraryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.LibraryFile,
            this.LibraryTitle});
            this.LibraryListView.Enabled = false;
            this.LibraryListView.FullRowSelect = true;
            this.LibraryListView.Location = new System.Drawing.Point(31, 176);
            this.LibraryListView.MultiSelect = false;
            this.LibraryListView.Name = "LibraryListView";
            this.LibraryListView.Size = new System.Drawing.Size(414, 90);
            this.LibraryListView.TabIndex = 7;
            this.LibraryListView.UseCompatibleStateImageBehavior = false;
            this.LibraryListView.View = System.Windows.Forms.View.Details;
            this.LibraryListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LibraryListView_ItemChecked);
            this.LibraryListView.Click += new System.EventHandler(this.LibraryListView_Click);
            // 
            // LibraryFile
            // 
            this.LibraryFile.Text = "LibraryFile";
            this.LibraryFile.Width = 200;
            // 
            // LibraryTitle
            // 
            this.LibraryTitle.Text = "LibraryTitle";
            this.LibraryTitle.Width = 190;
            // 
            // MultiCommentLoaderForm
            // 
            this.AcceptButton = Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = Cancel;
            this.ClientSize = new System.Drawing.Size(476, 561);
            this.Controls.Add(this.ProgressBarLibrary);
            this.Controls.Add(this.checkBoxLibrary);
            this.Controls.Add(this.LibraryList);
            this.Controls.Add(this.LibraryListView);
            this.Controls.Add(this.labelTarget);
            this.Controls.Add(this.checkBoxUnitLabelFB);
            this.Controls.Add(this.checkBoxMLIBSLIB);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.LanguageListBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.LanguageLabel);
            this.Controls.Add(this.CommentGroup);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiCommentLoaderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MultiCommentLoaderForm";
            this.CommentGroup.ResumeLayout(false);
            this.CommentGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private GroupBox CommentGroup;
        private CheckBox checkBoxIntelliComment;
        private CheckBox checkBoxSMSDComment;
        private ListView IntelliListView;
        private ColumnHeader XYAddress;
        private ColumnHeader UnitType;
        private Label LanguageLabel;
        private Button OK;
        private Button Cancel;
        private CheckedListBox LanguageListBox;
        private Label Description;
        private Label IntelliList;
        private ProgressBar ProgressBar;
        private CheckBox checkBoxMLIBSLIB;
        private CheckBox checkBoxUnitLabelFB;
        private CheckBox checkBoxSampleComment;
        private Label labelTarget;
        private ProgressBar ProgressBarLibrary;
        private CheckBox checkBoxLibrary;
        private Label LibraryList;
        private ListView LibraryListView;
        private ColumnHeader LibraryFile;
        private ColumnHeader LibraryTitle;
    }
}
