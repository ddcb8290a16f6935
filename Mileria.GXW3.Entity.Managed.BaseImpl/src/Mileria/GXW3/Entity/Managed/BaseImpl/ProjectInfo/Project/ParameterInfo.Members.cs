// The members of ParameterInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
using System.Linq;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ParameterInfo
    {
        /// <summary>Each element's nodes' data as its open setup began, which a cancelled setup (2) goes back to; kept until the setup ends.</summary>
        static readonly System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.Dictionary<string, object>> s_setupStart = new System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.Dictionary<string, object>>();

        public virtual uint EndSetupParameterData(uint DataFixationMod)
        {
            // Whether a setup was open is read before the flag is cleared, so the return value
            // reflects the state on entry: 0 when a setup was open, 1 otherwise.
            bool open = GetValue("SetupParameterData", false);
            SetValue("SetupParameterData", false);
            // The mode is stored even when no setup was open.
            SetValue("DataFixationMod", DataFixationMod);
            System.Collections.Generic.Dictionary<string, object> start;
            bool started = s_setupStart.TryGetValue(Id, out start);
            // The snapshot is dropped in every case, so a second call cannot restore again.
            s_setupStart.Remove(Id);
            if (open && DataFixationMod == 2 && started)
            {
                // Restoring walks the union of current and snapshot keys. Keys added during the
                // setup are set to null, and keys present at the start get their old values back.
                // For example, with nodes 3 and 5 at the start and 7 added later, 3 and 5 are
                // restored and 7 becomes null.
                foreach (string key in NodeDataKeys().Union(start.Keys).ToList())
                    SetValue(key, start.ContainsKey(key) ? start[key] : null);
            }
            return open ? 0u : 1u;
        }

        System.Collections.Generic.IEnumerable<string> NodeDataKeys()
        {
            // Reads the element's whole value map straight from the database and keeps the keys
            // that start with ParameterData|, compared ordinally.
            return global::Mileria.GXW3.Entity.Native.Database.Get(Id).Values.Keys.Where(k => k.StartsWith("ParameterData|", System.StringComparison.Ordinal));
        }

        public virtual uint GetBaseNo()
        {
            string key = "BaseNo";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual string GetFuncKindStr()
        {
            string key = "FuncKindStr";
            var result = GetValue(key, "");
            return result;
        }

        public virtual uint GetIONo()
        {
            string key = "IONo";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual long GetIntParamTreeID()
        {
            string key = "IntParamTreeID";
            var result = GetValue(key, default(long));
            return result;
        }

        public virtual bool GetModifiedWorkWindow()
        {
            string key = "ModifiedWorkWindow";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetModuleFuncKindStr()
        {
            string key = "ModuleFuncKindStr";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetModuleKindStr()
        {
            string key = "ModuleKindStr";
            var result = GetValue(key, "");
            return result;
        }

        public virtual uint GetOccupationPoint()
        {
            string key = "OccupationPoint";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual uint GetOccupationSlotCount()
        {
            string key = "OccupationSlotCount";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual global::Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO GetOpenCpuInfo()
        {
            string key = "OpenCpuInfo";
            var result = GetValue(key, default(global::Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO));
            return result;
        }

        public virtual uint GetParameterData(uint dwNodeID, global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            // A node's data is the intermediate object last set for it, copied field by field into
            // the caller's object of the same kind (as the engine fills the caller's object).
            var stored = GetValue<global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam>("ParameterData|" + dwNodeID, null);
            // Returns 1 when nothing is stored, no target is given, or the two objects differ in
            // runtime type. The type check lets every field read from the stored object be written
            // to the target.
            if (stored == null || lpManagedIntParamIF == null || stored.GetType() != lpManagedIntParamIF.GetType()) return 1u;
            // Walks up the class chain because DeclaredOnly returns only the fields declared at
            // each level, private ones included, so inherited fields get copied as well. Reference
            // fields are copied as references, not cloned.
            for (var t = stored.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    f.SetValue(lpManagedIntParamIF, f.GetValue(stored));
            return 0u;
        }

        public virtual uint GetParameterData(uint dwNodeID, out global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            lpManagedIntParamIF = GetValue<global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam>("ParameterData|" + dwNodeID, null);
            // 0 when an object is stored for the node, 1 otherwise.
            return lpManagedIntParamIF != null ? 0u : 1u;
        }

        public virtual uint GetSlotNo()
        {
            string key = "SlotNo";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual bool GetSystemMounting()
        {
            string key = "SystemMounting";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual uint GetTotalSlotNo()
        {
            string key = "TotalSlotNo";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual uint GetUnitCategoryID()
        {
            string key = "UnitCategoryID";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual string GetUnitName()
        {
            string key = "UnitName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual bool IsNodeValidity(uint dwNodeID)
        {
            // Each node's validity is kept under its own key, with false passed as the default.
            string key = "NodeValidity|" + dwNodeID;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual uint ReDeserialize(string szFunckindStr)
        {
            // The parameter engine (the native intermediate parameter objects of each node) is not
            // rebuilt: the call fails (non-zero), which callers take as their error path.
            return 1;
        }

        public virtual uint ReloadAttribute(global::Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, string szUnitkindStr, uint dwNodeID)
        {
            // The parameter engine (the native intermediate parameter objects of each node) is not
            // rebuilt: the call fails (non-zero), which callers take as their error path.
            return 1;
        }

        public virtual uint RestoreDefaultNode(uint dwNodeID, bool bSingleNode)
        {
            // A node back at its default holds no data of its own.
            SetValue("ParameterData|" + dwNodeID, null);
            // Returns 0 whether or not the node had data. bSingleNode does not change what is
            // cleared: only this node's key is set.
            return 0;
        }

        public virtual void SetIndispConfirmed(uint dwConfirmed)
        {
            string key = "IndispConfirmed";
            SetValue(key, dwConfirmed);
        }

        public virtual void SetModifiedWorkWindow(bool bModified)
        {
            string key = "ModifiedWorkWindow";
            SetValue(key, bModified);
        }

        public virtual uint SetParameterData(uint dwNodeID, global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            // A successful SetValue gives 0 and a failed one gives 1, the same convention as the
            // other node calls.
            return SetValue("ParameterData|" + dwNodeID, lpManagedIntParamIF) ? 0u : 1u;
        }

        public virtual uint SetParameterData(uint dwNodeID, ref global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            // The ref overload stores the object the same way and leaves the caller's reference
            // unchanged.
            return SetValue("ParameterData|" + dwNodeID, lpManagedIntParamIF) ? 0u : 1u;
        }

        public virtual void SetSystemMounting(bool bMount)
        {
            string key = "SystemMounting";
            SetValue(key, bMount);
        }

        public virtual uint StartSetupParameterData()
        {
            // Starting again while a setup is open replaces the snapshot with the current data, so
            // a later cancel returns only to this newer point.
            SetValue("SetupParameterData", true);
            // The snapshot maps each current node key to the value read now. s_setupStart is
            // static and keyed by element Id, so every instance with the same Id shares it.
            s_setupStart[Id] = NodeDataKeys().ToDictionary(k => k, k => GetValue<object>(k, null));
            return 0;
        }
    }
}
