/*
 * Keeps a system label's connection ids, status flags, pending update id lists and per-label
 * structure info as named values on the element itself. Label ids and structure ids for update
 * each live in three lists (added, modified and deleted) under their own key prefix. Callers
 * append to these lists, read them out and clear them. The private helpers create each list or
 * dictionary the first time it is asked for, so public members never see a missing one.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The project's system label element: each value is kept on the element in the project
    /// database under its own name. It is connected while it holds an MMS instance and is not
    /// marked disconnected.
    /// </summary>
    public class SystemLabel : Mileria.GXW3.Entity.Managed.Framework.Element, ISystemLabel
    {
        public SystemLabel() : base() { }

        public virtual int InstanceId { get { return GetValue("InstanceId", 0); } set { SetValue("InstanceId", value); } }
        public virtual int ProjectId { get { return GetValue("ProjectId", 0); } set { SetValue("ProjectId", value); } }
        public virtual int CpuId { get { return GetValue("CpuId", 0); } set { SetValue("CpuId", value); } }
        /// <summary>
        /// True only when an instance id is set and the label is not marked disconnected.
        /// InstanceId 3 with DisConnected false gives true, while InstanceId 0 gives false whatever
        /// the flag holds.
        /// </summary>
        public virtual bool Connected { get { return InstanceId != 0 && !DisConnected; } }
        public virtual bool DisConnected { get { return GetValue("DisConnected", false); } set { SetValue("DisConnected", value); } }
        public virtual uint ChangeNotice { get { return GetValue("ChangeNotice", 0u); } set { SetValue("ChangeNotice", value); } }
        public virtual bool SyncroFlag { get { return GetValue("SyncroFlag", false); } set { SetValue("SyncroFlag", value); } }
        public virtual bool EditFlag { get { return GetValue("EditFlag", false); } set { SetValue("EditFlag", value); } }
        public virtual bool RecompileFlag { get { return GetValue("RecompileFlag", false); } set { SetValue("RecompileFlag", value); } }
        public virtual bool AutoUpdateStatusValue { get { return GetValue("AutoUpdateStatusValue", false); } set { SetValue("AutoUpdateStatusValue", value); } }
        public virtual bool SetAutoUpDateDeterrence { get { return GetValue("SetAutoUpDateDeterrence", false); } set { SetValue("SetAutoUpDateDeterrence", value); } }

        /// <summary>
        /// Creates and stores an empty list the first time the key has none, so Append, Get and
        /// Clear never see null and act on the list this returns.
        /// </summary>
        private List<int> Ids(string key)
        {
            var ids = GetValue<List<int>>(key, null);
            if (ids == null) SetValue(key, ids = new List<int>());
            return ids;
        }

        /// <summary>
        /// Keys are the prefix plus Add, Mod or Del, e.g. LabelIdForUpdAdd. Ids are appended as
        /// given, so duplicates are kept. A null argument list makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        private void Append(string prefix, List<int> addList, List<int> modList, List<int> delList)
        {
            Ids(prefix + "Add").AddRange(addList);
            Ids(prefix + "Mod").AddRange(modList);
            Ids(prefix + "Del").AddRange(delList);
        }

        /// <summary>
        /// Adds the stored ids to the end of the caller's lists without emptying those lists first
        /// and without removing the ids from storage. ClearLabelIdForUpd or ClearStructIdForUpd
        /// does that removal.
        /// </summary>
        private void Get(string prefix, List<int> addList, List<int> modList, List<int> delList)
        {
            addList.AddRange(Ids(prefix + "Add"));
            modList.AddRange(Ids(prefix + "Mod"));
            delList.AddRange(Ids(prefix + "Del"));
        }

        private void Clear(string prefix)
        {
            Ids(prefix + "Add").Clear();
            Ids(prefix + "Mod").Clear();
            Ids(prefix + "Del").Clear();
        }

        public virtual void AppendLabelIdForUpd(List<int> addList, List<int> modList, List<int> delList) { Append("LabelIdForUpd", addList, modList, delList); }
        public virtual void GetLabelIdForUpd(List<int> addList, List<int> modList, List<int> delList) { Get("LabelIdForUpd", addList, modList, delList); }
        public virtual void ClearLabelIdForUpd() { Clear("LabelIdForUpd"); }
        public virtual void AppendStructIdForUpd(List<int> addList, List<int> modList, List<int> delList) { Append("StructIdForUpd", addList, modList, delList); }
        public virtual void GetStructIdForUpd(List<int> addList, List<int> modList, List<int> delList) { Get("StructIdForUpd", addList, modList, delList); }
        public virtual void ClearStructIdForUpd() { Clear("StructIdForUpd"); }

        private Dictionary<ulong, int> StructInfo()
        {
            var info = GetValue<Dictionary<ulong, int>>("SystemStructInfo", null);
            if (info == null) SetValue("SystemStructInfo", info = new Dictionary<ulong, int>());
            return info;
        }

        /// <summary>
        /// On a miss, TryGetValue writes 0 into param and the method returns false, so a caller's
        /// value in param is overwritten either way.
        /// </summary>
        public virtual bool GetSystemStructInfo(ulong labelId, ref int param)
        {
            return StructInfo().TryGetValue(labelId, out param);
        }

        /// <summary>
        /// Overwrites any earlier value for the same label id.
        /// </summary>
        public virtual void SetSystemStructInfo(ulong labelId, int param) { StructInfo()[labelId] = param; }

        public virtual void ClearSystemStructInfo() { StructInfo().Clear(); }
    }
}
