/*
 * Shows link refresh settings in a grid with two fixed header rows and eleven columns, one data
 * row per item held by NetLinkRefreshItemController, and turns grid edits, pastes, clears and undo
 * replays into changes on those items. InitializeControl must run first: it reads a hardware
 * support value and the mode flags, builds the items, creates rows whose UserData holds the item
 * index, and registers menu handlers and parameter notifications with the EventTransfer. Grid
 * edits, pastes and clears collect the changed EdittingData records into an OperationData and fire
 * it as a Paste event, followed by a redraw through UpdateForm and an UpdateTreeStatus event.
 * Three mode flags are copied onto each item before it is used, and a suspend counter lets nested
 * redraw suspensions share one BeginUpdate/EndUpdate pair on the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

using ParameterUtil = Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 古いリンクリフレッシュのパーツエディタのコントロールクラスです。
    /// </summary>
    public partial class NetLinkRefreshControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// 選択された要素のIDを保持します。
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// パーツエディタの子パラメータの要素名を保持します。
        /// </summary>
        private string m_szChildName;
        /// <summary>
        /// 選択された要素のグループIDを保持します。
        /// </summary>
        private ushort m_wGroupID;
        /// <summary>
        /// 選択された要素のカテゴリIDを保持します。
        /// </summary>
        private ushort m_wCategoryID;
        /// <summary>
        /// このパーツエディタで扱うアイテムのコントローラを保持します。
        /// </summary>
        private NetLinkRefreshItemController m_ItemController;

        /// <summary>
        /// イベント送受信クラスを保持します。
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 耐干渉処理フラグを保持します。
        /// </summary>
        protected bool m_bInitialUpdate;

        /// <summary>
        /// 再描画処理の状態（BeginUpdate/EndUpdate）を保持します.
        /// </summary>
        protected int m_iSuspendCount;
        //FWD-3126 リモートヘッドデバイスへ転送がを含む場合、転送回数設定を非表示する
        private bool m_bIsRemoteHeadDeviceTransfer;
        /// <summary>
        /// 構成マスタインスタンスの入出力先
        /// </summary>
        public static int m_iPattern;

        /// <summary>
        /// CCIEFBasicリフレッシュ設定・HB常設ポイント割り付け設定用の画面かを保持
        /// </summary>
        private bool m_bIsCCIEFBasicRefreshSetting;

        /// <summary>
        /// CC-Link IE Field Basicではない場合、CC-Link IE Field Basic用Row
        /// CC-Link IE Field Basicの場合、CC-Link IE Field Basic以外用Rowを非表示設定とする
        /// </summary>
        private bool m_bHideOtherTypeRow;

        /// <summary>
        /// NetLinkRefreshControlクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferクラスのインスタンス。</param>
        public NetLinkRefreshControl(EventTransfer EventTransferInstance)
        {
            // The event transfer is stored before anything else because the item controller built
            // below receives the same instance, and every later registration and FireEvent call in
            // this control goes through this field.
            m_EventTransferInstance = EventTransferInstance;
            this.InitializeComponent();

            // Runs only after InitializeComponent, once the grid exists with its designer edit
            // options, so the shared adjustment acts on the configured grid.
            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            // The selection fields start at zero and empty and only receive real values in
            // InitializeControl, so any event fired before that carries element ID 0.
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = "";

            // The controller owns the item list that grid rows point into through their UserData
            // index; it holds no items until InitializeControl calls Initialize and
            // BuildItemInfoArray.
            m_ItemController = new NetLinkRefreshItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// メインメニューの印刷ボタンを押下時の印刷情報の出力を行います。
        /// </summary>
        /// <param name="stDispPatternInfo">印刷情報。</param>
        /// <param name="ParentControl">親ウインドウのコントロール。</param>
        /// <returns>印刷情報を含んでいれば印刷データを返します</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Printing is not provided by this editor: the flag tells the caller there is no sub
            // print document, and null means no page is produced.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// サブウインドウの印刷ボタンを押下時の印刷情報の出力を行います。
        /// </summary>
        /// <param name="stDispPatternInfo">印刷情報。</param>
        /// <param name="ParentControl">親ウインドウのコントロール。</param>
        /// <returns>印刷情報を含んでいれば印刷データを返します。</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same answer as the link editor variant: the flag is cleared and null is returned, so
            // the sub window print path also produces nothing from this control.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 局間転送の割り付け方法（最終）更新通知を処理します。
        /// </summary>
        /// <param name="arg">通知情報。</param>
        public void OnUpdateDevAssignMethodLast(ParamEventArgs arg)
        {
            // Builds a menu state bit mask: Enabled is always set and Checked is OR-ed in when
            // AssignMethod is false, so the "last" entry shows checked in that mode; the caller
            // reads the result from dwParam1.
            int iEnable = (int)MenuStatus.Enabled;
            iEnable |= (m_ItemController.AssignMethod == false) ? (int)MenuStatus.Checked : 0;
            arg.dwParam1 = (uint)iEnable;
        }

        /// <summary>
        /// 局間転送の割り付け方法（最終）を通知された時の処理を行います。
        /// </summary>
        public void OnDevAssignMethodLast()
        {
            // The method is switched on the controller first and UpdateForm then rereads every
            // item row, so the grid shows the values for the newly chosen method.
            m_ItemController.AssignMethod = false;
            UpdateForm();
        }

        /// <summary>
        /// 局間転送の割り付け方法（ポイント）更新通知を処理します。
        /// </summary>
        /// <param name="arg">通知情報。</param>
        public void OnUpdateDevAssignMethodPoint(ParamEventArgs arg)
        {
            // Mirror of the "last" handler: Checked is set when AssignMethod is true, so of the
            // two entries exactly one is checked at any time.
            int iEnable = (int)MenuStatus.Enabled;
            iEnable |= (m_ItemController.AssignMethod == true) ? (int)MenuStatus.Checked : 0;
            arg.dwParam1 = (uint)iEnable;
        }

        /// <summary>
        /// 局間転送の割り付け方法（ポイント）を通知された時の処理を行います。
        /// </summary>
        public void OnDevAssignMethodPoint()
        {
            // Switches the controller to point assignment and redraws every item row from the
            // controller.
            m_ItemController.AssignMethod = true;
            UpdateForm();
        }

        //[XBF仕様対応] 国内向け C Controller対応
        /// <summary>
        /// リフレッシュ一括設定の有効・無効に応じて設定コマンドの更新を処理をします。
        /// </summary>
        /// <param name="arg">通知情報。</param>
        public void OnUpdateRefreshBatchSetting(ParamEventArgs arg)
        {
            // Starts as Disabled and becomes Enabled only when the controller reports batch
            // setting support; Checked is never set for this command.
            int iEnable = (int)MenuStatus.Disabled;
            if (m_ItemController.IsSupportRefreshBatchSetting())
            {
                iEnable = (int)MenuStatus.Enabled;
            }
            arg.dwParam1 = (uint)iEnable;
        }

        //[XBF仕様対応] 国内向け C Controller対応
        /// <summary>
        /// リフレッシュ一括設定実施を通知された時の処理を行います。
        /// </summary>
        public void OnRefreshBatchSetting()
        {
            // The grid is redrawn and the tree status notified only when the dialog returns true;
            // a false result leaves the display and the tree untouched.
            if (m_ItemController.ShowRefreshBatchSettingDialog(this))
            {
                UpdateForm();

                // パーツエディタの編集状態を更新するために通知を行います。
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 最終モジュールの全編集値をチェック通知を処理します。
        /// </summary>
        /// <param name="arg">通知情報。</param>
        public void OnCheckAllEditValue(ParamEventArgs arg)
        {
            // The controller's check result goes back to the sender through bParam1; nothing is
            // redrawn here.
            arg.bParam1 = m_ItemController.CheckAllEditValue();
        }

        /// <summary>
        /// 選択されたアイテムに関連する全てのアイテムを更新します。
        /// </summary>
        /// <param name="llElementID">選択された要素ID。</param>
        /// <param name="szChildElementName">パーツエディタの子パラメータの要素名。</param>
        /// <param name="wGroupID">選択された要素のグループID。</param>
        /// <param name="wCategoryID">選択された要素のカテゴリID。</param>
        /// <returns>エラーが発生した時に「false」を返します。</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Redraw is suspended and m_bInitialUpdate raised before any work; the flag makes
            // FlexGrid_AfterSelChange ignore selection changes caused by building rows, and the
            // finally block clears both even on an early return false or an exception.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;

            try
            {
                // The IDs and child name are stored first so that every event fired later in this
                // method, and by any handler, uses the element being initialized.
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                //[XBF仕様対応] 国内向け C Controller対応
                //類似エディタと表示等が違うため、局間情報Module構成可能情報の関数が使用できない
                string szModuleKindName = "";
                // Both module kind strings are filled by EntityAccessor, but only szModuleKindName
                // is used below, to decide the remote head transfer mode.
                string szModuleKindNameRD = "";
                EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindName, ref szModuleKindNameRD);


                //[XBF仕様対応] 国内向け C Controller対応
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider libServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                // The hardware info provider is requested from the service bus on each
                // initialization; its support value feeds both the static pattern and the remote
                // head test.
                IHWInfoProvider iHWInfoProvider = null;
                libServiceProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);

                int netLinkRefreshFlag = iHWInfoProvider.GetSupportInfo(1, 11000);

                // m_iPattern is static, so every instance shares it and the control initialized
                // last decides the value all others see.
                m_iPattern = netLinkRefreshFlag;

                // Remote head transfer mode is chosen only when the support value equals 2 and the
                // module kind string is null or empty; any other combination clears the flag, so a
                // reinitialized control takes the mode of its new element.
                if (netLinkRefreshFlag == 2 && String.IsNullOrEmpty(szModuleKindName))
                {
                    m_bIsRemoteHeadDeviceTransfer = true;
                }
                else
                {
                    m_bIsRemoteHeadDeviceTransfer = false;
                }

                // In remote head transfer mode columns 5 and 6 are hidden; Copy skips the same two
                // columns and Paste shifts target columns to step over them.
                if (m_bIsRemoteHeadDeviceTransfer)
                {
                    // リモートヘッドデバイスへ転送がを含む場合、転送回数設定を非表示する
                    FlexGrid.Cols[5].Visible = false;
                    FlexGrid.Cols[6].Visible = false;
                }

                // Controller initialization or item building can fail; returning false here still
                // runs the finally block so redraw resumes, but no rows are built and no handlers
                // are registered.
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }

                // BuildItemInfoArray fills both mode flags by reference; they must be known before
                // BuildForm because every item receives copies of them while its row is built.
                if (m_ItemController.BuildItemInfoArray(ref m_bIsCCIEFBasicRefreshSetting, ref m_bHideOtherTypeRow) == false)
                {
                    return false;
                }

                // On the CCIEF basic refresh setting screen the first column is hidden.
                if (m_bIsCCIEFBasicRefreshSetting)
                {
                    FlexGrid.Cols[0].Visible = false;
                }
                // BuildForm creates rows, text and styles, and UpdateForm then writes each cell's
                // current value, state color and row visibility; UpdateForm only touches rows
                // whose UserData BuildForm has set, so the order cannot be swapped.
                BuildForm();

                UpdateForm();

                // All 11 columns are sized to their content first, then column 5 is fixed at a
                // width of 50 regardless of its content.
                for (int index = 0; index < 11; index++)
                {
                    FlexGrid.AutoSizeCol(index);
                }
                FlexGrid.Cols[5].Width = 50;
                // The assignment method and batch setting menu commands and the link point
                // extension notification are wired only when this is not the CCIEF basic refresh
                // setting screen; in that mode those handlers never reach this control.
                if (!m_bIsCCIEFBasicRefreshSetting)
                {
                    m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetRefreshDevAssignType_Last, this);
                    m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetRefreshDevAssignType_Point, this);
                    m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetRefreshDevAssignType_Last, new EventFuncParamArgs(OnUpdateDevAssignMethodLast));
                    m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetRefreshDevAssignType_Point, new EventFuncParamArgs(OnUpdateDevAssignMethodPoint));
                    m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetRefreshDevAssignType_Last, new EventFuncVoid(OnDevAssignMethodLast));
                    m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetRefreshDevAssignType_Point, new EventFuncVoid(OnDevAssignMethodPoint));
                    m_EventTransferInstance.SetNotify(m_llElementID, ParameterUtil.NID.MNET_LinkPointExtend, new EventFuncParamArgs(UpdateLinkPointExtend));
                    m_EventTransferInstance.SetControl(m_llElementID, MenuType.RefreshBatchSetting, this);
                    m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.RefreshBatchSetting, new EventFuncParamArgs(OnUpdateRefreshBatchSetting));
                    m_EventTransferInstance.SetHandler(m_llElementID, MenuType.RefreshBatchSetting, new EventFuncVoid(OnRefreshBatchSetting));
                }

                // The CNET mode notifications are registered in every mode: the before handler may
                // cancel a mode change and the after handler adjusts which rows are shown.
                m_EventTransferInstance.SetNotifyBefore(m_llElementID, ParameterUtil.NID.CNET_Mode, new EventFuncParamArgs(UpdatingCNETMode));
                m_EventTransferInstance.SetNotify(m_llElementID, ParameterUtil.NID.CNET_Mode, new EventFuncParamArgs(UpdatedCNETMode));
                // The composition setting notification is only registered when the controller
                // supports batch setting, so without that support composition changes are not
                // forwarded to the controller.
                if (m_ItemController.IsSupportRefreshBatchSetting())
                {
                    m_EventTransferInstance.SetNotify(m_llElementID, ParameterUtil.NID.MNET_Composition_Setting, new EventFuncParamArgs(UpdatedMNETCompositionSetting));
                }

                // Registered last inside the try, so a failing step above leaves the
                // Check_AllEditValue event unregistered for this element.
                m_EventTransferInstance.SetEvent(m_llElementID, EventType.Check_AllEditValue, new EventFuncParamArgs(OnCheckAllEditValue));
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            // Reached only when every step above succeeded, after the finally block has resumed
            // redraw.
            return true;
        }

        /// <summary>
        /// ユーザーが変更した全ての値をデフォルト値に戻します。
        /// </summary>
        /// <param name="OperationData">「元に戻す」命令用のデータ。</param>
        /// <returns>常に「true」を返します。</returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // The controller restores its values and records the changes into the caller's
            // OperationData; the grid is then redrawn and the result is always true.
            m_ItemController.RestoreDefaultValue(ref OperationData);
            UpdateForm();

            return true;
        }

        /// <summary>
        /// ユーザーが編集した値をアプリケーションに適用できるように保存します。
        /// </summary>
        /// <returns>問題ない場合は「True」を返し、無効な場合は「False」を返します。</returns>
        public bool ApplyEditValue()
        {
            // A failed apply returns false without redrawing, so the grid keeps showing the state
            // from before the call.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();

            return true;
        }

        /// <summary>
        /// ユーザーが編集した値が正しいかチェックを行います。
        /// </summary>
        /// <param name="bCheckOnly">エラーメッセージ情報の更新処理をしない時にはtrueを与えます。[規定値=False]</param>
        /// <param name="Checker">チェック状態管理用のクラス。</param>
        /// <returns>エラーが発生した時に「false」を返します。</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;
            // The check-only path hands the Checker to the controller and redraws but fires no
            // tree update; the full check also fires UpdateTreeStatus so the tree reflects the new
            // error state.
            if (bCheckOnly)
            {
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAllEditValue();
                UpdateForm();

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            return bRet;
        }

        /// <summary>
        /// コントロール上の編集値を編集中の値に設定します。
        /// </summary>
        /// <param name="Checker">チェック状態管理用のクラス。</param>
        /// <returns>常に「true」を返します。</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Passed straight to the controller; its result is returned unchanged and the grid is
            // not redrawn.
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }

        /// <summary>
        /// 現在のユーザ値がデフォルト値か判定を行います。
        /// </summary>
        /// <param name="bSubWnd">サブウインドウから呼ばれた場合はTrueが与えられます。[規定値=False]</param>
        /// <returns>現在のユーザ値がデフォルト値ならTrueを返します。</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored, so main and sub window callers get the same answer from the
            // controller.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// ユーザーが値を変更したかを返します。
        /// </summary>
        /// <returns>イベント文字列ブール（事象が発生した場合は「True」を返し、それ以外の場合は「False」を返します）</returns>
        public bool IsModified()
        {
            // The modified state is decided by the controller alone; the grid holds no edit state
            // of its own.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 右クリックメニューから通知された時の処理を行います。
        /// </summary>
        /// <param name="args">通知情報。</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // By default dwParam2 and dwParam3 are used directly as the item index and the grid
            // column.
            int iRow = (int)args.dwParam2;
            int iCol = (int)args.dwParam3;

            // For any iParam1 other than 8258 both values are translated: dwParam2 into a display
            // item index by the controller, and dwParam3 into a grid column by RefDataErrorConvert
            // using the assignment method and the hide flag.
            if (args.iParam1 != 8258)
            {
                iRow = (int)m_ItemController.GetDispItemIndex(args.dwParam2);
                iCol = RefDataErrorConvert.GetErrorCol(args.iParam1, (uint)args.dwParam3, m_ItemController.AssignMethod, m_bHideOtherTypeRow);
            }

            // iRow is an index into the controller, not a grid row; the grid row actually selected
            // is the item's DispRow.
            NetLinkRefreshItemInfo Info = m_ItemController[iRow];
            //[XBF仕様対応] 国内向け C Controller対応
            Info.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
            Info.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
            Info.IsHideOtherTypeRow = m_bHideOtherTypeRow;

            // The cell is selected and focused before guidance is fired, so the guidance text
            // matches the cell the user now sees.
            FlexGrid.Select(Info.DispRow, iCol, true);
            FlexGrid.Focus();

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, Info.GetDescription(iCol));

            // bParam1 asks for a redraw; a JumpCheck jump additionally reruns the controller
            // check, redraws and updates the tree status.
            if (args.bParam1 == true)
            {
                UpdateForm();
            }

            if (args.JumpType == ParamEventArgs.JumpTypes.JumpCheck)
            {
                m_ItemController.CheckEditValue();
                UpdateForm();

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            // SetCategory is fired last with the category ID stored by InitializeControl, after
            // any redraw or check above.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary>
        /// 与えられたアイテム上の値の状態を返します。
        /// </summary>
        /// <param name="bSubWnd">サブウインドウから呼ばれた場合はTrueが与えられます。[規定値=False]</param>
        /// <returns>与えられたアイテム上の値の状態を表わすエラーマスクです。</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the error mask comes from the controller in every case.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 通知されたIDを含んでいるかを判定を行います。
        /// </summary>
        /// <param name="dwNodeID">通知されたID。</param>
        /// <returns>制御データのIDと一致していたらTrueを返します。</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブウインドウを表示します。
        /// </summary>
        /// <param name="ParentControl">親コントロール。</param>
        public void ShowSubWindow(Control ParentControl)
        {
        }

        /// <summary>
        /// ユーザーが編集した設定を元に戻して、あらゆる変更を復元する操作をトリガーします。
        /// </summary>
        /// <param name="operation">「元に戻す」操作データ。</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each recorded edit holds a grid row and column; the row's UserData leads to the
            // item, and GetPasteString picks the before or after value depending on IsUndo, so the
            // same records serve undo and redo.
            foreach (EdittingData func in operation)
            {
                NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[func.Row].UserData];

                //[XBF仕様対応] 国内向け C Controller対応
                ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
                ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
                ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
                ItemInfo.SetValueString(func.GetPasteString(operation.IsUndo), func.Col);
            }

            // One redraw after all values are written, instead of one per record.
            UpdateForm();

            // The selection spans from the first recorded cell to the last: records at (3,2) and
            // (5,4) select rows 3 to 5 and columns 2 to 4; an empty operation leaves the selection
            // as it was.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// ユーザーが選択したテキスト範囲をクリップボードにコピーできるかを示します。
        /// </summary>
        /// <returns>テキスト範囲をクリップボードにコピーできる場合は「True」を返し、それ以外の場合は「False」を返します。</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are all allowed only while the grid itself has focus.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// 選択したテキスト範囲をクリップボードにコピーします。
        /// </summary>
        public void Copy()
        {
            if (CanCopy() == false)
            {
                return;
            }

            // Builds text with a tab between columns and a carriage return after each row; a
            // selection of rows 2 to 3 and columns 1 to 2 with values a, b, c, d gives
            // "a\tb\rc\td\r".
            string tmpCopyString = "";
            CellRange selectRange = FlexGrid.Selection;

            for (int Row = selectRange.r1; Row <= selectRange.r2; Row++)
            {
                // Rows hidden by the current mode are skipped, so they contribute no line to the
                // copied text.
                if (FlexGrid.Rows[Row].Visible == false)
                {
                    continue;
                }
                for (int Col = selectRange.c1; Col <= selectRange.c2; Col++)
                {
                    // In remote head transfer mode columns 5 and 6 are skipped, matching the
                    // columns hidden in InitializeControl.
                    if (m_bIsRemoteHeadDeviceTransfer && (Col == 5 || Col == 6))
                    {//FWD-3126
                        continue;
                    }
                    NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[Row].UserData];
                    //[XBF仕様対応] 国内向け C Controller対応
                    ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
                    ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
                    ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
                    tmpCopyString += ItemInfo.GetClipString(Col);
                    // A tab is added after every column except the selection's last column c2.
                    if (selectRange.c2 != Col)
                    {
                        tmpCopyString += "\t";
                    }
                }
                tmpCopyString += "\r";
            }

            try
            {
                // Clipboard failures are swallowed, so Copy reports nothing to its caller when the
                // clipboard cannot be set.
                Clipboard.SetDataObject(tmpCopyString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ユーザーが選択したテキスト範囲をクリップボードに切り取り可能かを示します。
        /// </summary>
        /// <returns>ユーザーが選択したテキスト範囲をクリップボードに切り取り可能な場合は「True」を返し、それ以外の場合は「False」を返します。</returns>
        public bool CanCut()
        {
            // Cut follows the same focus rule as copy and paste.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// ユーザーが選択したテキスト範囲をクリップボードに切り取ります。
        /// </summary>
        public void Cut()
        {
            if (CanCut() == false)
            {
                return;
            }

            // Copy runs before the clear so the clipboard holds the old values; ClearCellRange
            // records its changes, so the cut can be undone.
            Copy();
            ClearCellRange();
        }

        /// <summary>
        /// ペースト可能かどうかを返します。
        /// </summary>
        /// <returns>ペースト可能な場合はtrue</returns>
        public bool CanPaste()
        {
            // Paste follows the same focus rule as copy and cut.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// ペーストを行います。
        /// </summary>
        public void Paste()
        {
            if (CanPaste() == false)
            {
                return;
            }

            // A clipboard without text, or a read that throws, ends the paste with nothing changed
            // and no message.
            string szPasteClip = "";

            try
            {
                // クリップボードからデータを取得
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }
                szPasteClip = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            // The operation gathers every real change from this paste so the whole paste is fired
            // as one Paste event.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<EdittingData> CellQuery = new List<EdittingData>();
            List<PasteData> pasteList = new List<PasteData>();

            // Point X holds the column and Y the row; CalcPasteRange spreads the clipboard text
            // over this selection into entries that each carry a target row, column and string.
            Point start = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point end = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            CommonFunction.CalcPasteRange(szPasteClip, start, end, ref pasteList);

            // A rejected value does not stop the paste: the flag is set, valid cells are still
            // written, and one message is shown afterwards.
            bool bInputError = false;

            for (int i = 0; i < pasteList.Count; i++)
            {
                //設定画面のRow長よりPasteRowが大きければbreak
                if (pasteList[i].Row >= FlexGrid.Rows.Count)
                {
                    // An entry beyond the last grid row ends the whole loop with break, so no
                    // later entry in pasteList is pasted either.
                    break;
                }

                // In remote head transfer mode, while the first entry's column is below 7, each
                // entry whose column is above 4 is moved two columns right in place; a paste of
                // three values starting at column 4 lands in columns 4, 7 and 8 instead of 4, 5
                // and 6.
                if (m_bIsRemoteHeadDeviceTransfer)
                {//FWD-3126
                    //リモートヘッドデバイスへ転送がある場合、ペースト先のCol番号補正
                    if (pasteList[0].Col < 7 && pasteList[i].Col > 4)
                    {
                        pasteList[i].Col = pasteList[i].Col + 2;
                    }
                }

                NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[pasteList[i].Row].UserData];
                //[XBF仕様対応] 国内向け C Controller対応
                ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
                ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
                ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;

                // Read-only target columns are skipped silently and do not raise the error
                // message.
                if (ItemInfo.IsReadOnlyCol(pasteList[i].Col))
                {
                    continue;
                }

                // Validation runs on the copy in Text with the third argument false, while the
                // grid editor path passes true; a failing cell only sets the error flag and is
                // skipped.
                string Text = pasteList[i].PasteString;
                if (m_ItemController.CheckInputString((int)FlexGrid.Rows[pasteList[i].Row].UserData, pasteList[i].Col, false, ref Text) == false)
                {
                    bInputError = true;
                    continue;
                }

                // The edit records returned by the item are merged into CellQuery through
                // EdittingDataUtility.MergeEdittingList rather than appended directly.
                EdittingDataUtility.MergeEdittingList(ref CellQuery, ItemInfo.SetValueString(pasteList[i].PasteString, pasteList[i].Col));
            }

            // The message is shown once after the loop, however many cells were rejected.
            if (bInputError)
            {
                string szTitle = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_MESSAGE);
                String szMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_PE_ERR_INVAILD_VALUE);
                MessageBox.Show(szMessage,
                                szTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }

            // Only records whose IsEditting returns true enter the operation, so cells pasted with
            // their existing value add nothing.
            foreach (EdittingData ed in CellQuery)
            {
                if (ed.IsEditting())
                {
                    operation.AddData(ed);
                }
            }

            // Redraw and events happen only when something changed; a paste that changed nothing,
            // even with rejected values, leaves the display and tree untouched.
            if (0 < operation.Count)
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.Paste, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// バイナリを設定します。
        /// </summary>
        /// <param name="binary">バイナリデータ。</param>
        /// <param name="dwBinarySize">バイナリのサイズ。</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // The controller takes over the binary data and the grid is redrawn from it.
            m_ItemController.SetBinaryData(ref binary, dwBinarySize);

            UpdateForm();
        }

        /// <summary>
        /// 通知された時の処理を行います。
        /// </summary>
        /// <param name="args">通知情報。</param>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// CC-Link(新)の機能選択（CC Link IE Field Basic）通知された時の処理を行います.
        /// </summary>
        /// <param name="args">通知情報。</param>
        public void UpdatingCNETMode(ParamEventArgs args)
        {
            // A change already cancelled by another handler is left alone, and the check only
            // applies when rows of the other type are hidden.
            if (args.Cancel)
            {
                return;
            }
            if (!m_bHideOtherTypeRow)
            {
                return;
            }

            // The initial Master value is overwritten by GetUInteger; when the new value is not an
            // unsigned integer parameter the handler returns without cancelling.
            UInt32 newValue = (uint)CCLinkMode.Master;

            ParameterUtil.CGCParam_IntermediateParam_UInteger New_CGCParam = args.IntParam as ParameterUtil.CGCParam_IntermediateParam_UInteger;
            if (New_CGCParam == null)
            {
                return;
            }
            New_CGCParam.GetUInteger(ref newValue);

            // The warning appears only when moving into FieldBasic, SimpleFieldNetwork or
            // SimpleFieldDSN from a mode outside those three: Master to FieldBasic prompts,
            // FieldBasic to SimpleFieldDSN does not, and leaving the three never prompts.
            if (newValue == (uint)CCLinkMode.FieldBasic || newValue == (uint)CCLinkMode.SimpleFieldNetwork || newValue == (uint)CCLinkMode.SimpleFieldDSN)
            {
                // 新通知値が構成マスタの機能選択としてセットされる場合はチェックしない
                UInt32 currentValue = (uint)CCLinkMode.Master;

                ParameterUtil.CGCParam_IntermediateParam_UInteger Old_CGCParam = args.IntParamBefore as ParameterUtil.CGCParam_IntermediateParam_UInteger;
                if (Old_CGCParam == null)
                {
                    return;
                }
                Old_CGCParam.GetUInteger(ref currentValue);

                if (currentValue != (uint)CCLinkMode.FieldBasic && currentValue != (uint)CCLinkMode.SimpleFieldNetwork && currentValue != (uint)CCLinkMode.SimpleFieldDSN)
                {
                    string szTitle = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_MESSAGE);
                    // 設定変更後に割り付け設定内容が消去される旨を示すメッセージを表示します. メッセージを表示して変更方法の再確認を促します
                    string szMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_MODULE_ATTRIBUTE_WARNING);
                    // No is the default button; answering No cancels the mode change through
                    // args.Cancel, while Yes lets it proceed.
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show(szMessage, szTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                    {
                        args.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// CC-Link(新)の機能選択（CC Link IE Field Basic）通知された後の処理を行います.
        /// </summary>
        /// <param name="args">通知情報。</param>
        private void UpdatedCNETMode(ParamEventArgs args)
        {
            // Runs after the mode has changed; the new mode is read from the notification and a
            // missing unsigned integer parameter skips all updates.
            UInt32 value = (uint)CCLinkMode.Master;

            ParameterUtil.CGCParam_IntermediateParam_UInteger New_CGCParam = args.IntParam as ParameterUtil.CGCParam_IntermediateParam_UInteger;
            if (New_CGCParam == null)
            {
                return;
            }
            New_CGCParam.GetUInteger(ref value);

            OperationData operation = new OperationData();
            operation.EditorControl = this;
            // The controller changes row visibility for the new mode and may record edits;
            // recorded edits are fired as a Paste event so they travel with the rest of the undo
            // data.
            m_ItemController.SetVisibleRefSettingOtherTypeRow((CCLinkMode)value, ref operation);

            if (0 < operation.Count)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.Paste, operation);
            }

            // 表示を更新
            UpdateForm();

            // Undo、Redo連打操作により 非表示の行を選択している場合は、固定行の1行目を選択する
            if (FlexGrid.Rows[FlexGrid.CursorCell.TopRow].Visible == false)
            {
                // Moves the cursor to the first non-fixed cell, row Rows.Fixed (2 from the
                // designer) and column Cols.Fixed, when the cursor row has become hidden.
                FlexGrid.Select(FlexGrid.Rows.Fixed, FlexGrid.Cols.Fixed);
            }
        }

        /// <summary>
        /// CPU間通信エリアサイズ設定の変更[編集変化後]通知(拡張)がされたときのイベントハンドラです。
        /// </summary>
        /// <param name="args">通知情報。</param>
        public void UpdatedMNETCompositionSetting(ParamEventArgs args)
        {
            // Only a NetCComposition parameter is handled; its entries are copied into a new list
            // before being handed to the controller, and any other parameter type is ignored.
            ParameterUtil.CGCParam_IntermediateParam_NetCComposition internalValue = args.IntParam as ParameterUtil.CGCParam_IntermediateParam_NetCComposition;
            if (internalValue != null)
            {
                List<ParameterUtil.ST_PARAM_NETCCOMPOSITION> newValue = new List<ParameterUtil.ST_PARAM_NETCCOMPOSITION>();
                internalValue.CopyList(ref newValue);
                m_ItemController.UpdatedMNETCompositionSetting(newValue);
            }
        }

        /// <summary>
        /// フレックスグリッド:セル編集開始前のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_StartEdit(Object sender, RowColEventArgs e)
        {
            // Header cells and rows without an item are left to the grid's default handling with
            // no cancel.
            if (IsValidityCell(e.Row, e.Col) == false)
            {
                return;
            }
            NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];

            //[XBF仕様対応] 国内向け C Controller対応
            ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
            ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
            ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
            // Read-only columns cancel the edit; otherwise the editor gets an empty ContextMenu
            // and the Enter key action is restored to MoveAcross, which FlexGrid_ValidateEdit sets
            // to None after a rejected value.
            if (ItemInfo.IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
            }
            else
            {
                if (null != FlexGrid.Editor)
                {
                    FlexGrid.Editor.ContextMenu = new ContextMenu();
                }
                FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            }            
        }

        /// <summary>
        /// フレックスグリッド:セル編集後のバリデーション後のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_ValidateEdit(Object sender, ValidateEditEventArgs e)
        {
            // Validation is skipped while the control is hidden, so no value is written and no
            // event is fired then.
            if (this.Visible == false)
            {
                return;
            }
            if (IsValidityCell(e.Row, e.Col) == false)
            {
                return;
            }

            NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            //[XBF仕様対応] 国内向け C Controller対応
            ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
            ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
            ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
            // The editor text is checked with the third argument true and passed by reference, so
            // the text written to the item is the text as left by CheckInputString.
            string Text = FlexGrid.Editor.Text;
            if (m_ItemController.CheckInputString((int)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref Text) == false)
            {
                // On rejection the Enter key action becomes None so Enter does not move to the
                // next cell; StartEdit sets MoveAcross again on the next edit.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // The value is written to the item during validation; the grid redraw and tree update
            // come afterwards in FlexGrid_AfterEdit.
            List<EdittingData> CellQuery = ItemInfo.SetValueString(Text, e.Col);

            OperationData operation = new OperationData();
            operation.EditorControl = this;
            foreach (EdittingData ed in CellQuery)
            {
                if (ed.IsEditting())
                {
                    operation.AddData(ed);
                }
            }

            // Only real changes are fired as a Paste event; rewriting the same value fires
            // nothing.
            if (0 < operation.Count)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.Paste, operation);
            }
        }

        /// <summary>
        /// FlexGridの再描画処理を停止します.
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Nesting counter so only the outermost call suspends the grid. Trace:
            // InitializeControl sets it to 1 and suspends, BuildForm raises it to 2, its end
            // lowers it to 1, UpdateForm does the same, and the final end resets it to 0 and
            // resumes drawing. A count at or below zero counts as not suspended.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                ++m_iSuspendCount;
            }
        }

        /// <summary>
        /// FlexGridの再描画処理を再開します.
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Above 1 the count is only lowered; at 1 or below it is reset to 0 and the grid's
            // EndUpdate is called, so an unmatched extra call also reaches the grid.
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// セル編集後のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // After any edit of an item cell the whole grid is redrawn and the tree notified,
            // whether or not validation accepted the value.
            if (IsValidityCell(e.Row, e.Col) == false)
            {
                return;
            }

            // 値の更新
            UpdateForm();

            // パーツエディタの編集状態を更新するために通知をおこないます。
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// セル編集後（FlexGrid上でEnter/Tabキーが押された場合の）のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving an edit reuses FlexGrid_AfterEdit, so it causes the same full redraw and
            // tree notification.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// カーソルを他のセルに移動する前に、移動元の行ヘッダーの書式を元に戻します。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // An old range outside the grid, such as negative indices when there was no previous
            // selection, is ignored.
            if ((0 > e.OldRange.TopRow) || (0 > e.OldRange.LeftCol) || ((FlexGrid.Rows.Count) < e.OldRange.TopRow + 1) || ((FlexGrid.Cols.Count) < e.OldRange.LeftCol + 1))
            {
                return;
            }
            
            // Rows 0 and 1 are the fixed header rows; only rows above them get their header font
            // reset, pairing with the bold italic set in FlexGrid_AfterSelChange so only the
            // current row's header stands out.
            if( 1 < e.OldRange.TopRow )
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// カーソルを他のセルに移動した後のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // New ranges outside the grid are ignored, as is every change while InitializeControl
            // is building rows.
            if ((0 > e.NewRange.TopRow) || (0 > e.NewRange.LeftCol) || ((FlexGrid.Rows.Count) < e.NewRange.TopRow + 1) || ((FlexGrid.Cols.Count) < e.NewRange.LeftCol + 1) || m_bInitialUpdate == true)
            {
                return;
            }

            if( 1 < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // A multi-row selection still gets the header font change but no guidance text.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return;
            }

            // Rows without UserData have no item behind them, so there is no description to show.
            if (FlexGrid.Rows[e.NewRange.TopRow].UserData == null)
            {
                return;
            }

            // Guidance is fired for every column except 5, through the static
            // EventTransfer.Instance rather than the stored m_EventTransferInstance.
            if (5 != e.NewRange.LeftCol)
            {
                EventTransfer.Instance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController[(int)FlexGrid.Rows[e.NewRange.TopRow].UserData].GetDescription(e.NewRange.LeftCol));
            }
        }

        /// <summary>
        /// キー入力時のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Keys in header cells or rows without an item are not filtered.
            if (IsValidityCell(e.Row, e.Col) == false)
            {
                return;
            }

            // Bell, backspace and carriage return always pass through unfiltered so editing and
            // committing keep working.
            if (e.KeyChar == '\x07' || e.KeyChar == '\x08' || e.KeyChar == '\x0d')
            {
                return;
            }

            NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];

            //[XBF仕様対応] 国内向け C Controller対応
            ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
            ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
            ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
            // Input type 2 cells whose item reports a device input type other than 0 accept every
            // key without radix filtering.
            if ((ItemInfo.GetInputType(e.Col) == 2) && 
                ItemInfo.GetDevInputType() != 0)
            {
                return;
            }

            // Non-digit keys are rejected in the Mode column and in decimal or octal columns; in
            // the remaining columns only a to f and A to F pass, so "b" is accepted and "G"
            // rejected.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.Col == (int)LinkRefreshItem.ClassIndex.Mode)
                {
                    e.Handled = true;
                    return;
                }

                if (e.Col == (int)LinkRefreshItem.ClassIndex.Mode || ItemInfo.GetRadix(e.Col) == (uint)LinkRefreshItem.RadixType.Deci)
                {
                    e.Handled = true;
                    return;
                }

                if (ItemInfo.GetRadix(e.Col) == (uint)LinkRefreshItem.RadixType.Octa)
                {
                    e.Handled = true;
                    return;
                }

                if (('a' > e.KeyChar || 'f' < e.KeyChar) && ('A' > e.KeyChar || 'F' < e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Digits pass everywhere except 8 and 9 in octal columns.
                if (ItemInfo.GetRadix(e.Col) == (uint)LinkRefreshItem.RadixType.Octa && '8' <= e.KeyChar && '9' >= e.KeyChar)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 入力が要求された文字が押された後のイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears every cell in the selection through ClearCellRange, which records the
            // change like any other edit.
            if (Keys.Delete == e.KeyCode)
            {
                ClearCellRange();
            }

            if (Keys.Apps == e.KeyCode)
            {
                // The Apps key opens the context menu at the bottom-left corner of the current
                // cell, converted from grid to screen coordinates.
                Rectangle Rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                Rect = FlexGrid.RectangleToScreen(Rect);
                Point Screen = new Point(Rect.Left, Rect.Bottom);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, Screen);
            }
        }

        /// <summary>
        /// マウスボタン アップのイベント。
        /// </summary>
        /// <param name="sender">コントロールオブジェクト。</param>
        /// <param name="e">イベント情報。</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click opens the context menu at the pointer position, converted from grid to
            // screen coordinates.
            if (MouseButtons.Right == e.Button)
            {
                Point Screen = FlexGrid.PointToScreen(new Point( e.X, e.Y));
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, Screen);
            }
        }

        /// <summary>
        /// 参照データのヘッダー部分のGridを構築します。
        /// </summary>
        private void BuildForm()
        {
            // Called once from InitializeControl; rows are appended, so calling it again would add
            // a second set of rows.
            FlexGrid_BeginUpdate();
            try
            {
                // Empty menus are assigned to the control and the grid so neither has built-in
                // menu items; the menu is requested from the owner through ShowContextMenu in the
                // mouse and key handlers.
                ContextMenu = new ContextMenu();
                FlexGrid.ContextMenu = new ContextMenu();

                FlexGrid.ShowButtons = ShowButtonsEnum.Always;
                // The headers are built before rows are added, so new item rows follow the two
                // fixed rows.
                BuildFixedGrid();
                for (int Index = 0; Index < m_ItemController.Count; Index++)
                {
                    // UserData stores the controller index and DispRow the grid index, linking
                    // both directions; with two fixed rows item 0 sits on grid row 2 and item 3 on
                    // row 5.
                    Row Row = FlexGrid.AddItem("");
                    Row.UserData = Index;

                    NetLinkRefreshItemInfo ItemInfo = m_ItemController[Index];
                    ItemInfo.DispRow = Row.Index;
                    //[XBF仕様対応] 国内向け C Controller対応
                    ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
                    ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
                    ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
                    // Input types 1 to 4 keep NonDefault and get no text here, UpdateForm fills
                    // them; type 6 becomes a ComboBox cell and all other types a TextBox cell,
                    // both with the item's current text; the state color switch in SetCellStyle
                    // has no case for ComboBox or TextBox.
                    for (int Col = 0; Col < 11; Col++)
                    {
                        // Cell作る
                        CellType CellType = CellType.NonDefault;
                        switch (ItemInfo.GetInputType(Col))
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                break;
                            case 6:
                                {
                                    CellType = CellType.ComboBox;
                                    string szText = "";
                                    ItemInfo.GetValueString(ref szText, Col);
                                    FlexGrid[ItemInfo.DispRow, Col] = szText;
                                }
                                break;
                            default:
                                {
                                    CellType = CellType.TextBox;
                                    string szText = "";
                                    ItemInfo.GetValueString(ref szText, Col);
                                    FlexGrid[ItemInfo.DispRow, Col] = szText;
                                }
                                break;
                        }
                        // style 変更
                        SetCellStyle(ItemInfo, ItemInfo.DispRow, Col, CellType, string.Empty);

                        // For input type 5, the cell at the Button column of this row gets the
                        // Arrow image centered on a masked background and is added to the merged
                        // ranges.
                        if (5 == ItemInfo.GetInputType(Col))
                        {
                            CellRange range = FlexGrid.GetCellRange(Row.Index, (int)LinkRefreshItem.ClassIndex.Button);
                            range.Image = ImageList.Images["Arrow"];
                            range.Style.ImageAlign = ImageAlignEnum.CenterCenter;
                            range.Style.BackColor = ColorDefine.BackColor_Mask;
                            FlexGrid.MergedRanges.Add(range);
                        }
                    }

                    // Border変更
                    Row.StyleNew.Border.Direction = BorderDirEnum.Both;
                    // Each item row gets the fixed border color on both sides, set on the row
                    // style.
                    Row.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;

                }
            }
            finally
            {
                // The finally block resumes redraw through the counter even if building a row
                // throws.
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// コントロール上の固定箇所を構築します。
        /// </summary>
        private void BuildFixedGrid()
        {
            // Header layout: column 0 spans both header rows; columns 1 to 4 and 6 to 10 each
            // share one top caption over individual second-row captions; column 5 spans both rows
            // with no caption. Remote head transfer mode changes only the two top captions.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            //1列目
            FlexGridMergeHeader( 0, 0, 1, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_TARGET));
            //1行目
            if (!m_bIsRemoteHeadDeviceTransfer)
            {
                FlexGridMergeHeader(0, 1, 0, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_NO));

            }
            else
            {
                FlexGridMergeHeader(0, 1, 0, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_NO_RD));
            }
            //2行目
            FlexGridMergeHeader(1, 1, 1, 1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_FOLDER));
            FlexGridMergeHeader(1, 2, 1, 2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_SOURCE));
            FlexGridMergeHeader(1, 3, 1, 3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_DISTINATION));
            FlexGridMergeHeader(1, 4, 1, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_END_CYCLE));

            //1行目
            FlexGridMergeHeader(0, 5, 1, 5, TextAlignEnum.CenterCenter, "");

            //1行目
            if (!m_bIsRemoteHeadDeviceTransfer)
            {
                FlexGridMergeHeader(0, 6, 0, 10, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_TRANSMISSION));

            }
            else
            {
                FlexGridMergeHeader(0, 6, 0, 10, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_TRANSMISSION_RD));
            }
            //2行目
            FlexGridMergeHeader(1, 6, 1, 6, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_FOLDER));
            FlexGridMergeHeader(1, 7, 1, 7, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_MECHA_LINK));
            FlexGridMergeHeader(1, 8, 1, 8, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_SOURCE));
            FlexGridMergeHeader(1, 9, 1, 9, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_REFRESH_DISTINATION));
            FlexGridMergeHeader(1, 10, 1, 10, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_LRF_END_CYCLE));
        }

        /// <summary>
        /// 参照データのヘッダー部分のGridを指定した座標から指定した座標で結合し、指定した文字に整形します。
        /// </summary>
        /// <param name="iRow1">結合するセル範囲の左上のRow位置。</param>
        /// <param name="iCol1">結合するセル範囲の左上のCol位置。</param>
        /// <param name="iRow2">結合するセル範囲の右下のRow位置。</param>
        /// <param name="iCol2">結合するセル範囲の右下のCol位置。</param>
        /// <param name="textAlign">文字列配置。</param>
        /// <param name="szCaption">表示する文字列。</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, String szCaption)
        {
            // The caption is written through the range before it is added to MergedRanges; with
            // Custom merging the range is drawn as one cell, and a one-cell range just gets its
            // caption and alignment.
            CellRange range = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            range.Data = szCaption;
            range.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(range);
        }

        /// <summary>
        /// コントロールを更新します。
        /// </summary>
        private void UpdateForm()
        {
            // Every grid row is visited; the header rows have no UserData and are skipped, and the
            // suspension keeps the grid from repainting after each cell.
            FlexGrid_BeginUpdate();
            try
            {
                foreach (Row row in FlexGrid.Rows)
                {
                    if (row.UserData != null)
                    {
                        UpdateFlexGridRow((int)row.UserData);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// FlexGridの指定行を更新します。
        /// </summary>
        /// <param name="iRowID">行番号。</param>
        private void UpdateFlexGridRow(int iRowID)
        {
            // Nine columns named by ClassIndex are rewritten; columns not listed keep what
            // BuildForm put there. Row visibility comes from the item's Visible, which is how rows
            // of the other type are hidden.
            NetLinkRefreshItemInfo ItemInfo = m_ItemController[iRowID];
            //[XBF仕様対応] 国内向け C Controller対応
            ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
            ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
            ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.Folder);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.Mode);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.Class);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.address);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.Repeat);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.rep2_folder);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.rep2_mode);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.rep2_class);
            UpdateFlexGridCell(ItemInfo, (int)LinkRefreshItem.ClassIndex.ending_cycle);
            FlexGrid.Rows[ItemInfo.DispRow].Visible = ItemInfo.Visible;
        }

        /// <summary>
        /// FlexGridの指定セルを更新します。
        /// </summary>
        /// <param name="ItemInfo">出力するアイテム情報。</param>
        /// <param name="iCol">出力するCol番号。</param>
        private void UpdateFlexGridCell(NetLinkRefreshItemInfo ItemInfo, int iCol)
        {
            // Cell更新
            CellType CellType = GetCellType(ItemInfo, ItemInfo.DispRow, iCol);
            // For each cell the style is chosen from the item's state first, then the text is
            // written, then the overridable combo hook runs.
            SetCellStyle(ItemInfo, ItemInfo.DispRow, iCol, CellType, string.Empty);

            string szText = "";
            ItemInfo.GetValueString(ref szText, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szText;

            // The base hook does nothing; derived classes override it to change combo contents
            // after the text has been set.
            ChangeComboBoxCellStyle(ref FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// コンボボックスの中に挿入する文字列を変更します。
        /// </summary>
        /// <param name="flexGrid">FlexGridのオブジェクト。</param>
        /// <param name="iRow">行位置。</param>
        /// <param name="iCol">列位置。</param>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            //CC-Link(新)の機能選択（CC Link IE Field Basic）対応により追加.
            //コンボボックスの中に挿入する文字列を変更したい場合、各クラスで実装してください.
            return;
        }

        /// <summary>
        /// 指定したCellのスタイルを変更します。
        /// </summary>
        /// <param name="info">対象とするアイテム情報。</param>
        /// <param name="iRow">行番号。</param>
        /// <param name="iCol">列番号。</param>
        /// <param name="wCellType">セルの状態。</param>
        /// <param name="comboList">セルのコンボボックス文字列。</param>
        private void SetCellStyle(NetLinkRefreshItemInfo info, int iRow, int iCol, CellType wCellType, string comboList)
        {
            // The input type selects both the combo source and the alignment and background below.
            ushort type = info.GetInputType(iCol);

            //[XBF仕様対応] 国内向け C Controller対応
            //「転送を行うモジュール」の更新が「デバイス」タイプを使用しているため
            //更新が必要の時は、ComboListを更新する
            string szCombo = comboList;
            // When the caller passes no list, which every caller here does with string.Empty, the
            // list comes from the item for types 3, 2 and 1; other types keep an empty list.
            if (string.IsNullOrEmpty(szCombo))
            {
                if (type == 3)
                {
                    szCombo = info.NetDevComboSelection;
                }
                else if (type == 2)
                {
                    szCombo = info.CpuDevComboSelection();
                }
                else if (type == 1)
                {
                    szCombo = info.RefreshComboSelection();
                }
            }

            //[XBF仕様対応] 国内向け C Controller対応
            //Combo用の表示文字列を作成
            string szKey = type.ToString() + "\t" + wCellType.ToString() + "\t" + szCombo;

            // キャッシュに存在する場合は、そのスタイルが表示されます。
            if (FlexGrid.Styles.Contains(szKey))
            {
                // Styles are cached in the grid's style collection under a key joining input type,
                // cell type and combo list with tabs, such as "3\tError\t" followed by the list;
                // cells with the same three values share one style, and a changed list produces a
                // new one.
                FlexGrid.SetCellStyle(iRow, iCol, FlexGrid.Styles[szKey]);
                return;
            }

            // A new style is configured only here, once per key; later calls with the same key
            // reuse it unchanged.
            CellStyle style = FlexGrid.Styles.Add(szKey);
            switch (type)
            {
                // Type 0 and any unlisted type are centered on the control background; the state
                // switch below replaces that background for all four state types, so it remains
                // only for ComboBox and TextBox cells.
                case 0:
                default:
                    style.DataType = typeof(System.String);
                    style.TextAlign = TextAlignEnum.CenterCenter;
                    style.BackColor = ColorDefine.BackColor_Control;
                    break;

                // Types 3, 2 and 1 attach the combo list and align left.
                case 3:
                case 2:
                    style.ComboList = szCombo;
                    style.DataType = typeof(System.String);
                    style.TextAlign = TextAlignEnum.LeftCenter;
                    break;

                case 1:
                    style.ComboList = szCombo;
                    style.DataType = typeof(System.String);
                    style.TextAlign = TextAlignEnum.LeftCenter;
                    break;

                // Type 4 has no combo list and is right aligned.
                case 4:
                    style.DataType = typeof(System.String);
                    style.TextAlign = TextAlignEnum.RightCenter;
                    break;
                
                case 6:
                    style.DataType = typeof(System.String);
                    style.TextAlign = TextAlignEnum.LeftCenter;
                    style.BackColor = ColorDefine.BackColor_Control;
                    break;
            }

            // The state colors are applied after the type settings, so they override any
            // background chosen above.
            switch (wCellType)
            {
                case CellType.Default:
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case CellType.NonDefault:
                    style.ForeColor = ColorDefine.ForeColor_Default;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case CellType.Error:
                    style.ForeColor = ColorDefine.ForeColor_Error;
                    style.BackColor = ColorDefine.BackColor_Error;
                    break;
                case CellType.Readonly:
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Mask;
                    break;
            }

            // The style is applied to the item's display row, the same row the cache path uses
            // through iRow.
            FlexGrid.SetCellStyle(info.DispRow, iCol, style);
        }

        /// <summary>
        /// 指定した値の入力状態を取得します。
        /// </summary>
        /// <param name="ItemInfo">出力するアイテム情報。</param>
        /// <param name="iCol">出力するCol番号。</param>
        /// <param name="iRow">値の入力状態。</param>
        /// <returns>値の入力状態を返します。</returns>
        private CellType GetCellType(NetLinkRefreshItemInfo ItemInfo, int iRow, int iCol)
        {
            // Checks run in order, so an error wins over read-only: a read-only cell with an error
            // shows the error colors. An item whose IsDefaultValue(iCol, null) returns true gets
            // NonDefault, any other cell Default.
            CellType wCellType = CellType.Default;
            if (ItemInfo.IsError(iCol))
            {
                wCellType = CellType.Error;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = CellType.Readonly;
            }
            else if (ItemInfo.IsDefaultValue(iCol, null))
            {
                wCellType = CellType.NonDefault;
            }

            return wCellType;
        }

        /// <summary>
        /// CellRangeに含まれるアイテムのCellのテキストを空にします。
        /// </summary>
        private void ClearCellRange()
        {
            // Every row in the selection is visited, visible or not; each item clears columns c1
            // to c2 and returns records of what changed.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            CellRange selectRange = FlexGrid.Selection;

            for (int Row = selectRange.r1; Row <= selectRange.r2; Row++)
            {
                NetLinkRefreshItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[Row].UserData];
                //[XBF仕様対応] 国内向け C Controller対応
                ItemInfo.IsRemoteHeadDeviceTransfer = m_bIsRemoteHeadDeviceTransfer;         // FWD-3126
                ItemInfo.IsCCIEFBasicRefreshSetting = m_bIsCCIEFBasicRefreshSetting;
                ItemInfo.IsHideOtherTypeRow = m_bHideOtherTypeRow;

                foreach (EdittingData ed in ItemInfo.ClearValue_Range(selectRange.c1, selectRange.c2))
                {
                    if (ed.IsEditting())
                    {
                        operation.AddData(ed);
                    }
                }
            }

            // Redraw and events happen only when at least one cell actually changed; clearing
            // already empty cells does nothing visible.
            if (0 < operation.Count)
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.Paste, operation);

                // パーツエディタの編集状態を更新するために通知をおこないます。
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 有効なCellかを返します。
        /// </summary>
        /// <param name="iRow">行番号。</param>
        /// <param name="iCol">列番号。</param>
        /// <returns>有効であればTrueを返します。</returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // Fixed header rows and columns, and rows without an item index, are not treated as
            // editable cells.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {
                return false;
            }
            if (FlexGrid.Rows[iRow].UserData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 局間情報の拡張情報が更新された場合の呼び出しです.
        /// </summary>
        /// <param name="args">通知情報。</param>
        public void UpdateLinkPointExtend(ParamEventArgs args)
        {
            // Handed to the controller without a redraw here.
            m_ItemController.UpdateLinkPointExtend(args);
        }

        /// <summary>
        /// 使用されているリソースに、マネージ コードとアンマネージ コードのどちらをクリーンアップする必要があるかを指定します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。アンマネージ リソースだけを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ImageList created with it in InitializeComponent, so it is
            // disposed with the control on managed disposal before the base class disposes the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
