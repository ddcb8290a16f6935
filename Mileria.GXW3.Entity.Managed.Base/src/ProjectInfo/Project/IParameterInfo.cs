using System.Linq;
using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Common parameter access for a module: read and write parameter data by node ID, inside a
    /// setup session, with module identity and slot position taken from the CPU.
    /// </summary>
    public interface IParameterInfo : IIndexable
    {
        /// <summary>
        /// Acquire the parameter definition information data.
        /// </summary>
        /// <param name="dwNodeID">Node ID</param>
        /// <param name="lpManagedIntParamIF">Save the acquired parameter definition information data</param>
        /// <returns>Execution result(In success OK)</returns>
        uint GetParameterData(uint dwNodeID, out IGCParam_IntermediateParam lpManagedIntParamIF);

        /// <summary>
        /// Acquire the parameter definition information data.
        /// </summary>
        /// <param name="dwNodeID">Node ID</param>
        /// <param name="lpManagedIntParamIF">Save the acquired parameter definition information data</param>
        /// <returns>Execution result(In success OK)</returns>
        uint GetParameterData(uint dwNodeID, IGCParam_IntermediateParam lpManagedIntParamIF);

        /// <summary>
        /// Reflect the parameter setting data.
        /// </summary> 
        /// <param name="lpManagedIntParamIF">Parameter definition information data</param>
        /// <returns>Execution result(In success OK)</returns>
        uint SetParameterData(uint dwNodeID, ref IGCParam_IntermediateParam lpManagedIntParamIF);

        /// <summary>
        /// Reflect the parameter setting data.
        /// </summary> 
        /// <param name="dwNodeID">Node ID</param>
        /// <param name="lpManagedIntParamIF">Parameter definition information data</param>
        /// <returns>Execution result(In success OK)</returns>
        uint SetParameterData(uint dwNodeID, IGCParam_IntermediateParam lpManagedIntParamIF);

        /// <summary>
        /// Set the start of parameter settings.
        /// </summary>     
        /// <returns>Execution result(In success OK)</returns>
        uint StartSetupParameterData();

        /// <summary>
        /// Set the end of the parameter setting.
        /// </summary>                
        /// <returns>Execution result(In success OK)</returns>
        uint EndSetupParameterData(uint DataFixationMod);

        /// <summary>
        /// ID acquisition of internal parameter point group.
        /// </summary> 
        /// <returns>Internal parameter point group ID</returns>
        long GetIntParamTreeID();

        /// <summary>
        /// Re-analyze the definition information.
        /// </summary>
        /// <param name="szFunckindStr">Unit function type string (can be omitted with empty string)</param>
        /// <returns>Execution result(In success OK)</returns>
        uint ReDeserialize(string szFunckindStr);

        /// <summary>
        /// Acquire the module type acquired from CPU.
        /// </summary>        
        /// <returns>Module type</returns>
        string GetModuleKindStr();

        /// <summary>
        /// Acquire the function type acquired from CPU.
        /// </summary>        
        /// <returns>Equipment kind</returns>
        string GetFuncKindStr();

        /// <summary>
        /// Acquire the module function type acquired from CPU.
        /// </summary>                
        /// <returns>Module function type</returns>
        string GetModuleFuncKindStr();

        /// <summary>
        /// Acquire the data acquired from CPU.
        /// </summary>         
        /// <returns>Open Cpu Info</returns>
        ST_PARAM_CPU_INFO GetOpenCpuInfo();

        /// <summary>
        /// Acquire the module name acquired from CPU.
        /// </summary>        
        /// <returns>Module name</returns>
        string GetUnitName();

        /// <summary>
        /// Mounted-in-system flag, set and read as a pair.
        /// </summary>
        bool GetSystemMounting();
        void SetSystemMounting(bool bMount);

        /// <summary>
        /// Slot and I/O assignment values of the module: I/O number, category, base, slot, occupied
        /// points and slot counts.
        /// </summary>
        uint GetIONo();
        uint GetUnitCategoryID();
        uint GetBaseNo();
        uint GetSlotNo();
        uint GetOccupationPoint();
        uint GetOccupationSlotCount();
        uint GetTotalSlotNo();

        /// <summary>
        /// Stores the confirmed value for the hidden display; the meaning of the value is not given
        /// here.
        /// </summary>
        void SetIndispConfirmed(uint dwConfirmed);

        /// <summary>
        /// Restore the node to default value.
        /// </summary>
        /// <param name="dwNodeID">Specify the target nodes numbered that have been added</param>
        /// <param name="bSingleNode">Specify the restore nodes(specified node or specified node including lower)</param>
        /// <returns>Execution result(In success OK)</returns>
        uint RestoreDefaultNode(uint dwNodeID, bool bSingleNode);

        /// <summary>
        /// Re-acquire the module information.
        /// </summary>
        /// <param name="stCpuInfo">CPU type (Use to the tool acquisition type of CPU.)</param>
        /// <param name="szUnitkindStr">Specify the module type(Can be omitted with empty string)</param>
        /// <param name="dwNodeID">Node ID (0  is whole)</param>
        /// <returns>Execution result(In success OK)</returns>
        uint ReloadAttribute(ST_PARAM_CPU_INFO stCpuInfo, string szUnitkindStr, uint dwNodeID);

        /// <summary>
        /// Whether there is a specified node number.
        /// </summary>
        /// <param name="dwNodeID">Node ID</param>
        /// <returns>Check results. Valid if specified node number exist</returns>
        bool IsNodeValidity(uint dwNodeID);

        /// <summary>
        /// Acquire the work screen modified flag.
        /// </summary>
        /// <returns>Work screen modified flag</returns>
        bool GetModifiedWorkWindow();

        /// <summary>
        /// Set the work screen modified flag.
        /// </summary>
        /// <returns>Work screen modified flag</returns>
        void SetModifiedWorkWindow(bool bModified);
    }
}
