/*
 * Holds the editing state for one unit's network configuration item: a list of settings, a
 * versioned block of configuration bytes, and a set of module and unit values, all read from the
 * entity through EntityAccessor. InitializeControl must run first; it connects the accessors and
 * loads that state, and the version check it runs can empty the bytes and mark the editor
 * modified. ShowSubWindow merges entity and parent-window values, opens the configuration dialog,
 * and, when the bytes come back changed, swaps in the result, records a before/after pair for
 * history and fires events to the parent. RestoreDefaultValue and RestoreEditOperation replace the
 * same state from fixed defaults or from history entries, and RegistEditValue writes it back to
 * the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Dialog.UnitConfig.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Every history entry this control creates is an EdittingData holding one
    /// ST_CCLINK_CONFIG_EDITOR_PARAM before and one after, and RestoreEditOperation relies on that
    /// shape when it reads entries back.
    /// </summary>
    public class NetCCLinkControl : UserControl, IPartsEditorControl
    {
        #region Definition
        /// <summary>
        /// 構成ダイアログ呼び出し結果
        /// </summary>
        protected enum DefReturnCode
        {
            /// <summary>
            /// DoModal's return value is cast to this enum, and ShowSubWindow acts only on
            /// CCLINK_CONFIG_OVERWRITE, so cancel and internal error both leave the held state
            /// untouched.
            /// </summary>
            CCLINK_CONFIG_CANCEL = 0,
            CCLINK_CONFIG_OVERWRITE,
            CCLINK_CONFIG_INTERNAL_ERR,
        }
        /// <summary>
        /// 構成データバージョンチェック結果
        /// </summary>
        private enum DefVersionCheckResult
        {
            /// <summary>
            /// CheckConfigDataVersion compares the proxy's output only against
            /// CCLINK_VERSION_CHECK_UNSUPPORTED; any other value keeps the loaded bytes and
            /// version.
            /// </summary>
            CCLINK_VERSION_CHECK_SUCCESS = 0,
            CCLINK_VERSION_CHECK_UNSUPPORTED,
        }
        /// <summary>
        /// 構成初期値の場合の動作
        /// </summary>
        protected enum DefConfigMode
        {
            CCLINK_CONFIG_MODE_PLCSERIES_QNXCPU = 0,
            CCLINK_CONFIG_MODE_PLCSERIES_FXVCPU
        }
        /// <summary>
        /// 無効な入出力アドレスの定義
        /// </summary>
        protected const uint INVALID_IOLADDRESS = 0xFFFFFFFF;
        #endregion

        /// <summary>
        /// エンティティへのアクセスクラス
        /// </summary>
        private EntityAccessor m_EntityAccessor;
        /// <summary>
        /// ユニットの要素ID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// ツリー上の子要素名
        /// </summary>
        private string m_szChildElementName;
        /// <summary>
        /// アイテムが属するグループ
        /// </summary>
        private ushort m_wGroupID;
        /// <summary>
        /// このアイテムが属するカテゴリ
        /// </summary>
        private ushort m_wCategoryID;
        /// <summary>
        /// チェッカーDLLへのアクセスクラス
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// C言語NetCCLinkエディタMSFのパラメータ
        /// </summary>
        protected ST_CCLINK_MSF_PARAM m_stCCLinkParam;
        /// <summary>
        /// C言語ネットワーク構成設定データ
        /// </summary>
        protected List<byte> m_ucCCLinkConfigDataList;
        /// <summary>
        /// C言語ネットワーク構成設定データのバージョン
        /// </summary>
        protected uint m_dwCCLinkConfigDataVersion;
        /// <summary>
        /// エディタでの編集が行われた状態か
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// Support-info value fetched from the hardware info service each time ShowSubWindow runs;
        /// only the value 1 lets the dialog open when the unit's I/O address is INVALID_IOLADDRESS.
        /// Starts at 0.
        /// </summary>
        private int m_iPattern;
        /// <summary>
        /// ユニット設定エディタが呼び出された時のパレント
        /// </summary>
        protected Control m_ParentControl;
        /// <summary>
        /// イベントファイアクラス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// 項目の基本動作を実装したクラス
        /// </summary>
        protected NetCCLinkController m_ItemController;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベントファイアクラス</param>
        public NetCCLinkControl(EventTransfer EventTransferInstance)
        {
            //イベントクラスのインスタンスを保管
            m_EventTransferInstance = EventTransferInstance;

            m_EntityAccessor = new EntityAccessor();

            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;

            m_CheckerAccessor = new CheckerAccessor();

            // The settings list is created here so that IsDefaultValue and the copy helpers can
            // read Count and enumerate it even before InitializeControl has loaded anything.
            m_stCCLinkParam = new ST_CCLINK_MSF_PARAM();
            m_stCCLinkParam.stNetCCLinkSetting = new List<ST_PARAM_NETCCLINKSETTING>();

            // Also created up front for the same reason; IsDefaultValue reads its Count.
            m_ucCCLinkConfigDataList = new List<byte>();
            m_dwCCLinkConfigDataVersion = 0;

            m_bModified = false;

            m_iPattern = 0;
        }

        #region IPartsEditorControl メンバ
        /// <summary>
        /// エディタ部品の初期化
        /// </summary>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // These identifiers are reused later: m_llElementID as the event source and checker
            // argument, m_wGroupID as the EditGroup of every recorded operation.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;
            // No parent is known until ShowSubWindow supplies one, so GetParentControlData fails
            // if it is called before that.
            m_ParentControl = null;
    
            // A new controller is made on each call; its ItemInfo.ItemID is what ShowSubWindow
            // passes to the dialog.
            m_ItemController = new NetCCLinkController();

            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }

            if (!m_ItemController.BuildItemInfoArray())
            {
                return false;
            }

            // Each step returns false at the first failure, leaving later fields as they were; the
            // entity must be connected before the loaders below, because they all read through
            // m_EntityAccessor.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }

            // LoadCCLinkParameter replaces m_stCCLinkParam with a new object holding only the
            // settings list and the two counts; GetEntityData at the end fills the module and unit
            // fields of that same object.
            if (!LoadCCLinkParameter())
            {
                return false;
            }

            // Emptied before the loader receives the list by reference, so it starts empty however
            // many times InitializeControl runs.
            m_ucCCLinkConfigDataList.Clear();
            if (!LoadConfigData())
            {
                return false;
            }

            // Its outcome does not stop initialization: an unsupported version shows a message,
            // empties the bytes, resets the version and sets m_bModified, and the steps below
            // still run.
            CheckConfigDataVersion();

            if (!GetEntityData(ref m_stCCLinkParam))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // 元々デフォルト値なら処理終了
            if (IsDefaultValue(false))
            {
                // Nothing is added to operation and no event fires in this case.
                return false;
            }

            // 無条件でデフォルト値にする（ユーザー確認が無くても良い）
            ST_CCLINK_CONFIG_EDITOR_PARAM stBefore = new ST_CCLINK_CONFIG_EDITOR_PARAM();
            // Despite its name, stBefore holds the default values: an empty settings list and
            // empty config bytes, version 0, and the fixed unit values below. Fields not set here,
            // such as dwTotalUnitCount and the module fields, keep whatever a new
            // ST_CCLINK_MSF_PARAM holds. The empty lists mean IsDefaultValue returns true
            // afterwards.
            stBefore.stMsfParam = new ST_CCLINK_MSF_PARAM();
            stBefore.stMsfParam.stNetCCLinkSetting = new List<ST_PARAM_NETCCLINKSETTING>();
            stBefore.stMsfParam.dwStationKind = 4;
            stBefore.stMsfParam.dwMode = 9;
            stBefore.stMsfParam.dwStationNo = 0;
            stBefore.stMsfParam.dwOccupiedSlaveNum = 0;
            stBefore.stMsfParam.dwCyclicSettingEX = 0;
            stBefore.stMsfParam.dwTransmissionSpeed = 9;
            stBefore.ucConfigData = new List<byte>();
            stBefore.dwConfigDataVersion = 0;

            // stAfterWork snapshots the current state by copying, so the history entry keeps the
            // present values even after the fields are replaced below.
            ST_CCLINK_CONFIG_EDITOR_PARAM stAfterWork = new ST_CCLINK_CONFIG_EDITOR_PARAM();
            CopyMSFParameter(ref stAfterWork.stMsfParam, ref m_stCCLinkParam);
            CopyConfigData(ref stAfterWork.ucConfigData, ref m_ucCCLinkConfigDataList);
            stAfterWork.dwConfigDataVersion = m_dwCCLinkConfigDataVersion;

            // stAfter is a separate copy of the defaults, so the history entry does not share
            // lists with m_stCCLinkParam, which takes stBefore's objects directly below.
            ST_CCLINK_CONFIG_EDITOR_PARAM stAfter = new ST_CCLINK_CONFIG_EDITOR_PARAM();
            CopyMSFParameter(ref stAfter.stMsfParam, ref stBefore.stMsfParam);
            CopyConfigData(ref stAfter.ucConfigData, ref stBefore.ucConfigData);
            stAfter.dwConfigDataVersion = stBefore.dwConfigDataVersion;

            // 操作データをセット
            operation.AddData(CreateEdittingData(ref stAfterWork, ref stAfter));
            operation.EditGroup = m_wGroupID;

            // 設定値を復元
            m_stCCLinkParam = stBefore.stMsfParam;
            m_ucCCLinkConfigDataList = stBefore.ucConfigData;
            m_dwCCLinkConfigDataVersion = stBefore.dwConfigDataVersion;

            // デフォルト値へ変更して、編集状態へ
            m_bModified = true;
            // The item-changed event is built from m_stCCLinkParam, so it must come after the
            // assignments above.
            FireItemChangedEvent();

            return true;
        }
        /// <summary>
        /// エディットの反映（決定）
        /// 選択項目、OK
        /// </summary>
        public bool ApplyEditValue()
        {
            // Only clears the modified flag; nothing is written to the entity here.
            m_bModified = false;

            return true;
        }
        /// <summary>
        /// エディット値のチェック
        /// 項目設定値の妥当性チェック
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;
            // With bCheckOnly false, nothing is checked and true is returned. With it true, a
            // simple check and a multiple check run for each of the four node IDs, and every check
            // runs even after an earlier one fails; the result is false if any check failed.
            if (bCheckOnly)
            {
                if (!Checker.CheckSimpleParameter(7011, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(7011, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckSimpleParameter(7027, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(7027, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }

                if (!Checker.CheckSimpleParameter(7026, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(7026, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckSimpleParameter(7031, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(7031, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
            }
            return bRet;
        }
        /// <summary>
        /// パラメータが変更されたとき、エンティティに編集値を登録する
        /// </summary>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            uint dwRet = 0;

            // Writes stop at the first nonzero status, so items written earlier may already be
            // stored when false comes back.
            dwRet = m_EntityAccessor.SetEditingValue_NetCCLinkSetting(ref m_stCCLinkParam.stNetCCLinkSetting);
            if (dwRet != 0)
            {
                return false;
            }

            // 構成設定
            dwRet = m_EntityAccessor.SetEditingValue_PictureData(7027, ref m_ucCCLinkConfigDataList, m_dwCCLinkConfigDataVersion);
            if (dwRet != 0)
            {
                return false;
            }
            // 作成ﾕﾆｯﾄ数
            dwRet = m_EntityAccessor.SetEditingValue_UInteger(7026, ref m_stCCLinkParam.dwTotalUnitCount);
            if (dwRet != 0)
            {
                return false;
            }
            // 待機主局の局番号
            dwRet = m_EntityAccessor.SetEditingValue_UInteger(7031, ref m_stCCLinkParam.dwStandbyMasterStationNumber);
            if (dwRet != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 設定値がデフォルトかどうか
        /// 項目が初期値かどうか
        /// </summary>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is not consulted. The state counts as default only when both the settings
            // list and the config bytes are empty; for example, one setting with no bytes gives
            // false.
            if (m_stCCLinkParam.stNetCCLinkSetting.Count == 0
                && m_ucCCLinkConfigDataList.Count == 0)              // 構成設定
                return true;
            return false;
        }
        /// <summary>
        /// エディタが編集状態か
        /// </summary>
        public bool IsModified()
        {
            return m_bModified;
        }
        /// <summary>
        /// エディタを表示する
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
        }
        /// <summary>
        /// パラメータ設定状態
        /// </summary>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Maps the default check to a status of 0 for default and 1 for anything set.
            return (ushort)(IsDefaultValue(bSubWnd) ? 0 : 1);
        }
        /// <summary>
        /// ノードIDがエディタに含まれるかどうか
        /// </summary>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // These are the four node IDs that CheckEditValue checks and that RegistEditValue or
            // the history jump refer to.
            if (7027 == dwNodeID ||
                7011 == dwNodeID ||
                7026 == dwNodeID ||
                7031 == dwNodeID
                )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// サブウィンドウを表示する
        /// 自己変更エディタを呼び出す
        /// </summary>
        public void ShowSubWindow(Control ParentControl)
        {
            IHWInfoProvider HwInfoProvider;
            ServiceProvider SP = new ServiceProvider();
            SP.ProvideService<IHWInfoProvider>(out HwInfoProvider);
            // The support info is fetched anew every time the window opens and is kept in
            // m_iPattern for the I/O address check below.
            m_iPattern = HwInfoProvider.GetSupportInfo(1UL, 32904UL);
            var intReturn = DefReturnCode.CCLINK_CONFIG_CANCEL;

            // Stored before GetCCLinkConfigData because GetParentControlData reads
            // m_ParentControl; a parent that is not a SimpleParameterControl makes that call fail,
            // and the method returns without showing anything.
            m_ParentControl = ParentControl;

            var stParam = new ST_CCLINK_CONFIG_EDITOR_PARAM();

            // MSFパラメータを生成
            stParam.stMsfParam = new ST_CCLINK_MSF_PARAM();
            // The dialog works on a copy, so a cancelled dialog leaves m_stCCLinkParam untouched;
            // this copy is then refreshed from the entity and the parent window.
            CopyMSFParameter(ref stParam.stMsfParam, ref m_stCCLinkParam);

            // 最新エンティティ情報を取得する
            if (!GetCCLinkConfigData(ref stParam.stMsfParam))
            {
                // Reached when any entity read fails, or when the parent is missing or of the
                // wrong type; no message is shown.
                return;
            }

            // 構成設定データをセット
            CopyConfigData(ref stParam.ucConfigData, ref m_ucCCLinkConfigDataList);
            // The config bytes are copied too, so that CompareConfigData can later tell whether
            // the dialog changed them.
            stParam.dwConfigDataVersion = m_dwCCLinkConfigDataVersion;

            //FXPLCは2Pで異なるため
            if (1 != m_iPattern && INVALID_IOLADDRESS == stParam.stMsfParam.dwXYNo)
            {
                // Reached when the pattern is not 1 and LoadIOLAddress returned INVALID_IOLADDRESS
                // because system mounting is off; a message is shown and the dialog is not opened.
                string error = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000);
                MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)40348),
                                                                       error,
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Asterisk);
                return;
            }

            var proxy = new CCLinkUnitConfigProxy();

            // DoModal receives the item ID and the parameter object. The result, cast to
            // DefReturnCode, decides what happens, and the new values are read back from stParam
            // after the call.
            intReturn = (DefReturnCode)proxy.DoModal(m_ItemController.ItemInfo.ItemID, stParam);
            // ネットワーク構成設定データをセット
            switch (intReturn)
            {
                // State changes only for an overwrite result whose config bytes differ from the
                // held ones; if the bytes match, any changes to the MSF fields in stParam are not
                // taken over.
                case DefReturnCode.CCLINK_CONFIG_OVERWRITE:

                    // 構成設定データが変更された場合はデータ更新する
                    if (!CompareConfigData(ref stParam.ucConfigData, ref m_ucCCLinkConfigDataList))
                    {
                        // 操作前のエンティティ情報を取得する
                        ST_CCLINK_CONFIG_EDITOR_PARAM stBefore = new ST_CCLINK_CONFIG_EDITOR_PARAM();
                        // Both snapshots are copies, so the history entry does not share lists
                        // with the live fields assigned below.
                        CopyMSFParameter(ref stBefore.stMsfParam, ref m_stCCLinkParam);
                        CopyConfigData(ref stBefore.ucConfigData, ref m_ucCCLinkConfigDataList);
                        stBefore.dwConfigDataVersion = m_dwCCLinkConfigDataVersion;

                        // 操作後のエンティティ情報を取得する
                        ST_CCLINK_CONFIG_EDITOR_PARAM stAfter = new ST_CCLINK_CONFIG_EDITOR_PARAM();
                        CopyMSFParameter(ref stAfter.stMsfParam, ref stParam.stMsfParam);
                        CopyConfigData(ref stAfter.ucConfigData, ref stParam.ucConfigData);
                        stAfter.dwConfigDataVersion = stParam.dwConfigDataVersion;
                        var EditData = CreateEdittingData(ref stBefore, ref stAfter);

                        // ネットワーク構成設定エディタの編集値としてセット
                        m_stCCLinkParam = stParam.stMsfParam;
                        m_ucCCLinkConfigDataList = stParam.ucConfigData;
                        m_dwCCLinkConfigDataVersion = stParam.dwConfigDataVersion;

                        //編集値通知情報をセットし、親にイベント発火
                        FireItemChangedEvent();
                        // The order matters: the item-changed event reads the new fields first,
                        // then the operation is registered with this control as EditorControl and
                        // the group ID, and last UpdateData is fired to the same element.
                        m_bModified = true;
                        OperationData operation = new OperationData();
                        operation.AddData(EditData);
                        operation.EditorControl = this;
                        operation.EditGroup = m_wGroupID;
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateData, default(EventParam));
                    }
                    break;
            }
        }
        /// <summary>
        /// オペレーションを復元する
        /// </summary>
        public void RestoreEditOperation(OperationData operation)
        {
            // For each entry, the paste list for the current direction is fetched. Its first
            // element must be an ST_CCLINK_CONFIG_EDITOR_PARAM; if it is not, the method returns
            // at once and skips the cursor jump and the UpdateData event.
            foreach (var data in operation)
            {
                // 履歴管理情報からデータをセット
                var list = data.GetPasteList(operation.IsUndo);
                ST_CCLINK_CONFIG_EDITOR_PARAM stPast;
                stPast = list[0] as ST_CCLINK_CONFIG_EDITOR_PARAM;
                if (stPast == null)
                    return;

                // The restored values are copied so that the live fields never share lists with
                // the history entry, which can be replayed again.
                ST_CCLINK_CONFIG_EDITOR_PARAM stRevParam = new ST_CCLINK_CONFIG_EDITOR_PARAM();

                CopyMSFParameter(ref stRevParam.stMsfParam, ref stPast.stMsfParam);
                CopyConfigData(ref stRevParam.ucConfigData, ref stPast.ucConfigData);
                stRevParam.dwConfigDataVersion = stPast.dwConfigDataVersion;

                // ネットワーク構成設定エディタの編集値としてセット
                m_stCCLinkParam = stRevParam.stMsfParam;
                m_ucCCLinkConfigDataList = stRevParam.ucConfigData;
                m_dwCCLinkConfigDataVersion = stRevParam.dwConfigDataVersion;

                //編集値通知情報をセットし、親へイベント発火
                FireItemChangedEvent();
            }
            // After all entries are applied, the parent, if it is a SimpleParameterControl, moves
            // its cursor to node 7011; before ShowSubWindow has run, m_ParentControl is null and
            // the jump is skipped.
            SimpleParameterControl ParentParamControl = m_ParentControl as SimpleParameterControl;
            if (ParentParamControl != null)
            {
                ParentParamControl.JumpCursorByNode(7011);
            }
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateData, default(EventParam));
        }

        public void Copy()
        {

        }

        public void Cut()
        {

        }

        public void Paste()
        {

        }

        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {

        }

        public void UpdateWindow(ParamEventArgs args)
        {

        }
        #endregion

        /// <summary>
        /// C言語NetCCLinkエディタパラメータのロード
        /// </summary>
        private bool LoadCCLinkParameter()
        {
            // A new object replaces the old one, so module and unit values are lost until
            // GetEntityData fills them again.
            m_stCCLinkParam = new ST_CCLINK_MSF_PARAM();
            m_stCCLinkParam.stNetCCLinkSetting = new List<ST_PARAM_NETCCLINKSETTING>();
            // Each read returns false at the first nonzero status, leaving later fields at their
            // new-object values.
            uint dwRet = m_EntityAccessor.GetEditingValue_NetCCLinkSetting(ref m_stCCLinkParam.stNetCCLinkSetting);
            if (dwRet != 0)
            {
                return false;
            }
            // 作成ﾕﾆｯﾄ数
            dwRet = m_EntityAccessor.GetEditingValue_UInteger(7026, ref m_stCCLinkParam.dwTotalUnitCount);
            if (dwRet != 0)
            {
                return false;
            }
            // 待機主局の局番号
            dwRet = m_EntityAccessor.GetEditingValue_UInteger(7031, ref m_stCCLinkParam.dwStandbyMasterStationNumber);
            if (dwRet != 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 構成データのロード
        /// </summary>
        private bool LoadConfigData()
        {
            // 構成設定
            uint dwRet = m_EntityAccessor.GetEditingValue_PictureData(7027, ref m_ucCCLinkConfigDataList, ref m_dwCCLinkConfigDataVersion);
            // The entity fills both the list and the version through their references.
            if (dwRet != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入出力アドレスの取得
        /// </summary>
        private bool LoadIOLAddress(ref uint dwIOLAddress)
        {
            // The provider is disposed when the lookup ends, whichever return is taken.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement element = entityProvider.FindElement(m_llElementID);
                if (null == element)
                {
                    return (false);
                }

                IParameterMELSECNETUnitInfo unitNETInfo = element as IParameterMELSECNETUnitInfo;

                // Returns false when the element is missing or does not implement
                // IParameterMELSECNETUnitInfo; GetEntityData, and everything that calls it, then
                // fails.
                if (null == unitNETInfo)
                {
                    return (false);
                }
                // With system mounting off, the address is set to INVALID_IOLADDRESS instead of
                // being read, and ShowSubWindow checks for that value before opening the dialog.
                if (!unitNETInfo.GetSystemMounting())
                {
                    // ｼｽﾃﾑ実装機能⇒『使用する』ﾁｪｯｸOFF？
                    dwIOLAddress = INVALID_IOLADDRESS;
                }
                else
                {
                    dwIOLAddress = unitNETInfo.GetIONo();
                }
                return (true);
            }
        }

        /// <summary>
        /// ネットワーク構成設定データの比較
        /// </summary>
        /// <returns>true:同じ false:異なる</returns>
        private bool CompareConfigData(ref List<byte> ucConfigData1, ref List<byte> ucConfigData2)
        {
            // Lengths are compared first, then the bytes in order, returning at the first
            // difference; for example, [1,2] against [1,3] fails at index 1, and two empty lists
            // are equal.
            int intConfigDataCnt1 = ucConfigData1.Count;
            int intConfigDataCnt2 = ucConfigData2.Count;

            if (intConfigDataCnt1 != intConfigDataCnt2)
            {
                return false;
            }

            for (int i = 0; i < intConfigDataCnt1; i++)
            {
                if (ucConfigData1[i] != ucConfigData2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ネットワーク構成設定にコピー
        /// </summary>
        protected void CopyMSFParameter(ref ST_CCLINK_MSF_PARAM stConnSet, ref ST_CCLINK_MSF_PARAM stConnSetSource)
        {
            // A null target gets a new object, which is why the target is passed by ref. iCodePage
            // and szDeviceName are not copied here; GetEntityData sets them.
            if (null == stConnSet)
                stConnSet = new ST_CCLINK_MSF_PARAM();

            //モジュール設定
            stConnSet.dwOccupationSlotCount = stConnSetSource.dwOccupationSlotCount;
            stConnSet.dwOccupationPoint = stConnSetSource.dwOccupationPoint;
            stConnSet.dwBaseNo = stConnSetSource.dwBaseNo;
            stConnSet.dwSlotPosition = stConnSetSource.dwSlotPosition;
            stConnSet.dwXYNo = stConnSetSource.dwXYNo;
            stConnSet.dwCpuSelfNo = stConnSetSource.dwCpuSelfNo;
            //ﾕﾆｯﾄ設定
            stConnSet.dwStationKind = stConnSetSource.dwStationKind;
            stConnSet.dwMode = stConnSetSource.dwMode;
            stConnSet.dwStationNo = stConnSetSource.dwStationNo;
            stConnSet.dwTransmissionSpeed = stConnSetSource.dwTransmissionSpeed;
            stConnSet.dwOccupiedSlaveNum = stConnSetSource.dwOccupiedSlaveNum;
            stConnSet.dwCyclicSettingEX = stConnSetSource.dwCyclicSettingEX;
            stConnSet.dwTotalUnitCount = stConnSetSource.dwTotalUnitCount;
            stConnSet.dwStandbyMasterStationNumber = stConnSetSource.dwStandbyMasterStationNumber;

            //ﾈｯﾄﾜｰｸ構成設定
            CopyNetCCLinkSetting(ref stConnSet.stNetCCLinkSetting, ref stConnSetSource.stNetCCLinkSetting);
        }

        /// <summary>
        /// CCLink情報にコピー
        /// </summary>
        private void CopyNetCCLinkSetting(ref List<ST_PARAM_NETCCLINKSETTING> stConnSet, ref List<ST_PARAM_NETCCLINKSETTING> stConnSetSource)
        {
            // An existing list is cleared and refilled rather than replaced, so anything else
            // holding the same list sees the new contents; a null one is created.
            if (null == stConnSet)
                stConnSet = new List<ST_PARAM_NETCCLINKSETTING>();
            else
                stConnSet.Clear();

            foreach (var source in stConnSetSource)
            {
                stConnSet.Add(source);
            }
        }

        /// <summary>
        /// 構成設定データのコピー
        /// </summary>
        protected void CopyConfigData(ref List<byte> ucConfigData, ref List<byte> ucConfigDataSource)
        {
            // Same clear-and-refill rule for the bytes: an existing target list keeps its
            // identity, and a null target is created fresh.
            if (null == ucConfigData)
                ucConfigData = new List<byte>();
            else
                ucConfigData.Clear();

            foreach (var source in ucConfigDataSource)
            {
                ucConfigData.Add(source);
            }
        }

        /// <summary>
        /// 構成データバージョンのチェック
        /// </summary>
        private void CheckConfigDataVersion()
        {
            // Starts as success and is passed by ref, so only an explicit unsupported result from
            // the proxy triggers the reset below.
            var dwVersionChecResult = (uint)DefVersionCheckResult.CCLINK_VERSION_CHECK_SUCCESS;

            CCLinkUnitConfigProxy proxy = new CCLinkUnitConfigProxy();
            // 構成設定データバージョンのチェックと構成データ初期化
            proxy.CheckVersionForConfigData(m_ucCCLinkConfigDataList, m_dwCCLinkConfigDataVersion, ref dwVersionChecResult);

            if ((uint)DefVersionCheckResult.CCLINK_VERSION_CHECK_UNSUPPORTED == dwVersionChecResult)
            {
                // 非対応バージョンだったらメッセージのみ表示する。既存の構成データは情報クリアされている。
                string error = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_CCLINKPARADIALOGFORM_MSG_1040),
                                                                       error,
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Asterisk);

                // 保持している構成データをクリアして上書き保存するように変更する
                m_ucCCLinkConfigDataList.Clear();
                // The version is reset to the initial config-set version and m_bModified is set,
                // so the emptied data counts as an edit to be saved.
                m_dwCCLinkConfigDataVersion = (uint)Mileria.GXW3.Dialog.UnitConfig.Managed.ST_CCLINK_CONFIG_PARAM.DefConfigSetVersions.TOOL_CONTROLLER_CONFIGSET_INIT_VERSION;
                m_bModified = true;
            }
        }

        /// <summary>
        /// 親にitemchangedイベント発火
        /// </summary>
        private void FireItemChangedEvent()
        {
            // The event's binary holds six uint values (station kind, mode, station number, speed,
            // occupied slaves, cyclic setting), four bytes each in BitConverter's machine byte
            // order, followed by four bytes of dwStationNo per settings entry; for example, three
            // entries give 24 + 12 = 36 bytes.
            ItemChangeEventArgs e = new ItemChangeEventArgs();
            e.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLnk_CCLinkSetting;

            //バイナリ作成
            List<byte> intdatalist = new List<byte>();

            var intdata = new uint[]
            {
                m_stCCLinkParam.dwStationKind,
                m_stCCLinkParam.dwMode, 
                m_stCCLinkParam.dwStationNo, 
                m_stCCLinkParam.dwTransmissionSpeed,
                m_stCCLinkParam.dwOccupiedSlaveNum,
                m_stCCLinkParam.dwCyclicSettingEX
            };
            foreach (var data in intdata)
            {
                foreach (byte uintdata in BitConverter.GetBytes(data))
                {
                    intdatalist.Add(uintdata);
                }
            }

            foreach (var data in m_stCCLinkParam.stNetCCLinkSetting)
            {
                //個別局番対応のため、ｂｲﾅﾘに個別局番のみ追加
                foreach (byte uintdata in BitConverter.GetBytes(data.dwStationNo))
                {
                    intdatalist.Add(uintdata);
                }
            }

            byte[] bin = intdatalist.ToArray();
            uint size = (uint)intdatalist.Count;
            e.SetBinaryData(ref bin, size);

            this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ItemChanged, e);
        }

        private EdittingData CreateEdittingData(ref ST_CCLINK_CONFIG_EDITOR_PARAM before, ref ST_CCLINK_CONFIG_EDITOR_PARAM after)
        {
            // Before and after are each wrapped in a one-element list; RestoreEditOperation reads
            // index 0 of whichever list GetPasteList returns.
            EdittingData data = new EdittingData();

            data.BeforeListData = new List<object>();
            data.AfterListData = new List<object>();
            data.BeforeListData.Add(before);
            data.AfterListData.Add(after);

            return data;
        }


        /// <summary>
        /// Entity values are read first, and parent-window values then overwrite the unit fields,
        /// so values shown in the parent take precedence; either step failing makes the whole call
        /// fail.
        /// </summary>
        protected bool GetCCLinkConfigData(ref ST_CCLINK_MSF_PARAM stMsfParam)
        {
            // エンティティから値を取得
            if (!GetEntityData(ref stMsfParam))
            {
                return false;
            }

            // 親コントロールから値を取得
            if (!GetParentControlData(ref stMsfParam))
            {
                return false;
            }

            return true;
        }

        private bool GetEntityData(ref ST_CCLINK_MSF_PARAM stMsfParam)
        {
            // 文字コード
            stMsfParam.iCodePage = Common.StringResource.Instance.GetCodePageForMSF();

            //モジュール設定
            if (m_EntityAccessor.GetEditingValue_UInteger(107, ref stMsfParam.dwOccupationSlotCount) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(105, ref stMsfParam.dwOccupationPoint) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(102, ref stMsfParam.dwBaseNo) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(103, ref stMsfParam.dwSlotPosition) != 0)
            {
                return false;
            }
            // LoadIOLAddress fills dwXYNo, with INVALID_IOLADDRESS when system mounting is off;
            // like every read here, a failure returns false and leaves the later fields as they
            // were.
            if (!LoadIOLAddress(ref stMsfParam.dwXYNo))
            {
                return false;
            }
            // The device name is taken from the unit name with no status check.
            stMsfParam.szDeviceName = m_EntityAccessor.GetUnitName();
            //ﾕﾆｯﾄ設定
            if (m_EntityAccessor.GetEditingValue_UInteger(7003, ref stMsfParam.dwStationKind) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(7004, ref stMsfParam.dwMode) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(7005, ref stMsfParam.dwStationNo) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(7008, ref stMsfParam.dwTransmissionSpeed) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(7009, ref stMsfParam.dwOccupiedSlaveNum) != 0)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(7010, ref stMsfParam.dwCyclicSettingEX) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when no parent is set or the parent is not a SimpleParameterControl;
        /// an item that is missing or of another type just leaves that field at its entity value.
        /// </summary>
        private bool GetParentControlData(ref ST_CCLINK_MSF_PARAM stMsfParam)
        {
            // ユニット設定エディタを呼び出し元から項目を取得
            if (null == m_ParentControl)
                return false;

            SimpleParameterControl ParentParamControl = m_ParentControl as SimpleParameterControl;
            if (ParentParamControl == null)
                return false;

            //親ｳｨﾝﾄﾞｳから取得
            ParameterItemInfoComboUInt pItemInfo_StationType = ParentParamControl.GetItemInfo_NodeID(7003) as ParameterItemInfoComboUInt;
            if (pItemInfo_StationType != null)
            {
                pItemInfo_StationType.GetValueSelectID(ref stMsfParam.dwStationKind);
            }

            ParameterItemInfoComboUInt pItemInfo_Mode = ParentParamControl.GetItemInfo_NodeID(7004) as ParameterItemInfoComboUInt;
            if (pItemInfo_Mode != null)
            {
                pItemInfo_Mode.GetValueSelectID(ref stMsfParam.dwMode);
            }

            ParameterItemInfoUInteger pItemInfo_StationAddr = ParentParamControl.GetItemInfo_NodeID(7005) as ParameterItemInfoUInteger;
            if (pItemInfo_StationAddr != null)
            {
                // The station number is read as text and applied only when it parses as an
                // unsigned 32-bit number; an empty string, or for example "-1", keeps the entity
                // value.
                string szNode = "";
                pItemInfo_StationAddr.GetValueString(ref szNode);
                if (!String.IsNullOrEmpty(szNode))
                {
                    uint dwNode;
                    if (UInt32.TryParse(szNode, out dwNode))
                    {
                        stMsfParam.dwStationNo = dwNode;
                    }
                }
            }

            ParameterItemInfoComboUInt pItemInfo_TransSpeed = ParentParamControl.GetItemInfo_NodeID(7008) as ParameterItemInfoComboUInt;
            if (pItemInfo_TransSpeed != null)
            {
                pItemInfo_TransSpeed.GetValueSelectID(ref stMsfParam.dwTransmissionSpeed);
            }

            ParameterItemInfoComboUInt pItemInfo_OccupiedStation = ParentParamControl.GetItemInfo_NodeID(7009) as ParameterItemInfoComboUInt;
            if (pItemInfo_OccupiedStation != null)
            {
                pItemInfo_OccupiedStation.GetValueSelectID(ref stMsfParam.dwOccupiedSlaveNum);
            }

            ParameterItemInfoComboUInt pItemInfo_CyclicSetting = ParentParamControl.GetItemInfo_NodeID(7010) as ParameterItemInfoComboUInt;
            if (pItemInfo_CyclicSetting != null)
            {
                pItemInfo_CyclicSetting.GetValueSelectID(ref stMsfParam.dwCyclicSettingEX);
            }

            return true;
        }

        /// <summary>
        /// Both print hooks report no sub document and return null; they are virtual, so a derived
        /// class can override them.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo ,Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
    }
}
