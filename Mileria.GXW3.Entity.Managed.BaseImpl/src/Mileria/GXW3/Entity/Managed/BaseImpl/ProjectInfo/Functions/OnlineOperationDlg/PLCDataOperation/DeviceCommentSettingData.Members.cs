// The members of DeviceCommentSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class DeviceCommentSettingData
    {
        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
