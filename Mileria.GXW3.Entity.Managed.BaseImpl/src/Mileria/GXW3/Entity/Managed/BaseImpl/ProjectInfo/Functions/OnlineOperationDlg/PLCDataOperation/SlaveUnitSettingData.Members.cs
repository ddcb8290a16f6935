// The members of SlaveUnitSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class SlaveUnitSettingData
    {
        public virtual void GetSlaveUnitSettingData(bool bSafety, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitSettingDataList slaveUnitSettingInfo)
        {
            string key = "SlaveUnitSettingData|" + bSafety;
            slaveUnitSettingInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitSettingDataList));
        }

        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetSlaveUnitSettingData(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SlaveUnitSettingDataList SlaveUnitSettingInfo, bool bSafety)
        {
            string key = "SlaveUnitSettingData|" + SlaveUnitSettingInfo;
            SetValue(key, bSafety);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
