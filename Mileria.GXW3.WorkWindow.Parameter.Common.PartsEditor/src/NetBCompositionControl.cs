/*
 * Hosts the editor for one unit's basic network composition: basic network entries, link scan
 * rows, a configuration byte block and its version number, all held in memory between load and
 * save. InitializeControl connects the accessors and loads all four values from the entity, and
 * RegistEditValue writes them back. ShowSubWindow passes copies of the values to a modal dialog
 * and adopts the results. Each change records before and after snapshots for undo and redo, which
 * RestoreEditOperation applies later. FireItemChangedEvent publishes occupancy totals derived from
 * the basic network entries after every change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitConfig.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The host drives this control through the IPartsEditorControl members. InitializeControl must
    /// succeed before any other member is used, because the item controller and the loaded lists
    /// are only filled there.
    /// </summary>
    public class NetBCompositionControl : System.Windows.Forms.UserControl, IPartsEditorControl
    {
        /// 組み込みのデフォルトIPアドレス
        private const string DEFAULT_IP_ADDRESS_BUILTIN = "192 . 168 . 3 . 39";
        /// 組み込みのデフォルトIPアドレス FXV
        private const string DEFAULT_IP_ADDRESS_BUILTIN_FXV = "192 . 168 . 3 . 250";
        /// CC-Link IE Field構成の外部のデフォルトIPアドレス FXV
        private const string DEFAULT_IP_ADDRESS_EXTERNAL_FXV = "192 . 168 . 3 . 251";

        /// PCシリーズID FXV
        private const int PC_SERIES_ID_FXV = 11;

        /// <summary>インスタンス生成時にBCNetCompositionでサイクリック応答待ち時間を設定するシリーズリスト</summary>
        private enum DefConfigMode
        {
            /// CC-Link IE Field 組み込みQnXシリーズ
            CCIEFBASIC_CONFIG_MODE_BUILTIN_QNX_SERIES = 2,
            /// CC-Link IE Field 外部QnXシリーズ
            CCIEFBASIC_CONFIG_MODE_EXTERNAL_QNX_SERIES = 3,
            /// CC-Link IE Field 外部QnXシリーズ(Q compatible)
            CCIEFBASIC_CONFIG_MODE_EXTERNAL_QNX_SERIES_Q_COMPATIBLE = 4,
            /// CC-Link IE Field 組み込みFXVシリーズ
            CCIEFBASIC_CONFIG_MODE_BUILTIN_FXV_SERIES = 5,
            /// CC-Link IE Field 外部FXVシリーズ
            CCIEFBASIC_CONFIG_MODE_EXTERNAL_FXV_SERIES = 6,
        }

        /// <summary>BCNetCompositionでサイクリック応答待ち時間設定時のインスタンス生成時のデフォルト値</summary>
        private const uint CCIEFBASIC_DEFAULT_CYCLIC_ANSWER_WAIT_TIME = 100;

        /// <summary>基本設定画面の戻り値</summary>
        private enum DefReturnCode
        {
            /// 何も変更しない（ダイアログでキャンセルが押下された）場合
            CCIEFBASIC_CONFIG_CANCEL = 0,
            /// ダイアログでコンフィグレーション情報の上書きが確認された場合
            CCIEFBASIC_CONFIG_OVERWRITE = 1,
            /// 内部エラーが発生した場合
            CCIEFBASIC_CONFIG_INTERNAL_ERR = 2,
        }

        /// <summary>コンフィグレーションデータバージョンのチェック結果</summary>
        private enum DefVersionCheckResult
        {
            /// サポート範囲内の場合
            CCIEFBASIC_VERSION_CHECK_SUCCESS = 0,
            /// サポート範囲外の場合
            CCIEFBASIC_VERSION_CHECK_UNSUPPORTED = 1
        }

        /// <summary>EntityAccessorクラスのインスタンス</summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>エレメントID</summary>
        private ulong m_llElementID;

        /// <summary>子エレメント名</summary>
        private string m_szChildElementName;

        /// <summary>グループID</summary>
        private ushort m_wGroupID;

        /// <summary>カテゴリID</summary>
        private ushort m_wCategoryID;

        /// <summary>CheckerAccessorクラスのインスタンス</summary>
        private CheckerAccessor m_CheckerAccessor;

        /// CCIE_Field_Basic インターフェースデータ設定値
        protected List<ST_PARAM_NET_BASIC_COMPOSITION> m_stBasicNetInfoList;

        /// CCIE_Field_Basic リンクスキャン時間設定値
        protected List<ST_PARAM_NET_BASIC_LINK_SCAN> m_stLinkScanList;

        /// CCIEFBASIC Configuration Data
        protected List<byte> m_ucBasicConfigData;

        /// CCIEFBASIC Configuration Data バージョン
        protected uint m_dwBasicConfigDataVersion;

        /// <summary>値更新フラグ(trueは変更あり)</summary>
        private bool m_bModified;

        /// <summary>チェックNG検出フラグ</summary>
        private bool m_bError;

        /// <summary> 親画面(SimpleParameterControl) </summary>
        protected Control m_ParentControl;

        /// <summary>BCNetCompositionのリンクスキャン時間項目のデフォルト値格納List</summary>
        private List<ST_PARAM_NET_BASIC_LINK_SCAN> LinkScanDefault
        {
            // Loads the defaults lazily on first access and keeps them for the lifetime of the
            // control.
            get
            {
                if (m_LinkScanDefault == null)
                {
                    List<ST_PARAM_NET_BASIC_LINK_SCAN> stLinkScan = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
                    // If loading fails, an empty list is cached and the load is not retried. A
                    // failed load therefore makes the default mean "no link scan rows".
                    if (GetDefaultParameter_NetBasicLinkScan(ref stLinkScan) == false)
                    {
                        stLinkScan.Clear();
                    }

                    // Cached both after success and after failure, so later reads never reach the
                    // parameter data again.
                    m_LinkScanDefault = stLinkScan;
                }

                return m_LinkScanDefault;
            }
        }

        /// <summary>BCNetCompositionのリンクスキャン時間項目のデフォルト値格納</summary>
        private List<ST_PARAM_NET_BASIC_LINK_SCAN> m_LinkScanDefault;
        /// <summary>
        /// ItemControllerプロパティ
        /// </summary>
        protected NetBCompositionController ItemController
        {
            get
            {
                return m_ItemController;
            }
        }
        /// <summary>コントローラ</summary>
        private NetBCompositionController m_ItemController;

        /// <summary>イベント転送クラスのインスタンス</summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetBCompositionControl(EventTransfer EventTransferInstance)
        {
            // Starts every editing list empty with version 0 and no parent. The item controller
            // and the default link scan cache stay null until InitializeControl runs.
            m_EventTransferInstance = EventTransferInstance;

            m_EntityAccessor = new EntityAccessor();
            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;

            m_CheckerAccessor = new CheckerAccessor();

            m_stBasicNetInfoList = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
            m_stLinkScanList = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
            m_ucBasicConfigData = new List<Byte>();
            m_dwBasicConfigDataVersion = 0;

            m_bModified = false;
        }

        /// <summary>
        /// C1FlexGridEx印刷用プリントドキュメントを作成(Common_LinkEditor用)
        /// </summary>
        /// <param name="stDispPatternInfo">C1FlexGridEx印刷用表示情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>C1FlexGridEx印刷用プリントドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // This editor has no grid to print, so it clears the sub-document flag and returns no
            // document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// C1FlexGridEx印刷用プリントドキュメントを作成(Common_SubEditor用)
        /// </summary>
        /// <param name="stDispPatternInfo">C1FlexGridEx印刷用表示情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>C1FlexGridEx印刷用プリントドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as the link editor variant: no printable sub document is produced.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>true: 成功, false: 失敗</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // The ID and child element name are stored first, because every entity and checker
            // call made later passes them again.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;


            m_ParentControl = null;
            // A new controller is created on each initialization. GetEntityData and
            // GetIPAddressFromParent read its ItemInfo.ItemID as the configuration mode.
            m_ItemController = new NetBCompositionController();
            if (m_ItemController.Initialize(llElementID, szChildElementName) == false)
            {
                return false;
            }
            if (m_ItemController.BuildItemInfoArray() == false)
            {
                return false;
            }

            // Each connect or load step returns false at the first failure. Steps already done are
            // left in place, so the control ends up partly initialised.
            if (m_CheckerAccessor.ConnectChecker() == false)
            {
                return false;
            }

            if (m_EntityAccessor.ConnectEntity(llElementID, szChildElementName) == false)
            {
                return false;
            }

            // This fills the basic network list and the link scan list. The next statement reads
            // the LinkScanDefault property to fill the default cache now, and the field
            // m_LinkScanDefault is later used directly by RestoreDefaultValue.
            if (LoadCCIEFBasicSettings() == false)
            {
                return false;
            }

            // デフォルトリンクスキャン値
            m_LinkScanDefault = LinkScanDefault;

            // 基本設定のコンフィグレーションデータ読込み
            if (LoadConfigData() == false)
            {
                // The configuration bytes must load before the version check that follows, because
                // that check needs the byte count and the version.
                return false;
            }

            // コンフィグレーションデータバージョン確認
            CheckConfigDataVersion();
            
            // CheckConfigDataVersion has already run at this point. It may have cleared
            // unsupported configuration data and set the modified flag, which does not make
            // initialization fail.
            return true;
        }

        /// <summary>
        /// デフォルトパラメータ領域に値を戻す処理
        /// </summary>
        /// <param name="operation">アンドゥ・リドゥ判別用Operation情報</param>
        /// <returns>true: 成功, false: 既にデフォルト値</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Does nothing and returns false when the values already equal the defaults. In that
            // case the operation gets no data and no events fire.
            if (IsDefaultValue() == false)
            {
                // CC-Link IE Field基本設定画面に戻す前処理
                ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stBeforeData = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
                // The before snapshot is made of copies. Clearing the editing lists below
                // therefore does not empty the snapshot that undo relies on.
                CopyBasicNetSettingList(ref stBeforeData.stBasicNetSettings, ref m_stBasicNetInfoList);
                CopyBasicLinkScanSettingList(ref stBeforeData.stLinkScanSettings, ref m_stLinkScanList);
                CopyConfigData(ref stBeforeData.ucConfigData, ref m_ucBasicConfigData);
                stBeforeData.dwConfigDataVersion = m_dwBasicConfigDataVersion;

                // The "after" state records empty lists and version 0 together with the default link
                // scan rows. Undoing restores the full "before" snapshot, and a redo applies the
                // default link scan settings.
                ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stAfterData = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
                stAfterData.stBasicNetSettings = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
                stAfterData.stLinkScanSettings = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
                // Copies the cached defaults into the after snapshot. If the default load failed,
                // the cache is empty and so is this list.
                CopyBasicLinkScanSettingList(ref stAfterData.stLinkScanSettings, ref m_LinkScanDefault);
                stAfterData.ucConfigData = new List<Byte>();
                stAfterData.dwConfigDataVersion = 0;
                // Only one before/after pair is added, and the edit group is set on the operation.
                // The operation is filled in here for the caller to use.
                operation.AddData(CreateEdittingData(ref stBeforeData, ref stAfterData));
                operation.EditGroup = m_wGroupID;

                // 編集中データをデフォルトのパラメータに戻す
                m_stBasicNetInfoList.Clear();       // CC-Linkリモート入出力占有設定 デフォルトは空
                // Refills the existing link scan list in place. The rows come from the default
                // cache, so both lists share the same row objects.
                CopyBasicLinkScanSettingList(ref m_stLinkScanList, ref m_LinkScanDefault);
                m_ucBasicConfigData.Clear();        // 通信パラメータデータ デフォルトは空
                m_dwBasicConfigDataVersion = 0;    // 通信パラメータデータバージョン デフォルトは0

                // Marks the control as modified so the host knows there are unsaved edits.
                // ApplyEditValue clears this flag again.
                m_bModified = true;
                
				// Notifies the event about changes
				FireItemChangedEvent();
                // The item-changed event fires with an empty basic network list, so all four
                // published totals are zero.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 値更新フラグ初期化処理
        /// </summary>
        /// <returns>true: 成功, false: 失敗</returns>
        public bool ApplyEditValue()
        {
            // Only resets the modified flag. Saving the values happens in RegistEditValue.
            m_bModified = false;
            return true;
        }

        /// <summary>
        /// チェック処理呼び出し
        /// </summary>
        /// <param name="bCheckOnly">チェックを行うかどうかのbool値</param>
        /// <returns>true: 成功, false: 失敗</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // When bCheckOnly is false, no check runs and true is returned. The error flag also
            // keeps its previous value.
            bool bRet = true;
            // The error flag is cleared at the start of each checking pass. CheckDataStatus then
            // reflects only the latest check.
            if (bCheckOnly)
            {
                // チェックNGエラーフラグをクリア
                m_bError = false;

                // 単一エラーチェック(BNET_CCIEFieldBasic_Setting)
                if (Checker.CheckSimpleParameter((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting, m_llElementID, m_szChildElementName) == false)
                {
                    // Failures do not return early, so all four checks always run in a checking
                    // pass even after the first one fails.
                    bRet = false;
                }

                // 複数エラーチェック(BNET_CCIEFieldBasic_Setting)
                if (Checker.CheckMultipleParameter((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting, m_llElementID, m_szChildElementName) == false)
                {
                    bRet = false;
                }

                // 単一エラーチェック(CCIEFieldBasic_Setting_Picture_Data)
                if (Checker.CheckSimpleParameter((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CCIEFieldBasic_Setting_Picture_Data, m_llElementID, m_szChildElementName) == false)
                {
                    bRet = false;
                }

                // 複数エラーチェック(CCIEFieldBasic_Setting_Picture_Data)
                if (Checker.CheckMultipleParameter((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CCIEFieldBasic_Setting_Picture_Data, m_llElementID, m_szChildElementName) == false)
                {
                    bRet = false;
                }

                // The flag set here makes CheckDataStatus report an error status until the next
                // checking pass.
                if (bRet == false)
                {
                    // チェックNG検出フラグを立てる
                    m_bError = true;
                }
            }
            // Result is true only if all four single and multiple checks passed for both node IDs.
            return bRet;
        }

        /// <summary>
        /// エジットパラメータ保存
        /// (Entityに設定値を保存する際に特殊な保存が必要な場合に呼ばれる関数。)
        /// (Makeファイル登録が必要な設定値などはここで実装する。)
        /// </summary>
        /// <param name="Checker">CheckerAccessorクラスのインスタンス</param>
        /// <returns>true: 成功, false: 失敗</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // The link scan settings are written before the configuration data, and the method
            // stops at the first nonzero error code.
            uint dwErrorCode = 0;

            // CC-Linkリモート入出力占有設定(BNET_CCIEFieldBasic_Setting_Occupied_Station_Count)/リンクスキャン時間設定(BNET_CCIEFieldBasic_Setting_Line_Scan_Time)/転送タイムアウト(Transient_Transmission_Timeout)/サイクリック応答待ち時間(Cyclic_Answer_Timeout)の登録
            dwErrorCode = m_EntityAccessor.SetEditingValue_CCIEFBasicSetting(ref m_stBasicNetInfoList, ref m_stLinkScanList);
            // If this write fails, nothing else is written. If the later picture data write fails,
            // these settings have already been stored.
            if (dwErrorCode != 0)
            {
                // エラー処理
                return false;
            }

            // コンフィグレーションデータの登録
            dwErrorCode = m_EntityAccessor.SetEditingValue_PictureData((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CCIEFieldBasic_Setting_Picture_Data, ref m_ucBasicConfigData, m_dwBasicConfigDataVersion);
            // The configuration bytes and their version are stored under the picture data node,
            // which LoadConfigData reads back.
            if (dwErrorCode != 0)
            {
                // エラー処理
                return false;
            }

            return true;
        }

        /// <summary>
        /// デフォルト値であるかを判断する
        /// </summary>
        /// <param name="bSubWnd">サブ画面を開いているかどうかのbool値</param>
        /// <returns>デフォルト値ならtrue</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // CC-Linkリモート入出力占有設定値が空ではないかを確認
            if ((m_stBasicNetInfoList.Count != 0) || (m_ucBasicConfigData.Count != 0))
            {
                // Any basic network entry or any configuration byte means the values are not the
                // defaults. The link scan rows are not compared in that case.
                return false;
            }
            
            // リンクスキャン時間設定値がデフォルト値と異なるかを確認
            if (m_stLinkScanList.Count != LinkScanDefault.Count)  // 子機数が異なる場合は、明らかにデフォルト値と異なる
            {
                // The row counts must match before the element-wise loop below, which indexes both
                // lists by the same i.
                return false;
            }
            // Rows are compared pairwise in order. The first row that differs makes the values
            // non-default.
            for (int i = 0; i < LinkScanDefault.Count; i++)
            {
                // This uses the row type's own Equals, while CompareLinScanSetting compares five
                // fields one by one.
                if (!LinkScanDefault[i].Equals(m_stLinkScanList[i]))
                {
                    return false;
                }
            }

            // Default means: no basic network entries, no configuration bytes, and link scan rows
            // equal to the cached defaults. Example: with both lists empty and default loading
            // failed, the values count as default.
            return true;
        }

        /// <summary>
        /// 値が更新されているかを確認
        /// </summary>
        public bool IsModified()
        {
            return m_bModified;
        }

        /// <summary>
        /// 他画面からのイベント通知
        /// </summary>
        /// <param name="args">ステーションNoが変更された時に、変更された値が入っている</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // 何もしない
        }

        
        /// <summary>
        /// データベースチェック
        /// </summary>
        /// <param name="bSubWnd">サブ画面を開いているかどうかのbool値</param>
        /// <returns>なし: 0 あり: 1 エラー: 2</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            if (m_bError)
            {
                // An error from the last check takes priority over the default/non-default result.
                return ((ushort)EnErrStatus.ERROR);
            }
            // デフォルト値チェック
            return (ushort)(this.IsDefaultValue(bSubWnd) ? EnErrStatus.NORMAL : EnErrStatus.WARNING);
        }

        /// <summary>
        /// nodeId持ってるか
        /// </summary>
        /// <param name="dwNodeID">パラメータチェック後情報取得</param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // チェック済みノードIDかどうかを判定
            if ((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CCIEFieldBasic_Setting_Picture_Data == dwNodeID || (uint)Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting == dwNodeID)
            {
                // These are the same two node IDs that CheckEditValue checks.
                return true;
            }
            return false;
        }

        /// <summary>
        /// サブ画面
        /// </summary>
        /// <param name="ParentControl">画面サイズ保持</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // Must be stored first, because GetDataForMSF reads the IP address and subnet mask
            // from this parent control.
            m_ParentControl = ParentControl;

            ST_CCIEF_BASIC_MSF_PARAM stMsfParam = new ST_CCIEF_BASIC_MSF_PARAM();
            // If any entity or parent value cannot be read, the method returns silently and the
            // dialog is not shown.
            if (GetDataForMSF(out stMsfParam) == false)
            {
                return;
            }

            // 編集中のデータをパラメータ設定画面に渡す
            ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stTempConfigParam;
            stTempConfigParam = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
            // The dialog works on copies, so Cancel or an internal error leaves the editing values
            // untouched.
            CopyBasicNetSettingList(ref stTempConfigParam.stBasicNetSettings, ref m_stBasicNetInfoList);
            CopyBasicLinkScanSettingList(ref stTempConfigParam.stLinkScanSettings, ref m_stLinkScanList);
            CopyConfigData(ref stTempConfigParam.ucConfigData, ref m_ucBasicConfigData);
            stTempConfigParam.dwConfigDataVersion = m_dwBasicConfigDataVersion;

            // サイクリック応答待ち時間にデフォルト値を表示するシリーズの場合、
            // 新規設定でない時にデフォルト値をセットする
            SetDefaultCyclicAnswerWaitTime(ref stTempConfigParam);

            int nRetCode = (int)DefReturnCode.CCIEFBASIC_CONFIG_CANCEL;
            // The initial CANCEL value is always overwritten by the dialog's return code.
            nRetCode = new CCIEFBasicConfigProxy().DoModal(stMsfParam, stTempConfigParam);
            // Only OVERWRITE changes anything. CANCEL, INTERNAL_ERR and any other code leave the
            // state as it was.
            switch (nRetCode)
            {
                case (int)DefReturnCode.CCIEFBASIC_CONFIG_OVERWRITE:                // 基本設定が正常に完了
                    // The change test compares the configuration bytes and the link scan rows
                    // against the current values. If both match, no undo entry or event is
                    // produced.
                    if ( ! (CompareConfigData(ref stTempConfigParam.ucConfigData, ref m_ucBasicConfigData)
                         && CompareLinScanSetting(stTempConfigParam.stLinkScanSettings, m_stLinkScanList)))     // 変更したデータと画面に戻す値が異なる場合
                    {
                        // UnDo・Reの前処理
                        ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stBeforeData = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
                        // The before snapshot copies the current values. The after snapshot copies
                        // the dialog's values into separate lists, so neither snapshot shares
                        // lists with the live fields.
                        CopyBasicNetSettingList(ref stBeforeData.stBasicNetSettings, ref m_stBasicNetInfoList);
                        CopyBasicLinkScanSettingList(ref stBeforeData.stLinkScanSettings, ref m_stLinkScanList);
                        CopyConfigData(ref stBeforeData.ucConfigData, ref m_ucBasicConfigData);
                        stBeforeData.dwConfigDataVersion = m_dwBasicConfigDataVersion;

                        ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stAfterData = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
                        CopyBasicNetSettingList(ref stAfterData.stBasicNetSettings, ref stTempConfigParam.stBasicNetSettings);
                        CopyBasicLinkScanSettingList(ref stAfterData.stLinkScanSettings, ref stTempConfigParam.stLinkScanSettings);
                        CopyConfigData(ref stAfterData.ucConfigData, ref stTempConfigParam.ucConfigData);
                        stAfterData.dwConfigDataVersion = stTempConfigParam.dwConfigDataVersion;
                        // Built before the fields are replaced, while both snapshots are still
                        // independent of the new live lists.
                        EdittingData data = CreateEdittingData(ref stBeforeData, ref stAfterData);

                        // パラメータ領域に設定
                        m_stBasicNetInfoList = stTempConfigParam.stBasicNetSettings;
                        // The dialog's own lists become the live lists directly. The after
                        // snapshot already holds its own copies.
                        m_stLinkScanList = stTempConfigParam.stLinkScanSettings;
                        m_ucBasicConfigData = stTempConfigParam.ucConfigData;
                        m_dwBasicConfigDataVersion = stTempConfigParam.dwConfigDataVersion;

                        // The flag is set before the event fires, so handlers that query
                        // IsModified see true.
                        m_bModified = true;

                        // Notifies the event about changes
                        FireItemChangedEvent();

                        // A new operation is created here and names this control as its editor,
                        // together with the edit group. It is then registered through the event
                        // transfer.
                        OperationData operation = new OperationData();
                        operation.AddData(data);
                        operation.EditorControl = this;
                        operation.EditGroup = m_wGroupID;
                        m_EventTransferInstance.FireEvent(m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.RegistOperationData, operation);
                        // Asks the tree to refresh its status, which again reads CheckDataStatus
                        // and the default comparison.
                        m_EventTransferInstance.FireEvent(m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateTreeStatus, new EventParam());
                    }
                    break;

                case (int)DefReturnCode.CCIEFBASIC_CONFIG_CANCEL:                   // 基本設定がキャンセル
                    // 何もしない 
                    break;
                    
                // The dialog ended abnormally. It is treated like a cancel and no values are
                // changed.
                case (int)DefReturnCode.CCIEFBASIC_CONFIG_INTERNAL_ERR:             // 基本設定が基本以外の手段で終了(ダイアログのExceptin発行等)
                    // 何もしない 
                    break;
                    
                default:
                    break;
            }
        }

        /// <summary>
        /// サイクリック応答待ち時間に動的にデフォルト値を表示するシリーズ・CPU番号の場合、
        /// インスタンス生成時のデフォルト値を設定する
        /// </summary>
        /// <param name="stTempConfigParam">CC-Link IE Field Network Basic Settings画面に渡す構造体</param>
        private void SetDefaultCyclicAnswerWaitTime(ref ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stTempConfigParam)
        {
            IHWInfoProvider HWInfo;
            ServiceProvider provider = new ServiceProvider();
            // Fetches the hardware info service through a new service provider each time this
            // method runs.
            provider.ProvideService<IHWInfoProvider>(out HWInfo);

            // The arguments are used as given. Only whether the result equals 1 matters below.
            int nRet = HWInfo.GetSupportInfo(1, 10500);

            // プロテクトCPUCが有効かつ、インスタンス生成時のみ
            if (nRet != 1 && m_stBasicNetInfoList.Count == 0)
            {
                // 動的にデフォルト値を表示するインスタンス生成時の場合、デフォルトのリンクスキャン設定値を取得
                List<ST_PARAM_NET_BASIC_LINK_SCAN> stNetBasicLinkScanList = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
                // A freshly loaded list is used rather than the cached defaults. Changing its
                // first row below then cannot alter LinkScanDefault.
                if (GetDefaultParameter_NetBasicLinkScan(ref stNetBasicLinkScanList) == false)
                {
                    stNetBasicLinkScanList.Clear();
                    return;
                }
                // リンクスキャン設定値のデフォルト値はｻｲｸﾘｯｸ応答待ち時間を0msに設定するための値が設定されて
                // いるため、インスタンス生成時用の設定値に変更する(リンクスキャン時間は変更しないよう取得値をそのまま返す)
                stNetBasicLinkScanList[0].dwCyclicAnswerWaitTime = CCIEFBASIC_DEFAULT_CYCLIC_ANSWER_WAIT_TIME;

                // Example: a default first row with a wait time of 0 reaches the dialog with 100,
                // while its link scan time stays as loaded.
                stTempConfigParam.stLinkScanSettings = stNetBasicLinkScanList;
            }
        }

        /// <summary>
        /// 取消し/やり直し
        /// </summary>
        /// <param name="operation">パラメータ設定画面で行われた操作について</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each item restores one snapshot. If an operation holds several items, the last one
            // decides the final values.
            foreach (EdittingData data in operation)
            {
				// IsUndo selects the before list for undo and the after list for redo.
				// CreateEdittingData stores exactly one snapshot in each list, so index 0 is used.
				ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM param =
					data.GetPasteList(operation.IsUndo)[0] as ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM;

                // A missing or foreign snapshot ends the method at once. The cursor jump and the
                // tree update below are then skipped.
                if (param == null)
                {
                    return;
                }

                // 値をパラメータ領域に反映
                m_stBasicNetInfoList.Clear();  
                // Clears the current lists in place before they are replaced by the copies below.
                m_stLinkScanList.Clear();
                m_ucBasicConfigData.Clear();    
                m_dwBasicConfigDataVersion = 0; 

                // The snapshot is copied rather than adopted. Later in-place edits such as the
                // Clear calls in RestoreDefaultValue therefore cannot alter the stored undo
                // history.
                ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stTempConfigParam = new ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM();
                CopyBasicNetSettingList(ref stTempConfigParam.stBasicNetSettings, ref param.stBasicNetSettings);
                CopyBasicLinkScanSettingList(ref stTempConfigParam.stLinkScanSettings, ref param.stLinkScanSettings);
                CopyConfigData(ref stTempConfigParam.ucConfigData, ref param.ucConfigData);
                stTempConfigParam.dwConfigDataVersion = param.dwConfigDataVersion;
                
                // The modified flag is not changed here. Undo and redo only swap the values and
                // fire the change event.
                m_stBasicNetInfoList = stTempConfigParam.stBasicNetSettings;
                m_stLinkScanList = stTempConfigParam.stLinkScanSettings;
                m_ucBasicConfigData = stTempConfigParam.ucConfigData;
                m_dwBasicConfigDataVersion = stTempConfigParam.dwConfigDataVersion;

                // Notifies the event about changes
                FireItemChangedEvent();
            }

            // Notifies the event about changes
            SimpleParameterControl SimpleControl = m_ParentControl as SimpleParameterControl;
            // The parent is null until ShowSubWindow has stored one, because InitializeControl
            // resets it. In that case no cursor jump happens.
            if (SimpleControl != null)
            {
                SimpleControl.JumpCursorByNode((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting);      // ItemIndex は Make ファイルに登録されているのでここでは使われない
            }

            // The tree refresh runs once, after all snapshots have been applied.
            m_EventTransferInstance.FireEvent(m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.UpdateTreeStatus, new EventParam());
        }

        /// <summary>
        /// コピーする
        /// </summary>
        public void Copy()
        {
            // 何もしない
        }

        /// <summary>
        /// 切り取る
        /// </summary>
        public void Cut()
        {
            // 何もしない
        }

        /// <summary>
        /// 貼り付ける
        /// </summary>
        public void Paste()
        {
            // 何もしない
        }
        
        /// <summary>
        /// バイナリを登録する
        /// </summary>
        /// <param name="binary">登録するバイナリ</param>
        ///  <param name="dwBinarySize">バイナリのサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // 何もしない
        }

        /// <summary>
        /// 他画面からのイベント通知の通知(ウィンドウ更新)
        /// </summary>
        /// <param name="args">ステーションNoが変更された時に、変更された値が入っている</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // 何もしない
        }

        /// <summary>
        /// CC-Link IE Field基本設定の基本設定データを取得する
        /// </summary>
        /// <returns></returns>
        private bool LoadCCIEFBasicSettings()
        {
            // 値をパラメータ領域から読み出し
            m_stBasicNetInfoList.Clear();
            // Both lists are cleared first because the accessor fills the lists passed by ref.
            // Without clearing, a reload would append to stale rows.
            m_stLinkScanList.Clear();
            uint dwErrorCode = m_EntityAccessor.GetEditingValue_CCIEFBasicSetting(ref m_stBasicNetInfoList, ref m_stLinkScanList);
            // Any nonzero error code from the accessor counts as failure.
            if (dwErrorCode != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// コンフィグレーションデータを取得する
        /// </summary>
        /// <returns></returns>
        private bool LoadConfigData()
        {
            // 値をパラメータ領域から読み出し
            m_ucBasicConfigData.Clear();
            // Reads the configuration bytes and their version under the picture data node that
            // RegistEditValue writes.
            uint dwErrorCode = m_EntityAccessor.GetEditingValue_PictureData((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.CCIEFieldBasic_Setting_Picture_Data, ref m_ucBasicConfigData, ref m_dwBasicConfigDataVersion);
            if (dwErrorCode != 0)
            {
                // On failure the byte list is cleared so no partial data remains. The version
                // argument is not reset here.
                m_ucBasicConfigData.Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 親画面からIPアドレスを取得する
        /// </summary>
        /// <param name="dwIPAddress">IPアドレスの取得先変数</param>
        /// <returns></returns>
        private bool GetIPAddressFromParent(ref uint dwIPAddress)
        {
            // Returns false when no parent is set or the parent is not a SimpleParameterControl.
            // ShowSubWindow then aborts without showing the dialog.
            if (m_ParentControl == null)
            {
                return false;
            }

            // 親画面へのキャスト
            SimpleParameterControl ParentSimpleParameter = m_ParentControl as SimpleParameterControl;
            if (ParentSimpleParameter == null)
            {
                return false;
            }

            // IPアドレスの取得
            ParameterItemInfoIPAdress refSourceIPAddrItemInfo = ParentSimpleParameter.GetItemInfo_NodeID((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.ENET_OwnNode_IpAddress) as ParameterItemInfoIPAdress;
            // The own-node IP address item must be an IP address item. Any other item type, or no
            // item at all, fails.
            if (refSourceIPAddrItemInfo == null)
            {
                return false;
            }
            BaseNumber SourceIPAdrBaseNum = refSourceIPAddrItemInfo.GetIPAddrBaseNum();
            string szSourceIPAdr = "";
            refSourceIPAddrItemInfo.GetValueString(ref szSourceIPAdr);

            // A default IP item is replaced by a built-in address string, chosen by PC series and
            // configuration mode.
            if (refSourceIPAddrItemInfo.IsDefaultValue() == true)
            {
                szSourceIPAdr = DEFAULT_IP_ADDRESS_BUILTIN;

                // PCシリーズがFXVの場合デフォルトIPアドレスが異なります
                if (PC_SERIES_ID_FXV == m_EntityAccessor.GetPCSeries())
                {
                    // 外部の場合、コンフィグレーションモードは6となるのでこれで判定
                    if ((uint)DefConfigMode.CCIEFBASIC_CONFIG_MODE_EXTERNAL_FXV_SERIES == m_ItemController.ItemInfo.ItemID)
                    {
                        // Example: PC series 11 with configuration mode 6 uses the external
                        // address constant. Series 11 with any other mode uses the built-in FXV
                        // constant.
                        szSourceIPAdr = DEFAULT_IP_ADDRESS_EXTERNAL_FXV;
                    }
                    else
                    {
                        szSourceIPAdr = DEFAULT_IP_ADDRESS_BUILTIN_FXV;
                    }
                }

                // The constant strings are parsed with base 0 rather than the item's base.
                dwIPAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(szSourceIPAdr, (BaseNumber)0);
            }
            else
            {
                // A user-entered address is parsed with the base reported by the item itself.
                dwIPAddress = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(szSourceIPAdr, (BaseNumber)SourceIPAdrBaseNum);
            }
            return true;
        }

        /// <summary>
        /// エンティティからI/O番号を取得する
        /// </summary>
		/// <param name="dwIOLAddress">I/O番号の取得先変数</param>
        /// <returns></returns>
        private bool GetIONoFromEntity(ref uint dwIOLAddress)
        {
            // The entity provider is disposed when the block exits, including on the early
            // returns.
            using (EntityProvider entity = new EntityProvider())
            {
                IElement element = entity.FindElement(m_llElementID);
                if (element == null)
                {
                    return false;
                }
                // The element must expose the unit info interface. A missing element or a
                // different type gives false.
                IParameterMELSECNETUnitInfo target = element as IParameterMELSECNETUnitInfo;
                if (target == null)
                {
                    return false;
                }
                //装着無しなら
                if (target.GetSystemMounting() == false)
                {
                    // An unmounted unit has no I/O number, so dialog parameters cannot be built
                    // and ShowSubWindow aborts.
                    return false;
                }
                // The out value is written only on success. On failure the caller's value is left
                // as it was.
                dwIOLAddress = target.GetIONo();
            }
            return true;
        }

        /// <summary>
        /// 親画面からサブネットマスクを取得する
        /// </summary>
        /// <param name="dwSubnetMask">サブネットマスクの取得先変数</param>
        /// <returns></returns>
        private bool GetSubnetMaskFromParent(ref uint dwSubnetMask)
        {
            // Same parent rules as GetIPAddressFromParent: the parent must be set and must be a
            // SimpleParameterControl.
            if (m_ParentControl == null)
            {
                return false;
            }

            // 親画面へのキャスト
            SimpleParameterControl ParentSimpleParameter = m_ParentControl as SimpleParameterControl;
            if (ParentSimpleParameter == null)
            {
                return false;
            }

            // サブネットマスクの取得
            ParameterItemInfoIPAdress refSubnetMaskItemInfo = ParentSimpleParameter.GetItemInfo_NodeID((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.NetParameter_DefaultRouter_SubnetMask1) as ParameterItemInfoIPAdress;
            // The subnet mask item must be an IP address item, otherwise the method fails.
            if (refSubnetMaskItemInfo == null)
            {
                return false;
            }
            BaseNumber SubnetMaskBaseNum = refSubnetMaskItemInfo.GetIPAddrBaseNum();
            string szSubnetMask = "";
            refSubnetMaskItemInfo.GetValueString(ref szSubnetMask);


            if (refSubnetMaskItemInfo.IsDefaultValue() == true)
            {
                // A default subnet mask is passed on as 0 instead of being parsed from the item's
                // text.
                dwSubnetMask = 0;
            }
            else
            {
                 // Parsed with the base reported by the item, as for the own-node IP address.
                 dwSubnetMask = Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.ToValue(szSubnetMask, (BaseNumber)SubnetMaskBaseNum);
            }
            return true;
        }

        /// <summary>
        /// Configuration Dataを比較します
        /// </summary>
        /// <param name="ucConfigData1">比較対象側のデータ1</param>
        /// <param name="ucConfigData2">比較対象側のデータ2</param>
        /// <returns>true: 同じ false: 異なる</returns>
        private bool CompareConfigData(ref List<byte> ucConfigData1, ref List<byte> ucConfigData2)
        {
             // Two null lists count as equal, and one null list against a non-null list counts as
             // different.
             if (ucConfigData1 == null && ucConfigData2 == null)
             {
                 return true;
             }
             else if (ucConfigData1 == null || ucConfigData2 == null)
             {
                 return false;
             }
             else if (ucConfigData1.Count != ucConfigData2.Count)
             {
                 // Lists of different length differ without a byte-wise comparison.
                 return false;
             }

             // Bytes are compared in order, and the first mismatch returns false.
             int size = ucConfigData1.Count;
             for (int i = 0; i < size; i++)
             {
                 if (ucConfigData1[i] != ucConfigData2[i])
                 {
                     return false;
                 }
             }
             
            return true;
        }

        /// <summary>
        /// リンクスキャン設定情報を比較します
        /// </summary>
        /// <param name="stLinkScan1">比較対象側のデータ1</param>
        /// <param name="stLinkScan2">比較対象側のデータ2</param>
        /// <returns>true: 同じ false: 異なる</returns>
        private bool CompareLinScanSetting(List<ST_PARAM_NET_BASIC_LINK_SCAN> stLinkScan1, List<ST_PARAM_NET_BASIC_LINK_SCAN> stLinkScan2)
        {
            // Null handling matches CompareConfigData: two nulls are equal and one null differs.
            if (stLinkScan1 == null && stLinkScan2 == null)
            {
                return true;
            }
            else if (stLinkScan1 == null || stLinkScan2 == null)
            {
                return false;
            }
            else if (stLinkScan1.Count != stLinkScan2.Count)
            {
                return false;
            }

            // Compares group, mode, retry count, wait time and scan time row by row. Two distinct
            // row objects with equal values therefore count as the same.
            for (int i = 0; i < stLinkScan1.Count; i++)
            {
                // グループ番号
                if (stLinkScan1[i].wGroup.Equals(stLinkScan2[i].wGroup) == false)
                {
                    return false;
                }
                // 転送モード
                if (stLinkScan1[i].wLinkScanMode.Equals(stLinkScan2[i].wLinkScanMode) == false)
                {
                    return false;
                }
                // 再送回数
                if (stLinkScan1[i].dwTimeoutRetry.Equals(stLinkScan2[i].dwTimeoutRetry) == false)
                {
                    return false;
                }
                // サイクリック応答待ち時間
                if (stLinkScan1[i].dwCyclicAnswerWaitTime.Equals(stLinkScan2[i].dwCyclicAnswerWaitTime) == false)
                {
                    return false;
                }
                // リンクスキャン時間
                if (stLinkScan1[i].dwLinkScanTime.Equals(stLinkScan2[i].dwLinkScanTime) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 基本設定リストを複製する
        /// </summary>
        /// <remarks>
        /// 基本設定リストを複製します。
        /// </remarks>
        protected void CopyBasicNetSettingList(ref List<ST_PARAM_NET_BASIC_COMPOSITION> stDest, ref List<ST_PARAM_NET_BASIC_COMPOSITION> stSrc)
        {
            // The destination is passed by ref so a null field, such as one in a freshly created
            // parameter object, can be replaced by a new list the caller sees.
            if (stDest == null)
            {
                stDest = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
            }
            else
            {
                stDest.Clear();
            }

            // A null source leaves the destination as an empty list.
            if (stSrc != null)
            {
                foreach (ST_PARAM_NET_BASIC_COMPOSITION refData in stSrc)
                {
                    // Adds the same element values to the new list. The list is separate from the
                    // source, but the elements themselves are not re-created.
                    stDest.Add(refData);
                }
            }
        }

        /// <summary>
        /// リンクスキャン時間設定リストを複製する
        /// </summary>
        /// <remarks>
        /// リンクスキャン時間設定リストを複製します。
        /// </remarks>
        protected void CopyBasicLinkScanSettingList(ref List<ST_PARAM_NET_BASIC_LINK_SCAN> stDest, ref List<ST_PARAM_NET_BASIC_LINK_SCAN> stSrc)
        {
            // An existing destination list is cleared in place. Any other holder of that list sees
            // it emptied and refilled.
            if (stDest == null)
            {
                stDest = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
            }
            else
            {
                stDest.Clear();
            }

            if (stSrc != null)
            {
                foreach (ST_PARAM_NET_BASIC_LINK_SCAN refData in stSrc)
                {
                    // Row objects are shared between source and destination. Changing a row's
                    // field through one list shows in the other.
                    stDest.Add(refData);
                }
            }
        }

        /// <summary>
        /// Configuration Dataを複製します
        /// </summary>
        /// <remarks>
        /// コンフィグレーションデータを複製します。
        /// </remarks>
        protected void CopyConfigData(ref List<byte> ucDest, ref List<byte> ucSrc)
        {
            // Same rules as the other copy helpers: a null destination is created, an existing one
            // is cleared, and a null source yields an empty list.
            if (ucDest == null)
            {
                ucDest = new List<byte>();
            }
            else
            {
                ucDest.Clear();
            }

            // Bytes are values, so the destination holds a fully independent copy.
            if (ucSrc != null)
            {
                foreach (Byte ucByte in ucSrc)
                {
                    ucDest.Add(ucByte);
                }
            }
        }

        /// <summary>
        /// コンフィグレーションデータのバージョンを確認します。
        /// </summary>
        private void CheckConfigDataVersion()
        {
            // コンフィグレーションデータのバージョンチェック
            CCIEFBasicConfigProxy oProxy = new CCIEFBasicConfigProxy();
            // Starts at 0, the SUCCESS value, which is also the result if the proxy leaves the
            // value unchanged.
            uint dwConfigDataVersionResult = 0;     // コンフィグレーションデータバージョンチェック結果
            // The check is given the byte count and the version. An empty block with version 0 is
            // checked like any other.
            oProxy.CheckVersionForConfigData((uint)m_ucBasicConfigData.Count, m_dwBasicConfigDataVersion,
                                                                    ref dwConfigDataVersionResult);

            // バージョンが異なる場合
            if (dwConfigDataVersionResult == (uint)DefVersionCheckResult.CCIEFBASIC_VERSION_CHECK_UNSUPPORTED)
            {
                // コンフィグレーションデータ初期化
                string strCptnMsg = StringResource.Instance.GetString(GXW3StringID.Parameter_Dialog_OKMsgBoxTitle);
                // The message box blocks until the user confirms. This happens during
                // InitializeControl.
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.MsgId_40350),
                    strCptnMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The unsupported data is dropped and the version reset to 0, which is the same
                // state RestoreDefaultValue produces for these two fields.
                m_ucBasicConfigData.Clear();
                m_dwBasicConfigDataVersion = 0;

                // Marked modified so the reset is treated as an unsaved edit.
                m_bModified = true;
            }
        }

        /// <summary>
        /// 値をコントローラに反映する処理
        /// </summary>
        /// <returns></returns>
        public bool SetUpdata()
        {
            // ノード種別「SimpleDataItem」の通知ノードを取得する
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting) == true)
            {
                // Notification is sent only when a listener is registered for the basic setting
                // node. The return value tells whether one was.
                ParamEventArgs EventArg = m_EntityAccessor.CreateIntParamData_NetBComposition(m_stBasicNetInfoList, m_stLinkScanList);
                // The event carries both the basic network entries and the link scan rows, built
                // by the entity accessor.
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, Mileria.GXW3.Utility.Managed.Parameter.NID.BNET_CCIEFieldBasic_Setting, EventArg);
                return true;
            }
            // No registered node means nothing is sent, and false is returned.
            return false;
        }

        /// <summary>
        /// CBNetcomposition変更通知送信
        /// </summary>
        private void FireItemChangedEvent()
        {
            // The change type tells receivers which binary layout the data has.
            ItemChangeEventArgs Arg = new ItemChangeEventArgs();
            Arg.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCIEF_Basic_NetBSetting;

            //変更後のデータを生成する
            List<byte> CompoUnitArrayList = new List<byte>();
            // Holds four running totals that start at zero. An empty basic network list publishes
            // four zeros.
            uint[] IPdata = new uint[4];
            foreach (ST_PARAM_NET_BASIC_COMPOSITION stBasicNetSetting in m_stBasicNetInfoList)
            {
                /// 占有点数
                /// 占有点数/局数分の占有I/O信号X、I/O信号Y 8バイトごと
                /// 要求：占有点数/局数分の占有特殊リレーSB、占有特殊レジスタSW 4バイトごと
                IPdata[0] += stBasicNetSetting.dwOccupationCnt * 64;
                // Each entry adds 64 per occupation count to the first two totals and 32 to the
                // last two. Example: counts 1 and 2 give totals 192, 192, 96 and 96.
                IPdata[1] += stBasicNetSetting.dwOccupationCnt * 64;
                IPdata[2] += stBasicNetSetting.dwOccupationCnt * 32;
                IPdata[3] += stBasicNetSetting.dwOccupationCnt * 32;
            }
            // The totals are written in array order, four bytes each in BitConverter's platform
            // byte order, so the result is always 16 bytes.
            foreach (uint IPdatum in IPdata)
            {
                //4バイトずつ変換リスト(IP順)からデータを取り出す
                foreach (byte attribute in BitConverter.GetBytes(IPdatum))
                {
                    //byteで表現する
                    CompoUnitArrayList.Add(attribute);
                }
            }

            // The length passed along is the list's byte count, which is always 16 here.
            byte[] _CompoUnitArray = CompoUnitArrayList.ToArray();
            uint _length = (uint)CompoUnitArrayList.Count;

            Arg.SetBinaryData(ref _CompoUnitArray, _length);

            // Sent through the event transfer under this element's ID, with the item-changed event
            // type.
            m_EventTransferInstance.FireEvent(m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ItemChanged, Arg);
        }

        /// <summary>
        /// エジットパラメータ作成
        /// (Undo-Redo, MakeFile用)
        /// </summary>
        /// <param name="before">変更前の設定値</param>
        /// <param name="after">変更後の設定値</param>
        /// <returns>EdittingData情報</returns>
        private EdittingData CreateEdittingData(ref ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM before, ref ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM after)
        {
            // Editting情報生成
            EdittingData data = new EdittingData();
            // Each list holds exactly one snapshot. RestoreEditOperation relies on this when it
            // reads index 0.
            data.BeforeListData = new List<object>();
            data.AfterListData = new List<object>();
            data.BeforeListData.Add(before);
            data.AfterListData.Add(after);

            // The snapshots are stored as given, so callers must pass copies that no live field
            // still uses.
            return data;
        }

        /// <summary>
        /// MSFを呼び出すためのパラメータを作成する
        /// </summary>
        /// <param name="stMsfParam">MSFを呼び出す時に使う構造体</param>
        /// <returns>true: 成功, false: 失敗</returns>
        protected bool GetDataForMSF(out ST_CCIEF_BASIC_MSF_PARAM stMsfParam)
        {
            // The out parameter is assigned first so it is defined even when a later step fails.
            stMsfParam = new ST_CCIEF_BASIC_MSF_PARAM();

            // Entityから取得するデータ
            if (GetEntityData(ref stMsfParam) == false)
            {
                // Entity values are read before parent values. The first failure stops the method
                // and the dialog is not shown.
                return false;
            }

            // 親画面から取得するデータ
            if (GetParentControlData(ref stMsfParam) == false)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Entityから取得するデータを取得する
        /// </summary>
        /// <param name="stMsfParam">MSFを呼び出す時に使う構造体</param>
        /// <returns>true: 成功, false: 失敗</returns>
        private bool GetEntityData(ref ST_CCIEF_BASIC_MSF_PARAM stMsfParam)
        {
            // The code page is read before any value that can fail, so it is set even on an early
            // failure.
            stMsfParam.iCodePage = StringResource.Instance.GetCodePageForMSF();

            // 占有ステーション点数
            if (m_EntityAccessor.GetEditingValue_UInteger(107u,
                                                   ref stMsfParam.dwOccupationSlotCount) != 0)
            {
                // The node ID is used as given. Each read treats any nonzero error code as
                // failure.
                return false;
            }

            // 占有点数
            if (m_EntityAccessor.GetEditingValue_UInteger((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.IOL_OccupationPoint, 
                                                   ref stMsfParam.dwOccupationPoint) != 0)
            {
                return false;
            }
            
            // 基点
            if (m_EntityAccessor.GetEditingValue_UInteger((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.IOL_BaseNo,
                                                   ref stMsfParam.dwBaseNo) != 0)
            {
                return false;
            }

            // 設置位置                                    
            if (m_EntityAccessor.GetEditingValue_UInteger((uint)Mileria.GXW3.Utility.Managed.Parameter.NID.IOL_SlotPosition,
                                                   ref stMsfParam.dwSlotPosition) != 0)
            {
                return false;
            }

            // I/O番号
            if (GetIONoFromEntity(ref stMsfParam.dwXYNo) == false)
            {
                // The I/O number comes from the mounted unit element. An unmounted unit makes the
                // whole parameter build fail.
                return false;
            }

            // デバイス名
            stMsfParam.szDeviceName = m_EntityAccessor.GetUnitName();

            //  CPU番号
            // 意味がないのでゼロをセットする
            stMsfParam.dwCpuSelfNo = 0;

            // PCシリーズ
            stMsfParam.iPCSerise = m_EntityAccessor.GetPCSeries();

            // コンフィグレーションモード
            stMsfParam.dwConfigMode = m_ItemController.ItemInfo.ItemID;

            // ＰＣタイプ
            stMsfParam.iPCType = m_EntityAccessor.GetPCType();

            // The configuration mode set just above is the same ItemID that GetIPAddressFromParent
            // compares against mode 6.
            return true;
        }

        /// <summary>
        /// 親画面から取得するデータを取得する
        /// </summary>
        /// <param name="stMsfParam">MSFを呼び出す時に使う構造体</param>
        /// <returns>true: 成功, false: 失敗</returns>
        private bool GetParentControlData(ref ST_CCIEF_BASIC_MSF_PARAM stMsfParam)
        {
            //  ネットワーク番号
            // 意味がないのでデフォルト値(=1)をセットする
            stMsfParam.dwNetworkNo = 1; 

            //  局番
            // 意味がないのでデフォルト値(=1)をセットする
            stMsfParam.dwStationNo = 1; 
            
            // iP address
            if (GetIPAddressFromParent(ref stMsfParam.dwIPAddress) == false)
            {
                // Network number and station number are fixed at 1. The IP address and subnet mask
                // need the parent control that ShowSubWindow stored.
                return false;
            }

            // サブネットマスク
            if (GetSubnetMaskFromParent(ref stMsfParam.dwSubnetMask) == false)
            {
                // A default subnet mask arrives here as 0 and is not treated as a failure.
                return false;
            }

            return true;
        }

        /// <summary>
        /// デフォルトパラメータを取得する
        /// </summary>
        /// <param name="stNetBasicLinkScanList">リンクスキャン設定のデフォルト値の取得先リスト</param>
        /// <returns>true: 成功, false: 失敗</returns>
        private bool GetDefaultParameter_NetBasicLinkScan(ref List<ST_PARAM_NET_BASIC_LINK_SCAN> stNetBasicLinkScanList)
        {
            // A new parameter data accessor is connected for this element on every call.
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            if (accessor.ConnectParameterData(m_llElementID) == false)
            {
                return false;
            }

            string strModuleKind = "";
            string strModel = "";
            if (EntityAccessor.GetModuleKindStr(m_llElementID, ref strModuleKind, ref strModel) == false)
            {
                // The module kind string selects which default table is read. The model string is
                // read but not used below.
                return false;
            }

            // パラメータデータのデフォルトを取得する
            List<ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT> stDefaultData = new List<ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT>();
            // Any failure returns false before a row is added to the caller's list.
            if (accessor.GetDefaultParameter_NetBasicLinkScanSetting(strModuleKind, out stDefaultData) == false)
            {
                return false;
            }

            // Each default row is turned into one link scan row by copying five fields, so the
            // order and count of rows follow the default data.
            for(int i = 0; i < stDefaultData.Count(); i++)
            {
                ST_PARAM_NET_BASIC_LINK_SCAN stBasicLinkScan = new ST_PARAM_NET_BASIC_LINK_SCAN();
                stBasicLinkScan.wGroup = stDefaultData[i].wGroup;
                stBasicLinkScan.wLinkScanMode = stDefaultData[i].wLinkScanMode;
                stBasicLinkScan.dwLinkScanTime = stDefaultData[i].dwLinkScanTime;
                stBasicLinkScan.dwCyclicAnswerWaitTime = stDefaultData[i].dwCyclicAnswerWaitTime;
                stBasicLinkScan.dwTimeoutRetry = stDefaultData[i].dwTimeoutRetry;
                // Rows are appended without clearing the list first, so callers pass an empty
                // list.
                stNetBasicLinkScanList.Add(stBasicLinkScan);
            }

            // An empty default table still counts as success and leaves the caller's list
            // unchanged.
            return true;
        }
    }
}

/*--------------------------------------- EOF ----------------------------------------*/
