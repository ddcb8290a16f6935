// The members of ParameterInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ParameterInfo
    {
        public virtual uint EndSetupParameterData(uint DataFixationMod)
        {
            //TODO-NATIVE
            return default(uint);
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
            //TODO-NATIVE
            return default(uint);
        }

        public virtual uint GetParameterData(uint dwNodeID, out global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            string key = "ParameterData|" + dwNodeID;
            var result = GetValue(key + "#0", default(uint));
            lpManagedIntParamIF = GetValue(key + "#1", default(global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam));
            return result;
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
            string key = "NodeValidity|" + dwNodeID;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual uint ReDeserialize(string szFunckindStr)
        {
            //TODO-NATIVE
            return default(uint);
        }

        public virtual uint ReloadAttribute(global::Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, string szUnitkindStr, uint dwNodeID)
        {
            //TODO-NATIVE
            return default(uint);
        }

        public virtual uint RestoreDefaultNode(uint dwNodeID, bool bSingleNode)
        {
            //TODO-NATIVE
            return default(uint);
        }

        public virtual void SetIndispConfirmed(uint dwConfirmed)
        {
            string key = "IndispConfirmed";
            bool ok0 = SetValue(key, dwConfirmed);
        }

        public virtual void SetModifiedWorkWindow(bool bModified)
        {
            string key = "ModifiedWorkWindow";
            bool ok0 = SetValue(key, bModified);
        }

        public virtual uint SetParameterData(uint dwNodeID, global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            string key = "ParameterData|" + dwNodeID;
            bool ok0 = SetValue(key, lpManagedIntParamIF);
            return default(uint);
        }

        public virtual uint SetParameterData(uint dwNodeID, ref global::Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            //TODO-NATIVE
            return default(uint);
        }

        public virtual void SetSystemMounting(bool bMount)
        {
            string key = "SystemMounting";
            bool ok0 = SetValue(key, bMount);
        }

        public virtual uint StartSetupParameterData()
        {
            //TODO-NATIVE
            return default(uint);
        }
    }
}
