/*
 * Hosts the editor control for one network unit's composition parameters. It loads that unit's
 * settings from the entity into m_stMsfParam, and its configuration picture bytes and version into
 * m_PictureData. Change notifications registered in InitializeControl keep this working copy
 * current, and ShowSubWindow opens the unit configuration dialog on it. Dialog results and default
 * restores go through StoreEditOperation, which records before and after values for undo and then
 * adopts the new ones; RestoreEditOperation writes recorded values back. SetDataToElement pushes
 * the composition list to the parameter view, while CheckEditValue and RegistEditValue write the
 * working copy back to the entity. InitializeControl must succeed before anything else is used,
 * because it connects the accessors and fills the working data.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Dialog.UnitConfig.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// CCLinkIENexusコントロール
    /// </summary>
    public class NetCCLinkIENexusControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Sentinel that GetIONoFromEntity stores in dwXYNo when GetSystemMounting reports false.
        /// ShowSubWindow shows an error message and does not open the dialog while dwXYNo holds
        /// this value, unless m_iPattern is 1.
        /// </summary>
        protected const uint INVALID_IOLADDRESS = 0xFFFFFFFF;

        /// <summary>
        /// Unit name compared with GetUnitName in InitializeControl; if either this constant or the
        /// next one matches, m_bIsMotionUnit becomes true.
        /// </summary>
        private const string MOTIONUNIT_40SSCG_NAME = "FX5-40SSC-G(S)";

        /// <summary>
        /// Second name of that pair; the comparison is exact, case-sensitive string equality.
        /// </summary>
        private const string MOTIONUNIT_80SSCG_NAME = "FX5-80SSC-G(S)";

        /// <summary>
        /// Accessor bound to this editor's own element and child element name in InitializeControl.
        /// Nearly every read and write of the working parameters, the composition lists and the
        /// picture bytes goes through it.
        /// </summary>
        protected EntityAccessor m_EntityAccessor = null;

        /// <summary>
        /// Accessor for the shared common-setting element. It is connected only when
        /// InitializeEntityAccessor_CommonSetting finds that element.
        /// GetUnitActionMode_CommonSetting reads it only when this unit's own element has no unit
        /// action mode parameter.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_CommonSetting = null;

        /// <summary>
        /// Element id of the edited unit; it keys every subscription, handler and FireEvent call
        /// this control makes on the event transfer instance.
        /// </summary>
        private ulong m_llElementID = 0;

        /// <summary>
        /// Child element name passed to ConnectEntity, to both checker calls in CheckEditValue and
        /// to every OperateElement call.
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// Element name used when connecting the common-setting accessor. The constructor sets it
        /// to the same literal that InitializeEntityAccessor_CommonSetting searches for, so the two
        /// must stay equal.
        /// </summary>
        private string m_szCommonElementName;

        private ushort m_wGroupID = 0;

        private ushort m_wCategoryID = 0;

        /// <summary>
        /// Checker connection opened in InitializeControl, where a failed connect stops
        /// initialisation; CheckEditValue runs its checks on the checker its caller passes in.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor = null;

        /// <summary>
        /// Working copy of every value exchanged with the dialog and the entity. GetEntityData
        /// fills it, and the notification handlers keep it current. StoreEditOperation and
        /// RestoreEditOperation change it. RegistEditValue and CheckAndRegistEditValue write it
        /// back.
        /// </summary>
        protected ST_CCIE_NEXUS_MSF_PARAM m_stMsfParam;

        /// <summary>
        /// Configuration picture bytes; their version lives in m_stMsfParam.dwConfigDataVersion,
        /// and the two are loaded, recorded, restored and written together. The constructor
        /// replaces this list with null until InitializeControl loads it.
        /// </summary>
        private List<byte> m_PictureData = new List<byte>();

        /// <summary>
        /// イベント伝達クラスのインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Module and model strings joined by InitializeControl. It selects default composition
        /// rows and support checks in ParameterDataAccessor, and SetDataToElement sends it with
        /// each composition notification.
        /// </summary>
        protected string m_szUnitType = "";

        /// <summary>
        /// Parent stored by ShowSubWindow and null before that; RestoreEditOperation and
        /// UpdatedMNETStationNo_Switch use it only when it is a SimpleParameterControl.
        /// </summary>
        protected Control m_ParentControl;

        /// <summary>
        /// One-shot flag. ShowSubWindow sets it when the dialog itself changed the connection
        /// setting, so UpdatingMNETConnectionSystemSet lets that change through; the Before handler
        /// clears it again on every call.
        /// </summary>
        private bool m_OwnChangedConnectSysSet = false;

        /// <summary>
        /// Result of the last check-only CheckEditValue run; CheckDataStatus reports 2 while it is
        /// set, and register-mode calls leave it unchanged.
        /// </summary>
        private bool m_bError;

        /// <summary>
        /// Number base used to parse IP address, subnet mask and gateway text in the address
        /// handlers; the decimal and hex input menu handlers switch it.
        /// </summary>
        private BaseNumber m_bnIpAddressBaseNumber;

        /// <summary>
        /// Support-info value read once in the constructor. A value of 1 selects the
        /// EXTERNAL_FX_SERIES config mode, re-reads XY and slot on every ShowSubWindow, skips the
        /// invalid-address check and skips GetUnitSynchro. Any other value takes the other branch
        /// in each of those places.
        /// </summary>
        private int m_iPattern;

        /// <summary>
        /// Becomes true in InitializeControl when the unit name equals either name constant;
        /// nothing in this class resets it.
        /// </summary>
        protected bool m_bIsMotionUnit = false;

        #region メソッド実装
        /// <summary>
        /// Dirty flag set by StoreEditOperation, by CheckConfigDataVersion when it discards the
        /// picture, by default restores and by link-point updates. ApplyEditValue clears it and
        /// IsModified reports it.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// デフォルトネクサス設定リスト
        /// </summary>
        public List<ST_PARAM_NETCCOMPOSITION> DefaultNexusCompo
        {
            // Builds a fresh list on every read by asking ParameterDataAccessor for the unit
            // type's default rows, so each caller owns the list it gets; a failed lookup yields an
            // empty list.
            get
            {
                List<ST_PARAM_NETCCOMPOSITION> defaultParamList = new List<ST_PARAM_NETCCOMPOSITION>();

                // デフォルト値の取得
                if (!GetDefaultParameter_NexusComposition(ref defaultParamList))
                {
                    defaultParamList.Clear();
                }

                // マスター局でかつLBLW設定が制御FWでない場合、LWの初期値は 255 とする
                if ("RJ71GN11OpticalMaster" == m_szUnitType)
                {
                    // The value 255 is applied to the first row only, and only when bLBLWSetting
                    // is false. Toggling that flag therefore changes what counts as default, and
                    // UpdatedMNET_LinkPointExtend relies on this when it re-applies defaults.
                    if (0 < defaultParamList.Count && !m_stMsfParam.bLBLWSetting)
                    {
                        defaultParamList[0].dwCommunicationCycleLBLW = 255;
                    }
                }

                return defaultParamList;
            }
        }

        /// <summary>
        /// Bitmapデータ
        /// </summary>
        protected List<byte> PictureData
        {
            // Returns the live list, not a copy, so a subclass that changes it changes the working
            // picture data directly.
            get { return m_PictureData; }
        }

        /// <summary>
        /// リンクエディタ印刷用Documentの取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターンの情報</param>
        /// <param name="ParentControl">親コントロール</param>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 副パラメータのDocumentは取得しない
            stDispPatternInfo.bGetSubPrintDocument = false;

            // No print document is produced: callers receive null and, through the flag cleared
            // above, are told not to request a sub-parameter document.
            return null;
        }

        /// <summary>
        /// サブエディタ印刷用Documentの取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターンの情報</param>
        /// <param name="ParentControl">親コントロール</param>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 副パラメータのDocumentは取得しない
            stDispPatternInfo.bGetSubPrintDocument = false;

            // Same behaviour as the link editor variant: null, with the sub-document flag cleared.
            return null;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public NetCCLinkIENexusControl(EventTransfer EventTransferInstance)
        {
            // The constructor only creates unconnected accessors and empty state; nothing is
            // connected or loaded until InitializeControl. The event transfer instance given here
            // receives every subscription and most fired events.
            this.m_EventTransferInstance = EventTransferInstance;

            m_EntityAccessor = new EntityAccessor();
            m_EntityAccessor_CommonSetting = new EntityAccessor();

            m_llElementID = 0;
            m_szChildElementName = "";
            // Must match the element name that InitializeEntityAccessor_CommonSetting looks for,
            // because the common accessor connects by this name under the found element's parent.
            m_szCommonElementName = "UnitParameter_Port0_Common";
            m_wGroupID = 0;
            m_wCategoryID = 0;

            m_CheckerAccessor = new CheckerAccessor();

            // The picture list stays null until GetPictureData replaces it. IsDefaultValue,
            // CheckDataStatus and the default-value paths read its Count, so they need
            // InitializeControl to have run.
            m_PictureData = null;

            Modified = false;

            m_ParentControl = null;

            m_OwnChangedConnectSysSet = false;

            // The hardware info provider is obtained once here; its support answer is stored in
            // m_iPattern, which is assigned nowhere else.
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoprovider;
            // サービスプロバイダからハードウェアインフォを取得する。
            new ServiceProvider().ProvideService(out hwInfoprovider);

            // サポート情報（上位互換）取得
            m_iPattern = hwInfoprovider.GetSupportInfo(0x01, 0x8098);
        }

        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        /// <param name="wGroup">このエディタが担当するパラメータのグループ番号</param>
        /// <param name="wCategory">このエディタが担当するパラメータのカテゴリ番号</param>
        public virtual bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Order matters here. The checker and entity must connect first, and the unit type
            // must be known before the common setting and defaults are looked up. The working data
            // and picture must be loaded before CheckConfigDataVersion and
            // UpdateNetCompositionStationNo inspect them. Any failure returns false before the
            // later steps run, and the subscriptions are only made once loading has succeeded.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;

            //チェッカーへの接続
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            //エンティティへの接続
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }

            // UnitType取得
            string szModule = "";
            string szModel = "";
            // Module kind is looked up by this unit's element id; module and model are later
            // concatenated without a separator into m_szUnitType.
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModule, ref szModel))
            {
                return false;
            }
            m_szUnitType = szModule + szModel;

            // Succeeds even when no common-setting element exists; only a failed connection to a
            // found element stops initialisation.
            if (!InitializeEntityAccessor_CommonSetting())
            {
                return false;
            }

            // エンティティからパラメータデータ取り出し
            if (!GetEntityData(out m_stMsfParam))
            {
                return false;
            }
            // The version is written straight into the working parameters, so it travels with the
            // picture bytes through undo and registration.
            if (!GetPictureData(out m_PictureData, out m_stMsfParam.dwConfigDataVersion))
            {
                return false;
            }

            // May discard the picture and version just loaded, after a message, when the
            // configuration proxy flags them.
            CheckConfigDataVersion();

            // Aligns the sub-master row's station number with the loaded station number before any
            // view or dialog sees the list.
            UpdateNetCompositionStationNo();

            //リンク点数に変更が生じたぞ
            m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_OccupationSlotCount, new EventFuncParamArgs(UpdatedMNETOccupationSlotCount));
            // The two occupation handlers keep the slot option values in m_stMsfParam current for
            // the next dialog open.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_OccupationPoint, new EventFuncParamArgs(UpdatedMNETOccupationPoint));

            //ユニットのベース番号変更に伴い、このユニットのベース番号を更新する
            m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_BaseNo, new EventFuncParamArgs(UpdateIOLBaseNo));

            //割り付け設定変更に伴い、このユニットの割り付け設定を更新する
            m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_SlotPosition, new EventFuncParamArgs(UpdatedMNETSlotPosition));
            // Slot position and XY number are refreshed through these notifications; under pattern
            // 1 ShowSubWindow also re-reads them directly from the accessor.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_Address, new EventFuncParamArgs(UpdatedMNETXYNo));

            //ネットワークNoの変更に伴い、このユニットのネットワークNoを更新する
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_NetworkNo, new EventFuncParamArgs(UpdatedMNETNetworkNo));

            //マスター局設定の変更に伴い、このユニットのマスター局を更新する
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationKind, new EventFuncParamArgs(UpdatedMNETStationKind));

            //局番変更に伴い、このユニットの局番を更新する
            m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_StationNo, new EventFuncParamArgs(UpdatingMNETStationNo));
            // The Before handler registered just above can veto a station number change through
            // args.Cancel; this after-handler then stores the accepted value and re-syncs the
            // sub-master row.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationNo, new EventFuncParamArgs(UpdatedMNETStationNo));
            // The three address handlers parse text with the number base held in
            // m_bnIpAddressBaseNumber at the moment of the change.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Port1_IpAddress, new EventFuncParamArgs(UpdateMNETPort1IpAddress));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Port1_SubnetMask, new EventFuncParamArgs(UpdateMNETPort1SubnetMask));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Port1_DefaultGateway, new EventFuncParamArgs(UpdateMNETPort1DefaultGateway));

            //構成情報転送完了のお知らせ
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_PictureData, new EventFuncParamArgs(UpdateMNETConfigDataVersion));

            //接続機器の設定に変更があったぞ
            m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_ConnectionSystemSet, new EventFuncParamArgs(UpdatingMNETConnectionSystemSet));
            // Pairs with the Before handler above, which blocks changes to this setting once
            // composition data or picture bytes exist, unless ShowSubWindow made the change
            // itself.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_ConnectionSystemSet, new EventFuncParamArgs(UpdatedMNETConnectionSystemSet));

            //パラメータ選択の変更に伴い、パラメータ取得先を変更する
            m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_SubMasterSetting, new EventFuncParamArgs(UpdatingMNETParameterSelect));
            // The Before handler asks for confirmation when switching to Master; this
            // after-handler then restores the default composition rows.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_SubMasterSetting, new EventFuncParamArgs(UpdatedMNETParameterSelect));

            //通信メード変更
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Communicate_mode, new EventFuncParamArgs(UpdatedMNETCommunicateMode));

            //ユニット動作設定変更
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_UnitActionMode, new EventFuncParamArgs(UpdatedMNETUnitActionMode));

            //伝送周期制御
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_CycleMode, new EventFuncParamArgs(UpdatedMNETCommunicationCycleCycleMode));

            //伝送周期設定
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_CycleSystem, new EventFuncParamArgs(UpdatedMNETCommunicationCycleCycleSystem));
            // Free-cycle and cyclic-time notifications arrive as time spans and are scaled by 100
            // into integers, for example 1.25 becomes 125.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_CycleFree, new EventFuncParamArgs(UpdatedMNETCommunicationCycleCycleFree));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_SystemTime, new EventFuncParamArgs(UpdatedMNETCommunicationCycleSystemTime));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_CCIE, new EventFuncParamArgs(UpdatedMNETCommunicationCycleCCIE));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_TransmissionSpeed, new EventFuncParamArgs(UpdatedMNETTransmissionSpeed));

            // The station number switch handler reloads address, mask and gateway from the parent
            // view's items, choosing defaults or current values by the notified value.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationNo_Switch, new EventFuncParamArgs(UpdatedMNETStationNo_Switch));

            //レジストで局番と自局のパラメータ選択が変わったら、エントリー設定が変わったよを送信
            m_EventTransferInstance.SetEvent(m_llElementID, EventType.EVENTTYPE_REGIST_OPERATIONDATA, new EventFuncParamArgs(NotifyRegistOperationData));

            // 入力値_16進表示 のイベントハンドラを設定する
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType10, new EventFuncVoid(this.OnInputIPAddrHexType10));
            // These menu handlers only switch the base used for later IP parsing; values already
            // stored in m_stMsfParam are not reparsed.
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType16, new EventFuncVoid(this.OnInputIPAddrHexType16));

            // 安全通信間隔と周期時間取得
            m_EventTransferInstance.SetEvent(m_llElementID, EventType.PARAMETER_GET_SAFETY_COM_INTERVAL_AND_CYCLICTIME, new EventFuncUInt32List(GetSafetyComIntervalAndCyclicTime));

            // モーションユニットかどうかチェック
            if (MOTIONUNIT_40SSCG_NAME.ToString() == this.m_EntityAccessor.GetUnitName() || MOTIONUNIT_80SSCG_NAME.ToString() == this.m_EntityAccessor.GetUnitName())
            {
                m_bIsMotionUnit = true;
            }

            //TSN設定
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_TSN_HUB_Setting, new EventFuncParamArgs(UpdatedMNET_TSN_HUB_Setting));

            // 同時取り込み時間補正方式を取得する
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_SyncTime_Method, new EventFuncParamArgs(UpdatedMNET_SyncTime_Method));

            // 低速・中速間隔一律設定値
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_MultiLowSpeed, new EventFuncParamArgs(UpdatedMNET_CommunicationCycle_MultiLowSpeed));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_CommunicationCycle_MultiMidSpeed, new EventFuncParamArgs(UpdatedMNET_CommunicationCycle_MultiMidSpeed));
            // The link-point handler may replace the whole composition list with defaults; see
            // UpdatedMNET_LinkPointExtend.
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_LinkPointExtend, new EventFuncParamArgs(UpdatedMNET_LinkPointExtend));

            // ClassA周期送信サイズ残量設定
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            // A separate ParameterDataAccessor is connected here to ask whether this unit type
            // supports the class A send size setting; unsupported types get no handler for that
            // node.
            if (!parameterDataAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }
            if (parameterDataAccessor.IsSupportCyclicTransmissionDispersionSetting(m_szUnitType))
            {
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_ClassA_SendMaxSizeSetting, new EventFuncParamArgs(UpdatedMNET_ClassASendMaxSizeSetting));
            }
            
            //マスター局シフト設定
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_MasterStationShiftSettingData, new EventFuncParamArgs(UpdatedMNET_MasterStationShiftSetting));

            return true;
        }

        /// <summary>
        /// Connects m_EntityAccessor_CommonSetting to the first descendant of the PC unit
        /// information folder whose name equals the common-setting literal, addressing it through
        /// that element's parent id. A missing folder or no matching element still returns true and
        /// leaves the accessor unconnected; only a failed ConnectEntity returns false.
        /// </summary>
        private bool InitializeEntityAccessor_CommonSetting()
        {
            // EntityProviderの生成
            using (EntityProvider entityProvider = new EntityProvider())
            {
                //PC -- ユニット構成情報フォルダを検索
                IElement pcUnitInformationFolder =
                    entityProvider.FindFirstElement(ProjectInfo.Project.Types.PcUnitInformationFolder);
                if (pcUnitInformationFolder == null)
                {
                    return true;
                }

                //ユニットパラメータ情報を検索
                foreach (IElement element in pcUnitInformationFolder.FindDescendants(ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo))
                {
                    //通信ユニット用共通設定検索
                    if ("UnitParameter_Port0_Common" == element.Name)
                    {
                        if (!m_EntityAccessor_CommonSetting.ConnectEntity(element.Parent.ElemId, m_szCommonElementName))
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }

            return true;
        }

        /// <param name="operation">操作情報</param>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Does nothing when IsDefaultValue already holds. Otherwise it builds default
            // composition and TSN lists, an empty slice I/O list, empty picture bytes and version
            // 0, keeping only the current station number. It records all of this in operation
            // through StoreEditOperation and pushes it to the view.
            if (!IsDefaultValue())
            {
                ST_CCIE_NEXUS_MSF_PARAM stMsfParam = new ST_CCIE_NEXUS_MSF_PARAM();
                List<byte> listPictureData = new List<byte>();

                // Each read of DefaultNexusCompo builds a new list, so the composition and TSN
                // lists never share a list instance.
                stMsfParam.stNexusCompositionList = DefaultNexusCompo;
                stMsfParam.stTSNCompositionUnitList = DefaultNexusCompo;
                stMsfParam.stSliceIOExUnitList = new List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT>();
                stMsfParam.dwStationNo = m_stMsfParam.dwStationNo;
                stMsfParam.dwConfigDataVersion = 0;

                //RJ71GN11Opticalは常に入力点数先頭に配置なので、行追加志向不明時の接続機器の設定はTrueに設定する
                string szModule = "";
                string szModel = "";
                // When the module string of the connected element matches this literal, the
                // connection setting of the restored defaults is set to true.
                if (EntityAccessor.GetModuleKindStr(m_EntityAccessor.ConnectElementID, ref szModule, ref szModel))
                {
                    if ("RJ71GN11Optical" == szModule)
                    {
                        stMsfParam.bConnectionSystemSet = true;
                    }
                }

                // Must run before SetDataToElement: it records the current values as the undo
                // "before" state and only then copies the defaults into m_stMsfParam and
                // m_PictureData.
                StoreEditOperation(operation, stMsfParam, listPictureData);

                SetDataToElement(stMsfParam);

                using (EntityProvider entityProvider = new EntityProvider())
                {
                    ProjectInfo.Project.IParameterMELSECNETUnitInfo parameterMelunitInfo = entityProvider.FindElement(m_llElementID) as ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                    // 編集ディレクトリが空なら
                    Boolean bDirExist = false;
                    // A failed query is treated the same as a missing default editing directory.
                    if (ParamErr.Success != parameterMelunitInfo.IsDefaultEditingDir(ref bDirExist))
                    {
                        bDirExist = false;
                    }
                    // When no default editing directory exists, one is created and a unit-config
                    // change is announced. The operation is then cleared, so the restore is kept
                    // without an undo entry, and RestoreDefaultCellRange sees an empty operation
                    // and fires nothing.
                    if (!bDirExist)
                    {
                        // 編集ディレクトリを作成
                        if (ParamErr.Success != parameterMelunitInfo.ChangeDefaultEditingDir())
                        {
                            return false;
                        }

                        // 行削除イベント発行
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.EVENTTYPE_NOTIFY_CHANGEUNITCONFIG, default(EventParam));
                        operation.Clear();
                        Modified = true;
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
                    }
                }
            }

            // Returns true both when nothing needed restoring and when restoring finished; false
            // comes only from a failure to create the editing directory.
            return true;
        }

        public bool ApplyEditValue()
        {
            // Only clears the dirty flag; no data is written to the entity here.
            Modified = false;

            return true;
        }

        /// <param name="bCheckOnly">チェックのみか否か</param>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Check-only mode writes the three port address values from the working copy into the
            // entity and runs the simple and the multiple check on the composition node. It then
            // records the combined result in m_bError. Otherwise the lists are registered through
            // CheckAndRegistEditValue and the result is announced. A failed address write returns
            // false right after m_bError has been reset.
            bool bRet = true;

            //チェックのみか否か
            if (bCheckOnly)
            {
                // エラーフラグを初期化
                this.m_bError = false;

                //エントリ元データの設定
                if (m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_Port1_IpAddress, ref m_stMsfParam.dwIPAddress) != ParamErr.Success)
                {
                    return false;
                }
                if (m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_Port1_SubnetMask, ref m_stMsfParam.dwSubnetMask) != ParamErr.Success)
                {
                    return false;
                }
                if (m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_Port1_DefaultGateway, ref m_stMsfParam.dwDefaultGateway) != ParamErr.Success)
                {
                    return false;
                }
                // ネットワーク構成追加時のチェック(SimpleSetteing)
                if (!Checker.CheckSimpleParameter(NID.MNET_Composition_Setting, m_llElementID, m_szChildElementName))
                {
                    // Both checks always run, so findings from the second are still produced when
                    // the first fails.
                    bRet = false;
                }

                // ネット構成設定のチェック
                if (!Checker.CheckMultipleParameter(NID.MNET_Composition_Setting, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!bRet)
                {
                    this.m_bError = true;
                }
            }

            //レジストするか否か
            else
            {
                // In register mode m_bError keeps whatever the last check-only call left in it.
                bRet = CheckAndRegistEditValue();

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, default(EventParam));
            }

            return bRet;
        }

        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Writes the slave count and the three composition lists first, then the picture bytes
            // with their version; the picture is not written when any list write fails.
            if (!SetEntityData(m_stMsfParam))
            {
                return false;
            }
            if (!SetData(m_PictureData, m_stMsfParam.dwConfigDataVersion))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Default means the composition list equals a freshly built DefaultNexusCompo and there
        /// are no picture bytes. The TSN and slice I/O lists are not compared.
        /// </summary>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            //ネクサス情報が初期状態のままかどうか
            if (!IsDefault(DefaultNexusCompo, m_stMsfParam.stNexusCompositionList))
            {
                return false;
            }

            // 構成情報のデフォルト値は存在しないので、
            // 有効な値が入っているかどうかのみ確認する
            if (0 < m_PictureData.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares two lists by count and then element by element with Equals, stopping at the
        /// first mismatch; lists of 3 and 4 items differ at once. What counts as an equal element
        /// is whatever Equals means for T.
        /// </summary>
        private bool IsDefault<T>(List<T> src, List<T> dst)
        {
            if (src.Count != dst.Count)
            {
                return false;
            }

            for (int i = 0; i < src.Count; i++)
            {
                if (!src[i].Equals(dst[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsModified()
        {
            return Modified;
        }

        /// <param name="args">引数</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // 処理なし
        }

        /// <summary>
        /// Maps state to a status code: 2 when the last check-only run failed, otherwise 0 for
        /// default data and 1 for edited data.
        /// </summary>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            if (this.m_bError)
            {
                return 2;
            }

            return (ushort)(IsDefaultValue(bSubWnd) ? 0 : 1);
        }

        /// <param name="dwNodeID">Node ID</param>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The composition node is the only node this editor claims.
            return (NID.MNET_Composition_Setting == dwNodeID);
        }

        /// <param name="ParentControl">親コントロール名</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // Refreshes placement data and reads the unit action mode, then opens the
            // configuration dialog with the working copy and picture bytes. On OK, the result is
            // recorded for undo and registered only when IsOverwrite finds a difference. The
            // edited-directory check and the push to the view run on every OK.
            const int ERROR = -1;
            const int IDCANCEL = 2;
            const int IDOK = 6;

            m_ParentControl = ParentControl;
            
            // 上位機種では、画像ボタンを押すたびに入出力配置を再取得してください
            if (1 == m_iPattern)
            {
                // Under pattern 1 the XY and slot numbers are re-read on every open, so the dialog
                // sees the current I/O placement even without a notification.
                m_stMsfParam.dwXYNo = m_EntityAccessor.GetIONo();
                m_stMsfParam.dwSlotPosition = m_EntityAccessor.GetSlotNo();
            }

            if (1 != m_iPattern)
            {
                // Other patterns need a valid XY number; the sentinel from GetIONoFromEntity stops
                // the dialog with a message.
                if (INVALID_IOLADDRESS == m_stMsfParam.dwXYNo)
                {
                    string szCaption = StringResource.Instance.GetString(GXW3StringID.GXSID_PLCEDITOR);
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXSID_ERR_40360), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            
            // ユニットパラメータ（共通設定）を取得
            if (!GetUnitActionMode_CommonSetting(ref m_stMsfParam.dwUnitMode))
            {
                // The dialog is not opened when the common unit action mode cannot be read.
                return;
            }

            // Bitmap編集ダイアログを呼び出す
            ST_CCIE_NEXUS_MSF_PARAM stParam;
            List<byte> pictureData;
            // The dialog returns its edited parameters and bytes through out arguments; the
            // working copy changes only through StoreEditOperation below.
            int nRet = new CCLinkIENexusUnitConfigProxy().DoModal(m_stMsfParam, m_PictureData, out stParam, out pictureData, m_llElementID);

            if ((IDCANCEL == nRet) || (ERROR == nRet))
            {
                return;
            }

            else if (IDOK == nRet)
            {
                // IsOverwrite compares only the connection setting, the input-point-start flag and
                // the picture bytes, so a result that differs in nothing else is not recorded.
                if (IsOverwrite(stParam, m_stMsfParam, pictureData, m_PictureData))
                {
                    if (stParam.bConnectionSystemSet != m_stMsfParam.bConnectionSystemSet)
                    {
                        // Marks the coming connection-setting change as this control's own, so the
                        // Before handler does not block it.
                        m_OwnChangedConnectSysSet = true;
                    }
                    OperationData operation = new OperationData();
                    StoreEditOperation(operation, stParam, pictureData);

                    // Fires the recorded operation for registration, then refreshes the tree
                    // status.
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
                }

                using (EntityProvider entityProvider = new EntityProvider())
                {
                    ProjectInfo.Project.IParameterMELSECNETUnitInfo parameterMelunitInfo = entityProvider.FindElement(m_llElementID) as ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                    Boolean bDirExists = false;
                    parameterMelunitInfo.IsEditedDir(ref bDirExists);
                    // When an edited directory exists, the unit configuration is announced as
                    // changed and the control is marked modified.
                    if (bDirExists)
                    {
                        EventTransfer.Instance.FireEvent(m_llElementID, EventType.EVENTTYPE_NOTIFY_CHANGEUNITCONFIG, default(EventParam));
                        Modified = true;
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
                    }
                }

                //ユニット設定取得
                SetDataToElement(m_stMsfParam);
            }
            else
            {
                // ダイアログのほうでメッセージを出しているので何もしない
                return;
            }
        }

        /// <param name="operation">操作ログクラス</param>
        public void StoreEditOperation(OperationData operation, ST_CCIE_NEXUS_MSF_PARAM stParamNew, List<byte> listPictureDataNew)
        {
            // Each entry pairs the current value, read before anything is overwritten, with the
            // new one. It is tagged with a DefEdittingDataType row that RestoreEditOperation
            // switches on. Only these eight values are taken from stParamNew; its other fields are
            // ignored.
            EdittingData edtNexusComposition = CreateEdittingData(m_stMsfParam.stNexusCompositionList, stParamNew.stNexusCompositionList, DefEdittingDataType.COMPOSITION_NEXUS);
            EdittingData edtTSNComposition = CreateEdittingData(m_stMsfParam.stTSNCompositionUnitList, stParamNew.stTSNCompositionUnitList, DefEdittingDataType.TSN_COMPOSITION_UNIT);
            EdittingData edtPictureData = CreateEdittingData(this.m_PictureData, listPictureDataNew, DefEdittingDataType.BITMAP);
            EdittingData edtPictureDataVersion = CreateEdittingData(m_stMsfParam.dwConfigDataVersion, stParamNew.dwConfigDataVersion, DefEdittingDataType.BITMAP_VERSION);
            EdittingData edtStationNo = CreateEdittingData(m_stMsfParam.dwStationNo, stParamNew.dwStationNo, DefEdittingDataType.STATION_NO);
            EdittingData edtConnectionSystemSet = CreateEdittingData(m_stMsfParam.bConnectionSystemSet, stParamNew.bConnectionSystemSet, DefEdittingDataType.CONNECTION_SYSTEM_SET);
            EdittingData edtInputPointStart = CreateEdittingData(m_stMsfParam.bInputPointStart, stParamNew.bInputPointStart, DefEdittingDataType.INPUT_POINTSTART);
            EdittingData edtSliceIOExUnit = CreateEdittingData(m_stMsfParam.stSliceIOExUnitList, stParamNew.stSliceIOExUnitList, DefEdittingDataType.SLICEIO_EXUNIT);

            operation.AddData(edtNexusComposition);
            operation.AddData(edtTSNComposition);
            operation.AddData(edtPictureData);
            operation.AddData(edtPictureDataVersion);
            operation.AddData(edtStationNo);
            operation.AddData(edtConnectionSystemSet);
            operation.AddData(edtInputPointStart);
            operation.AddData(edtSliceIOExUnit);
            operation.EditorControl = this;

            // The adoption below must follow the CreateEdittingData calls; otherwise the recorded
            // "before" values would already be the new ones.
            m_stMsfParam.dwStationNo = stParamNew.dwStationNo;
            m_stMsfParam.bConnectionSystemSet = stParamNew.bConnectionSystemSet;
            m_stMsfParam.stNexusCompositionList = stParamNew.stNexusCompositionList;
            m_stMsfParam.stTSNCompositionUnitList = stParamNew.stTSNCompositionUnitList;
            // The caller's list becomes the working list itself, so the caller must not change it
            // afterwards.
            m_PictureData = listPictureDataNew;
            m_stMsfParam.dwConfigDataVersion = stParamNew.dwConfigDataVersion;
            m_stMsfParam.bInputPointStart = stParamNew.bInputPointStart;
            m_stMsfParam.stSliceIOExUnitList = stParamNew.stSliceIOExUnitList;
            Modified = true;
        }

        /// <summary>
        /// 指定した操作内容を元に戻す
        /// </summary>
        /// <param name="operation">操作ログクラス</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Walks every entry and takes each value GetPasteList returns for the undo or redo
            // direction. Each value is assigned to the field named by the entry's Row tag, and
            // tags the switch does not handle are skipped. Then the composition list is pushed to
            // the view, the parent's cursor moves to the composition node and the tree is
            // refreshed.
            foreach (EdittingData edt in operation)
            {
                List<object> pasteList = edt.GetPasteList(operation.IsUndo);
                foreach (object data in pasteList)
                {
                    // The casts must match the types StoreEditOperation stored: uint for version
                    // and station number, bool for the two flags, lists for the rest. A mismatch
                    // throws InvalidCastException.
                    switch (edt.Row)
                    {
                        case (int)DefEdittingDataType.COMPOSITION_NEXUS:
                            m_stMsfParam.stNexusCompositionList = (List<ST_PARAM_NETCCOMPOSITION>)data;
                            break;
                        case (int)DefEdittingDataType.TSN_COMPOSITION_UNIT:
                            m_stMsfParam.stTSNCompositionUnitList = (List<ST_PARAM_NETCCOMPOSITION>)data;
                            break;
                        case (int)DefEdittingDataType.BITMAP:
                            m_PictureData = (List<byte>)data;
                            break;
                        case (int)DefEdittingDataType.BITMAP_VERSION:
                            m_stMsfParam.dwConfigDataVersion = (uint)data;
                            break;
                        case (int)DefEdittingDataType.STATION_NO:
                            m_stMsfParam.dwStationNo = (uint)data;
                            break;
                        case (int)DefEdittingDataType.CONNECTION_SYSTEM_SET:
                            m_stMsfParam.bConnectionSystemSet = (bool)data;
                            break;
                        case (int)DefEdittingDataType.INPUT_POINTSTART:
                            m_stMsfParam.bInputPointStart = (bool)data;
                            break;
                        case (int)DefEdittingDataType.SLICEIO_EXUNIT:
                            m_stMsfParam.stSliceIOExUnitList = (List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT>)data;
                            break;
                    }
                }
            }

            // Restored values reach the view through the same composition notification used after
            // the dialog and after default restores.
            SetDataToElement(m_stMsfParam);

            // 親コンポーネント将らChild要素にキャストしてメソッドは
            // SimpleParameterControl以外の場合は使えないので型をチェックする
            SimpleParameterControl parent = m_ParentControl as SimpleParameterControl;
            // No cursor jump happens before ShowSubWindow has set a parent, or when the parent is
            // another control type.
            if (null != parent)
            {
                parent.JumpCursorByNode(NID.MNET_Composition_Setting);
            }

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
        }

        /// <summary>
        /// Clipboard actions, binary data and window updates have no effect in this editor; Copy,
        /// Cut, Paste, SetBinaryData and UpdateWindow are empty.
        /// </summary>
        public void Copy()
        {
            // 処理なし
        }

        public void Cut()
        {
            // 処理なし
        }

        public void Paste()
        {
            // 処理なし
        }

        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // 処理なし
        }

        /// <param name="args">引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // 処理なし
        }

        /// <summary>
        /// ユニットのベース番号変更に伴い、このユニットのベース番号を更新する
        /// </summary>
        public void UpdateIOLBaseNo(ParamEventArgs args)
        {
            // Like the other after-change handlers, this copies the new value only when the
            // argument carries an unsigned-integer parameter; any other payload leaves the working
            // copy unchanged.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                // ユニットのベース番号更新
                intPatamUI.GetUInteger(ref m_stMsfParam.dwBaseNo);
            }
        }

        /// <summary>
        /// 予約設定変更に伴い、このユニットの予約設定を更新する
        /// </summary>
        public void UpdatedMNETOccupationPoint(ParamEventArgs args)
        {
            // Stores the new occupation point, one of the placement values handed to the dialog
            // inside m_stMsfParam.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwOccupationPoint);
            }
        }

        /// <summary>
        /// 予約設定変更に伴い、このユニットの予約設定を更新する
        /// </summary>
        public void UpdatedMNETOccupationSlotCount(ParamEventArgs args)
        {
            // Keeps the occupation slot count in step with the entity between dialog opens.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwOccupationSlotCount);
            }
        }

        /// <summary>
        /// 割り付け設定変更に伴い、このユニットの割り付け設定を更新する
        /// </summary>
        public void UpdatedMNETSlotPosition(ParamEventArgs args)
        {
            // Slot position is also re-read straight from the accessor in ShowSubWindow under
            // pattern 1.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwSlotPosition);
            }
        }

        /// <summary>
        /// 割り付け設定変更に伴い、このユニットの先頭XY番号を更新する
        /// </summary>
        public void UpdatedMNETXYNo(ParamEventArgs args)
        {
            // A notified XY number replaces the stored one, which may be INVALID_IOLADDRESS from
            // loading, so a later ShowSubWindow under another pattern can proceed.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwXYNo);
            }
        }

        /// <summary>
        /// ネットワークNoの変更に伴い、このユニットのネットワークNoを更新する
        /// </summary>
        public void UpdatedMNETNetworkNo(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwNetworkNo);
            }
        }

        /// <summary>
        /// マスター局設定の変更に伴い、このユニットのマスター局を更新する
        /// </summary>
        public void UpdatedMNETStationKind(ParamEventArgs args)
        {
            // Station kind decides whether UpdateNetCompositionStationNo, UpdatingMNETStationNo
            // and the default builder treat this unit as a sub-master.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwStationKind);
            }
        }

        /// <summary>
        /// Vetoes a station number change while this unit is a sub-master using its own parameters.
        /// An already-cancelled event is left alone, and an equal value passes. A payload that is
        /// not an unsigned integer leaves dwValue at the current number and is therefore never
        /// cancelled. Example: current 5, new 7 gives Cancel true.
        /// </summary>
        public void UpdatingMNETStationNo(ParamEventArgs args)
        {
            if (args.Cancel)
            {
                return;
            }

            // 自局の場合は局番をキャンセルする
            if (CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind
                && CCIENexus_SubMasterSetting.Self == m_stMsfParam.dwParameterSelect)
            {
                uint dwValue = m_stMsfParam.dwStationNo;
                CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
                if (intPatamUI != null)
                {
                    intPatamUI.GetUInteger(ref dwValue);
                }

                if (m_stMsfParam.dwStationNo != dwValue)
                {
                    args.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 局番変更に伴い、このユニットの局番を更新する
        /// </summary>
        public void UpdatedMNETStationNo(ParamEventArgs args)
        {
            // After the accepted number is stored, the matching sub-master row of the composition
            // list is updated in place.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwStationNo);

                UpdateNetCompositionStationNo();
            }
        }

        /// <summary>
        /// Before the parameter selection switches to Master, asks the user with No preselected;
        /// answering No cancels the change. Other values, a non-integer payload or an
        /// already-cancelled event pass without a prompt.
        /// </summary>
        public void UpdatingMNETParameterSelect(ParamEventArgs args)
        {
            if (args.Cancel)
            {
                return;
            }

            uint value = 0;
            CGCParam_IntermediateParam_UInteger iValue = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (iValue == null)
            {
                return;
            }
            iValue.GetUInteger(ref value);

            if (CCIENexus_SubMasterSetting.Master == value)
            {
                string szCaption = StringResource.Instance.GetString(GXW3StringID.GXSID_PLCEDITOR);
                if (DialogResult.No == MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXSID_ERR_40065), szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                {
                    args.Cancel = true;
                }
            }
        }

        /// <summary>
        /// パラメータ選択の変更に伴い、パラメータ取得先を変更する
        /// </summary>
        /// <param name="args">パラメータのイベント引数</param>
        /// <returns>なし</returns>
        public void UpdatedMNETParameterSelect(ParamEventArgs args)
        {
            // Switching to Master discards the composition back to defaults through
            // RestoreDefaultCellRange, which registers an undo operation only when one was
            // recorded.
            IGCParam_IntermediateParam intPatam = args.IntParam;
            CGCParam_IntermediateParam_UInteger intPatamUI = intPatam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwParameterSelect);
            }

            if (CCIENexus_SubMasterSetting.Master == m_stMsfParam.dwParameterSelect)
            {
                RestoreDefaultCellRange();
            }
        }

        /// <summary>
        /// 接続機器の設定が変更された（パラメータ自局設定のTrue、Falseが切り替わった事を確認する）
        /// </summary>
        public void UpdatingMNETConnectionSystemSet(ParamEventArgs args)
        {
            // Blocks a connection-setting change with a message whenever composition rows differ
            // from defaults or picture bytes exist, unless ShowSubWindow flagged the change as its
            // own. The finally block resets that flag on every path, including an
            // already-cancelled event, so the flag covers at most one change.
            try
            {
                // キャンセルフラグが立っていたらそのまま終了
                if (args.Cancel)
                {
                    return;
                }

                if (!m_OwnChangedConnectSysSet && !IsDefaultValue())
                {
                    string szCaption = StringResource.Instance.GetString(GXW3StringID.GXSID_PLCEDITOR);
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXSID_ERR_40350_52), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    args.Cancel = true;
                }
            }
            finally
            {
                m_OwnChangedConnectSysSet = false;
            }
        }

        /// <summary>
        /// 接続機器の設定が変更された
        /// </summary>
        public void UpdatedMNETConnectionSystemSet(ParamEventArgs args)
        {
            // The flag is copied only from a Boolean payload; other payload types leave it
            // unchanged.
            CGCParam_IntermediateParam_Bool cvData = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (cvData != null)
            {
                cvData.GetCondition(ref m_stMsfParam.bConnectionSystemSet);
            }
        }

        /// <summary>
        /// Subscribed to the picture data node; it reads an unsigned integer from that notification
        /// into dwConfigDataVersion, and the picture bytes themselves are not updated here.
        /// </summary>
        public void UpdateMNETConfigDataVersion(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwConfigDataVersion);
            }
        }

        /// <summary>
        /// IPアドレスが変更された
        /// </summary>
        public void UpdateMNETPort1IpAddress(ParamEventArgs args)
        {
            // Text equal to the default address literal is always parsed as decimal, whatever base
            // is selected, so that address keeps its value in hex mode; any other text uses
            // m_bnIpAddressBaseNumber.
            CGCParam_IntermediateParam_Text textPatamUI = args.IntParam as CGCParam_IntermediateParam_Text;
            if (textPatamUI != null)
            {
                string text = "";
                textPatamUI.GetText(ref text);

                // IPアドレスがデフォルト値のときは10進として変換する
                if ("192 . 168 .   3 . 253" .Equals(text))
                {
                    m_stMsfParam.dwIPAddress = IPAddress.ToValue("192 . 168 .   3 . 253", BaseNumber.Decimal);
                    return;
                }

                m_stMsfParam.dwIPAddress = IPAddress.ToValue(text, m_bnIpAddressBaseNumber);
            }
        }

        /// <summary>
        /// サブネットマスクが変更された
        /// </summary>
        public void UpdateMNETPort1SubnetMask(ParamEventArgs args)
        {
            // Text that EmptyParse reports as empty stores 0 without parsing; anything else is
            // parsed in the current base.
            CGCParam_IntermediateParam_Text textPatamUI = args.IntParam as CGCParam_IntermediateParam_Text;
            if (textPatamUI != null)
            {
                string text = "";
                textPatamUI.GetText(ref text);
                // 空白からfalseが戻ってきたら0をセットする
                bool bEmpty = IPAddress.EmptyParse(text, 0x01);
                m_stMsfParam.dwSubnetMask = bEmpty ? 0 : IPAddress.ToValue(text, m_bnIpAddressBaseNumber);
            }
        }

        /// <summary>
        /// ゲートウエイが変更された
        /// </summary>
        public void UpdateMNETPort1DefaultGateway(ParamEventArgs args)
        {
            // Same empty-to-zero rule and base handling as the subnet mask.
            CGCParam_IntermediateParam_Text textPatamUI = args.IntParam as CGCParam_IntermediateParam_Text;
            if (textPatamUI != null)
            {
                string text = "";
                textPatamUI.GetText(ref text);
                // 空白からfalseが戻ってきたら0をセットする
                bool bEmpty = IPAddress.EmptyParse(text, 0x01);
                m_stMsfParam.dwDefaultGateway = bEmpty ? 0 : IPAddress.ToValue(text, m_bnIpAddressBaseNumber);
            }
        }

        /// <summary>
        /// レジストで局番と自局のパラメータ選択が変わったら、エントリー設定が変わったよを送信
        /// </summary>
        public void NotifyRegistOperationData(ParamEventArgs args)
        {
            // Cancels registration of an operation whose changed node set includes the
            // parameter-selection node while that selection is Master. A missing or non-HashSet
            // object, or an already-cancelled event, leaves Cancel untouched.
            if (args.Cancel)
            {
                return;
            }

            HashSet<uint> changedNodeIds = args.Object as HashSet<uint>;
            if (changedNodeIds == null)
            {
                return;
            }
            if (!changedNodeIds.Contains(NID.MNET_SubMasterSetting))
            {
                return;
            }
            if (CCIENexus_SubMasterSetting.Master == m_stMsfParam.dwParameterSelect)
            {
                args.Cancel = true;
            }
        }

        public void UpdatedMNETCommunicateMode(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwMode);
            }
        }

        public void UpdatedMNETUnitActionMode(ParamEventArgs args)
        {
            // dwUnitMode set here is kept by ShowSubWindow, which overwrites it from the common
            // setting only when this element has no unit action mode parameter.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwUnitMode);
            }
        }

        public void UpdatedMNETCommunicationCycleCycleMode(ParamEventArgs args)
        {
            // The cycle mode condition is stored as bOneMicroSecond.
            CGCParam_IntermediateParam_Bool cvData = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (cvData != null)
            {
                cvData.GetCondition(ref m_stMsfParam.bOneMicroSecond);
            }
        }

        public void UpdatedMNETCommunicationCycleCycleSystem(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwIntervalSelect);
            }
        }

        public void UpdatedMNETCommunicationCycleCycleFree(ParamEventArgs args)
        {
            // Scales the notified time span by 100 and truncates, so 0.5 becomes 50 and 1.234
            // becomes 123.
            CGCParam_IntermediateParam_TimeSpan intPatamTS = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
            if (intPatamTS != null)
            {
                double dbValue = 0;
                intPatamTS.GetTimeSpan(ref dbValue);
                double dbSrcUnit = 100; // CCIEエディタの拡大率
                m_stMsfParam.dwIntervalValue = ConvertTimeSpanToUInt(dbValue, dbSrcUnit);
            }
        }

        public void UpdatedMNETCommunicationCycleSystemTime(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwReserveTime);
            }
        }

        public void UpdatedMNETCommunicationCycleCCIE(ParamEventArgs args)
        {
            // Same scaling as the free cycle value: 2.005 becomes 200.5 and is truncated to 200.
            CGCParam_IntermediateParam_TimeSpan intPatamTS = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
            if (intPatamTS != null)
            {
                double dbValue = 0;
                intPatamTS.GetTimeSpan(ref dbValue);
                double dbSrcUnit = 100; // CCIEエディタの拡大率
                m_stMsfParam.dwCyclicTime = ConvertTimeSpanToUInt(dbValue, dbSrcUnit);
            }
        }

        /// <summary>
        /// Multiplies in decimal, so factors such as 100 and 0.01 do not pick up binary rounding,
        /// then the uint cast truncates toward zero. Example: 12345 with 0.01 gives 123.45,
        /// returned as 123. A product of 2^32 or more, or of -1 or less, throws OverflowException.
        /// </summary>
        private uint ConvertTimeSpanToUInt(double dbSrcValue, double dbUnit)
        {
            decimal dbWork = (decimal)dbSrcValue;
            decimal dbDstUnit = (decimal)dbUnit;

            return (uint)(dbWork * dbDstUnit);
        }

        /// <summary>
        /// Returns true without changing anything when this element exposes its own unit action
        /// mode parameter. Otherwise it reads the common setting's value straight into
        /// m_stMsfParam.dwUnitMode, the same field the caller passes by reference, and returns
        /// false if that read fails.
        /// </summary>
        private bool GetUnitActionMode_CommonSetting(ref uint dwUnitActionMode)
        {
            // エンティティからユニットパラメータ（共通設定）の値を取得
            IGCParam_IntermediateParam param;

            m_EntityAccessor.GetParameterData(NID.MNET_UnitActionMode, out param);
            if (null != param)
            {
                return true;
            }

            if (ParamErr.Success != m_EntityAccessor_CommonSetting.GetEditingValue_UInteger(NID.NETCOMMON_UnitActionMode, ref m_stMsfParam.dwUnitMode))
            {
                return false;
            }

            return true;
        }

        public void UpdatedMNETTransmissionSpeed(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwTransmissionSpeed);
            }
        }

        /// <summary>
        /// Reloads port address, subnet mask and gateway from the parent SimpleParameterControl's
        /// items. A nonzero switch value takes each item's DefaultValue and parses it as decimal;
        /// zero takes each item's current string in the selected base. A missing item returns early
        /// and leaves that field and later ones unchanged; without a parent or an integer payload
        /// nothing happens.
        /// </summary>
        public void UpdatedMNETStationNo_Switch(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                SimpleParameterControl simpleParameterControl = m_ParentControl as SimpleParameterControl;
                if (simpleParameterControl != null)
                {
                    uint dw_SRDP_LMD_ON_OFF = 0;
                    intPatamUI.GetUInteger(ref dw_SRDP_LMD_ON_OFF);

                    if (0 != dw_SRDP_LMD_ON_OFF)
                    {
                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_IPAddress = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_IpAddress) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_IPAddress == null)
                        {
                            return;
                        }
                        string value1 = "";
                        value1 = parameterItemInfo_IPAdress_IPAddress.DefaultValue;
                        // Default texts are parsed as decimal regardless of the base chosen
                        // through the input menu.
                        m_stMsfParam.dwIPAddress = IPAddress.ToValue(value1, BaseNumber.Decimal);

                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_SubnetMask = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_SubnetMask) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_SubnetMask == null)
                        {
                            return;
                        }
                        BaseNumber baseNumber1 = parameterItemInfo_IPAdress_SubnetMask.GetIPAddrBaseNum();
                        string value2 = "";
                        value2 = parameterItemInfo_IPAdress_SubnetMask.DefaultValue;
                        // 空白からfalseが戻ってきたら0をセットする
                        bool bEmpty = IPAddress.EmptyParse(value2, 0x01);
                        // Empty default text stores 0, as in the subnet mask handler.
                        m_stMsfParam.dwSubnetMask = bEmpty ? 0 : IPAddress.ToValue(value2, BaseNumber.Decimal);

                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_DefaultGateway = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_DefaultGateway) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_DefaultGateway == null)
                        {
                            return;
                        }
                        BaseNumber baseNumber2 = parameterItemInfo_IPAdress_DefaultGateway.GetIPAddrBaseNum();
                        string value3 = "";
                        value3 = parameterItemInfo_IPAdress_DefaultGateway.DefaultValue;
                        bool bEmptyGateway = IPAddress.EmptyParse(value3, 0x01);
                        m_stMsfParam.dwDefaultGateway = bEmptyGateway ? 0 : IPAddress.ToValue(value3, BaseNumber.Decimal);
                    }
                    else
                    {
                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_IPAddress = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_IpAddress) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_IPAddress == null)
                        {
                            return;
                        }
                        string value1 = "";
                        parameterItemInfo_IPAdress_IPAddress.GetValueString(ref value1);
                        // Current values follow the base chosen through the input menu handlers.
                        m_stMsfParam.dwIPAddress = IPAddress.ToValue(value1, m_bnIpAddressBaseNumber);

                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_SubnetMask = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_SubnetMask) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_SubnetMask == null)
                        {
                            return;
                        }
                        BaseNumber baseNumber1 = parameterItemInfo_IPAdress_SubnetMask.GetIPAddrBaseNum();
                        string value2 = "";
                        parameterItemInfo_IPAdress_SubnetMask.GetValueString(ref value2);
                        // 空白からfalseが戻ってきたら0をセットする
                        bool bEmpty = IPAddress.EmptyParse(value2, 0x01);
                        m_stMsfParam.dwSubnetMask = bEmpty ? 0 : IPAddress.ToValue(value2, m_bnIpAddressBaseNumber);

                        ParameterItemInfoIPAdress parameterItemInfo_IPAdress_DefaultGateway = simpleParameterControl.GetItemInfo_NodeID(NID.MNET_Port1_DefaultGateway) as ParameterItemInfoIPAdress;
                        if (parameterItemInfo_IPAdress_DefaultGateway == null)
                        {
                            return;
                        }
                        BaseNumber baseNumber2 = parameterItemInfo_IPAdress_DefaultGateway.GetIPAddrBaseNum();
                        string value3 = "";
                        parameterItemInfo_IPAdress_DefaultGateway.GetValueString(ref value3);
                        bool bEmptyGateway = IPAddress.EmptyParse(value3, 0x01);
                        m_stMsfParam.dwDefaultGateway = bEmptyGateway ? 0 : IPAddress.ToValue(value3, m_bnIpAddressBaseNumber);
                    }
                }
            }

        }

        /// <summary>
        /// Selecting decimal input only changes the base used by later parses; calling it again
        /// while decimal is selected does nothing.
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            // 10進表示が選択されていれば、何もしない
            if (BaseNumber.Decimal == m_bnIpAddressBaseNumber)
            {
                return;
            }

            // IPアドレスを10進表示に変更
            m_bnIpAddressBaseNumber = BaseNumber.Decimal;
        }

        /// <summary>
        /// Hex counterpart of the decimal handler, with the same no-op when hex is already
        /// selected.
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            // 16進表示が選択されていれば、何もしない
            if (BaseNumber.Hex == m_bnIpAddressBaseNumber)
            {
                return;
            }

            // IPアドレスを16進表示に変更
            m_bnIpAddressBaseNumber = BaseNumber.Hex;
        }

        /// <summary>
        /// 制御FWからの参照値以外に値を変更する操作を行ったときの処理
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // Runs RestoreDefaultValue into a fresh operation and fires registration and a tree
            // refresh only if entries were recorded. Nothing is fired when the values were already
            // default, or when the restore cleared the operation after creating the editing
            // directory.
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            RestoreDefaultValue(ref operation);
            if (0 < operation.Count)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, default(EventParam));
            }
        }

        /// <summary>
        /// When this unit is a sub-master, copies its station number into the first composition row
        /// of sub-master type and stops there. The assignment changes the list element itself,
        /// because the row type is a class. Other station kinds leave the list untouched.
        /// </summary>
        private void UpdateNetCompositionStationNo()
        {
            if (CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind)
            {
                foreach (ST_PARAM_NETCCOMPOSITION param in m_stMsfParam.stNexusCompositionList)
                {
                    if (CCIENexus_NetStationType.SubMaster == param.dwStationType)
                    {
                        param.dwStNo = m_stMsfParam.dwStationNo;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Asks the configuration proxy to validate the picture size and version. When it reports
        /// 1, the user is told, the bytes and version are discarded and the control is marked
        /// modified.
        /// </summary>
        private void CheckConfigDataVersion()
        {
            uint dwError = 0;
            new CCLinkIENexusUnitConfigProxy().CheckVersionForConfigData((uint)m_PictureData.Count, m_stMsfParam.dwConfigDataVersion, ref dwError);

            if (1 == dwError)
            {
                string szCaption = StringResource.Instance.GetString(GXW3StringID.GXSID_PLCEDITOR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXSID_ERR_40350_53), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_PictureData.Clear();
                m_stMsfParam.dwConfigDataVersion = 0;
                Modified = true;
            }
        }

        /// <param name="stParam1">比較対象1</param>
        /// <param name="stParam2">比較対象2</param>
        /// <returns>比較結果　true:上書き対象　false:上書き対象外</returns>
        private bool IsOverwrite(ST_CCIE_NEXUS_MSF_PARAM stParam1, ST_CCIE_NEXUS_MSF_PARAM stParam2, List<byte> ucConfigData1, List<byte> ucConfigData2)
        {
            // Returns true at the first difference among connection setting, input-point-start
            // flag and picture bytes; composition lists and other fields are not compared.
            if (stParam1.bConnectionSystemSet != stParam2.bConnectionSystemSet)
            {
                return true;
            }
            if (stParam1.bInputPointStart != stParam2.bInputPointStart)
            {
                return true;
            }
            if (!CompareConfigData(ref ucConfigData1, ref ucConfigData2))
            {
                return true;
            }

            return false;
        }

        /// <param name="ucConfigData1">比較対象1</param>
        /// <param name="ucConfigData2">比較対象2</param>
        /// <returns>比較結果　true:一致　false:不一致</returns>
        private bool CompareConfigData(ref List<byte> ucConfigData1, ref List<byte> ucConfigData2)
        {
            // Two nulls count as equal and one null as unequal; after that, the counts and then
            // each byte must match, so {1,2} and {1,3} differ at index 1.
            if ((null == ucConfigData1) && (null == ucConfigData2))
            {
                return true;
            }

            if ((null == ucConfigData1) || (null == ucConfigData2))
            {
                return false;
            }

            if (ucConfigData1.Count != ucConfigData2.Count)
            {
                return false;
            }

            for (int i = 0, iMax = ucConfigData1.Count; i < iMax; i++)
            {
                if (ucConfigData1[i] != ucConfigData2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Wraps one before and one after value in single-item lists and tags the entry with the
        /// data type as its Row, which RestoreEditOperation switches on. Values are held as object:
        /// value types are boxed, and lists are held by reference.
        /// </summary>
        private EdittingData CreateEdittingData(object before, object after, DefEdittingDataType edittingDataType)
        {
            EdittingData edtEdittingData = new EdittingData();
            edtEdittingData.BeforeListData = new List<object>();
            edtEdittingData.AfterListData = new List<object>();
            edtEdittingData.BeforeListData.Add(before);
            edtEdittingData.AfterListData.Add(after);
            edtEdittingData.Row = (int)edittingDataType;

            return edtEdittingData;
        }

        /// <summary>
        /// Calls OperateElement with 0 to copy this entry into the editing directory. It then
        /// writes the composition, TSN and slice I/O lists in that order, stopping at the first
        /// failure. It finishes with OperateElement 1 when all writes succeeded and 2 when one
        /// failed. Only a failed initial copy returns false; a failed list write still returns
        /// true.
        /// </summary>
        private bool CheckAndRegistEditValue()
        {
            // 自エントリを編集ディレクトリ中に複写及び保留する
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            //エントリ元データの設定
            uint dwRet = m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref m_stMsfParam.stNexusCompositionList);

            if (dwRet == ParamErr.Success)
            {
                dwRet = m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting_Unit, ref m_stMsfParam.stTSNCompositionUnitList);
            }

            if (dwRet == ParamErr.Success)
            {
                dwRet = m_EntityAccessor.SetEditingValue_NetCComposition_SliceIOExUnit(NID.MNET_Composition_Setting_SliceIO_ExUnit, ref m_stMsfParam.stSliceIOExUnitList);
            }

            if (dwRet == ParamErr.Success)
            {
                // 保留に成功した場合
                EntityAccessor.OperateElement(1, m_llElementID, m_szChildElementName, false);
            }
            else
            {
                // 保留しない場合
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
            }

            return true;
        }

        /// <summary>
        /// Starts from a new parameter object, sets the config mode from m_iPattern, then fills it
        /// in four stages. The first failing stage makes the whole load fail, and the out value
        /// then holds only what had been read so far.
        /// </summary>
        private bool GetEntityData(out ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            stMsfParam = new ST_CCIE_NEXUS_MSF_PARAM();
            
            if (1 == m_iPattern)
            {
                stMsfParam.dwConfigMode = (int)DefConfigMode.EXTERNAL_FX_SERIES;                
            }
            else
            {
                stMsfParam.dwConfigMode = (int)DefConfigMode.EXTERNAL_QNX_SERIES;
            }

            // 以下、ひとつでも取得できなかったらエラー
            if (!GetEntityData_CommonHead(ref stMsfParam))
            {
                return false;
            }
            if (!GetEntityData_UnitSetInfo(ref stMsfParam))
            {
                return false;
            }
            if (!GetEntityData_InterfaceInfo(ref stMsfParam))
            {
                return false;
            }
            if (!GetEntityData_NetworkInfo(ref stMsfParam))
            {
                return false;
            }
            return true;
        }

        private bool GetEntityData_CommonHead(ref ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            // Takes the code page from the string resources; this stage cannot fail.
            stMsfParam.iCodePage = StringResource.Instance.GetCodePageForMSF();

            return true;
        }

        /// <summary>
        /// Reads occupation, base and slot values from the entity, failing on the first value that
        /// cannot be read. The XY number comes from GetIONoFromEntity and the name from the
        /// accessor, and neither can fail here.
        /// </summary>
        private bool GetEntityData_UnitSetInfo(ref ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            //スロットオプション設定（コンボボックスオブジェクトのリストアイテム番号）
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.IOL_OccupationSlotCount, ref stMsfParam.dwOccupationSlotCount) != ParamErr.Success)
            {
                return false;
            }

            //スロットオプション設定（値）
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.IOL_OccupationPoint, ref stMsfParam.dwOccupationPoint) != ParamErr.Success)
            {
                return false;
            }

            //ベース番号(IOLベース0)
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.IOL_BaseNo, ref stMsfParam.dwBaseNo) != ParamErr.Success)
            {
                return false;
            }

            //割り当て指定する/しない（コンボボックスオブジェクトのリストアイテム番号）
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.IOL_SlotPosition, ref stMsfParam.dwSlotPosition) != ParamErr.Success)
            {
                return false;
            }

            //IO番号取得/設定
            GetIONoFromEntity(out stMsfParam.dwXYNo);

            //ユニット名
            stMsfParam.sName = this.m_EntityAccessor.GetUnitName();

            return true;
        }

        /// <summary>
        /// Gives INVALID_IOLADDRESS when the unit is not system mounted, otherwise the accessor's
        /// I/O number; it returns true in both cases.
        /// </summary>
        private bool GetIONoFromEntity(out uint dwIOLAddress)
        {
            //制御PCだった場合(入出力配置設定()
            if (!this.m_EntityAccessor.GetSystemMounting())
            {
                dwIOLAddress = INVALID_IOLADDRESS;
            }
            else
            {
                dwIOLAddress = this.m_EntityAccessor.GetIONo();
            }

            return true;
        }

        /// <summary>
        /// Reads station, address, mode, cycle, speed, TSN, sync, link-point, class A and shift
        /// settings one after another. Any failed read returns false and leaves the later fields at
        /// their initial values.
        /// </summary>
        private bool GetEntityData_InterfaceInfo(ref ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            //「局情報」の取得
            //マスター局の設定
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_StationKind, ref stMsfParam.dwStationKind) != ParamErr.Success)
            {
                return false;
            }

            //ネットワークNo
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_NetworkNo, ref stMsfParam.dwNetworkNo) != ParamErr.Success)
            {
                return false;
            }

            //局番
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_StationNo, ref stMsfParam.dwStationNo) != ParamErr.Success)
            {
                return false;
            }

            //IPアドレス(サブマスター)
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Port1_IpAddress, ref stMsfParam.dwIPAddress) != ParamErr.Success)
            {
                return false;
            }

            //サブネットマスク(サブマスター)
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Port1_SubnetMask, ref stMsfParam.dwSubnetMask) != ParamErr.Success)
            {
                return false;
            }

            //ゲートウエイ設定(サブマスター)
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Port1_DefaultGateway, ref stMsfParam.dwDefaultGateway) != ParamErr.Success)
            {
                return false;
            }

            //パラメータ設定選択
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_SubMasterSetting, ref stMsfParam.dwParameterSelect) != ParamErr.Success)
            {
                return false;
            }

            //接続機器の設定
            if (this.m_EntityAccessor.GetEditingValue_Boolean(NID.MNET_ConnectionSystemSet, ref stMsfParam.bConnectionSystemSet) != ParamErr.Success)
            {
                return false;
            }

            //通信モード
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Communicate_mode, ref stMsfParam.dwMode) != ParamErr.Success)
            {
                return false;
            }

            //ユニット動作設定
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_UnitActionMode, ref stMsfParam.dwUnitMode) != ParamErr.Success)
            {
                return false;
            }

            //伝送周期制御
            if (this.m_EntityAccessor.GetEditingValue_Boolean(NID.MNET_CommunicationCycle_CycleMode, ref m_stMsfParam.bOneMicroSecond) != ParamErr.Success)
            {
                return false;
            }

            //伝送周期設定
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_CycleSystem, ref stMsfParam.dwIntervalSelect) != ParamErr.Success)
            {
                return false;
            }
            //周期時間値の取得
            double dbValue = 0;
            if (this.m_EntityAccessor.GetEditingValue_TimeSpan(NID.MNET_CommunicationCycle_CycleFree, ref dbValue) != ParamErr.Success)
            {
                return false;
            }
            // Entity time spans are scaled by 0.01 and truncated, so 12345 becomes 123 and 99
            // becomes 0.
            double dbSrcUnit = 0.01; // CCIEエディタの拡大率
            stMsfParam.dwIntervalValue = ConvertTimeSpanToUInt(dbValue, dbSrcUnit);

            //システム予約時間
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_SystemTime, ref stMsfParam.dwReserveTime) != ParamErr.Success)
            {
                return false;
            }

            //時間の取得(周期時間(CCIE専用))
            double dbTimeCCIE = 0;
            if (this.m_EntityAccessor.GetEditingValue_TimeSpan(NID.MNET_CommunicationCycle_CCIE, ref dbTimeCCIE) != ParamErr.Success)
            {
                return false;
            }
            dbSrcUnit = 0.01; // CCIEエディタの拡大率
            stMsfParam.dwCyclicTime = ConvertTimeSpanToUInt(dbTimeCCIE, dbSrcUnit);

            //低速・中速間隔一律設定値取得
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_MultiMidSpeed, ref stMsfParam.dwMultiCyclicMiddle) != ParamErr.Success)
            {
                return false;
            }
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_MultiLowSpeed, ref stMsfParam.dwMultiCyclicLow) != ParamErr.Success)
            {
                return false;
            }

            // 通信速度
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_TransmissionSpeed, ref stMsfParam.dwTransmissionSpeed) != ParamErr.Success)
            {
                return false;
            }

            //入力点数先頭に配置を常にTrueとする
            stMsfParam.bInputPointStart = true;

            // TSN設定
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_TSN_HUB_Setting, ref stMsfParam.dwTsnHubSetting) != ParamErr.Success)
            {
                return false;
            }

            // ユニット設定-オン/オフ
            if (1 != m_iPattern)
            {
                // Unit synchronisation is read only for patterns other than 1; under pattern 1
                // bUnitSynchro keeps its initial value.
                if (!m_EntityAccessor.GetUnitSynchro(ref stMsfParam.bUnitSynchro))
                {
                    return false;
                }
            }

            // 時刻同期方式
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_SyncTime_Method, ref stMsfParam.dwCertificationClass) != ParamErr.Success)
            {
                return false;
            }

            // LWLB（入力-出力間）
            if (this.m_EntityAccessor.GetEditingValue_Boolean(NID.MNET_LinkPointExtend, ref stMsfParam.bLBLWSetting) != ParamErr.Success)
            {
                return false;
            }

            // ClassA周期送信サイズ残量設定
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            // Support for the class A send size is checked per unit type, as in InitializeControl;
            // unsupported types skip this read.
            if (!parameterDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }
            if (parameterDataAccessor.IsSupportCyclicTransmissionDispersionSetting(m_szUnitType))
            {
                if (ParamErr.Success != m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_ClassA_SendMaxSizeSetting, ref stMsfParam.dwClassASendMaxSizeSetting))
                {
                    return false;
                }
            }
            
            // マスター局シフト設定
            if (this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_MasterStationShiftSettingData, ref stMsfParam.dwMasterStationShift) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each list is created empty before the accessor fills it by reference; all three reads
        /// must succeed for the load to succeed.
        /// </summary>
        private bool GetEntityData_NetworkInfo(ref ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            stMsfParam.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
            if (this.m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stMsfParam.stNexusCompositionList) != ParamErr.Success)
            {
                return false;
            }

            // TSN設定
            stMsfParam.stTSNCompositionUnitList = new List<ST_PARAM_NETCCOMPOSITION>();
            if (this.m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting_Unit, ref stMsfParam.stTSNCompositionUnitList) != ParamErr.Success)
            {
                return false;
            }

            // アドバンスト設定
            stMsfParam.stSliceIOExUnitList = new List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT>();
            if (this.m_EntityAccessor.GetEditingValue_NetCComposition_SliceIOExUnit(NID.MNET_Composition_Setting_SliceIO_ExUnit, ref stMsfParam.stSliceIOExUnitList) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both outputs are assigned before the read, so even a failed read leaves them set.
        /// </summary>
        private bool GetPictureData(out List<byte> pictureDataList, out uint dwPictureDataVersion)
        {
            pictureDataList = new List<byte>();
            dwPictureDataVersion = 0;
            if (this.m_EntityAccessor.GetEditingValue_PictureData(NID.MNET_PictureData, ref pictureDataList, ref dwPictureDataVersion) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the unit type's default window-info rows into composition rows field by field,
        /// including link device settings and nested PDO mappings with their entries. The rows are
        /// appended to the given list. For a sub-master unit, the sub-master row gets this unit's
        /// station number in place of the default. Fails without adding rows when the accessor
        /// cannot connect or cannot supply defaults.
        /// </summary>
        private bool GetDefaultParameter_NexusComposition(ref List<ST_PARAM_NETCCOMPOSITION> stNexusCompsitionList)
        {
            // パラメータ
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            if (!parameterDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            List<ST_PARAM_WNDINFO_NETCCOMPOSITION> nexusCompositionList = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION>();
            if (!parameterDataAccessor.GetDefaultParameter_NetCComposition(m_szUnitType, out nexusCompositionList))
            {
                return false;
            }

            foreach (ST_PARAM_WNDINFO_NETCCOMPOSITION paramWndInfo in nexusCompositionList)
            {
                ST_PARAM_WNDINFO_NETCCOMPOSITION stParamWndInfo = paramWndInfo;
                ST_PARAM_NETCCOMPOSITION param = new ST_PARAM_NETCCOMPOSITION();
                // Example: own station kind sub-master with station 3, so a sub-master default row
                // gets dwStNo 3 while every other row keeps its default number.
                if (CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind && CCIENexus_NetStationType.SubMaster == stParamWndInfo.dwStationType)
                {
                    param.dwStNo = m_stMsfParam.dwStationNo;
                }
                else
                {
                    param.dwStNo = stParamWndInfo.dwStNo;
                }
                param.dwStationType = stParamWndInfo.dwStationType;
                param.dwOccupationCnt = stParamWndInfo.dwOccupationCnt;
                param.dwShareGroup = stParamWndInfo.dwShareGroup;
                param.dwReserveSt = stParamWndInfo.dwReserveSt;
                param.dwErrInvalidSt = stParamWndInfo.dwErrInvalidSt;
                param.dwSystemSwitching = stParamWndInfo.dwSystemSwitching;
                param.dwPairing = stParamWndInfo.dwPairing;
                param.dwSyncSetting = stParamWndInfo.dwSyncSetting;
                param.szUnitName = stParamWndInfo.szUnitName;
                param.szComment = stParamWndInfo.szComment;
                param.dwLW1Address = stParamWndInfo.dwLW1Address;
                param.dwLW1Point = stParamWndInfo.dwLW1Point;
                param.dwLB1Address = stParamWndInfo.dwLB1Address;
                param.dwLB1Point = stParamWndInfo.dwLB1Point;
                param.dwLW2Address = stParamWndInfo.dwLW2Address;
                param.dwLW2Point = stParamWndInfo.dwLW2Point;
                param.dwLB2Address = stParamWndInfo.dwLB2Address;
                param.dwLB2Point = stParamWndInfo.dwLB2Point;
                param.dwLocalLY1Address = stParamWndInfo.dwLocalLY1Address;
                param.dwLocalLY1Point = stParamWndInfo.dwLocalLY1Point;
                param.dwMasterRcvLX1Address = stParamWndInfo.dwMasterRcvLX1Address;
                param.dwLocalLX1Address = stParamWndInfo.dwLocalLX1Address;
                param.dwLX1Point = stParamWndInfo.dwLX1Point;
                param.dwMasterSndLY1Address = stParamWndInfo.dwMasterSndLY1Address;
                param.dwLocalLY2Address = stParamWndInfo.dwLocalLY2Address;
                param.dwLocalLY2Point = stParamWndInfo.dwLocalLY2Point;
                param.dwMasterRcvLX2Address = stParamWndInfo.dwMasterRcvLX2Address;
                param.dwLocalLX2Address = stParamWndInfo.dwLocalLX2Address;
                param.dwLX2Point = stParamWndInfo.dwLX2Point;
                param.dwMasterSndLY2Address = stParamWndInfo.dwMasterSndLY2Address;
                param.dwRWwAddress = stParamWndInfo.dwRWwAddress;
                param.dwRWwPoint = stParamWndInfo.dwRWwPoint;
                param.dwRWrAddress = stParamWndInfo.dwRWrAddress;
                param.dwRWrPoint = stParamWndInfo.dwRWrPoint;
                param.dwLocalRYAddress = stParamWndInfo.dwLocalRYAddress;
                param.dwLocalRYPoint = stParamWndInfo.dwLocalRYPoint;
                param.dwMasterRcvRXAddress = stParamWndInfo.dwMasterRcvRXAddress;
                param.dwLocalRXAddress = stParamWndInfo.dwLocalRXAddress;
                param.dwRXPoint = stParamWndInfo.dwRXPoint;
                param.dwMasterSndRYAddress = stParamWndInfo.dwMasterSndRYAddress;
                param.dwMountNo = stParamWndInfo.dwMountNo;
                param.dwMotionMaster = stParamWndInfo.dwMotionMaster;
                param.dwSlaveParamDelivery = stParamWndInfo.dwSlaveParamDelivery;
                param.dwPDOMappingCount = stParamWndInfo.dwPDOMappingCount;
                param.dwIPAddress = stParamWndInfo.dwIPAddress;
                param.dwSubnetMask = stParamWndInfo.dwSubnetMask;
                param.dwDefaultGateway = stParamWndInfo.dwDefaultGateway;
                param.dwCommunicationCycle = stParamWndInfo.dwCommunicationCycle;
                param.dwStationFixedMode = stParamWndInfo.dwStationFixedMode;
                param.dwStationFixedModeValue = stParamWndInfo.dwStationFixedModeValue;
                param.dwFrameCycle = stParamWndInfo.dwFrameCycle;
                // リンク周期設定
                param.stLinkDevSetting.stRXDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stRXDevice.dwDevPoint;
                param.stLinkDevSetting.stRXDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stRXDevice.dwTopDevNo;
                param.stLinkDevSetting.stRYDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stRYDevice.dwDevPoint;
                param.stLinkDevSetting.stRYDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stRYDevice.dwTopDevNo;
                param.stLinkDevSetting.stRWrDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stRWrDevice.dwDevPoint;
                param.stLinkDevSetting.stRWrDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stRWrDevice.dwTopDevNo;
                param.stLinkDevSetting.stRWwDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stRWwDevice.dwDevPoint;
                param.stLinkDevSetting.stRWwDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stRWwDevice.dwTopDevNo;
                param.stLinkDevSetting.stLBDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stLBDevice.dwDevPoint;
                param.stLinkDevSetting.stLBDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stLBDevice.dwTopDevNo;
                param.stLinkDevSetting.stLWDevice.dwDevPoint = stParamWndInfo.stLinkDevSetting.stLWDevice.dwDevPoint;
                param.stLinkDevSetting.stLWDevice.dwTopDevNo = stParamWndInfo.stLinkDevSetting.stLWDevice.dwTopDevNo;
                // Q互換通信用の先頭デバイス番号
                param.dwSendBitAddress = stParamWndInfo.dwSendBitAddress;
                param.dwSendWordAddress = stParamWndInfo.dwSendWordAddress;
                param.dwRecvBitAddress = stParamWndInfo.dwRecvBitAddress;
                param.dwRecvWordAddress = stParamWndInfo.dwRecvWordAddress;
                param.dwLinkRelayAddress = stParamWndInfo.dwLinkRelayAddress;
                param.dwLinkRegisterAddress = stParamWndInfo.dwLinkRegisterAddress;
                param.dwStsWAddress = stParamWndInfo.dwStsWAddress;
                // PDO mappings and their entries are rebuilt one by one into newly created
                // objects.
                foreach (ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING pdoInfo in stParamWndInfo.stPDOMapping)
                {
                    ST_PARAM_NETCOMPOSITION_PDOMAPPING map = new ST_PARAM_NETCOMPOSITION_PDOMAPPING();
                    map.ucAxisID = pdoInfo.ucAxisID;
                    map.wPDOConfig = pdoInfo.wPDOConfig;
                    map.wPDOMapping = pdoInfo.wPDOMapping;
                    map.wMemoryAddress = pdoInfo.wMemoryAddress;
                    map.ucDataCount = pdoInfo.ucDataCount;
                    foreach (ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY entry in pdoInfo.stMappingEntry)
                    {
                        ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY stMappintEntry = new ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY();
                        stMappintEntry.ucDataType = entry.ucDataType;
                        stMappintEntry.ucSubIndex = entry.ucSubIndex;
                        stMappintEntry.wIndex = entry.wIndex;
                        map.stMappingEntry.Add(stMappintEntry);
                    }
                    param.stPDOMapping.Add(map);
                }
                stNexusCompsitionList.Add(param);
            }
            return true;
        }

        /// <summary>
        /// 取得結果をエンティティに設定する
        /// </summary>
        private bool SetEntityData(ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            // Only network information is written here; the picture bytes are written separately
            // by SetData.
            if (!SetData_CCIENetworkInfo(stMsfParam))
            {
                //設定失敗
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the slave count as composition rows minus one, so 4 rows give 3. It then writes
        /// the composition, TSN and slice I/O lists, stopping at the first failed write.
        /// </summary>
        private bool SetData_CCIENetworkInfo(ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            // スレーブ局台数設定
            uint MNET_StationKind_SLAVE_COUNT = (uint)(stMsfParam.stNexusCompositionList.Count - 1);
            if (this.m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_TotalSlaveNum, ref MNET_StationKind_SLAVE_COUNT) != ParamErr.Success)
            {
                return false;
            }

            // transitオブジェクトに設定
            if (this.m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stMsfParam.stNexusCompositionList) != ParamErr.Success)
            {
                return false;
            }

            if (this.m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting_Unit, ref stMsfParam.stTSNCompositionUnitList) != ParamErr.Success)
            {
                return false;
            }

            if (this.m_EntityAccessor.SetEditingValue_NetCComposition_SliceIOExUnit(NID.MNET_Composition_Setting_SliceIO_ExUnit, ref stMsfParam.stSliceIOExUnitList) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects a null list, then writes the bytes together with their version in a single call.
        /// </summary>
        private bool SetData(List<byte> pictureDataList, uint dwPictureDataVersion)
        {
            if (null == pictureDataList)
            {
                return false;
            }

            if (this.m_EntityAccessor.SetEditingValue_PictureData(NID.MNET_PictureData, ref pictureDataList, dwPictureDataVersion) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バインド呼び出し
        /// </summary>
        private bool SetDataToElement(ST_CCIE_NEXUS_MSF_PARAM stMsfParam)
        {
            // Fires only when the composition node has a registered listener for the connected
            // element. The payload carries the composition list, the unit type string and the
            // connection setting flag. Without a listener it returns false, and the callers here
            // do not check the result.
            if (m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting))
            {
                ParamEventArgs param =
                    m_EntityAccessor.CreateIntParamData_NetCComposition(stMsfParam.stNexusCompositionList);
                param.String = m_szUnitType;
                param.bParam1 = stMsfParam.bConnectionSystemSet;

                m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting, param);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 安全通信間隔と周期時間取得
        /// </summary>
        private void GetSafetyComIntervalAndCyclicTime(List<uint> dwGetValues)
        {
            // Clears the caller's list, then adds the interval followed by the cyclic time only
            // when the proxy succeeds, so an empty list means no values were obtained.
            dwGetValues.Clear();

            uint dwSafetyComInterval = 0;
            uint dwSafetyComCyclicTime = 0;
            if (new CCLinkIENexusUnitConfigProxy().GetCCIETSNLinkIntervalAndCyclicTime(m_stMsfParam, m_PictureData, ref dwSafetyComInterval, ref dwSafetyComCyclicTime))
            {
                dwGetValues.Add(dwSafetyComInterval);
                dwGetValues.Add(dwSafetyComCyclicTime);
            }
            return;
        }

        /// <summary>
        /// TSN設定
        /// </summary>
        public void UpdatedMNET_TSN_HUB_Setting(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (intPatamUI != null)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwTsnHubSetting);
            }
        }

        /// <summary>
        /// 同時取り込み時間補正方式を取得する
        /// </summary>
        /// <param name="args">パラメータのイベント引数</param>
        /// <returns>なし</returns>
        public void UpdatedMNET_SyncTime_Method(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != intPatamUI)
            {
                // The sync-time method value is stored in dwCertificationClass.
                intPatamUI.GetUInteger(ref m_stMsfParam.dwCertificationClass);
            }
        }

        /// <summary>
        /// 低速・中速間隔一律設定値（低速を設定する）
        /// </summary>
        private void UpdatedMNET_CommunicationCycle_MultiLowSpeed(ParamEventArgs args)
        {
            // 最新情報を取得する
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != intPatamUI)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwMultiCyclicLow);
            }
        }

        /// <summary>
        /// 低速・中速間隔一律設定値（中速を設定する）
        /// </summary>
        private void UpdatedMNET_CommunicationCycle_MultiMidSpeed(ParamEventArgs args)
        {
            // 最新情報を取得する
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != intPatamUI)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwMultiCyclicMiddle);
            }
        }

        /// <summary>
        /// LWLB（入力-出力間）を最新情報に更新する
        /// </summary>
        private void UpdatedMNET_LinkPointExtend(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool intPatamUI = args.IntParam as CGCParam_IntermediateParam_Bool;
            // Default status is taken before the flag changes, because DefaultNexusCompo depends
            // on bLBLWSetting. A list that matched the old defaults is replaced with the defaults
            // for the new flag, so an untouched composition follows the setting; an edited list is
            // kept.
            bool isDefault = IsDefaultValue();
            if (null != intPatamUI)
            {
                intPatamUI.GetCondition(ref m_stMsfParam.bLBLWSetting);
            }

            if (isDefault)
            {
                m_stMsfParam.stNexusCompositionList = DefaultNexusCompo;
                Modified = true;
            }
        }

        /// <summary>
        /// ClassA周期送信サイズ残量設定を更新する
        /// </summary>
        /// <param name="args">パラメータのイベント引数</param>
        public void UpdatedMNET_ClassASendMaxSizeSetting(ParamEventArgs args)
        {
            // Registered only for unit types that support the class A send size setting.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != intPatamUI)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwClassASendMaxSizeSetting);
            }
        }

        /// <summary>
        /// マスター局設定領域を更新する
        /// </summary>
        /// <param name="args">パラメータのイベント引数</param>
        private void UpdatedMNET_MasterStationShiftSetting(ParamEventArgs args)
        {
            // Stores the master station shift value handed to the dialog with the working copy.
            CGCParam_IntermediateParam_UInteger intPatamUI = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != intPatamUI)
            {
                intPatamUI.GetUInteger(ref m_stMsfParam.dwMasterStationShift);
            }
        }

        #endregion

        #region enum
        /// <summary>
        /// Stored as int in dwConfigMode; EXTERNAL_FX_SERIES is set explicitly to 6, so no member
        /// of this enum has the value 5.
        /// </summary>
        enum DefConfigMode
        {
            BUILTIN,
            EXTERNAL,
            BUILTIN_QNX_SERIES,
            EXTERNAL_QNX_SERIES,
            EXTERNAL_QNX_SERIES_Q_COMPATIBLE,
            EXTERNAL_FX_SERIES = 6,
        }
        
        /// <summary>
        /// Row tags for undo entries, numbered 0 to 8 in declaration order; StoreEditOperation
        /// records every tag except COMPOSITION_FIELD.
        /// </summary>
        enum DefEdittingDataType
        {
            COMPOSITION_NEXUS = 0,
            COMPOSITION_FIELD,
            BITMAP,
            BITMAP_VERSION,
            STATION_NO,
            CONNECTION_SYSTEM_SET,
            INPUT_POINTSTART,
            TSN_COMPOSITION_UNIT,
            SLICEIO_EXUNIT,
        }

        /// <summary>
        /// Values compared with dwParameterSelect: Master is 0 and Self is 1.
        /// </summary>
        public struct CCIENexus_SubMasterSetting
        {
            public static readonly uint Master = 0;

            public static readonly uint Self = 1;
        }
        #endregion
    }
}
