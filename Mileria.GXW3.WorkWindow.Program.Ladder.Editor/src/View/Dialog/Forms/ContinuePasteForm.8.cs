/*
 * Defines the continuous-paste dialog's input limits and helper enums, and builds its controls: a
 * paste-count box held to 1–99 with at most two digits (the same range as the paste-count
 * constants), a C1FlexGrid, option checkboxes, combo boxes and execute/cancel buttons. Every
 * control and every event hookup exists only after InitializeComponent runs, because it creates
 * them and attaches the grid's edit, row/column change, resize, key and mouse events along with
 * the button and checkbox handlers. The form ends up resizable with a 560x460 minimum, because the
 * later Sizable assignment overrides FixedSingle.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
	/// <summary>
	/// 連続貼付形式指定ダイアログクラスです。
	/// </summary>
	internal partial class ContinuePasteForm : Form
	{
		#region フィールド

		/// <summary>デバイス増分の入力可能桁数の最大数です。</summary>
		private static readonly short INCREMENTNUM_MAX_INPUT_LENGTH = 5;

		/// <summary>デバイス増分の最小値です。</summary>
		private static readonly int CONTINUEPASTE_MIN_INCREMENT_NUM = -999999;

		/// <summary>デバイス増分の最大値です。</summary>
		private static readonly int CONTINUEPASTE_MAX_INCREMENT_NUM = 999999;

		/// <summary>何行貼り付けの最少数です。</summary>
		private static readonly int CONTINUEPASTE_MIN_CONTINUE_NUM = 1;

		/// <summary>何行貼り付けの最大数です。</summary>
		private static readonly int CONTINUEPASTE_MAX_CONTINUE_NUM = 99;

		/// <summary>この個数以上のコピーを行う場合、「結果表示」を表示する</summary>
		private static readonly int CONTINUEPASTE_SHOW_PROGRESS_CELL_COUNT = 100;

		/// <summary>
		/// チェックボックスのflag用 列挙型です。
		/// </summary>
		private enum ChkBox
		{
			/// <summary>何もしない</summary>
			NONE,
			/// <summary>チェック状態</summary>
			ON,
			/// <summary>チェック状態無し</summary>
			OFF
		};

		/// <summary>
		/// グリッド列定義の位置情報を表す列挙型です。
		/// </summary>
		private enum Column
		{
			/// <summary>型列</summary>
			Type = 0,
			/// <summary>コピー元値列</summary>
			FromValue = 1,
			/// <summary>コメント列</summary>
			Comment = 2,
			/// <summary>区切り文字</summary>
			Separator = 3,
			/// <summary>加算後値列</summary>
			IncrementedValue = 4,
			/// <summary>加算数列</summary>
			IncrementNum = 5
		};

		/// <summary>
		/// コメントデータ取得用 デリゲート
		/// </summary>
		private delegate ContinuePasteInformation.DeviceEntity[] GetCellData(CopyPasteCell target);

		/// <summary>
		/// 行列のユニットタイプ判別用
		/// </summary>
		/// <remarks>
		/// 物理セル以下を判断すると不必要に重くなるため
		/// </remarks>
		private enum UnitType
		{
			/// <summary>
			/// Because it is listed first, it has the value 0, so any UnitType field or variable
			/// that is never assigned holds Unknown.
			/// </summary>
			Unknown,
			Block,
			Cell,
		}
		#endregion

		/// <summary>コンポーネントの初期化を行います。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContinuePasteForm));
			this.m_grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.continueNumLabel = new System.Windows.Forms.Label();
			this.labelViewCommentChk = new System.Windows.Forms.CheckBox();
			this.unitLabel = new System.Windows.Forms.Label();
			this.openBatchWindowBtn = new System.Windows.Forms.Button();
			this.dataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.copyFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.allowCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.incPreview = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.incNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.supp1Label = new System.Windows.Forms.Label();
			this.supp2Label = new System.Windows.Forms.Label();
			this.directionCbox = new System.Windows.Forms.ComboBox();
			this.incrementPosition = new System.Windows.Forms.Label();
			this.incrementPositionSettingCbox = new System.Windows.Forms.ComboBox();
			this.pasteDirection = new System.Windows.Forms.Label();
			this.labelEditorOpenChk = new System.Windows.Forms.CheckBox();
			this.labelAddToLastRowChk = new System.Windows.Forms.CheckBox();
			this.executeBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.m_ContinueNum = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.OnlyNumbersTextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
			this.m_contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grid
			// 
			this.m_grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.m_grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.m_grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.m_grid.ColumnInfo = resources.GetString("m_grid.ColumnInfo");
			this.m_grid.ExtendLastCol = true;
			this.m_grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.m_grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.m_grid.Location = new System.Drawing.Point(12, 145);
			this.m_grid.Name = "m_grid";
			this.m_grid.Rows.Count = 1;
			this.m_grid.Rows.DefaultSize = 18;
			this.m_grid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.m_grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
			this.m_grid.AutoClipboard = true;
			this.m_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_grid_KeyDown);
			this.m_grid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this.m_grid.Size = new System.Drawing.Size(520, 149);
			this.m_grid.TabIndex = 6;
			this.m_grid.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.OnGridRowColChanged);
			this.m_grid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnGridStartupEditor);
			this.m_grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnEditIncrementNum);
			this.m_grid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnGridCloseEdit);
			this.m_grid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnGridSetupEditor);
			this.m_grid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.ComentAfterResizeColumn);
            this.m_grid.EditOptions = this.m_grid.EditOptions ^ C1.Win.C1FlexGrid.EditFlags.KeepSel; // 最終2セルを選択したままのGrid描画を抑制する
			// 
			// m_contextMenu
			// 
			this.m_contextMenu.Name = "m_contextMenu";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(13, 13);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(424, 43);
			// 
			// continueNumLabel
			// 
			this.continueNumLabel.AutoSize = true;
			this.continueNumLabel.Location = new System.Drawing.Point(15, 64);
			this.continueNumLabel.Name = "continueNumLabel";
			this.continueNumLabel.Size = new System.Drawing.Size(0, 12);
			this.continueNumLabel.TabIndex = 0;
			// 
			// labelViewCommentChk
			// 
			this.labelViewCommentChk.AutoSize = true;
			this.labelViewCommentChk.Location = new System.Drawing.Point(15, 114);
			this.labelViewCommentChk.Name = "labelViewCommentChk";
			this.labelViewCommentChk.Size = new System.Drawing.Size(0, 13);
			this.labelViewCommentChk.UseVisualStyleBackColor = true;
			this.labelViewCommentChk.Checked = true;
			this.labelViewCommentChk.CheckedChanged += new System.EventHandler(this.labelViewCommentChk_CheckedChanged);
			this.labelViewCommentChk.TabIndex = 4;
			// 
			// unitLabel
			// 
			this.unitLabel.AutoSize = true;
			this.unitLabel.Location = new System.Drawing.Point(321, 64);
			this.unitLabel.Name = "unitLabel";
			this.unitLabel.Size = new System.Drawing.Size(0, 12);
			// 
			// openBatchWindowBtn
			// 
			this.openBatchWindowBtn.Location = new System.Drawing.Point(335, 116);
			this.openBatchWindowBtn.Name = "openBatchWindowBtn";
			this.openBatchWindowBtn.Size = new System.Drawing.Size(197, 25);
			this.openBatchWindowBtn.TabIndex = 5;
			this.openBatchWindowBtn.UseVisualStyleBackColor = true;
			this.openBatchWindowBtn.Click += new System.EventHandler(this.openBatchWindowBtn_Click);
			// 
			// dataType
			// 
			this.dataType.Name = "dataType";
			// 
			// copyFrom
			// 
			this.copyFrom.Name = "copyFrom";
			// 
			// comment
			//  
			this.comment.Name = "comment";
			// 
			// allowCol
			// 
			this.allowCol.Name = "allowCol";
			// 
			// incPreview
			// 
			this.incPreview.Name = "incPreview";
			// 
			// incNum
			// 
			this.incNum.Name = "incNum";
			// 
			// supp1Label
			// 
			this.supp1Label.AutoSize = true;
			this.supp1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.supp1Label.Location = new System.Drawing.Point(10, 300);
			this.supp1Label.Name = "supp1Label";
			this.supp1Label.Size = new System.Drawing.Size(0, 12);
			// 
			// supp2Label
			// 
			this.supp2Label.AutoSize = true;
			this.supp2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.supp2Label.Location = new System.Drawing.Point(10, 317);
			this.supp2Label.Name = "supp2Label";
			this.supp2Label.Size = new System.Drawing.Size(0, 12);
			// 
			// directionCbox
			// 
			this.directionCbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.directionCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.directionCbox.FormattingEnabled = true;
			this.directionCbox.Location = new System.Drawing.Point(122, 391);
			this.directionCbox.Name = "directionCbox";
			this.directionCbox.Size = new System.Drawing.Size(103, 20);
			this.directionCbox.TabIndex = 8;
			// 
			// incrementPosition
			// 
			this.incrementPosition.AutoSize = true;
			this.incrementPosition.Location = new System.Drawing.Point(15, 89);
			this.incrementPosition.Name = "incrementPosition";
			this.incrementPosition.Size = new System.Drawing.Size(0, 12);
			this.incrementPosition.TabIndex = 2;
			// 
			// incrementPositionSettingCbox
			// 
			this.incrementPositionSettingCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.incrementPositionSettingCbox.FormattingEnabled = true;
			this.incrementPositionSettingCbox.Location = new System.Drawing.Point(260, 89);
			this.incrementPositionSettingCbox.Name = "incrementPositionSettingCbox";
			this.incrementPositionSettingCbox.Size = new System.Drawing.Size(272, 20);
			this.incrementPositionSettingCbox.SelectedIndexChanged += new System.EventHandler(this.incrementPositionSetting_SelectedIndexChanged);
			this.incrementPositionSettingCbox.TabIndex = 3;
			// 
			// pasteDirection
			// 
			this.pasteDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pasteDirection.AutoSize = true;
			this.pasteDirection.Location = new System.Drawing.Point(10, 395);
			this.pasteDirection.Name = "pasteDirection";
			this.pasteDirection.Size = new System.Drawing.Size(0, 12);
			this.pasteDirection.TabIndex = 7;
			// 
			// labelEditorOpenChk
			// 
			this.labelEditorOpenChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelEditorOpenChk.Location = new System.Drawing.Point(10, 330);
			this.labelEditorOpenChk.Name = "labelEditorOpenChk";
			this.labelEditorOpenChk.Size = new System.Drawing.Size(485, 30);
			this.labelEditorOpenChk.TabIndex = 7;
			this.labelEditorOpenChk.UseVisualStyleBackColor = true;
			// 
			// labelAddToLastRowChk
			// 
			this.labelAddToLastRowChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelAddToLastRowChk.Location = new System.Drawing.Point(10, 360);
			this.labelAddToLastRowChk.Name = "labelAddToLastRowChk";
			this.labelAddToLastRowChk.Size = new System.Drawing.Size(485, 20);
			this.labelAddToLastRowChk.TabIndex = 8;
			this.labelAddToLastRowChk.UseVisualStyleBackColor = true;
			// 
			// executeBtn
			// 
			this.executeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.executeBtn.Location = new System.Drawing.Point(347, 419);
			this.executeBtn.Name = "executeBtn";
			this.executeBtn.Size = new System.Drawing.Size(91, 25);
			this.executeBtn.TabIndex = 9;
			this.executeBtn.UseVisualStyleBackColor = true;
			this.executeBtn.Click += new System.EventHandler(this.executeBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(446, 419);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(91, 25);
			this.cancelBtn.TabIndex = 10;
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// m_ContinueNum
			// 
			this.m_ContinueNum.EnableAdjustmentMaxLength = true;
			this.m_ContinueNum.Location = new System.Drawing.Point(260, 61);
			this.m_ContinueNum.MaxLength = 2;
			this.m_ContinueNum.MaxValue = ((long)(99));
			this.m_ContinueNum.MinValue = ((long)(1));
			this.m_ContinueNum.Name = "m_ContinueNum";
			this.m_ContinueNum.Size = new System.Drawing.Size(54, 19);
			this.m_ContinueNum.TabIndex = 1;
			// 
			// ContinuePasteForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(540, 450);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.executeBtn);
			this.Controls.Add(this.incrementPosition);
			this.Controls.Add(this.incrementPositionSettingCbox);
			this.Controls.Add(this.pasteDirection);
			this.Controls.Add(this.labelEditorOpenChk);
			this.Controls.Add(this.labelAddToLastRowChk);
			this.Controls.Add(this.directionCbox);
			this.Controls.Add(this.supp2Label);
			this.Controls.Add(this.supp1Label);
			this.Controls.Add(this.openBatchWindowBtn);
			this.Controls.Add(this.unitLabel);
			this.Controls.Add(this.m_ContinueNum);
			this.Controls.Add(this.continueNumLabel);
			this.Controls.Add(this.labelViewCommentChk);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.m_grid);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(560, 460);
			this.Resize += new System.EventHandler(this.ContinuePasteForm_Resize);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContinuePasteForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContinuePasteForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
			this.m_grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.ResumeLayout(false);
			this.m_contextMenu.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
