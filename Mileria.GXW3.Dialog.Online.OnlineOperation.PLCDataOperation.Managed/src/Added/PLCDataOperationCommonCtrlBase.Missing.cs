// The common control's members its files call and no file holds: the project's parameter file
// tree entries, the unit profiles, the system monitor's pause while the dialog is open, the
// version check of the controller's written data, and the CPU/memory card/network parameter
// settings whose presence the write checks weigh against what the CPU supports.
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase
    {
        /// <summary>The system parameter, the CPU parameter and the unit parameters of the parameter folders.</summary>
        internal bool GetFileTreeItemParameter(IElement[] ElementList, List<FileTreeItemData> list)
        {
            if (null == ElementList)
            {
                return false;
            }
            foreach (IElement folder in ElementList)
            {
                TreeItemKind kind;
                if (ProjectTypes.ParameterSystemFolder == folder.Type)
                {
                    kind = TreeItemKind.SystemParameter;
                }
                else if (ProjectTypes.ParameterUnitFolder == folder.Type)
                {
                    kind = TreeItemKind.UnitParameter;
                }
                else if (ProjectTypes.ParameterFolder == folder.Type)
                {
                    kind = TreeItemKind.CPUParameter;
                }
                else
                {
                    continue;
                }
                GetFileTreeItem(new[] { folder }, list, kind);
            }
            return true;
        }

        /// <summary>The tag FB file register (K0U0 area): the project's first device memory, written on drive 4.</summary>
        internal bool GetFileTreeItemTagMemory(List<FileTreeItemData> list)
        {
            IElement[] deviceMemories = new EntityProvider().FindRoot("Project").FindDescendants(ProjectTypes.DeviceMemory);
            if (null == deviceMemories || 0 == deviceMemories.Length)
            {
                return false;
            }
            return GetFileTreeItem(new[] { deviceMemories[0] }, list, TreeItemKind.TagFbFileRegstor);
        }

        /// <summary>The unit profiles of the product's unit configuration (stProfileUnitInfoArray).</summary>
        public bool GetProfileUnitInfo()
        {
            IRoot productRoot = new EntityProvider().FindRoot("Product");
            Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig unitConfig = productRoot == null ? null : productRoot.FindFirstDescendant(ProductTypes.UnitConfig) as Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig;
            List<ST_PROFILE_UNIT_INFO> units = null;
            if (null == unitConfig || !unitConfig.GetProfileUnitInfo(out units))
            {
                stProfileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>();
                return false;
            }
            stProfileUnitInfoArray = units ?? new List<ST_PROFILE_UNIT_INFO>();
            return true;
        }

        /// <summary>Tells the system monitor the dialog is open (true: the monitor stops) or closed.</summary>
        internal void MakeSysMonStatus(bool bIsWillStop)
        {
            IOnlineOperationSystemMonitor systemMonitor = new EntityProvider().FindFirstElement(UserTypes.OnlineOperationSystemMonitor, "User") as IOnlineOperationSystemMonitor;
            if (systemMonitor != null)
            {
                systemMonitor.MakeSysMonStatus(bIsWillStop);
            }
        }

        /// <summary>
        /// The version of the data written in the controller, as the read controller answers it:
        /// 0 when it can be read, 1 when it cannot (the write would replace source information the
        /// tool cannot check).
        /// </summary>
        internal uint CheckCRCWriteSourceInfo()
        {
            IPLCDataOperationReadController reader = null;
            new ServiceProvider().ProvideService(out reader);
            return (reader != null && 0 <= reader.CheckWriteDataVersion()) ? 0u : 1u;
        }

        /// <summary>The network module's slave information is set by parameter (not by program).</summary>
        internal static bool CheckParameterSettingMode(IParameterInfo paramInfo)
        {
            uint value;
            return ReadUInteger(paramInfo, NID.MNET_SettingMode, out value) && ParameterSettingMode_Param == value;
        }

        /// <summary>The network module is the master station (not the sub-master).</summary>
        internal static bool CheckSubMasterSetting(IParameterInfo paramInfo)
        {
            uint value;
            return !ReadUInteger(paramInfo, NID.MNET_SubMasterSetting, out value) || SubMasterSetting_Master == value;
        }

        /// <summary>The CPU parameter sets link direct devices.</summary>
        private bool IsIncludeLinkDirectDeviceSetting()
        {
            return IsCpuParameterSet(NID.LinkDirectDevice, LinkDirectDeviceSetting_ExMode);
        }

        /// <summary>The CPU parameter sets the device/label data collection.</summary>
        private bool IsIncludeDeviceLabelCollect()
        {
            return IsCpuParameterSet(NID.PCDev_DeviceLabel_DataCollect, DeviceLabel_DataCollect_Use);
        }

        /// <summary>The CPU parameter sets the saving and reading of device/label data.</summary>
        private bool IsIncludeSaveDeviceLabelOps()
        {
            return IsCpuParameterSet(NID.PCRas_EventHistory_Save_DevLabel_Ops, DeviceLabel_Ops_Save);
        }

        /// <summary>The CPU parameter holds at least one routing setting.</summary>
        private bool IsIncludeRoutingSettingParam()
        {
            foreach (IParameterInfo info in ParameterInfos(ProjectTypes.ParameterFolder))
            {
                IGCParam_IntermediateParam inter;
                if (info.IsNodeValidity(NID.CpuSetting_RoutingSetting)
                    && ParamErr.Success == info.GetParameterData(NID.CpuSetting_RoutingSetting, out inter))
                {
                    IGCParam_IntermediateParam_RoutingSetting routing = inter as IGCParam_IntermediateParam_RoutingSetting;
                    uint size = 0;
                    if (routing != null && ParamErr.Success == routing.GetListSize(ref size) && 0 < size)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>The memory card parameter enables the data of the second card (memory card B).</summary>
        private bool IsIncludeMemCardParamNGNSlaveSetting()
        {
            foreach (IParameterInfo info in ParameterInfos(ProjectTypes.ParameterMemoryCard))
            {
                if (IsSet(info, NID.MemoryCard_DataValidity_Slave, MemoryCardSetting_NGNSlave_Use))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsCpuParameterSet(uint nid, uint setting)
        {
            foreach (IParameterInfo info in ParameterInfos(ProjectTypes.ParameterOwnCpuInfo))
            {
                if (IsSet(info, nid, setting))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The parameter items of the elements of the type and below them.</summary>
        private static List<IParameterInfo> ParameterInfos(uint type)
        {
            List<IParameterInfo> infos = new List<IParameterInfo>();
            IElement[] elems = new EntityProvider().FindRoot("Project").FindDescendants(type);
            foreach (IElement elem in elems ?? new IElement[0])
            {
                if (elem is IParameterInfo)
                {
                    infos.Add((IParameterInfo)elem);
                }
                foreach (IElement child in elem.FindDescendants(ProjectTypes.ParameterInfo) ?? new IElement[0])
                {
                    if (child is IParameterInfo)
                    {
                        infos.Add((IParameterInfo)child);
                    }
                }
            }
            return infos;
        }

        /// <summary>The item is valid in the parameter and holds the setting (a flag item: on for a non-zero setting).</summary>
        private static bool IsSet(IParameterInfo info, uint nid, uint setting)
        {
            if (!info.IsNodeValidity(nid))
            {
                return false;
            }
            IGCParam_IntermediateParam inter;
            if (ParamErr.Success != info.GetParameterData(nid, out inter))
            {
                return false;
            }
            IGCParam_IntermediateParam_Bool flag = inter as IGCParam_IntermediateParam_Bool;
            if (flag != null)
            {
                bool on = false;
                return ParamErr.Success == flag.GetCondition(ref on) && on == (0 != setting);
            }
            IGCParam_IntermediateParam_UInteger number = inter as IGCParam_IntermediateParam_UInteger;
            uint value = 0;
            return number != null && ParamErr.Success == number.GetUInteger(ref value) && setting == value;
        }

        internal static bool ReadUInteger(IParameterInfo info, uint nid, out uint value)
        {
            value = 0;
            CGCParam_IntermediateParam_UInteger number = new CGCParam_IntermediateParam_UInteger();
            return ParamErr.Success == info.GetParameterData(nid, number) && ParamErr.Success == number.GetUInteger(ref value);
        }
    }
}
