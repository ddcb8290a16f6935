// The members of MonitorStatus whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class MonitorStatus
    {
        /// <summary>
        /// Works on a copy of the stored log. List.Remove drops only the first entry equal to
        /// stLog, so a duplicate stays. The copy is written back only when something was removed,
        /// leaving storage untouched otherwise.
        /// </summary>
        public virtual void EraseModifyValueLog(global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG stLog)
        {
            var log = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG>(GetValue("ModifyValueLog", new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG>()));
            if (log.Remove(stLog)) SetValue("ModifyValueLog", log);
        }

        /// <summary>
        /// Both values are keyed by the element id: id 42 reads FbInstance|42#0 and
        /// FbInstance|42#1. Both outputs are assigned even on a miss, and the result is true only
        /// when the #0 entry holds a non-null object.
        /// </summary>
        public virtual bool GetFbInstance(ulong elementId, ref string szFbInstance, ref ulong fbElementId)
        {
            string key = "FbInstance|" + elementId;
            szFbInstance = GetValue(key + "#0", "");
            fbElementId = GetValue(key + "#1", default(ulong));
            return GetValue<object>(key + "#0", null) != null;
        }

        /// <summary>
        /// Hands back a new list built from the stored one, so changes the caller makes to listLog
        /// do not reach the stored log.
        /// </summary>
        public virtual void GetModifyValueLog(ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG> listLog)
        {
            string key = "ModifyValueLog";
            listLog = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.MODIFYVALUELOG>()));
        }

        /// <summary>
        /// Copies the stored set the same way, so the caller owns the returned HashSet and can
        /// change it freely.
        /// </summary>
        public virtual void GetMonitorWindow(ref global::System.Collections.Generic.HashSet<ulong> elementIdList)
        {
            string key = "MonitorWindow";
            elementIdList = new global::System.Collections.Generic.HashSet<ulong>(GetValue(key, new global::System.Collections.Generic.HashSet<ulong>()));
        }

        public virtual void GetPrgFileForSpecifiedPrgMon(ref string szPrgFile)
        {
            string key = "PrgFileForSpecifiedPrgMon";
            szPrgFile = GetValue(key, "");
        }

        public virtual int GetProgramIdForPrgMonitor()
        {
            string key = "ProgramIdForPrgMonitor";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// The key joins type and id: type Device with id 7 gives Monitor|Device|7, so each type
        /// and element pair is a separate flag.
        /// </summary>
        public virtual bool IsMonitor(string szMonitorType, ulong elementId)
        {
            string key = "Monitor|" + szMonitorType + "|" + elementId;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetPrgFileForSpecifiedPrgMon(string szPrgFile)
        {
            string key = "PrgFileForSpecifiedPrgMon";
            SetValue(key, szPrgFile);
        }

        public virtual void SetProgramIdForPrgMonitor(int iPrgId)
        {
            string key = "ProgramIdForPrgMonitor";
            SetValue(key, iPrgId);
        }
    }
}
