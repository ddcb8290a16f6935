// The members of IntelliUnitModuleFolder whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class IntelliUnitModuleFolder
    {
        public virtual bool GetSynchroSettingStatus()
        {
            string key = "SynchroSettingStatus";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetUnitName()
        {
            string key = "UnitName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual void GetUnitName(ref string szUnitName)
        {
            string key = "UnitName";
            szUnitName = GetValue(key, "");
        }

        public virtual void SetSynchroSettingStatus(bool bEnable)
        {
            string key = "SynchroSettingStatus";
            SetValue(key, bEnable);
        }
    }
}
