// The members of MotionSettingConfigData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class MotionSettingConfigData
    {
        public virtual void GetLinkDeviceInfo(out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_LINKDEVICE_INFO[] stLinkDeviceArray)
        {
            string key = "LinkDeviceInfo";
            // Returns a clone of the stored array, so replacing entries in the result leaves the
            // stored array alone. When the default comes back, the result is null.
            stLinkDeviceArray = (global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_LINKDEVICE_INFO[])GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_LINKDEVICE_INFO[]))?.Clone();
        }

        public virtual void GetSlaveInfo(out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[] stSlaveInfoArray)
        {
            string key = "SlaveInfo";
            stSlaveInfoArray = (global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[])GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[]))?.Clone();
        }

        public virtual void GetSlaveInfoForAddress(uint ulIPAddress, uint ulMultiDropNo, bool bOptionEnableNetworkLabel, bool bOptionCanOpenCompatible, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[] stSlaveInfoArray)
        {
            // Each combination of address, multi-drop number and the two options has its own key.
            // For example, 10, 2, true and false give SlaveInfoForAddress|10|2|True|False.
            string key = "SlaveInfoForAddress|" + ulIPAddress + "|" + ulMultiDropNo + "|" + bOptionEnableNetworkLabel + "|" + bOptionCanOpenCompatible;
            stSlaveInfoArray = (global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[])GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[]))?.Clone();
        }

        public virtual void GetSlaveIpToGuidMap(out global::System.Collections.Generic.Dictionary<string, string> mapSlaveIpToGuid)
        {
            string key = "SlaveIpToGuidMap";
            // Returns a new dictionary built over the stored map, so adding or removing entries in
            // the result does not change it. An empty map is passed as the default.
            mapSlaveIpToGuid = new global::System.Collections.Generic.Dictionary<string, string>(GetValue(key, new global::System.Collections.Generic.Dictionary<string, string>()));
        }

        public virtual uint PrivateMode
        {
            get { return GetValue("PrivateMode", default(uint)); }
            set { SetValue("PrivateMode", value); }
        }
    }
}
