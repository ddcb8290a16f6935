/*
 * Edits two stored values of one Ethernet-type parameter element inside a parts editor: a
 * connection-setting list, and a config byte list with its version. InitializeControl picks the
 * node IDs by module kind, connects the checker and entity accessors, loads both values, runs a
 * version check and caches a station number, and only then subscribes to station-number
 * notifications. ShowSubWindow gathers unit data from the entity and from the parent
 * SimpleParameterControl, opens a modal config dialog on copies of the members, and on OK adopts
 * the result, records Before/After copies as operation history and fires a redraw.
 * RestoreEditOperation and RestoreDefaultValue replace the members from history or with empty
 * data, and RegistEditValue writes them back to the entity.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitConfig.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パーツエディタのコントロールのうち、ETHERNET設定のパーツエディタを担当する。
    /// </summary>
    public partial class NetECompositionControl : System.Windows.Forms.UserControl, IPartsEditorControl
    {
        /// <summary>
        /// ETHERNET版パラメータのコンフィグモード
        /// </summary>
        private enum DefConfigMode
        {
            /// <summary>ET専用 IQQシリーズ本体ポート</summary>
            ETHERNET_CONFIG_MODE_BUILTIN_QNX_SERIES = 2
            /// <summary>ET専用 ET/LANボード(E71)・IQQシリーズCPU内蔵ポートPIO子局</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_QNX_SERIES = 3
            /// <summary>ET専用 ET/LANボード(E71)・IQQシリーズCPU内蔵ポートPIO子局(QJ71E71互換)</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_QNX_SERIES_Q_COMPATIBLE = 4
            /// <summary>ET専用 IQハンディ本体ポート</summary>
            , ETHERNET_CONFIG_MODE_BUILTIN_FXV_SERIES = 5
            /// <summary>ET専用 IQハンディET/LANボード(EJ71EN71)・IQハンディCPU内蔵ポートPIO子局</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_FXV_SERIES = 6
            /// <summary>ET専用 IQLシリーズ本体ポート</summary>
            , ETHERNET_CONFIG_MODE_BUILTIN_IQL_SERIES = 7
            /// <summary>CCLINKIE TSN PLUS Master/Local</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_CCLINKIETSN_PLUS = 8
            /// <summary>CCLINKIE TSN PLUS ポート2</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_CCLINKIETSN_PLUS_P2 = 9
            /// <summary>IQLシリーズ ET/LANボード(EJ71EN71)・IQLシリーズCPU内蔵ポートPIO子局</summary>
            , ETHERNET_CONFIG_MODE_EXTERNAL_IQL_SERIES = 10
            /// <summary>M2G付属ユニット ETハーネス（RJ71HS4A)</summary>
            , ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_ETHER_PORT = 11
            /// <summary>M2G付属ユニット TSNハーネス（RJ71HB4）</summary>
            , ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_TSN_PORT = 12
        };

        /// <summary>未使用定義
        /// 処理戻り値定義
        /// </summary>
        private enum DefReturnCode
        {
            ETHERNET_CONFIG_CANCEL = 0		//!< 取消
            , ETHERNET_CONFIG_OVERWRITE = 1	//!< 上書き
            , ETHERNET_CONFIG_INTERNAL_ERR = 2	//!< 内部エラー
        }

        /// <summary>
        /// バージョン再チェック結果取得用負号定義
        /// </summary>
        private enum DefVersionCheckResult
        {
            /// <summary>
            /// ETHERNET_VERSION_CHECK_UNSUPPORTED is the only value CheckConfigDataVersion acts on.
            /// Its result variable starts at 0, which equals SUCCESS, so a proxy call that leaves
            /// the result untouched counts as success.
            /// </summary>
            ETHERNET_VERSION_CHECK_SUCCESS = 0		//!< 成功
            , ETHERNET_VERSION_CHECK_UNSUPPORTED = 1	//!< 未対応
        };

        /// <summary>デフォルトIPアドレス0</summary>
        private const string DEFAULT_IP_ADDRESS_PORT1 = "192 . 168 . 3 . 40";

        /// <summary>デフォルトIPアドレス1</summary>
        private const string DEFAULT_IP_ADDRESS_PORT2 = "192 . 168 . 4 . 40";

        /// <summary>デフォルトIPアドレス2</summary>
        private const string DEFAULT_IP_ADDRESS_BUILTIN = "192 . 168 . 3 . 39";

        /// <summary>デフォルトIPアドレス3</summary>
        private const string DEFAULT_IP_ADDRESS_BUILTIN_FXV = "192 . 168 . 3 . 250";

        /// <summary>デフォルトIPアドレス4</summary>
        private const string DEFAULT_IP_ADDRESS_EXTERNAL_FXV = "192 . 168 . 3 . 251";

        /// <summary>デフォルトIPアドレス5</summary>
        private const string DEFAULT_IP_ADDRESS_PORT2_TSNPLUS = "192 . 168 . 4 . 1";

        /// <summary>
        /// 無効なI/O番号定義
        /// </summary>
        protected const uint INVALID_IOLADDRESS = 0xFFFFFFFF;

        #region prop
        /// <summary>
        /// Gets or sets MSFパラメータ構造体情報
        /// </summary>
        private ST_ETHER_MSF_PARAM MsfParam
        {
            // Holds the station number that GetEntityData copies into every MSF parameter set it
            // builds. It is null until LoadEntityData runs during InitializeControl, and
            // UpdateENETOwnNodeSetting writes into the same instance later, so the object must not
            // be replaced after the notifications are registered.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// ユニット情報アクセッサ
        /// </summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// エンティティ要素ID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// 子素の構造体名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// グループID
        /// </summary>
        private ushort m_wGroupID;

        /// <summary>
        /// カテゴリーID
        /// </summary>
        private ushort m_wCategoryID;

        /// <summary>
        /// 機能制約アクセッサ
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// 通信プロトコル設定
        /// </summary>
        protected List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CONNECTION_SETTING> m_stConnectionSettingList;

        /// <summary>
        /// 本体コンフィグデータ
        /// </summary>
        protected List<byte> m_ucEtherConfigDataList;

        /// <summary>
        /// 本体コンフィグデータのバージョン
        /// </summary>
        protected uint m_dwEtherConfigDataVersion;

        /// <summary>
        /// 変更フラグ
        /// </summary>
        private bool m_bModified;

        /// <summary>
        /// 親コントロールのインスタンス
        /// </summary>
        protected Control m_ParentControl;

        /// <summary>
        /// パーツエディタのアイテム情報に紐付くコントローラ
        /// </summary>
        protected NetECompositionController m_ItemController;

        /// <summary>
        /// イベント転送
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// エラーフラグ
        /// </summary>
        private bool m_bError;

        #region property
        /// <summary>
        /// Gets 設定プロトコルを設定されるクラス
        /// </summary>
        protected List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CONNECTION_SETTING> SetUpdataConnection
        {
            set
            {
                // The assigned value is never read: SetUpdata sends whatever
                // m_stConnectionSettingList holds at that moment, so callers must assign or clear
                // the field before using this setter. The bool result of SetUpdata is discarded
                // here.
                SetUpdata();
            }
        }

        /// <summary>
        /// Gets パーツエディタのアイテム情報に紐付くコントローラ
        /// </summary>
        protected NetECompositionController ItemController
        {
            get
            {
                // Null until InitializeControl creates it; the ItemInfo.ItemID it exposes selects
                // the config-mode branches in GetIPAddressFromParent and GetParentControlData.
                return m_ItemController;
            }
        }

        #endregion

        /// <summary>
        /// private変数初期化
        /// </summary>
        private uint m_dwNodeID_ConnectionSetting = NID.ENET_ConnectionSetting;

        /// <summary>
        /// private変数初期化
        /// </summary>
        private uint m_dwNodeID_PictureData = NID.ENET_PictureData;

        /// <summary>
        /// private変数初期化
        /// </summary>
        private uint m_dwNodeID_OwnNode_IpAddress = NID.ENET_OwnNode_IpAddress;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferクラス</param>
        public NetECompositionControl(EventTransfer EventTransferInstance)
        {
            // Only sets up empty state. The item controller and the final node IDs come from
            // InitializeControl, the parent control from ShowSubWindow, and MsfParam from
            // LoadEntityData, so most methods rely on InitializeControl having succeeded first.
            m_EventTransferInstance = EventTransferInstance;
            m_EntityAccessor = new EntityAccessor();
            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_CheckerAccessor = new CheckerAccessor();
            m_stConnectionSettingList = new List<ST_PARAM_CONNECTION_SETTING>();
            m_ucEtherConfigDataList = new List<byte>();
            m_dwEtherConfigDataVersion = 0;
            m_bModified = false;
        }

        /// <summary>
        /// リンクエディタ印刷用のドキュメントを生成する
        /// </summary>
        /// <param name="stDispPatternInfo">描画パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>パーツエディタをレポート印刷するための情報を格納したインスタンス</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // リンクエディタ印刷用のドキュメントを生成する時の共通処理
            stDispPatternInfo.bGetSubPrintDocument = false;
            // This editor supplies no link-editor print document. It returns null and clears
            // bGetSubPrintDocument in the caller's pattern info; derived classes can override the
            // method.
            return null;
        }

        /// <summary>
        /// サブエディタ印刷用のドキュメントを生成する
        /// </summary>
        /// <param name="stDispPatternInfo">描画パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>パーツエディタをレポート印刷するための情報を格納したインスタンス</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // サブエディタ印刷用のドキュメントを生成する時の共通処理
            stDispPatternInfo.bGetSubPrintDocument = false;
            // Same behaviour for the sub-editor print document: null result and the flag cleared.
            return null;
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリーID</param>
        /// <returns>正常:true,異常:false</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // メンバに設定
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;
            // The parent is cleared on every initialization, so the parent-based lookups (IP
            // address, network/station/group numbers) return false until ShowSubWindow stores a
            // parent again.
            m_ParentControl = null;
            // アイテム情報に紐付くコントローラインスタンスを生成する
            m_ItemController = new NetECompositionController();
            // The controller must initialize and build its item info here, because its
            // ItemInfo.ItemID later decides the config mode. On failure the method returns early
            // with the element fields already set and no accessors connected.
            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }
            if (!m_ItemController.BuildItemInfoArray())
            {
                return false;
            }
            // MNET10/Hチェック
            string szModuleLabelKindStr = string.Empty;
            string szModuleKindDetailStr = string.Empty;
            // The node IDs are reset to the ENET defaults on each call, so re-initializing for
            // another element does not keep MNET IDs from an earlier one. If the module-kind
            // lookup fails, the ENET IDs stay.
            m_dwNodeID_ConnectionSetting = NID.ENET_ConnectionSetting;
            m_dwNodeID_PictureData = NID.ENET_PictureData;
            m_dwNodeID_OwnNode_IpAddress = NID.ENET_OwnNode_IpAddress;
            if (EntityAccessor.GetModuleKindStr(llElementID, ref szModuleLabelKindStr, ref szModuleKindDetailStr))
            {
                // Exact, case-sensitive match on the label kind. For example "TSNPlusTSN" switches
                // all three node IDs to their MNET counterparts, and any other string keeps ENET.
                // The load, check and IsIncludeNodeID calls all use whichever IDs are chosen here.
                if ("TSNPlusTSN" == szModuleLabelKindStr || "RM2CPUNGN" == szModuleLabelKindStr)
                {
                    m_dwNodeID_ConnectionSetting = NID.MNET_ConnectionSetting;
                    m_dwNodeID_PictureData = NID.MNET_PictureData_Connection;
                    m_dwNodeID_OwnNode_IpAddress = NID.MNET_Port1_IpAddress;
                }
            }

            //////////////////////////////////////////////////
            // アクセッサの接続
            //////////////////////////////////////////////////
            // 機能制約接続
            if (!this.m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            // ユニット情報接続
            if (!this.m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                // Both connections must succeed before the loads below, because those loads read
                // editing values through m_EntityAccessor for the element and child name connected
                // here.
                return false;
            }

            //////////////////////////////////////////////////
            // 表示値の設定
            //////////////////////////////////////////////////
            // 通信プロトコル設定表示制御
            if (!LoadConectionSettings())
            {
                return false;
            }
            // 本体コンフィグデータ表示制御
            if (!LoadConfigData())
            {
                return false;
            }
            // Runs after LoadConfigData because it checks the loaded byte count and version. An
            // unsupported version clears that data and marks the control modified before any user
            // edit; its outcome does not affect the return value.
            CheckConfigDataVersion();
            // MsfParam is created here, before the notifications below are registered, so
            // UpdateENETOwnNodeSetting always has an instance to write the station number into.
            if (!LoadEntityData())
            {
                return false;
            }
            //////////////////////////////////////////////////
            // 通知の設定
            //////////////////////////////////////////////////
            m_EventTransferInstance.SetNotify(llElementID, NID.ENET_OwnNode_Setting, new EventFuncParamArgs(UpdateENETOwnNodeSetting));
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_StationNo_Switch, new EventFuncParamArgs(UpdateENETOwnNodeSetting));

            return true;
        }
        /// <summary>
        /// デフォルト値戻し処理
        /// 空以外ならデフォルトに戻し変更フラグをtrueに更新
        /// </summary>
        /// <param name="operation">操作履歴</param>
        /// <returns>値の更新結果：更新した場合 true, 値の更新をしない場合 ：false</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            //=================================================================
            // 現在の配置情報がデフォルトでない場合、デフォルトに戻す
            // デフォルトに戻したら、Notify送信&Modified=Trueにする
            //=================================================================
            if (IsDefaultValue())
            {
                // Already empty: nothing is recorded in history, m_bModified is left as it is, and
                // false tells the caller nothing changed.
                return false;
            }

            // 操作履歴追加
            ST_ETHER_CONFIG_EDITOR_PARAM Before = new ST_ETHER_CONFIG_EDITOR_PARAM();
            // Before receives copies because the member lists are cleared in place below; without
            // the copies the history entry would lose its data at the same moment.
            CopyConnectionSettingList(ref Before.stConnectionSettings, ref m_stConnectionSettingList);
            CopyConfigData(ref Before.ucConfigData, ref m_ucEtherConfigDataList);
            Before.dwConfigDataVersion = m_dwEtherConfigDataVersion;
            ST_ETHER_CONFIG_EDITOR_PARAM After = new ST_ETHER_CONFIG_EDITOR_PARAM();
            // After describes exactly the state produced below, with empty lists and version 0, so
            // redoing this operation reproduces the restore.
            After.stConnectionSettings = new List<ST_PARAM_CONNECTION_SETTING>();
            After.ucConfigData = new List<byte>();
            After.dwConfigDataVersion = 0;
            operation.AddData(CreateEdittingData(ref Before, ref After));
            operation.EditGroup = m_wGroupID;

            // データの更新
            m_stConnectionSettingList.Clear();
            // The list is cleared before the setter fires, so listeners receive an empty
            // connection-setting list.
            SetUpdataConnection = m_stConnectionSettingList;
            m_ucEtherConfigDataList.Clear();
            m_dwEtherConfigDataVersion = 0;
            // 編集フラグの更新
            m_bModified = true;

            return true;
        }

        /// <summary>
        /// 編集値適用処理
        /// 値設定適用後 ( 有効値 ) の値を保持
        /// 変更フラグをFalseで更新
        /// </summary>
        /// <returns>Edit Boxの値の保持成功：true, 失敗：false</returns>
        public bool ApplyEditValue()
        {
            // Only the flag changes: the edited values already live in the members, and they reach
            // the entity through RegistEditValue, not here.
            m_bModified = false;
            return true;
        }

        /// <summary>
        /// 編集値チェック処理
        /// </summary>
        /// <param name="bCheckOnly">true=チェックのみ, false=設定も行う</param>
        /// <param name="Checker">Checkerアクセサ</param>
        /// <returns>OK = true, NG = false</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // 返却する戻り値
            bool bRet = true;
            // Checks run only when bCheckOnly is true. Otherwise the method returns true and
            // leaves m_bError as it was, so CheckDataStatus keeps reporting the last check-only
            // result.
            if (bCheckOnly)
            {
                // CheckOnly時

                //エラーフラグ初期化
                m_bError = false;

                // 通信プロトコルチェック
                if (!Checker.CheckSimpleParameter(
                    m_dwNodeID_ConnectionSetting,
                    m_llElementID,
                    m_szChildElementName))
                {
                    // No early exit: all four checks (simple and multiple, for both node IDs) run
                    // even after one fails, and any single failure makes the result false.
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(
                    m_dwNodeID_ConnectionSetting,
                    m_llElementID,
                    m_szChildElementName))
                {
                    bRet = false;
                }
                // 本体コンフィグデータチェック
                if (!Checker.CheckSimpleParameter(
                    m_dwNodeID_PictureData,
                    m_llElementID,
                    m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(
                    m_dwNodeID_PictureData,
                    m_llElementID,
                    m_szChildElementName))
                {
                    bRet = false;
                }
                //エラーありの場合のみ値更新
                if (!bRet)
                {
                    // m_bError is reset at the start of each check-only call and set only on
                    // failure, so it always mirrors the latest check-only run.
                    m_bError = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// エンティティ登録処理
        /// エンティティの値をパートエディタ内の値で差換えるメソッド
        /// </summary>
        /// <param name="Checker">Checkerアクセサ</param>
        /// <returns>OK = true, NG = false</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Connection settings are written first, then the config data with its version. Any
            // nonzero code stops the method, so when the second write fails the first has already
            // reached the entity.
            uint dwRetCode = 0;
            // 通信プロトコルをEntity登録
            dwRetCode = m_EntityAccessor.SetEditingValue_ConnectionSetting(m_dwNodeID_ConnectionSetting, ref m_stConnectionSettingList);
            if (dwRetCode != 0)
            {
                return false;
            }
            // コンフィグデータをEntity登録
            dwRetCode = m_EntityAccessor.SetEditingValue_PictureData(m_dwNodeID_PictureData, ref m_ucEtherConfigDataList, m_dwEtherConfigDataVersion);
            if (dwRetCode != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メモリ値がデフォルト値かどうか判別
        /// 設定情報が空かどうか
        /// </summary>
        /// <param name="bSubWnd">ただのダミー</param>
        /// <returns>設定情報がデフォルト値である：true, 設定情報がデフォルト値でない：false</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // count==0なら初期値
            if (0 == m_stConnectionSettingList.Count && 0 == m_ucEtherConfigDataList.Count)
            {
                // Only the two list counts decide this. The config version and bSubWnd do not
                // affect the result, so a nonzero version with empty lists still counts as
                // default.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 編集フラグ有無取得
        /// 通常編集後にSaveボタンを押した場合
        /// プロパティ窓から編集後に編集フラグ有無を取得する
        /// </summary>
        /// <returns>編集フラグ： true, 編集フラグ無し ： false</returns>
        public bool IsModified()
        {
            return m_bModified;
        }
        /// <summary>
        /// Activeパラメータ処理
        /// </summary>
        /// <param name="args">ParamEventArgs ( 使用しない )</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // do nothing
        }
        /// <summary>
        /// データステータスチェック処理
        /// 設定の状態のチェック
        /// </summary>
        /// <param name="bSubWnd">ただのダミー</param>
        /// <returns>
        ///状態値：
        ///誤りがある データステータス値 : DATA_STATUS_ERROR,
        ///未入力あり データステータス値 : DATA_STATUS_INPUTING,
        ///初期値 データステータス値 : DATA_STATUS_DEFAULT
        ///</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // エラー
            if (m_bError)
            {
                // The error flag takes priority over content. For example, after a failed
                // check-only run with data present the result is 2; with no error and both lists
                // empty it is 0; with no error and any data it is 1.
                return 2;
            }

            return (ushort)(this.IsDefaultValue(bSubWnd) ? 0 : 1);
        }

        /// <summary>
        /// 指定したノードがパーツエディタ内に設定されているかをチェックする。
        /// </summary>
        /// <param name="dwNodeID">NODE-ID</param>
        /// <returns>設定されている場合 true , 設定されていない場合 false</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Compares against the node IDs chosen in InitializeControl, so for MNET-type modules
            // the ENET IDs no longer match.
            if (m_dwNodeID_PictureData == dwNodeID ||
                m_dwNodeID_ConnectionSetting == dwNodeID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// サブウィンドウを開く
        /// </summary>
        /// <param name="ParentControl">親エディタのSimpleParameterControll</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // The parent is kept in a member because GetDataForMSF, the post-OK message loop and
            // RestoreEditOperation all look it up later.
            m_ParentControl = ParentControl;
            // サブウィンドウ表示前に親プロパティコントロールから必要な情報を引いてくる。

            //MSFパラメータ設定
            ST_ETHER_MSF_PARAM stMsfParam;
            // If any entity or parent lookup fails, the method returns silently and no dialog
            // opens.
            if (!GetDataForMSF(out stMsfParam))
            {
                return;
            }

            //正常値チェック
            //0xFFFFFFFFはエンティティの取得に経路で失敗
            if (INVALID_IOLADDRESS == stMsfParam.dwXYNo)
            {
                // The sentinel comes from GetIONoFromEntity when the unit reports no system
                // mounting. That case returns true rather than false so it can be told apart from
                // a failed lookup: the user gets a message and no dialog opens.
                string strMsgCaption = StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_10000);
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_40346),
                    strMsgCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );
                return;
            }

            //サブウィンドウに渡す設定値の生成 
            ST_ETHER_CONFIG_EDITOR_PARAM Setting = new ST_ETHER_CONFIG_EDITOR_PARAM();
            // The dialog is given copies of the members, so cancelling or any non-OK result leaves
            // the editor's data untouched.
            Setting.stConnectionSettings = new List<ST_PARAM_CONNECTION_SETTING>();
            CopyConnectionSettingList(ref Setting.stConnectionSettings, ref m_stConnectionSettingList);
            Setting.ucConfigData = new List<byte>();
            CopyConfigData(ref Setting.ucConfigData, ref m_ucEtherConfigDataList);
            Setting.dwConfigDataVersion = m_dwEtherConfigDataVersion;

            //サブウィンドウの表示
            int returnCode = (int)(new EthernetUnitConfigProxy()).DoModal(
                m_ItemController.ItemInfo.ItemID
                , stMsfParam
                , Setting
                );
            //サブウィンドウの戻り値に応じて登録値を更新
            switch (returnCode)
            {
                //OK
                case (int)ST_DISP_SUBWND_DEFAULTBUT.DISP_SUBWND_OK:
                    // 変更がない場合は、そのままリターンする
                    if (CompareConfigData(ref Setting.ucConfigData, ref m_ucEtherConfigDataList) == true)
                    {
                        // Only the config bytes are compared. When they are equal, the method ends
                        // here: nothing is recorded, m_bModified is unchanged and the connection
                        // settings returned in Setting are not adopted.
                        return;
                    }
                    ST_ETHER_CONFIG_EDITOR_PARAM Before = new ST_ETHER_CONFIG_EDITOR_PARAM();

                    // Before copies the current members and After copies the dialog result, so the
                    // history entry owns lists that later in-place clears of the members cannot
                    // change.
                    CopyConnectionSettingList(ref Before.stConnectionSettings, ref m_stConnectionSettingList);
                    CopyConfigData(ref Before.ucConfigData, ref m_ucEtherConfigDataList);
                    Before.dwConfigDataVersion = m_dwEtherConfigDataVersion;
                    ST_ETHER_CONFIG_EDITOR_PARAM After = new ST_ETHER_CONFIG_EDITOR_PARAM();

                    CopyConnectionSettingList(ref After.stConnectionSettings, ref Setting.stConnectionSettings);
                    CopyConfigData(ref After.ucConfigData, ref Setting.ucConfigData);
                    After.dwConfigDataVersion = Setting.dwConfigDataVersion;
                    // 編集後情報で編集領域更新
                    EdittingData operation = CreateEdittingData(ref Before, ref After);

                    // The members now take Setting's lists directly. The field is assigned before
                    // the setter so SetUpdata sends the new settings.
                    m_stConnectionSettingList = Setting.stConnectionSettings;
                    SetUpdataConnection = m_stConnectionSettingList;
                    m_ucEtherConfigDataList = Setting.ucConfigData;
                    m_dwEtherConfigDataVersion = Setting.dwConfigDataVersion;
                    // 編集フラグた立ててあげる
                    m_bModified = true;

                    // The operation is wrapped with this control as editor and the current group,
                    // then handed on through the RegistOperationData event.
                    OperationData operationData = new OperationData();
                    operationData.AddData(operation);
                    operationData.EditorControl = this;
                    operationData.EditGroup = m_wGroupID;
                    // 操作履歴登録
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);

                    //再描画依頼通知
                    m_EventTransferInstance.FireEvent(
                        m_llElementID
                        , EventType.UpdateData
                        , (EventParam)EventParam.None
                        );

                    // Without a SimpleParameterControl parent there are no items to scan, so the
                    // message below is skipped.
                    SimpleParameterControl spcParentControl = m_ParentControl as SimpleParameterControl;
                    if (spcParentControl == null)
                    {
                        break;
                    }

                    foreach (ParameterItemInfo paramItem in spcParentControl.GetParameterItemController())
                    {
                        // The message is shown at most once per OK: the inner break leaves only
                        // the foreach loop, and the break after it ends the case.
                        if (paramItem.NodeID == NID.ENET_UserConnList)
                        {
                            string strMsgCaption = StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_10000);
                            MessageBox.Show(
                                StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_4035054),
                                strMsgCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                            break;
                        }
                    }
                    break;
                //キャンセルorエラー
                case (int)ST_DISP_SUBWND_DEFAULTBUT.DISP_SUBWND_CANCEL:
                //デフォルト
                case (int)ST_DISP_SUBWND_DEFAULTBUT.DISP_SUBWND_DEFAULT:
                // Cancel, default and any unexpected code all leave the members, the modified flag
                // and history unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 操作履歴から操作を復元する
        /// </summary>
        /// <param name="operation">復元する操作履歴情報</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each entry's paste list is chosen by operation.IsUndo. Element 0 is used because
            // CreateEdittingData always stores exactly one ST_ETHER_CONFIG_EDITOR_PARAM per list.
            foreach (EdittingData data in operation)
            {
                List<object> DataObj = (List<object>)data.GetPasteList(operation.IsUndo);

                ST_ETHER_CONFIG_EDITOR_PARAM Backup = DataObj[0] as ST_ETHER_CONFIG_EDITOR_PARAM;
                if (Backup == null)
                {
                    // A payload of another type ends the method at once, skipping the later
                    // entries, the focus jump and the redraw event.
                    return;
                }

                // メモリ値を操作履歴から戻す。
                m_stConnectionSettingList.Clear();
                // The members get fresh copies rather than the history object's lists, so a later
                // in-place clear (for example in RestoreDefaultValue) cannot alter the stored
                // history. m_bModified is not touched by undo or redo.
                m_ucEtherConfigDataList.Clear();
                m_dwEtherConfigDataVersion = 0;
                ST_ETHER_CONFIG_EDITOR_PARAM Before = new ST_ETHER_CONFIG_EDITOR_PARAM();
                CopyConnectionSettingList(ref Before.stConnectionSettings, ref Backup.stConnectionSettings);
                CopyConfigData(ref Before.ucConfigData, ref Backup.ucConfigData);
                Before.dwConfigDataVersion = Backup.dwConfigDataVersion;

                m_stConnectionSettingList = Before.stConnectionSettings;
                SetUpdataConnection = m_stConnectionSettingList;
                m_ucEtherConfigDataList = Before.ucConfigData;
                m_dwEtherConfigDataVersion = Before.dwConfigDataVersion;

            }
            // After all entries are applied, focus moves to the connection-setting node that was
            // chosen at initialization, if the parent is a SimpleParameterControl.
            SimpleParameterControl SPC = m_ParentControl as SimpleParameterControl;
            if (SPC != null)
            {
                // フォーカスを当てる
                SPC.JumpCursorByNode(m_dwNodeID_ConnectionSetting);
            }
			
            // 再描画依頼通知
            m_EventTransferInstance.FireEvent(
                m_llElementID
                , EventType.UpdateData
                , (EventParam)EventParam.None
                );
        }
        /// <summary>
        /// コピー処理
        /// </summary>
        public void Copy()
        {
        }
        /// <summary>
        /// 切取処理
        /// </summary>
        public void Cut()
        {
        }
        /// <summary>
        /// 貼付処理
        /// </summary>
        public void Paste()
        {
        }
        /// <summary>
        /// 一括設定用編集値更新処理
        /// 配置情報コントロールでは操作しない
        /// </summary>
        /// <param name="binary">バイナリー</param>
        /// <param name="dwBinarySize">バイナリーサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
		{
		}
        /// <summary>
        /// パーツエディタ更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            return;
        }

        /// <summary>
        /// 通信プロトコル設定 Editing値読込・表示制御
        /// </summary>
        /// <returns>true=成功 / false=失敗</returns>
        private bool LoadConectionSettings()
        {
            // Editing値読込
            // 通信プロトコル設定クリア
            m_stConnectionSettingList.Clear();

            // Sequence: clear, load into the list, then notify through the setter. On a nonzero
            // code the list is cleared again and re-sent, so listeners end up seeing an empty list
            // rather than partial data.
            uint dwRetCode = m_EntityAccessor.GetEditingValue_ConnectionSetting(m_dwNodeID_ConnectionSetting, ref m_stConnectionSettingList);
            SetUpdataConnection = m_stConnectionSettingList;
            if (0 != dwRetCode)
            {
                // 異常の場合処理中断
                m_stConnectionSettingList.Clear();
                SetUpdataConnection = m_stConnectionSettingList;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 本体コンフィグデータ Editing値読込・表示制御
        /// </summary>
        /// <returns>true=成功 / false=失敗</returns>
        private bool LoadConfigData()
        {
            // Editing値読込
            // 本体コンフィグデータクリア
            m_ucEtherConfigDataList.Clear();

            // The version is filled by reference together with the bytes. On failure only the byte
            // list is cleared; the version keeps whatever value the call left.
            uint dwRetCode = m_EntityAccessor.GetEditingValue_PictureData(m_dwNodeID_PictureData, ref m_ucEtherConfigDataList, ref m_dwEtherConfigDataVersion);
            if (0 != dwRetCode)
            {
                // 異常の場合処理中断
                m_ucEtherConfigDataList.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// IPアドレスを親要素から引っ張って持ってくるヤツ
        /// </summary>
        /// <param name="dwPortNo">ポート番号</param>
        /// <param name="dwIPAddress">IPアドレス</param>
        /// <returns>成功時true</returns>
        private bool GetIPAddressFromParent(
            uint dwPortNo,
            ref uint dwIPAddress)
        {
            // SimpleParameterControlを取得しそこからIPAddContorolの値をいただく
            if (m_ParentControl == null)
            {
                // A parent exists only after ShowSubWindow; during InitializeControl it is null,
                // so this lookup fails.
                return false;
            }
            // 親をSimpleParameterControlに変換
            SimpleParameterControl SpcParam = m_ParentControl as SimpleParameterControl;
            if (SpcParam == null)
            {
                return false;
            }
            // IPアドレスにキャスト
            ParameterItemInfoIPAdress IPAddress = SpcParam.GetItemInfo_NodeID(m_dwNodeID_OwnNode_IpAddress) as ParameterItemInfoIPAdress;
            // The item is found by m_dwNodeID_OwnNode_IpAddress, which InitializeControl set to
            // the ENET or the MNET port 1 node. A missing item or one of another type makes the
            // whole MSF gathering fail.
            if (IPAddress == null)
            {
                return false;
            }
            //進数取得
            BaseNumber bnDisplayBase = IPAddress.GetIPAddrBaseNum();

            //文字取得
            string IPAdd = "";
            // The text is read before the default check, because the four modes in the empty
            // branch below keep this text instead of taking a default string.
            IPAddress.GetValueString(ref IPAdd);

            //空なら書き換い
            if (IPAddress.IsDefaultValue())
            {
                // A default string is picked by item ID first and by port number only after that.
                // For example, ItemID 5 takes DEFAULT_IP_ADDRESS_BUILTIN_FXV; ItemID 4 with port 2
                // matches no mode branch and takes DEFAULT_IP_ADDRESS_PORT2; any port other than 1
                // or 2, including 0, takes DEFAULT_IP_ADDRESS_PORT1.
                if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_QNX_SERIES == m_ItemController.ItemInfo.ItemID ||
                (uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_IQL_SERIES == m_ItemController.ItemInfo.ItemID ||
                (uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_ETHER_PORT == m_ItemController.ItemInfo.ItemID)
                {
                    IPAdd = DEFAULT_IP_ADDRESS_BUILTIN;
                }
                else if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_FXV_SERIES == m_ItemController.ItemInfo.ItemID)
                {
                    IPAdd = DEFAULT_IP_ADDRESS_BUILTIN_FXV;
                }
                else if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_FXV_SERIES == m_ItemController.ItemInfo.ItemID)
                {
                    IPAdd = DEFAULT_IP_ADDRESS_EXTERNAL_FXV;
                }
                else if (
                    (uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_CCLINKIETSN_PLUS == m_ItemController.ItemInfo.ItemID ||
                    (uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_CCLINKIETSN_PLUS_P2 == m_ItemController.ItemInfo.ItemID ||
                    (uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_IQL_SERIES == m_ItemController.ItemInfo.ItemID ||
                    (uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_TSN_PORT == m_ItemController.ItemInfo.ItemID)
                {
                }
                else if (1u == dwPortNo)
                {
                    IPAdd = DEFAULT_IP_ADDRESS_PORT1;
                }
                else if (2u == dwPortNo)
                {
                    IPAdd = DEFAULT_IP_ADDRESS_PORT2;
                }
                else
                {
                    IPAdd = DEFAULT_IP_ADDRESS_PORT1;
                }

                // Default and kept texts are converted with default(BaseNumber), while text
                // entered by the user is converted below with the item's display base.
                dwIPAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(IPAdd, default(BaseNumber));
            }
            else
            {
                // CCLINKIE TSN PLUS PORT.2は「[ｺﾝﾎﾟｰﾈﾝﾄ設定]画面のControllerNetwork情報のIPアドレス」を使用
                if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_CCLINKIETSN_PLUS_P2 == m_ItemController.ItemInfo.ItemID &&
                    Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.EmptyParse(IPAdd, 1u))
                {
                    // Applies only to ItemID 9 and only when IPAddress.EmptyParse(IPAdd, 1u)
                    // reports true; the replacement constant is then converted with the item's
                    // display base like user input.
                    IPAdd = DEFAULT_IP_ADDRESS_PORT2_TSNPLUS;
                }
                dwIPAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(IPAdd, bnDisplayBase);
            }
            return true;
        }

        /// <summary>
        /// エンティティから情報をとってきましょうヤツ
        /// </summary>
        /// <param name="dwIOLAddress">MSFI/Fユニット実装マイコン機器のユニットの入出力番号</param>
        /// <returns>成功時true</returns>
        private bool GetIONoFromEntity(
            ref uint dwIOLAddress)
        {
            // ガワが開いた時に状態を探す
            using (EntityProvider Provider = new EntityProvider())
            {
                // Each return inside the using block still disposes the provider. A missing
                // element, or one that is not IParameterMELSECNETUnitInfo, returns false.
                IElement element = Provider.FindElement(m_llElementID);
                if (element == null)
                {
                    return false;
                }
                // ユニット情報にキャスト
                IParameterMELSECNETUnitInfo unit = element as IParameterMELSECNETUnitInfo;
                if (unit == null)
                {
                    return false;
                }

                //チェックを外されたかどうか
                if (false == unit.GetSystemMounting())
                {
                    // An unmounted unit is a valid state, not a failure: the caller gets true with
                    // the sentinel, and ShowSubWindow turns it into a user message.
                    dwIOLAddress = INVALID_IOLADDRESS;
                    return true;
                }
                //ポート２なら親から拾ってきましょう
                uint PortInfo = unit.GetPortNo();
                if (2u == PortInfo)
                {
                    // For port 2 the I/O number comes from the first IParameterMELSECNETUnitInfo
                    // found among the descendants of the unit's parent. Every other port value,
                    // not only 1, uses the unit's own number.
                    IParameterMELSECNETUnitInfo Parent = unit.Parent.FindDescendants(Types.ParameterMELSECNETUnitInfo)[0] as IParameterMELSECNETUnitInfo;
                    if (Parent == null)
                    {
                        return false;
                    }
                    dwIOLAddress = Parent.GetIONo();

                }
                    //ポート1なら自分から
                else
                {
                    dwIOLAddress = unit.GetIONo();
                }
            }
            return true;
        }

        /// <summary>
        /// List<byte>を比較する
        /// </summary>
        /// <param name="ucConfigData1">比較要素1</param>
        /// <param name="ucConfigData2">比較要素2</param>
        /// <returns>並び、配列が等しければtrue</returns>
        private bool CompareConfigData(ref List<byte> ucConfigData1, ref List<byte> ucConfigData2)
        {
            // Two nulls count as equal, and one null counts as different. Otherwise the lists must
            // match element by element: {1,2,3} and {1,2,3} are equal, while {1,2} and {1,2,0}
            // already differ by count.
            if (ucConfigData1 == null && ucConfigData2 == null)
            {
                return true;
            }
            else if (ucConfigData1 == null || ucConfigData2 == null)
            {
                return false;
            }

            if (ucConfigData1.Count != ucConfigData2.Count)
            {
                return false;
            }

            int length = ucConfigData1.Count;
            for (int i = 0; i < length; i++)
            {
                if (ucConfigData1[i] != ucConfigData2[i])
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 通信プロトコルリストをコピーする
        /// </summary>
        /// <param name="stConSets">コピー先</param>
        /// <param name="stConSetsSource">コピー元</param>
        protected void CopyConnectionSettingList(ref List<ST_PARAM_CONNECTION_SETTING> stConSets, ref List<ST_PARAM_CONNECTION_SETTING> stConSetsSource)
        {
            // The destination is emptied or created first, so it ends up with exactly the source's
            // elements; a null source yields an empty destination. The destination is always a
            // list separate from the source, so clearing one does not change the other's
            // membership.
            if (stConSets == null)
            {
                stConSets = new List<ST_PARAM_CONNECTION_SETTING>();
            }
            else
            {
                stConSets.Clear();
            }
            if (stConSetsSource != null)
            {
                foreach (ST_PARAM_CONNECTION_SETTING value in stConSetsSource)
                {
                    stConSets.Add(value);
                }
            }
        }
        /// <summary>
        /// コンフィグデータリストをコピーする
        /// </summary>
        /// <param name="ucConfigData">コピー先</param>
        /// <param name="ucConfigDataSource">コピー元</param>
        protected void CopyConfigData(ref List<byte> ucConfigData, ref List<byte> ucConfigDataSource)
        {
            // Same contract for bytes: after the call the destination holds a separate list with
            // the same bytes as the source, or an empty list when the source is null.
            if (ucConfigData == null)
            {
                ucConfigData = new List<byte>();
            }
            else
            {
                ucConfigData.Clear();
            }
            if (ucConfigDataSource != null)
            {
                foreach (byte value in ucConfigDataSource)
                {
                    ucConfigData.Add(value);
                }
            }
        }
        /// <summary>
        /// コンフィグデータリストのバージョンチェック実行
        /// </summary>
        private void CheckConfigDataVersion()
        {
            // バージョンチェック
            uint dwCheckResult = 0;
            // The proxy gets the byte count and the stored version. For example, an empty list
            // with version 0 is still checked, and only a result of 1 triggers the message and
            // clearing below.
            EthernetUnitConfigProxy ConfigProxy = new EthernetUnitConfigProxy();
            ConfigProxy.CheckVersionForConfigData((uint)m_ucEtherConfigDataList.Count, m_dwEtherConfigDataVersion, ref dwCheckResult);

            // バージョンNG時
            if ((uint)DefVersionCheckResult.ETHERNET_VERSION_CHECK_UNSUPPORTED == dwCheckResult)
            {
                string strMsgCaption = StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_10000);
                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.GXW3_String_ID_40347),
                    strMsgCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                    );

                //コンフィグモード構造体・車種区分は内部でクリアしているので何もせず、本体コンフィグデータ領域をクリア
                m_ucEtherConfigDataList.Clear();
                // The version is reset together with the data, so the pair stays consistent with
                // the default state (empty list, version 0). Setting the flag makes IsModified
                // report a change even though the user edited nothing.
                m_dwEtherConfigDataVersion = 0;
                //変更されたと伝達
                m_bModified = true;

            }
        }

        /// <summary>
        /// 設定プロトコルをヘルパーに送る処理
        /// </summary>
        /// <returns>成功時true</returns>
        public bool SetUpdata()
        {
            // ここNodeがいるかどうか
            if (this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, this.m_dwNodeID_ConnectionSetting) == false)
            {
                // Without a registered node for the connected element and connection-setting node,
                // nothing is sent. The property setter ignores this result.
                return false;
            }

            // The payload is built from the member list at call time, which is why the setter's
            // own value does not matter.
            ParamEventArgs ConnectionStatus = m_EntityAccessor.CreateIntParamData_ConnectionSetting(m_stConnectionSettingList);

            // 設定プロトコルを送る
            this.m_EventTransferInstance.FireNotify(
                m_EntityAccessor.ConnectElementID,
                m_dwNodeID_ConnectionSetting, ConnectionStatus);
            
            return true;
        }

        /// <summary>
        /// 編集データを生成
        /// </summary>
        /// <param name="Before">編集前の値</param>
        /// <param name="After">編集後の値</param>
        /// <returns>編集データ</returns>
        private EdittingData CreateEdittingData(ref ST_ETHER_CONFIG_EDITOR_PARAM Before, ref ST_ETHER_CONFIG_EDITOR_PARAM After)
        {
            // Before and After are each wrapped in a one-element list; RestoreEditOperation
            // depends on this shape when it reads element 0.
            EdittingData operation = new EdittingData();

            List<object> listBefore = new List<object>();
            listBefore.Add(Before);
            operation.BeforeListData = listBefore;
            List<object> listAfter = new List<object>();
            listAfter.Add(After);
            operation.AfterListData = listAfter;
            return operation;
        }

        /// <summary>
        /// Entity data must be gathered first, because GetParentControlData reads dwPortNo from the
        /// same structure when it picks the default IP address. Either step failing stops the whole
        /// gathering.
        /// </summary>
        protected bool GetDataForMSF(out ST_ETHER_MSF_PARAM stMsfParam)
        {
            // ST_ETHER_MSF_PARAM
            stMsfParam = new ST_ETHER_MSF_PARAM();
            // エンティティから
            if (!GetEntityData(ref stMsfParam))
            {
                return false;
            }
            // 親コントロールから
            if (!GetParentControlData(ref stMsfParam))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 一括設定のExcel出力のため保持。
        /// </summary>
        /// <returns></returns>
        private bool LoadEntityData()
        {
            // A fresh instance replaces any earlier one on each initialization, before the
            // notification handlers that write into it are registered.
            MsfParam = new ST_ETHER_MSF_PARAM();
            if (MsfParam == null)
            {
                return false;
            }

            List<uint> nodeIDs = new List<uint>();
            nodeIDs.Add(NID.ENET_OwnNode_Setting);
            nodeIDs.Add(NID.MNET_StationNo_Switch);
            // The first node that reads successfully and yields non-null data decides the result;
            // MNET_StationNo_Switch is consulted only when ENET_OwnNode_Setting gives nothing.
            foreach (uint nodeID in nodeIDs)
            {
                IGCParam_IntermediateParam pData = null;
                if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success == m_EntityAccessor.GetParameterData(nodeID, out pData) && pData != null)
                {
                    CGCParam_IntermediateParam_UInteger inParam = pData as CGCParam_IntermediateParam_UInteger;
                    if (inParam == null)
                    {
                        return false;
                    }
                    // Returns whether GetUInteger reported 0. Data of any other intermediate type
                    // fails initialization through the check above.
                    return inParam.GetUInteger(ref MsfParam.dwStationNumberSettings) == 0;
                }
            }
            // When neither node yields data, initialization still succeeds and the station number
            // keeps the value a new ST_ETHER_MSF_PARAM starts with.
            return true;
        }
        /// <summary>
        /// MSFパラメータ構造体のなかでエンティティから該当パラメータを補う。
        /// </summary>
        /// <param name="stMsfParam">MSFパラメータ構造体</param>
        /// <returns>成功時true</returns>
        private bool GetEntityData(
            ref ST_ETHER_MSF_PARAM stMsfParam)
        {
            // Windows使用言語
            stMsfParam.iCodePage = StringResource.Instance.GetCodePageForMSF();

            //エンティティ情報の取得は以下次第であるためチェック
            //MSFI/Fユニット実装スロット数
            //MSFI/Fユニット実装ポイント数
            //ユニット基本ベースNO.
            //ユニットスロット位置情報
            if (m_EntityAccessor.GetEditingValue_UInteger(107u, ref stMsfParam.dwOccupationSlotCount) != 0)
            {
                // A nonzero code from any of these four numbered-node reads aborts the gathering,
                // and ShowSubWindow then opens no dialog.
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(105u, ref stMsfParam.dwOccupationPoint) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(102u, ref stMsfParam.dwBaseNo) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(103u, ref stMsfParam.dwSlotPosition) != 0)
            {
                return false;
            }
            // 実装ユニットの入出力番号
            if (!GetIONoFromEntity(ref stMsfParam.dwXYNo))
            {
                // Fails only when the element lookups fail; an unmounted unit passes with the
                // sentinel I/O number.
                return false;
            }
            // 局番
            stMsfParam.dwStationNumberSettings = this.MsfParam.dwStationNumberSettings;
            // デバイス名(ユニット名)
            stMsfParam.szDeviceName = m_EntityAccessor.GetUnitName();
            // ポート番号
            using (EntityProvider Provider = new EntityProvider())
            {
                // The element is looked up again with a separate provider to read the port number,
                // which GetIPAddressFromParent later uses.
                IElement element = Provider.FindElement(this.m_llElementID);
                if (element == null)
                {
                    return false;
                }
                // ユニット情報にキャスト
                IParameterMELSECNETUnitInfo unit = element as IParameterMELSECNETUnitInfo;
                if (unit == null)
                {
                    return false;
                }

                // ポート番号
                stMsfParam.dwPortNo = unit.GetPortNo();
            }
            //PC本体の区分( ET/IQT/RT )
            stMsfParam.iPCType = m_EntityAccessor.GetPCType();

            return true;
        }

        /// <summary>
        /// 親から情報いただきましょう
        /// </summary>
        /// <param name="stMsfParam">MSFパラメータ構造体</param>
        /// <returns>成功時true</returns>
        private bool GetParentControlData(
            ref ST_ETHER_MSF_PARAM stMsfParam)
        {
            // Three groups of modes (ItemIDs 2 and 7, 5 and 6, and 11) use fixed values: network
            // 1, station 1, group 0. ItemID 12 and MNET node IDs read from the parent's MNET
            // items, and every other mode reads the parent's MC/EIP items.
            if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_QNX_SERIES == m_ItemController.ItemInfo.ItemID ||
                (uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_IQL_SERIES == m_ItemController.ItemInfo.ItemID)
            {
                stMsfParam.dwNetworkNo = 1u;
                stMsfParam.dwStationNo = 1u;
                stMsfParam.dwGroupNo = 0;
            }
            else if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_FXV_SERIES == m_ItemController.ItemInfo.ItemID ||
                     (uint)DefConfigMode.ETHERNET_CONFIG_MODE_EXTERNAL_FXV_SERIES == m_ItemController.ItemInfo.ItemID)
            {
                stMsfParam.dwNetworkNo = 1u;
                stMsfParam.dwStationNo = 1u;
                stMsfParam.dwGroupNo = 0;
            }
            else if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_ETHER_PORT == m_ItemController.ItemInfo.ItemID)
            {
                stMsfParam.dwNetworkNo = 1u;
                stMsfParam.dwStationNo = 1u;
                stMsfParam.dwGroupNo = 0;
            }
            else if ((uint)DefConfigMode.ETHERNET_CONFIG_MODE_BUILTIN_M2G_SERIES_TSN_PORT == m_ItemController.ItemInfo.ItemID)
            {
                // Checked before the node-ID test, so ItemID 12 reads the MNET items whatever node
                // IDs were chosen. The group number is left as the structure had it.
                if (!GetCommValidityFromParent_MNET(ref stMsfParam.dwNetworkNo, ref stMsfParam.dwStationNo, ref stMsfParam.dwGroupNo))
                {
                    return false;
                }
            }
            else if (Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_ConnectionSetting == m_dwNodeID_ConnectionSetting)
            {
                // This branch covers the modules that InitializeControl switched to MNET node IDs
                // by label kind.
                if (!GetCommValidityFromParent_MNET(ref stMsfParam.dwNetworkNo, ref stMsfParam.dwStationNo, ref stMsfParam.dwGroupNo))
                {
                    return false;
                }
            }
            else
            {
                // ネットワーク番号
                // 局番
                // グループ番号
                if (!GetCommValidityFromParent(ref stMsfParam.dwNetworkNo, ref stMsfParam.dwStationNo, ref stMsfParam.dwGroupNo))
                {
                    return false;
                }
            }

            // IPアドレス
            if (!GetIPAddressFromParent(stMsfParam.dwPortNo, ref stMsfParam.dwIPAddress))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 自身の親コントロールからネットワーク番号・局番・グループ番号を取得
        /// </summary>
        /// <param name="dwNetworkNo">ネットワーク番号</param>
        /// <param name="dwStationNo">局番</param>
        /// <param name="dwGroupNo">グループ番号</param>
        /// <returns>正常:True 異常:False</returns>
        private bool GetCommValidityFromParent(
            ref uint dwNetworkNo,
            ref uint dwStationNo,
            ref uint dwGroupNo)
        {
            // SimpleParameterControlを取得しそこから通信プロトコルの情報をいただく
            if (m_ParentControl == null)
            {
                // Returns false only when there is no parent or it is not a
                // SimpleParameterControl; missing items further down leave the values unchanged
                // and still succeed.
                return false;
            }
            // 親をSimpleParameterControlに変換
            SimpleParameterControl SpcParam = m_ParentControl as SimpleParameterControl;
            if (SpcParam == null)
            {
                return false;
            }
            //MC/EIP初期値設定有無
            ParameterItemInfoComboBool McIsInitialValue = SpcParam.GetItemInfo_NodeID(6108u) as ParameterItemInfoComboBool;
            // Values are overwritten only when the combo at node 6108 has select ID 1; any other
            // selection, or a missing item, keeps the caller's incoming values.
            if (McIsInitialValue != null)
            {
                uint mid = 0;
                McIsInitialValue.GetValueSelectID(ref mid);
                //「設定する」だった
                if ((1 == mid))
                {
                    //入力値
                    ParameterItemInfoComboUInt McEipInputType = SpcParam.GetItemInfo_NodeID(6109u) as ParameterItemInfoComboUInt;
                    if (McEipInputType != null)
                    {
                        uint Input = 0;
                        McEipInputType.GetValueSelectID(ref Input);
                        //直接入力だった
                        if ((1 == Input))
                        {
                            // Network and station are taken only when node 6109 has select ID 1,
                            // both items exist and both strings are non-empty.
                            ParameterItemInfoUInteger NetworkNo = SpcParam.GetItemInfo_NodeID(6111u) as ParameterItemInfoUInteger;
                            ParameterItemInfoUInteger StationNo = SpcParam.GetItemInfo_NodeID(6113u) as ParameterItemInfoUInteger;
                            if ((NetworkNo != null) && (StationNo != null))
                            {
                                string szValue_NetworkNo = "";
                                string szValue_StationNo = "";
                                NetworkNo.GetValueString(ref szValue_NetworkNo);
                                StationNo.GetValueString(ref szValue_StationNo);
                                if (!string.IsNullOrEmpty(szValue_NetworkNo) && !string.IsNullOrEmpty(szValue_StationNo))
                                {
                                    uint Try_NetworkNo = 0;
                                    uint Try_StationNo = 0;
                                    // Each number is parsed on its own. For example, "12" and
                                    // "abc" update the network number to 12 and leave the station
                                    // number unchanged, because negative or non-numeric text fails
                                    // uint.TryParse.
                                    if (uint.TryParse(szValue_NetworkNo, out Try_NetworkNo))
                                    {
                                        dwNetworkNo = Try_NetworkNo;
                                    }
                                    if (uint.TryParse(szValue_StationNo, out Try_StationNo))
                                    {
                                        dwStationNo = Try_StationNo;
                                    }
                                }
                            }

                        }
                    }

                    // The group number is read whenever 6108 selects 1, even when 6109 is not 1
                    // and network and station were skipped.
                    ParameterItemInfoUInteger GroupNo = SpcParam.GetItemInfo_NodeID(6114u) as ParameterItemInfoUInteger;
                    if (GroupNo != null)
                    {
                        string szValue_GroupNo = "";
                        GroupNo.GetValueString(ref szValue_GroupNo);
                        if (!string.IsNullOrEmpty(szValue_GroupNo))
                        {
                            uint Try_GroupNo = 0;
                            if (uint.TryParse(szValue_GroupNo, out Try_GroupNo))
                            {
                                dwGroupNo = Try_GroupNo;
                            }
                        }
                    }

                }
            }

            // Succeeds even when nothing was read, so the MSF set may carry whatever values the
            // structure already held.
            return true;
        }

        /// <summary>
        /// MNET counterpart of GetCommValidityFromParent: it reads network and station numbers from
        /// the MNET items with the same parse rules and never changes the group number. It returns
        /// false only when there is no SimpleParameterControl parent.
        /// </summary>
        private bool GetCommValidityFromParent_MNET(
            ref uint dwNetworkNo,
            ref uint dwStationNo,
            ref uint dwGroupNo)
        {
            // SimpleParameterControlを取得しそこから通信プロトコルの情報をいただく
            if (m_ParentControl == null)
            {
                return false;
            }
            // 親をSimpleParameterControlに変換
            SimpleParameterControl SpcParam = m_ParentControl as SimpleParameterControl;
            if (SpcParam == null)
            {
                return false;
            }

            //ネットワーク番号
            ParameterItemInfoUInteger NetworkNo = SpcParam.GetItemInfo_NodeID(NID.MNET_NetworkNo) as ParameterItemInfoUInteger;
            // A missing item, an empty string or text that fails uint.TryParse leaves dwNetworkNo
            // as passed in; for example "3" sets it to 3.
            if (NetworkNo != null)
            {
                string szValue_NetworkNo = string.Empty;
                NetworkNo.GetValueString(ref szValue_NetworkNo);
                if (!string.IsNullOrEmpty(szValue_NetworkNo))
                {
                    uint valNetworkNo = 0;
                    if (uint.TryParse(szValue_NetworkNo, out valNetworkNo))
                    {
                        dwNetworkNo = valNetworkNo;
                    }
                }
            }

            // 局番
            ParameterItemInfoUInteger StationNo = SpcParam.GetItemInfo_NodeID(NID.MNET_StationNo) as ParameterItemInfoUInteger;
            // Station number follows the same rule: for example "7" sets it to 7, while "-1" keeps
            // the incoming value.
            if (StationNo != null)
            {
                string szValue_StationNo = string.Empty;
                StationNo.GetValueString(ref szValue_StationNo);
                if (!string.IsNullOrEmpty(szValue_StationNo))
                {
                    uint valStationNo = 0;
                    if (uint.TryParse(szValue_StationNo, out valStationNo))
                    {
                        dwStationNo = valStationNo;
                    }
                }
            }

            // MNETの方の親プレイスには持つことがない
            return true;
        }

        /// <summary>
        /// 自局設定の局番を拾ってくるヤツ
        /// </summary>
        public void UpdateENETOwnNodeSetting(ParamEventArgs args)
        {
            // Called for both ENET_OwnNode_Setting and MNET_StationNo_Switch. Only
            // unsigned-integer payloads update the cached station number; anything else is
            // ignored. The value reaches the dialog the next time GetEntityData copies MsfParam.
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intParam != null)
            {
               intParam.GetUInteger(ref MsfParam.dwStationNumberSettings);
            }
 
        }
    }
}
