// The program organisation units of the project (Types.Pou, Types.PrgPou) and its program files
// (Types.ProgramFile): no part held their classes. Their values are kept on the element in the
// project database; a program's execution interval and phase are the properties the navigation
// tree's property page sets (ITreeViewData.SetProperty).
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>A program organisation unit: a program, function block or function.</summary>
    public class Pou : CompilableData, IPou
    {
        public virtual POU_LANG_TYPE LangType
        {
            get { return GetValue("LangType", POU_LANG_TYPE.LD); }
            set { SetValue("LangType", value); }
        }

        public virtual int FbFunNumber => GetValue("FbFunNumber", 0);

        public virtual bool GetBlockPasswordLockStateFlag()
        {
            return GetValue("BlockPasswordLockStateFlag", false);
        }

        /// <summary>The two-way map of the POU's block ids, kept with the POU.</summary>
        public virtual IIdDictionary GetBlockIdDictionary()
        {
            var map = GetValue("BlockIdDictionary", default(BlockIdDictionary));
            if (map == null)
            {
                map = new BlockIdDictionary();
                SetValue("BlockIdDictionary", map);
            }
            return map;
        }

        /// <summary>Marks the POU's EN/ENO and return types as registered for its callers.</summary>
        public virtual void RegistEnEnoReturnType()
        {
            SetValue("EnEnoReturnTypeRegistered", true);
        }
    }

    /// <summary>The block ids of a POU, looked up both ways.</summary>
    public class BlockIdDictionary : IIdDictionary
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        readonly Dictionary<string, string> _keys = new Dictionary<string, string>();

        public void Add(string key, string v)
        {
            _values[key] = v;
            _keys[v] = key;
        }

        public bool TryGetKey(string v, out string key) => _keys.TryGetValue(v, out key);

        public bool TryGetValue(string key, out string v) => _values.TryGetValue(key, out v);

        public int ConvertKey(string key)
        {
            int n;
            return int.TryParse(key, out n) ? n : -1;
        }
    }

    /// <summary>A program POU: its execution order, SFC block settings, interval and phase.</summary>
    public class PrgPou : Pou, IPrgPou
    {
        public virtual int ProgramExecuteOrder
        {
            get { return GetValue("ProgramExecuteOrder", 0); }
            set { SetValue("ProgramExecuteOrder", value); }
        }

        public virtual int BlockNo
        {
            get { return GetValue("BlockNo", 0); }
            set { SetValue("BlockNo", value); }
        }

        public virtual string BlockStartEndBit
        {
            get { return GetValue("BlockStartEndBit", string.Empty); }
            set { SetValue("BlockStartEndBit", value); }
        }

        public virtual string StepTransitionBit
        {
            get { return GetValue("StepTransitionBit", string.Empty); }
            set { SetValue("StepTransitionBit", value); }
        }

        public virtual string BlockStopRestartBit
        {
            get { return GetValue("BlockStopRestartBit", string.Empty); }
            set { SetValue("BlockStopRestartBit", value); }
        }

        public virtual string StopModeBit
        {
            get { return GetValue("StopModeBit", string.Empty); }
            set { SetValue("StopModeBit", value); }
        }

        public virtual string ActiveStepCountRegister
        {
            get { return GetValue("ActiveStepCountRegister", string.Empty); }
            set { SetValue("ActiveStepCountRegister", value); }
        }

        public virtual string ContinuousTransitionBit
        {
            get { return GetValue("ContinuousTransitionBit", string.Empty); }
            set { SetValue("ContinuousTransitionBit", value); }
        }

        public virtual int SDeviceNo
        {
            get { return GetValue("SDeviceNo", 0); }
            set { SetValue("SDeviceNo", value); }
        }

        public virtual int PrgPouNumber => GetValue("PrgPouNumber", 0);

        public virtual int GetBlockNo()
        {
            return BlockNo;
        }

        /// <summary>The jump target a property names: the property's text, whatever the jump type.</summary>
        public virtual string GetPropertyJumpInfo(uint resourceId, string szJumpType)
        {
            return GetProperty((int)resourceId);
        }

        /// <summary>The interval set as the program's property (ExecutionIntervalType's number); Normal when none is.</summary>
        public virtual ExecutionIntervalType GetExecutionInterval()
        {
            int v;
            return int.TryParse(GetProperty((int)GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL), out v)
                ? (ExecutionIntervalType)v : ExecutionIntervalType.Normal;
        }

        /// <summary>The phase set as the program's property; 1 when none is.</summary>
        public virtual int GetPhase()
        {
            int v;
            return int.TryParse(GetProperty((int)GXW3StringID.IDS_COMMON_PROP_PHASE), out v) ? v : 1;
        }
    }

    /// <summary>
    /// A program file of the project, the same element as the navigation tree's program file; it
    /// is compiled as a whole (the PLC data operations read its compiled flag), its usage values
    /// kept as CompilableData keeps them.
    /// </summary>
    public class ProgramFile : TreeView.ProgramFile, ICompilableData
    {
        public virtual bool IsUsedFbFunPou() { return GetValue("UsedFbFunPou", default(bool)); }

        public virtual bool IsUsedFbFunPou_SupportedSafety() { return GetValue("UsedFbFunPou_SupportedSafety", default(bool)); }

        public virtual bool IsUsedFbFunPouByTarget(System.Collections.Generic.List<ulong> listTarget)
        {
            foreach (var v in GetValue("UsedFbFunPouByTarget", new System.Collections.Generic.List<ulong>())) listTarget.Add(v);
            return GetValue<object>("UsedFbFunPouByTarget", null) != null;
        }

        public virtual bool UnusedByOtherFlag
        {
            get { return GetValue("UnusedByOtherFlag", default(bool)); }
            set { SetValue("UnusedByOtherFlag", value); }
        }
    }
}
