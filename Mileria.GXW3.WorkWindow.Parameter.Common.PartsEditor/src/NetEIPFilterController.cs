/*
 * Holds the editing state of one IP filter parameter element and sits between the editor UI, the
 * item data in ItemInfo and the parameter checker. The constructor picks the ItemInfo variant from
 * a hardware support query. Initialize must then connect the checker and entity accessors before
 * BuildItemInfoArray loads the window settings and, for units accepted by
 * IsSupportWarningCheckUnit, the network composition list and port-1 IP address. Those two cached
 * values can be replaced through the Updated methods and are written back with the validity flag
 * when editing values are registered. Check results flow back into ItemInfo's error markers and
 * may fire a JumpCell event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetEIPFilterController
    {
        /// <summary>
        /// The element ID and child element name are 0 and empty until Initialize sets them. After
        /// that they identify this element in every entity, checker, parameter-data and event call.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        private Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor m_CheckerAccessor;
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer m_EventTransferInstance;
        /// <summary>
        /// When this is 1, the constructor picks NetEIPFilterItemInfoFXV, and BuildItemInfoArray
        /// sets the maximum setting count for listed units.
        /// </summary>
        private int m_iPattern;

        protected Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor m_EntityAccessor;

        /// <summary>
        /// This address and the composition list below are loaded from the entity only for
        /// warning-check units. RegistNodeEdittingValue writes them back.
        /// </summary>
        private uint m_dwIPAddress;

        private List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION> m_NetCompositionList = new List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_NETCCOMPOSITION>();

        public NetEIPFilterController(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            
            m_llElementID = 0;
            m_szChildElementName = "";

            m_CheckerAccessor = new Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor();

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HWInfoProviderInstance;
            // The ItemInfo variant is chosen once here from the provider's support query.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out HWInfoProviderInstance);
            m_iPattern = HWInfoProviderInstance.GetSupportInfo(1ul, 11000ul);

            if (1 == m_iPattern)
            {
                ItemInfo = new NetEIPFilterItemInfoFXV();
            }
            else
            {
                ItemInfo = new NetEIPFilterItemInfo();
            }
        }




        public NetEIPFilterItemInfo ItemInfo { get; set; }

        public UInt16 ErrorCounter { get; set; }

        public uint ParentNodeID
        {
            get
            {
                return this.ItemInfo.ParentNodeID;
            }
        }





        /// <summary>
        /// IPフィルタ変更時の入力値の妥当性
        /// </summary>
        public bool IPFilterValidity { get; set; }



        /// <summary>
        /// Returns false as soon as either connection fails. If the checker connection fails,
        /// m_EntityAccessor is never created, so later entity calls cannot work. The element ID and
        /// name are stored in either case.
        /// </summary>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            m_EntityAccessor = new Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor();
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs these steps in order: load the window info, set the FXV maximum for listed units,
        /// load composition data where needed, initialize ItemInfo, then read the parent node's
        /// value. Any failed step returns false and skips the rest. The flag from the final read
        /// becomes IPFilterValidity.
        /// </summary>
        public bool BuildItemInfoArray()
        {
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo;
            if (!GetSetting(out stWndInfo))
            {
                return false;
            }

            // IPフィルタ設定数を前もって入れておく
            if (1 == m_iPattern)
            {
                String strUnit = "";
                String strChild = "";
                if (!Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.GetModuleKindStr(m_llElementID, ref strUnit, ref strChild))
                {
                    return false;
                }
                // Both unit groups get a maximum of 32 settings. Other unit kinds skip
                // SetIPFilterSettingMaxNum entirely.
                if ("EthernetBasic" == strUnit || "EthernetIP" == strUnit || "FXOPCUA" == strUnit)
                {
                    ((ItemInfo as NetEIPFilterItemInfoFXV)).SetIPFilterSettingMaxNum(32);
                }
                else if ("RJ71GN11" == strUnit || "FX5SSCG" == strUnit)
                {
                    ((ItemInfo as NetEIPFilterItemInfoFXV)).SetIPFilterSettingMaxNum(32);
                }
            }

            if (IsSupportWarningCheckUnit())
            {
                if (!LoadMNETCompositionSetting())
                {
                    return false;
                }
            }

            // 編集用配列を初期化する
            ItemInfo.SetWndStructInfo(stWndInfo);
            if (!ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            bool flag = false;
            bool result = ItemInfo.GetTargetNodeValue(ItemInfo.ParentNodeID, out flag);
            IPFilterValidity = flag;
            return result;
        }

        /// <summary>
        /// 設定情報を取得する
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool GetSetting(out Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM stWndInfo)
        {
            bool bRet = true;
            // The out struct is created first, so the caller gets a defined value even when a step
            // fails.
            stWndInfo = new Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_IPFILTER_ITEM();

            Mileria.GXW3.WorkWindow.Parameter.Common.ParameterDataAccessor Prm = new Mileria.GXW3.WorkWindow.Parameter.Common.ParameterDataAccessor();
            if (!Prm.ConnectParameterData(m_llElementID))
            {
                bRet = false;
            }

            if (bRet == true)
            {
                String strUnit = "";
                String strChild = "";
                bRet = Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.GetModuleKindStr(
                                                                    m_llElementID, ref strUnit, ref strChild);
                // The window info is looked up by unit kind and child kind joined with no
                // separator. For example, "RJ71GN11" and "Master" give "RJ71GN11Master".
                if (bRet && (!Prm.GetWndInfo_IPFilter(strUnit + strChild, out stWndInfo)))
                {
                    bRet = false;
                }
            }

            return bRet;
        }


        /// <summary>
        /// Clears the error markers, then restores defaults for every setting index from
        /// IPFilterSettingMaxNum down to 0, and for parameters 6 down to 1 within each index.
        /// Parameter 1 uses the range-specific restore. Only results that report IsEditting are
        /// added to the operation, so entries already at their default add nothing.
        /// </summary>
        public void RestoreDefaultValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operation)
        {
            ItemInfo.ItemErrorInfoClear();
            
            NetEIPFilterItemInfo stNetInfo = ItemInfo;

            if (stNetInfo != null)
            {
                for (int active = (int)stNetInfo.IPFilterSettingMaxNum; active >= 0; active--)
                {
                    for (int noParam = 6; noParam >= 1; noParam--)
                    {
                        Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData setData;

                        if (1 == noParam)
                        {
                            setData = ItemInfo.RestoreDefaultValueSpecifyRange(active, noParam);
                        }
                        else
                        {
                            setData = ItemInfo.RestoreDefaultValue(active, noParam);
                        }

                        if (setData.IsEditting())
                        {
                            operation.AddData(setData);
                        }
                    }
                }
            }
        }

        public bool ApplyEditValue()
        {
            // IPﾌｨﾙﾀ変更時に入力値がないときは、範囲指定を空にしてから適用します
            if (IPFilterValidity != true)
            {
                ItemInfo.ClearSpecifyRange();
            }

            return ItemInfo.ApplyEditValue();
        }

        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValueAll();
        }

        public bool IsModified()
        {
            return(ItemInfo.IsModified());
        }

        /// <summary>
        /// Uses the controller's own checker after clearing earlier results. Error markers are
        /// updated with isActiveParameter false, so no JumpCell event is fired.
        /// </summary>
        public bool CheckEditValue()
        {
            //既存チェック済みリストをクリア
            m_CheckerAccessor.ClearResults();

            bool flag = CheckEditValue(ref m_CheckerAccessor);

            ChangeErrorItems(m_CheckerAccessor, false);

            return flag;
        }

        /// <summary>
        /// The multiple-parameter check runs only after the simple check has passed.
        /// </summary>
        public bool CheckEditValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor checker)
        {
            if (!checker.CheckSimpleParameter(this.ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }

            if (!checker.CheckMultipleParameter(this.ItemInfo.NodeID, m_llElementID, m_szChildElementName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// If OperateElement with 0 fails, this returns false before any registration and without
        /// the call with 2. Otherwise the call with 2 follows on both the failure and success
        /// paths. On error the error message is shown and the check result is returned. Otherwise
        /// any warning message is shown, and warnings do not change the result.
        /// </summary>
        public bool CheckAndRegistEditValue()
        {
            //既存チェック済みリストをクリア
            m_CheckerAccessor.ClearResults();

            //チェック時にチェック対象の編集値を取得できるように、チェッカーAPI実行中モードに設定する
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName))
            {
                return false;
            }
            bool result;
            if (!RegistNodeEdittingValue(ref m_CheckerAccessor))
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName);
                result = false;
            }
            else
            {
                // If registration already left an error, flag starts false, so the checks are
                // skipped and false is returned.
                bool flag = !m_CheckerAccessor.IsError();
                if (flag)
                {
                    flag = CheckEditValue(ref m_CheckerAccessor);
                }
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName);
                // Error markers are updated, and JumpCell may fire, before any message box
                // appears.
                ChangeErrorItems(m_CheckerAccessor);
                if (m_CheckerAccessor.IsError())
                {
                    m_CheckerAccessor.ShowErrorMessage();
                    return flag;
                }
                if (m_CheckerAccessor.IsWarning())
                {
                    m_CheckerAccessor.ShowWarningMessage();
                }
                result = flag;
            }
            return result;
        }

        /// <summary>
        /// Registers without running checks, then copies the errors the checker already holds into
        /// ItemInfo. JumpCell may fire because isActiveParameter defaults to true.
        /// </summary>
        public bool RegistEditValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor Checker)
        {
            bool flag = RegistNodeEdittingValue(ref Checker);
            ChangeErrorItems(Checker);
            return flag;
        }

        /// <summary>
        /// When validity is on and CheckInputNone returns false, this returns true at once without
        /// writing the composition, address, validity flag or item values. For warning-check units
        /// the three cached values are written first, and any non-zero status returns false before
        /// ItemInfo.RegistEditValue runs.
        /// </summary>
        public bool RegistNodeEdittingValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor Checker)
        {
            //空データだけど有効トリガーを立てることはできない
            if ((IPFilterValidity == true) && (!ItemInfo.CheckInputNone(ref Checker)))
            {
                return true;
            }

            if (IsSupportWarningCheckUnit())
            {
                if (m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref m_NetCompositionList) != 0u)
                {
                    return false;
                }
                if (m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_Port1_IpAddress, ref m_dwIPAddress) != 0u)
                {
                    return false;
                }
                bool bValidity = IPFilterValidity;
                if (m_EntityAccessor.SetEditingValue_Boolean(NID.MNET_Security_IPFilter_Validity, ref bValidity) != 0u)
                {
                    return false;
                }
            }

            return ItemInfo.RegistEditValue();
        }

        public UInt16 CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return ItemInfo.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <param name="szPasteData">ペースト情報</param>
        /// <param name="errType">エラー表示番号</param>
        /// <returns>チェック成否</returns>
        public bool CheckInputString(String szPasteData, ref int errType)
        {
            bool bRet = true;

            // Empty input passes. Otherwise the address fails if an octet is out of range, or if
            // it compares below IpAddressMin or above IpAddressMax. On failure errType becomes 0;
            // on success errType keeps the caller's value.
            if (!IPAddress.EmptyParse(szPasteData))
            {
                IPAddress ipAddress = IPAddress.Parse(szPasteData);

                if ((!ipAddress.CheckOctetValue()) ||
                    (-1 == ipAddress.Compare(ItemInfo.IpAddressMin)) ||
                    (1 == ipAddress.Compare(ItemInfo.IpAddressMax)))
                {
                    errType = 0;
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// エラー情報を設定する
        /// </summary>
        public void ChangeErrorItems(Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor checker, bool isActiveParameter = true)
        {
            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> list = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();
            checker.GetErrorInfoList(ref list);

            //エラーステータスの変更
            ChangeErrorStatus(list);

            // Check-only callers pass false, which updates the markers without moving the editor.
            if (!isActiveParameter)
            {
                return;
            }

            // The jump targets the first entry in the checker's list, passing its node ID and both
            // sub-info values.
            if (checker.IsError())
            {
                //エラーが発生している項目へ移動
                Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs arg = new Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs();
                arg.dwParam1 = list[0].dwChkNodeID;
                arg.dwParam2 = list[0].dwSubInfo;
                arg.dwParam3 = list[0].dwSubInfo2;
                arg.bParam1 = true;
                m_EventTransferInstance.FireEvent<Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs>(
                    m_llElementID, Mileria.GXW3.WorkWindow.Parameter.Common.EventType.JumpCell, arg);
            }
        }
        /// <summary>
        /// エラー情報に基づいて、エラー状態を変更する
        /// </summary>
        /// <param name="checkResultList"></param>
        public void ChangeErrorStatus(List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> checkResultList)
        {
            // Groups this node's results by dwSubInfo and collects each dwSubInfo2 under its key;
            // results for other nodes are ignored. Example: results (node, 2, 5), (node, 2, 6) and
            // (node, 4, 1) give {2: [5, 6], 4: [1]}. Duplicate pairs stay as repeated entries.
            Dictionary<uint, List<uint>> dicErrorIndex = new Dictionary<uint, List<uint>>();

            foreach (var stCheckResult in checkResultList)
            {
                //チェックエラーIDが自分の持つNodeIDと一致したら
                if (stCheckResult.dwChkNodeID == ItemInfo.NodeID)
                {
                    if (!dicErrorIndex.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        dicErrorIndex.Add(stCheckResult.dwSubInfo, new List<uint>());
                    }
                    dicErrorIndex[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }

            // The error flag is true whenever any result names this node. With no such result, the
            // flag is false and the dictionary is empty.
            int errorStatus = checkResultList.FindIndex(stCheckResult => { return stCheckResult.dwChkNodeID == ItemInfo.NodeID; });

            //自分がエラー状態か位置情報を更新する
            ItemInfo.SetError(errorStatus != -1, dicErrorIndex);
        }

        /// <summary>
        /// IPフィルタ設定ダイアログ表示
        /// </summary>
        /// <param name="ipFilterSetting">IPフィルタ設定</param>
        public DialogResult ShowWindow(Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_IPFILTER_SETTING ipFilterSetting)
        {
            // Cancel is the value kept if the dialog never returns. The dialog gets the setting
            // and ItemInfo and is disposed when the using block ends.
            DialogResult ret = System.Windows.Forms.DialogResult.Cancel;

            using (Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.IPFilterSettingDialog ipFilterDialog
                                                = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.IPFilterSettingDialog(ipFilterSetting, ItemInfo))
            {
                ret = ipFilterDialog.ShowDialog();

            }
            return ret;
        }

        public void UpdatedMNETCompositionSetting(List<ST_PARAM_NETCCOMPOSITION> NetCompositionList)
        {
            // The cached list is refilled with the argument's entries, and the caller's list
            // object itself is not kept.
            m_NetCompositionList.Clear();
            m_NetCompositionList.AddRange(NetCompositionList);
        }

        public void UpdatedIPAddress(uint dwIPAddress)
        {
            m_dwIPAddress = dwIPAddress;
        }

        /// <summary>
        /// Returns true only when the child kind is "Master" and the unit kind is one of the listed
        /// cases; every other combination returns false. The lookup's own return value is ignored,
        /// so only the strings it leaves behind decide the result.
        /// </summary>
        public bool IsSupportWarningCheckUnit()
        {
            string szUnitKind = "";
            string szChildKind = "";
            EntityAccessor.GetModuleKindStr(m_llElementID, ref szUnitKind, ref szChildKind);

            switch (szUnitKind)
            {
                case "RJ71GN11":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;
                case "RD78G":
                case "RD78GH":
                case "RD78G(S)":
                case "LD78G(S)":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;
                case "FX5SSCG":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;
                case "TSNPlusTSN":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;

                case "RM2CPUNGN":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;
                case "RJ71GN11Optical":
                    switch (szChildKind)
                    {
                        case "Master":
                            return true;
                    }
                    break;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Reads the composition into a local list and passes it to UpdatedMNETCompositionSetting,
        /// then reads the port-1 address straight into m_dwIPAddress. A non-zero status from either
        /// read returns false. A failed address read still leaves the composition already updated.
        /// </summary>
        private bool LoadMNETCompositionSetting()
        {
            List<ST_PARAM_NETCCOMPOSITION> NetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
            if (m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref NetCompositionList) != 0u)
            {
                return false;
            }
            UpdatedMNETCompositionSetting(NetCompositionList);

            if (m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Port1_IpAddress, ref m_dwIPAddress) != 0u)
            {
                return false;
            }

            return true;
        }

    }
}
