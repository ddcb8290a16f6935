// The members of ProgramSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class ProgramSettingData
    {
        public virtual void GetProgramData(int iKind, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList ProgramInfo)
        {
            string key = "ProgramData|" + iKind;
            // With none stored, an empty list (the dialog reads its items at once).
            ProgramInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList))
                ?? new global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList { ItemDataList = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemData>() };
        }

        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetProgramData(int iKind, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProgramItemDataList ProgramInfo)
        {
            string key = "ProgramData|" + iKind;
            SetValue(key, ProgramInfo);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
