// The members of CipSafetyUnitModule whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class CipSafetyUnitModule
    {
        public virtual bool CloseTool()
        {
            // No tool window is opened from this element: there is nothing left open.
            return true;
        }

        public virtual bool GetAutoRefreshDialogData(out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            string key = "AutoRefreshDialogData";
            autoRefreshData = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AUTO_REFRESH_DIALOG_DATA));
            return GetValue<object>(key, null) != null;
        }

        public virtual bool SetAutoRefreshDialogData(ref global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AUTO_REFRESH_DIALOG_DATA autoRefreshData)
        {
            return SetValue("AutoRefreshDialogData", autoRefreshData);
        }
    }
}
