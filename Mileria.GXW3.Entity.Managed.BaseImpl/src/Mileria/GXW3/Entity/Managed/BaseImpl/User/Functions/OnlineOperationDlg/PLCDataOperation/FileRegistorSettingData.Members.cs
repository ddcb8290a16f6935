// The members of FileRegistorSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class FileRegistorSettingData
    {
        public virtual void GetFileRegistorData(int iMode, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData FileRegistorInfo)
        {
            string key = "FileRegistorData|" + iMode;
            FileRegistorInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData));
        }

        public virtual void SetFileRegistorData(int iMode, global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData FileRegistorInfo)
        {
            string key = "FileRegistorData|" + iMode;
            SetValue(key, FileRegistorInfo);
        }
    }
}
