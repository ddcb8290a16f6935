// The members of MonitorStatusQueue whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class MonitorStatusQueue
    {
        /// <summary>
        /// Start, Stop, StartWorkWindow and StopWorkWindow each set this flag to true, and none of
        /// them resets it.
        /// </summary>
        public virtual bool IsUpdate()
        {
            string key = "Update";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// The three arguments go under one fixed set of keys, FbInstance#0 to FbInstance#2, not
        /// under keys built from elementId, so each call replaces the previous one. The three
        /// SetValue results are not used.
        /// </summary>
        public virtual void SetFbInstance(ulong elementId, string szFbInstance, ulong fbElementId)
        {
            string key = "FbInstance";
            bool ok0 = SetValue(key + "#0", elementId);
            bool ok1 = SetValue(key + "#1", szFbInstance);
            bool ok2 = SetValue(key + "#2", fbElementId);
        }

        /// <summary>
        /// Copies the running set, adds the type and writes the set back. Because it is a HashSet,
        /// starting a type twice keeps one entry, and Update is set to true even then.
        /// </summary>
        public virtual void Start(string szMonitorType)
        {
            var run = new global::System.Collections.Generic.HashSet<string>(GetValue("Running", new global::System.Collections.Generic.HashSet<string>()));
            run.Add(szMonitorType);
            SetValue("Running", run);
            SetValue("Update", true);
        }

        /// <summary>
        /// Adds every id to the stored work-window set. A null elementIdList makes UnionWith throw
        /// ArgumentNullException before anything is stored.
        /// </summary>
        public virtual void StartWorkWindow(global::System.Collections.Generic.HashSet<ulong> elementIdList)
        {
            var windows = new global::System.Collections.Generic.HashSet<ulong>(GetValue("WorkWindows", new global::System.Collections.Generic.HashSet<ulong>()));
            windows.UnionWith(elementIdList);
            SetValue("WorkWindows", windows);
            SetValue("Update", true);
        }

        /// <summary>
        /// Removing a type that is not running leaves the set as it was, but the set is still
        /// written back and Update is still set.
        /// </summary>
        public virtual void Stop(string szMonitorType)
        {
            var run = new global::System.Collections.Generic.HashSet<string>(GetValue("Running", new global::System.Collections.Generic.HashSet<string>()));
            run.Remove(szMonitorType);
            SetValue("Running", run);
            SetValue("Update", true);
        }

        public virtual void StopWorkWindow(global::System.Collections.Generic.HashSet<ulong> elementIdList)
        {
            var windows = new global::System.Collections.Generic.HashSet<ulong>(GetValue("WorkWindows", new global::System.Collections.Generic.HashSet<ulong>()));
            windows.ExceptWith(elementIdList);
            SetValue("WorkWindows", windows);
            SetValue("Update", true);
        }
    }
}
