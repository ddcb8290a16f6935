// The members of DeviceMemorySettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class DeviceMemorySettingData
    {
        public virtual void GetDeviceMemoryData(string szDevMemName, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList DeviceMemoryInfo)
        {
            string key = "DeviceMemoryData|" + szDevMemName;
            DeviceMemoryInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList));
        }

        public virtual void GetReadDeviceMemoryName(out string DevMemName)
        {
            string key = "ReadDeviceMemoryName";
            DevMemName = GetValue(key, "");
        }

        public virtual void SetDeviceMemoryData(string szDevMemName, global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList DeviceMemoryInfo)
        {
            string key = "DeviceMemoryData|" + szDevMemName;
            SetValue(key, DeviceMemoryInfo);
        }

        public virtual void SetReadDeviceMemoryName(string DevMemName)
        {
            string key = "ReadDeviceMemoryName";
            SetValue(key, DevMemName);
        }
    }
}
