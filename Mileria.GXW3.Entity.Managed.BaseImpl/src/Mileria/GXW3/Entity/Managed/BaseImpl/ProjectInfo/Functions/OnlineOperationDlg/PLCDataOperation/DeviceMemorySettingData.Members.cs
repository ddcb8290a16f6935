// The members of DeviceMemorySettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class DeviceMemorySettingData
    {
        /// <summary>
        /// Clears the range read/write setting by writing null under its key rather than an empty
        /// value.
        /// </summary>
        public virtual void ClearRangeRWSettingData()
        {
            string key = "RangeRWSettingData";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        /// <summary>
        /// Yields an empty string, not null, when no destination name has been stored.
        /// </summary>
        public virtual void GetDestDevMemName(out string DevMemName)
        {
            string key = "DestDevMemName";
            DevMemName = GetValue(key, "");
        }

        public virtual void GetDeviceMemoryData(string szDevMemName, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList DeviceMemoryInfo)
        {
            // Each device memory name has its own entry: the name "MAIN" is kept under
            // "DeviceMemoryData|MAIN", and a null name concatenates as empty, giving
            // "DeviceMemoryData|".
            string key = "DeviceMemoryData|" + szDevMemName;
            // With none stored, an empty list (the dialog reads its items at once).
            DeviceMemoryInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList))
                ?? new global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList { ItemDataList = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemData>() };
        }

        public virtual void GetPCDevMemName(out string DevMemName)
        {
            string key = "PCDevMemName";
            DevMemName = GetValue(key, "");
        }

        /// <summary>
        /// The read name, PC name and destination name are three separate keys, so setting one
        /// leaves the others unchanged.
        /// </summary>
        public virtual void GetReadDeviceMemoryName(out string DevMemName)
        {
            string key = "ReadDeviceMemoryName";
            DevMemName = GetValue(key, "");
        }

        /// <summary>
        /// Empty string when no read mode has been stored; the write mode getter follows the same
        /// rule.
        /// </summary>
        public virtual void GetReadModeString(out string ModeStr)
        {
            string key = "ReadModeString";
            ModeStr = GetValue(key, "");
        }

        /// <summary>
        /// False until SetUnsavedStateFlag has stored a value, since the fallback is default(bool).
        /// </summary>
        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void GetWriteModeString(out string ModeStr)
        {
            string key = "WriteModeString";
            ModeStr = GetValue(key, "");
        }

        public virtual void SetDestDevMemName(string DevMemName)
        {
            string key = "DestDevMemName";
            SetValue(key, DevMemName);
        }

        /// <summary>
        /// Must build the same key as GetDeviceMemoryData, or the getter never finds the stored
        /// list; storing null makes that getter fall back to a new empty list.
        /// </summary>
        public virtual void SetDeviceMemoryData(string szDevMemName, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList DeviceMemoryInfo)
        {
            string key = "DeviceMemoryData|" + szDevMemName;
            SetValue(key, DeviceMemoryInfo);
        }

        public virtual void SetPCDevMemName(string DevMemName)
        {
            string key = "PCDevMemName";
            SetValue(key, DevMemName);
        }

        public virtual void SetReadDeviceMemoryName(string DevMemName)
        {
            string key = "ReadDeviceMemoryName";
            SetValue(key, DevMemName);
        }

        /// <summary>
        /// Shares its key with GetUnsavedStateFlag, so the flag read back is the last value written
        /// here.
        /// </summary>
        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
