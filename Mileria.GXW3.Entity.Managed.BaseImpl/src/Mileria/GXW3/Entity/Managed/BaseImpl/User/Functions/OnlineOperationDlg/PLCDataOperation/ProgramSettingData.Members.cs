// The members of ProgramSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class ProgramSettingData
    {
        public virtual void GetProgramData(int iKind, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList ProgramInfo)
        {
            string key = "ProgramData|" + iKind;
            ProgramInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList));
        }

        public virtual void SetProgramData(int iKind, global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList ProgramInfo)
        {
            string key = "ProgramData|" + iKind;
            SetValue(key, ProgramInfo);
        }
    }
}
