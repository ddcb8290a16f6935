/*
 * Shows and edits a table of interrupt priorities in a C1FlexGrid, with one row per entry of the
 * item controller's edit-value list. Header row 0 is fixed, and so are columns 0 and 1, which hold
 * the pointer title and the program name; only column 2, the priority value, can be edited.
 * InterruptPriorityItemController and its ItemInfo hold and check the values, while this control
 * renders them, turns grid edits, clipboard actions, Delete and undo/redo into EdittingData and
 * OperationData, and reports the outcome through EventTransfer (RegistOperationData, ItemChanged,
 * UpdateGuidance and others). InitializeControl must run before any other member, because
 * m_ItemController stays null until then. Redraws are wrapped in a nested BeginUpdate/EndUpdate
 * counter so that only the outermost pair reaches the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Runtime.InteropServices;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed;
using STL = Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	///****************************************************************************
	///* @Summary
	///*    INTERRUPT_PRIORITY プログラムパラメータエディタユーザーコントロールクラス
	///*    エディタユーザーコントロール共通インターフェースを継承する。
	///*    割り込み優先度パラメータエディタに表示され操作可能なユーザーコントロール。
	///****************************************************************************
	public class InterruptPriorityControl : UserControl, IPartsEditorControl
	{
		#region Define Constant

		///****************************************************************************
		///* @Summary FLEX_GRID 列数 
		///* @Detail第０列：ポインター<br>
		///*　　　　　第１列：プログラム名<br>
		///*　　　　　第２列：優先度<br>
		///****************************************************************************			
		private const int COL_COUNT = (int)COL_INDEX.VALUE + 1;

		///****************************************************************************
		///* @Summary FLEX_GRID 固定列数 
		///* @Detail第０列：ポインター<br>
		///*　　　　　第１列：プログラム名<br>
		///****************************************************************************
		private const int FIXED_COL_COUNT = (int)COL_INDEX.NODE_ID + 1;

		///****************************************************************************
		///* @Summary FLEX_GRID 行数 
		///* @Detail第０行：固定行１<br>
		///****************************************************************************			
		private const int ROW_COUNT = (int)ROW_INDEX.COMMON_SETTING + 1;

		///****************************************************************************
		///* @Summary FLEX_GRID 固定行数 
		///* @Detail第０行：固定行１<br>
		///****************************************************************************
		private const int FIXED_ROW_COUNT = (int)ROW_INDEX.COMMON_SETTING + 1;

		///****************************************************************************
		///* @Summary FLEX_GRID 列インデックス 
		///* @Detail第０列：ポインター<br>
		///*　　　　　第１列：プログラム名<br>
		///*　　　　　第２列：優先度<br>
		///****************************************************************************			
		enum COL_INDEX
		{
			/// <summary>ポインター</summary>
			NONE = 0,
			/// <summary>プログラム名</summary>
			NODE_ID = 1,
			/// <summary>優先度</summary>
			VALUE = 2,
		}

		/// <summary>
		/// 固定行インデックス
		/// </summary>
		enum ROW_INDEX
		{
			/// <summary>共通設定</summary>
			COMMON_SETTING = 0,
			/// <summary>リターン値</summary>
			RETURN_VALUE = 1,
		}

		#endregion


		#region Define Member

		/// <summary>
		/// リソース文字列の配列
		/// </summary>
		private string[] m_stringArray = new string[3];

		/// <summary>
		/// 通知ポイント区別IDの管理クラスのインスタンス。
		/// </summary>
		private ulong m_llElementID;

		/// <summary>
		/// CategoryTreeItemへのパス。
		/// </summary>
		private string m_szChildElementName;

		/// <summary>
		/// GroupTreeItemのLongInfo0。
		/// </summary>
		private ushort m_wGroupID;

		/// <summary>
		/// CategoryTreeItemのLongInfo0。
		/// </summary>
		private ushort m_wCategoryID;

		/// <summary>
		/// パーツエディタコントローラのインスタンス
		/// </summary>
		private InterruptPriorityItemController m_ItemController;

		/// <summary>
		/// イベント通知管理クラスのインスタンス
		/// </summary>
		protected EventTransfer m_EventTransferInstance;

		/// <summary>
		/// InitializeControl 中フラグ。
		/// 通知などで編集できないカテゴリ名チェックなどを無効にする。
		/// </summary>
		protected bool m_bInitialUpdate;

		/// <summary>
		/// BeginUpdate、EndUpdate のネスト回数
		/// </summary>
		protected int m_iSuspendCount;

		///****************************************************************************
		///* @Summary
		///*割り込み優先度エディタ画面
		///****************************************************************************
		protected C1FlexGridEx FlexGrid;

		/// <summary>
		/// 親コントローラ
		/// </summary>
		protected Control m_ParentCtrl;

		/// <summary>
		/// デザイナ用コンポーネント
		/// </summary>
		private IContainer components;
		#endregion


		#region Construct 

        ///****************************************************************************
        ///* @Summary
        ///* コンストラクタ。
        ///****************************************************************************
		public	InterruptPriorityControl(EventTransfer EventTransferInstance)
		{
			// The shared EventTransfer is stored first, because every later notification and the
			// SetNotify registration in InitializeControl go through it.
			m_EventTransferInstance	= EventTransferInstance;
            // m_ParentCtrl is still null at this point, so the control falls back to itself as the
            // editor control that is recorded in OperationData.
            m_ParentCtrl            = ((m_ParentCtrl == null) ? this : m_ParentCtrl);

			m_llElementID			= 0;
			m_szChildElementName	= "";
			m_wGroupID				= 0;
			m_wCategoryID			= 0;
			// The controller is created in InitializeControl, not here, because it needs the
			// element ID and child element name that arrive only then.
			m_ItemController		= null;

			// Fills m_stringArray with the column captions that BuildForm later assigns to the
			// grid header.
			InitializeResource();
			InitializeComponent();

			// Runs after InitializeComponent because FlexGrid is created there.
			C1FlexGridEx.UpdateEditOptions(FlexGrid);
		}

        /// <summary>
        /// コンストラクタ（親コントロール指定）
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public InterruptPriorityControl(EventTransfer EventTransferInstance, InterruptPriorityParentControl parentCtrl = null)
            : this(EventTransferInstance)
        {
            // Replaces the fallback that the chained constructor set, so edit operations from this
            // control name parentCtrl as their editor control.
            m_ParentCtrl = parentCtrl;
        }
		#endregion


		#region IPartsEditorControl メンバ


		#region GetLinkEditorPrintDocument / GetSubEditorPrintDocument

        ///****************************************************************************
        ///* @Summary
        ///* 関連エディタの印刷プレビューを取得する。（未使用）
        ///* @param[in] stDispPatternInfo 表示パターン情報
        ///* @param[in] ParentControl 印刷プレビューに渡す値
        ///* @retval 関連エディタの印刷プレビューのインスタンス。
        ///****************************************************************************
        public	virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;	// 副画面の出力はサポートしていない
			// Print output is not produced for this editor, so callers receive no document.
			return	null;
		}

		///****************************************************************************
		///* @Summary
		///* 副エディタの印刷プレビューを取得する。（未使用）
		///* @param[out] stDispPatternInfo 表示パターン情報
		///* @param[in] ParentControl 印刷プレビューに渡す値
		///* @retval 副エディタの印刷プレビューのインスタンス。
		///****************************************************************************
		public	virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;	// 副画面の出力はサポートしていない
			// Same behaviour as the linked-editor variant: the flag is cleared and no document is
			// returned.
			return	null;
		}

		#endregion


		#region InitializeControl

		///****************************************************************************
		///* @Summary
		///* 編集値初期化処理。初めて表示する際に呼ばれる。
		///* @param[in] llElementID  共通パラメータ構造体のメンバ m_llElementID
		///* @param[in] szChildElementName  共通パラメータ構造体のメンバ m_szChildElementName
		///* @param[in] wGroupID  共通パラメータ構造体のメンバ m_wGroupID
		///* @param[in] wCategoryID  共通パラメータ構造体のメンバ m_wCategoryID
		///* @retval エラーが発生したか 成功：true、失敗：false
		///****************************************************************************
		public	bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
		{
			// Starts the outermost suspend level, so the nested BuildForm and UpdateForm calls
			// only change the counter. For example, the count goes 0→1 here, to 2 and back to 1 in
			// each of them, and returns to 0 in the finally block, which is the only point where
			// the grid repaints.
			FlexGrid_BeginUpdate();			// 再描画停止
			// While this flag is set, FlexGrid_AfterSelChange ignores the selection changes that
			// building the rows causes, so no header highlight or guidance event is produced
			// during setup.
			m_bInitialUpdate = true;

			try
			{
				m_llElementID			= llElementID;
				m_szChildElementName	= szChildElementName;
				m_wGroupID				= wGroupID;
				m_wCategoryID			= wCategoryID;
				// A new controller is created on every call and receives this control as its
				// owner, replacing any earlier one.
				m_ItemController		= new InterruptPriorityItemController(m_EventTransferInstance, this);

				// 項目の初期化
				if (!m_ItemController.Initialize(llElementID, szChildElementName))
				{
					// An early false return still passes through the finally block, so the flag
					// and the redraw suspension are released on failure too.
					return	false;
				}

				if (!m_ItemController.BuildItemInfoArray())
				{
					return	false;
				}

				// エディタ初期化
				BuildForm();
				// UpdateForm fills in values and per-cell colours after BuildForm has created the
				// rows and the base styles.
				UpdateForm();

				// セル幅調節
				FlexGrid.Cols[(int)COL_INDEX.NONE].Width = 270;
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].Width = 140;
				// ExtendLastCol is set in the designer, so this last column also takes up any
				// remaining width beyond the 30 given here.
				FlexGrid.Cols[(int)COL_INDEX.VALUE].Width = 30;

				// ポイント設定
				m_EventTransferInstance.SetNotify(m_llElementID, NID.ProgramSetting_List, UpdateProgramSetting);	// ProgramSetting_List

				// The notification callback is registered only after the rows exist, because
				// UpdateProgramSetting calls UpdateForm on the grid.
				return	true;
			}
			finally
			{
				m_bInitialUpdate = false;
				// Balances the FlexGrid_BeginUpdate at the top of the method on every exit path.
				FlexGrid_EndUpdate();		// 再描画再開
			}
		}
		#endregion


		#region ResourceInit

		///****************************************************************************
		///* @Summary
		///* リソース文字列の取得
		///****************************************************************************
		private void InitializeResource()
		{
			// Captions are stored by column index, so m_stringArray[i] is the header text for grid
			// column i in BuildForm.
			m_stringArray[(int)COL_INDEX.NODE_ID] = StringResource.Instance.GetString(GXW3StringID.S_PARTSEDITOR_PROGRAM_FILE_NAME);
			m_stringArray[(int)COL_INDEX.VALUE] = StringResource.Instance.GetString(GXW3StringID.S_PARTSEDITOR_VALUE);
			m_stringArray[(int)COL_INDEX.NONE] = StringResource.Instance.GetString(GXW3StringID.S_PARTSEDITOR_POINTER_NUMBER);
		}

		#endregion


		#region RestoreDefaultValue

		///*****************************************************************************
		///* @Summary 
		///* パーツエディタの編集領域を初期化する
		///* @param operation	初期化操作
		///*****************************************************************************
		public	bool RestoreDefaultValue(ref OperationData operation)
		{
			// The arguments are fixed and do not come from the selection; the resulting operation
			// is handed back to the caller through the ref parameter instead of being fired as
			// RegistOperationData here.
			operation = m_ItemController.RestoreDefaultValue(-1, 1);
			// The operation records which editor control it belongs to, which RestoreEditOperation
			// later relies on to replay it.
			operation.EditorControl = m_ParentCtrl;
			UpdateForm();

			return true;
		}

		#endregion


		#region ApplyEditValue

		///****************************************************************************
		///* @Summary
		///* データ更新処理
		///* @retval true ： 更新成功
		///****************************************************************************
		public bool ApplyEditValue()
		{
			// The grid is refreshed only when the controller reports success; on failure the
			// displayed values are left as they were.
			if (!m_ItemController.ApplyEditValue())
			{
				return false;
			}
			UpdateForm();
			return true;
		}

		#endregion


		#region CheckEditValue

		///****************************************************************************
		///* @Summary 
		///* チェック処理
		///* @retval true ： チェッククラスを呼ばない。他のエディタでエラーがなければ警告がなくても設定OKボタンが有効にする場合  false :それ以外
		///****************************************************************************
		public	bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
		{
			// Both branches refresh the grid, so error colours from the check appear in
			// UpdateForm.
			bool result = true;

			if (bCheckOnly)
			{
				// チェックのみ
				result = m_ItemController.CheckEditValue(Checker);
				// In check-only mode no tree status event is fired; only the grid colours are
				// updated.
				UpdateForm();

			}
			else
			{
				// チェックと登録
				result = m_ItemController.CheckAndRegistEditValue();
				// The Checker argument is not passed on in this branch; the controller checks and
				// registers by itself.
				UpdateForm();
				// Registering can change the error state, so the tree is told to refresh its
				// status marks.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (EventParam)0);

			}

			return result;
		}

		/// <summary>
		/// Registers the values being edited through the controller; the Checker argument is not
		/// used.
		/// </summary>
		public	bool RegistEditValue(CheckerAccessor Checker)
		{
			// The controller's result is returned unchanged.
			return m_ItemController.RegistNodeEdittingValue();
		}

		#endregion


		#region IsDefaultValue

		///****************************************************************************
		///* @Summary 
		///* パーツエディタの編集領域の値がすべてデフォルトか判定する
		///* @retval true すべてデフォルト値
		///****************************************************************************
		public	bool IsDefaultValue(bool bSubWnd = false)
		{
			// bSubWnd has no effect because this editor has no sub window; the controller decides
			// for all rows.
			return m_ItemController.IsDefaultValue();
		}
		#endregion


		#region IsModified

		///****************************************************************************
		///* @Summary
		///* 変更がされているかを判定
		///* @retval true ：変更がされている
		///****************************************************************************
		public bool IsModified()
		{
			return m_ItemController.IsModified();
		}

		#endregion


		#region IsFocused

		///****************************************************************************
		///* @Summary 
		///* パーツエディタがフォーカスを持っているか判定する
		///* @retval フォーカスを持っているか true：持っている
		///****************************************************************************
		public	bool IsFocused()
		{
			// Only the grid's own focus counts, not the focus of a child in-place editor.
			return FlexGrid.Focused;
		}

		#endregion


		#region ActiveParameter

		///****************************************************************************
		///* @Summary
		///* ツリービューで選択されたパラメータを選択状態にする
		///* @param[in] args パラメータ情報　今回使用  イベントタイプ、ポインター番号、ノードID、通知ポイント
		///* @retval void
		///****************************************************************************
		public	void ActiveParameter(ParamEventArgs args)
		{
			// The controller's row index is shifted by ROW_INDEX.RETURN_VALUE (1) to skip header
			// row 0, and the value column is selected so that the jump lands on the editable cell.
			FlexGrid.Select(
				m_ItemController.GetRowIndexFromPointerNo(args.dwParam4) + (int)ROW_INDEX.RETURN_VALUE,		// 行
				(int)COL_INDEX.VALUE);																		// 列

			FlexGrid.Focus();

			// The check is run again only when the jump comes from a check result, so the error
			// colours and tree status match the list the user clicked.
			if (ParamEventArgs.JumpTypes.Error == args.JumpType)		// チェック結果移動の時だけ
			{
				m_ItemController.CheckEditValue();
				UpdateForm();
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (EventParam)0);
			}

			// Fired for every jump, so the tree selects this editor's category.
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
		}

		#endregion


		#region CheckDataStatus

		///****************************************************************************
		///* @Summary 
		///* モジュール状態のチェック
		///* @retval ST_PARAM_DATA の StatusIndex
		///****************************************************************************
		public	ushort CheckDataStatus(bool bSubWnd = false)
		{
			// bSubWnd is ignored; the controller alone computes the status index.
			return m_ItemController.CheckDataStatus();
		}

		#endregion


		#region IsIncludeNodeID

		///****************************************************************************
		///* @Summary
		///* 指定したＩＤがこのエディタ内で参照している
		///* 任意のパラメータＩＤと一致するかどうか。
		///* @param[in] dwNodeID  調査するＩＤ
		///* @retval 指定したＩＤが、このエディタ内で参照している
		///* 任意のパラメータＩＤと一致したら true
		///****************************************************************************
		public	bool IsIncludeNodeID(uint dwNodeID)
		{
			// The decision is made entirely by the controller.
			return m_ItemController.IsIncludeNodeID(dwNodeID);
		}

		#endregion


		#region 摘要
		
        ///****************************************************************************
        ///* @Summary
        ///*     親画面の上に副画面を表示する
        ///* @retval  なし
        ///****************************************************************************
        public	void ShowSubWindow(Control ParentControl)
		{
			// 副画面はない
		}

        ///****************************************************************************
        ///* @Summary
        ///*     編集操作を復元する（元に戻す・やり直し）
        ///* @retval  なし
        ///****************************************************************************
        public	void RestoreEditOperation(OperationData operation)
		{
			// Collects the entries changed by the replayed values, so dependent editors are
			// notified once after the loop.
			List<ST_PARAM_INTERRUPT> EdittingList = new List<ST_PARAM_INTERRUPT>();
			foreach (EdittingData EditData in operation)
			{
				// GetPasteString(IsUndo) chooses which stored text to write back: undo and redo
				// each restore their own side of the edit to the recorded row.
				m_ItemController.ItemInfo.SetValueString(EditData.Row, EditData.GetPasteString(operation.IsUndo), ref EdittingList);
			}

			// An empty operation does nothing here: no refresh, no selection and no events.
			if (0 < operation.Count)
			{
				UpdateForm();
				// The cursor moves to the cell of the last entry in the operation, which is the
				// last cell that was replayed.
				FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
				FlexGrid.Focus();
				// No RegistOperationData is fired here, so replaying an undo or redo does not
				// record a new operation.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
				// 通知先404 UpdateProgramSetting(ParentCtrl、子画面）に通知
				m_ItemController.ItemInfo.NotifyChange(EdittingList);
			}
		}
		#endregion

		#region クリップボード

		///****************************************************************************
		///* @Summary
		///* コピー可能か判定する
		///* @retval true ： コピー可能
		///****************************************************************************
		public bool CanCopy()
		{
			// Copying is allowed whenever the grid has focus, including when fixed cells are
			// selected.
			return FlexGrid.Focused;
		}

		///****************************************************************************
		///* @Summary
		///* 選択範囲をクリップボードへコピーする
		///* @retval なし
		///****************************************************************************
		public void Copy()
		{
			if (!CanCopy())
			{
				return;
			}

			// Builds tab-separated text: cells are joined with a tab and every row, including the
			// last, ends with "\r". For rows 1–2 and columns 1–2 with values a, b, c, d the result
			// is "a\tb\rc\td\r".
			string clipText = "";
			CellRange selection = FlexGrid.Selection;
			for (int iRow = selection.r1; iRow <= selection.r2; iRow++)
			{
				for (int iCol = selection.c1; iCol <= selection.c2; iCol++)
				{
					// Cell text comes from ItemInfo, not from the grid, so copying reflects the
					// stored value of each row and column.
					clipText += m_ItemController.ItemInfo.GetClipString(iRow, iCol);
					if (selection.c2 != iCol)
					{
						clipText += "\t";
					}
				}
				clipText += "\r";
			}

			try
			{
				// ExternalException is raised when the clipboard cannot be opened; the copy is
				// then dropped without any message.
				Clipboard.SetDataObject(clipText);
			}
			catch (ExternalException)
			{
			}
		}

		///****************************************************************************
		///* @Summary
		///* 切り取り可能か判定する
		///* @retval true ： 切り取り可能
		///****************************************************************************
		public bool CanCut()
		{
			// Same condition as CanCopy, because Cut starts with Copy.
			return FlexGrid.Focused;
		}

		///****************************************************************************
		///* @Summary
		///* 選択範囲を切り取る（コピー後にデフォルト値へ戻す）
		///* @retval なし
		///****************************************************************************
		public void Cut()
		{
			if (!CanCut())
			{
				return;
			}

			// The text is copied first; the selected rows are then reset to their defaults through
			// the same path that the Delete key uses.
			Copy();
			RestoreDefaultCellRange();
		}

		///****************************************************************************
		///* @Summary
		///* 貼り付け可能か判定する
		///* @retval true ： 貼り付け可能
		///****************************************************************************
		public bool CanPaste()
		{
			// Pasting needs a writable value column and focus on the grid; when EnabledFromUnit or
			// another rule makes the column read-only, Paste does nothing.
			return !m_ItemController.ItemInfo.IsReadOnlyCol((int)COL_INDEX.VALUE) && FlexGrid.Focused;
		}

		///****************************************************************************
		///* @Summary
		///* クリップボードの内容を選択範囲へ貼り付ける
		///* @retval なし
		///****************************************************************************
		public void Paste()
		{
			if (!CanPaste())
			{
				return;
			}

			string pasteText = string.Empty;
			try
			{
				// Non-text clipboard content ends the paste with no change.
				if (!ClipBoard.ContainsText())
				{
					return;
				}
				pasteText = ClipBoard.GetText();
			}
			catch (ExternalException)
			{
				// A clipboard access failure cancels the paste without any message.
				return;
			}

			// Removing "\n" reduces "\r\n" line ends to "\r", which is the row separator that Copy
			// produces.
			pasteText = pasteText.Replace("\n", "");
			OperationData operation = new OperationData();
			operation.EditorControl = m_ParentCtrl;
			List<PasteData> pasteDataList = new List<PasteData>();
			// Point stores the column in X and the row in Y, so the selected range is passed as
			// (c1, r1) to (c2, r2).
			Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
			Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
			// CommonFunction.CalcPasteRange splits the text across the selection and gives one
			// PasteData per target cell with its row and string.
			CommonFunction.CalcPasteRange(pasteText, startPoint, endPoint, ref pasteDataList);
			SelectRange_Paste(ref pasteDataList, ref operation);

			// Events are fired only if at least one cell actually changed, so a paste that is
			// rejected or changes nothing leaves no undo entry.
			if (0 < operation.Count)
			{
				UpdateForm();
				// RegistOperationData records the whole paste as one undoable operation, followed
				// by ItemChanged for the modified state.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
			}
		}

		///****************************************************************************
		///* @Summary
		///* 貼り付けデータを各セルへ設定する
		///* @param[in] PasteDataList 貼り付けデータ一覧
		///* @param[in,out] operation 編集操作
		///* @retval なし
		///****************************************************************************
		private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
		{
			// The controller's error counter is reset to 0 before CheckPasteString runs for each
			// item of this paste.
			m_ItemController.ErrorCounter = 0;
			List<ST_PARAM_INTERRUPT> EdittingList = new List<ST_PARAM_INTERRUPT>();

			foreach (PasteData pasteData in PasteDataList)
			{
				// The loop stops at the first target row outside the data rows, so later items are
				// dropped even if their rows would be valid.
				if (!CheckAllowPaste(pasteData))
				{
					break;
				}

				// A string that fails CheckPasteString is skipped, but the loop continues with the
				// next item.
				if (m_ItemController.CheckPasteString(pasteData.Row, pasteData.PasteString))
				{
					EdittingData EditData = m_ItemController.ItemInfo.SetValueString(pasteData.Row, pasteData.PasteString, ref EdittingList);
					// Only entries that actually changed are added to the operation.
					PasteValueString(EditData, ref operation);
				}
			}

			if (0 < EdittingList.Count)
			{
				// Dependent editors are notified once for the whole paste rather than once per
				// cell.
				m_ItemController.ItemInfo.NotifyChange(EdittingList);
			}
		}

		///****************************************************************************
		///* @Summary
		///* 貼り付け先の行が貼り付け可能か確認
		///* @param[in] PasteData 貼り付けデータ
		///* @retval true ： 許可  false ： 不許可
		///****************************************************************************
		private bool CheckAllowPaste(PasteData PasteData)
		{
			bool result = true;

			// Valid targets are data rows only: the index must be at least Rows.Fixed (1) and
			// below Rows.Count. With three data rows (Count 4), rows 1–3 are accepted and rows 0
			// and 4 are rejected.
			if (PasteData.Row >= FlexGrid.Rows.Count || FlexGrid.Rows.Fixed > PasteData.Row)
			{
				result = false;
			}

			return result;
		}

		///****************************************************************************
		///* @Summary
		///* 変更があった編集データを編集操作に追加する
		///* @retval なし
		///****************************************************************************
		private void PasteValueString(EdittingData EditData, ref OperationData operation)
		{
			// Entries whose value did not change are left out, so undo does not replay no-op
			// edits.
			if (EditData.IsEditting())
			{
				operation.AddData(EditData);
			}
		}

		#endregion

		#region SetBinaryData

        ///****************************************************************************
        ///* @Summary
        ///*     バイナリデータを設定する（未使用）
        ///* @retval  なし
        ///****************************************************************************
        public	void SetBinaryData(ref byte[] binary, uint dwBinarySize)
		{
			// The binary data is ignored; this editor takes no binary input.
			return	;
		}

		#endregion
		#region UpdateWindow

		///* @Summary
		///*     本処理は、どのControlにも該当しないデータ変更を適用するためのもので、
		///*     自Contorolの通知ポイント以外は処理できないので、注意を要する。
		///* @param[in]   args  イベント情報
		///* @retval      なし
		///****************************************************************************
		public	void UpdateWindow(ParamEventArgs args)
		{
			// Returns without reading args; data changes from the program setting list arrive
			// through UpdateProgramSetting, which InitializeControl registers.
			return;
		}

		#endregion
		#endregion


		#region プログラムファイル名エディタ連携用
		///****************************************************************************
		///* @Summary
		///* プログラムファイル名エディタからの更新通知処理
		///****************************************************************************
		public	void UpdateProgramSetting(ParamEventArgs args)
		{
			//プログラムファイル名エディタの項目が編集不可になったとき、データ保持用
			//の辞書情報を更新する
			m_ItemController.ItemInfo.UpdatePrgSettingDictionary(args);

			// Redraws all rows so that program names and read-only states match the updated
			// dictionary.
			UpdateForm();
		}
		#endregion


		#region FlexGrid

		#region イベント制御
		///****************************************************************************
		///* @Summary
		///* 編集開始
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// Fixed cells are left to the grid's default handling.
			if (IsFixedCell(e.Col, e.Row))
			{
				return;
			}

			//選択行が編集許可か
			if (!CheckAllowItem(e))
			{
				// Cancelling stops the in-place editor from opening on a read-only column.
				e.Cancel = true;
				return;
			}

			//インプレイス編集エディタのエディットコンテキストメニューを削除
			if (FlexGrid.Editor != null)
			{
				// An empty menu replaces the in-place editor's context menu, so right-clicks
				// inside the editor do not show the standard text editing menu.
				FlexGrid.Editor.ContextMenu = new ContextMenu();
			}
		}

		///****************************************************************************
		///* @Summary 
		///* 選択行判定（固定行・固定列）
		///* @retval true ： 固定行
		///****************************************************************************
		private bool IsFixedCell(int Col, int Row)
		{
			// With one fixed row and two fixed columns, only cells at row ≥ 1 and column ≥ 2 count
			// as editable (the value column).
			return (Col < FlexGrid.Cols.Fixed) || (Row < FlexGrid.Rows.Fixed);
		}

		///****************************************************************************
		///* @Summary
		///* 選択行の編集許可を確認
		///* @param[in] e  パラメータ情報。カレント行の列インデックスや行インデックスを取得に使用
		///* @retval true ： 許可  false ： 不許可
		///****************************************************************************
		private bool CheckAllowItem(RowColEventArgs e)
		{
			bool result = true;

			// 編集不可
			if (m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
			{
				// The decision depends only on the column; every data row of a writable column may
				// be edited.
				result = false;
			}

			return result;
		}

		///****************************************************************************
		///* @Summary 
		///* 編集値確定
		///****************************************************************************
		private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// エディタがみえない時は処理しない
			if (!this.Visible)
			{
				// Skips edits that are validated while the control is hidden, so they produce no
				// operation and no notification.
				return;
			}

			// 固定行・固定列は処理しない
			if (IsFixedCell(e.Col, e.Row))
			{
				return;
			}

			List<ST_PARAM_INTERRUPT> EdittingList = new List<ST_PARAM_INTERRUPT>();
			// Editor.Text is the uncommitted text still in the in-place editor; it is written to
			// ItemInfo before the grid commits the cell.
			string CurrentText = FlexGrid.Editor.Text;
			// SetValueString stores the text for the row and adds any entries it changes to
			// EdittingList.
			EdittingData EditData = m_ItemController.ItemInfo.SetValueString(e.Row, CurrentText, ref EdittingList);

			// Only a real change creates an undoable operation; setting the same value again
			// creates none.
			if (EditData.IsEditting())
			{
				OperationData operation = new OperationData();
				operation.EditorControl = m_ParentCtrl;
				operation.AddData(EditData);
				// Each accepted cell edit is registered as its own one-entry operation.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);

				// 通知先404 UpdateProgramSetting(ParentCtrl、子画面）に通知
				m_ItemController.ItemInfo.NotifyChange(EdittingList);
			}
		}

		///****************************************************************************
		///* @Summary
		///* コントロールへの描画を停止する
		///* @retval なし
		///****************************************************************************
		protected void FlexGrid_BeginUpdate()
		{
			if (0 >= m_iSuspendCount)
			{
				FlexGrid.BeginUpdate();
				m_iSuspendCount = 1;
			}
			else
			{
				m_iSuspendCount++;
			}
		}

		///****************************************************************************
		///* @Summary
		///* コントロールへの描画を再開する
		///* @retval なし
		///****************************************************************************
		protected void FlexGrid_EndUpdate()
		{
			if (1 < m_iSuspendCount)
			{
				m_iSuspendCount--;
			}
			else
			{
				m_iSuspendCount = 0;
				FlexGrid.EndUpdate();
			}
		}

		///****************************************************************************
		///* @Summary
		///* 編集後に画面を更新し、変更を通知する。
		///****************************************************************************
		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Same test as IsFixedCell: edits on header cells need no refresh.
			if (e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed)
			{
				return;
			}

			// Repainting restores the cell colours (default, normal or error) that fit the new
			// value.
			UpdateForm();
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
		}

		///****************************************************************************
		///* @Summary 
		///* ＬｅａｖｅＥｄｉｔイベント（インプレイス編集が破棄されるときに発生する）
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			//マウスじゃない人(⇒更新処理)のためのイベントなので、
			//ここでAfterEdit(更新)処理を呼ぶ
			FlexGrid_AfterEdit(sender, e);
		}

		///****************************************************************************
		///* @Summary 
		///* 行の選択変更前
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
		{
			// The validity check reads NewRange, so the old row's header is only reset when the
			// new range lies inside the grid.
			if (!FlexGrid_CheckCallValidity(e))
			{
				return;
			}

			// Row 0 is the column header and keeps its font; only data row headers lose the
			// highlight.
			if (0 < e.OldRange.TopRow)
			{
				FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
			}
		}

		///****************************************************************************
		///* @Summary
		///* 行の選択変更後
		///* 選択行の見出しを強調し、説明文を通知する。
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
		{
			// During InitializeControl no highlight or guidance is applied; BuildForm highlights
			// row 1 directly.
			if (!FlexGrid_CheckCallValidity(e) || m_bInitialUpdate)
			{
				return;
			}

			if (0 < e.NewRange.TopRow)
			{
				// The selected row's fixed cells are shown in bold italic;
				// FlexGrid_BeforeSelChange resets them when the selection moves away.
				FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Italic | FontStyle.Bold);
			}

			// The header is still highlighted for multi-row selections, but guidance is sent only
			// when exactly one row is selected.
			if (!FlexGrid_CheckDoCellEvent(e))
			{
				return;
			}
			// The guidance text is the description of the newly selected top row.
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription(e.NewRange.TopRow));
		}


		///****************************************************************************
		///* @Summary
		///* イベント呼び出し有効性チェック
		///* @retval true ： OK
		///* @retval false ： NG
		///****************************************************************************
		private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
		{
			// The column is checked before the row; either failing stops both selection handlers.
			if (!FlexGrid_CheckCallValidityCol(e))
			{
				return false;
			}

			if (!FlexGrid_CheckCallValidityRow(e))
			{
				return false;
			}

			return true;
		}

		///****************************************************************************
		///* @Summary 
		///* 列の有効性をチェック
		///****************************************************************************
		private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
		{
			// LeftCol must lie in 0..Cols.Count-1. With 3 columns, LeftCol 3 gives 3 < 4 and is
			// rejected, and −1 is rejected by the first test.
			if ((0 > e.NewRange.LeftCol) || (FlexGrid.Cols.Count < (e.NewRange.LeftCol + 1)))
			{
				return false;
			}

			return true;
		}

		///****************************************************************************
		///* @Summary 
		///* 行の有効性をチェック
		///****************************************************************************
		private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
		{
			// Same bounds rule as for columns: TopRow must lie in 0..Rows.Count-1.
			if ((0 > e.NewRange.TopRow) || (FlexGrid.Rows.Count < (e.NewRange.TopRow + 1)))
			{
				return false;
			}

			return true;
		}

		///****************************************************************************
		///* @Summary 
		///* セルイベント（ｆｏｃｕｓ等）を発生させて良いかチェック
		///****************************************************************************
		private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
		{
			//複数行選択中か
			if (e.NewRange.TopRow != e.NewRange.BottomRow)
			{
				// A range that spans several rows has no single description, so no cell event is
				// raised.
				return false;
			}

			return true;
		}

		///****************************************************************************
		///* @Summary
		///* キーアップイベント発生
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyCode)
			{
				// Delete on key-up resets the selected rows to their defaults; FlexGrid_KeyDown
				// already marked the key as handled so the grid does not clear the cells itself.
				RestoreDefaultCellRange();
			}

			if (Keys.Apps == e.KeyCode)
			{
				// For the menu key, the menu is placed at the bottom-left corner of the current
				// cell, converted to screen coordinates.
				Rectangle cellRectangle = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);

				cellRectangle = FlexGrid.RectangleToScreen(cellRectangle);
				Point menuPosition = new Point(cellRectangle.Left, cellRectangle.Bottom);
				// The menu itself is shown by whoever handles ShowContextMenu; this control only
				// supplies the position.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, menuPosition);
			}
		}

		///****************************************************************************
		///* @Summary
		///* キーダウンイベント発生
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyCode)
			{
				// Marking Delete as handled keeps the grid's own delete handling from running
				// before FlexGrid_KeyUp applies the default values.
				e.Handled = true;
			}
		}

		///****************************************************************************
		///* @Summary
		///* マウスボタンアップイベント発生
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Right == e.Button)
			{
				//指定したx座標、y座標のFlexGridにおける座標を取得
				FlexGrid.HitTest(e.X, e.Y);
				// The menu opens at the click point, converted from grid client coordinates to
				// screen coordinates.
				Point menuPosition = FlexGrid.PointToScreen(new Point(e.X, e.Y));
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, menuPosition);
			}
		}

		///****************************************************************************
		///* @Summary
		///* Focus獲得イベント発生
		///* @retval なし
		///****************************************************************************
		private void FlexGrid_GotFocus(object sender, EventArgs e)
		{
			// On focus, guidance shows the description of the row under the cursor cell.
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription(FlexGrid.CursorCell.TopRow));
		}

		#endregion

		#region セル設定

		///****************************************************************************
		///* @Summary
		///* エディタフレームの作成
		///****************************************************************************
		private void BuildForm()
		{
			// Nested inside InitializeControl's suspension, so this only raises the counter.
			FlexGrid_BeginUpdate();

			try
			{
				//コンテキストメニューをクリア
				ContextMenu = new ContextMenu();
				// The control and grid context menus are replaced with empty ones; context menus
				// are requested through the ShowContextMenu event from FlexGrid_KeyUp and
				// FlexGrid_MouseUp instead.
				FlexGrid.ContextMenu = new ContextMenu();

				// Setting the row count to ROW_COUNT (1) removes every data row from an earlier
				// build, leaving only the header before rows are added again.
				FlexGrid.Rows.Count = ROW_COUNT;
				FlexGrid.Rows.Fixed = FIXED_ROW_COUNT;

				FlexGrid.Cols.Count = COL_COUNT;
				// Two fixed columns (0 and 1), so only the VALUE column is ever editable.
				FlexGrid.Cols.Fixed = FIXED_COL_COUNT;

				FlexGrid.Cols[(int)COL_INDEX.NONE].TextAlignFixed = TextAlignEnum.CenterCenter;
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].TextAlignFixed = TextAlignEnum.CenterCenter;
				// All three header captions are centred.
				FlexGrid.Cols[(int)COL_INDEX.VALUE].TextAlignFixed = TextAlignEnum.CenterCenter;

				// 列見出し設定
				FlexGrid.Cols[(int)COL_INDEX.NONE].Caption = m_stringArray[(int)COL_INDEX.NONE];
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].Caption = m_stringArray[(int)COL_INDEX.NODE_ID];
				// Captions come from m_stringArray, which InitializeResource filled with the same
				// column indices.
				FlexGrid.Cols[(int)COL_INDEX.VALUE].Caption = m_stringArray[(int)COL_INDEX.VALUE];

				// テキスト余白調節
				FlexGrid.Cols[(int)COL_INDEX.NONE].StyleNew.Margins.Left = 20;
				FlexGrid.Cols[(int)COL_INDEX.NONE].StyleNew.Margins.Right = 20;
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].StyleNew.Margins.Left = 20;
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].StyleNew.Margins.Right = 20;
				FlexGrid.Cols[(int)COL_INDEX.VALUE].StyleNew.Margins.Left = 20;
				// A 20-pixel left and right margin on every column.
				FlexGrid.Cols[(int)COL_INDEX.VALUE].StyleNew.Margins.Right = 20;

				// Data rows start at 1 because row 0 is the fixed header; the pre-increment below
				// makes the first entry land on row 1.
				int iRow = 0;

				// Grid rows follow the order of EditValueList, so list index i becomes grid row
				// i+1, the same offset ActiveParameter adds.
				foreach (ST_PARAM_INTERRUPT Data in m_ItemController.ItemInfo.EditValueList)
				{
					// 左列タイトル
					string rowTitle = string.Format(m_ItemController.ItemInfo.ItemName, Data.dwPointerNo);
					// ItemName is used as a format string with the pointer number as {0}; for
					// example, a name "P{0}" with dwPointerNo 3 would give "P3" in the fixed first
					// column.
					Row newRow = FlexGrid.AddItem(rowTitle, ++iRow);
					newRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
					newRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
					newRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
					newRow.StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;
					// Gives each new row its base cell styles; UpdateForm replaces them with
					// state-dependent styles afterwards.
					BuildFlexGridRow(m_ItemController.ItemInfo, iRow);
				}

				//列見出し背景色・枠
				FlexGrid.Rows[(int)ROW_INDEX.RETURN_VALUE].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Italic | FontStyle.Bold);
				// The first data row starts highlighted, in place of the highlight
				// FlexGrid_AfterSelChange skips during initialisation; the program name column is
				// shown only when ItemInfo allows it.
				FlexGrid.Cols[(int)COL_INDEX.NODE_ID].Visible = m_ItemController.ItemInfo.VisibleProgramName;
			}
			finally
			{
				// The finally block keeps the suspend counter balanced even if building a row
				// throws.
				FlexGrid_EndUpdate();
			}
		}

		///****************************************************************************
		///* @Summary 
		///* 行の作成
		///****************************************************************************
		private void BuildFlexGridRow(InterruptPriorityItemInfo ItemInfo, int iRow)
		{
			// プログラム名
			SetCellStyle(ItemInfo, iRow, (int)COL_INDEX.NODE_ID, CellType.Readonly, string.Empty);

			// 優先度
			SetCellStyle(ItemInfo, iRow, (int)COL_INDEX.VALUE, CellType.Default, string.Empty);
		}

		#endregion


		#region UpdateForm

		///****************************************************************************
		///* @Summary
		///* 画面の更新を行う
		///* @retval なし
		///****************************************************************************
		private void UpdateForm()
		{
			// UpdateForm is called after almost every change, so the suspension avoids repainting
			// once per cell.
			FlexGrid_BeginUpdate();

			try
			{
				//パーツエディタがユニット単位で有効のとき
				foreach (Row rowItem in FlexGrid.Rows)
				{
					// Row index 0 is the header row and is skipped; every other row is restyled
					// and refilled.
					if (0 != rowItem.Index)
					{
						//現在の列のセルタイプ
						CellType cellType = CellType.Readonly;

						if (false == m_ItemController.ItemInfo.EnabledFromUnit)
						{
							//単位切替ボタンＯＦＦなので入力不許可にする。
							cellType = CellType.Readonly;
						}
						else
						{
							//現在の値がデフォルト値
							cellType = (m_ItemController.ItemInfo.IsDefaultValue(rowItem.Index)) ? CellType.Default : CellType.Normal;

							//エラー判定
							if (cellType == CellType.Normal)
							{
								// A row in the Normal state changes to Error when ItemInfo reports
								// an error for it, using the program name column index in the
								// check; Default rows are never shown as errors.
								cellType = (m_ItemController.ItemInfo.IsError(rowItem.Index, (int)COL_INDEX.NODE_ID)) ? CellType.Error : CellType.Normal;
							}
						}

						//優先度の値をセットする
						SetCellStyle(m_ItemController.ItemInfo, rowItem.Index, (int)COL_INDEX.VALUE, cellType, string.Empty);
						string str = "";
						// The displayed text comes from ItemInfo for each row, so the grid always
						// mirrors the stored value and not what was typed.
						m_ItemController.ItemInfo.GetValueString(rowItem.Index, ref str);
						FlexGrid[rowItem.Index, (int)COL_INDEX.VALUE] = str;

						// プログラム値をセットする
						SetCellStyle(m_ItemController.ItemInfo, rowItem.Index, (int)COL_INDEX.NODE_ID, CellType.Readonly, string.Empty);
						// The program name column is always read-only, whatever the unit state is.
						FlexGrid[rowItem.Index, (int)COL_INDEX.NODE_ID] = m_ItemController.ItemInfo.GetProgramNameText(rowItem.Index);
					}
				}
			}
			finally
			{
				FlexGrid_EndUpdate();
			}
		}

		///****************************************************************************
		///* @Summary
		///* セルスタイルを設定
		///* @param[in] iRow 行
		///* @param[in] iCol 列
		///* @param[in] wCellType セルタイプ
		///* @param[in] comboList コンボボックスリスト
		///* @retval なし
		///****************************************************************************
		private void SetCellStyle(InterruptPriorityItemInfo itemInfo, int iRow, int iCol, CellType wCellType, string comboList)
		{
			// コンボボックスリストを取得
			string spComboList = comboList;
			// コンボボックスリストが入っていなかったら
			if (string.IsNullOrEmpty(spComboList))
			{
				// 行数と列数を引数にしてコンボボックスのリストを取得したら
				if (COL_INDEX.VALUE == (COL_INDEX)iCol)
				{
					// 優先度のコンボボックスリストが挿入される
					spComboList = itemInfo.GetValueComboList(iRow);
				}
			}

			// Styles are cached under a name built from column, cell type and combo list. For
			// example, column 1 as Readonly with no list gives "1\tReadonly\t", so rows that share
			// these three values share one CellStyle.
			string styleName = String.Format("{0}\t{1}\t{2}",iCol.ToString(), wCellType.ToString(), spComboList);
			if (FlexGrid.Styles.Contains(styleName))
			{
				// An existing style is reused as it is; later changes to the colour or alignment
				// code below only affect style names not yet created in this grid.
				FlexGrid.SetCellStyle(iRow, iCol, FlexGrid.Styles[styleName]);
			}
			else
			{
				CellStyle cellStyle = FlexGrid.Styles.Add(styleName);

				// The column decides data type, alignment and, for the value column, the drop-down
				// list.
				switch (iCol)
				{
					case (int)COL_INDEX.NODE_ID:
						cellStyle.DataType = typeof(string);
						cellStyle.TextAlign = TextAlignEnum.CenterCenter;
						break;
					case (int)COL_INDEX.VALUE:
						// A non-empty list makes the value cell a combo box; an empty string
						// leaves it a plain text cell.
						cellStyle.ComboList = spComboList;
						cellStyle.DataType = typeof(string);
						cellStyle.TextAlign = TextAlignEnum.CenterCenter;
						break;
					default:
						break;
				}

				// The cell type decides the colours; a type not listed here keeps the style's
				// default colours.
				switch (wCellType)
				{
					case CellType.Normal:
						cellStyle.ForeColor = ColorDefine.ForeColor_Black;
						cellStyle.BackColor = ColorDefine.BackColor_Default;
						break;

					case CellType.Default:
						cellStyle.ForeColor = ColorDefine.ForeColor_Default;
						cellStyle.BackColor = ColorDefine.BackColor_Default;
						break;

					case CellType.Readonly:
						cellStyle.ForeColor = ColorDefine.ForeColor_Black;
						// Read-only cells get the mask background so they look different from
						// editable ones.
						cellStyle.BackColor = ColorDefine.BackColor_Mask;
						break;

					case CellType.Header:
						cellStyle.ForeColor = ColorDefine.ForeColor_Black;
						cellStyle.BackColor = ColorDefine.BackColor_Control;
						break;

					case CellType.Error:
						cellStyle.ForeColor = ColorDefine.ForeColor_Error;
						// Error cells use the error colour pair that UpdateForm selects through
						// IsError.
						cellStyle.BackColor = ColorDefine.BackColor_Error;
						break;
				}

				// A newly created style is applied at once and stays in the grid's style
				// collection for later calls.
				FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
			}
		}
		#endregion

		#region セル範囲操作

        ///****************************************************************************
        ///* @Summary
        ///* 選択範囲のデフォルト値復帰処理
        ///* @param なし
        ///* @retval なし
        ///****************************************************************************
		private void RestoreDefaultCellRange()
		{
			CellRange cell = FlexGrid.Selection;
			// The row count is inclusive. For a selection of rows 2 to 4, the controller receives
			// start 2 and count (4−2)+1 = 3.
			OperationData operation = m_ItemController.RestoreDefaultValue(cell.r1, (cell.r2 - cell.r1) + 1);
			operation.EditorControl = m_ParentCtrl;
			// If no selected row changed, nothing is refreshed and no operation is recorded.
			if (0 < operation.Count)
			{
				UpdateForm();
				// The reset is registered as one undoable operation covering all selected rows.
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
			}
		}

		#endregion

		#region UnitChange

		/// <summary>
		/// Switches editing of the whole table on or off with the unit setting and redraws all
		/// rows.
		/// </summary>
		public void UpdateEnabledFromUnit(bool bValue)
		{
			// UpdateForm reads this flag: when it is false, every value cell is drawn as Readonly
			// and CanPaste and CheckAllowItem refuse edits through IsReadOnlyCol.
			m_ItemController.ItemInfo.EnabledFromUnit = bValue;
			UpdateForm();
			// ItemChanged is fired even when the flag keeps its previous value.
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
		}

		#endregion 

		#region イベント
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal, not during
			// finalisation.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion 

		#region windowsフォーム デザイナ管理されたコード

		///****************************************************************************
		///* @Summary 
		///* パーツエディタコントロールをデザイナが生成する。
		///* 画面上への配置は、InitializeControlで動的に行う。
		///****************************************************************************
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterruptPriorityControl));
			this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// FlexGrid
			// 
			this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.FlexGrid.AutoGenerateColumns = false;
			this.FlexGrid.AutoClipboard = true;
			this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
			this.FlexGrid.AutoGenerateColumns = false;
			this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
			this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) 
            | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) 
            | C1.Win.C1FlexGrid.EditFlags.DelayedCommit)));
			this.FlexGrid.ExtendLastCol = true;
			this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.FlexGrid.Location = new System.Drawing.Point(4, 4);
			this.FlexGrid.Name = "FlexGrid";
			this.FlexGrid.Rows.DefaultSize = 40;
			this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
			this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this.FlexGrid.Size = new System.Drawing.Size(230, 400);
			this.FlexGrid.TabIndex = 0;
			this.FlexGrid.Tree.Column = 0;
			this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols) 
            | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
			this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
			this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
			this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
			this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
			this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
			this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
			this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
			this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
			this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
			this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
			// 
			// InterruptPriorityControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Name = "InterruptPriorityControl";
			this.Size = new System.Drawing.Size(430, 430);
			this.Controls.Add(this.FlexGrid);
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
