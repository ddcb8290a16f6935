/*
 * Builds the dialog's fixed layout: connection and date groups, a comparison group with a
 * read-only six-column tree grid and a pink/yellow colour legend, and CSV, close and history
 * controls below. Layout is suspended while controls are added and resumed at the end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed {
	public partial class SafetyDataChkDlg : Form {
		private IContainer components;
		private GroupBox m_ConnectInfoGroup;
		private Label m_ConnectLabel;
		private Label m_CPUNameLabel;
		private Label m_HeadwordLabel;
		private Label m_SafeModeLabel;
		private GroupBox m_InfoGetDateGroup;
		private Label m_InfoGetDateLabel;
		private GroupBox m_CompResltGroup;
		private TextBox m_SummaryTextBox;
		private CheckBox m_SortCheckBox;
		private Label m_StringExampleLabel;
		private Label m_StringExampleLabelTypeA;
		private Label m_StringExampleLabelTypeB;
		/// <summary>
		/// Columns are added in the order of ColumnType, whose values index row cells, so
		/// reordering them breaks those lookups.
		/// </summary>
		private TreeGridView m_TreeGridView;
		private Label m_StringComLabel;
		private Button m_btnCreateCVS;
		private Button m_btnClose;
		private CheckBox m_HistoryCheckBox;
		private Label m_SafeModeDataLabel;
		private Label m_HeadwordDataLabel;
		private Label m_CPUNameDataLabel;
		private Label m_ConnectDataLabel;
		private Label m_StringExampleLabelColorB;
		private Label m_StringExampleLabelColorA;
		/// <summary>
		/// Image order 0 to 6 must match the TreeIconImageIndex values used as node image indexes.
		/// </summary>
		private ImageList TreeImageList;
		private TreeGridColumn m_ItemName;
		private DataGridViewTextBoxColumn m_EditMode;
		private DataGridViewTextBoxColumn m_CompResult;
		private DataGridViewTextBoxColumn m_SeqFileID;
		private DataGridViewTextBoxColumn m_PrjFileID;
		private DataGridViewTextBoxColumn m_DetailBtn;

		/// <summary>
		/// The components container owns TreeImageList, so disposing it here also releases the
		/// images.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle editModeCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle compResultCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SafetyDataChkDlg));
			this.m_ConnectInfoGroup = new GroupBox();
			this.m_SafeModeDataLabel = new Label();
			this.m_SafeModeLabel = new Label();
			this.m_CPUNameDataLabel = new Label();
			this.m_CPUNameLabel = new Label();
			this.m_ConnectDataLabel = new Label();
			this.m_ConnectLabel = new Label();
			this.m_HeadwordDataLabel = new Label();
			this.m_HeadwordLabel = new Label();
			this.m_InfoGetDateGroup = new GroupBox();
			this.m_InfoGetDateLabel = new Label();
			this.m_CompResltGroup = new GroupBox();
			this.m_StringExampleLabelColorB = new Label();
			this.m_StringExampleLabelColorA = new Label();
			this.m_StringComLabel = new Label();
			this.m_TreeGridView = new TreeGridView();
			this.m_ItemName = new TreeGridColumn();
			this.m_EditMode = new DataGridViewTextBoxColumn();
			this.m_CompResult = new DataGridViewTextBoxColumn();
			this.m_SeqFileID = new DataGridViewTextBoxColumn();
			this.m_PrjFileID = new DataGridViewTextBoxColumn();
			this.m_DetailBtn = new DataGridViewTextBoxColumn();
			this.TreeImageList = new ImageList(this.components);
			this.m_StringExampleLabelTypeB = new Label();
			this.m_StringExampleLabelTypeA = new Label();
			this.m_StringExampleLabel = new Label();
			this.m_SortCheckBox = new CheckBox();
			this.m_SummaryTextBox = new TextBox();
			this.m_btnCreateCVS = new Button();
			this.m_btnClose = new Button();
			this.m_HistoryCheckBox = new CheckBox();
			this.m_ConnectInfoGroup.SuspendLayout();
			this.m_InfoGetDateGroup.SuspendLayout();
			this.m_CompResltGroup.SuspendLayout();
			((ISupportInitialize)(this.m_TreeGridView)).BeginInit();
			this.SuspendLayout();
			//
			// m_ConnectInfoGroup
			//
			this.m_ConnectInfoGroup.Controls.Add(this.m_SafeModeDataLabel);
			this.m_ConnectInfoGroup.Controls.Add(this.m_SafeModeLabel);
			this.m_ConnectInfoGroup.Controls.Add(this.m_CPUNameDataLabel);
			this.m_ConnectInfoGroup.Controls.Add(this.m_CPUNameLabel);
			this.m_ConnectInfoGroup.Controls.Add(this.m_ConnectDataLabel);
			this.m_ConnectInfoGroup.Controls.Add(this.m_ConnectLabel);
			this.m_ConnectInfoGroup.Location = new Point(10, 12);
			this.m_ConnectInfoGroup.Name = "m_ConnectInfoGroup";
			this.m_ConnectInfoGroup.Size = new Size(521, 93);
			this.m_ConnectInfoGroup.TabIndex = 1;
			this.m_ConnectInfoGroup.TabStop = false;
			this.m_ConnectInfoGroup.Text = "m_ConnectInfoGroup";
			//
			// m_SafeModeDataLabel
			//
			this.m_SafeModeDataLabel.AutoSize = true;
			this.m_SafeModeDataLabel.Location = new Point(175, 49);
			this.m_SafeModeDataLabel.Name = "m_SafeModeDataLabel";
			this.m_SafeModeDataLabel.Size = new Size(119, 12);
			this.m_SafeModeDataLabel.TabIndex = 3;
			this.m_SafeModeDataLabel.Text = "m_SafeModeDataLabel";
			//
			// m_SafeModeLabel
			//
			this.m_SafeModeLabel.AutoSize = true;
			this.m_SafeModeLabel.Location = new Point(10, 49);
			this.m_SafeModeLabel.Name = "m_SafeModeLabel";
			this.m_SafeModeLabel.Size = new Size(95, 12);
			this.m_SafeModeLabel.TabIndex = 3;
			this.m_SafeModeLabel.Text = "m_SafeModeLabel";
			//
			// m_CPUNameDataLabel
			//
			this.m_CPUNameDataLabel.AutoSize = true;
			this.m_CPUNameDataLabel.Location = new Point(175, 33);
			this.m_CPUNameDataLabel.Name = "m_CPUNameDataLabel";
			this.m_CPUNameDataLabel.Size = new Size(121, 12);
			this.m_CPUNameDataLabel.TabIndex = 1;
			this.m_CPUNameDataLabel.Text = "m_CPUNameDataLabel";
			//
			// m_CPUNameLabel
			//
			this.m_CPUNameLabel.AutoSize = true;
			this.m_CPUNameLabel.Location = new Point(10, 33);
			this.m_CPUNameLabel.Name = "m_CPUNameLabel";
			this.m_CPUNameLabel.Size = new Size(97, 12);
			this.m_CPUNameLabel.TabIndex = 1;
			this.m_CPUNameLabel.Text = "m_CPUNameLabel";
			//
			// m_ConnectDataLabel
			//
			this.m_ConnectDataLabel.AutoSize = true;
			this.m_ConnectDataLabel.Location = new Point(175, 17);
			this.m_ConnectDataLabel.Name = "m_ConnectDataLabel";
			this.m_ConnectDataLabel.Size = new Size(111, 12);
			this.m_ConnectDataLabel.TabIndex = 0;
			this.m_ConnectDataLabel.Text = "m_ConnectDataLabel";
			//
			// m_ConnectLabel
			//
			this.m_ConnectLabel.AutoSize = true;
			this.m_ConnectLabel.Location = new Point(10, 17);
			this.m_ConnectLabel.Name = "m_ConnectLabel";
			this.m_ConnectLabel.Size = new Size(87, 12);
			this.m_ConnectLabel.TabIndex = 0;
			this.m_ConnectLabel.Text = "m_ConnectLabel";
			//
			// m_HeadwordDataLabel
			//
			this.m_HeadwordDataLabel.AutoSize = true;
			this.m_HeadwordDataLabel.Location = new Point(464, 77);
			this.m_HeadwordDataLabel.Name = "m_HeadwordDataLabel";
			this.m_HeadwordDataLabel.Size = new Size(238, 12);
			this.m_HeadwordDataLabel.TabIndex = 2;
			this.m_HeadwordDataLabel.Text = "m_HeadwordDataLabel(仕様落ち、非表示扱い)";
			//
			// m_HeadwordLabel
			//
			this.m_HeadwordLabel.AutoSize = true;
			this.m_HeadwordLabel.Location = new Point(465, 61);
			this.m_HeadwordLabel.Name = "m_HeadwordLabel";
			this.m_HeadwordLabel.Size = new Size(214, 12);
			this.m_HeadwordLabel.TabIndex = 2;
			this.m_HeadwordLabel.Text = "m_HeadwordLabel(仕様落ち、非表示扱い)";
			//
			// m_InfoGetDateGroup
			//
			this.m_InfoGetDateGroup.Controls.Add(this.m_InfoGetDateLabel);
			this.m_InfoGetDateGroup.Location = new Point(548, 12);
			this.m_InfoGetDateGroup.Name = "m_InfoGetDateGroup";
			this.m_InfoGetDateGroup.Size = new Size(176, 40);
			this.m_InfoGetDateGroup.TabIndex = 2;
			this.m_InfoGetDateGroup.TabStop = false;
			this.m_InfoGetDateGroup.Text = "m_InfoGetDateGroup";
			//
			// m_InfoGetDateLabel
			//
			this.m_InfoGetDateLabel.AutoSize = true;
			this.m_InfoGetDateLabel.Location = new Point(38, 16);
			this.m_InfoGetDateLabel.Name = "m_InfoGetDateLabel";
			this.m_InfoGetDateLabel.Size = new Size(106, 12);
			this.m_InfoGetDateLabel.TabIndex = 0;
			this.m_InfoGetDateLabel.Text = "m_InfoGetDateLabel";
			//
			// m_CompResltGroup
			//
			this.m_CompResltGroup.Controls.Add(this.m_StringExampleLabelColorB);
			this.m_CompResltGroup.Controls.Add(this.m_StringExampleLabelColorA);
			this.m_CompResltGroup.Controls.Add(this.m_StringComLabel);
			this.m_CompResltGroup.Controls.Add(this.m_TreeGridView);
			this.m_CompResltGroup.Controls.Add(this.m_StringExampleLabelTypeB);
			this.m_CompResltGroup.Controls.Add(this.m_StringExampleLabelTypeA);
			this.m_CompResltGroup.Controls.Add(this.m_StringExampleLabel);
			this.m_CompResltGroup.Controls.Add(this.m_SortCheckBox);
			this.m_CompResltGroup.Controls.Add(this.m_SummaryTextBox);
			this.m_CompResltGroup.Location = new Point(13, 112);
			this.m_CompResltGroup.Name = "m_CompResltGroup";
			this.m_CompResltGroup.Size = new Size(720, 304);
			this.m_CompResltGroup.TabIndex = 3;
			this.m_CompResltGroup.TabStop = false;
			this.m_CompResltGroup.Text = "m_CompResltGroup";
			//
			// m_StringExampleLabelColorB
			//
			this.m_StringExampleLabelColorB.AutoSize = true;
			this.m_StringExampleLabelColorB.BackColor = Color.Yellow;
			this.m_StringExampleLabelColorB.BorderStyle = BorderStyle.FixedSingle;
			this.m_StringExampleLabelColorB.Location = new Point(427, 59);
			this.m_StringExampleLabelColorB.MaximumSize = new Size(12, 12);
			this.m_StringExampleLabelColorB.MinimumSize = new Size(12, 12);
			this.m_StringExampleLabelColorB.Name = "m_StringExampleLabelColorB";
			this.m_StringExampleLabelColorB.Size = new Size(12, 12);
			this.m_StringExampleLabelColorB.TabIndex = 8;
			//
			// m_StringExampleLabelColorA
			//
			this.m_StringExampleLabelColorA.AutoSize = true;
			this.m_StringExampleLabelColorA.BackColor = Color.Pink;
			this.m_StringExampleLabelColorA.BorderStyle = BorderStyle.FixedSingle;
			this.m_StringExampleLabelColorA.Location = new Point(427, 43);
			this.m_StringExampleLabelColorA.MaximumSize = new Size(12, 12);
			this.m_StringExampleLabelColorA.MinimumSize = new Size(12, 12);
			this.m_StringExampleLabelColorA.Name = "m_StringExampleLabelColorA";
			this.m_StringExampleLabelColorA.Size = new Size(12, 12);
			this.m_StringExampleLabelColorA.TabIndex = 7;
			//
			// m_StringComLabel
			//
			this.m_StringComLabel.AutoSize = true;
			this.m_StringComLabel.Location = new Point(189, 279);
			this.m_StringComLabel.Name = "m_StringComLabel";
			this.m_StringComLabel.Size = new Size(98, 12);
			this.m_StringComLabel.TabIndex = 6;
			this.m_StringComLabel.Text = "m_StringComLabel";
			//
			// m_TreeGridView
			//
			this.m_TreeGridView.AllowUserToAddRows = false;
			this.m_TreeGridView.AllowUserToDeleteRows = false;
			this.m_TreeGridView.AllowUserToResizeRows = false;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font("MS Shell Dlg 2", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.m_TreeGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.m_TreeGridView.ColumnHeadersHeight = 50;
			this.m_TreeGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_TreeGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.m_ItemName,
				this.m_EditMode,
				this.m_CompResult,
				this.m_SeqFileID,
				this.m_PrjFileID,
				this.m_DetailBtn});
			this.m_TreeGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.m_TreeGridView.ImageList = this.TreeImageList;
			this.m_TreeGridView.Location = new Point(8, 76);
			this.m_TreeGridView.MultiSelect = false;
			this.m_TreeGridView.Name = "m_TreeGridView";
			this.m_TreeGridView.ReadOnly = true;
			this.m_TreeGridView.RowHeadersVisible = false;
			this.m_TreeGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_TreeGridView.Size = new Size(702, 191);
			this.m_TreeGridView.StandardTab = true;
			this.m_TreeGridView.TabIndex = 1;
			//
			// m_ItemName
			//
			this.m_ItemName.DefaultNodeImage = null;
			this.m_ItemName.HeaderText = "m_ItemName";
			this.m_ItemName.Name = "m_ItemName";
			this.m_ItemName.ReadOnly = true;
			this.m_ItemName.Resizable = DataGridViewTriState.True;
			this.m_ItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_ItemName.Width = 200;
			//
			// m_EditMode
			//
			editModeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_EditMode.DefaultCellStyle = editModeCellStyle;
			this.m_EditMode.HeaderText = "m_EditMode";
			this.m_EditMode.Name = "m_EditMode";
			this.m_EditMode.ReadOnly = true;
			this.m_EditMode.Resizable = DataGridViewTriState.True;
			this.m_EditMode.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_EditMode.Width = 70;
			//
			// m_CompResult
			//
			compResultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.m_CompResult.DefaultCellStyle = compResultCellStyle;
			this.m_CompResult.HeaderText = "m_CompResult";
			this.m_CompResult.Name = "m_CompResult";
			this.m_CompResult.ReadOnly = true;
			this.m_CompResult.Resizable = DataGridViewTriState.True;
			this.m_CompResult.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_CompResult.Width = 110;
			//
			// m_SeqFileID
			//
			this.m_SeqFileID.HeaderText = "m_SeqFileID";
			this.m_SeqFileID.Name = "m_SeqFileID";
			this.m_SeqFileID.ReadOnly = true;
			this.m_SeqFileID.Resizable = DataGridViewTriState.True;
			this.m_SeqFileID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_SeqFileID.Width = 120;
			//
			// m_PrjFileID
			//
			this.m_PrjFileID.HeaderText = "m_PrjFileID";
			this.m_PrjFileID.Name = "m_PrjFileID";
			this.m_PrjFileID.ReadOnly = true;
			this.m_PrjFileID.Resizable = DataGridViewTriState.True;
			this.m_PrjFileID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_PrjFileID.Width = 120;
			//
			// m_DetailBtn
			//
			this.m_DetailBtn.HeaderText = "m_DetailBtn";
			this.m_DetailBtn.Name = "m_DetailBtn";
			this.m_DetailBtn.ReadOnly = true;
			this.m_DetailBtn.Resizable = DataGridViewTriState.False;
			this.m_DetailBtn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.m_DetailBtn.Width = 70;
			//
			// TreeImageList
			//
			this.TreeImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("TreeImageList.ImageStream")));
			this.TreeImageList.TransparentColor = Color.Transparent;
			this.TreeImageList.Images.SetKeyName(0, "03_ProgramAllFolder.ico");
			this.TreeImageList.Images.SetKeyName(1, "04_ParameterAllFolder.ico");
			this.TreeImageList.Images.SetKeyName(2, "15_FBFUNFolder.ico");
			this.TreeImageList.Images.SetKeyName(3, "39_SafetySystemParameter.bmp");
			this.TreeImageList.Images.SetKeyName(4, "48_SafetyProgram.bmp");
			this.TreeImageList.Images.SetKeyName(5, "49_SafetyFBFile.bmp");
			this.TreeImageList.Images.SetKeyName(6, "50_SafetyFUNFile.bmp");
			//
			// m_StringExampleLabelTypeB
			//
			this.m_StringExampleLabelTypeB.AutoSize = true;
			this.m_StringExampleLabelTypeB.Location = new Point(445, 58);
			this.m_StringExampleLabelTypeB.Name = "m_StringExampleLabelTypeB";
			this.m_StringExampleLabelTypeB.Size = new Size(151, 12);
			this.m_StringExampleLabelTypeB.TabIndex = 4;
			this.m_StringExampleLabelTypeB.Text = "m_StringExampleLabelTypeB";
			//
			// m_StringExampleLabelTypeA
			//
			this.m_StringExampleLabelTypeA.AutoSize = true;
			this.m_StringExampleLabelTypeA.Location = new Point(445, 45);
			this.m_StringExampleLabelTypeA.Name = "m_StringExampleLabelTypeA";
			this.m_StringExampleLabelTypeA.Size = new Size(151, 12);
			this.m_StringExampleLabelTypeA.TabIndex = 3;
			this.m_StringExampleLabelTypeA.Text = "m_StringExampleLabelTypeA";
			//
			// m_StringExampleLabel
			//
			this.m_StringExampleLabel.AutoSize = true;
			this.m_StringExampleLabel.Location = new Point(354, 45);
			this.m_StringExampleLabel.Name = "m_StringExampleLabel";
			this.m_StringExampleLabel.Size = new Size(118, 12);
			this.m_StringExampleLabel.TabIndex = 2;
			this.m_StringExampleLabel.Text = "m_StringExampleLabel";
			this.m_StringExampleLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// m_SortCheckBox
			//
			this.m_SortCheckBox.AutoSize = true;
			this.m_SortCheckBox.Location = new Point(20, 44);
			this.m_SortCheckBox.Name = "m_SortCheckBox";
			this.m_SortCheckBox.Size = new Size(110, 16);
			this.m_SortCheckBox.TabIndex = 0;
			this.m_SortCheckBox.Text = "m_SortCheckBox";
			this.m_SortCheckBox.UseVisualStyleBackColor = true;
			//
			// m_SummaryTextBox
			//
			this.m_SummaryTextBox.Enabled = false;
			this.m_SummaryTextBox.Location = new Point(7, 19);
			this.m_SummaryTextBox.Name = "m_SummaryTextBox";
			this.m_SummaryTextBox.ReadOnly = true;
			this.m_SummaryTextBox.Size = new Size(704, 19);
			this.m_SummaryTextBox.TabIndex = 3;
			this.m_SummaryTextBox.TabStop = false;
			//
			// m_btnCreateCVS
			//
			this.m_btnCreateCVS.Location = new Point(10, 422);
			this.m_btnCreateCVS.Name = "m_btnCreateCVS";
			this.m_btnCreateCVS.Size = new Size(150, 34);
			this.m_btnCreateCVS.TabIndex = 4;
			this.m_btnCreateCVS.Text = "m_btnCreateCVS";
			this.m_btnCreateCVS.UseVisualStyleBackColor = true;
			//
			// m_btnClose
			//
			this.m_btnClose.Location = new Point(641, 422);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new Size(92, 34);
			this.m_btnClose.TabIndex = 0;
			this.m_btnClose.Text = "m_btnClose";
			this.m_btnClose.UseVisualStyleBackColor = true;
			//
			// m_HistoryCheckBox
			//
			this.m_HistoryCheckBox.AutoSize = true;
			this.m_HistoryCheckBox.Location = new Point(200, 432);
			this.m_HistoryCheckBox.Name = "m_HistoryCheckBox";
			this.m_HistoryCheckBox.Size = new Size(126, 16);
			this.m_HistoryCheckBox.TabIndex = 5;
			this.m_HistoryCheckBox.Text = "m_HistoryCheckBox";
			this.m_HistoryCheckBox.UseVisualStyleBackColor = true;
			//
			// SafetyDataChkDlg
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(748, 468);
			this.Controls.Add(this.m_btnCreateCVS);
			this.Controls.Add(this.m_CompResltGroup);
			this.Controls.Add(this.m_HeadwordDataLabel);
			this.Controls.Add(this.m_InfoGetDateGroup);
			this.Controls.Add(this.m_HeadwordLabel);
			this.Controls.Add(this.m_ConnectInfoGroup);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_HistoryCheckBox);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SafetyDataChkDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "title";
			this.m_ConnectInfoGroup.ResumeLayout(false);
			this.m_ConnectInfoGroup.PerformLayout();
			this.m_InfoGetDateGroup.ResumeLayout(false);
			this.m_InfoGetDateGroup.PerformLayout();
			this.m_CompResltGroup.ResumeLayout(false);
			this.m_CompResltGroup.PerformLayout();
			((ISupportInitialize)(this.m_TreeGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
