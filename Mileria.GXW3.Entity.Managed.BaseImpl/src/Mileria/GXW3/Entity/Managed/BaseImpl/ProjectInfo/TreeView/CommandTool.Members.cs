// The members of CommandTool whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.CommandTool
{
    partial class CommandTool
    {
        public virtual bool GetCommandToolDlgUnitData(ulong stProjectID, ulong uiTraceabilityId, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.CommandToolDlgUnitData DlgUnitData)
        {
            string key = "CommandToolDlgUnitData|" + stProjectID + "|" + uiTraceabilityId;
            DlgUnitData = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.CommandToolDlgUnitData));
            return GetValue<object>(key, null) != null;
        }

        public virtual void SetCommandToolDlgUnitData(ulong stProjectID, ulong uiTraceabilityId, ref global::Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.CommandToolDlgUnitData DlgUnitData)
        {
            SetValue("CommandToolDlgUnitData|" + stProjectID + "|" + uiTraceabilityId, DlgUnitData);
        }
    }
}
