/*
 * Shows and edits a priority value for each fixed-scan interrupt item in a three-column C1FlexGrid
 * tree: item name, a read-only interval and an editable priority drop-down. The grid holds no
 * values of its own; each data row's UserData carries an item ID that is looked up in
 * InterruptPriorityFixedScanItemController, which owns the values, checks and defaults, and
 * UpdateForm repaints every row from it after each change. Typing, paste, cut, delete,
 * restore-defaults, auto-allocation and interval notifications all follow one path: change item
 * values, collect the changed items in a local list, refresh the grid, report an OperationData
 * through EventTransfer, then hand the list to DivideItem after the loop. InitializeControl must
 * run before the other members, since it creates the controller, builds the rows and registers the
 * notifications.
 */
using System;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Implements IPartsEditorControl so a hosting editor can drive it through check, register,
    /// default, clipboard and undo calls. Redraw suspension is counted in m_iSuspendCount, so
    /// nested BeginUpdate/EndUpdate pairs repaint only once, at the outermost end. m_bInitialUpdate
    /// mutes selection-change handling while InitializeControl builds the grid.
    /// </summary>
    public  class InterruptPriorityFixedScanControl : System.Windows.Forms.UserControl
            , IPartsEditorControl
    {
        /// <summary>
        ///  エレメントID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        ///  チャイルドエレメント名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        ///  グループID
        /// </summary>
        private ushort m_wGroupID;

        /// <summary>
        ///  カテゴリID
        /// </summary>
        private ushort m_wCategoryID;

        /// <summary>
        ///  項目コントローラ
        /// </summary>
        private InterruptPriorityFixedScanItemController m_ItemController;

        /// <summary>
        /// イベント受け渡しクラス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 初期化処理中判別
        /// </summary>
        protected bool m_bInitialUpdate;

        /// <summary>
        ///  ロック回数カウンタ
        /// </summary>
        protected int m_iSuspendCount;

        /// <summary>
        ///  親コントロール
        /// </summary>
        protected Control m_ParentCtrl;

        /// <summary>
        ///  コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  グリッド
        /// </summary>
        protected C1FlexGridEx FlexGrid;

        /// <summary>
        ///  コンボボックスリスト文字列
        /// </summary>
        private string[] m_stringArray = new string[3];

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント受け渡しインスタンス参照</param>
        /// <param name="parentCtrl">親コントロール</param>
        /// <remarks>
        ///  </remarks>
        public InterruptPriorityFixedScanControl(EventTransfer EventTransferInstance, InterruptPriorityParentControl parentCtrl = null)
        {
            // The transfer instance is the only channel for outgoing events and for notify
            // registration, so every FireEvent and SetNotify call below depends on it being set
            // here.
            m_EventTransferInstance = EventTransferInstance;
            // Operations recorded by this control name m_ParentCtrl as their EditorControl; with
            // no parent given the control names itself. LinkOperationData entries always name this
            // control instead.
            m_ParentCtrl = (null != parentCtrl)? parentCtrl : this;

            // Identity fields start empty; InitializeControl overwrites them before the grid is
            // built.
            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;

            m_ItemController = null; //!< コントローラクラス

            // Reads the column captions into m_stringArray before the grid exists; BuildForm later
            // copies them into the header row, so this call must come first.
            InitializeResource();
            InitializeComponent();

            // Runs after InitializeComponent so that it acts on the grid created there, after the
            // designer's EditOptions have been assigned.
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
            return;
        }

        /// <summary>
        ///  印刷用Document情報取得
        /// </summary>
        /// <param name="stDispPatternInfo">ストリング表示時のパターン情報</param>
        /// <param name="ParentControl">フォームコントロール</param>
        /// <returns>印刷用Document情報</returns>
        /// <remarks>
        ///  印刷用Documentオブジェクトを返します。</remarks>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // No linked print document is offered: clearing bGetSubPrintDocument in the ref struct
            // tells the caller nothing was produced, and null is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        ///  印刷用Document情報取得
        /// </summary>
        /// <param name="stDispPatternInfo">ストリング表示時のパターン情報</param>
        /// <param name="ParentControl">フォームコントロール</param>
        /// <returns>印刷用Document情報</returns>
        /// <remarks>
        ///  印刷用Documentオブジェクトを返します。</remarks>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as the linked case: the flag is cleared and no sub-editor document is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        ///  コントロール初期化
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">チャイルドエレメント名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>初期化結果</returns>
        /// <remarks>
        /// リソース辞書の参照を保持する。
        /// </remarks>
        public bool InitializeControl(
            ulong llElementID
            , string szChildElementName
            , ushort wGroupID
            , ushort wCategoryID)
        {
            // Suspends redraw and mutes the selection handlers for the whole build. The nested
            // BeginUpdate calls in BuildForm and UpdateForm only raise the counter, e.g. 1 → 2 →
            // 1, so the grid repaints once, when the finally block brings the count back to 0.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;

            try
            {
                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                // Makes a fresh controller on every call, passes it this control, and replaces any
                // previous one; every later lookup by row UserData goes through it.
                m_ItemController = new InterruptPriorityFixedScanItemController(m_EventTransferInstance,this);

                // A failed Initialize or BuildItemInfoArray returns false before any rows or
                // notifications exist. The finally block still clears m_bInitialUpdate and
                // balances the suspend counter.
                if (!m_ItemController.Initialize( llElementID,szChildElementName))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm lays out the columns and adds one row per kept item; UpdateForm then
                // fills the names, intervals and priority cells and sets their styles.
                BuildForm();
                UpdateForm();

                // Sets the widths after BuildForm because BuildForm resets Cols.Count to 3; column
                // 2 is the narrow priority column.
                FlexGrid.Cols[0].Width = 270;
                FlexGrid.Cols[1].Width = 140;
                FlexGrid.Cols[2].Width =  30;

                // リンク定義情報の登録
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ProgramSetting_List, new EventFuncParamArgs(UpdateProgramSetting));
                // The six NID registrations below all route to UpdateInterval, so a change to any
                // of them recalculates the linked priority. ProgramSetting_List above instead
                // triggers a full row rebuild in UpdateProgramSetting. Registration happens only
                // after a successful build.
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I28, new EventFuncParamArgs(UpdateInterval));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I29, new EventFuncParamArgs(UpdateInterval));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I30, new EventFuncParamArgs(UpdateInterval));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I31, new EventFuncParamArgs(UpdateInterval));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I48, new EventFuncParamArgs(UpdateInterval));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.NID_PCSys_IntS_I49, new EventFuncParamArgs(UpdateInterval));
            }
            finally
            {
                // Clears the flag before EndUpdate so that the repaint, and any selection events
                // it raises, are handled normally.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        ///  リソースの初期化
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void InitializeResource()
        {
            // Indexes 0 to 2 match grid columns 0 to 2 in BuildForm; index 2 is the priority
            // column caption.
            m_stringArray[0] = StringResource.Instance.GetString(GXW3StringID.STRID_D0000_2012);
            m_stringArray[1] = StringResource.Instance.GetString(GXW3StringID.STRID_D0000_2013);
            m_stringArray[2] = StringResource.Instance.GetString(GXW3StringID.STRID_D0000_2014);
        }

        /// <summary>
        ///  既定値を設定
        /// </summary>
        /// <param name="operation">再編集用情報</param>
        /// <returns>結果</returns>
        /// <remarks>
        ///  全ての項目に対して新規に既定値を設定する。
        /// </remarks>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Replaces the ref parameter with a new OperationData, so anything the caller passed
            // in is discarded. An empty result with a false return means no row differed from its
            // default.
            operation = new OperationData();
            operation.EditorControl = m_ParentCtrl;

            //!< 元の順番に分解し、選択順に更新した場合、数値変更通知タイミングがばらばらになり
            //!< 更新の順序保証が出来ないため、ローカルバッファに格納して、あとからリストに投げる。
            List<object> LocalBuffer = new List<object>();
            // Starts at 1 to skip the fixed header row, whose UserData is null.
            for (int i = 1; i < FlexGrid.Rows.Count; ++i)
            {
                if (null != FlexGrid.Rows[i].UserData)
                {
                    string beforestring = string.Empty;
                    string afterstring = string.Empty;

                    // The controller returns before and after strings and adds the item to
                    // LocalBuffer. Only a true return, meaning the value changed, produces an undo
                    // entry, and that entry always targets column 2, the priority column.
                    if (m_ItemController.RestoreDefaultValue((uint)FlexGrid.Rows[i].UserData, ref beforestring, ref afterstring,ref LocalBuffer))
                    {
                        EdittingData editdata = new EdittingData();
                        editdata.Col = 2;
                        editdata.Row = i;
                        editdata.BeforeString = beforestring;
                        editdata.AfterString = afterstring;
                        editdata.LinkOperationData = new OperationData();
                        editdata.LinkOperationData.EditorControl = this;
                        operation.AddData(editdata);
                    }
                }
            }

            // With nothing changed, no redraw or division happens and the method returns false.
            // Unlike RestoreDefaultCellRange, this method fires no RegistOperationData or
            // ItemChanged; it returns the filled operation to the caller through the ref parameter
            // instead.
            if (0 < operation.Count)
            {
                UpdateForm();
                m_ItemController.DivideItem(LocalBuffer); // ループ中は影響を与える行為を慎み、ループ終了後に分解
                return true;
            }
            return false;
        }

        /// <summary>
        ///  編集中データ強制確定
        /// </summary>
        /// <returns>結果</returns>
        /// <remarks>
        /// </remarks>
        public bool ApplyEditValue()
        {
            // When the controller reports failure, the grid is left as it is and false is
            // returned; only success triggers a redraw.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();
            return true;
        }

        /// <summary>
        ///  編集中値チェック依頼
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks>
        ///  パラメータ編集エリアを編集中であることを想定しているので、
        ///  編集中のパレットに対してのみ、値のチェックを行う。
        ///  別パレットをチェックしようとした場合はアサーション。
        ///  チェックしたパレットはチェック済みパレットとして記録し、
        ///  再編集などの処理を行った場合に未チェックに状態を戻す。
        /// </remarks>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool result = true;
            // With bCheckOnly, values are only checked against the given Checker. Otherwise the
            // controller checks and registers in one call, without Checker, and the tree status is
            // refreshed. In both cases the grid is redrawn so that the error styling chosen by
            // SetCellType appears.
            if (bCheckOnly)
            {
                result = m_ItemController.CheckEditValue(Checker);
                UpdateForm();
            }
            else
            {
                result = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();

                // 値チェック後のイベント発行
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
            }
            return result;
        }

        /// <summary>
        ///  編集中値チェック依頼
        /// </summary>
        /// <returns>チェック結果</returns>
        /// <remarks>
        ///  値のチェックを実行せずに登録します。
        /// </remarks>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registers without checking; the Checker argument is not used.
            return m_ItemController.RegistNodeEdittingValue();
        }

        /// <summary>
        ///  初期値判断
        /// </summary>
        /// <returns>
        ///  true:初期値
        /// </returns>
        /// <remarks>
        ///  初期値かどうかを調べます｡
        /// </remarks> 
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the answer comes from the controller.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        ///  変更を行っているかどうか判別
        /// </summary>
        /// <returns>
        ///  true:変更内容あり
        /// </returns>
        /// <remarks>
        ///  パラメータ情報を変更して未確定の状態であるかどうかを判定します。
        ///  コマンドのカンマ区切りの並び順が変わっていない場合は、
        ///  コマンドが変更している可能性があっても、
        ///  未確定状態であるとは判定されません。
        /// </remarks>
        public bool  IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        ///  フォーカスがあるかどうか判別
        /// </summary>
        /// <returns>
        ///  true:フォーカスあり
        /// </returns>
        /// <remarks>
        ///  
        /// </remarks>
        public bool IsFocused()
        {
            // Reports the grid's focus, not the UserControl's; the grid is docked to fill the
            // control.
            return FlexGrid.Focused;
        }

        /// <summary>
        ///  パラメータアクティブ化処理
        /// </summary>
        /// <param name="args">Checker確定情報</param>
        /// <remarks>
        ///  パラメータをアクティブ状態にします。
        /// </remarks>
        public void ActiveParameter(ParamEventArgs args)
        {
            // The controller returns a zero-based item index, so one is added for the header row.
            // For example, index 0 selects grid row 1, column 2, which is the priority cell.
            FlexGrid.Select(m_ItemController.
                GetRowIndexFromCheckInfo(args.dwParam2, args.dwParam3, args.dwParam4) + 1, 2);

            FlexGrid.Focus();

            // Only error jumps re-run the check, so the target row shows its error styling after
            // the redraw. SetCategory is fired for every jump type.
            if (ParamEventArgs.JumpTypes.Error == args.JumpType)
            {
                // パレットをチェックしていない場合は、チェックしなければならない。
                m_ItemController.CheckEditValue();
                UpdateForm();

                // 値チェック後のイベント発行
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
            }

            // カテゴリファンクションへ現在行を通知
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary>
        ///  データ状態チェック
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウの判別情報</param>
        /// <returns>
        ///  データ状態
        /// </returns>
        /// <remarks>
        ///  
        /// </remarks> 
        public UInt16  CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the status comes straight from the controller.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        ///  指定したノードIDが含まれているかどうか判別
        /// </summary>
        /// <returns>
        ///  true:含まれている
        /// </returns>
        /// <remarks>
        ///  
        /// </remarks>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        ///  サブウィンドウ表示
        /// </summary>
        /// <param name="ParentControl">親コントロールオブジェクト</param>
        /// <remarks>
        ///  
        /// </remarks>
        public void ShowSubWindow(Control ParentControl)
        {
        }

        /// <summary>
        ///  再編集用情報を元に再編集を実行
        /// </summary>
        /// <param name="operation">再編集用情報</param>
        /// <remarks>
        ///  
        /// </remarks>
        public void RestoreEditOperation(OperationData operation)
        {
            //!< 元の順番に分解し、選択順に更新した場合、数値変更通知タイミングがばらばらになり
            //!< 更新の順序保証が出来ないため、ローカルバッファに格納して、あとからリストに投げる。
            List<object> LocalBuffer = new List<object>();
            // Replays an undo or redo. GetPasteString picks the before or after string according
            // to operation.IsUndo, and each item whose value actually changes is gathered for
            // DivideItem. Rows are taken from the stored entries, so the grid must keep the row
            // layout it had when the operation was recorded.
            foreach (EdittingData data in operation)
            {
                if (null != FlexGrid.Rows[data.Row].UserData)
                {
                    InterruptPriorityFixedScanItemInfo info = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[data.Row].UserData);
                    if (info.SetValueString(data.Row, data.GetPasteString(operation.IsUndo)).IsEditting())
                    {
                        LocalBuffer.Add(info);
                    }
                }
            }
            
            // After the redraw, the selection returns to the last replayed cell. Unlike Paste, no
            // RegistOperationData is fired here, only ItemChanged.
            if (0 < operation.Count) 
            {
                UpdateForm();
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
                // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, default(EventParam));

                // リストを分解する(ループ中はやっては駄目)
                m_ItemController.DivideItem(LocalBuffer);
            }
        }

        /// <summary>
        ///  コピー可能かどうかの判別
        /// </summary>
        /// <returns>コピー可能判別</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are all enabled exactly when the grid has focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        ///  コピー
        /// </summary>
        /// <remarks>
        ///  クリップボードに文字列としてコピーします。
        /// </remarks>

        public void Copy()
        {
            if (!CanCopy())
            {
                return;
            }

            // Builds the text row by row over the selected rows. Selected columns are ignored
            // because GetClipString supplies the row's text. Each row ends with a carriage return,
            // and a row without UserData adds only that terminator, so rows 1 to 2 give clip1, CR,
            // clip2, CR.
            string szText = "";
            CellRange range = FlexGrid.Selection;

            for (int row = range.r1; row <= range.r2; row++)
            {
                if (null != FlexGrid.Rows[row].UserData)
                {
                    InterruptPriorityFixedScanItemInfo info 
                        = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[row].UserData);
                    szText += info.GetClipString();
                }
                szText += "\r";
            }

            // If the clipboard cannot be opened, an ExternalException is thrown and the copy is
            // dropped without a message.
            try
            {
                Clipboard.SetDataObject(szText);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }
        }

        /// <summary>
        ///  切り取り可能かどうかの判別
        /// </summary>
        /// <returns>切り取り可能判別</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        ///  切り取り
        /// </summary>
        public void Cut()
        {
            if (!CanCut())
            {
                return;
            }

            // A cut is a copy followed by restoring defaults on the same selection, so the cleared
            // cells become one undoable operation recorded by RestoreDefaultCellRange.
            Copy();
            RestoreDefaultCellRange();
        }

        /// <summary>
        ///  貼り付け可能かどうかの判別
        /// </summary>
        /// <returns>判別結果</returns>
        /// <remarks>
        ///  グリッドにフォーカスがある場合に貼り付けられる。
        /// </remarks>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        ///  貼り付け
        /// </summary>
        /// <remarks>
        ///  クリップボードに文字列が存在していたら貼り付けます。
        /// </remarks>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            string szText = string.Empty;

            // The paste ends with no change when there is no text or the clipboard throws
            // ExternalException.
            try
            {
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                szText = ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }
            
            // Removing line feeds turns CR LF line breaks into single carriage returns, the row
            // separator Copy writes. For example '1', CR, LF, '2' becomes '1', CR, '2'.
            szText = szText.Replace("\n", ""); 

            OperationData operation = new OperationData();

            operation.EditorControl = m_ParentCtrl;
            List<PasteData> PasteDataList = new List<PasteData>();
            // Point holds the column as X and the row as Y, so the selection corners go to
            // CalcPasteRange as (c1, r1) and (c2, r2), and it fills PasteDataList with the target
            // cells.
            Point ptTopLeft = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point ptDownRight = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(szText, ptTopLeft, ptDownRight, ref PasteDataList);
            SelectRange_Paste(ref PasteDataList, ref operation);  // 指定範囲に対する貼り付け

            // Only a paste that changed at least one value is recorded for undo and announced as
            // ItemChanged.
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, default(EventParam));
            }
        }

        /// <summary>
        ///  指定範囲に対する貼り付け
        /// </summary>
        /// <param name="PasteDataList">貼り付けデータリスト</param>
        /// <param name="operation">復帰データ</param>
        /// <remarks>
        /// </remarks>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            // Resets ErrorCounter before the loop so it reflects only this paste.
            m_ItemController.ErrorCounter = 0;
            //!< 元の順番に分解するとチェックボックスだとマスク対象の変更が、
            //!< リストアップ中に切り替わったり出来ず、また、リスト要素の部分でのマスク指定も出来ない。
            //!< ローカルバッファに格納して、あとからリストに投げる。
            List<object> LocalBuffer = new List<object>();

            foreach (PasteData data in PasteDataList)
            {
                // The first entry outside the data rows stops the whole paste with break, so no
                // later entries are applied, even ones that are in range.
                if (!CheckAllowPaste(data))
                {
                    break;
                }

                InterruptPriorityFixedScanItemInfo ItemInfo
                    = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[data.Row].UserData);

                //!< ノードはスキップ
                if( 0 != ItemInfo.ItemLevel && ItemInfo.IsReadOnlyCol(data.Col) == false )
                {
                    if (!m_ItemController.CheckPasteString(ItemInfo.ItemID, data.PasteString))
                    {
                        continue;
                    }

                    // Buffers the item even when its value did not change. PasteValueString
                    // records only real edits, and DivideItem runs only if at least one edit was
                    // recorded.
                    EdittingData editdata = ItemInfo.SetValueString(data.Row, data.PasteString);
                    PasteValueString(editdata, ref operation);
                    LocalBuffer.Add(ItemInfo);
                }
            }

            if (0 < operation.Count)
            {
                m_ItemController.DivideItem(LocalBuffer); // ループ中は影響を与える行為を慎み、ループ終了後に分解
            }
        }

        /// <summary>
        /// 貼り付け可能かを判別する
        /// </summary>
        /// <param name="PasteData">貼り付けデータ</param>
        /// <returns>
        /// true:貼り付け可能
        /// </returns>
        private bool CheckAllowPaste(PasteData PasteData)
        {
            bool bReturn = true;

            // Refuses rows at or past Rows.Count and rows below Rows.Fixed (the header); columns
            // are not checked here.
            if (PasteData.Row >= FlexGrid.Rows.Count
                || FlexGrid.Rows.Fixed > PasteData.Row)
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        ///  値を編集する
        /// </summary>
        /// <param name="EditData">編集対象</param>
        /// <param name="operation">復帰データ</param>
        /// <remarks>
        /// </remarks>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            // Drops edits that leave the value unchanged, so they do not appear as undo steps.
            if (EditData.IsEditting())
            {
                operation.AddData(EditData);
            }
        }

        /// <summary>
        ///  パラメータ編集情報に編集中データを設定(本来はサブクラスに分けるべき)
        /// </summary>
        /// <param name="binary">バイナリデータ配列</param>
        /// <param name="dwBinarySize">バイナリサイズ</param>
        public void SetBinaryData(ref Byte[] binary, UInt32 dwBinarySize)
        {
            // The binary data is not used.
            return;
        }

        /// <summary>
        /// ウィンドウ更新処理
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// 以下、パレット自身の処理

        /// <summary>
        /// プログラム設定データ更新
        /// </summary>
        public void UpdateProgramSetting(ParamEventArgs args)
        {
            // A false return from the controller leaves the grid as it is.
            if (!m_ItemController.UpdatePrgSetting(args))
            {
                return;
            }

            // Captures the current count, header included, before BuildDataRow appends the new
            // rows after the old ones; RemoveRange then deletes the old data rows. For example, 5
            // rows (header plus 4) and 6 new items give 11 rows, and removing 4 rows from index 1
            // leaves the header plus the 6 new rows.
            int NewRowCount = FlexGrid.Rows.Count; // UpdateFormで、部品向けの行数の更新が行われているのでキャッシュへ保存

            FlexGrid_BeginUpdate();
            try
            {
                BuildDataRow(); // 項目数が変わっている可能性があるので作り直し
                FlexGrid.Rows.RemoveRange(1, NewRowCount - 1); // UpdateFormへ行ってしまうと不正動作に陥る為、更新中にこの操作を行う
                UpdateForm();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 周期表示ON/OFF、定周期処理、定周期時間タイミング1～15が更新された時
        /// </summary>
        public void UpdateInterval(ParamEventArgs args)
        {
            // The controller recalculates the priority for the changed interval setting and
            // returns edit data. Only a real edit is recorded and divided, but the grid is always
            // redrawn.
            EdittingData WorkingData = m_ItemController.UpdateInterval(args);
            if(WorkingData.IsEditting())
            {
               /*
                *   UpdateFormだけの処理だと、
                *   コントローラのアイテムインフォ情報が、親子間連携した際の編集結果の
                *   状態での優先度情報設定を行っているため優先値の最適結果の整合性が取れなくなる為副作用を
                *   許可するこの関数内でEditValueを書き換えてしまう
                */

                //!< パラメータデータの表示内容に関わる再編集用情報の記録
                CooperateOperationArgs operation = new CooperateOperationArgs();
                operation.PartsEditorOperation.EditorControl = m_ParentCtrl;
                operation.PartsEditorOperation.AddData(WorkingData);
                // LinkNodeID comes from the controller's first item, index 0, whichever row
                // changed. The operation is fired as AddCooperateNodeOperationData rather than
                // RegistOperationData.
                operation.LinkNodeID = m_ItemController[0].NodeID;
                //!< 編集中扱いにするために、編集結果を「共通編集情報」にしまう
                m_EventTransferInstance.FireEvent<CooperateOperationArgs>(
                    m_llElementID, EventType.AddCooperateNodeOperationData, operation);


                // アイテムコントローラから編集結果にアクセスし、
                // 分解内容をコントローラへ通知し設定の変更に伴う再設定を行う
                List<object> LocalBuffer = new List<object>();
                // Maps the edited grid row back to a controller index, e.g. row 3 becomes index 2;
                // an out-of-range row falls back to index 0.
                LocalBuffer.Add(m_ItemController[ConvertEditRowToControllerIndex(WorkingData)]);
                m_ItemController.DivideItem(LocalBuffer);
            }
            UpdateForm();
        }

        /// 以下、内部制御含めたFlexGridのイベント

        /// <summary>
        ///  編集開始処理
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // With one fixed header row and two fixed columns set in BuildForm, only column 2 of a
            // data row reaches the checks below.
            if (IsFixedCell(e.Col, e.Row))
            {
                return;
            }

            // 編集エラー
            if (!CheckAllowItem(e))
            {
                // Cancelling keeps the editor closed for rows without UserData and for columns the
                // item marks read-only.
                e.Cancel = true;
                return;
            }

            // Gives each opened editor a new empty ContextMenu instead of relying on the grid's
            // ContextMenu property.
            if (null != FlexGrid.Editor)
            {
                // コンテキストメニューを設定( FlexGrid.ContextMenuを使っているほうは良く分かんない挙動をするので注意）
                FlexGrid.Editor.ContextMenu = new ContextMenu(); // ※※※この辺の解釈のためにgridのcontextmenuは使わない。
            }
            return;
        }

        /// <summary>
        /// 固定セルかどうか判定する。
        /// </summary>
        /// <param name="Col">対象の列</param>
        /// <param name="Row">対象の行</param>
        private bool IsFixedCell(int Col, int Row)
        {
            // True for header row 0 and for columns 0 and 1, given the fixed counts set in
            // BuildForm.
            if ((Col < FlexGrid.Cols.Fixed) || (Row < FlexGrid.Rows.Fixed))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集可能な項目か
        /// </summary>
        private bool CheckAllowItem(RowColEventArgs e)
        {
            bool bResult = false;

            if (null != FlexGrid.Rows[e.Row].UserData)
            {
                // A cell is editable only when its row has an item and that item does not mark the
                // column read-only; rows without UserData return false.
                bResult = !m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.Row].UserData).IsReadOnlyCol(e.Col);
            }

            return bResult;
        }

        /// <summary>
        ///  編集確定処理
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // While the control is not visible, the editor text is not passed to the item and
            // nothing is recorded.
            if ( !(this.Visible) ) // このコントロールが見えていない時は処理を行わない（負荷削減のための前処理）
            {
                return;
            }

            if (IsFixedCell(e.Col, e.Row))
            {
                return;
            }

            // Takes the value from the editor's text, because ValidateEdit fires before the grid
            // commits it to the cell. SetValueString applies the value to the item and returns
            // edit data describing the change.
            string szNewValue = FlexGrid.Editor.Text;
            if (null != FlexGrid.Rows[e.Row].UserData)
            {
                 InterruptPriorityFixedScanItemInfo info
                = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.Row].UserData);
                EdittingData editdata = info.SetValueString(e.Row, szNewValue);
                // Only a real change is registered for undo and divided. AfterEdit then redraws
                // and fires ItemChanged.
                if (editdata.IsEditting())
                {
                    OperationData operation = new OperationData();
                    operation.EditorControl = m_ParentCtrl;
                    operation.AddData(editdata);
                    // 再編集用情報の記録
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID,
                     EventType.RegistOperationData, operation);

                    // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
                    //※※※UpdateIntervalの場合はここには来ない。
                    List<object> LocalBuffer = new List<object>();
                    LocalBuffer.Add(info);
                    m_ItemController.DivideItem(LocalBuffer);
                }
            }
        }

        /// <summary>
        ///  再描画無効化処理
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Only the outermost call suspends the grid; nested calls only count. Successive calls
            // take the count 0 → 1 (grid suspended) → 2 → 3.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
                return;
            }
            ++m_iSuspendCount;
        }

        /// <summary>
        ///  再描画有効化処理
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Decrements while nested. At the outermost level the count is set to 0 and the grid
            // resumes, so an EndUpdate with no matching BeginUpdate also resumes drawing.
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
                return;
            }
            m_iSuspendCount = 0;
            FlexGrid.EndUpdate();
        }

        /// <summary>
        ///  編集後処理
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Ignores header cells and fixed columns. Any other finished edit redraws the grid and
            // fires ItemChanged, even when ValidateEdit recorded nothing.
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {
                return;
            }

            // パレットの表示を変更
            UpdateForm();

            // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, default(EventParam));
        }

        /// <summary>
        ///  編集終了処理（エラー発生時に呼び出し）
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Runs the same redraw and ItemChanged notification as AfterEdit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        ///  選択セル範囲変更前処理
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Ignores old ranges outside the grid, such as a TopRow of -1 or one equal to
            // Rows.Count.
            if ((0 > e.OldRange.TopRow)
                || (0 > e.OldRange.LeftCol)
                || (e.OldRange.TopRow + 1 > FlexGrid.Rows.Count)
                || (e.OldRange.LeftCol + 1 > FlexGrid.Cols.Count)
                )
            {
                return;
            }

            // Restores the header font of the row losing the selection: bold for level-0 tree
            // nodes, regular otherwise, matching BuildDataRow. Row 0 is left alone.
            if (0 < e.OldRange.TopRow)
            {
                if (0 == FlexGrid.Rows[e.OldRange.TopRow].Node.Level)
                {
                    FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font
                    = new Font(Control.DefaultFont, FontStyle.Bold);
                }
                else
                {
                    FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font
                    = new Font(Control.DefaultFont, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        ///  選択セル範囲変更後処理
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Also returns while m_bInitialUpdate is set, so building the grid in
            // InitializeControl fires no guidance events and changes no fonts.
            if ((0 > e.NewRange.TopRow)
                || (0 > e.NewRange.LeftCol)
                || (e.NewRange.TopRow + 1 > FlexGrid.Rows.Count)
                || (e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count)
                || m_bInitialUpdate)
            {
                return;
            }

            // Shows the newly selected top row's header cell in bold italic; BeforeSelChange
            // undoes this when the selection moves on.
            if (0 < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font
                    = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // Guidance is sent only for a single-row selection; a multi-row range sends none.
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }

            InterruptPriorityFixedScanItemInfo info
                = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.NewRange.TopRow].UserData);

            // 選択セルイベント発行
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, info.GetDescription());
            return;
        }

        /// <summary>
        ///  選択セル変更イベント発行可能判別
        /// </summary>
        /// <returns>判別結果</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // Compares only rows, so a selection across several columns of one row still counts as
            // a single cell.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // 選択しているセルが複数の場合
                return false;
            }

            return true;
        }

        /// <summary>
        ///  キーアップイベント
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete resets the selected rows to their defaults when the key is released; KeyDown
            // has already marked the key handled.
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }
            // The Apps key opens the context menu at the lower-left corner of the current cell,
            // converted to screen coordinates.
            if (Keys.Apps == e.KeyCode)
            {
                // マウスカーソルをセルの左下に置く
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                rect = FlexGrid.RectangleToScreen(rect);


                Point point = new Point(rect.Left, rect.Bottom);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID,
                     EventType.ShowContextMenu, point);
            }
        }

        /// <summary>
        ///  キーダウンイベント
        /// </summary>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete handled on key down stops the grid from processing it, so only the
            // restore in KeyUp takes effect.
            if (Keys.Delete == e.KeyCode)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        ///  マウスボタンを離した際の処理
        /// </summary>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // The HitTest result is not used; the menu point is the mouse position converted
                // to screen coordinates.
                FlexGrid.HitTest(e.X, e.Y);
                Point point = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID,
                     EventType.ShowContextMenu, point);
            }
        }

        /// <summary>
        /// グリッドがフォーカスを得た時の処理
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The associated <see cref="EventArgs"/></param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Uses the top row of the current selection to pick the item whose description goes to
            // UpdateGuidance.
            InterruptPriorityFixedScanItemInfo info
                = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[FlexGrid.Selection.TopRow].UserData);

            // 選択セルイベント発行
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, info.GetDescription());
            return;
        }

        /// <summary>
        ///  フォーム構築
        /// </summary>
        /// <remarks>
        ///  FlexGridの設定を行う
        /// </remarks>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                //-------------------------EdittingControlにコンテキストメニューを登録しない領域--------------------------
                //!< 操作依存
                ContextMenu = new ContextMenu();
                FlexGrid.ContextMenu = new ContextMenu();
                //!< FlexGrid.EditOption が C1.Win.C1FlexGrid.EditFlags.KeyFilter と設定してある場合は 
                //!< gridEdit_ContextMenuPopup が動作しない、と調べて分かったので・・・

                FlexGrid.Rows.Count = 1; // 定義済み行数を指定
                FlexGrid.Rows.Fixed = 1;
                FlexGrid.Cols.Count = 3; // 定義済み列数を指定
                FlexGrid.Cols.Fixed = 2;

                FlexGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;

                // Captions come from m_stringArray, filled by InitializeResource in the
                // constructor.
                FlexGrid.Cols[0].Caption = m_stringArray[0];
                FlexGrid.Cols[1].Caption = m_stringArray[1];
                FlexGrid.Cols[2].Caption = m_stringArray[2]; //!< 優先レベル

                // Each column gets a margin of 20 on both sides. These are column styles, separate
                // from the per-cell styles created in SetCellStyle.
                FlexGrid.Cols[0].StyleNew.Margins.Left = 20;
                FlexGrid.Cols[0].StyleNew.Margins.Right = 20;

                FlexGrid.Cols[1].StyleNew.Margins.Left = 20;
                FlexGrid.Cols[1].StyleNew.Margins.Right = 20;

                FlexGrid.Cols[2].StyleNew.Margins.Left = 20;
                FlexGrid.Cols[2].StyleNew.Margins.Right = 20;

                // Appends the data rows after the header, one per kept item, each styled by
                // BuildFlexGridRow.
                BuildDataRow();

                // キーフォーカス行のスタイル設定
                FlexGrid.Rows[1].StyleFixedNew.Font
                    = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
            return;
        }

        /// <summary>
        ///  データ行の初期設定
        /// </summary>
        /// <remarks>
        ///  FlexGridの設定を行う
        /// </remarks>
        private void BuildDataRow()
        {
            // Iterates the controller in its own order, so grid row order follows item order.
            foreach (InterruptPriorityFixedScanItemInfo item in m_ItemController)
            {
                // Level-0 items always get a row, and deeper items need a non-empty name, so
                // unnamed items have no grid row.
                if ((0 == item.ItemLevel)
                    || (!String.IsNullOrEmpty(item.ItemName)) // 対応パターンの無い名前無し行は排除
                    )
                {
                    Row row = FlexGrid.AddItem(item.ItemName);    // 行を追加
                    // The ItemID stored in UserData is the key that every later handler casts to
                    // uint and passes to GetItemInfo.
                    row.UserData = item.ItemID;            // UserDataにアイテムIDを設定
                    row.IsNode = true;                      // ツリー構造とする

                    row.Node.Level = (int)item.ItemLevel;  // 現在の項目のツリー階層のレベル
                    // Level-0 nodes get a bold header font, the same rule BeforeSelChange applies
                    // when it restores a row.
                    if (0 == row.Node.Level)
                    {
                        row.StyleFixedNew.Font
						= new Font(Control.DefaultFont, FontStyle.Bold);
                    }

                    // The fixed style's background and horizontal border both use the control
                    // colour.
                    row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    row.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal; //影の方向    
                    row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control; //影の色

                    BuildFlexGridRow(item, row.Index);
                }
            }
            return;
        }

        /// <summary>
        ///  バリエーション行のスタイル設定
        /// </summary>
        /// <param name="ItemInfo">項目情報</param>
        /// <param name="iRow">行インデックス</param>
        /// <remarks>
        ///  FlexGridの設定を行う
        /// </remarks>
        private void BuildFlexGridRow(InterruptPriorityFixedScanItemInfo ItemInfo, int iRow)
        {
            // Column 0 is styled as a header, column 1 as read-only and column 2 as normal.
            // UpdateForm later replaces the styles of columns 1 and 2 according to the item's
            // state.
            SetCellStyle(ItemInfo, iRow, 0, CellType.Header, string.Empty);
            SetCellStyle(ItemInfo, iRow, 1, CellType.Readonly, string.Empty);
            SetCellStyle(ItemInfo, iRow, 2, CellType.Normal, string.Empty);
        }

        /// <summary>
        ///  表示の更新を行う
        /// </summary>
        /// <remarks>
        ///  コントローラから値を受け取り、表示に関する処理を行う。
        ///  項目情報から取得できる情報を基本にする。
        /// </remarks>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            //行の整理
            try
            {
                CellType NewCellType = CellType.Default;

                // Every row except index 0 is treated as a data row and must carry an ItemID in
                // UserData.
                foreach (Row grow in FlexGrid.Rows)
                {
                    if (0 != grow.Index) // 先頭行は無視・・・最低二つあるはずだから
                    {
                        InterruptPriorityFixedScanItemInfo ItemInfo
                        = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)grow.UserData);

                        FlexGrid[grow.Index, 0] = ItemInfo.ItemName;

                        // Column 1 is re-styled as read-only on every refresh and filled with the
                        // item's Interval.
                        SetCellStyle(ItemInfo, grow.Index, 1, CellType.Readonly, string.Empty);   // 周期

                        FlexGrid[grow.Index, 1] = ItemInfo.Interval;
                        
                        // Column 2's style comes from SetCellType. A Mask cell gets no combo list
                        // and empty text; every other type shows the item's current value string.
                        NewCellType = SetCellType(ItemInfo);
                        SetCellStyle(ItemInfo, grow.Index, 2, NewCellType, string.Empty); // プルダウン

                        if (CellType.Mask == NewCellType) // 置き場の無い文字はセットしない
                        {
                            FlexGrid[grow.Index, 2] = string.Empty;
                        }
                        else
                        {
                            String CellText = "";
                            ItemInfo.GetValueString(ref CellText);
                            FlexGrid[grow.Index, 2] = CellText;
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        ///  グリッド、セルの表示設定を行う。
        /// </summary>
        /// <param name="itemInfo">項目情報</param>
        /// <param name="iRow">行インデックス</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="wCellType">セルタイプ</param>
        /// <param name="comboList">コンボボックスリスト文字列</param>
        /// <remarks>
        ///  CellStyleはColの情報を基準に複数のCellで共有できるが、
        ///  Rowの情報を使用した場合、全くその行での共有ができない。
        ///  CellはRowに対してCellが無いとRowが作れないために
        ///  配置前にCellの状態を付けるためにこの方式で対応している。
        /// </remarks>
        private void SetCellStyle(InterruptPriorityFixedScanItemInfo itemInfo, int iRow, int iCol, CellType wCellType, string comboList)
        {
            // An empty comboList means the list follows from the column: column 2 asks the item
            // for its priority choices, and other columns keep an empty list.
            string szComboList = comboList;

            // 現在設定されているCellStyleを変更しない場合は、comboListがstring.Emptyで渡されて格納するコンボボックスリストが存在しない。
            // その場合はColの値を用いてcomboListを取得する
            if (String.IsNullOrEmpty(szComboList))
            {
                if (2 == iCol)
                {
                    szComboList = itemInfo.GetValueComboList();
                }
            }

            // Caches styles by a key joining column, cell type and combo list with tabs; for
            // example column 2, Normal and list L give "2", tab, "Normal", tab, L. Cells with the
            // same key share one CellStyle, so changing a shared style changes every cell that
            // uses it.
            string style = iCol.ToString() + "\t" + wCellType.ToString() + "\t" + szComboList;

            //既に存在している場合は、それを持ってくるだけ
            if (FlexGrid.Styles.Contains(style))
            {
                // Reuses an existing style unchanged, so its colours are set only when it is first
                // created below.
                FlexGrid.SetCellStyle(iRow, iCol, FlexGrid.Styles[style]);
                return;
            }

            //存在していない場合
            CellStyle newStyle = FlexGrid.Styles.Add(style);

            //列に応じたスタイル設定（現状はHeaderは関係ない）
            switch (iCol)
            {
                // Column settings are applied first, so the Mask case further down can clear the
                // combo list set here for column 2.
                case 0:
                    newStyle.DataType = typeof(System.String);
                    newStyle.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                case 1:
                    newStyle.DataType = typeof(System.String);
                    newStyle.TextAlign = TextAlignEnum.CenterCenter;
                    break;
                case 2:
                    newStyle.ComboList = szComboList;
                    newStyle.DataType = typeof(System.String);
                    newStyle.TextAlign = TextAlignEnum.CenterCenter;
                    break;
            }

            //セルタイプに応じたスタイル設定
            switch (wCellType)
            {
                // Default marks an edited value with black text; Normal shows a value at its
                // default in the default colour.
                case CellType.Default:
                    newStyle.ForeColor = ColorDefine.ForeColor_Black;
                    newStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                case CellType.Normal:
                    newStyle.ForeColor = ColorDefine.ForeColor_Default;
                    newStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                case CellType.Readonly:
                    newStyle.ForeColor = ColorDefine.ForeColor_Black;
                    newStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                // Mask uses the read-only colours and removes the combo list, so no drop-down is
                // offered.
                case CellType.Mask:
                    newStyle.ForeColor = ColorDefine.ForeColor_Black;
                    newStyle.BackColor = ColorDefine.BackColor_Mask;
                    newStyle.ComboList = null;
                    break;
                case CellType.Error:
                    newStyle.ForeColor = ColorDefine.ForeColor_Error;
                    newStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                // Header changes only the background colour.
                case CellType.Header:
                    newStyle.BackColor = ColorDefine.BackColor_Control;
                    break;
            }

            //  ここまでの設定を持ったCellStyleを登録して、利用する
            FlexGrid.SetCellStyle(iRow, iCol, newStyle);

            return;
        }

        /// <summary>
        /// 項目ごとの状態を判定して、セルに表示する
        /// </summary>
        /// <param name="itemInfo">対象となる項目情報</param>
        private CellType SetCellType(InterruptPriorityFixedScanItemInfo itemInfo)
        {
            // 各チェックボックス項目が無効になる場合は編集不可
            if (!itemInfo.ItemValid)
            {
                // Order matters: an invalid item shows as read-only even when in error, an error
                // wins over the level-0 mask, and only valid, error-free leaf items reach the
                // default-or-edited test.
                return CellType.Readonly; // 使用不可
            }

            // エラー中ならエラーを表示
            if (itemInfo.IsError())
            {
                return CellType.Error; // エラー
            }

            // 各ノード部でのノードマイナス（-）項目が無効になる場合は編集不可
            if (0 == itemInfo.ItemLevel)
            {
                return CellType.Mask;
            }

            // 初期値なら標準書体
            if (itemInfo.IsDefaultValue())
            {
                return CellType.Normal; // 通常表示
            }

            // それ以外－編集あり
            return CellType.Default; // 編集中表示
        }

        /// <summary>
        /// 選択された範囲を、既定値に戻す
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void RestoreDefaultCellRange()
        {
            // Same flow as RestoreDefaultValue, but over the selected rows only, and the result is
            // fired as RegistOperationData and ItemChanged instead of being returned.
            OperationData operation = new OperationData();
            operation.EditorControl = m_ParentCtrl;
            List<object> LocalBuffer = new List<object>();

            CellRange range = FlexGrid.Selection;

            // Takes rows r1 to r2 whatever columns are selected, so selecting a name cell still
            // resets that row's priority.
            for (int row = range.r1; row <= range.r2; ++row)
            {
                if (null != FlexGrid.Rows[row].UserData)
                {
                    string beforestring = string.Empty;
                    string afterstring = string.Empty;

                    if (m_ItemController.RestoreDefaultValue(
                        (uint)FlexGrid.Rows[row].UserData
                        , ref beforestring
                        , ref afterstring
                        , ref LocalBuffer))
                    {
                        EdittingData editdata = new EdittingData();
                        editdata.Col = 2;
                        editdata.Row = row;
                        editdata.BeforeString = beforestring;
                        editdata.AfterString = afterstring;
                        editdata.LinkOperationData = new OperationData();
                        editdata.LinkOperationData.EditorControl = this;
                        operation.AddData(editdata);
                    }
                }
            }

            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID
                                                        , EventType.RegistOperationData
                                                        , operation);
                // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, default(EventParam));
                // リストを分解する(ループ中はやっては駄目)
                m_ItemController.DivideItem(LocalBuffer);
            }
        }

        /// <summary>
        /// 自動割付
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AutoAllocation()
        {
            // 使用されている周期リストを作れる
            List<double> IntervalList = new List<double>();
            // Collects each distinct non-zero interval of named leaf items; for example, intervals
            // 10, 5, 5, 0 and 20 give the list 10, 5, 20.
            foreach (InterruptPriorityFixedScanItemInfo item in m_ItemController)
            {
                if ((0 != item.ItemLevel)
                    && (!String.IsNullOrEmpty(item.ItemName))
                    && (!(IntervalList.Contains(item.IntervalValue))) // 重複しない
                    && (0 != item.IntervalValue) // 周期0は無視！
                    )
                {
                    IntervalList.Add(item.IntervalValue);
                }
            }

            // 周期リストを小さい順に並べて、その順番で優先値を割り当てリストアップ
            Dictionary<double, uint> IntervalPriorityList = new Dictionary<double, uint>();

            // After sorting, the smallest interval gets priority 1 and each larger one the next
            // number, up to 32; every interval from the 32nd on also gets 32. For example, 5, 10
            // and 20 map to 1, 2 and 3.
            IntervalList.Sort();
            uint AssignPriority = 1;
            foreach (double interval in IntervalList)
            {
                IntervalPriorityList.Add(interval, AssignPriority);
                if (32 > AssignPriority)
                {
                    ++AssignPriority;
                }
            }

            // 割り当てルールにしたがってグリッドをスキャンし、当てはまるものに優先値を設定する
            OperationData operation = new OperationData();
            operation.EditorControl = m_ParentCtrl;
            List<object> LocalBuffer = new List<object>();

            // Scans rows in grid order, skipping the header, level-0 nodes and zero intervals.
            // Only items whose priority differs from the mapped value become edits.
            for (int i = 1; i < FlexGrid.Rows.Count; i++)
            {
                if (null != FlexGrid.Rows[i].UserData)
                {
                    InterruptPriorityFixedScanItemInfo itemInfo
                    = (InterruptPriorityFixedScanItemInfo)m_ItemController.GetItemInfo((uint)FlexGrid.Rows[i].UserData);

                    if ((0 == itemInfo.ItemLevel) || (0 == itemInfo.IntervalValue))
                    {
                        continue;
                    }

                    // 区間内に含まれていて、優先レベルが現在優先レベルと異なれば、値を設定
                    UInt32 NewPriority;
                    if (IntervalPriorityList.TryGetValue(itemInfo.IntervalValue, out NewPriority))
                    {
                        if (itemInfo.EditValue.dwPriority != NewPriority)
                        {
                            // SetValueString produces the undo entry, and dwPriority is then also
                            // written directly to EditValue.
                            EdittingData editdata = itemInfo.SetValueString(i, NewPriority.ToString());
                            editdata.LinkOperationData = new OperationData();
                            editdata.LinkOperationData.EditorControl = this;
                            operation.AddData(editdata);
                            itemInfo.EditValue.dwPriority = NewPriority;
                            LocalBuffer.Add(itemInfo);
                        }
                    }
                }
            }

            // 編集した場合
            if (0 < operation.Count)
            {                
                UpdateForm();
                // 再編集用情報の記録
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID
                    , EventType.RegistOperationData
                    , operation);
                // パラメータ編集情報に変更通知(現在確定データとの比較を行うため)
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, default(EventParam));

                // リストを分解する(ループ中はやっては駄目)
                m_ItemController.DivideItem(LocalBuffer);
            }
            return;
        }

        /// <summary>
        /// 編集行からアイテムコントローラに問い合わせるインデックスを取り出す
        /// </summary>
        /// <param name="editting">編集情報</param>
        private int ConvertEditRowToControllerIndex(EdittingData editting)
        {
            // Subtracts the one header row; any result outside 0 to Count-1 becomes 0.
            int ControllerIndex = editting.Row - 1; // コントローラはフィックス行を持たないため
            if (0 > ControllerIndex || m_ItemController.Count <= ControllerIndex)
            {
                return 0;
            }
            else
            {
                return ControllerIndex;
            }
        }


        #region Dispose と InitializeComponent


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container when disposing. The grid is in Controls, so
            // base.Dispose disposes it as a child control.
            if( disposing )
            {
				if (components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterruptPriorityFixedScanControl));
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();

            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();

            // FlexGridのプロパティ設定
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FlexGrid.ScrollOptions = ScrollFlags.DelayedScroll;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            // FlexGridの編集モード設定
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick
                | C1.Win.C1FlexGrid.EditFlags.MultiCheck
                | C1.Win.C1FlexGrid.EditFlags.DelayedCommit
                | C1.Win.C1FlexGrid.EditFlags.UseMnemonic
                | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 40;
            this.FlexGrid.ScrollOptions = ScrollFlags.ScrollByRowColumn;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(230, 400);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new MouseEventHandler(this.FlexGrid_MouseUp);

            // コントロールを追加
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.FlexGrid);

            this.Name = "InterruptPriorityFixedScanControl";
            this.Size = new System.Drawing.Size(430, 430);

            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

        }

    
 
		#endregion
            #endregion Dispose と InitializeComponent

    }
}
