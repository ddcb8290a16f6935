/*
 * Hosts a two-dimensional grid editor for EtherNet/IP address relation settings and keeps it in
 * step with a NetEIPRelationItemController, which holds the values, defaults, error flags and
 * checks. InitializeControl must run first: it creates the controller, lays out the grid and
 * registers menu and notify callbacks with the EventTransfer. After that, grid events, clipboard
 * commands, undo/redo and outside notifications all write into the controller's ItemInfo and then
 * call UpdateForm, which repaints every data row from it. Changes that can be undone are wrapped
 * in OperationData and sent out as RegistOperationData events. Grid redraw is held off through a
 * nesting counter shared by every bulk update.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワーク(EtherNet/IP)IP アドレス 関係情報の機能を実装します。
    /// </summary>
    public class NetEIPRelationControl : System.Windows.Forms.UserControl,IPartsEditorControl
    {
        #region メンバ変数
        /// <summary>
        /// Element this editor is bound to; it is the key for every SetControl, SetHandler,
        /// SetNotify and FireEvent call made here.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        private ushort m_wGroupID;
        private ushort m_wCategoryID;
        /// <summary>
        /// Created in InitializeControl; until then it is null, so every other public method
        /// expects InitializeControl to have run.
        /// </summary>
        private NetEIPRelationItemController m_ItemController;
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// True only while InitializeControl runs, so that AfterSelChange skips row highlighting
        /// and guidance caused by the grid being built.
        /// </summary>
        protected bool m_bInitialUpdate;
        /// <summary>
        /// Nesting depth for FlexGrid_BeginUpdate/FlexGrid_EndUpdate; the grid's own BeginUpdate
        /// and EndUpdate run only at the outermost level.
        /// </summary>
        protected int m_iSuspendCount;
        private System.ComponentModel.IContainer components;
        protected C1FlexGridEx FlexGrid;
        #endregion

        /// <summary>
        /// NetEIPRelationControlクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="EventTransferInstance">イベントトランスファーインスタンス</param>
        /// <remarks>
        /// </remarks>
        public NetEIPRelationControl(EventTransfer EventTransferInstance)
        {
            // Only stores the event hub and clears state; the controller and the grid layout are
            // built later by InitializeControl.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0x0000;
            m_wCategoryID = 0x0000;
            m_ItemController = null;
            
            InitializeComponent();
        }
        
        /// <summary>
        /// Supplies no print document, and clears bGetSubPrintDocument so the caller does not ask
        /// for a sub document either.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;            
        }
        
        /// <summary>
        /// Same as GetLinkEditorPrintDocument: clears the flag and returns null.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;        
        }
        
        /// <summary>
        /// EIP 関係情報をエディタへ初期化を行います。
        /// </summary>
        /// <param name="llElementID">加工分割要素ID</param>
        /// <param name="szChildElementName">分割子要素名</param>
        /// <param name="wGroupID">表示エディタグループID</param>
        /// <param name="wCategoryID">表示エディタカテゴリーID</param>
        /// <returns>TRUE:成功　FALSE:失敗</returns>
        /// <remarks>
        /// データパターン名情報をエディタへ設定表示を行います。
        /// SetControl,SetHandlerOnUpdate,SetHandler,SetNotifyイベント設定(MoveWindow関連、CompletedEdit、子要素更新)を行います。
        /// </remarks>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Redraw is held for the whole setup, and the finally block releases it on every exit
            // path, including both early false returns, so the suspend counter stays balanced.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            
            try
            {

                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                
                // A new controller is built on each call, replacing any earlier one; on failure
                // the method stops before the grid is built or any handler is registered.
                m_ItemController = new NetEIPRelationItemController(m_EventTransferInstance);
                if(! m_ItemController.Initialize(llElementID,szChildElementName))
                {
                    return false;
                }
                
                bool bRet = false;
                bRet = m_ItemController.BuildItemInfo();
                if(false==bRet)
                {
                    return false;
                }
                // BuildForm sizes the grid from the controller's TotalRows, so it must follow
                // BuildItemInfo; UpdateForm then fills the cells with values.
                BuildForm();
                UpdateForm();

                // Two display-base menu entries are registered, decimal (Type10) and hexadecimal
                // (Type16); each gets this control, an update callback that sets arg.dwParam1 and
                // an execute callback that switches the base.
                m_EventTransferInstance.SetControl(m_llElementID,MenuType.IpAddress_InputHexType10,this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID,MenuType.IpAddress_InputHexType10,
                    new EventFuncParamArgs(OnUpdateInputIPAddrHexType10));
                m_EventTransferInstance.SetHandler(m_llElementID,MenuType.IpAddress_InputHexType10,
                    new EventFuncVoid(OnInputIPAddrHexType10));
                m_EventTransferInstance.SetControl(m_llElementID,MenuType.IpAddress_InputHexType16,this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID,MenuType.IpAddress_InputHexType16,
                    new EventFuncParamArgs(OnUpdateInputIPAddrHexType16));
                m_EventTransferInstance.SetHandler(m_llElementID,MenuType.IpAddress_InputHexType16,
                    new EventFuncVoid(OnInputIPAddrHexType16));
                
                // Changes to the parent node update the controller's RelationInfoType, and changes
                // to the ENET_IPRelationInfo_Type node are passed to the controller as they
                // arrive.
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.ParentNodeID, 
                    new EventFuncParamArgs(UpdatedRelationInfoType));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_IPRelationInfo_Type, 
                    new EventFuncParamArgs(UpdateIPRelationInfoType));
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }
            return true;
        }
        
        /// <summary>
        /// データを設定初期値に設定する。
        /// </summary>
        /// <param name="operation">Undo/Redoデータ取得用に<see cref="Mileria.GXW3.WorkWindow.Parameter.Common.OperationData"/> 型のオブジェクトです。</param>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            
            // Passes -1 for row and column, unlike RestoreDefaultCellRange, which passes the
            // selection's top-left cell and its size; the returned operation is handed back
            // through the ref argument for undo.
            operation = m_ItemController.RestoreDefaultValue(-1, -1, 1, 1);
            operation.EditorControl = this;
            // Error flags are cleared before the repaint so no cell keeps its error colours after
            // the reset.
            m_ItemController.ItemInfo.ClearError();
            UpdateForm();

            return true;
        }
        
        /// <summary>
        /// 編集値の確定を行います。
        /// </summary>
        /// <returns>TRUE:確定成功　FALSE:確定失敗</returns>
        public bool ApplyEditValue()
        {
            // The grid is repainted only when the controller accepts the values; on failure the
            // display is left as it was.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            
            UpdateForm();
            return true;
        }
        
        /// <summary>
        /// 編集値のチェックを行います。
        /// </summary>
        /// <param name="bCheckOnly">TRUE 警告/エラー表示のみ行う、FALSE 警告表示を抑止し、確定する。</param>
        /// <param name="Checker">チェック結果取得用に Checker クラスのオブジェクト。</param>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bFinalResult = true;
            // With bCheckOnly the Checker collects the results; otherwise the controller checks
            // and registers in one step without the Checker, and the tree is told to refresh its
            // status.
            if (bCheckOnly)
            {
                bFinalResult = m_ItemController.CheckEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bFinalResult = m_ItemController.CheckAndRegistEditValue();
                
                UpdateForm();

                // チェックされたことを通知する。
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            return bFinalResult;
        }
        
        /// <summary>
        /// 編集値の強制確定
        /// </summary>
        /// <param name="Checker">強制確定時に発生したEditCheckErrを残すためのChecker</param>
        /// <returns>編集値の強制確定の結果</returns>
        /// <remarks>
        /// </remarks>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registers the edited node values even if they fail checks, leaving the errors in
            // Checker, then repaints so error cells show their colours.
            bool bFinalResult = m_ItemController.RegistNodeEdittingValue(Checker);
            UpdateForm();
            return bFinalResult;
        }
        
        
        /// <summary>
        /// 設定値が初期値か調べる。
        /// </summary>
        /// <param name="bSubWnd">TRUE:パーツエディタの別ウィンドウの状態を含めて確認する、FALSE:その他</param>
        /// <returns> TRUE 初期値である。 FALSE 初期値でない。 </returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is not passed on; the answer depends only on the controller.
            return m_ItemController.IsDefaultValue();
        }
        
        /// <summary>
        /// 編集値が変化して未確定か調べる。
        /// </summary>
        /// <returns> TRUE 未確定値あり。 FALSE 未確定値無し。 </returns>
        /// <remarks>
        /// </remarks>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }
        
        /// <summary>
        /// ナビゲーションウィンドウから要素を選択された場合の処理を行う。
        /// </summary>
        /// <param name="args">ナビゲーションウィンドウから渡されたイベント。</param>
        /// <remarks>
        /// </remarks>
        public void ActiveParameter(ParamEventArgs args)
        {
            int            iArgsRow;
            int            iArgsCol;
            
            // Maps the navigation event to a grid cell; focus goes to the grid whether or not a
            // cell was found.
            bool bRet = m_ItemController.ItemInfo.AnalysisCellPosition(args, out iArgsRow, out iArgsCol);
            if(true==bRet)
            {
                FlexGrid.Select(iArgsRow,iArgsCol,true);
                ((System.Windows.Forms.Control)FlexGrid).Focus();
            }
            else
            {
                ((System.Windows.Forms.Control)FlexGrid).Focus();
            }
            
            // An error jump re-runs the checks and refreshes the tree status only when the target
            // cell was found.
            if ((true==bRet) && (ParamEventArgs.JumpTypes.Error == args.JumpType))
            {
                m_ItemController.CheckEditValue();
                UpdateForm();
                
                // チェックされたことを通知する。
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
            
            // 要素選択を通知する。(強調表示)
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }
        
        /// <summary>
        /// プロジェクトオープン時に使用する初期値以外の項目が無いかを判断
        /// </summary>
        /// <param name="bSubWnd">TRUE：サブエディタを開いた状態、FALSE：サブエディタが閉じている状態</param>
        /// <returns>DATA_STATUS_DEFAULT:全て初期値でプロジェクト作成時に不要のデータ、DATA_STATUS_MODIFIED：初期値変更の意味のあるデータ</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }
        
        /// <summary>
        /// エディタ表示経由されたIDか確認する
        /// </summary>
        /// <param name="dwNodeID">エディタ表示経由されたか確認したいパラメータのNID</param>
        /// <returns>true:エディタ表示経由された。false:エディタ表示経由でない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }
        
        /// <summary>
        /// サブウィンドウを表示（表示したい場合のみ処理を実装）
        /// </summary>
        /// <param name="ParentControl">サブウィンドウの親となるコントロール</param>
        /// <remarks>
        /// </remarks>
        public void ShowSubWindow(Control ParentControl)
        {
        }
        
        /// <summary>
        /// 編集内容を復元する（Undo,Redo）
        /// </summary>
        /// <param name="operation">DataGridの処理をまとめたOperationDataクラス</param>
        /// <remarks>
        /// </remarks>
        public void RestoreEditOperation(OperationData operation)
        {
            // Applies each recorded cell change, old or new value depending on operation.IsUndo.
            foreach(EdittingData data in operation)
            {
                // Undo/redo values are always written back as decimal, whatever base is
                // currently displayed. Paste and edit pass null instead.
                m_ItemController.ItemInfo.SetValueString(data.Row, data.Col, data.GetPasteString(operation.IsUndo), BaseNumber.Decimal);
            }

            // 表示と編集を更新する。
            UpdateForm();
            // After the repaint the selection moves to the last recorded cell, which is where the
            // user is returned after undo or redo.
            if( 0 < operation.Count )
            {
                EdittingData SelData = operation[operation.Count - 1];
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                ((System.Windows.Forms.Control)FlexGrid).Focus();
            }
            
            // パターン名が更新されたことを通知する。
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
                      
        }
        
        /// <summary>
        /// コピーができるかを返す
        /// </summary>
        /// <returns>TRUE：できる　FALSE：できない</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are all allowed only while the grid itself has focus.
            if( FlexGrid.Focused )
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// コピーを行う
        /// </summary>
        public void Copy()
        {
            if( false == CanCopy() )
            {
                return;
            }
            
            try
            {
                // Clip holds the selected cells as text; a trailing "\r" is appended, and any
                // clipboard exception is swallowed so a failed copy leaves the grid unchanged.
                string szClipData = FlexGrid.Clip + "\r";
                Clipboard.SetDataObject( szClipData );
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// カットができるかを返す
        /// </summary>
        /// <returns>TRUE：できる　FALSE：できない</returns>
        public bool CanCut()
        {
            if( FlexGrid.Focused )
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// カットを行う
        /// </summary>
        public void Cut()
        {
            if( false == CanCut() )
            {
                return;
            }
            
            // Copy checks focus again and succeeds under the same condition; the selected cells
            // are then reset to their defaults, which is the "cut" part.
            Copy();
            RestoreDefaultCellRange();
        }
        
        /// <summary>
        /// ペーストができるかを返す
        /// </summary>
        /// <returns>TRUE：できる　FALSE：できない</returns>
        public bool CanPaste()
        {
            if( FlexGrid.Focused )
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// ペーストを行う
        /// </summary>
        public void Paste()
        {
            if( false == CanPaste() )
            {
                return;
            }
            
            string szClip = "";
            
            try
            {
                // A clipboard without text, or one that throws while being read, ends the paste
                // with no change.
                if( ! ClipBoard.ContainsText() )
                {
                    return ;
                }
                
                szClip = ClipBoard.GetText();
            }
            catch
            {
                return ;
            }
            
            // Removing "\n" turns CRLF line ends into single "\r" separators, the same separator
            // Copy appends.
            szClip = szClip.Replace("\n",string.Empty);
            
            List<PasteData> PasteDataList = new List<PasteData>();
            // Point takes column as X and row as Y, so stBegin and stEnd are the selection's
            // top-left and bottom-right corners in (col, row) order.
            Point stBegin = new Point(FlexGrid.Selection.c1,FlexGrid.Selection.r1);
            Point stEnd = new Point(FlexGrid.Selection.c2,FlexGrid.Selection.r2);
                        
            CommonFunction.CalcPasteRange(szClip,stBegin,stEnd,ref PasteDataList);
            
            OperationData operation;
            SelectRange_Paste(PasteDataList,out operation);
            operation.EditorControl = this;
            
            // Nothing is repainted or announced if no pasted cell actually changed a value.
            if( 0 < operation.Count )
            {
                UpdateForm();
                
                // 編集されたことを通知する。
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                
                // パターン名を通知する。
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }

            return ;
        }
        
        /// <summary>
        /// Collects into one OperationData only the pasted cells that lie inside the editable area,
        /// pass the controller's string check and really change a value, so the whole paste is a
        /// single undo step.
        /// </summary>
        void SelectRange_Paste(List<PasteData> PasteDataList,out OperationData operation)
        {
            operation = new OperationData();
            foreach(PasteData data in PasteDataList)
            {
                if( true == CheckAllowPaste(data) )
                {
                    if( true == m_ItemController.CheckPasteString(data.Row, data.Col, data.PasteString) )
                    {
                        // Passing null as the base leaves the controller to decide how to read the
                        // string, unlike undo/redo, which forces decimal.
                        EdittingData edittingData =  m_ItemController.ItemInfo.SetValueString(data.Row, data.Col, data.PasteString,null);
                        if (true == edittingData.IsEditting())
                        {
                            operation.AddData(edittingData);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Rejects fixed header rows and columns and anything past the grid's end. With 2 fixed
        /// rows and 4 columns, row 1 or column 0 is refused, as is column 4.
        /// </summary>
        bool CheckAllowPaste(PasteData PasteData)
        {
            if( FlexGrid.Rows.Fixed > PasteData.Row || PasteData.Row >= FlexGrid.Rows.Count)
            {
                return false;
            }
            if( FlexGrid.Cols.Fixed > PasteData.Col || PasteData.Col >= FlexGrid.Cols.Count)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// バイナリデータを設定する。
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリサイズ</param>
        /// <remarks>
        /// </remarks>
        public void SetBinaryData(ref byte[] binary, UInt32 dwBinarySize)
        {
            //使わない
        }
        
        #region 通知イベントハンドラ
        /// <summary>
        /// ウィンドウ更新通知ハンドラ
        /// </summary>
        /// <param name="args">イベントパラメータ</param>
        /// <remarks>
        /// </remarks>
        public void UpdateWindow(ParamEventArgs args)
        {
            //使わない
        }
        #endregion
        
        #region コールバック 通知イベントハンドラ
        
        /// <summary>
        /// Updates the controller only when the argument is an unsigned-integer parameter and
        /// reading it succeeds; other arguments are ignored.
        /// </summary>
        public void UpdatedRelationInfoType(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger FuncParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (FuncParam != null)
            {
                uint uiTempParam = 0;
                if (ParamErr.Success == FuncParam.GetUInteger(ref uiTempParam))
                {
                    m_ItemController.RelationInfoType = uiTempParam;
                }
            }
        }

        #endregion
        
        #region コールバック 入力設定メニュー

        public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
        {
            // Bit 0x1 is always set. Bit 0x2 is added only when the displayed base is decimal.
            uint param = 1;

            if( BaseNumber.Decimal == m_ItemController.ItemInfo.DispBaseNumber )
            {
                param |= 2;
            }

            arg.dwParam1 = param;
        }
        
        
        public void OnInputIPAddrHexType10()
        {
            // The base is set before the editor is replaced and UpdateForm runs, so both the new
            // editor and the redrawn cells use decimal.
            m_ItemController.ItemInfo.DispBaseNumber = BaseNumber.Decimal;
            FlexGrid.Cols[3].Editor.Dispose();
            FlexGrid.Cols[3].Editor = null;
            FlexGrid.Cols[3].Editor = new IPAddressControl(IPAddress.TypeNomal, BaseNumber.Decimal);
            UpdateForm();
            
        }
        
        /// <summary>
        /// Mirrors the decimal callback: param is 3 while hexadecimal is displayed and 1 while
        /// decimal is displayed.
        /// </summary>
        public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
        {
            uint param = 1;

            if( BaseNumber.Hex == m_ItemController.ItemInfo.DispBaseNumber )
            {
                param |= 2;
            }

            arg.dwParam1 = param;
        }
        
        
        public void OnInputIPAddrHexType16()
        {
            m_ItemController.ItemInfo.DispBaseNumber = BaseNumber.Hex;
            
            // The old column-3 editor is disposed before a new hexadecimal IPAddressControl takes
            // its place; UpdateForm then redraws the cells in the new base.
            FlexGrid.Cols[3].Editor.Dispose();
            FlexGrid.Cols[3].Editor = null;
            FlexGrid.Cols[3].Editor = new IPAddressControl(IPAddress.TypeNomal, BaseNumber.Hex);
            UpdateForm();
        }
        
        /// <summary>
        /// Passes the notification straight to the controller; the grid is not repainted here.
        /// </summary>
        public void UpdateIPRelationInfoType(ParamEventArgs args)
        {
            m_ItemController.UpdateIPRelationInfoType(args);
        }
        #endregion
        
        #region ControlイベントHandler
        
        /// <summary>
        /// Column 3 gets a new IPAddressControl at each edit start so the editor always matches the
        /// display base in effect at that moment.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // IPエディタ限定処理
            if (3 == e.Col)
            {
                FlexGrid.Cols[3].Editor = new IPAddressControl(IPAddress.TypeNomal, m_ItemController.ItemInfo.DispBaseNumber);
            }
                        
            // Cancelling stops the grid from opening an editor for this cell.
            if( false == CheckAllowItem(e) )
            {
                e.Cancel = true;
                return ;
            }
            if(FlexGrid.Editor!=null)
            {
                // An empty context menu replaces the editor's default one.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            // Restores Enter-moves-across, which FlexGrid_ValidateEdit switches off after rejected
            // input.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }
        
        bool CheckAllowItem(RowColEventArgs e)
        {
            return true;
        }
        
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Validation is skipped while the control is hidden, so nothing is written or
            // registered.
            if( false == this.Visible )
            {
                return ;
            }
            string strEdit = FlexGrid.Editor.Text;
            
            // On rejected input Enter stops moving the cursor and the value is not written to the
            // controller.
            if( false == m_ItemController.CheckInputString(e.Col,strEdit) )
            {
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return ;
            }
            
            // An edit that changes a value becomes a one-entry OperationData sent out for undo; an
            // edit that leaves the value unchanged produces no operation.
            EdittingData edittingData = m_ItemController.ItemInfo.SetValueString(e.Row, e.Col, strEdit,null);
            if(true == edittingData.IsEditting())
            {
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData(edittingData);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData,operation);
            }
        }
        
        // 描画省略処理
        protected void FlexGrid_BeginUpdate()
        {
            // A count of zero or below starts a new outermost level. Trace from InitializeControl:
            // its Begin sets 1, BuildForm takes it to 2 and back to 1, UpdateForm does the same,
            // and the final End drops it to 0 and calls the grid's EndUpdate.
            if( 0 >= m_iSuspendCount )
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }
        
        protected void FlexGrid_EndUpdate()
        {
            // Only the call that brings the count from 1 to 0 resumes drawing; extra End calls
            // keep the count at 0 and call the grid's EndUpdate again.
            if( 1 < m_iSuspendCount )
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }
        
        /// <summary>
        /// Each finished edit repaints the whole grid so error colours follow the new values, then
        /// reports the change.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            UpdateForm();
            
            // パターン名が更新されたことを通知する。
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
        }
        
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor is handled like a finished edit.
            FlexGrid_AfterEdit(sender,e);
        }
        
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // The validity checks test the new range against the grid bounds.
            if( false == FlexGrid_CheckCallValidity(e) )
            {
                return ;
            }
            
            //太字処理
            const int ROW_FIRST = 2;
            
            // Rows 0 and 1 are headers; from row 2 on, the row that had the selection gets its
            // fixed caption cell set back to a regular font.
            if( ROW_FIRST <= e.OldRange.TopRow )
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont,FontStyle.Regular);
            }
            
        }
        
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if( false == FlexGrid_CheckCallValidity(e) || true == m_bInitialUpdate )
            {
                return ;
            }
            
            // 太字処理
            const int ROW_FIRST = 2;
            // Highlights the caption cell of the newly selected data row in bold italic; together
            // with FlexGrid_BeforeSelChange, only the current row stays highlighted.
            if( ROW_FIRST <= e.NewRange.TopRow )
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont,FontStyle.Bold | FontStyle.Italic);
            }
            
            // Guidance is sent only for a selection one row high, and its text comes from the
            // selection's first column.
            if( false == FlexGrid_CheckDoCellEvent(e) )
            {
                return ;
            }
            
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance,m_ItemController.ItemInfo.GetDescription(e.NewRange.c1) );

            return ;
        }
        
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            if( (false == FlexGrid_CheckCallValidityCol(e)) || (false == FlexGrid_CheckCallValidityRow(e)) )
            {
                return false;
            }
            return true;
        }
        
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            const int COL_FIRST = 0;
            // Accepts a left column from 0 up to, but not including, Cols.Count.
            if( COL_FIRST <= e.NewRange.LeftCol && e.NewRange.LeftCol < FlexGrid.Cols.Count)
            {
                return true;
            }
            return false;
        }
        
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            const int ROW_FIRST = 0;
            // Accepts a top row from 0 up to, but not including, Rows.Count.
            if(ROW_FIRST <= e.NewRange.TopRow && e.NewRange.TopRow < FlexGrid.Rows.Count)
            {
                return true;
            }
            return false;
        }
        
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // A selection that covers several rows returns false.
            if( e.NewRange.TopRow == e.NewRange.BottomRow )
            {
                return true;
            }
            return false;
        }
        
        private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            const int COLUMN_LIMIT_LENGTH_0   = 1;
            const int COLUMN_LIMIT_LENGTH_1  = 2;

            // Columns 1 and 2 use a TextBox editor whose length limit is taken from the controller
            // for that column; column 3 uses the IP address editor instead.
            if ((e.Col == COLUMN_LIMIT_LENGTH_0) || (e.Col == COLUMN_LIMIT_LENGTH_1))
            {
                TextBox textbox = FlexGrid.Editor as TextBox;
                textbox.MaxLength = m_ItemController.Max_Length(e.Col);
            }
        }

        /// <summary>
        /// フレックスグリッドのセルでKeyPressが発生した時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// </remarks>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only digits, Enter, Backspace and '\a' reach the editor; every other character is
            // marked handled and dropped.
            if( (e.KeyChar == '\a') || (e.KeyChar == '\r') || (e.KeyChar == '\b') || 
                ((e.KeyChar >= '0') && (e.KeyChar <= '9')) )
            {
                return ;
            }
            
            e.Handled = true;
        }
        
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if( Keys.Delete == e.KeyCode )
            {
                // Delete resets the selected cells to their defaults, as Cut does, but copies
                // nothing.
                RestoreDefaultCellRange();
              return;
            }
            else if( Keys.Apps == e.KeyCode )
            {
                // The Apps key opens the context menu under the bottom-left corner of the
                // selection's top-left cell, converted to screen coordinates.
                Rectangle rc = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle rcScreen = FlexGrid.RectangleToScreen(rc);
                m_EventTransferInstance.FireEvent(m_llElementID,EventType.ShowContextMenu,new Point(rcScreen.Left,rcScreen.Bottom) );
            }
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if( MouseButtons.Right == e.Button )
            {
                // A right click opens the context menu at the mouse position, converted to screen
                // coordinates.
                Point ptPopupScreen = FlexGrid.PointToScreen(new Point(e.X,e.Y));
                m_EventTransferInstance.FireEvent(m_llElementID,EventType.ShowContextMenu,ptPopupScreen );
            }
        }
        
        #endregion
        
        #region 編集領域に関するメソッド
        void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                /* FlexGridのプロパティ設定 */
                // フレックスグリッドにないメニュー対応のため
                this.ContextMenu = new ContextMenu();
                // Empty context menus on the control and the grid replace the default ones.
                FlexGrid.ContextMenu = new ContextMenu();
                
                //行
                FlexGrid.Rows.Count = m_ItemController.TotalRows;
                // Row 0 holds the merged title and row 1 the column headings; data starts at row
                // 2, which every other method also assumes.
                FlexGrid.Rows.Fixed = 2;
                
                //列
                FlexGrid.Cols.Count = 4;
                // Column 0 is fixed and shows the row number; columns 1 to 3 hold the three values
                // of each row.
                FlexGrid.Cols.Fixed = 1;
                
                // Custom merging must be in place before FlexGridMergeHeader adds the merged title
                // range.
                FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                //ヘッダーの結合
                FlexGridMergeHeader(0,0,0,3,TextAlignEnum.CenterCenter);
                //行ヘッダーの文字列位置
                FlexGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[1].TextAlignFixed= TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                
                //ヘッダーの文言設定
                FlexGrid[0, 0] = StringResource.Instance.GetString(GXW3StringID.NID_ENET_IP_ADR_SETTING_RULE); // 40310
                FlexGrid[1, 0] = "No.";
                FlexGrid[1, 1] = StringResource.Instance.GetString(GXW3StringID.NID_ENET_IP_ADDRESS_CATEGORY); // 40311
                FlexGrid[1, 2] = StringResource.Instance.GetString(GXW3StringID.NID_ENET_IP_ADDRESS_CLASS); // 40312
                FlexGrid[1, 3] = StringResource.Instance.GetString(GXW3StringID.NID_ENET_IP_ADDRESS); // 40313
                
                //AutoSize処理
                for(int iC = 0; iC < 4; ++iC)
                {
                    // Sample text is put into row 2, the column is auto-sized to it, and the text
                    // is cleared again, so each width fits its widest expected value. This needs
                    // row 2 to exist, so TotalRows must be at least 3.
                    FlexGrid[2, 0] = "MMM";
                    FlexGrid[2, 1] = "MMM";
                    FlexGrid[2, 2] = "MMM";
                    FlexGrid[2, 3] = "MMM . MMM . MMM . MMM ";
                    FlexGrid.AutoSizeCol(iC);
                    FlexGrid[2, 0] = String.Empty;
                    FlexGrid[2, 1] = String.Empty;
                    FlexGrid[2, 2] = String.Empty;
                    FlexGrid[2, 3] = String.Empty;
                }

                for(int iR = 0 ;iR < FlexGrid.Rows.Count - FlexGrid.Rows.Fixed ; ++iR )
                {
                    // Data rows are numbered from 1: grid row 2 gets caption "1", row 3 gets "2".
                    FlexGrid.Rows[iR+FlexGrid.Rows.Fixed].Caption = (iR+1).ToString();
                    BuildFlexGridRow(iR+FlexGrid.Rows.Fixed);
                }
                
                //IPアドレス設定
                FlexGrid.Cols[3].Editor = new IPAddressControl(1, BaseNumber.Decimal);
                
                // Column 0 only shows the numbers and cannot be edited.
                FlexGrid.Cols[0].AllowEditing = false;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        
        private void BuildFlexGridRow(int iRow)
        {
            // Each cell gets its own unnamed style, so SetCellStyle can later recolour one cell
            // without changing the others.
            CellStyle cs;
            
            // col0
            cs = FlexGrid.Styles.Add(string.Empty);
            cs.DataType = typeof(string);
            cs.TextAlign = TextAlignEnum.CenterCenter;
            cs.BackColor = ColorDefine.BackColor_Control;
            /*境界線非表示*/
            cs.Border.Direction = BorderDirEnum.Vertical;
            cs.Border.Color = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow,0,cs);
            
            // col1
            cs = FlexGrid.Styles.Add(string.Empty);
            cs.DataType = typeof(string);
            cs.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, 1, cs);
            
            // col2
            cs = FlexGrid.Styles.Add(string.Empty);
            cs.DataType = typeof(string);
            cs.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, 2, cs);
            
            // col3
            cs = FlexGrid.Styles.Add(string.Empty);
            cs.DataType = typeof(string);
            cs.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, 3, cs);
        }

        void FlexGridMergeHeader(int iRow1,int iCol1,int iRow2,int iCol2,TextAlignEnum textAlign)
        {
            // Builds the cell range from the two corners, sets its text alignment and adds it to
            // the merged ranges.
            CellRange cr = FlexGrid.GetCellRange(iRow1,iCol1,iRow2,iCol2);
            cr.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(cr);            
        }
        
        // 全体更新
        void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // Fixed rows 0 and 1 are skipped; each data row reads its three strings from
                // ItemInfo, writes them to columns 1 to 3 and resets their colours. Column 0 is
                // not changed.
                foreach(Row row in FlexGrid.Rows)
                {
                    //ヘッダ以外更新行
                    if(row.Index >= 2 )
                    {
                        string sCol1 = string.Empty;
                        string sCol2 = string.Empty;
                        string sCol3 = string.Empty;
                        //Valueを取得Col1,Col2,Col3
                        m_ItemController.ItemInfo.GetRowValueString(row.Index, out sCol1,out sCol2,out sCol3);
                        
                        FlexGrid[row.Index,1] = sCol1;
                        FlexGrid[row.Index,2] = sCol2;
                        FlexGrid[row.Index,3] = sCol3;
                        
                        for(int iC = 1; iC < 4; ++iC)
                        {
                            UpdateFlexGridCell(row.Index,iC);
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        
        void UpdateFlexGridCell(int iRow, int iCol)
        {
            CellType cellType;

            // A cell shows error colours exactly when ItemInfo flags it; otherwise it goes back to
            // normal colours, so clearing an error needs only a repaint.
            if( m_ItemController.ItemInfo.IsError(iRow, iCol) )
            {
                cellType = CellType.Error;
            }
            else
            {
                cellType = CellType.Normal;
            }

            SetCellStyle(iRow, iCol, cellType);
        }

        void SetCellStyle(int iRow, int iCol, CellType enumCellType)
        {
            CellStyle cellstyle;
           
            // セルスタイル取得
            cellstyle = FlexGrid.GetCellStyle(iRow, iCol);
           
            switch (enumCellType)
            {
                case CellType.Normal:
                    cellstyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellstyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case CellType.Error:
                    cellstyle.ForeColor = ColorDefine.ForeColor_Error;
                    cellstyle.BackColor = ColorDefine.BackColor_Error;
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, cellstyle);
        }

        private void RestoreDefaultCellRange()
        {
            CellRange r = FlexGrid.Selection;
            int iR = r.r1;
            int iC = r.c1;
            // Turns the selection into a top-left cell and a size. For rows 3 to 5 and columns 1
            // to 2 this passes (3, 1, 3, 2).
            int iRC = r.r2 - r.r1 + 1;
            int iRCV = r.c2 - r.c1 + 1;
            
            OperationData operation = m_ItemController.RestoreDefaultValue(iR, iC, iRC, iRCV);
            operation.EditorControl = this;
            
            // Repaint and events follow only when at least one cell actually went back to its
            // default.
            if( 0 < operation.Count )
            {
                UpdateForm();
                // 編集されたことを通知する。
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData,operation);
                
                // パターン名を通知する。
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }

            return ;
        }

        
        #endregion
        
        #region Visual Studio によって生成されたコード
        /// <summary>
        /// 使用されているリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components container when disposing; the base class then disposes
            // child controls, including the grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナーをサポートするために必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            // コンポーネント
            this.components = new System.ComponentModel.Container();

            // マネージリソース
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetEIPRelationControl));

            // フレックスグリッドコントロール
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();

            this.SuspendLayout();

            // フレックスグリッド初期化
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FlexGrid.ScrollOptions = ScrollFlags.ShowScrollTips;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = @"10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseMnemonic | EditFlags.ExitOnLeftRightKeys | EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 40;
            this.FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(230, 400);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = TreeStyleFlags.Simple;

            // イベントハンドラ
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(FlexGrid_KeyPressEdit);
            this.FlexGrid.SetupEditor += new RowColEventHandler(FlexGrid_SetupEditor);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(FlexGrid_MouseUp);

            // 親コントロール
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "NetEIPRelationControl";
            this.Size = new System.Drawing.Size(430, 430);

            // フレックスグリッドコントロール追加
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();

            this.ResumeLayout(false);
        }
        #endregion
        
    }
    
}
