/*
 * Keeps the list of safety communication entries being edited for one unit, loads it from the
 * editing values, lets the user change it in a dialog, and writes it back with undo records and
 * checks. The constructor fixes the node ID and fetches the safety info list. Initialize then
 * connects the entity and checker accessors and reads whether the protocol version may be set.
 * BuildItemInfoArray fills the device ranges, the CCIEF settings and m_EdittingData, which
 * ShowSubWindow, RestoreEditOperation and RestoreDefaultValue later replace. The class implements
 * SafetyCommunicationDialog.ICheck and passes itself to the dialog in SetData; its Check method
 * first tests each row for empty fields and then registers the rows so the checker can run.
 * m_bModified and m_bError carry state between editing, checking and committing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信設定管理処理クラス
    /// </summary>
    public class SafetyCommunicationItemController : SafetyCommunicationDialog.ICheck
    {
        #region メンバ変数

        /// <summary>
        /// このクラスが扱っているユニットのエレメントＩＤ
        /// </summary>
        protected ulong m_llElementID = 0;

        /// <summary>
        /// このクラスが扱っているCPUユニットのエレメントＩＤ
        /// </summary>
        private ulong m_llCpuInfoElementID = 0;

        /// <summary>
        /// このクラスが扱っているユニットの子ユニットエレメントＩＤ
        /// </summary>
        protected string m_szChildElementName = null;

        /// <summary>
        /// このクラスが扱っている安全通信設定のグループＩＤ
        /// </summary>
        protected ushort m_wGroupID = 0;

        /// <summary>
        /// このクラスが扱っているパーツの親コントロール
        /// </summary>
        private Control m_ParentControl = null;

        /// <summary>
        /// このクラスが扱っているユニットのＣＨＥＣＫＥＲアクセサ
        /// </summary>
        protected CheckerAccessor m_CheckerAccessor = null;

        /// <summary>
        /// このクラスが管理しているノードID
        /// </summary>
        protected uint m_dwNodeID = 0;

        /// <summary>
        /// このクラスが管理しているENTITYアクセサ
        /// </summary>
        protected EntityAccessor m_EntityAccessor = null;

        /// <summary>
        /// 現在編集中の安全通信設定情報
        /// </summary>
        protected List<SafetyCommunicationItemInfo> m_EdittingData = null;

        /// <summary>
        /// 編集中か否か
        /// </summary>
        protected bool m_bModified = false;

        /// <summary>
        /// エラー起因で編集中か否か
        /// </summary>
        protected bool m_bError = false;

        /// <summary>
        /// ダイアログ表示情報
        /// </summary>
        protected ST_PARAM_WNDINFO_SAFETYCOMMUNICATION m_stWndInfo = new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION();

        /// <summary>
        /// デバイスレンジ情報のディクショナリ
        /// </summary>
        protected Dictionary<uint, Tuple<uint, uint>> m_DeviceRangeList = new Dictionary<uint, Tuple<uint, uint>>();

        /// <summary>
        /// CCIEF設定情報
        /// </summary>
        protected ST_CCIEF_MSF_PARAM m_CCIEFPram = new ST_CCIEF_MSF_PARAM();

        /// <summary>
        /// リモートIO局設定の局名一覧
        /// </summary>
        protected List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> m_RemoteIOSettingList = new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>();

        /// <summary>
        /// 安全プロトコルバージョンの設定が可能かどうか
        /// </summary>
        private bool m_bCanSetSafetyProtocolVersion = false;

        /// <summary>
        /// 安全情報一覧
        /// </summary>
        private List<St_Msf_Servicemgr_Cclinkief_Safetyinfo> m_pstCCLinkIEFieldSafetyInfoArray = new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>();

        #endregion メンバ変数

        #region コントロール設定
        /// <summary>
        /// ウィンドウ情報をDLLから読み込む用 グループID
        /// </summary>
        protected ushort wGroupID = 0;

        #endregion コントロール設定

        #region 印刷用関連

        /// <summary>
        /// Event transfer handed to the constructor. RestoreEditOperation fires UpdateGrid through
        /// this instance, while ShowSubWindow fires its events through EventTransfer.Instance.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// 安全通信設定A-Bコネクタの紐付けコントローラの印刷用プリントドキュメントを返す。
        /// </summary>
        /// <param name="stDispPatternInfo">印刷対象印刷パターン情報[i/o]</param>
        /// <returns>安全通信設定A-Bコネクタの印刷用プリントドキュメント、取得失敗時null</returns>
        public virtual PrintDocument GetSafetyCommunicationDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base implementation has no print document and returns null, which the summary
            // defines as the failure result; subclasses override this to supply one.
            return null;
        }

        /// <summary>
        /// 安全通信設定ダイアログを削除する。
        /// </summary>
        public virtual void DeleteSafetyCommunicationDialog()
        {

        }

        #endregion 印刷用関連
        #region 初期化/終了処理

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public SafetyCommunicationItemController(EventTransfer EventTransferInstance)
        {
            this.m_EventTransferInstance = EventTransferInstance;

            // Starts from a known empty state. The node ID set here to 0 is overwritten below with
            // the fixed safety setting node.
            m_dwNodeID = 0;
            m_wGroupID = 0;
            m_EdittingData = new List<SafetyCommunicationItemInfo>();
            m_bModified = false;
            m_bError = false;
            m_stWndInfo = new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION();

            m_DeviceRangeList = new Dictionary<uint, Tuple<uint, uint>>();

            // 調整中設定値を扱うノードは固定なのでコンストラクタで初期化
            m_dwNodeID = (uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING;

            // The three inner lists start empty and non-null. GetCCIEFPram replaces the
            // composition list only when asked to, so without this line it could still be null
            // when the dialog or RegistNodeEdittingValue uses it.
            m_CCIEFPram = new ST_CCIEF_MSF_PARAM();
            m_CCIEFPram.stLinkRefreshList = new List<ST_PARAM_LINKREFLESH_SETTING>();
            m_CCIEFPram.stConfigDataList = new List<byte>();
            m_CCIEFPram.stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

            // This accessor is not connected yet; Initialize replaces it with one connected to the
            // element.
            m_EntityAccessor = new EntityAccessor();

            m_RemoteIOSettingList = new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>();

            m_bCanSetSafetyProtocolVersion = false;

            m_pstCCLinkIEFieldSafetyInfoArray = new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>();

            // The safety info list is fetched once per controller, and the using block disposes
            // the proxy after the call. This same list instance is later given to every
            // SafetyCommunicationItemInfo and to the dialog, and CheckUnknownUnit searches it.
            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                platformProvider.GetMsfService().GetCCLinkIEFieldAllSafetyInfo(m_pstCCLinkIEFieldSafetyInfoArray);
            }
        }

        /// <summary>
        /// このクラスが扱っているユニットのノードIDへアクセサを返します
        /// </summary>
        public uint NodeID {
            // Set in the constructor to the fixed safety setting node. RegistEditValue and
            // RegistNodeEdittingValue treat 0 as no node, though the constructor never leaves it
            // at 0.
            get { return m_dwNodeID; }
        }

        /// <summary>
        /// このクラスが扱っているユニットのエレメントＩＤへアクセサを返します
        /// </summary>
        public ulong ElementID
        {
            get { return m_llElementID;}
        }

        /// <summary>
        /// このクラスが扱っているユニットの子ユニットエレメントＩＤへアクセサを返します
        /// </summary>
        public string ChildElementName
        {
            get { return m_szChildElementName;}
        }

        /// <summary>
        /// このクラスが扱っているENTITYアクセサを返します
        /// </summary>
        protected EntityAccessor EntityAccessor
        {
            get { return this.m_EntityAccessor; }
        }

        /// <summary>
        /// 入力された情報をもとに、初期化処理を行います
        /// </summary>
        /// <param name="llElementID">親ユニットエレメントＩＤ</param>
        /// <param name="szChildElementName">子ユニットエレメントＩＤ</param>
        /// <param name="wGroupID">グループＩＤ</param>
        /// <returns>初期化処理に成功した場合はTRUE、失敗した場合はFALSEを返します</returns>
        public virtual bool Initialize(ulong llElementID, string szChildElementName, ushort wGroupID)
        {
            // The IDs are stored before any connection is tried, so they keep the new values even
            // when Initialize returns false.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;

            m_EntityAccessor = new EntityAccessor();
            // Returns false before the checker accessor is created, so m_CheckerAccessor keeps
            // whatever it held before this call.
            if(!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // CHECKERアクセサを作成する
            m_CheckerAccessor = new CheckerAccessor();
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            // 安全プロトコルバージョンの設定可否を取得する
            string unitName;
            // The EntityAccessor property returns the m_EntityAccessor connected just above, so
            // the unit name comes from this element.
            if (!EntityAccessor.GetUnitName(m_llElementID, out unitName))
            {
                return false;
            }

            IParameterData parameterData;
            // The parameter data service is resolved through a new ServiceProvider. If it is
            // unavailable, Initialize fails even though both accessors are already connected.
            if (!new ServiceProvider().ProvideService<IParameterData>(out parameterData))
            {
                return false;
            }

            // This flag decides whether the protocol version and S data size are carried over in
            // the three conversion methods, and it is also passed to every item info and to the
            // dialog.
            m_bCanSetSafetyProtocolVersion = parameterData.CanSetSafetyProtocolVersion(unitName);

            // 編集中のデータクリア
            m_EdittingData.Clear();

            // After Initialize the edit list is empty; BuildItemInfoArray has to be called before
            // the list reflects the stored settings.
            return true;
        }

        /// <summary>
        /// アイテム情報配列を作成します
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual bool BuildItemInfoArray()
        {
            // パラメータデータアクセサを作成する
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            // The parameter data connection only gates the rest of the method: if it fails,
            // nothing below runs and all state stays as it was.
            if (!parameterDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // ダイアログ表示情報の初期化
            m_stWndInfo.Clear();
            // The display info is reset before the item infos are built, because
            // ConvertSafetyCommunicationSetting hands m_stWndInfo to each new
            // SafetyCommunicationItemInfo.
            m_stWndInfo.Set();

            // デバイスレンジ情報の一覧取得
            if (!GetDeviceRengeList(ref m_DeviceRangeList))
            {
                // The device ranges and CCIEF settings are loaded before the settings list, since
                // every item built in ConvertSafetyCommunicationSetting receives m_DeviceRangeList
                // and m_CCIEFPram. A failure here stops before m_EdittingData is touched.
                return false;
            }

            // CCIEF設定情報取得
            if (!GetCCIEFPram(ref m_CCIEFPram))
            {
                return false;
            }

            // 編集中の安全通信設定取得
            if (!GetSafetyCommunicationSettingData(ref m_EdittingData))
            {
                // If reading the settings fails, m_EdittingData keeps its previous contents while
                // the ranges and CCIEF fields above are already refreshed.
                return false;
            }

            return true;
        }

        #endregion 初期化/終了処理

        #region 本アプリケーション制御処理

        /// <summary>
        /// すべてのデータをデフォルトに戻す。
        /// </summary>
        /// <param name="operation">編集状態</param>
        /// <returns>処理結果(変更があった場合はTRUE)</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // When the list is already empty there is nothing to restore: the method returns false
            // and leaves the operation untouched.
            if (IsDefaultValue(true))
            {
                return false;
            }

            // editting data has been modified by other oparation (ex. change model)
            List<SafetyCommunicationItemInfo> before = new List<SafetyCommunicationItemInfo>();
            // Takes a deep copy for the undo record, so clearing m_EdittingData below does not
            // empty the "before" list.
            CopySafetySafetyCommunicationItemInfo(ref before, m_EdittingData);

            // make default value
            List<SafetyCommunicationItemInfo> after = new List<SafetyCommunicationItemInfo>();
            // The default state is simply an empty list of entries; this empty list becomes the
            // "after" side of the undo record.
            after.Clear();

            // make operation info
            operation.AddData(CreateEdittingData(ref before, ref after));
            // The edit is only recorded in the caller's operation and the group is stamped on it.
            // Unlike ShowSubWindow, no event is fired here.
            operation.EditGroup = m_wGroupID;

            m_EdittingData.Clear();
            // After the clear, IsDefaultValue returns true and IsModified returns true until
            // ApplyEditValue runs.
            m_bModified = true;

            return true;
        }

        /// <summary>
        /// 編集中の値を確定する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool ApplyEditValue()
        {
            // Committing only clears the modified flag; the data itself reaches the editing values
            // through RegistEditValue.
            m_bModified = false;

            return true;
        }

        /// <summary>
        /// 編集中の値をチェックする
        /// <para>Applyを実行する前に使用すること</para>
        /// </summary>
        /// <param name="bCheckOnly">true:登録処理を行わない / false:登録処理を行う</param>
        /// <param name="Checker">チェッカアクセサ</param>
        /// <returns>処理結果</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // With bCheckOnly false, no check runs, the result is true and m_bError keeps its
            // previous value.
            bool bRet = true;

            if (bCheckOnly)
            {
                m_bError = false;

                // 単項目チェック
                if (!Checker.CheckSimpleParameter((uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING, m_llElementID, m_szChildElementName))
                {
                    // The multiple-item check still runs after a failed single-item check, so the
                    // checker can collect the results of both.
                    bRet = false;
                }

                // 複数項目チェック
                if (!Checker.CheckMultipleParameter((uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }

                // チェック処理NGの場合はエラー状態にする
                if (!bRet)
                {
                    // CheckDataStatus reads this flag to report CHECK_ERR; a later passing
                    // check-only run clears it at the top.
                    m_bError = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 編集中のデータを登録する
        /// </summary>
        /// <returns>設定処理の成否</returns>
        public bool RegistEditValue()
        {
            // ノードＩＤが無効な場合はFALSE
            if (NodeID == 0)
            {
                // A node ID of 0 is a failure here, whereas RegistNodeEdittingValue returns true
                // for the same case.
                return false;
            }

            // 通信先設定を登録する
            List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dataArray = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();

            // Converts the edit list into the storage structures. End I/O numbers are not part of
            // those structures and are recomputed on the next load.
            ConvertSafetyCommunicationItemInfo(ref dataArray, m_EdittingData);

            // A nonzero return from the accessor is a failure. The remote I/O list is passed by
            // ref along with the settings.
            if (m_EntityAccessor.SetEditingValue_SafetyCommunicationSetting(NodeID, ref dataArray, ref m_RemoteIOSettingList) != 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ユーザーが何も設定していないときTureを返す
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd does not affect the result: "default" means only that the edit list has no
            // entries.
            return m_EdittingData.Count == 0;
        }

        /// <summary>
        /// 編集中か否かを返す
        /// </summary>
        /// <returns>編集中の場合TRUE</returns>
        public bool IsModified()
        {
            return m_bModified;
        }

        /// <summary>
        /// 基板単体のチェック状態の取得
        /// </summary>
        /// <returns>基板単体のチェック状態</returns>
        public ushort CheckDataStatus(bool bSubWnd)
        {
            // The loop returns CHECK_ERR on its first pass only when m_bError is set, so an error
            // is reported only when there is at least one entry. For example, with m_bError true
            // and 0 entries the result is CHECK_NO; with 2 entries it is CHECK_ERR. With bSubWnd
            // false the result is always CHECK_NO.
            if (bSubWnd)
            {
                foreach (SafetyCommunicationItemInfo Data in m_EdittingData)
                {
                    if (m_bError)
                    {
                        return (ushort)CHECK_RESULT.CHECK_ERR;
                    }
                }
                if (!IsDefaultValue(bSubWnd))
                {
                    return (ushort)CHECK_RESULT.CHECK_OK;
                }
                else
                {
                    return (ushort)CHECK_RESULT.CHECK_NO;
                }
            }
            else
            {
                return (ushort)CHECK_RESULT.CHECK_NO;
            }
        }

        /// <summary>
        /// 指定ノードが画面上に含まれるか
        /// </summary>
        /// <returns>含まれる場合TRUE、含まれない場合FALSE</returns>
        public bool IsIncludeNodeID(uint nodeId)
        {
            // ノードＩＤが含まれるか判定
            if (NodeID == nodeId)
            {
                // Only the single fixed safety setting node counts as being on this screen.
                return true;
            }

            // 含まれない場合、FALSEを返す
            return false;
        }

        /// <summary>
        /// サブウィンドウを表示します
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        /// <param name="SafetyComSetting">this パラメータ</param>
        public void ShowSubWindow(Control ParentControl, Control SafetyComSetting)
        {
            // The parent is remembered so that RestoreEditOperation can move the cursor there
            // later; it stays null until this method has run.
            m_ParentControl = ParentControl;

            // デバイスレンジ情報取得
            if (!GetDeviceRengeList(ref m_DeviceRangeList))
            {
                // Each preparation step that fails returns silently, without a message and without
                // opening the dialog.
                return;
            }

            // 安全専用命令設定取得
            if (!GetCCIEFPram(ref m_CCIEFPram, false))
            {
                // Passing false refreshes only the station kind and number; the composition list
                // is kept as it is, since UpdatedSafetyCommunicationSetting updates it from
                // events.
                return;
            }

            // 安全通信設定選択データを再度取得
            List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dataArray = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
            // This read refreshes m_RemoteIOSettingList, which SetData passes to the dialog. The
            // dialog's rows come from a copy of m_EdittingData made in
            // PreShowSafetyCommunicationDialog.
            if (m_EntityAccessor.GetEditingValue_SafetyCommunicationSetting(NodeID, ref dataArray,ref m_RemoteIOSettingList) != 0)
            {
                return;
            }

            SafetyCommunicationDialog dialog = null;
            // On success, dialog holds a dialog that already has its data set; on failure the
            // method returns before the try block.
            if (!PreShowSafetyCommunicationDialog(out dialog))
            {
				return;
            }

            // From here on, the finally block disposes the dialog on every path, including the
            // early return for unknown units.
            try
            {
                // 安全プロトコルバージョンの設定が可能な場合
                if(m_bCanSetSafetyProtocolVersion)
                {
                    // 安全通信設定で未知ユニットが存在する場合は、安全通信設定ダイアログを開かせない
                    List<SafetyCommunicationItemInfo> dataList = new List<SafetyCommunicationItemInfo>();
                    // GetData reads back the rows that SetData gave the dialog, so the
                    // unknown-unit test covers the current entries as well as the dialog's
                    // selectable items.
                    dialog.GetData(ref dataList);

                    List<SafetyCommunicationSelectItemInfo> itemInfoList = new List<SafetyCommunicationSelectItemInfo>();
                    dialog.CreateSafetyCommunicationSelectItemInfoList(ref itemInfoList);

                    // When an unknown unit is found, CheckUnknownUnit has already shown the
                    // message, and the dialog is never opened.
                    if (!CheckUnknownUnit(dataList, itemInfoList))
                    {
                        return;
                    }


                }


                // ダイアログを表示
                if (DialogResult.OK == dialog.ShowDialog() && dialog.IsModified())
                {
                    // サブ画面から表示内容を読み込み
                    List<SafetyCommunicationItemInfo> data = new List<SafetyCommunicationItemInfo>();
                    // Runs only when the user pressed OK and the dialog reports a change;
                    // cancelling or closing without changes leaves the edit list and the flags
                    // unchanged.
                    dialog.GetData(ref data);

                    // 編集中の変更フラグの更新
                    m_bModified = true;

                    //Undo用の過去情報を控える
                    List<SafetyCommunicationItemInfo> before = new List<SafetyCommunicationItemInfo>();
                    // The "before" snapshot must be taken before m_EdittingData is replaced below,
                    // otherwise the undo record would hold the new rows.
                    CopySafetySafetyCommunicationItemInfo(ref before, this.m_EdittingData);

                    //Undo用の新規情報を控える
                    List<SafetyCommunicationItemInfo> after = new List<SafetyCommunicationItemInfo>();
                    // A separate copy of the new rows is stored as "after", so later edits to
                    // m_EdittingData, which becomes the dialog's own list, do not alter the undo
                    // record.
                    CopySafetySafetyCommunicationItemInfo(ref after, data);

                    // 処理した結果を受け取って保持
                    m_EdittingData = data;

                    // 編集情報を作る
                    EdittingData editData = CreateEdittingData(ref before, ref after);

                    // 操作情報を作る
                    OperationData opeData = new OperationData();
                    opeData.AddData(editData);
                    // Records the control that the caller passed in with the operation, together
                    // with the edit group.
                    opeData.EditorControl = SafetyComSetting;
                    opeData.EditGroup = m_wGroupID;

                    opeData.AddData(CreateEdittingData(ref before, ref after));
                    opeData.EditGroup = m_wGroupID;

                    // 編集中であることを通知
                    EventTransfer.Instance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, (OperationData)opeData );

                    // 再描画要求
                    EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateGrid, (EventParam)0 );
                }
            }
            finally
            {
                // Releases the dialog's resources once it is no longer needed, whether the method
                // returned early or completed normally.
                dialog.Dispose();
                dialog = null;
            }
        }

        /// <summary>
        /// オペレーション情報の復元を行います
        /// </summary>
        /// <param name="operation">オペレーション情報</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // GetPasteList picks the before or the after side depending on IsUndo. Index 0 is the
            // list that CreateEdittingData stored. A null entry stops the whole loop, including
            // any entries still to come.
            foreach (EdittingData data in operation)
            {
                // 後データ取得
                List<object> AfterData = (List<object>)data.GetPasteList(operation.IsUndo);
                List<SafetyCommunicationItemInfo> RestList = AfterData[0] as List<SafetyCommunicationItemInfo>;
                if (RestList == null)
                {
                    return;
                }
                // 保持データの更新
                m_EdittingData.Clear();
                // The rows are copied rather than adopted, so later edits do not change the list
                // held by the operation history.
                CopySafetySafetyCommunicationItemInfo(ref m_EdittingData, RestList);

                // 表示系の集約
                SimpleParameterControl spCtrl = m_ParentControl as SimpleParameterControl;
                if (spCtrl != null)
                {
                    // The cursor moves only when the parent set by ShowSubWindow is a
                    // SimpleParameterControl; if the parent is null or of another type, this step
                    // is skipped.
                    spCtrl.JumpCursorByNode((uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING);
                }
                // Requests a grid redraw through the injected event transfer, once for each
                // restored entry.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateGrid, (EventParam)0);
            }
        }

        /// <summary>
        /// 局種別がマスタかどうかを取得
        /// </summary>
        /// <returns>局種別がマスタの場合TRUE</returns>
        public virtual bool IsStationTypeMaster()
        {
            // マスタかどうか判定
            if ((uint)SafetyCommunicationControllerSettingsStationType.Master == m_CCIEFPram.dwStationKind)
            {
                // Compares against the station kind read by GetCCIEFPram, so the result reflects
                // the last BuildItemInfoArray or ShowSubWindow call.
                return true;
            }

            // マスタ以外の場合 FALSEを返す
            return false;
        }

        /// <summary>
        /// 自局ネットワーク番号を更新
        /// </summary>
        /// <param name="dwOwnNetworkNo">自局ネットワーク番号</param>
        /// <param name="bToBeModified"> 編集扱いにするか trueの場合、保存ボタンを押せるようになる</param>
        public virtual void UpdateOwnNetworkNo(uint dwOwnNetworkNo, bool bToBeModified)
        {
            // 自局ネットワーク番号を更新
            m_CCIEFPram.dwNetworkNo = dwOwnNetworkNo;

            // 通信先が自局の場合は、ネットワーク番号も置き換える
            foreach (SafetyCommunicationItemInfo info in m_EdittingData)
            {
                // An entry counts as own-station when the text of its target matches the localized
                // own-station string; entries whose target is a different station keep their
                // network number.
                string szCommunicationTarget = string.Empty;
                info.GetCommunicationTarget(ref szCommunicationTarget);

                if (StringResource.Instance.GetString(GXW3StringID.CCIEF_SafetySetting_StationNoOwn) == szCommunicationTarget)
                {
                    info.SetNetworksNo(dwOwnNetworkNo.ToString());

                    if (bToBeModified)
                    {
                        // With bToBeModified false the numbers change silently and IsModified is
                        // unaffected; with true the flag is set only if at least one entry
                        // matched.
                        m_bModified = true;
                    }
                }
            }
        }
        #endregion 本アプリケーション制御処理

        #region 内部処理

        /// <summary>
        /// 指定の情報に必要な安全通信設定選択アイテム情報を作成します
        /// </summary>
        /// <returns>処理結果</returns>
        protected bool GetSafetyCommunicationSettingData(ref List<SafetyCommunicationItemInfo> EdittingDataList)
        {
            // 調整中設定値から安全通信設定の情報を取得する
            List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dataArray = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();

            // The same read also refreshes m_RemoteIOSettingList by ref, which
            // UpdatedSafetyCommunicationSetting relies on.
            if (m_EntityAccessor.GetEditingValue_SafetyCommunicationSetting(NodeID, ref dataArray, ref m_RemoteIOSettingList) != 0)
            {
                return false;
            }

            // The conversion clears the target first. If the read above fails, the caller's list
            // keeps its old contents.
            ConvertSafetyCommunicationSetting(ref EdittingDataList, dataArray);

            return true;
        }

        /// <summary>
        /// デバイスレンジ情報の一覧取得
        /// </summary>
        /// <param name="deviceRangeList">デバイスレンジ情報一覧取得</param>
        /// <returns>処理結果</returns>
        private bool GetDeviceRengeList(ref Dictionary<uint, Tuple<uint, uint>> deviceRangeList)
        {
            // The field passed by ref is replaced at once, so if a step below fails it ends up
            // empty or only partly filled.
            deviceRangeList = new Dictionary<uint, Tuple<uint, uint>>();

            // CPU接続台数設定のエレメントIDを取得する
            if (!EntityAccessor.GetDeviceSettingElementId(ref m_llCpuInfoElementID))
            {
                // The CPU setting element ID is stored in m_llCpuInfoElementID and used only for
                // the second accessor below.
                return false;
            }

            // 取得するノードＩＤの一覧
            var nodeIdList = new List<uint>
            {
                (uint)NODEID.UNIT_CCIE_FIELD_FILE_RWZ, (uint)NODEID.UNIT_CCIE_FIELD_FILE_RWR,
                (uint)NODEID.UNIT_CCIE_FIELD_FILE_RWW, (uint)NODEID.UNIT_CCIE_FIELD_FILE_SB,
                (uint)NODEID.UNIT_CCIE_FIELD_FILE_SW, (uint)NODEID.UNIT_CCIE_FIELD_FILE_RX
            };

            // CPU統合メモリ設定情報クラスのインスタンスを作成する

            EntityAccessor accessor = new EntityAccessor();
            // A separate accessor is connected to the CPU element, using this unit's child element
            // name, so m_EntityAccessor stays connected to the unit.
            if (!accessor.ConnectEntity(m_llCpuInfoElementID, m_szChildElementName))
            {
                return false;
            }

            // 各ノードの計算に必要な情報を生成する
            foreach (uint nodeId in nodeIdList)
            {
                // The six nodes are read in list order, and the first failure stops the loop with
                // the earlier ranges already stored.
                if (!GetDeviceRenge(accessor, nodeId, ref deviceRangeList))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// デバイスレンジ情報の一覧に情報を追加
        /// </summary>
        /// <param name="entityAccessor">エンティティアクセサ</param>
        /// <param name="nodeId">処理対象ノードＩＤ</param>
        /// <param name="deviceRangeList">デバイスレンジリスト</param>
        /// <returns></returns>
        private static bool GetDeviceRenge(EntityAccessor entityAccessor, uint nodeId, ref Dictionary<uint, Tuple<uint, uint>> deviceRangeList)
        {
            uint deviceType = 0;
            uint deviceRange = 0;
            uint deviceBit = 0;
            uint deviceBlock = 0;

            // A nonzero return is a failure, and in that case nothing is added to the dictionary.
            if (entityAccessor.GetEditingValue_DevRange(nodeId, ref deviceType, ref deviceRange, ref deviceBit, ref deviceBlock) != 0)
            {
                return false;
            }

            // Only the low 16 bits of the type form the key; for example, 0x12345678 is stored
            // under 0x5678. The value is a tuple of the range and bit times block, so a bit of 16
            // and a block of 4 give 64. The indexer overwrites, so a later node with the same
            // masked type replaces an earlier one.
            deviceType &= 0xFFFF;

            // デバイスレンジ情報の一覧に送る
            deviceRangeList[deviceType] = new Tuple<uint, uint>(deviceRange, deviceBit * deviceBlock);

            return true;
        }

        /// <summary>
        /// CCIEF設定情報取得
        /// </summary>
        /// <param name="stCCIEF">CCIEF設定情報</param>
        /// <returns>処理結果</returns>
        private bool GetCCIEFPram(ref ST_CCIEF_MSF_PARAM stCCIEF, bool bGetNetCompoList = true)
        {
            // 局種別情報を取得
            if (m_EntityAccessor.GetEditingValue_UInteger((uint)NODEID.UNIT_CCIE_FIELD_NET_NETWORK_TYPE, ref stCCIEF.dwStationKind) != 0)
            {
                // The values are written straight into the ref struct, so a failure on a later
                // read leaves the earlier fields already updated.
                return false;
            }

            // 局番情報を取得
            if (m_EntityAccessor.GetEditingValue_UInteger((uint)NODEID.UNIT_CCIE_FIELD_CPU_NUMBER, ref stCCIEF.dwStationNo) != 0)
            {
                return false;
            }

            // ボード接続関連設定情報取得
            if (bGetNetCompoList)
            { 
                // The old composition list is replaced before the read, so a failed read leaves a
                // new list rather than the previous one.
                stCCIEF.stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

                if (m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stCCIEF.stNetCompositionList) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 調整中設定値に情報を登録する
        /// </summary>
        /// <returns>情報を登録したかどうか</returns>
        private bool RegistAndCheckinEdittingValue()
        {
            return true;
        }

        /// <summary>
        /// 登録
        /// </summary>
        /// <returns></returns>
        protected virtual bool RegistNodeEdittingValue(List<SafetyCommunicationItemInfo> EdittingDataList)
        {
            // ノードＩＤが無効な場合はTRUE
            if (NodeID == 0)
            {
                // A node ID of 0 means there is nothing to register and counts as success, the
                // opposite of RegistEditValue.
                return true;
            }

            // 保持している情報を設定処理に渡す形式に変換
            List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dataArray = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
            // The rows are converted in the same way as in RegistEditValue, with the protocol
            // fields included only when allowed.
            ConvertSafetyCommunicationItemInfo(ref dataArray, EdittingDataList);

            // 設定処理呼び出し
            if (m_EntityAccessor.SetEditingValue_SafetyCommunicationSetting(NodeID, ref dataArray, ref m_RemoteIOSettingList) != 0)
            {
                return false;
            }

            // The composition list is written after the settings. If this step fails, the settings
            // written above stay in the editing values.
            if (m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref m_CCIEFPram.stNetCompositionList) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The dialog works on a deep copy, so cancelling leaves m_EdittingData unchanged. The
        /// dialog comes from an overridable factory, and SetData receives the shared lookup data
        /// together with this controller.
        /// </summary>
        protected virtual bool PreShowSafetyCommunicationDialog(out SafetyCommunicationDialog dialog)
        {
            // サブ画面の初期データを作る
            List<SafetyCommunicationItemInfo> data = new List<SafetyCommunicationItemInfo>();
            CopySafetySafetyCommunicationItemInfo(ref data, m_EdittingData);

            // サブ画面のインスタンスを作成
            dialog = CreateSafetyCommunicationDialog();
            if (dialog == null)
            {
                // When the factory returns null, the out parameter is null and ShowSubWindow
                // returns before its try block.
                return false;
            }

            if (!dialog.SetData(data, m_stWndInfo, m_DeviceRangeList, m_CCIEFPram, m_RemoteIOSettingList, this, m_bCanSetSafetyProtocolVersion, m_pstCCLinkIEFieldSafetyInfoArray))
            {
                // A false result from SetData ends the show with the dialog already created.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Factory hook that subclasses override to supply a derived dialog; the base creates the
        /// plain one.
        /// </summary>
        protected virtual SafetyCommunicationDialog CreateSafetyCommunicationDialog()
        {
            return new SafetyCommunicationDialog();
        }

        /// <summary>
        /// Clears dst and builds one item per stored setting. Each item receives the current
        /// display info, device ranges, CCIEF settings, flag and safety info list.
        /// </summary>
        protected virtual void ConvertSafetyCommunicationSetting(ref List<SafetyCommunicationItemInfo> dst, List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> src)
        {
            dst.Clear();
            foreach (ST_PARAM_SAFETYCOMMUNICATION_SETTING setting in src)
            {
                SafetyCommunicationItemInfo info = new SafetyCommunicationItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIEFPram, m_bCanSetSafetyProtocolVersion,m_pstCCLinkIEFieldSafetyInfoArray);
                info.m_wCommunicationTarget = setting.wCommunicationTarget;
                info.m_dwNetworkNo = setting.dwNetworkNo;
                info.m_dwStationNo = setting.dwStationNo;
                info.m_wStationType = setting.wStationType;
                info.m_szUnitName = setting.szUnitName;
                info.m_wVendorCode = setting.wVendorCode;
                info.m_dwVendorUnitNameCode = setting.dwVendorUnitNameCode;
                info.m_wUnitTechnicalVersion = setting.wUnitTechnicalVersion;
                info.m_wOpenType = setting.wOpenType;
                info.m_dwTransmissionIntervalMonitoringTime = setting.dwTransmissionIntervalMonitoringTime;
                info.m_dwSafetyRefreshMonitoringTime = setting.dwSafetyRefreshMonitoringTime;
                info.m_szCRC = setting.szCRC;
                info.m_stReceiveUnitDevice = CopyDevice(setting.stReceiveUnitDevice);
                info.m_dwReceivePoint = setting.dwReceivePoint;
                // The end number is derived as start plus points minus one; for example, start 100
                // with 16 points gives 115.
                info.m_dwReceiveEndIONo = setting.stReceiveUnitDevice.dwDevNo + setting.dwReceivePoint - 1;
                info.m_stSendUnitDevice = CopyDevice(setting.stSendUnitDevice);
                info.m_dwSendPoint = setting.dwSendPoint;
                info.m_dwSendEndIONo = setting.stSendUnitDevice.dwDevNo + setting.dwSendPoint - 1;
                // 安全プロトコルバージョンの設定が可能な場合
                if (m_bCanSetSafetyProtocolVersion)
                {
                    // When the version cannot be set, these two fields keep the defaults from the
                    // item's constructor.
                    info.m_ucSafetyProtocolVersion = setting.ucSafetyProtocolVer;
                    info.m_wSDataSize = setting.wSDataSize;
                }
                dst.Add(info);
            }
        }

        /// <summary>
        /// The reverse of ConvertSafetyCommunicationSetting: the end numbers are not written
        /// because they are derived from start and points on load.
        /// </summary>
        protected virtual void ConvertSafetyCommunicationItemInfo(ref List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dst, List<SafetyCommunicationItemInfo> src)
        {
            dst.Clear();
            foreach (SafetyCommunicationItemInfo info in src)
            {
                ST_PARAM_SAFETYCOMMUNICATION_SETTING setting = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                setting.wCommunicationTarget = info.m_wCommunicationTarget;
                setting.dwNetworkNo = info.m_dwNetworkNo;
                setting.dwStationNo = info.m_dwStationNo;
                setting.wStationType = info.m_wStationType;
                setting.szUnitName = info.m_szUnitName;
                setting.wVendorCode = info.m_wVendorCode;
                setting.dwVendorUnitNameCode = info.m_dwVendorUnitNameCode;
                setting.wUnitTechnicalVersion = info.m_wUnitTechnicalVersion;
                setting.wOpenType = info.m_wOpenType;
                setting.dwTransmissionIntervalMonitoringTime = info.m_dwTransmissionIntervalMonitoringTime;
                setting.dwSafetyRefreshMonitoringTime = info.m_dwSafetyRefreshMonitoringTime;
                setting.szCRC = info.m_szCRC;
                setting.stReceiveUnitDevice = CopyDevice(info.m_stReceiveUnitDevice);
                setting.dwReceivePoint = info.m_dwReceivePoint;
                setting.stSendUnitDevice = CopyDevice(info.m_stSendUnitDevice);
                setting.dwSendPoint = info.m_dwSendPoint;
                // 安全プロトコルバージョンの設定が可能な場合
                if (m_bCanSetSafetyProtocolVersion)
                {
                    // Written only when allowed; otherwise the new setting keeps its default
                    // values for these two fields.
                    setting.ucSafetyProtocolVer = info.m_ucSafetyProtocolVersion;
                    setting.wSDataSize = info.m_wSDataSize;
                }
                dst.Add(setting);
            }
        }

        /// <summary>
        /// Deep copy used for undo snapshots and for the dialog's data. Each copy gets fresh device
        /// structures from CopyDevice, and the end numbers are copied as they are rather than
        /// recomputed.
        /// </summary>
        protected virtual void CopySafetySafetyCommunicationItemInfo(ref List<SafetyCommunicationItemInfo> dst, List<SafetyCommunicationItemInfo> src)
        {
            dst.Clear();
            foreach (SafetyCommunicationItemInfo info in src)
            {
                SafetyCommunicationItemInfo newInfo = new SafetyCommunicationItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIEFPram, m_bCanSetSafetyProtocolVersion,m_pstCCLinkIEFieldSafetyInfoArray);
                newInfo.m_wCommunicationTarget = info.m_wCommunicationTarget;
                newInfo.m_dwNetworkNo = info.m_dwNetworkNo;
                newInfo.m_dwStationNo = info.m_dwStationNo;
                newInfo.m_wStationType = info.m_wStationType;
                newInfo.m_szUnitName = info.m_szUnitName;
                newInfo.m_wVendorCode = info.m_wVendorCode;
                newInfo.m_dwVendorUnitNameCode = info.m_dwVendorUnitNameCode;
                newInfo.m_wUnitTechnicalVersion = info.m_wUnitTechnicalVersion;
                newInfo.m_wOpenType = info.m_wOpenType;
                newInfo.m_dwTransmissionIntervalMonitoringTime = info.m_dwTransmissionIntervalMonitoringTime;
                newInfo.m_dwSafetyRefreshMonitoringTime = info.m_dwSafetyRefreshMonitoringTime;
                newInfo.m_szCRC = info.m_szCRC;
                newInfo.m_dwReceiveEndIONo = info.m_dwReceiveEndIONo;
                newInfo.m_stReceiveUnitDevice = CopyDevice(info.m_stReceiveUnitDevice);
                newInfo.m_dwReceivePoint = info.m_dwReceivePoint;
                newInfo.m_dwSendEndIONo = info.m_dwSendEndIONo;
                newInfo.m_stSendUnitDevice = CopyDevice(info.m_stSendUnitDevice);
                newInfo.m_dwSendPoint = info.m_dwSendPoint;
                // 安全プロトコルバージョンの設定が可能な場合
                if (m_bCanSetSafetyProtocolVersion)
                {
                    // The same flag governs copying here, so with the flag off a copy carries
                    // default protocol fields even if the source had others.
                    newInfo.m_ucSafetyProtocolVersion = info.m_ucSafetyProtocolVersion;
                    newInfo.m_wSDataSize = info.m_wSDataSize;
                }
                dst.Add(newInfo);
            }
        }

        /// <summary>
        /// Builds a new device holding only these four fields, so copies do not share a device
        /// object with their source.
        /// </summary>
        protected virtual ST_PARAM_EDEVICE CopyDevice(ST_PARAM_EDEVICE src)
        {
            return new ST_PARAM_EDEVICE
            {
                dwDevNo = src.dwDevNo,
                dwExtNo = src.dwExtNo,
                ucDevCode = src.ucDevCode,
                ucExtCode = src.ucExtCode
            };
        }

        /// <summary>
        /// 安全通信設定に関するイベント通知処理を階層構造に即した処理にディスパッチします
        /// </summary>
        /// <param name="args">イベント情報</param>
        public virtual void UpdatedSafetyCommunicationSetting(ParamEventArgs args)
        {
            // When the event carries a net composition, it is copied into the CCIEF composition
            // list; otherwise that list is left as it is.
            IGCParam_IntermediateParam_NetCComposition NetCCompo = args.IntParam as IGCParam_IntermediateParam_NetCComposition;

            if (NetCCompo != null)
            {
                NetCCompo.CopyList(ref m_CCIEFPram.stNetCompositionList);
            }

            // 編集中の安全通信設定取得
            List<SafetyCommunicationItemInfo> NewData = new List<SafetyCommunicationItemInfo>();
            // This read refreshes m_RemoteIOSettingList for the loop below. If it fails, none of
            // the entries is updated.
            if (!GetSafetyCommunicationSettingData(ref NewData))
            {
                return;
            }

            //更新分だけ、リモートIOから再度作成したパラメータに更新する
            for(int iIndex = 0; iIndex < m_EdittingData.Count; iIndex++)
            {
                //対象のリモートIOと同一ユニットを検索する
                int iRemoteIOIndex = m_RemoteIOSettingList.FindIndex(delegate(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING stData) { return ((stData.dwStationNo == m_EdittingData[iIndex].m_dwStationNo) && (stData.szUnitName == m_EdittingData[iIndex].m_szUnitName)); });

                // The match requires both station number and unit name, and FindIndex takes the
                // first match. Only the CRC, vendor code, unit name code and technical version are
                // overwritten; every other field keeps its edited value.
                if (-1 != iRemoteIOIndex)
                {
                    m_EdittingData[iIndex].m_szCRC = m_RemoteIOSettingList[iRemoteIOIndex].szCRC;
                    m_EdittingData[iIndex].m_wVendorCode = m_RemoteIOSettingList[iRemoteIOIndex].wVendorCode;
                    m_EdittingData[iIndex].m_dwVendorUnitNameCode = m_RemoteIOSettingList[iRemoteIOIndex].dwVendorUnitNameCode;
                    m_EdittingData[iIndex].m_wUnitTechnicalVersion = m_RemoteIOSettingList[iRemoteIOIndex].wUnitTechnicalVersion;
                }
            }

            
        }
        #endregion 内部処理

        /// <summary>
        /// 編集情報（条件変更前、変更後）を作成する
        /// </summary>
        /// <param name="before">編集前</param>
        /// <param name="after">編集後</param>
        /// <returns>編集情報</returns>
        private EdittingData CreateEdittingData(ref List<SafetyCommunicationItemInfo> before, ref List<SafetyCommunicationItemInfo> after)
        {
            // Each list is stored as the single element of an object list, which is why
            // RestoreEditOperation reads index 0. The lists are kept by reference, so callers pass
            // copies.
            EdittingData editData = new EdittingData();
            editData.BeforeListData = new List<object>();
            editData.AfterListData = new List<object>();
            (editData.BeforeListData as List<object>).Add(before);
            (editData.AfterListData as List<object>).Add(after);

            return editData;
        }

        /// <summary>
        /// Scans every field of every row with no early exit, registering one UI error per empty
        /// field. MaxValue marks an unset field, and zero also counts as empty for the times,
        /// points and device codes. The row index goes into sub info and the field position into
        /// sub info 2. The method returns true; Check learns about errors through IsError.
        /// </summary>
        protected virtual bool CheckEmptyValue(List<SafetyCommunicationItemInfo> CheckDatas)
        {
            for (int i = 0; i < CheckDatas.Count; i++)
            {
                // ネットワーク番号
                if (uint.MaxValue == CheckDatas[i].m_dwNetworkNo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.NetworkNo);
                }

                // 局番
                if (uint.MaxValue == CheckDatas[i].m_dwStationNo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.StationNo);
                }

                // 自局ユニット名
                if (uint.MaxValue == CheckDatas[i].m_dwVendorUnitNameCode)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.UnitName);
                }

                // 通信方式
                if (ushort.MaxValue == CheckDatas[i].m_wOpenType)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.OpenType);
                }

                // 送信間隔監視時間
                if ((uint.MaxValue == CheckDatas[i].m_dwTransmissionIntervalMonitoringTime) || (CheckDatas[i].m_dwTransmissionIntervalMonitoringTime == 0))
                {
                    // A monitoring time of 0 is rejected in the same way as an unset value.
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.TransmissionIntervalMonitoringTime);
                }

                // 安全リフレッシュ監視時間
                if ((uint.MaxValue == CheckDatas[i].m_dwSafetyRefreshMonitoringTime) || (CheckDatas[i].m_dwSafetyRefreshMonitoringTime == 0))
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.SafetyRefreshMonitoringTime);
                }

                // 受信ユニットデバイス種類
                if (CheckDatas[i].m_stReceiveUnitDevice.ucDevCode == 0)
                {
                    // A device code of 0 means no device type has been chosen.
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.ReceiveUnitDeviceType);
                }

                // 受信ユニットデバイス点数
                if (CheckDatas[i].m_dwReceivePoint == 0)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.ReceiveUnitDevicePoint);
                }

                // 受信ユニットデバイス開始番号
                if (uint.MaxValue == CheckDatas[i].m_stReceiveUnitDevice.dwDevNo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.ReceiveUnitDeviceStartNo);
                }

                // 受信ユニットデバイス終了番号
                if (uint.MaxValue == CheckDatas[i].m_dwReceiveEndIONo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.ReceiveUnitDeviceEndNo);
                }

                // 送信ユニットデバイス種類
                if (CheckDatas[i].m_stSendUnitDevice.ucDevCode == 0)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.SendUnitDeviceType);
                }

                // 送信ユニットデバイス点数
                if (CheckDatas[i].m_dwSendPoint == 0)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.SendUnitDevicePoint);
                }

                // 送信ユニットデバイス開始番号
                if (uint.MaxValue == CheckDatas[i].m_stSendUnitDevice.dwDevNo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.SendUnitDeviceStartNo);
                }

                // 送信ユニットデバイス終了番号
                if (uint.MaxValue == CheckDatas[i].m_dwSendEndIONo)
                {
                    m_CheckerAccessor.MakeUIError((uint)CheckCode.EC_UI_UNIT_FCENORMALITYFEND
                        , NodeID
                        , (uint)i
                        , (uint)ErrPosToSubInfo2.SendUnitDeviceEndNo);
                }
            }
            // The result does not depend on how many errors were registered.
            return true;
        }

        /// <summary>
        ///　型取得のチェック処理の呼出し
        /// </summary>
        /// <returns>処理結果</returns>
        protected virtual bool CheckEdittingValue(List<SafetyCommunicationItemInfo> checkDatas)
        {
            // シリアルNumberチェック用にELEMENT操作
            bool bRet = EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false);

            // If the element operation fails, nothing is registered and no check runs.
            if (!bRet)
            {
                return false;
            }

            // パラメータ登録処理
            bRet = RegistNodeEdittingValue(checkDatas);

            // A registration failure returns before any checker call.
            if (!bRet)
            {
                return false;
            }

            // ノード群のチェック処理呼出し
            if (bRet)
            {
                // The multiple-item check runs only after the single-item check has passed.
                bRet = m_CheckerAccessor.CheckSimpleParameter((uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING, m_llElementID, m_szChildElementName);
            }

            if (bRet)
            {
                bRet = m_CheckerAccessor.CheckMultipleParameter((uint)NODEID.UNIT_CCIE_FIELD_SAFETY_SETTING, m_llElementID, m_szChildElementName);
            }
            // シリアルNumberチェック用にELEMENT操作
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            // Returns true whatever the checks found; Check reads their outcome through IsError.
            return true;
        }

        /// <summary>
        /// Maps each checker result back to a row and a column. dwSubInfo is used as the row index,
        /// which matches the index i that CheckEmptyValue passes. Only the first error per column
        /// is kept: two results for row 1 in the same column store only the first. The return value
        /// is true only if at least one new error was added, and entries already present are not
        /// cleared.
        /// </summary>
        private bool RegistCheckResultToItemInfo(ref List<SafetyCommunicationItemInfo> itemInfo, bool inputPoint)
        {
            bool error = false;
            List<ST_PARAM_CHECKRESULT> checkResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref checkResultList);
            foreach (ST_PARAM_CHECKRESULT checkResult in checkResultList)
            {
                int errPosToSafetyComCol = 0;
                if (itemInfo[(int)checkResult.dwSubInfo].ErrPosToSafetyComCol(checkResult.dwSubInfo2, inputPoint, ref errPosToSafetyComCol))
                {
                    if (!itemInfo[(int)checkResult.dwSubInfo].ErrorInfos.ContainsKey(errPosToSafetyComCol))
                    {
                        itemInfo[(int)checkResult.dwSubInfo].ErrorInfos[errPosToSafetyComCol] = new Tuple<int, string>(checkResult.iErrorCode, checkResult.szErrMessage);
                        error = true;
                    }
                }
            }

            return error;
        }


        /// <summary>
        /// 編集前の値をもとにチェック処理の呼出し
        /// </summary>
        /// <param name="CheckData">チェック処理の対象表示内容</param>
        /// <param name="inputPoint">点数入力か否か</param>
        /// <param name="error">エラーが登録されたか否か</param>
        /// <returns>処理結果</returns>     
        public bool Check(ref List<SafetyCommunicationItemInfo> CheckData, bool inputPoint, out bool error)
        {
            error = false;

            // Old results are cleared first so that IsError reflects only this run.
            m_CheckerAccessor.ClearResults();

            //必須項目チェック CheckEmptyValue();
            if (!this.CheckEmptyValue(CheckData))
            {
                return false;
            }

            // Errors from empty fields are mapped to the rows before anything is written to the
            // editing values.
            if (m_CheckerAccessor.IsError())
            {
                error = RegistCheckResultToItemInfo(ref CheckData, inputPoint);
                if (error)
                {
                    // When empty fields are found, the method stops with error set and skips
                    // registration and the checker, so rows with missing values are never written.
                    return true;
                }
            }


            //②	調整中設定値、GUIの情報を調整中設定値への登録　CheckEdittingValue();
            if (!this.CheckEdittingValue(CheckData))
            {
                // False means a step failed outright, not that the values are invalid; invalid
                // values are reported through error.
                return false;
            }

            if (m_CheckerAccessor.IsError())
            {
                // Errors found by the single-item and multiple-item checks are attached to the
                // rows the same way.
                error = RegistCheckResultToItemInfo(ref CheckData, inputPoint);
            }

            return true;
        }

        /// <summary>
        /// 安全通信設定で未知ユニットが存在するかチェック
        /// 未知ユニットが存在した場合には、メッセージ表示し安全通信設定ダイアログを開かせない
        /// </summary>
        /// <param name="EdittingData">編集中の情報1つのみ保持</param>
        /// <param name="itemInfoList">編集中の情報地すべて</param>
        /// <returns></returns>
        private bool CheckUnknownUnit(List<SafetyCommunicationItemInfo> EdittingData, List<SafetyCommunicationSelectItemInfo> itemInfoList)
        {
            // Collects the names of units that match no safety info entry, with each name kept
            // once. Both the current rows and the dialog's selectable items are scanned.
            List<string> unknownUnitNameList = new List<string>();

            // EdittingDataにおいて未知ユニットが存在するか調べる
            foreach (SafetyCommunicationItemInfo Data in EdittingData)
            {
                // リモートIOまたは, 未設定の場合には対象外
                if(((ushort)SafetyCommunicationStationType.RemoteDevice == Data.m_wStationType) ||
                   ushort.MaxValue == Data.m_wStationType)
                {
                    // Remote devices and rows with an unset station type (MaxValue) are never
                    // treated as unknown.
                    continue;
                }

                // 安全情報が含まれているかどうか調べる
                St_Msf_Servicemgr_Cclinkief_Safetyinfo safetyInfo = m_pstCCLinkIEFieldSafetyInfoArray.Find(delegate(St_Msf_Servicemgr_Cclinkief_Safetyinfo info) { return info.isSameUnit(Data.m_dwVendorUnitNameCode, Data.m_wVendorCode, Data.m_szUnitName); });
                // A unit counts as known only when an entry matches its vendor unit name code,
                // vendor code and name together.
                if(null == safetyInfo)
                {
                    if(!unknownUnitNameList.Contains(Data.m_szUnitName))
                    {
                        unknownUnitNameList.Add(Data.m_szUnitName);
                    }
                }
            }

            // itemInfoListにおいて未知ユニットが存在するか調べる
            foreach (SafetyCommunicationSelectItemInfo itemInfo in itemInfoList)
            {
                // リモートIOまたは, 未設定の場合には対象外
                if (((ushort)SafetyCommunicationStationType.RemoteDevice == itemInfo.m_StationType) ||
                   ushort.MaxValue == itemInfo.m_StationType)
                {
                    continue;
                }

                // 安全情報が含まれているかどうか調べる
                St_Msf_Servicemgr_Cclinkief_Safetyinfo safetyInfo = m_pstCCLinkIEFieldSafetyInfoArray.Find(delegate(St_Msf_Servicemgr_Cclinkief_Safetyinfo info) { return info.isSameUnit(itemInfo.m_dwVendorUnitNameCode, itemInfo.m_wVendorCode, itemInfo.m_UnitName); });
                if (null == safetyInfo)
                {
                    if (!unknownUnitNameList.Contains(itemInfo.m_UnitName))
                    {
                        unknownUnitNameList.Add(itemInfo.m_UnitName);
                    }
                }
            }

            // 未知ユニットが存在しない場合
            if(0 == unknownUnitNameList.Count)
            {
                // With no unknown units the dialog may open, and no message is shown.
                return true;
            }

            // メッセージを作成し, ユーザーにメッセージを表示

            string szUnknownList = string.Empty;

            // 最大表示数
            int displayCountMax = 1;

            // The counter starts at 1 and increases once for each name appended, so at most 20
            // names are listed. With 25 names, 20 are listed followed by "..."; with exactly 20,
            // no ellipsis is added.
            foreach (string unitName in unknownUnitNameList)
            {
                if(20 < displayCountMax)
                {
                    szUnknownList += "...";
                    break;
                }
                else
                {
                    string szFormat = StringResource.Instance.GetString(GXW3StringID.CCIEF_SafetySetting_SafetySetupBtn_UnknownUnitFormat);
                    szUnknownList += string.Format(szFormat, unitName);
                }

                displayCountMax++;
            }

            // ユーザーにメッセージ表示
            MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.CCIEF_SafetySetting_SafetySetupBtn_UnknownUnitMsg), szUnknownList)
                          , StringResource.Instance.GetString(GXW3StringID.Confirm_Title)
                          , MessageBoxButtons.OK
                          , MessageBoxIcon.Asterisk);

            // False is returned after the user closes the message, so ShowSubWindow returns
            // without opening the dialog.
            return false;
        }
    }
}
