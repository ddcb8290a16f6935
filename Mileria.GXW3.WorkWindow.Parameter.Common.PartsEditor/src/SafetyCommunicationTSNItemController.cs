/*
 * Manages TSN safety communication settings for one element. After Initialize, BuildItemInfoArray
 * loads the TSN network values and the composition list into the shared m_CCIENPram. Those values
 * come from the entity accessor. Every item object created here is bound to m_CCIENPram, so the
 * UpdatedXxx event handlers that change its fields affect all items. Stored setting records are
 * converted into SafetyCommunicationTSNItemInfo items and back, and copies of the items are passed
 * to a SafetyCommunicationTSNDialog. The composition list may be corrected with derived safety
 * data once, before the dialog first opens. Edited values are written back to the node and checked
 * through the checker accessor.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// TSN安全通信設定アイテムコントローラクラス
    /// </summary>
    public class SafetyCommunicationTSNItemController : SafetyCommunicationItemController, SafetyCommunicationDialog.ICheck
    {
        #region 宣言

        /// <summary>
        /// TSNパラメータデータ
        /// </summary>
        protected ST_CCIE_NEXUS_MSF_PARAM m_CCIENPram;

        /// <summary>
        /// ホストIPアドレスの表示形式
        /// </summary>
        protected BaseNumber m_bnHostIpAddress;

        /// <summary>
        ///convert安全情報を作成するかどうか
        /// </summary>
        protected bool m_bCorrectSafetyInfoForNexusCompositionList = true;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">親ノードのイベント伝達クラス</param>
        public SafetyCommunicationTSNItemController(EventTransfer EventTransferInstance) :
        base(EventTransferInstance)
        {
            // The lists are created here so item objects built before BuildItemInfoArray never see
            // null lists; GetCCIENPram later replaces the composition list.
            m_CCIENPram = new ST_CCIE_NEXUS_MSF_PARAM();
            m_CCIENPram.stConfigDataList = new List<byte>();
            m_CCIENPram.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// 初期化する
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子ノードのエレメント識別子</param>
        /// <param name="wGroupID">グループID</param>
        /// <returns>true：成功、false：失敗</returns>
        public override bool Initialize(ulong llElementID, string szChildElementName, ushort wGroupID)
        {
            // The base initialization must succeed first; every later step relies on the entity
            // accessor and element ID it provides.
            if (!base.Initialize(llElementID, szChildElementName, wGroupID))
            {
                return false;
            }

            string unitName = m_EntityAccessor.GetUnitName();
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();
            // A failed connection makes Initialize fail even though the base initialization
            // succeeded.
            if (!parameterDataAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }
            // The motion-unit flag is stored in m_stWndInfo, which is later given to the dialog
            // and to every item object.
            m_stWndInfo.bMotionUnit = parameterDataAccessor.IsMotionUnit(unitName);

            return true;
        }

        /// <summary>
        /// 各機器アイテムクラスが使う情報を作成する
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        public override bool BuildItemInfoArray()
        {
            // TSN
            if (!base.BuildItemInfoArray())
            {
                // The order matters: the base builds the common data first, then the combo text is
                // rebuilt, then the TSN values and the network parameters are read into
                // m_CCIENPram.
                return false;
            }

            //「TSN通信相手」表示用の文字列を作成する
            m_stWndInfo.ResetTSNCommunicationDestinationComboBox();

            //TSN安全通信設定値を取得する
            if (!GetTSNParam())
            {
                // The transmission speed and mode are read before GetCCIENPram, and a failure here
                // skips that call entirely.
                return false;
            }

            //TSNのパラメータを取得する
            if (!GetCCIENPram(ref m_CCIENPram))
            {
                // The composition list is re-read by default here, which replaces whatever list
                // m_CCIENPram held before.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 自局ネットワークNoが更新された
        /// </summary>
        /// <param name="dwOwnNetworkNo">自局ネットワークNo</param>
        /// <param name="bToBeModified">編集値を変更するかどうか</param>
        public override void UpdateOwnNetworkNo(uint dwOwnNetworkNo, bool bToBeModified)
        {
            // The shared parameter is updated first, so every item bound to m_CCIENPram sees the
            // new own network number.
            m_CCIENPram.dwNetworkNo = dwOwnNetworkNo;

            foreach (SafetyCommunicationItemInfo itemInfo in m_EdittingData)
            {
                string str = string.Empty;
                SafetyCommunicationTSNItemInfo cclienexusItemInfo = itemInfo as SafetyCommunicationTSNItemInfo;

                // Each item's communication target text is compared with the string resource
                // STR_53598; only matching items get their network number replaced.
                cclienexusItemInfo.GetCommunicationTarget(ref str);
                //通信相手が自局の場合、ネットワークNoも更新する
                if (StringResource.Instance.GetString(GXW3StringID.STR_53598) == str)
                {
                    cclienexusItemInfo.SetNetworksNo(dwOwnNetworkNo.ToString());

                    // The item's network number changes even when bToBeModified is false; the flag
                    // only decides whether the controller is marked as modified.
                    if (bToBeModified)
                    {
                        m_bModified = true;
                    }
                }
            }
        }

        /// <summary>
        /// IPアドレスの入力形式を「10進」に切り替えられた
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            //ホストIPアドレスの表示形式が「10進」に切り替わった
            m_bnHostIpAddress = BaseNumber.Decimal;
        }

        /// <summary>
        /// IPアドレスの入力形式を「16進」に切り替えられた
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            //ホストIPアドレスの表示形式が「16進」に切り替わった
            m_bnHostIpAddress = BaseNumber.Hex;
        }

        /// <summary>
        /// ホストIPアドレスのチェック
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedIPAddress(Common.ParamEventArgs args)
        {
            // Only text intermediate parameters are handled; any other parameter type leaves the
            // stored IP address unchanged.
            CGCParam_IntermediateParam_Text intParam = args.IntParam as CGCParam_IntermediateParam_Text;

            if (null != intParam)
            {
                //ホストIPアドレスをバイナリ値に変換してパラメータデータに保持する
                string tmpStr = "";
                intParam.GetText(ref tmpStr);

                //10進と16進でイコールで判定できるようにする（CCIE）
                if ("192 . 168 .   3 . 253".Equals(tmpStr))
                {
                    // This exact literal is always parsed as decimal, whatever display base is
                    // current, so it gives the same binary value in both modes.
                    m_CCIENPram.dwIPAddress  = Common.IPAddress.ToValue("192 . 168 .   3 . 253", BaseNumber.Decimal);
                }
                else
                {
                    // Any other text is parsed in the base last chosen by OnInputIPAddrHexType10
                    // or OnInputIPAddrHexType16.
                    m_CCIENPram.dwIPAddress = Common.IPAddress.ToValue(tmpStr, m_bnHostIpAddress);
                }
            }
        }

        /// <summary>
        /// ホスト局局番のチェック
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedStationNo(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;

            if (null != intParam)
            {
                // The value is written straight into the shared parameter field, so items bound to
                // m_CCIENPram see the new host station number at once.
                intParam.GetUInteger(ref m_CCIENPram.dwStationNo);
            }
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// CCIEパラメータの取得
        /// </summary>
        /// <param name="stCCIEN">CCIEパラメータデータ</param>
        /// <param name="bGetNetCompoList">リモートIO構成リストを取得するかどうか</param>
        /// <returns>true：成功、false：失敗</returns>
        private bool GetCCIENPram(ref ST_CCIE_NEXUS_MSF_PARAM stCCIEN,
                                         bool bGetNetCompoList = true)
        {
            // Each accessor call returns 0 on success. The first failure returns false, and fields
            // read before it keep their new values.
            if (m_EntityAccessor.GetEditingValue_UInteger(5003, ref stCCIEN.dwStationKind) != 0)
            {
                return false;
            }

            if (m_EntityAccessor.GetEditingValue_UInteger(5004, ref stCCIEN.dwNetworkNo) != 0)
            {
                return false;
            }

            // The IP address and station number are read into m_CCIENPram itself rather than
            // through the stCCIEN parameter.
            if (m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Port1_IpAddress, ref m_CCIENPram.dwIPAddress) != 0)
            {
                return false;
            }

            if (m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_StationNo, ref m_CCIENPram.dwStationNo) != 0)
            {
                return false;
            }

            if (bGetNetCompoList)
            {
                // A fresh list is handed to the reader, so entries from an earlier read are not
                // kept. When bGetNetCompoList is false, the existing list stays as it is.
                stCCIEN.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
                if (m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stCCIEN.stNexusCompositionList) != 0)
                {
                    return false;
                }
            }

            return true;
        }
    
        /// <summary>
        /// コントローラに保持している安全通信設定の編集値をPCEに通知する
        /// </summary>
        /// <param name="EdittingDataList">編集値リスト</param>
        /// <returns>true：成功、false：失敗</returns>
        protected override bool RegistNodeEdittingValue(List<SafetyCommunicationItemInfo> EdittingDataList)
        {
            // A node ID of 0 means there is nothing to register, and this is reported as success.
            if (0 == this.NodeID)
            {
                return true;
            }

            List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> SafetyCommunicationList = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
            // The items are turned back into setting records here, including the connection counts
            // computed by GetSafetyConnectionNum.
            ConvertSafetyCommunicationItemInfo(ref SafetyCommunicationList, EdittingDataList);

            // The settings are stored together with m_RemoteIOSettingList; the composition list is
            // written only when this call succeeds.
            if (m_EntityAccessor.SetEditingValue_SafetyCommunicationSetting(this.NodeID, ref SafetyCommunicationList, ref m_RemoteIOSettingList) != 0)
            {
                return false;
            }

            // The composition list, possibly corrected in PreShowSafetyCommunicationDialog, is
            // written back after the settings.
            if (m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref m_CCIENPram.stNexusCompositionList) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 各機器アイテムクラスはSafetyCommunicationDialogクラスを表示する前の準備を行う
        /// </summary>
        /// <param name="dialog">SafetyCommunicationDialogクラスのインスタンス</param>
        /// <returns>true：成功、false：失敗</returns>
        protected override bool PreShowSafetyCommunicationDialog(out SafetyCommunicationDialog dialog)
        {
            // コピーアイテムを作成する
            List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
            // The dialog receives new item objects, not the ones in m_EdittingData. The copies
            // still share m_CCIENPram and the other bound objects.
            CopySafetySafetyCommunicationItemInfo(ref itemInfoList, m_EdittingData);

            //ダイアログを作成する
            dialog = CreateSafetyCommunicationDialog();
            // A null dialog or one that is not a SafetyCommunicationTSNDialog aborts the
            // preparation. The out parameter is still set to whatever the factory returned.
            if (null == dialog)
            {
                return false;
            }

            SafetyCommunicationTSNDialog SafetyCommunicationTSNdialog = dialog as SafetyCommunicationTSNDialog;
            if (null == SafetyCommunicationTSNdialog)
            {
                return false;
            }

            uint hostStationNo = 0;
            uint stationType = 0;

            // The correction below runs at most once. The flag is cleared after an attempt and
            // also by UpdatedSafetyCommunicationSetting.
            if (m_bCorrectSafetyInfoForNexusCompositionList)
            {
                bool bLocalFind = false;
                foreach (ST_PARAM_NETCCOMPOSITION item in m_CCIENPram.stNexusCompositionList)
                {
                    // Only Local entries are checked. If any Local entry already reports TSN
                    // safety, the correction is skipped.
                    if (CCIENexus_NetStationType.Local == item.dwStationType)
                    {
                        bLocalFind = true;
                        if (item.IsTSNSafety())
                        {
                            m_bCorrectSafetyInfoForNexusCompositionList = false;
                            break;
                        }
                    }
                }

                // With no Local entry in the list, no correction is attempted.
                if (!bLocalFind)
                {
                    // ローカルの設定なし
                    m_bCorrectSafetyInfoForNexusCompositionList = false;
                }

                if (m_bCorrectSafetyInfoForNexusCompositionList)
                {
                    // Convert情報がないためConvert情報取得
                    ST_CCIE_NEXUS_MSF_PARAM convertParameter = new ST_CCIE_NEXUS_MSF_PARAM();
                    convertParameter.sName = string.Empty;
                    convertParameter.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

                    // CCIEパラメータ
                    foreach (ST_PARAM_NETCCOMPOSITION item in m_CCIENPram.stNexusCompositionList)
                    {
                        // The current composition entries are copied into a separate parameter
                        // object that serves as input to the derivation.
                        convertParameter.stNexusCompositionList.Add(item);
                    }

                    // CPU種別
                    List<byte> PictureData = new List<byte>();
                    uint dwStationNo = 0;
                    // Picture data is read into a local list; if the read fails, the composition
                    // list is left unchanged.
                    if (m_EntityAccessor.GetEditingValue_PictureData(NID.MNET_PictureData,
                                                                       ref PictureData, ref dwStationNo) == 0)
                    {
                        ST_CCIE_NEXUS_MSF_PARAM result = new ST_CCIE_NEXUS_MSF_PARAM();
                        result.sName = string.Empty;
                        result.stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();

                        List<byte> RemoteIOSettingList = new List<byte>();

                        Mileria.GXW3.Dialog.UnitConfig.Managed.CCLinkIENexusUnitConfigProxy configProxy = new Mileria.GXW3.Dialog.UnitConfig.Managed.CCLinkIENexusUnitConfigProxy();
                        // The proxy derives safety members from the composition list and the
                        // picture data. Nothing is copied back unless it reports success.
                        if (configProxy.GetNetCompositionSafetyMembersFromMSFParameter(convertParameter, PictureData, out result, out RemoteIOSettingList, 0UL))
                        {
                            // CCIEパラメータが取得できているとき
                            if (m_CCIENPram.stNexusCompositionList.Count == result.stNexusCompositionList.Count)
                            {
                                // CCIEパラメータのコンポジット数と、convertして取得したパラメータのコンポジット数が一致したとき設定する
                                for (int count = 0; count < result.stNexusCompositionList.Count; count++)
                                {
                                    // Values are copied back by index, which is only done when
                                    // both lists have the same count. Only the safety-related
                                    // fields and the form name are overwritten.
                                    m_CCIENPram.stNexusCompositionList[count].dwSafetyOutputAddress = result.stNexusCompositionList[count].dwSafetyOutputAddress;
                                    m_CCIENPram.stNexusCompositionList[count].dwSafetyInputAddress = result.stNexusCompositionList[count].dwSafetyInputAddress;
                                    m_CCIENPram.stNexusCompositionList[count].ucSafetyProtocolVersion = result.stNexusCompositionList[count].ucSafetyProtocolVersion;
                                    m_CCIENPram.stNexusCompositionList[count].wSDataSize = result.stNexusCompositionList[count].wSDataSize;
                                    m_CCIENPram.stNexusCompositionList[count].wVendorCode = result.stNexusCompositionList[count].wVendorCode;
                                    m_CCIENPram.stNexusCompositionList[count].dwVendorUnitNameCode = result.stNexusCompositionList[count].dwVendorUnitNameCode;
                                    m_CCIENPram.stNexusCompositionList[count].wUnitTechnicalVersion = result.stNexusCompositionList[count].wUnitTechnicalVersion;
                                    m_CCIENPram.stNexusCompositionList[count].szFormName = result.stNexusCompositionList[count].szFormName;
                                }
                            }
                        }
                    }

                    // The flag is cleared whatever the outcome above, so a failed derivation is
                    // not retried when the dialog opens again.
                    m_bCorrectSafetyInfoForNexusCompositionList = false;
                }
            }
            
            // The host station number and station type are only fetched when dwStationKind is 0;
            // otherwise both are passed to the dialog as 0.
            if (m_CCIENPram.dwStationKind == 0)
            {
                List<uint> hostStationNoAndStationKind = new List<uint>();
                // Handlers of this event add values to the list. They are used only when exactly
                // two arrive (host station number first, then station type); any other count
                // leaves both at 0.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.GetHostStationNoAndStationKind, hostStationNoAndStationKind);
                if (2 == hostStationNoAndStationKind.Count)
                {
                    hostStationNo = hostStationNoAndStationKind[0];
                    stationType = hostStationNoAndStationKind[1];
                }
            }

            // The preparation result is whatever SetData returns, after the dialog has received
            // the copied items and all shared parameter objects.
            return SafetyCommunicationTSNdialog.SetData(itemInfoList, m_stWndInfo, m_DeviceRangeList, m_CCIENPram, 
                                                 m_CCIEFPram, m_RemoteIOSettingList, this, 
                                                 m_EntityAccessor.GetUnitName(), hostStationNo, stationType);
        }

        /// <summary>
        /// 各機器アイテムクラスはSafetyCommunicationDialogクラスのインスタンスを取得する
        /// </summary>
        /// <returns>SafetyCommunicationDialogクラスのインスタンス</returns>
        protected override SafetyCommunicationDialog CreateSafetyCommunicationDialog()
        {
            // The TSN dialog type is what PreShowSafetyCommunicationDialog requires; its cast
            // check fails for any other type.
            return new SafetyCommunicationTSNDialog();
        }
        
        /// <summary>
        /// 各機器アイテムクラスは共通コードの安全通信設定値をSafetyCommunicationクラスに使う設定値に変換する
        /// </summary>
        /// <param name="dst">SafetyCommunicationクラスが使う設定値</param>
        /// <param name="src">共通コードの編集値(安全通信設定値)</param>
        protected override void ConvertSafetyCommunicationSetting(ref List<SafetyCommunicationItemInfo> dst, List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> src)
        {
            // dst is cleared first, so it ends up with exactly one item per record in src.
            dst.Clear();
            foreach (ST_PARAM_SAFETYCOMMUNICATION_SETTING SafetyCommunication in src)
            {
                // Each new item is bound to the same window info, device ranges and parameter
                // objects held by this controller.
                SafetyCommunicationTSNItemInfo itemInfo = new SafetyCommunicationTSNItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIENPram, m_CCIEFPram);

                itemInfo.m_wCommunicationTarget = SafetyCommunication.wCommunicationTarget;
                itemInfo.m_dwNetworkNo = SafetyCommunication.dwNetworkNo;
                itemInfo.m_dwStationNo = SafetyCommunication.dwStationNo;
                itemInfo.m_dwIPAddress = SafetyCommunication.dwIPAddress;
                itemInfo.m_wStationType = SafetyCommunication.wStationType;
                itemInfo.m_szUnitName = SafetyCommunication.szUnitName;
                itemInfo.m_wVendorCode = SafetyCommunication.wVendorCode;
                itemInfo.m_dwVendorUnitNameCode = SafetyCommunication.dwVendorUnitNameCode;
                itemInfo.m_wUnitTechnicalVersion = SafetyCommunication.wUnitTechnicalVersion;
                itemInfo.m_wCPUNo = SafetyCommunication.wCPUNo;
                itemInfo.m_wOpenType = SafetyCommunication.wOpenType;
                itemInfo.m_dwTransmissionIntervalMonitoringTime = SafetyCommunication.dwTransmissionIntervalMonitoringTime;
                itemInfo.m_dwSafetyRefreshMonitoringTime = SafetyCommunication.dwSafetyRefreshMonitoringTime;
                itemInfo.m_szCRC = SafetyCommunication.szCRC;

                // 受信ユニットデバイス
                itemInfo.m_stReceiveUnitDevice = CopyDevice(SafetyCommunication.stReceiveUnitDevice);
                itemInfo.m_dwReceivePoint = SafetyCommunication.dwReceivePoint;
                if (uint.MaxValue != SafetyCommunication.stReceiveUnitDevice.dwDevNo)
                {
                    // The end number is derived from start and count: device number 100 with 16
                    // points gives end 100 + 16 - 1 = 115.
                    itemInfo.m_dwReceiveEndIONo = SafetyCommunication.stReceiveUnitDevice.dwDevNo + SafetyCommunication.dwReceivePoint - 1;
                }
                else
                {
                    // A start of uint.MaxValue marks an unset device. The end gets the same
                    // marker, so CheckEmptyValue reports both.
                    itemInfo.m_dwReceiveEndIONo = uint.MaxValue;
                }

                // 送信ユニットデバイス
                itemInfo.m_stSendUnitDevice = CopyDevice(SafetyCommunication.stSendUnitDevice);
                itemInfo.m_dwSendPoint = SafetyCommunication.dwSendPoint;
                if (uint.MaxValue != SafetyCommunication.stSendUnitDevice.dwDevNo)
                {
                    // The send end number is derived the same way as the receive end number: start
                    // plus point count minus one.
                    itemInfo.m_dwSendEndIONo = SafetyCommunication.stSendUnitDevice.dwDevNo + SafetyCommunication.dwSendPoint - 1;
                }
                else
                {
                    itemInfo.m_dwSendEndIONo = uint.MaxValue;
                }

                // 安全
                itemInfo.m_dwSafetyCode = SafetyCommunication.dwSafetyCode;
                itemInfo.m_ucSafetyProtocolVersion = SafetyCommunication.ucSafetyProtocolVer;
                itemInfo.m_wSDataSize = SafetyCommunication.wSDataSize;

                // Items are added in record order. CheckEmptyValue reports errors by the item's
                // position in the list.
                dst.Add(itemInfo);
            }
        }

        /// <summary>
        /// 各機器アイテムクラスはSafetyCommunicationクラスの設定値を共通コードの安全通信設定値に変換する
        /// </summary>
        /// <param name="dst">共通コードの編集値(安全通信設定値)</param>
        /// <param name="src">SafetyCommunicationクラスが使う設定値</param>
        protected override void ConvertSafetyCommunicationItemInfo(ref List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> dst, List<SafetyCommunicationItemInfo> src)
        {
            // This is the reverse of ConvertSafetyCommunicationSetting. The end I/O numbers are
            // not stored, because they can be derived again from start and point count.
            dst.Clear();
            foreach (SafetyCommunicationItemInfo itemInfo in src)
            {
                // The cast assumes every item in src is a SafetyCommunicationTSNItemInfo, as
                // created by the conversion and copy methods in this class.
                SafetyCommunicationTSNItemInfo cclienexusSafetyCommunication = itemInfo as SafetyCommunicationTSNItemInfo;

                ST_PARAM_SAFETYCOMMUNICATION_SETTING SafetyCommunication = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();

                SafetyCommunication.wCommunicationTarget = cclienexusSafetyCommunication.m_wCommunicationTarget;
                SafetyCommunication.dwNetworkNo = cclienexusSafetyCommunication.m_dwNetworkNo;
                SafetyCommunication.dwStationNo = cclienexusSafetyCommunication.m_dwStationNo;

                SafetyCommunication.dwIPAddress = cclienexusSafetyCommunication.m_dwIPAddress;

                SafetyCommunication.wStationType = cclienexusSafetyCommunication.m_wStationType;
                SafetyCommunication.szUnitName = cclienexusSafetyCommunication.m_szUnitName;
                SafetyCommunication.wVendorCode = cclienexusSafetyCommunication.m_wVendorCode;
                SafetyCommunication.dwVendorUnitNameCode = cclienexusSafetyCommunication.m_dwVendorUnitNameCode;
                SafetyCommunication.wUnitTechnicalVersion = cclienexusSafetyCommunication.m_wUnitTechnicalVersion;
                SafetyCommunication.wCPUNo = cclienexusSafetyCommunication.m_wCPUNo;
                SafetyCommunication.wOpenType = cclienexusSafetyCommunication.m_wOpenType;
                SafetyCommunication.dwTransmissionIntervalMonitoringTime = cclienexusSafetyCommunication.m_dwTransmissionIntervalMonitoringTime;
                SafetyCommunication.dwSafetyRefreshMonitoringTime = cclienexusSafetyCommunication.m_dwSafetyRefreshMonitoringTime;
                SafetyCommunication.szCRC = cclienexusSafetyCommunication.m_szCRC;

                // 受信ユニットデバイス
                SafetyCommunication.stReceiveUnitDevice = CopyDevice(cclienexusSafetyCommunication.m_stReceiveUnitDevice);
                SafetyCommunication.dwReceivePoint = cclienexusSafetyCommunication.m_dwReceivePoint;

                // 送信ユニットデバイス
                SafetyCommunication.stSendUnitDevice = CopyDevice(cclienexusSafetyCommunication.m_stSendUnitDevice);
                SafetyCommunication.dwSendPoint = cclienexusSafetyCommunication.m_dwSendPoint;

                // The connection count is computed over the whole src list, so it depends on the
                // other items as well as on this one.
                SafetyCommunication.dwSafetyConnectionNum = GetSafetyConnectionNum(cclienexusSafetyCommunication.m_dwStationNo,
                                                                                 cclienexusSafetyCommunication.m_dwIPAddress,
                                                                                 src);

                // 安全
                SafetyCommunication.dwSafetyCode = cclienexusSafetyCommunication.m_dwSafetyCode;
                SafetyCommunication.ucSafetyProtocolVer = cclienexusSafetyCommunication.m_ucSafetyProtocolVersion;
                SafetyCommunication.wSDataSize = cclienexusSafetyCommunication.m_wSDataSize;

                // TSN
                SafetyCommunication.ucNetWorkType = 1;

                dst.Add(SafetyCommunication);
            }
        }

        /// <summary>
        /// 各機器アイテムクラスはSafetyCommunicationのsrcアイテムをdstにコピーする
        /// </summary>
        /// <param name="dst">コピー先のアイテムリスト</param>
        /// <param name="src">コピー元のアイテムリスト</param>
        protected override void CopySafetySafetyCommunicationItemInfo(ref List<SafetyCommunicationItemInfo> dst, List<SafetyCommunicationItemInfo> src)
        {
            // Unlike the reverse conversion, this copy keeps the derived end I/O numbers, so
            // copies need no recalculation.
            dst.Clear();
            foreach (SafetyCommunicationItemInfo itemInfo in src)
            {
                SafetyCommunicationTSNItemInfo cclienexusSafetyCommunication = itemInfo as SafetyCommunicationTSNItemInfo;

                // The copy is bound to this controller's shared objects rather than to those of
                // the source item.
                SafetyCommunicationTSNItemInfo copyto = new SafetyCommunicationTSNItemInfo(m_stWndInfo, m_DeviceRangeList, m_CCIENPram, m_CCIEFPram);

                copyto.m_wCommunicationTarget = cclienexusSafetyCommunication.m_wCommunicationTarget;
                copyto.m_dwNetworkNo = cclienexusSafetyCommunication.m_dwNetworkNo;
                copyto.m_dwStationNo = cclienexusSafetyCommunication.m_dwStationNo;
                copyto.m_dwIPAddress = cclienexusSafetyCommunication.m_dwIPAddress;
                copyto.m_wStationType = cclienexusSafetyCommunication.m_wStationType;
                copyto.m_szUnitName = cclienexusSafetyCommunication.m_szUnitName;
                copyto.m_wVendorCode = cclienexusSafetyCommunication.m_wVendorCode;
                copyto.m_dwVendorUnitNameCode = cclienexusSafetyCommunication.m_dwVendorUnitNameCode;
                copyto.m_wUnitTechnicalVersion = cclienexusSafetyCommunication.m_wUnitTechnicalVersion;
                copyto.m_wCPUNo = cclienexusSafetyCommunication.m_wCPUNo;
                copyto.m_wOpenType = cclienexusSafetyCommunication.m_wOpenType;
                copyto.m_dwTransmissionIntervalMonitoringTime = cclienexusSafetyCommunication.m_dwTransmissionIntervalMonitoringTime;
                copyto.m_dwSafetyRefreshMonitoringTime = cclienexusSafetyCommunication.m_dwSafetyRefreshMonitoringTime;
                copyto.m_szCRC = cclienexusSafetyCommunication.m_szCRC;

                // 受信ユニットデバイス
                copyto.m_dwReceiveEndIONo = cclienexusSafetyCommunication.m_dwReceiveEndIONo;
                // CopyDevice is used for the device fields so that the copy gets its own device
                // values from the helper.
                copyto.m_stReceiveUnitDevice = CopyDevice(cclienexusSafetyCommunication.m_stReceiveUnitDevice);
                copyto.m_dwReceivePoint = cclienexusSafetyCommunication.m_dwReceivePoint;

                // 送信ユニットデバイス
                copyto.m_dwSendEndIONo = cclienexusSafetyCommunication.m_dwSendEndIONo;
                copyto.m_stSendUnitDevice = CopyDevice(cclienexusSafetyCommunication.m_stSendUnitDevice);
                copyto.m_dwSendPoint = cclienexusSafetyCommunication.m_dwSendPoint;

                // 安全
                copyto.m_dwSafetyCode = cclienexusSafetyCommunication.m_dwSafetyCode;
                copyto.m_ucSafetyProtocolVersion = cclienexusSafetyCommunication.m_ucSafetyProtocolVersion;
                copyto.m_wSDataSize = cclienexusSafetyCommunication.m_wSDataSize;

                // dst ends up with the same count and order as src, so item indices match between
                // the edited copies and the originals.
                dst.Add(copyto);
            }
        }

        /// <summary>
        /// 安全通信IDを取得する
        /// </summary>
        /// <param name="dwStationNo">局番</param>
        /// <param name="dwIPAddress">IPアドレス</param>
        /// <param name="SafetyCommunicationItemInfo">安全通信の編集値</param>
        /// <returns>安全通信ID</returns>
        private uint GetSafetyConnectionNum(uint dwStationNo, uint dwIPAddress, List<SafetyCommunicationItemInfo> SafetyCommunicationItemInfo)
        {
            // Counts every item whose station number and IP address both match, including the item
            // asked about. Example: if two of three items have station 1 at the same IP, each of
            // those two gets 2, and the third gets 1 if it matches only itself.
            uint SafetyConnectionNum = 0;
            foreach (SafetyCommunicationItemInfo itemInfo in SafetyCommunicationItemInfo)
            {
                SafetyCommunicationTSNItemInfo cclienexusSafetyCommunication = itemInfo as SafetyCommunicationTSNItemInfo;

                //CCIE安全通信と局番、IPアドレスが一致する項目のIDを取得する
                if (dwStationNo == cclienexusSafetyCommunication.m_dwStationNo
                        && dwIPAddress == cclienexusSafetyCommunication.m_dwIPAddress)
                {
                    SafetyConnectionNum++;
                }
            }
            return SafetyConnectionNum;
        }

        /// <summary>
        /// SafetyCommunicationListから呼ばれる、更新されたことを通知するパラメータ
        /// argsを引数にして、それを持ってindexを探して構成リストの内容をp_bSafetyCommunicationListにコピーする
        /// </summary>
        /// <param name="args"></param>
        public override void UpdatedSafetyCommunicationSetting(Common.ParamEventArgs args)
        {
            IGCParam_IntermediateParam_NetCComposition intParam_CCIENexus = args.IntParam as IGCParam_IntermediateParam_NetCComposition;
            if (null != intParam_CCIENexus)
            {
                // The composition list is replaced by the list held in the event's intermediate
                // parameter; other parameter types leave it as it is.
                intParam_CCIENexus.CopyList(ref m_CCIENPram.stNexusCompositionList);
            }

            // Clearing the flag stops PreShowSafetyCommunicationDialog from overwriting the list
            // just received with derived safety values.
            m_bCorrectSafetyInfoForNexusCompositionList = false;

            List<SafetyCommunicationItemInfo> SafetyCommunicationItemInfoList = new List<SafetyCommunicationItemInfo>();
            
            GetSafetyCommunicationSettingData(ref SafetyCommunicationItemInfoList);
       }

        /// <summary>
        /// 通信モードが変更
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedCommunicateMode(Common.ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;

            if (null != intParam)
            {
                // The value is written into the shared parameter, so items bound to m_CCIENPram
                // see the new mode.
                intParam.GetUInteger(ref m_CCIENPram.dwMode);                
            }
        }

        /// <summary>
        /// 通信通信・転送速度を変更
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedTransmissionSpeed(Common.ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;

            if (null != intParam)
            {
                // The value is written into the shared parameter, so items bound to m_CCIENPram
                // see the new transmission speed.
                intParam.GetUInteger(ref m_CCIENPram.dwTransmissionSpeed);
                
            }
        }

        /// <summary>
        /// TSN安全通信設定値の取得
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        private bool GetTSNParam()
        {
            //転送速度
            if (m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_TransmissionSpeed, ref m_CCIENPram.dwTransmissionSpeed) != 0)
            {
                // A failed speed read returns at once, and the mode is not read.
                return false;
            }

            //通信モード
            if (m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Communicate_mode, ref m_CCIENPram.dwMode) != 0)
            {
                // A nonzero return from the accessor means the read failed.
                return false;
            }

            return true;
        }


        #endregion

        #region SafetyCommunicationDialog.ICheckのメンバ

        /// <summary>
        /// 固有の入力チェックを行い、入力ミスが見つかるとエラーメッセージを表示する
        /// </summary>
        /// <param name="CheckDatas">入力チェックを要求する値</param>
        /// <returns>true：入力OK、false：入力NG</returns>
        protected override bool CheckEmptyValue(List<SafetyCommunicationItemInfo> CheckDatas)
        {
            // Each field that holds its unset marker (uint.MaxValue, 0xFFFF or 0) adds an error
            // tagged with the item's index and a code distinct to that field. Checking continues
            // through all items.
            for (int i = 0; i < CheckDatas.Count; i++)
            {
                if (uint.MaxValue == CheckDatas[i].m_dwNetworkNo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 2);
                }
                if (uint.MaxValue == CheckDatas[i].m_dwStationNo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 3);
                }
                // For the IP address and the CPU number, 0 counts as unset rather than
                // uint.MaxValue.
                if (0 == CheckDatas[i].m_dwIPAddress)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 16);
                }
                if (uint.MaxValue == CheckDatas[i].m_dwVendorUnitNameCode)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 4);
                }
                if (0 == CheckDatas[i].m_wCPUNo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 17);
                }
                if (0xFFFF == CheckDatas[i].m_wOpenType)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 5);
                }
                // Both 0 and uint.MaxValue are rejected for the monitoring times, so only values
                // in between pass.
                if (uint.MaxValue == CheckDatas[i].m_dwTransmissionIntervalMonitoringTime
                    || 0 == CheckDatas[i].m_dwTransmissionIntervalMonitoringTime)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 6);
                }
                if (uint.MaxValue == CheckDatas[i].m_dwSafetyRefreshMonitoringTime
                    || 0 == CheckDatas[i].m_dwSafetyRefreshMonitoringTime)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 7);
                }
                if (0 == CheckDatas[i].m_stReceiveUnitDevice.ucDevCode)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 8);
                }
                if (0 == CheckDatas[i].m_dwReceivePoint)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 9);
                }
                if (uint.MaxValue == CheckDatas[i].m_stReceiveUnitDevice.dwDevNo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 10);
                }
                // The end numbers carry uint.MaxValue when the start device number is unset, so an
                // unset start also produces this error.
                if (uint.MaxValue == CheckDatas[i].m_dwReceiveEndIONo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 11);
                }
                if (0 == CheckDatas[i].m_stSendUnitDevice.ucDevCode)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 12);
                }
                if (0 == CheckDatas[i].m_dwSendPoint)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 13);
                }
                if (uint.MaxValue == CheckDatas[i].m_stSendUnitDevice.dwDevNo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 14);
                }
                if (uint.MaxValue == CheckDatas[i].m_dwSendEndIONo)
                {
                    m_CheckerAccessor.MakeUIError(10, NodeID, (uint)i, 15);
                }
            }
            // The result is true whatever was found; problems are only reported through the errors
            // recorded by m_CheckerAccessor.
            return true;
        }

        /// <summary>
        /// 各機器アイテムクラスは入力された値を共通コードに渡し入力チェックを行わせる
        /// </summary>
        /// <param name="checkDatas">チェックする値</param>
        /// <returns>true：要求通りの入力、false：入力ミス</returns>
        protected override bool CheckEdittingValue(List<SafetyCommunicationItemInfo> checkDatas)
        {
            // OperateElement is called with 0 before the values are registered and with 2 after
            // the checks have run.
            if (!Common.EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            // The values under check are written to the node first, so the parameter checks that
            // follow read them from there.
            if (!RegistNodeEdittingValue(checkDatas))
            {
                return false;
            }

            // Simple checks run before multiple-parameter checks. Their results are not read here,
            // so the method still returns true.
            m_CheckerAccessor.CheckSimpleParameter(5302, m_llElementID, m_szChildElementName);
            m_CheckerAccessor.CheckMultipleParameter(5302, m_llElementID, m_szChildElementName);

            Common.EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            return true;
        }


        #endregion
    }
}
