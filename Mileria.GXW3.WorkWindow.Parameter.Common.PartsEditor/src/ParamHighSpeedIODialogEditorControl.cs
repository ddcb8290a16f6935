/*
 * Hosts a channel parts editor inside a modal settings dialog for one high-speed I/O function,
 * chosen by the item ID given to the five-argument InitializeControl. Setup connects to the
 * parameter data, builds the group list and the tree, creates the parts editor and registers its
 * event handlers under the pair of data element ID and item ID. ShowSubWindow snapshots every item
 * through SetCancelData, shows the dialog, and on any result but OK writes the snapshot back. For
 * the high-speed counter item, one group is hidden from the list, tree and search according to the
 * counter method value m_dwEditValue, and SwitchingHighSpeedCounter rebuilds all three when that
 * value changes. Terminate releases the dialog, the parts editor, the events and the pinned handle
 * that setup created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Dialog-side editor control that adapts the inherited dialog layout to one high-speed I/O
    /// function. The parts editor stored in m_BaseEditorCtrl is cast to IBaseChannelEditorControl,
    /// ChannelParameterControl or IBaseEditorControl, depending on the call, so the object created
    /// in PreparePartsEditors must support all three. Most members here either forward to that
    /// editor or rebuild the group tree around it.
    /// </summary>
    public class ParamHighSpeedIODialogEditorControl : HighSpeedIODialogEditor_DialogEditControl, IChannelPartsEditorControl, IPartsEditorDialogControlFXV, IPartsEditorControl
    {
        //----------------------------
        // グループ配列
        //----------------------------
        private const int NoGroupArray = 0;

        //----------------------------
        // 第1グループ配列
        //----------------------------
        private const int No1GroupArrayIdx = 0;

        //----------------------------
        // 編集情報RawBinaryクラス
        //----------------------------
        private const int NoEditInfoList = 0;

        //----------------------------
        // 第1編集情報RawBinaryクラス
        //----------------------------
        private const int No1EditInfoClassIdx = 0;

        //----------------------------
        // 境界値最小読込(現在値取得実施済み)
        //----------------------------
        private const int IndexOfTextBoundaryValue = 0;

        //----------------------------
        // TVPNo1
        //----------------------------
        private const int TVPNo1Idx = 0;

        #region 割込起動/PWMΔ考慮設定/パルス幅測定/位置決め 定数
        //----------------------------
        // 割込カウンタID
        //----------------------------
        protected const UInt32 ItemIDGenInterPulseCatch = 11001;
        //----------------------------
        // 高速カウンタID
        //----------------------------
        protected const UInt32 ItemIDHighSpeedCounter = 12001;
        //----------------------------
        // 単発パルス測定ID
        //----------------------------
        protected const UInt32 ItemIDIPulseWidthMeas = 13001;
        //----------------------------
        // 位置決めID
        //----------------------------
        protected const UInt32 ItemIDPositioning = 21001;
        //----------------------------
        // 可変パルス測定ID
        //----------------------------
        protected const UInt32 ItemIDOPulseWidthMeas = 22001;
        //----------------------------
        // 割込起動CPU/PID設定ID
        //----------------------------
        protected const UInt32 ItemIDCPUPIDSetting = 13101;
        #endregion

        #region 高速カウンタ 定数
        //-----------------------------
        // 高速カウンタ方式指定ノードID
        //-----------------------------
        private const UInt32 HSCounterSpecMethodNodeID = 14809;
        //-----------------------------
        // 高速カウンタグループ開始index
        //-----------------------------
        private const int HSCounterStandardIdx = 0;
        /// <summary>
        /// Position in m_stGroupArray that HSCounterInitialize activates when the counter method
        /// value is not 0; HSCounterStandardIdx (0) is used when the value is 0. The position
        /// counts entries after CreateGroupInfo has removed the hidden group, not the raw group
        /// list.
        /// </summary>
        private const int HSLongCounterIdx = 9;
        #endregion

        #region グループ 定数
        //-----------------------------
        // 画面のないグループID取得用 / 周期外割込(高速カウンタの時の定義値(-1))
        //-----------------------------
        private const UInt16 NoGroupID = UInt16.MaxValue;
        //---------------------
        //  高速カウンタ方式
        //---------------------
        private const UInt32 Standard = 0;
        /// <summary>
        /// Group hidden from the counter tree, list and search when the method value is not 0; for
        /// example, a value of 1 hides group 1. DisplayParameterData also shows both sub-dialog
        /// buttons only while this group or LongCounterGroupID is shown.
        /// </summary>
        private const UInt32 StandardGroupID = 1;
        /// <summary>
        /// Group hidden when the counter method value is 0. While it is the active group, the four
        /// input-format menu methods use the unsuffixed ModInterpolateString and ModInterpolateDot
        /// menu types.
        /// </summary>
        private const UInt32 LongCounterGroupID = 6;
        //---------------------
        //  ハイスピードカウンタ方式
        //---------------------
        private const UInt32 HSCounterOtherGroupID = 5;
        //---------------------
        //  サーボ起動方式
        //---------------------
        private const UInt32 PosBaseSetGroupID = 1;
        #endregion

        #region メンバ変数
        /// <summary>
        /// Function ID that the five-argument InitializeControl stores before anything else runs.
        /// It selects the button layout and the counter or positioning branches, and it forms part
        /// of every lookup key and event key, so it must not change after setup.
        /// </summary>
        protected UInt32 m_iItemID;                                     // 機能別ハイスピードI/O設定（ダイアログ表示）項目識別ID

        /// <summary>
        /// Pending-edit flag returned by IsModified. RestoreDefaultValue and OnOKButton set it,
        /// ApplyEditValue clears it, and a cancelled dialog puts back the value saved by
        /// SetCancelData.
        /// </summary>
        bool m_bModified;                                               // データ編集フラグ
        /// <summary>
        /// Modal dialog that hosts this control. InitializeControl creates it whether or not
        /// Initialize succeeds, ShowSubWindow shows and hides it, OnOKButton sets its DialogResult,
        /// and Terminate disposes it.
        /// </summary>
        private ParamHighSpeedSettingDialog m_highspeedSettingDialog = null;

        /// <summary>
        /// Filled by EntityAccessor.GetModuleKindStr inside either CreateGroupInfo overload.
        /// Together with m_szStationKind and the item ID it forms the key string for group and
        /// parts-editor lookups, so a key built before CreateGroupInfo has run still holds whatever
        /// these fields held at that time.
        /// </summary>
        string m_szUnitKind = "";                                       // ユニット種別
        /// <summary>
        /// Second part of the lookup key, filled by the same call as m_szUnitKind and concatenated
        /// right after it with no separator.
        /// </summary>
        string m_szStationKind = "";                                    // ユニット局種別

        /// <summary>
        /// Counter method value. HSCounterInitialize reads it from the item with node
        /// HSCounterSpecMethodNodeID, and SwitchingHighSpeedCounter replaces it. A value of 0
        /// selects group index 0 and sub-dialog function 2; any other value selects index 9 and
        /// function 3.
        /// </summary>
        UInt32 m_dwEditValue;                                           // 編集した機能の【機能選択】の編集データ

        /// <summary>
        /// Copy of m_bModified taken by SetCancelData, written back to m_bModified when the dialog
        /// closes with any result other than OK.
        /// </summary>
        bool m_bModifiedForCancel;                                      // キャンセル時のデータ編集フラグ
        /// <summary>
        /// The parts editor captured by SetCancelData. The cancel path calls DoCancel, the
        /// dependent-item updates and UpdateGrid on it.
        /// </summary>
        ChannelParameterControl m_PartsEditorForCancel = null;          // キャンセル時のパーツエディタのインスタンス
        /// <summary>
        /// Item list captured by SetCancelData. Its entries are reference objects, so the cancel
        /// loop in ShowSubWindow writes the saved values back into the editor's items through them.
        /// </summary>
        List<ParameterChannelItemInfo> m_ItemControllerForCancel;       // キャンセル時のパーツ情報
        /// <summary>
        /// Saved edit values, one entry per item at the same index as m_ItemControllerForCancel.
        /// Each entry is a boxed UInt32, String or Int32 according to the item type, or null for
        /// types that are not restored.
        /// </summary>
        List<object> m_EditValueListForCancel = new List<object>();     // キャンセル時のパーツの編集値
        /// <summary>
        /// Saved ItemValid flags, one per item and at the same index. ShowSubWindow writes them
        /// back only for the positioning and high-speed counter item IDs.
        /// </summary>
        List<bool> m_ValidValueListForCancel = new List<bool>();        // キャンセル時のパーツの有効フラグ
        /// <summary>
        /// Saved ItemError flags, boxed as bool, or null at the same indexes where the edit value
        /// is null.
        /// </summary>
        List<object> m_ErrorInfoListForCancel = new List<object>();     // キャンセル時のエラー情報

        bool[] m_bDialogRepeatFlg = new bool[6];                        // TBLコメント出力有無

        /// <summary>
        /// I/O check object that OnSubDialogShowButton passes to the parts editor. The two-argument
        /// ShowSubWindow replaces the initial empty instance with the caller's instance.
        /// </summary>
        IOCheckMap m_IOCheckLibrary = new IOCheckMap();                 // IOチェッカー        

        /// <summary>
        /// Normal GC handle on the parts editor, allocated in PreparePartsEditors and freed in
        /// Terminate. Calling Free on a handle that was never allocated throws
        /// InvalidOperationException, so Terminate expects PreparePartsEditors to have reached the
        /// allocation.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_GCHandle;

        /// <summary>
        /// Designer component container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region プロパティ

        /// <summary>
        /// Group ID whose items Search leaves out of the results. The constructor sets it to 0, and
        /// the two-argument CreateGroupInfo overload replaces it with the group it hides (1 or 6).
        /// </summary>
        private uint m_dwNoDisplayGroupID;

        /// <summary>
        /// Exposes the function ID stored by InitializeControl; read-only because the events and
        /// lookup keys depend on it.
        /// </summary>
        public UInt32 ItemId
        {
            get { return m_iItemID; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamHighSpeedIODialogEditorControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // With 0 here, Search leaves out only items whose group ID is 0 until the counter path
            // calls the two-argument CreateGroupInfo.
            m_dwNoDisplayGroupID = 0;

        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        /// <param name="llElementID">элемент</param>
        /// <param name="szChildElementName">элемент</param>
        /// <param name="wGroupID">グループID。0ならばパラメータグループ全体を表示</param>
        /// <returns>true:OK false:NG</returns>
        public Boolean InitializeControl(UInt64 llElementID, String szChildElementName, UInt16 wGroupID, UInt16 wCategoryID, UInt32 wItemID)
        {
            // Holds the result of Initialize; the dialog and the buttons below are set up even
            // when Initialize returns false.
            bool bResult = false;

            // Stored before Initialize because Initialize, CreateGroupInfo and PreparePartsEditors
            // all branch on m_iItemID or build keys from it.
            m_iItemID = wItemID;
            // On failure setup still continues, so m_highspeedSettingDialog is never null
            // afterwards; ShowSubWindow and OnOKButton use it without a null check.
            bResult = this.Initialize(llElementID);
            // The dialog is given this control and the item ID; it is the window that
            // ShowSubWindow later shows modally.
            m_highspeedSettingDialog = new ParamHighSpeedSettingDialog(this, m_iItemID);

            // Button layout by item ID: 11001 and 13001 show only the info button; 12001 shows the
            // info and counter buttons; 21001 shows the info and positioning buttons; 22001 shows
            // only a positioning button; any other ID hides both. Each Tag holds the string ID as
            // uint, and these are the values OnSubDialogShowButton compares against.
            if (ParamHighSpeedIODialogEditorControl.ItemIDGenInterPulseCatch == wItemID ||
                 ParamHighSpeedIODialogEditorControl.ItemIDIPulseWidthMeas == wItemID)
            {
                this.SubDialogButton1.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_);
                this.SubDialogButton1.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_;
                this.SubDialogButton2.Visible = false;
            }
            else if (ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == wItemID)
            {
                // Both counter buttons are labelled here, but DisplayParameterData hides them
                // unless group 1 or 6 is the group being shown.
                this.SubDialogButton1.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_);
                this.SubDialogButton2.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_COUNTER);
                this.SubDialogButton1.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_;
                this.SubDialogButton2.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_COUNTER;
            }
            else if (ParamHighSpeedIODialogEditorControl.ItemIDPositioning == wItemID)
            {
                // The positioning button is labelled here; DisplayParameterData shows it only
                // while group PosBaseSetGroupID (1) is displayed.
                this.SubDialogButton1.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_);
                this.SubDialogButton2.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_POSITIONING);
                this.SubDialogButton1.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_;
                this.SubDialogButton2.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_POSITIONING;
            }
            else if (ParamHighSpeedIODialogEditorControl.ItemIDOPulseWidthMeas == wItemID)
            {
                // Button 1 carries the positioning title and tag, so OnSubDialogShowButton maps a
                // click on it to function 1 rather than 0.
                this.SubDialogButton1.Text = StringResource.Instance.GetString(GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_POSITIONING);
                this.SubDialogButton1.Tag = (uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_POSITIONING;
                this.SubDialogButton2.Visible = false;
            }
            else
            {
                // ボタン非表示
                this.SubDialogButton1.Visible = false;
                // Item IDs outside the five known ones get no sub-dialog buttons.
                this.SubDialogButton2.Visible = false;
            }

            // Returns only the result of Initialize; the button setup above cannot fail.
            return bResult;
        }

        /// <summary>
        /// 印刷プレビュー表示向けにプリントドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">外部から変更された場合は元に戻すのがサブエディタの責任なので注意が必要</param>
        /// <param name="ParentControl">変更する必要がない場合は無視すればいい</param>
        /// <returns>プリントドキュメント</returns>
        public System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // No print document is built for this editor; callers get null.
            return null;
        }

        /// <summary>
        /// 印刷プレビュー表示向けにプリントドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">外部から変更された場合は元に戻すのがサブエディタの責任なので注意が必要</param>
        /// <param name="ParentControl">変更する必要がない場合は無視すればいい</param>
        /// <returns>プリントドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as GetLinkEditorPrintDocument: no print document, the result is null.
            return null;
        }

        #endregion

        #region パーツエディタページで使用するパブリック メソッド

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        /// <param name="llDataElementID">Data Element ID</param>
        /// <returns>true 
        /// 初期化に成功した時;
        /// false 
        /// 初期化に失敗した時</returns>
        public override bool Initialize(UInt64 llDataElementID)
        {
            // Stored first because the event registrations, ClearEvent and the checks all key on
            // m_llDataElementID.
            this.m_llDataElementID = llDataElementID;

            // The high-speed counter item takes a separate path, because its group list depends on
            // a value that must first be read from the parts editor.
            if (ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == m_iItemID)
            {
                return HSCounterInitialize(llDataElementID);
            }

            // Non-counter order: group list, group tree, parts editor, active group, group data.
            // DisplayParameterData needs both the editor and m_stActiveGroup, so it must come
            // last.
            if (!CreateGroupInfo(llDataElementID))
            {
                return false;
            }

            // グループTreeViewの表示
            if (!DisplayParameterGroup())
            {
                return false;
            }

            // パーツエディタの準備
            if (!PreparePartsEditors(llDataElementID))
            {
                return false;
            }

            // 画面を開いた時最初に表示する
            if (0 < m_stGroupArray.Count)
            {
                this.m_stActiveGroup = m_stGroupArray[NoGroupArray];
            }
            else
            {
                return false;
            }

            // グループ内容の表示
            if (!DisplayParameterData(this.m_stActiveGroup.wGroupID))
            {
                return false;
            }

            //パラメータグループTreeViewを整形する
            this.CustomizeParamTreeView();    //画面表示時にトレビューが２行の水平ｽｸﾛｰﾙﾊﾞｰが現れる問題を回避

            // Set status of parameter tree
            this.UpdateParameterTreeStatus();

            // Reached only when every step succeeded.
            return true;
        }

        /// <summary>
        /// 高速カウンタ方式設定の初期処理
        /// </summary>
        /// <param name="llDataElementID">DataElementID</param>
        /// <returns>true 
        /// 初期化成功時;
        /// false 
        /// 初期化失敗時</returns>
        private bool HSCounterInitialize(UInt64 llDataElementID)
        {
            // Stored here as well, because this method is also reached without going through the
            // assignment in Initialize.
            this.m_llDataElementID = llDataElementID;

            // パーツエディタの準備
            if (!PreparePartsEditors(llDataElementID))
            {
                return false;
            }

            // 現在の【高速カウンタ方式】の編集データを取得
            List<ParameterChannelItemInfo> infoList = ((ChannelParameterControl)m_BaseEditorCtrl).GetParameterItemController();
            if (0 == infoList.Count)
            {
                return false;
            }
            // Find returns null when no item has node HSCounterSpecMethodNodeID; m_dwEditValue
            // then keeps its previous value, which is 0 on a first run.
            ParameterChannelItemInfo stItem = infoList.Find(ItemInfo => ItemInfo.NodeID == HSCounterSpecMethodNodeID);
            if (null != stItem)
            {
                m_dwEditValue = stItem.GetEditValueUInt();
            }

            // Builds the list with the group chosen by the method value removed. For example, a
            // value of 0 removes group 6, and a value of 1 removes group 1.
            if (!CreateGroupInfo(llDataElementID, m_dwEditValue))
            {
                return false;
            }

            // グループTreeViewの表示
            if (!RefreshParameterGroup(m_dwEditValue))
            {
                return false;
            }

            // 画面を開いた時最初に表示する
            int iGroupArrayIdx;
            // Example: a value of 0 activates entry 0 of the filtered list; a value of 1 activates
            // entry 9.
            if (0 == m_dwEditValue)
            {
                iGroupArrayIdx = HSCounterStandardIdx;
            }
            else
            {
                iGroupArrayIdx = HSLongCounterIdx;
            }

            // A non-empty list is required before indexing, otherwise setup fails.
            if (0 < m_stGroupArray.Count)
            {
                this.m_stActiveGroup = m_stGroupArray[iGroupArrayIdx];
            }
            else
            {
                return false;
            }

            // グループ内容の表示
            if (!DisplayParameterData(this.m_stActiveGroup.wGroupID))
            {
                return false;
            }

            //パラメータグループTreeViewを整形する
            this.CustomizeParamTreeView();    //画面表示時にトレビューが２行の水平ｽｸﾛｰﾙﾊﾞｰが現れる問題を回避

            // Set status of parameter tree
            this.UpdateParameterTreeStatus();

            // Success only after every step above has completed.
            return true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns>終了値</returns>
        public override int Terminate()
        {
            //-----------------------
            // サブダイアログの終了処理
            //-----------------------
            if (m_highspeedSettingDialog != null)
            {
                // The dialog that hosts this control is released first, then the parts editor.
                m_highspeedSettingDialog.Dispose();
                m_highspeedSettingDialog = null;
            }

            //-----------------------
            // パーツエディタ接続クラス終了処理
            //-----------------------
            ((IBaseEditorControl)m_BaseEditorCtrl).TerminateControl();

            //-----------------------
            // パーツエディタ本体の終了処理
            //-----------------------
            m_BaseEditorCtrl.Dispose();
            // Cleared so that later calls that check m_BaseEditorCtrl for null see that the editor
            // is gone.
            m_BaseEditorCtrl = null;

            //-----------------------
            // イベント削除
            //-----------------------
            ClearEvent();

            //-----------------------
            // 各データ保管クラスの削除
            //-----------------------
            this.FlexGrid_PosCtrl.Controls.Clear();
            FlexGrid_PosCtrl.Dispose();
            // Releases the handle pinned in PreparePartsEditors.
            m_GCHandle.Free();

            // Reports success in every case; none of the steps above report failure.
            return (int)EnumPEditorTerminate.SUCCESS;
        }

        /// <summary>
        /// ハンドラ登録解除処理
        /// </summary>
        protected override void ClearEvent()
        {
            // Clears only the handlers keyed by this element ID and this item ID.
            m_EventTransferInstance.ClearSubEvent(m_llDataElementID, m_iItemID);
        }

        /// <summary>
        /// パーツエディタ準備
        /// </summary>
        /// <param name="llDataElementID">パーツエディタで利用するElement ID</param>
        /// <returns>true 
        /// パーツエディタの準備に成功した時;
        /// false 
        /// パーツエディタの準備に失敗した時(m_BaseEditorCtrlで使用するインスタンスの作成に失敗した時)</returns>
        protected override bool PreparePartsEditors(UInt64 llDataElementID)
        {
            // A new accessor is connected on each call; if the connection fails, no editor is
            // created.
            ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();
            if (!ParamAccessor.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            List<ST_PARTSEDITOR_INFO> wPartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();
            // Lookup key is unit kind + station kind + item ID, for example U + S + "12001".
            // Unlike CreateGroupInfo, this key never gets an "Add" prefix.
            if (!ParamAccessor.GetBuiltInUnitPartsEditorInfo(ref wPartsEditorInfo, m_szUnitKind + m_szStationKind + m_iItemID.ToString(), 0))
            {
                return false;
            }
            // At least one entry is required; only the first entry is used.
            if (0 == wPartsEditorInfo.Count)
            {
                return false;
            }
            // The entry is read into a local, changed by reference, and stored back, so the list
            // holds the changed value when CreatePartsEditorObject reads it.
            ST_PARTSEDITOR_INFO stInfo = wPartsEditorInfo[0];
            ChangeToPrintBaseEditorClassName(ref stInfo);
            wPartsEditorInfo[0] = stInfo;
            this.m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(wPartsEditorInfo[0], m_EventTransferInstance);
            if (this.m_BaseEditorCtrl == null)
            {
                // A null editor means nothing was hosted or registered, and the method returns
                // false.
                return false;
            }

            // Keeps a GC handle on the editor until Terminate frees it.
            m_GCHandle = GCHandle.Alloc(this.m_BaseEditorCtrl);

            // The editor is hosted in FlexGrid_PosCtrl; Terminate clears and disposes that panel.
            this.FlexGrid_PosCtrl.Controls.Add(this.m_BaseEditorCtrl);
            this.m_BaseEditorCtrl.Visible = true;
            this.ActiveControl = this.m_BaseEditorCtrl;

            // イベントを設定
            m_EventTransferInstance.AddEventLibrary(llDataElementID, m_iItemID);
            m_EventTransferInstance.AddNotifyNode(llDataElementID, m_iItemID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID, m_iItemID);

            //入力確認/出力確認用のイベントライブラリを追加
            m_EventTransferInstance.AddEventLibrary(llDataElementID, Convert.ToUInt32(FunctionID.InputConfirmFunID));
            m_EventTransferInstance.AddEventLibrary(llDataElementID, Convert.ToUInt32(FunctionID.OutputConfirmFunID));
            //高速カウンタ方式/ハイスピードカウンタ方式切換用のイベントライブラリを追加
            m_EventTransferInstance.AddEventLibrary(llDataElementID, Convert.ToUInt32(FunctionID.HSCounterFunID));
            m_EventTransferInstance.AddEventLibrary(llDataElementID, Convert.ToUInt32(FunctionID.HSLongCounterFunID));

            // Event登録
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.ChangeTreeSelection, new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.ShowContextMenu, new EventFuncPoint(this.ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.ClearOperationData, new EventFuncVoid(ClearOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
            m_EventTransferInstance.SetEvent(llDataElementID, m_iItemID, EventType.SwitchingHighSpeedCounter, new EventFuncUInt32(SwitchingHighSpeedCounter));

            // 「H/Wマッピングー補助I/O」「論理機能設定」で使用するイベントはイベントライブラリに追加しない

            // パーツエディタのイベント初期化
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            // Lets the editor use this control for its dialog context menu.
            BaseEditorCtrl.SetDialogContexMenu(this);
            return BaseEditorCtrl.InitializeControl(llDataElementID, Convert.ToString(m_iItemID));
        }

        /// <summary>
        /// 画面サイズ変更通知
        /// </summary>
        private void Control_Resized(object sender, EventArgs e)
        {
            // Casting a null reference with `as`-free syntax yields null without an exception, so
            // the null check that follows still protects the call.
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            if (null != this.m_BaseEditorCtrl)
            {
                // Refits the editor's columns for the currently active group after every size
                // change.
                BaseEditorCtrl.FixColWidth(this.m_stActiveGroup.wGroupID);
            }
        }

        #endregion

        #region パーツエディタでのメソッド

        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <param name="wGroupID"></param>
        /// <param name="wCategoryID"></param>
        /// <returns></returns>
        public bool InitializeControl(UInt64 llElementID, String szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // Four-argument overload from the parts-editor interface; it does nothing and reports
            // success, while the five-argument overload does the real setup.
            return true;
        }

        /// <summary>
        /// 初期値を格納する処理
        /// </summary>
        /// <param name="OperationData">初期化されたデータを追加するクラス</param>
        /// <returns>常に true</returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // Resets every item of the editor to its default value and gathers the changes for
            // undo.
            ChannelParameterControl BaseEditorCtrl = (ChannelParameterControl)m_BaseEditorCtrl;
            ParameterChannelItemController ItemController = BaseEditorCtrl.GetParameterItemController();

            foreach (ParameterChannelItemInfo ItemInfo in ItemController)
            {
                // Checked before the reset, so the flag is set only if at least one item was not
                // already at its default. This method never clears the flag.
                if (!ItemInfo.IsDefaultValue())
                {
                    this.m_bModified = true;
                }

                // Only items whose reset produced an actual edit are added to OperationData.
                EdittingData EditData = ItemInfo.RestoreDefaultValue();
                if (EditData.IsEditting())
                {
                    OperationData.AddData(EditData);
                }

                // After a reset every item counts as valid and free of errors, whatever it was
                // before.
                ItemInfo.ItemValid = true;
                ItemInfo.ItemError = false;
            }

            // Recomputes the items that depend on other items (variable, unit, multi-valid, combo
            // and current-value items) after all values are reset, then redraws.
            ItemController.ChangeValiableItem();
            ItemController.ChangeUnitItem();
            ItemController.ChangeMultiValidItem();
            ItemController.ChangeComboInfo();
            ItemController.ChangeCurValItem();
            BaseEditorCtrl.DoDefaultSubWindow();
            BaseEditorCtrl.UpdateGrid();

            // Notifies this item's UpdateData handlers after the grid has been refreshed.
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llDataElementID, this.m_iItemID, EventType.UpdateData, 0);

            // Always true, as the summary states.
            return true;
        }

        /// <summary>
        /// ファイルを開いた時・ダウンロードした時などの編集値の適用処理
        /// </summary>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool ApplyEditValue()
        {
            // Only a successful apply discards the undo history and the pending-edit flag.
            bool bRes = ((IBaseChannelEditorControl)m_BaseEditorCtrl).ApplyEditValue();
            if (bRes)
            {
                // 変更をなかったことにする
                this.m_UndoInfoCtrl.ClearAllData();
                this.m_bModified = false;
            }

            return bRes;
        }

        /// <summary>
        /// システム反映時に行われる入力値のチェック
        /// </summary>
        /// <param name="bCheckOnly">システム反映時はfalse。保存時は?</param>
        /// <param name="Checker">チェッカーへのアクセサ</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Starts true and becomes false at the first failed check; later items are still
            // checked.
            bool bRes = true;
            // Node IDs whose multiple-parameter check has already run, so that check happens once
            // per node.
            Dictionary<UInt32, UInt32> CheckInfo = new Dictionary<UInt32, uint>();

            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            ChannelParameterControl ParamController = (ChannelParameterControl)m_BaseEditorCtrl;
            ParameterChannelItemController ItemController = ParamController.GetParameterItemController();

            // 入力値チェックが行われていないかチェック
            if (!ParamController.GetParameterItemController().GetItemDictionary().CheckAll())
            {
                return false;
            }

            // Earlier checker results are cleared only when the unit kind contains "HighSpeedIO";
            // otherwise the error check below also sees errors that were already recorded.
            if (m_szUnitKind.Contains("HighSpeedIO"))
            {
                Checker.ClearResults();
            }
            // Only valid items that are neither None nor Grid are checked and get their error
            // flags updated.
            List<ParameterChannelItemInfo> CheckItemInfoList = new List<ParameterChannelItemInfo>();
            foreach (ParameterChannelItemInfo ItemInfo in ItemController)
            {
                if (ParameterChannelItemInfo.DevItem.None != ItemInfo.ItemType &&
                    ItemInfo.ItemValid && ParameterChannelItemInfo.DevItem.Grid != ItemInfo.ItemType)
                {
                    CheckItemInfoList.Add(ItemInfo);
                }
            }

            // チェック関数内で使用しているInfoCollectionでエラー出力情報を操作するので、Checker.ClearResults()は実行しない

            bool bRemovePartsEditorInstanceFromCollection = EntityAccessor.OperateElement(0, m_llDataElementID, "", false);

            // 編集中のRAWBINARYデータをチェッカーが認識できるようにチェッカーのラッパークラスに登録する
            if (!RegistNodeEdittingValue(ItemController))
            {
                EntityAccessor.OperateElement(2, m_llDataElementID, "", false);
                return false;
            }

            // If the checker already holds errors, no per-item checks run and the result is false.
            if (Checker.IsError())
            {
                bRes = false;
            }
            else
            {
                // パラメータの入力値単項目チェック
                foreach (ParameterChannelItemInfo ItemInfo in CheckItemInfoList)
                {
                    // LAN unit items are checked by the item itself and are skipped by both
                    // checker calls.
                    if ((ParameterChannelItemInfo.DevItem.LANUnitChkbox == ItemInfo.ItemType) || (ParameterChannelItemInfo.DevItem.LANUnitCombo == ItemInfo.ItemType))
                    {
                        // LANユニットの場合は、独自チェック
                        if (!ItemInfo.CheckEditValue(true))
                        {
                            bRes = false;
                        }
                    }
                    else
                    {
                        // Single-item check runs once for each item.
                        if (false == Checker.CheckChannelParameter(ItemInfo.NodeID, ItemInfo.ValueIndex, m_llDataElementID, ItemInfo.ElementName))
                        {
                            bRes = false;
                        }

                        // Example: two items with node 500 and value indexes 0 and 1 get two
                        // single checks but only one multiple check, done for the first one.
                        if (!CheckInfo.ContainsKey(ItemInfo.NodeID))
                        {
                            CheckInfo.Add(ItemInfo.NodeID, ItemInfo.ValueIndex);
                            if (false == Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llDataElementID, ItemInfo.ElementName))
                            {
                                //入力値チェックNG
                                bRes = false;
                            }
                        }
                    }
                }
            }

            // Runs whatever the outcome, so the item error flags always reflect the checker's
            // current error list.
            ChangeErrorItems(CheckItemInfoList, Checker, bCheckOnly);

            // 一時的に登録したPartsEditor変数をCollectionから削除する
            if (bRemovePartsEditorInstanceFromCollection)
            {
                EntityAccessor.OperateElement(2, m_llDataElementID, "", false);
            }

            // False when any single or multiple check failed or errors were already present.
            return bRes;
        }

        /// <summary>
        /// Registers the edit value of each modified item whose type is not None with the checker's
        /// wrapper. Items that are not modified are skipped.
        /// </summary>
        public bool RegistNodeEdittingValue(ParameterChannelItemController ItemController)
        {
            bool bRes = true;
            foreach (ParameterChannelItemInfo ItemInfo in ItemController)
            {
                if ((ParameterChannelItemInfo.DevItem.None != ItemInfo.ItemType) &&
                    (ItemInfo.IsModified()) &&
                    (!ItemInfo.RegistEditValue()))
                {
                    // Stops at the first failed registration; items after it stay unregistered. An
                    // empty controller yields true.
                    bRes = false;
                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// 入力値チェックエラー時のパーツエディタ上のエラー表示
        /// </summary>
        /// <param name="CheckItemInfoList"></param>
        /// <param name="Checker"></param>
        public void ChangeErrorItems(List<ParameterChannelItemInfo> CheckItemInfoList, CheckerAccessor Checker, bool bCheckOnly)
        {
            List<ST_PARAM_CHECKRESULT> ErrorInfoList = new List<ST_PARAM_CHECKRESULT>();
            // The error list is taken from the checker as it stands after the checks.
            Checker.GetErrorInfoList(ref ErrorInfoList);

            foreach (ParameterChannelItemInfo ItemInfo in CheckItemInfoList)
            {
                // Matching is by node ID only, so every checked item that shares a node ID with an
                // error entry is flagged.
                if (ErrorInfoList.FindIndex(stCheckInfo => stCheckInfo.dwChkNodeID == ItemInfo.NodeID) == -1)
                {
                    // エラー無し
                    ItemInfo.ItemError = false;
                }
                else
                {
                    // エラー有り
                    ItemInfo.ItemError = true;
                }
            }

            // エラーの場合は、エラーアイテムのオフセット番号を通知する
            if (Checker.IsError() == true)
            {
                // Only the first error entry is reported; this runs only when the checker reports
                // an error.
                ST_PARAM_CHECKRESULT stCheckInfo = ErrorInfoList[0];
                // The event arguments carry the node ID, both sub-info values, an error flag and
                // the error code of that first entry.
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = stCheckInfo.dwChkNodeID;
                args.dwParam2 = stCheckInfo.dwSubInfo;
                args.dwParam3 = stCheckInfo.dwSubInfo2;
                args.bParam1 = true; // error
                args.iParam1 = stCheckInfo.iErrorCode;

                if (m_iItemID.Equals(""))
                {
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llDataElementID,
                        EventType.SelectParameterErrorItem, args);
                }
                else
                {
                    // Fired under this item ID so that this editor's SelectParameterErrorItem
                    // handler can move to the failing item.
                    m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llDataElementID, Convert.ToUInt32(m_iItemID), 
                        EventType.SelectParameterErrorItem, args);
                }

                // For item 13101 with bCheckOnly true, the error item is still selected but no
                // error message is shown.
                if (ParamHighSpeedIODialogEditorControl.ItemIDCPUPIDSetting == m_iItemID)
                {
                    // システム反映 or 転送
                    if (bCheckOnly)
                    {
                        return;
                    }
                }

                // Displays the checker's message for the errors collected above.
                Checker.ShowErrorMessage();
            }
        }

        /// <summary>
        /// ファイル保存時の編集値の適用処理
        /// </summary>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Saving needs no work here, so this always returns true.
            return true;
        }

        /// <summary>
        /// 編集データを持っているかどうかを調べる
        /// </summary>
        /// <returns>true=編集データを持っている</returns>
        public bool IsModified()
        {
            // Reflects m_bModified only; edits inside the parts editor count only after OK or a
            // defaults reset sets the flag.
            return this.m_bModified;
        }

        /// <summary>
        /// 全部初期値かどうかを確認する。
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウでのチェック時はTrue</param>
        /// <returns>全部初期値ならTrue</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is not used. An editor with no items counts as all default.
            bool bRes = true;

            ChannelParameterControl BaseEditorCtrl = (ChannelParameterControl)m_BaseEditorCtrl;
            ParameterChannelItemController ItemController = BaseEditorCtrl.GetParameterItemController();
            foreach (ParameterChannelItemInfo ItemInfo in ItemController)
            {
                if (false == ItemInfo.IsDefaultValue())
                {
                    bRes = false;
                    // Stops at the first item that is not at its default.
                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// 入力値チェック結果を格納する
        /// </summary>
        /// <returns>0x0000=異常なし 0x0001=不完全エラー 0x0002=エラー</returns>
        public UInt16 CheckDataStatus(bool bSubWnd = false)
        {
            // Severity rule: 2 if any valid, non-None item reports 2, else 1 if any reports 1,
            // else 0.
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
            bool bExistsIncompleteError = false;
            bool bExistsError = false;

            List<ParameterChannelItemInfo> ItemInfoList;
            // If the editor returns no item list, the result is 0.
            if (BaseEditorCtrl.GetChannelParameterInfo(out ItemInfoList))
            {
                foreach (ParameterChannelItemInfo stItemInfo in ItemInfoList)
                {
                    if (stItemInfo.ItemValid && ParameterChannelItemInfo.DevItem.None != stItemInfo.ItemType)
                    {
                        UInt16 wResult = stItemInfo.CheckDataStatus();
                        // Example: results 1, 0, 2 give 2; results 1, 0, 0 give 1.
                        if (1 == wResult)
                        {
                            bExistsIncompleteError = true;
                        }
                        if (2 == wResult)
                        {
                            bExistsError = true;
                            // A value of 2 is the highest possible, so the remaining items are
                            // skipped.
                            break;
                        }
                    }
                }
            }

            if (bExistsError)
            {
                return 2;
            }
            if (bExistsIncompleteError)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 指定ノードIDが含まれているかチェックする
        /// </summary>
        /// <param name="dwNodeID">ノードアイテムのノードID</param>
        /// <returns>true=含まれている</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // False when the editor returns no item list or no item has dwNodeID.
            List<ParameterChannelItemInfo> ItemInfoList;
            if (!((IBaseChannelEditorControl)m_BaseEditorCtrl).GetChannelParameterInfo(out ItemInfoList))
            {
                return false;
            }

            foreach (ParameterChannelItemInfo ItemInfo in ItemInfoList)
            {
                if (dwNodeID == ItemInfo.NodeID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// サブエディタ向けのバイナリ設定処理
        /// </summary>
        /// <param name="binary"></param>
        /// <param name="dwBinarySize"></param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // Binary data is not used by this editor; the call returns without doing anything.
            return;
        }

        /// <summary>
        /// サブエディタ向けのウインドウ更新処理
        /// </summary>
        /// <param name="args"></param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // No window update is needed here; the call returns without doing anything.
            return;
        }

        /// <summary>
        /// グループ画面の表示
        /// グループ情報で情報取得してきてあるので、それをベースに表示を切り替える処理
        /// </summary>
        /// <param name="wGroupID">変更先のグループID</param>
        /// <returns>true 成功/ false 失敗</returns>
        protected override bool DisplayParameterData(UInt16 wGroupID)
        {
            // Shows wGroupID in the editor and updates the sub-dialog buttons for it; always
            // returns true.
            IBaseChannelEditorControl IBaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            bool bRet = false;
            // Only the flag set through the ref argument is used; the call's return value is
            // ignored here.
            HighSpeedIOAddition.CheckHighSpeedIOType(m_llDataElementID, ref bRet);
            // FXVのみの処理
            if (bRet)
            {
                // When the flag is set, the editor refreshes its extra high-speed I/O combo
                // entries before the group is shown.
                IBaseEditorCtrl.UpdateAddHighSpeedIOComboInfo();
            }

            IBaseEditorCtrl.SwitchingShowGroup(wGroupID, true);
            // The cursor row comes from m_stActiveGroup rather than from wGroupID, so callers set
            // m_stActiveGroup before calling.
            IBaseEditorCtrl.JumpCursor(this.m_stActiveGroup.dwJumpRow);

            if (ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == m_iItemID)
            {
                // Counter buttons are shown only for group 1 or 6; for example, group 5 hides
                // both.
                if (StandardGroupID == wGroupID || LongCounterGroupID == wGroupID)
                {
                    this.SubDialogButton1.Visible = true;
                    this.SubDialogButton2.Visible = true;
                }
                else
                {
                    // ボタン非表示
                    this.SubDialogButton1.Visible = false;
                    this.SubDialogButton2.Visible = false;
                }
            }
            else if (ParamHighSpeedIODialogEditorControl.ItemIDPositioning == m_iItemID)
            {
                // For positioning only button 2 changes; button 1 keeps its state.
                if (PosBaseSetGroupID == wGroupID)
                {
                    this.SubDialogButton2.Visible = true;
                }
                else
                {
                    // ボタン非表示
                    this.SubDialogButton2.Visible = false;
                }
            }

            // Always true; none of the steps report failure.
            return true;
        }

        /// <summary>
        /// カーソル前進移動処理
        /// </summary>
        /// <param name="dwColumn">移動先の列</param>
        /// <param name="dwHorizontal">移動先の行</param>
        protected override void JumpCursor(uint dwColumn, uint dwHorizontal )
        {
            // Only the row is passed on; dwColumn is ignored.
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl; 
            BaseEditorCtrl.JumpCursor(dwHorizontal);
        }

        /// <summary>
        /// 切換え前入力値チェック処理
        /// </summary>
        /// <param name="wGroupID">現在選択されているグループID。</param>
        /// <returns>true:切換え可能</returns>
        protected override bool SwitchingCheckParameter(UInt16 wGroupID)
        {
            // The editor decides whether leaving wGroupID is allowed.
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).SwitchingCheckParameter(wGroupID);
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="txt">入力された検索文字</param>
        protected override void Search(string txt)
        {
            // Adds matches to the list box and records each list index in m_SearchInfo. An empty
            // search text matches every item, because IndexOf of an empty string returns 0.
            List<ParameterChannelItemInfo> ItemInfoList;
            if (((IBaseChannelEditorControl)m_BaseEditorCtrl).GetChannelParameterInfoForSearch(out ItemInfoList))
            {
                foreach (ParameterChannelItemInfo stItemInfo in ItemInfoList)
                {
                    //---------------
                    // 編集画面なしグループは除く
                    //---------------
                    if (m_dwNoDisplayGroupID != (uint)stItemInfo.GroupID)
                    {
                        //---------------
                        // 部品名で検索
                        //---------------
                        if (0 <= stItemInfo.DispItemName.IndexOf(txt))
                        {
                            int idx = ListBox_Search.Items.Add(stItemInfo.DispItemName);
                            // The key is the list box index, which SearchJump uses to find the
                            // item.
                            m_SearchInfo.Add(idx, stItemInfo);
                        }
                        //---------------
                        // 説明で検索
                        //---------------
                        else if (0 <= stItemInfo.DispDescription.IndexOf(txt))
                        {
                            int idx = ListBox_Search.Items.Add(stItemInfo.DispDescription);
                            m_SearchInfo.Add(idx, stItemInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 検索一覧で項目を選択し、検索結果１行目に合わせるためのカーソル移動
        /// </summary>
        /// <param name="idx"></param>
        protected override void SearchJump(int idx)
        {  
            // Wait cursor while the editor switches groups; it is reset on both exit paths.
            this.Cursor = Cursors.WaitCursor;
            ParameterChannelItemInfo stItemInfo = (ParameterChannelItemInfo)m_SearchInfo[idx];
            IBaseChannelEditorControl IBaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
        
            // 切換え前入力値チェック
            if (!SwitchingCheckParameter(this.m_stActiveGroup.wGroupID))
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // Format-dependent items are updated before the group changes.
            UpdateInterpolateItem();

            // 検索結果リストで選択された項目のグループ画面へ切代える
            IBaseEditorCtrl.SwitchingShowGroup(stItemInfo.GroupID, true);
            IBaseEditorCtrl.JumpCursor(stItemInfo.ItemID);  //変更先のカーソル

            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// ＯＫボタンクリック
        /// </summary>
        /// <returns>true:終了　false:キャンセル</returns>
        protected override bool OnOKButton()
        {
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            // The editor's value check must pass before anything is committed.
            bool bRet = BaseEditorCtrl.CheckEditValue();

            if (bRet)
            {
                // When the editor reports a repeat condition, the user must confirm with OK;
                // Cancel is the default button, and choosing it returns false without setting
                // DialogResult.
                if (BaseEditorCtrl.CheckRepeatStatus())
                {
                    string strCaption = StringResource.Instance.GetString(GXW3StringID._SID_COMMON_APPNAME_);
                    DialogResult res = MessageBox.Show(
                                    StringResource.Instance.GetString(GXW3StringID._SID_ERROR_PARAMETER_019_),
                                    strCaption,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button2);
                    if (res != DialogResult.OK)
                    {
                        return false;
                    }
                }

                // Error marks are cleared only after the checks passed and the user has confirmed.
                BaseEditorCtrl.ClearItemError();
                // 書式切代え考慮項目更新
                UpdateInterpolateItem();
                // Undo history is dropped once the edits are accepted.
                this.m_UndoInfoCtrl.ClearAllData();
                // m_bModified is only ever set here, never cleared, so an OK with no edits leaves
                // it unchanged.
                if (BaseEditorCtrl.IsModified())
                {
                    //--------------------
                    // OKボタンを押した場合は更新を行う
                    //--------------------
                    this.m_bModified = true;
                }
                // This UpdateData is fired with the element ID only, not with this item ID.
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llDataElementID, EventType.UpdateData, 0);

                // Setting DialogResult on the modal dialog closes it, and ShowSubWindow then sees
                // OK and skips its rollback.
                m_highspeedSettingDialog.DialogResult = DialogResult.OK;
            }

            return bRet;
        }

        /// <summary>
        /// グループTreeViewの選択が切り替わる直前に行う処理
        /// </summary>
        protected override void OnChangeParameterGroup()
        {
            // Wait cursor around the base group change; the check and default buttons are then
            // enabled again.
            this.Cursor = Cursors.WaitCursor;
            base.OnChangeParameterGroup();

            this.CheckOperateExit();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 表示するパラメータグループ一覧を更新する
        /// </summary>
        protected void UpdateParameterTreeLabel()
        {
            // サーボ起動モードの変化に応じて、位置決め の 機能別ハイスピードI/O（ダイアログ表示）からの「位置決め」設定(FXV同等) ダイアログにおいて
            // 位置決め設定グループの「ユーザ管理」/「システム管理」を動的に変更する

            if (ParamHighSpeedIODialogEditorControl.ItemIDPositioning != m_iItemID)
            {
                // Only the positioning item relabels its groups.
                return;
            }

            // グループ情報取得
            if (!CreateGroupInfo(this.m_llDataElementID))
            {
                return;
            }

            // Only root nodes are relabelled; each is matched to a group by the group ID stored in
            // its Tag.
            foreach (TreeNode TNode in TreeView_Parameter.Nodes)
            {
                string strlabel = "";
                strlabel = m_stGroupArray.Find(Group => (UInt16)TNode.Tag == Group.wGroupID).strCategoryLabel;
                TNode.Text = strlabel;
            }

        }

        #endregion

        #region パーツエディタメインウィンドウのイベント

        /// <summary>
        /// 「サブウインドウを開く」処理（入力値チェック付き）
        /// ここでボタン設定や、編集エリアのEnable設定なども行っている
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // Before the dialog opens, the labels and the active group's display are refreshed and
            // a rollback snapshot is taken.
            UpdateParameterTreeLabel();

            DisplayParameterData(this.m_stActiveGroup.wGroupID);

            //-----------------------
            // キャンセル時のロールバック設定
            //-----------------------
            SetCancelData();

            //-----------------------
            // サブウィンドウの表示
            //-----------------------
            if (DialogResult.OK != this.m_highspeedSettingDialog.ShowDialog())
            {
                //-----------------------
                // キャンセル処理
                //-----------------------
                this.m_bModified = m_bModifiedForCancel;

                // サブウィンドウを開く前の値に戻す
                for (int i = 0; i < m_ItemControllerForCancel.Count; i++)
                {
                    switch (m_ItemControllerForCancel[i].ItemType)
                    {
                        case ParameterChannelItemInfo.DevItem.IntCurCombo://数値入力(現在値入力)入力コントロール付きコンボボックス
                        case ParameterChannelItemInfo.DevItem.IntuinCombo://数値入力(unsignedint)編集付きコンボ
                        case ParameterChannelItemInfo.DevItem.MultiCombo://複数要素編集付きコンボ
                        case ParameterChannelItemInfo.DevItem.IPAddress://IPアドレス入力コントロール
                        case ParameterChannelItemInfo.DevItem.MultiIPAddress:// 複数要素IPアドレス入力
                        case ParameterChannelItemInfo.DevItem.MacAddress://MACアドレス入力コントロール
                            // These types were saved as UInt32 from GetEditValueUInt and are
                            // restored with SetEditValueUInt.
                            m_ItemControllerForCancel[i].SetEditValueUInt((UInt32)(m_EditValueListForCancel[i]));
                            m_ItemControllerForCancel[i].ItemError = (Boolean)(m_ErrorInfoListForCancel[i]);
                            break;

                        case ParameterChannelItemInfo.DevItem.IntText://数値入力(文字列入力)入力コントロール付きコンボボックス
                        case ParameterChannelItemInfo.DevItem.StringEdit://文字列入力
                        case ParameterChannelItemInfo.DevItem.FloatCombo://実数型編集付きコンボ
                        case ParameterChannelItemInfo.DevItem.ComboInput://リスト内登録型編集付きコンボ
                        case ParameterChannelItemInfo.DevItem.TimeInput://時刻入力コントロール
                        case ParameterChannelItemInfo.DevItem.DateInput://日付入力コントロール
                        case ParameterChannelItemInfo.DevItem.StringInput://文字列入力(リストより)
                        case ParameterChannelItemInfo.DevItem.Grid:
                            // These types were saved as String from GetEditValueStr and are
                            // restored as text.
                            m_ItemControllerForCancel[i].SetEditValueStr((String)(m_EditValueListForCancel[i]));
                            m_ItemControllerForCancel[i].ItemError = (Boolean)(m_ErrorInfoListForCancel[i]);
                            break;

                        case ParameterChannelItemInfo.DevItem.BitCutInput: // ビット切出情報表示
                            // BitCutInput was saved as Int32 and is restored with SetEditValueInt.
                            m_ItemControllerForCancel[i].SetEditValueInt((Int32)(m_EditValueListForCancel[i]));
                            m_ItemControllerForCancel[i].ItemError = (Boolean)(m_ErrorInfoListForCancel[i]);
                            break;

                        // 以下のパーツはキャンセル処理でパーツ側の情報の値のリセットは不要
                        case ParameterChannelItemInfo.DevItem.None:
                        case ParameterChannelItemInfo.DevItem.Combo:
                        case ParameterChannelItemInfo.DevItem.Input:
                        case ParameterChannelItemInfo.DevItem.Title:
                        case ParameterChannelItemInfo.DevItem.Check:
                        case ParameterChannelItemInfo.DevItem.Radio:
                        case ParameterChannelItemInfo.DevItem.RadioErrChk:
                        case ParameterChannelItemInfo.DevItem.NumUpDown:
                        case ParameterChannelItemInfo.DevItem.Title2:
                        case ParameterChannelItemInfo.DevItem.TitleGaide:
                        case ParameterChannelItemInfo.DevItem.DevLabel:
                        case ParameterChannelItemInfo.DevItem.MultiDevLabel:
                        case ParameterChannelItemInfo.DevItem.LinkEditor:
                        case ParameterChannelItemInfo.DevItem.LANUnitCombo:
                        case ParameterChannelItemInfo.DevItem.LANUnitChkbox:
                        default:
                            break;
                    }

                    // DoCancel runs for every item, including the types whose values were not
                    // saved.
                    this.m_PartsEditorForCancel.DoCancel(m_ItemControllerForCancel[i]);

                    // Saved valid flags are written back only for the positioning and high-speed
                    // counter item IDs.
                    if (ParamHighSpeedIODialogEditorControl.ItemIDPositioning == m_iItemID ||
                        ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == m_iItemID)
                    {
                        //有効フラグの反映
                        m_ItemControllerForCancel[i].ItemValid = m_ValidValueListForCancel[i];
                    }
                }
                
                // Dependent items are recomputed and the grid redrawn once, after every item is
                // restored.
                m_PartsEditorForCancel.GetParameterItemController().ChangeValiableItem();
                m_PartsEditorForCancel.GetParameterItemController().ChangeUnitItem();
                m_PartsEditorForCancel.GetParameterItemController().ChangeMultiValidItem();
                m_PartsEditorForCancel.GetParameterItemController().ChangeComboInfo();
                m_PartsEditorForCancel.UpdateGrid();

                // Tells this item's handlers that the data changed back.
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llDataElementID, Convert.ToUInt32(m_iItemID), EventType.UpdateData, 0);

                // Turns the editor's high-speed I/O change notification on after the rollback.
                m_PartsEditorForCancel.SetNotifyChangeForHighSpeedIO(true);
            }

            // 機能別ハイスピードI/Oダイアログクローズ時に高速カウンタ方式の切替を行うので
            // ここで全画面に対して選択を送信する
            this.m_EventTransferInstance.FireEvent<UInt16>(this.m_llDataElementID, Convert.ToUInt32(FunctionID.HSCounterFunID),
                EventType.HighSpeedIOSwitchSelection, 2);
            this.m_EventTransferInstance.FireEvent<UInt16>(this.m_llDataElementID, Convert.ToUInt32(FunctionID.HSLongCounterFunID),
                EventType.HighSpeedIOSwitchSelection, 3);

            // Hides the dialog so that the same instance can be shown again later.
            this.m_highspeedSettingDialog.Hide();


        }

        // 入力形式補足メニュー
        #region ＩＦ補完編集型、実数型、数値入力入力コントロール付きコンボボックス、IPアドレス入力コントロール、MACアドレス入力コントロール、時刻入力コントロール、日付入力コントロール向け
        /// <summary>
        /// 文字列追加表示メニューの活性化処理
        /// </summary>
        /// <returns>表示状態(-1:表示しない 0:グレー)</returns>
        public int OnUpdateInputFormatLast()
        {
            // Asks the editor for the menu state; the three branches must match the ones in
            // OnInputFormatLast.
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            // 高速カウンタパラメータ設定
            if (ParamHighSpeedIODialogEditorControl.LongCounterGroupID == m_stActiveGroup.wGroupID)
            {
                // When group 6 is active the unsuffixed menu type is used.
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateString);
            }
            // FXVのみハイスピードI/O設定(11001～22001 倍尺)
            else if (m_stActiveGroup.wCategoryID == 101)
            {
                // 機能別ハイスピードI/Oダイアログは常に倍尺として動作させるため、
                // 冗長構成を意識させる倍尺向けの処理は、転送基本ダイアログ側でのみの機能が微妙に異なる現状となっている
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateString2);
            }
            else
            {
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateString4);
            }
        }

        /// <summary>
        /// 文字列追加表示メニュー選択
        /// </summary>
        public void OnInputFormatLast()
        {
            // 高速カウンタパラメータ設定
            if (ParamHighSpeedIODialogEditorControl.LongCounterGroupID == m_stActiveGroup.wGroupID)
            {
                // Fires the same menu type that OnUpdateInputFormatLast queried for the same
                // active group.
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateString);
            }
            // FXVのみハイスピードI/O設定(11001～22001 倍尺)
            else if (m_stActiveGroup.wCategoryID == 101)
            {
                // 機能別ハイスピードI/Oダイアログは常に倍尺として動作させるため、
                // 冗長構成を意識させる倍尺向けの処理は、転送基本ダイアログ側でのみの機能が微妙に異なる現状となっている
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateString2);
            }
            else
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateString4);
            }

        }

        /// <summary>
        /// 小数点追加表示メニューの活性化処理
        /// </summary>
        /// <returns>表示状態(-1:表示しない 0:グレー)</returns>
        public int OnUpdateInputFormatPoint()
        {
            // Same three-way choice as OnUpdateInputFormatLast, applied to the decimal point menu
            // types.
            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            // 高速カウンタパラメータ設定
            if (ParamHighSpeedIODialogEditorControl.LongCounterGroupID == m_stActiveGroup.wGroupID)
            {
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateDot);
            }
            // FXVのみハイスピードI/O設定(11001～22001 倍尺)
            else if (m_stActiveGroup.wCategoryID == 101)
            {
                // 機能別ハイスピードI/Oダイアログは常に倍尺として動作させるため、
                // 冗長構成を意識させる倍尺向けの処理は、転送基本ダイアログ側でのみの機能が微妙に異なる現状となっている
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateDot2);
            }
            else
            {
                return BaseEditorCtrl.OnUpdateMenu(MenuType.ModInterpolateDot4);
            }
        }

        /// <summary>
        /// 小数点追加表示メニュー選択
        /// </summary>
        public void OnInputFormatPoint()
        {
            // 高速カウンタパラメータ設定
            if (ParamHighSpeedIODialogEditorControl.LongCounterGroupID == m_stActiveGroup.wGroupID)
            {
                // Fires the decimal point menu type that matches the branch taken in
                // OnUpdateInputFormatPoint.
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateDot);
            }
            // FXVのみハイスピードI/O設定(11001～22001 倍尺)
            else if (m_stActiveGroup.wCategoryID == 101)
            {
                // 機能別ハイスピードI/Oダイアログは常に倍尺として動作させるため、
                // 冗長構成を意識させる倍尺向けの処理は、転送基本ダイアログ側でのみの機能が微妙に異なる現状となっている
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateDot2);
            }
            else
            {
                m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.ModInterpolateDot4);
            }
        }
        #endregion

        #endregion

        #region ユーティリティメソッド

        /// <summary>
        ///  グループ情報の取得
        /// </summary>
        /// <param name="llElementID">element(要素/ロジックのElement)</param>
        /// <returns>true 成功 /false 失敗</returns>
        private bool CreateGroupInfo(UInt64 llElementID)
        {
            // blRes is set through the ref argument of CheckHighSpeedIOType and decides whether
            // the key may get an "Add" prefix.
            bool blRes = false;
            string strPandECode;
            List<ST_PARAMETER_GROUP> stGroup = new List<ST_PARAMETER_GROUP>();
            
            // A false return from the type check ends the method before the group list is touched.
            if (!HighSpeedIOAddition.CheckHighSpeedIOType(llElementID, ref blRes))
            {
                return false;
            }

            ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();
            if (!ParamAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            // グループ配列クリア
            m_stGroupArray.Clear();

            // Fills the unit and station kinds that this method and PreparePartsEditors use in
            // their keys.
            if (!EntityAccessor.GetModuleKindStr(llElementID, ref m_szUnitKind, ref m_szStationKind))
            {
                return false;
            }

            if (blRes)
            {
                //パーツエディタの初期化パーツを識別する文字列の組み立て(ユニット種別 + 局種別 + コメントID)
                if (("HighSpeedIO" + "12001" == m_szUnitKind + m_szStationKind + m_iItemID.ToString()) ||
                    ("HighSpeedIO" + "21001" == m_szUnitKind + m_szStationKind + m_iItemID.ToString()))
                {
                    strPandECode = "Add" + m_szUnitKind + m_szStationKind + m_iItemID.ToString();
                }
                else
                {
                    strPandECode = m_szUnitKind + m_szStationKind + m_iItemID.ToString();
                }
            }
            else
            {
                // Without the type flag the key never gets the prefix.
                strPandECode = m_szUnitKind + m_szStationKind + m_iItemID.ToString();
            }

            string strModuleName;
            if (!EntityAccessor.GetUnitName(llElementID, out strModuleName)) 
            {
                return false;
            }

            //グループ情報取得
            if (!ParamAccessor.GetGroupInfo(strModuleName, strPandECode, ref stGroup))
            {
                return false;
            }

            for (int i = 0; i < stGroup.Count; i++)
            {
                // The new instance is replaced at once by the copy taken from the list.
                ST_PARAMETER_GROUP stTempStParameterGroup = new ST_PARAMETER_GROUP();
                stTempStParameterGroup = stGroup[i];
                // Only labels that GetChgableStr recognises are replaced with the element's
                // current text; other labels are kept as they are.
                if (ChgeableStr.GetChgableStr(stTempStParameterGroup.strCategoryLabel) != null)
                {   //変更可能文字列判定(ChangeRegistString関数で使われている)
                    // カテゴリラベル情報置換え
                    stTempStParameterGroup.strCategoryLabel = ChgeableStr.Change(llElementID, stTempStParameterGroup.strCategoryLabel, 0);
                }

                // Entries are added in the order the accessor returned them, and position 0
                // becomes the default active group.
                m_stGroupArray.Add(stTempStParameterGroup);
            }

            return true;
        }            

        /// <summary>
        /// パラメータグループTreeViewを整形する
        /// </summary>
        private void CustomizeParamTreeView()
        {
            // Scrolling is turned off while the first node is selected, then turned back on.
            this.TreeView_Parameter.Scrollable = false;                               // スクロールバーを非表示にする
            TreeView_Parameter.HideSelection = false;
            // Needs at least one root node; the node must be selected before scrolling is turned
            // back on.
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];            // 有効化する前にノードを選択しておかないとスクロールバーが現れる
            TreeView_Parameter.Nodes[0].EnsureVisible();
            this.TreeView_Parameter.Scrollable = true;                                // スクロールバーを表示する設定に戻す
        }

        /// <summary>
        /// ボタン状態更新
        /// </summary>
        private void CheckOperateExit()
        {
            // Enables the check and default buttons after every group change.
            this.CheckButton.Enabled = true;
            this.DefaultButton.Enabled = true;
        }

        /// <summary>
        /// 高速カウンタ方式切り替え
        /// (サブダイアログ内での方式切り替えを監視するのが困難なので、詳細パラメータ設定を開く度に方式を調べてもらい再作成する)
        /// </summary>
        protected override void SwitchingHighSpeedCounter(UInt32 dwItemID)
        {
            // The new method value is stored before the regrouping, because CreateGroupInfo and
            // RefreshParameterGroup filter by it and OnSubDialogShowButton reads it later.
            m_dwEditValue = dwItemID;
            // Values in the groups of the current group info are reset before the group list is
            // rebuilt.
            RestoreHSCounterDefaultValue();

            // グループ情報の取得
            if (!CreateGroupInfo(m_llDataElementID, dwItemID))
            {
                return;
            }

            // グループTreeViewの表示
            if (!RefreshParameterGroup(dwItemID))
            {
                return;
            }

            // 画面を開いた時最初に表示する
            int iGroupArrayIdx;
            // After a switch the first entry is always activated, whatever the value;
            // HSCounterInitialize chooses index 9 for non-zero values.
            iGroupArrayIdx = HSCounterStandardIdx;    // 高速カウンタ高速カウンタ方式

            if (0 < m_stGroupArray.Count)
            {
                this.m_stActiveGroup = m_stGroupArray[iGroupArrayIdx];
            }
            else
            {
                return;
            }

            // グループ内容の表示
            if (!DisplayParameterData(this.m_stActiveGroup.wGroupID))
            {
                return;
            }

            // Pushes the reset values to the handlers before the undo history is cleared.
            UpdateData();

            // The resets done by the switch cannot be undone.
            this.m_UndoInfoCtrl.ClearAllData();     // 変更をなかったことにする

            // Search results point at groups from the old layout, so they are cleared.
            ClearSearchResult();

            // The snapshot is taken again, so cancelling the dialog after a switch returns to the
            // state after the switch, not the one before it.
            SetCancelData();
        }

        /// <summary>
        ///  グループ情報の取得
        /// </summary>
        /// <param name="llElementID">element(要素/ロジックのElement)</param>
        /// <param name="dwItemID">方式選択の編集値</param>
        /// <returns>true 成功 /false 失敗</returns>
        private bool CreateGroupInfo(UInt64 llElementID, UInt32 dwItemID)
        {
            // Same lookup as the one-argument overload, then removes the group tied to dwItemID
            // and records that group for Search.
            Boolean blRes = false;
            string strPandECode;
            List<ST_PARAMETER_GROUP> stGroup = new List<ST_PARAMETER_GROUP>();

            if (!HighSpeedIOAddition.CheckHighSpeedIOType(llElementID, ref blRes))
            {
                return false;
            }

            ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();
            if (!ParamAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            // グループ配列クリア
            m_stGroupArray.Clear();

            if (!EntityAccessor.GetModuleKindStr(llElementID, ref m_szUnitKind, ref m_szStationKind))
            {
                return false;
            }

            if (blRes)
            {
                //パーツエディタの初期化パーツを識別する文字列の組み立て(ユニット種別 + 局種別 + コメントID)
                if (("HighSpeedIO" + "12001" == m_szUnitKind + m_szStationKind + m_iItemID.ToString()) ||
                    ("HighSpeedIO" + "21001" == m_szUnitKind + m_szStationKind + m_iItemID.ToString()))
                {
                    strPandECode = "Add" + m_szUnitKind + m_szStationKind + m_iItemID.ToString();
                }
                else
                {
                    strPandECode = m_szUnitKind + m_szStationKind + m_iItemID.ToString();
                }
            }
            else
            {
                strPandECode = m_szUnitKind + m_szStationKind + m_iItemID.ToString();
            }

            string strModuleName;
            if (!EntityAccessor.GetUnitName(llElementID, out strModuleName))
            {
                return false;
            }

            //グループ情報取得
            if (!ParamAccessor.GetGroupInfo(strModuleName, strPandECode, ref stGroup))
            {
                return false;
            }

            // Copies each group, replacing its label where GetChgableStr recognises it, before the
            // filtering below.
            for (int i = 0; i < stGroup.Count; i++)
            {
                ST_PARAMETER_GROUP stTempStParameterGroup = new ST_PARAMETER_GROUP();
                stTempStParameterGroup = stGroup[i];
                if (ChgeableStr.GetChgableStr(stTempStParameterGroup.strCategoryLabel) != null)
                {   //変更可能文字列判定(ChangeRegistString関数で使われている)
                    // カテゴリラベル情報置換え
                    stTempStParameterGroup.strCategoryLabel = ChgeableStr.Change(llElementID, stTempStParameterGroup.strCategoryLabel, 0);
                }

                m_stGroupArray.Add(stTempStParameterGroup);
            }

            // 編集画面なしグループは除く
            // 編集値を元にアクティブなグループを選択
            UInt32 wActiveGroupID = 0;

            // treeview上のグループのアイテムＩＤを求める
            wActiveGroupID = (dwItemID == 0) ? LongCounterGroupID : StandardGroupID;

            // Search then also leaves out the items of the hidden group.
            m_dwNoDisplayGroupID = wActiveGroupID;

            // A new list replaces m_stGroupArray, so later indexes such as HSLongCounterIdx count
            // only the remaining groups.
            List<ST_PARAMETER_GROUP> tmpGroupArray = new List<ST_PARAMETER_GROUP>();
            // 編集画面なしグループを除く
            foreach (ST_PARAMETER_GROUP stGroupTmp in m_stGroupArray)
            {
                if (wActiveGroupID != stGroupTmp.wGroupID)
                {
                    tmpGroupArray.Add(stGroupTmp);
                }
            }
            m_stGroupArray = tmpGroupArray;

            return true;
        }

        /// <summary>
        /// グループTreeViewの再表示
        /// </summary>
        /// <returns></returns>
        protected bool RefreshParameterGroup(UInt32 dwItemID)
        {
            // Builds the counter tree from GetGroupInfo, skipping the group tied to dwItemID.
            // Consecutive entries with the same group ID become children of the first one.
            TreeNode ParentTreeNode = new TreeNode();
            uint wActiveGroupID = 0;
            // Starts at NoGroupID (65535), so the first shown entry always becomes a root.
            UInt16 wActiveParentGroupID = NoGroupID;

            // treeview上のグループのアイテムＩＤを求める
            wActiveGroupID = (dwItemID == 0) ? LongCounterGroupID : StandardGroupID;

            //TreeView再生成
            TreeView_Parameter.BeforeSelect -= new TreeViewCancelEventHandler(ParameterTreeView_BeforeSelect);
            // The BeforeSelect handler is detached while the nodes are cleared and added, so the
            // rebuild does not trigger it; it is attached again after the loop.
            TreeView_Parameter.Nodes.Clear();
            List<ST_PARAMETER_GROUP> StCategoryLabel = new List<ST_PARAMETER_GROUP>();
            GetGroupInfo(ref StCategoryLabel);
            if (0 == StCategoryLabel.Count)
            {
                // An empty group list gives no tree and returns false.
                return false;
            }

            foreach (ST_PARAMETER_GROUP stLabel in StCategoryLabel)
            {
                if (wActiveGroupID != stLabel.wGroupID)
                {
                    // Example with value 0 and groups (1 A), (2 B), (2 C), (6 D): A and B become
                    // roots, C a child of B, and D is skipped.
                    if (wActiveParentGroupID == stLabel.wGroupID && NoGroupID != wActiveParentGroupID)
                    {
                        TreeNode ChildTreeNode = new TreeNode(stLabel.strCategoryLabel);
                        ChildTreeNode.ImageIndex = 0;
                        ChildTreeNode.SelectedImageIndex = 0;
                        // Tags are stored as UInt16; GetSelectGroupInfo and
                        // UpdateParameterTreeLabel read them back as group IDs.
                        ChildTreeNode.Tag = (UInt16)stLabel.wGroupID;
                        ParentTreeNode.Nodes.Add(ChildTreeNode);
                    }
                    else
                    {
                        // A new group ID starts a new root, which later entries with the same ID
                        // are added under.
                        ParentTreeNode = new TreeNode();
                        ParentTreeNode.Text = stLabel.strCategoryLabel;
                        ParentTreeNode.ImageIndex = stLabel.iIconImageIndex;
                        ParentTreeNode.SelectedImageIndex = stLabel.iIconImageIndex;
                        wActiveParentGroupID = stLabel.wGroupID;
                        ParentTreeNode.Tag = (UInt16)stLabel.wGroupID;
                        TreeView_Parameter.Nodes.Add(ParentTreeNode);
                    }
                }
            }
            // The handler is attached again only when the tree was built.
            TreeView_Parameter.BeforeSelect += new TreeViewCancelEventHandler(ParameterTreeView_BeforeSelect);

            return true;
        }

        /// <summary>
        /// 選択されたグループ情報を返す
        /// </summary>
        /// <param name="stSelectGroup">選択されたグループ情報</param>
        /// <returns>true 成功/ false 失敗</returns>
        protected override bool GetSelectGroupInfo(ref ST_PARAMETER_GROUP stSelectGroup)
        {
            // Finds the group entry for the selected tree node: by label plus group ID for the
            // counter item, by label plus parent position for the others.
            List<ST_PARAMETER_GROUP> StGetGroupInfo = new List<ST_PARAMETER_GROUP>();
            string strTextCategory = "";
            int iIdx = 0;
            int iParentIdx = 0;
            bool blResult = false;
            int iGroupID = 0;

            GetGroupInfo(ref StGetGroupInfo);

            //選択されているＴＲＥＥＶＩＥＷのラベル名とＩＤを求める
            strTextCategory = TreeView_Parameter.SelectedNode.Text;
            // A node whose Tag is null or empty cannot be resolved, so the method returns false.
            if (null != TreeView_Parameter.SelectedNode.Tag && !String.IsNullOrEmpty(Convert.ToString(TreeView_Parameter.SelectedNode.Tag)))
            {
                iGroupID = Convert.ToUInt16(TreeView_Parameter.SelectedNode.Tag);
            }
            else
            {
                return false;
            }

            //子ﾉｰﾄﾞが選択された場合は親ﾉｰﾄﾞの対応Indexを求める
            if (null != TreeView_Parameter.SelectedNode.Parent)
            {
                if (ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == m_iItemID)
                {                    
                    //----------------
                    // 親グループのGroupIDを取得する
                    //----------------
                    iParentIdx = TreeView_Parameter.SelectedNode.Parent.Index;
                    iIdx = Convert.ToInt32(TreeView_Parameter.Nodes[iParentIdx].Tag);
                }
                else
                {
                    //----------------
                    // 高速カウンタ方式設定以外の場合の親指標はItemIDにする
                    //----------------
                    iParentIdx = TreeView_Parameter.SelectedNode.Parent.Index;
                    iIdx = iParentIdx + 1;
                }
            }

            //選択されたグループ情報を検索
            if (ParamHighSpeedIODialogEditorControl.ItemIDHighSpeedCounter == m_iItemID)
            {
                // Counter item: the label and the selected node's own group ID must both match.
                foreach (ST_PARAMETER_GROUP stGroup in StGetGroupInfo)
                {
                    if (strTextCategory == stGroup.strCategoryLabel && iGroupID == stGroup.wGroupID)
                    {
                        blResult = true;
                        stSelectGroup = stGroup;
                        break;
                    }
                }
            }
            else
            {
                //----------------
                // 高速カウンタ方式設定の場合はGroupID、そのほかの場合はItemID
                //----------------
                foreach (ST_PARAMETER_GROUP stGroup in StGetGroupInfo)
                {
                    // Other items: the label must match, and iIdx must equal the group ID or be 0.
                    // iIdx stays 0 when a root is selected, so the first entry with that label is
                    // taken.
                    if (strTextCategory == stGroup.strCategoryLabel)
                    {
                        if (iIdx == stGroup.wGroupID || iIdx == 0)
                        {
                            blResult = true;
                            stSelectGroup = stGroup;
                            break;
                        }
                    }
                }
            }


            // False when no entry matched; stSelectGroup is then left unchanged.
            return blResult;
        }

        /// <summary>
        /// 高速カウント方式切り替え時に切り替え元のデフォルト値を設定する
        /// </summary>
        private void RestoreHSCounterDefaultValue()
        {
            // Resets every group in the current group info to its defaults, except group 5, whose
            // values are kept across a method switch.
            IBaseEditorControl BaseEditorCtrl = (IBaseEditorControl)m_BaseEditorCtrl;

            List<ST_PARAMETER_GROUP> stGroupArray = new List<ST_PARAMETER_GROUP>();
            GetGroupInfo(ref stGroupArray);

            foreach (ST_PARAMETER_GROUP stGroup in stGroupArray)
            {
                if (HSCounterOtherGroupID != stGroup.wGroupID)
                {
                    BaseEditorCtrl.RestoreDefaultValue(stGroup.wGroupID);
                }
            }
        }

        /// <summary>
        /// キャンセル時に戻す値を退避する
        /// </summary>
        private void SetCancelData()
        {
            // Takes the rollback snapshot that ShowSubWindow restores on cancel; each call
            // replaces the previous one.
            m_bModifiedForCancel = m_bModified;

            // キャンセル時に値を戻すために値を退避する
            m_PartsEditorForCancel = (ChannelParameterControl)m_BaseEditorCtrl;
            m_ItemControllerForCancel = m_PartsEditorForCancel.GetParameterItemController();
            // New lists on each call, so an earlier snapshot's lists are never mixed into this
            // one.
            m_EditValueListForCancel = new List<object>();
            m_ValidValueListForCancel = new List<bool>();
            m_ErrorInfoListForCancel = new List<object>();

            // Each item appends exactly one entry to each list, null where nothing is saved, so
            // index i lines up across all three lists and the item list.
            foreach (ParameterChannelItemInfo ItemInfo in m_ItemControllerForCancel)
            {
                switch (ItemInfo.ItemType)
                {
                    case ParameterChannelItemInfo.DevItem.IntCurCombo://数値入力(現在値入力)入力コントロール付きコンボボックス
                    case ParameterChannelItemInfo.DevItem.IntuinCombo://数値入力(unsignedint)編集付きコンボ
                    case ParameterChannelItemInfo.DevItem.MultiCombo://複数要素編集付きコンボ
                    case ParameterChannelItemInfo.DevItem.IPAddress://IPアドレス入力コントロール
                    case ParameterChannelItemInfo.DevItem.MultiIPAddress:// 複数要素IPアドレス入力
                    case ParameterChannelItemInfo.DevItem.MacAddress://MACアドレス入力コントロール
                        // Boxed UInt32; the cancel loop casts it back with (UInt32).
                        m_EditValueListForCancel.Add(ItemInfo.GetEditValueUInt());
                        m_ErrorInfoListForCancel.Add(ItemInfo.ItemError);
                        break;
                    case ParameterChannelItemInfo.DevItem.IntText://数値入力(文字列入力)入力コントロール付きコンボボックス
                    case ParameterChannelItemInfo.DevItem.StringEdit://文字列入力
                    case ParameterChannelItemInfo.DevItem.FloatCombo://実数型編集付きコンボ
                    case ParameterChannelItemInfo.DevItem.ComboInput://リスト内登録型編集付きコンボ
                    case ParameterChannelItemInfo.DevItem.TimeInput://時刻入力コントロール
                    case ParameterChannelItemInfo.DevItem.DateInput://日付入力コントロール
                    case ParameterChannelItemInfo.DevItem.StringInput://文字列入力(リストより)
                    case ParameterChannelItemInfo.DevItem.Grid:
                        // Stored as string and restored with SetEditValueStr.
                        m_EditValueListForCancel.Add(ItemInfo.GetEditValueStr());
                        m_ErrorInfoListForCancel.Add(ItemInfo.ItemError);
                        break;

                    case ParameterChannelItemInfo.DevItem.BitCutInput: // ビット切出情報表示
                        // Boxed Int32 for BitCutInput, restored with SetEditValueInt.
                        m_EditValueListForCancel.Add(ItemInfo.GetEditValueInt());
                        m_ErrorInfoListForCancel.Add(ItemInfo.ItemError);
                        break;
                        
                    // 以下のパーツはキャンセル処理で値のリセットは不要
                    case ParameterChannelItemInfo.DevItem.None:
                    case ParameterChannelItemInfo.DevItem.Combo:
                    case ParameterChannelItemInfo.DevItem.Input:
                    case ParameterChannelItemInfo.DevItem.Title:
                    case ParameterChannelItemInfo.DevItem.Check:
                    case ParameterChannelItemInfo.DevItem.Radio:
                    case ParameterChannelItemInfo.DevItem.RadioErrChk:
                    case ParameterChannelItemInfo.DevItem.NumUpDown:
                    case ParameterChannelItemInfo.DevItem.Title2:
                    case ParameterChannelItemInfo.DevItem.TitleGaide:
                    case ParameterChannelItemInfo.DevItem.DevLabel:
                    case ParameterChannelItemInfo.DevItem.MultiDevLabel:
                    case ParameterChannelItemInfo.DevItem.LinkEditor:
                    case ParameterChannelItemInfo.DevItem.LANUnitCombo:
                    case ParameterChannelItemInfo.DevItem.LANUnitChkbox:
                    default:// どのパーツにも該当しない場合
                        // Null placeholders keep the indexes aligned for types whose values are
                        // not restored.
                        m_EditValueListForCancel.Add(null);
                        m_ErrorInfoListForCancel.Add(null);
                        break;
                }

                //有効フラグの退避
                m_ValidValueListForCancel.Add(ItemInfo.ItemValid);
            }
        }

        /// <summary>
        /// 書式切代え考慮項目更新
        /// </summary>
        protected override void UpdateInterpolateItem()
        {
            // 書式切代え考慮項目更新 関数呼出
            m_EventTransferInstance.FireEvent<EventParam>(m_llDataElementID, m_iItemID,
                    EventType.UpdateInterpolateString, 0);

        }

        /// <summary>
        /// サブダイアログ呼び出し
        /// </summary>
        /// <param name="ParentControl">親要素/ハービシ宇ロジックの時はnull</param>
        public void ShowSubWindow(Control ParentControl, IOCheckMap IOCheckLibrary)
        {
            // IOチェックを行うクラスのインスタンスを受け取る
            m_IOCheckLibrary = IOCheckLibrary;

            // The rest of the work is done by the one-argument overload.
            ShowSubWindow(ParentControl);
        }

        /// <summary>
        /// サブダイアログ読出しボタンクリック時処理
        /// </summary>
        /// <param name="dwButtonID">読出しボタンに対応するStringID</param>
        /// <param name="bButtonClick">サブウィンドウ表示ボタンクリック時か否か</param>
        /// <returns>true 成功/ false 失敗</returns>
        protected override bool OnSubDialogShowButton(UInt32 dwButtonID, bool bButtonClick)
        {
            // The initial 99 is replaced in every branch below.
            UInt16 wFunctionID = 99;

            // Mapping: info title gives 0, positioning title gives 1, any other tag gives 2 when
            // m_dwEditValue is 0 and 3 otherwise. Example: the counter button with method value 1
            // gives 3.
            if ((uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_ == dwButtonID)
            {
                wFunctionID = 0;
            }
            else if ((uint)GXW3StringID._SID_GUIDANCE_HSIO_INFO_TITLE_POSITIONING == dwButtonID)
            {
                wFunctionID = 1;
            }
            else
            {
                wFunctionID = (0 == m_dwEditValue) ? (UInt16)2 : (UInt16)3;
            }

            // The editor opens the sub-window for that function number with the current I/O check
            // object.
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).ShowSubWindow(wFunctionID, m_IOCheckLibrary, bButtonClick, false);
        }

        /// <summary>
        /// サブウィンドウのオープン
        /// </summary>
        /// <returns>常に true</returns>
        public bool ShowSubDialog(UInt16 wFunctionID)
        {
            // Always true; only the event fan-out below does any work.
            bool bRet = true;
            List<ulong> HighSpeedIOElementIDArray = new List<ulong>();

            // パーツエディタの取得

            IBaseChannelEditorControl BaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;

            // HighSpeedIOのElementIDを配列に取得
            HighSpeedIOElementIDArray = HighSpeedIOAddition.GetHighSpeedIOElementIDArray();
            // Sends HighSpeedIOShowSubWindow with the same function number to each high-speed I/O
            // element, not only to this one.
            foreach (ulong llElementID in HighSpeedIOElementIDArray)
            {
                // 全HighSpeedIOに対してサブウィンドウオープン
                m_EventTransferInstance.FireEvent<UInt16>(llElementID, EventType.HighSpeedIOShowSubWindow, wFunctionID);
            }

            return bRet;
        }
        #endregion

        #region 
        /// <summary>
        /// Releases the designer components, then lets the base class dispose the rest of the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button starts visible but disabled, and size changes are routed to
        /// Control_Resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.OKButton.Visible = true;
            this.OKButton.Enabled = false;
            this.SizeChanged += new System.EventHandler(Control_Resized);
        }

        #endregion

        #region デバイス種類
        /// <summary>
        /// Private item-type constants, separate from ParameterChannelItemInfo.DevItem, which the
        /// switch statements in this class use.
        /// </summary>
        private static class DevItem
        {
            public const ushort None = 1;         // 未定義
            public const ushort Title = 2;        // 帳票幅合わせ用
            public const ushort Combo = 3;        // コンボボックス
            public const ushort Edit = 4;         // エディットコントロール

            public const ushort DevRange = 5;     // 装置の区間
            public const ushort DevTotal = 6;     // 装置数
        }

        #endregion

    }
}
