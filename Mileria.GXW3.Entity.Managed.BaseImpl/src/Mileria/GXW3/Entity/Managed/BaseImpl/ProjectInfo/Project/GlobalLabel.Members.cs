// The members of GlobalLabel whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class GlobalLabel
    {
        /// <summary>
        /// Appends the stored row ids to the caller's list without clearing it. Nothing is computed
        /// here; only stored ids are returned.
        /// </summary>
        public virtual void CheckUnitLabelRowStatus(global::System.Collections.Generic.List<int> lstNgRowIds)
        {
            string key = "UnitLabelRowStatus";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<int>())) lstNgRowIds.Add(v);
        }

        public virtual global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STDeviceBatchAssignment> GetDeviceBatchAssignment()
        {
            string key = "DeviceBatchAssignment";
            // Returns a copy of the stored list, or an empty list when nothing is stored.
            var result = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STDeviceBatchAssignment>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STDeviceBatchAssignment>()));
            return result;
        }

        public virtual global::System.Collections.Generic.Dictionary<string, string> GetTimerDeviceLabelTable()
        {
            string key = "TimerDeviceLabelTable";
            // Returns a copy, so callers can edit the table freely.
            var result = new global::System.Collections.Generic.Dictionary<string, string>(GetValue(key, new global::System.Collections.Generic.Dictionary<string, string>()));
            return result;
        }

        public virtual void SetDeviceBatchAssignment(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STDeviceBatchAssignment> lplstBatchAssignmentList, int nSize)
        {
            string key = "DeviceBatchAssignment";
            // The list is stored under "#0" and nSize under "#1". A null list stays null;
            // otherwise a copy is stored.
            bool ok0 = SetValue(key + "#0", lplstBatchAssignmentList == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STDeviceBatchAssignment>(lplstBatchAssignmentList));
            bool ok1 = SetValue(key + "#1", nSize);
        }
    }
}
