/*
 * Shows a list of safety-communication items in a four-column grid (select check box, station
 * number, station type, unit name) and lets the user tick them, with buttons that tick or clear
 * every row. Initialize builds the grid in this order: SetupFlexGrid adds one placeholder row per
 * item, SetItemInfo puts the caller's items into those rows, and UpdateForm writes each item's
 * values and read-only colouring into its cells. Each data row's UserData holds its item, and that
 * link is the state the grid and the data share; the header row has none, which is how every loop
 * skips it. Edits reach the item through FlexGrid_ValidateEdit, and the row is then redrawn.
 * GetSelectItemInfo afterwards collects the items whose m_IsSelect flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 安全通信設定ダイアログクラス
	/// </summary>
	public class SafetyCommunicationSelectDialog : System.Windows.Forms.Form
	{
		#region define
		/// <summary>The backspace key's character (the number cells' key filters let it through).</summary>
		protected const char chrBackspace = '\b';
		/// <summary>
		/// セルのスタイル管理クラス
		/// </summary>
		public class CellStyleDef
		{
			//フォアカラー
			private Color foreColor;
			//バックカラー
			private Color backColor;
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="frColor">フォアカラー</param>
			/// <param name="bkColor">バックカラー</param>
			public CellStyleDef(Color frColor, Color bkColor)
			{
				foreColor = frColor;
				backColor = bkColor;
			}

			/// <summary>
			/// フォアカラープロパティ
			/// </summary>
			public Color ForeColor
			{
				get
				{
					return foreColor;
				}
			}
			/// <summary>
			/// バックカラープロパティ
			/// </summary>
			public Color BackColor
			{
				get
				{
					return backColor;
				}
			}
		}
		#endregion

		#region member
		/// <summary>
		/// Filled by InitializeCellStyle with one foreground and background pair per CellType;
		/// SetCellStyle takes its colours from ColorDefine directly rather than from this map.
		/// </summary>
		Dictionary<CellType, CellStyleDef> m_cellStyleDef;

		/// <summary>
		/// Designer component container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SafetyCommunicationSelectDialog()
		{
			// Must run first, so that the controls exist before their fonts and texts are changed.
			InitializeComponent();

			StringResource.Instance.ChangeFontInControl(this);
        }

		/// <summary>
		/// Must be called before the dialog is shown and before GetSelectItemInfo, since the grid
		/// rows are built only here. It always returns true.
		/// </summary>
		public bool Initialize(List<SafetyCommunicationSelectItemInfo> itemInfoList, Mileria.GXW3.Utility.Managed.Parameter.ST_CCIEF_MSF_PARAM CCIEF)
		{
			// ダイアログ初期化
			InitializeDialog(itemInfoList, CCIEF);
			return true;
        }

		/// <summary>
		/// Appends to the list it is given and never clears it, so the list must not be null. The
		/// items added are the same objects that were passed to Initialize, because SetItemInfo
		/// stores those objects in the rows.
		/// </summary>
		public void GetSelectItemInfo(ref List<SafetyCommunicationSelectItemInfo> itemInfoList)
		{
            foreach (Row row in FlexGrid.Rows)
			{
				if (row.UserData != null)
				{
					SafetyCommunicationSelectItemInfo itemInfo = row.UserData as SafetyCommunicationSelectItemInfo;
					// Rows are walked top to bottom, so the selected items come back in their
					// input order.
					if (itemInfo.m_IsSelect == true)
					{
						itemInfoList.Add(itemInfo);
					}
				}
			}
		}

		/// <summary>
		/// ダイアログの初期設定を行います。
		/// </summary>
		protected virtual void InitializeDialog(List<SafetyCommunicationSelectItemInfo> itemInfoList, Mileria.GXW3.Utility.Managed.Parameter.ST_CCIEF_MSF_PARAM CCIEF)
        {
            // The order matters: SetItemInfo reads the placeholder rows that SetupFlexGrid
            // creates, and UpdateForm addresses cells through the DispRow values that SetItemInfo
            // copies.
            InitializeControlString();
			SetupFlexGrid(itemInfoList.Count);
			SetItemInfo(itemInfoList);
			UpdateForm();

			//最適化
			FlexGrid.AutoSizeCols();
			// The fixed widths replace the auto-sized ones: 30 + 73 + 145 + 170 = 418 pixels,
			// which is less than the grid's designed width of 440.
			FlexGrid.Cols[0].Width = 30;
			FlexGrid.Cols[1].Width = 73;
			FlexGrid.Cols[2].Width = 145;
			FlexGrid.Cols[3].Width = 170;

            // Replaces the designer's 300x200 minimum with the size after layout, so the user can
            // enlarge the dialog but cannot shrink it below its starting size.
            this.MinimumSize = this.Size;
		}
		/// <summary>
		/// C1WindControlのStringTableを反映する
		/// </summary>
		protected virtual void InitializeControlString()
		{
			// ダイアログを構成するパーツの設定
			this.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_SETTING_DIALOG_TIITLE);
			this.OK.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_SETTING_DIALOG_BUTTON_OK);
			// The Cancel text comes from the common string table, and its ID is cast to the
			// GXW3StringID type that GetString takes.
			this.Cancel.Text = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
			this.AllSelect.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_SETTING_DIALOG_BUTTON_ALL_SELECT);
			this.AllClear.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_SETTING_DIALOG_BUTTON_ALL_CLEAR);
			this.Label.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_SELECT_DIALOG_LABEL);
		}
		/// <summary>
		/// グリッドの固定列のヘッダ文字列設定を行います。
		/// </summary>
		protected virtual void BuildFixedGridHeader()
		{
            FlexGrid[0, 0] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_COL_SELECT);
            FlexGrid[0, 1] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_COL_STATION_NO);
            FlexGrid[0, 3] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAFETY_COMMUNICATION_COL_MODULE_NAME);

            // The range covers the header cell of all four columns, in row 0.
            FlexGrid.GetCellRange(0, 0, 0, 3).StyleNew.TextAlign = TextAlignEnum.CenterTop;
        }
		/// <summary>
		/// FlexGridの表示設定を行います。
		/// </summary>
		/// <param name="maxRow">最大行数</param>
		protected virtual void SetupFlexGrid(int maxRow)
		{
			// マウスで右クリックしたときにでるコンテキストをClear
			this.ContextMenu = new ContextMenu();
			// Empty menus replace any right-click context menu on the form and on the grid.
			FlexGrid.ContextMenu = new ContextMenu();

            FlexGrid.ShowButtons = ShowButtonsEnum.Always;
			
			// グリッドヘッダ設定(固定列だけ)
			BuildFixedGridHeader();
			// 行追加
			for (int row = 0; row < maxRow; row++)
			{
				// The designer leaves only the header row (Rows.Count = 1), so the first item
				// lands at row 1. SetItemInfo relies on this when it uses 1 + item.
				Row gridRow = FlexGrid.AddItem("");
				// A placeholder item. It records the row index and decides each column's style
				// through GetInputType until SetItemInfo swaps in the caller's item.
				SafetyCommunicationSelectItemInfo itemInfo = new SafetyCommunicationSelectItemInfo();
				if(itemInfo == null)
				{
					return;
				}
				itemInfo.DispRow = gridRow.Index;
				gridRow.UserData = itemInfo;
				//セルにスタイル設定
				for (int col = 0; col <= 3; col++)
				{
					// The style created here is the one SetCellStyle later gets back through
					// GetCellStyle and recolours.
					CellStyle defStyle = FlexGrid.Styles.Add("");
					// Code 4 makes a centred boolean check-box cell, 2 a right-aligned text cell
					// and 3 a left-aligned text cell. Any other code leaves the new style with no
					// data type or alignment set.
					switch (itemInfo.GetInputType(col))
					{
						case 4:
							defStyle.DataType = typeof(bool);
							defStyle.ImageAlign = ImageAlignEnum.CenterCenter;
							break;
						case 2:
							defStyle.DataType = typeof(string);
                            defStyle.TextAlign = TextAlignEnum.RightTop;
							break;
						case 3:
							defStyle.DataType = typeof(string);
							defStyle.TextAlign = TextAlignEnum.LeftTop;
							break;
					}
					FlexGrid.SetCellStyle(gridRow.Index, col, defStyle);
				}
				//行のスタイル設定
				gridRow.StyleNew.Border.Direction = BorderDirEnum.Both;
				// Every data row gets borders in both directions, in the fixed-border colour.
				gridRow.StyleNew.Border.Color	  = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.Boder_Color_Fixed;
			}
		}
		/// <summary>
		/// 画面の状態更新を行います。
		/// </summary>
		protected void UpdateForm()
		{
			// グリッドの状態更新
            foreach (Row row in FlexGrid.Rows)
			{
				// Skips the header row and any row with no item.
				if (row.UserData != null)
				{
					UpdateFlexGridRow(row.UserData as SafetyCommunicationSelectItemInfo);
				}
			}
		}
		/// <summary>
		/// FlexGridの行更新を行います。
		/// </summary>
		/// <param name="itemInfo">グリッドの1行に紐付けられたデータ</param>
		protected virtual void UpdateFlexGridRow(SafetyCommunicationSelectItemInfo itemInfo)
		{
			// 「選択」
			UpdateIsSelect(itemInfo);
			// 「局番」
			UpdateStationNo(itemInfo);
			// 「局種別」
			UpdateStationType(itemInfo);
			// 「ユニット名」
			UpdateUnitName(itemInfo);
		}
		/// <summary>
		/// 「選択」セルのスタイル反映を行います。
		/// </summary>
		/// <param name="itemInfo">グリッドの1行に紐付けられたデータ</param>
		protected virtual void UpdateIsSelect(SafetyCommunicationSelectItemInfo itemInfo)
		{
			// Each Update* method first colours the cell by its read-only state, then writes the
			// item's value. All four use the row held in DispRow.
			UpdateFlexGridCell(itemInfo, 0);

			bool isSelect = false;
			// isSelect starts as false and is filled through the ref argument.
			itemInfo.GetIsSelect(ref isSelect);

			// 状態を設定
			FlexGrid[itemInfo.DispRow, 0] = isSelect;
		}
        /// <summary>
		/// 「局番」セルのスタイル反映を行います。
		/// </summary>
		/// <param name="itemInfo">グリッドの1行に紐付けられたデータ</param>
		protected virtual void UpdateStationNo(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, 1);

            string stationNo = string.Empty;
            itemInfo.GetStationNo(ref stationNo);

            // 状態を設定
            FlexGrid[itemInfo.DispRow, 1] = stationNo;
        }
        /// <summary>
		/// 「局種別」セルのスタイル反映を行います。
		/// </summary>
		/// <param name="itemInfo">グリッドの1行に紐付けられたデータ</param>
		protected virtual void UpdateStationType(SafetyCommunicationSelectItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, 2);

            string stationType = string.Empty;
            itemInfo.GetStationType(ref stationType);

            // 状態を設定
            FlexGrid[itemInfo.DispRow, 2] = stationType;
        }
        /// <summary>
		/// 「ユニット名」セルのスタイル反映を行います。
		/// </summary>
		/// <param name="itemInfo">グリッドの1行に紐付けられたデータ</param>
		protected virtual void UpdateUnitName(SafetyCommunicationSelectItemInfo itemInfo)
		{
			UpdateFlexGridCell(itemInfo, 3);

			string unitName = string.Empty;
			itemInfo.GetUnitName(ref unitName);

			// 状態を設定
			FlexGrid[itemInfo.DispRow, 3] = unitName;
        }

		protected virtual void UpdateFlexGridCell(SafetyCommunicationSelectItemInfo itemInfo, int iCol)
		{
			// A column starts as Normal and becomes Readonly when the item reports it read-only.
			// The value is passed as a ushort because SetCellStyle switches on ushort values.
			ushort cellType = (ushort)CellType.Normal;
			if (itemInfo.IsReadOnlyCol(iCol) == true)
			{
				cellType = (ushort)CellType.Readonly;
			}
			SetCellStyle(itemInfo.DispRow, iCol, cellType);
		}

		/// <summary>
		/// セルの状態を変更します。
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="col">列</param>
		/// <param name="wCellType">設定する状態</param>
		protected void SetCellStyle(int row, int col, ushort wCellType)
		{
			// A cell without a style of its own is left unchanged.
			CellStyle cellStyle = FlexGrid.GetCellStyle(row, col);
			if (cellStyle == null)
			{
				return;
			}

			// 表示色を切り替え
			switch (wCellType)
			{
				// Normal gives black text on the default background, and Readonly gives black on
				// the mask background. Any other value leaves the colours as they are.
				case (UInt16)CellType.Normal:
					cellStyle.ForeColor = ColorDefine.ForeColor_Black;
					cellStyle.BackColor = ColorDefine.BackColor_Default;
					break;
				case (UInt16)CellType.Readonly:
					cellStyle.ForeColor = ColorDefine.ForeColor_Black;
					cellStyle.BackColor = ColorDefine.BackColor_Mask;
					break;
			}
		}
		/// <summary>
		/// 初期化
		/// </summary>
		private void InitializeCellStyle()
		{
			m_cellStyleDef = new Dictionary<CellType, CellStyleDef>()
			{
				{ CellType.Normal,	new CellStyleDef(ColorDefine.ForeColor_Black,	ColorDefine.BackColor_Default) },
				{ CellType.Readonly,	new CellStyleDef(ColorDefine.ForeColor_Black,	ColorDefine.BackColor_Control) }
			};
		}
		/// <summary>
		/// セルが有効かどうかのチェック
		/// </summary>
		/// <param name="row">行位置</param>
		protected bool IsValidityCell(int row, int col)
		{
			// 固定行のチェック
            if (row < FlexGrid.Rows.Fixed)
			{
				// Fixed rows (the header) can't be edited.
				return false;
			}
			// ユーザーデータがない行は、選択不可
            if (FlexGrid.Rows[row].UserData == null)
			{
				// Rows with no item attached also count as invalid.
				return false;
			}
			return true;
		}
		/// <summary>
		/// FlexGridにデータを設定します。
		/// </summary>
		/// <param name="itemInfoList">グリッドに表示する項目情報リスト</param>
		protected virtual void SetItemInfo(List<SafetyCommunicationSelectItemInfo> itemInfoList)
		{
			// This assumes rows 1 to Count already exist, which holds when SetupFlexGrid was given
			// the same count. For example, item 0 goes to row 1 and gets DispRow 1.
			for (int item = 0; item < itemInfoList.Count; item++)
			{
                SafetyCommunicationSelectItemInfo itemInfo = FlexGrid.Rows[1 + item].UserData as SafetyCommunicationSelectItemInfo;
				// The caller's item takes the placeholder's row index, then replaces it in the
				// row. From here on, edits change the caller's objects directly.
				itemInfoList[item].DispRow = itemInfo.DispRow;
				FlexGrid.Rows[1 + item].UserData = itemInfoList[item];
			}
		}
		/// <summary>
		/// FlexGridの編集開始を行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// 有効セルチェック
			if (IsValidityCell(e.Row, e.Col) == false)
			{
				// For a header or empty row this returns without setting e.Cancel.
				return;
			}

			// 編集可能な列か
			if (((SafetyCommunicationSelectItemInfo)FlexGrid.Rows[e.Row].UserData).IsReadOnlyCol(e.Col) == true)
			{
				// 編集不可能な場合
				e.Cancel = true;
				return;
			}
			// Once an edit is allowed, pressing Enter moves to the next cell across.
			FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
		}
		/// <summary>
		/// 編集終了バリデーションのデフォルト処理を行ないます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		protected virtual void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// Validation is ignored while the form is hidden. Otherwise the row's item gets
			// SetIsSelect, with no value from e passed to it.
			if (this.Visible == false)
			{
				return;
			}

			// チェックボックスの編集処理
			((SafetyCommunicationSelectItemInfo)FlexGrid.Rows[e.Row].UserData).SetIsSelect();
		}
		/// <summary>
		/// 編集後処理を行います。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// セルの編集完了時、グリッドの１行分の表示更新を行う
			UpdateFlexGridRow(((SafetyCommunicationSelectItemInfo)FlexGrid.Rows[e.Row].UserData));
		}
		/// <summary>
		/// 編集終了時処理を行います。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			// Runs the same single-row refresh as AfterEdit, so the row is redrawn when an edit
			// finishes and again when editing is left.
			FlexGrid_AfterEdit(sender, e);
		}
		/// <summary>
		/// キー押下時処理を行います。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		protected virtual void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
		{
			// 編集中のキー入力は処理済みとする
			e.Handled = true;
		}
		/// <summary>
		/// キーダウン時処理を行います。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		protected void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
		{
			// Alt + Return の場合
			if (Keys.Return == e.KeyCode && e.Alt == true)
			{
				// Alt+Return is marked handled, so the editor does not act on it.
				e.Handled = true;
				return;
			}
			return;
		}
		/// <summary>
		/// キーが離されたときに発生する時のイベント処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		protected virtual void FlexGrid_KeyUp(object sender, KeyEventArgs e)
		{
		}
		/// <summary>
		/// マウスボタンが離されたときに発生する時のイベント処理
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベントデータ</param>
		protected virtual void FlexGrid_MouseUp(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Loadイベント
		/// </summary>
		/// <param name="sender">object型</param>
		/// <param name="e">EventArgs</param>
		private void SafetyConnectionSetting_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// OKボタンクリック時の処理を行います。
		/// </summary>
		private void OK_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// FormClosingイベント
		/// </summary>
		/// <param name="sender">object型</param>
		/// <param name="e">EventArgs</param>
		private void SafetyConnectionSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// 全て選択ボタンクリック時の処理を行います。
		/// </summary>
		private void AllSelect_Click(object sender, EventArgs e)
		{
            // The flag is set directly on each item, not through SetIsSelect. The check boxes
            // change only when UpdateForm redraws every row from the flags.
            foreach (Row row in FlexGrid.Rows)
			{
				if (row.UserData != null)
				{
					((SafetyCommunicationSelectItemInfo)row.UserData).m_IsSelect = true;
				}
			}
			UpdateForm();
		}

		/// <summary>
		/// 全て解除ボタンクリック時の処理を行います。
		/// </summary>
		private void AllClear_Click(object sender, EventArgs e)
		{
            // Same as AllSelect_Click, but clears each flag. UpdateForm then unticks every check
            // box.
            foreach (Row row in FlexGrid.Rows)
			{
				if (row.UserData != null)
				{
					((SafetyCommunicationSelectItemInfo)row.UserData).m_IsSelect = false;
				}
			}
			UpdateForm();
		}
		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true; the base class always
			// runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected Label Label;
		protected Button OK;						
		protected Button Cancel;    
		protected Button AllSelect;
		protected Button AllClear;
		protected C1FlexGridEx FlexGrid;
		/// <summary>
		/// Designer layout. The grid starts with only its header row and has its edit and input
		/// events wired here. OK and Cancel close the dialog with their DialogResult, and
		/// AcceptButton and CancelButton map Enter and Esc to them.
		/// </summary>
		private void InitializeComponent()
		{
            this.FlexGrid = new C1FlexGridEx();
			this.Label = new System.Windows.Forms.Label();
			this.OK = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.Cancel = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.AllSelect = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.AllClear = new Mileria.GXW3.Standard.Managed.ButtonEx();
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
			this.SuspendLayout();
			// 
            // FlexGrid
			// 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FlexGrid.ColumnInfo = "4,1,0,0,0,90,Columns:";
            this.FlexGrid.EditOptions = (C1.Win.C1FlexGrid.EditFlags)94;
            this.FlexGrid.KeyActionEnter = KeyActionEnum.None;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
            this.FlexGrid.Location = new System.Drawing.Point(0, 140);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Size = new System.Drawing.Size(440, 200);
            this.FlexGrid.StartEdit += FlexGrid_StartEdit;
            this.FlexGrid.AfterEdit += FlexGrid_AfterEdit;
            this.FlexGrid.LeaveEdit += FlexGrid_LeaveEdit;
            this.FlexGrid.ValidateEdit += FlexGrid_ValidateEdit;
            this.FlexGrid.KeyPressEdit += FlexGrid_KeyPressEdit;
            this.FlexGrid.KeyUp += FlexGrid_KeyUp;
            this.FlexGrid.MouseUp += FlexGrid_MouseUp;
            this.FlexGrid.TabIndex = 1;
			// 
			// Label
			// 
			this.Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label.AutoEllipsis = true;
			this.Label.Location = new System.Drawing.Point(15, 9);
			this.Label.Name = "Label";
			this.Label.Size = new System.Drawing.Size(409, 101);
            this.Label.TabIndex = 0;
			this.Label.Text = "label";
		
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(192, 352);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(114, 26);
			this.OK.TabIndex = 2;
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(312, 352);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(114, 26);
			this.Cancel.TabIndex = 3;
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// AllSelect
			// 
			this.AllSelect.Location = new System.Drawing.Point(9, 109);
			this.AllSelect.Name = "AllSelect";
			this.AllSelect.Size = new System.Drawing.Size(114, 26);
			this.AllSelect.TabIndex = 4;
			this.AllSelect.UseVisualStyleBackColor = true;
			this.AllSelect.Click += new System.EventHandler(this.AllSelect_Click);
			// 
			// AllClear
			// 
			this.AllClear.Location = new System.Drawing.Point(129, 109);
			this.AllClear.Name = "AllClear";
			this.AllClear.Size = new System.Drawing.Size(114, 26);
			this.AllClear.TabIndex = 5;
			this.AllClear.UseVisualStyleBackColor = true;
			this.AllClear.Click += new System.EventHandler(this.AllClear_Click);
			// 
			// SafetyCommunicationSelectDialog
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScroll = true;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(438, 387);
            this.Controls.Add(this.FlexGrid);
			this.Controls.Add(this.Label);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.AllSelect);
			this.Controls.Add(this.AllClear);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "SafetyCommunicationSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
