/*
 * Declares the calls the system label controller makes on the project database's system label
 * service. OpenMMS fills lInstanceID and lProjID by reference, and the instance-based calls take
 * an lInstanceID. Most calls return a long and also report a status through a ref return code. The
 * list getters take a start number and a count by reference, plus a caller-supplied list to fill.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.Controller.SyroBex.Managed.MsfAdapter
{
    /// <summary>
    /// The system label service of the project database as the SyroBex system label controller
    /// calls it through the service bus; SystemLabelMsfAdapter implements it.
    /// </summary>
    public interface ISystemLabelMsfAdapter
    {
        /// <summary>
        /// ProjectDataref is passed by reference, so the implementation can write into the caller's
        /// structure.
        /// </summary>
        long AddProject(long lInstanceID, ref St_Msf_SystemLbl_Pr_Info_Wrap ProjectDataref, ref long lReturnCode);

        long CheckConnectPath(St_Msf_ConnectPath_Target_Wrap CpuID, string szDeviceName, long lCheckType, ref long lReturnCode);

        /// <summary>
        /// Takes three ID lists, one each for deleted, added and modified system labels;
        /// ClearSystemStructureFlags follows the same shape for structures.
        /// </summary>
        long ClearSystemLabelFlags(long lInstanceID, List<int> DeleteSystemLabelIDList, List<int> AddSystemLabelIDList, List<int> ModifySystemLabelIDList, ref long lReturnCode);

        long ClearSystemStructureFlags(long lInstanceID, List<int> DeleteSystemStructureIDList, List<int> AddSystemStructureIDList, List<int> ModifySystemStructureIDList, ref long lReturnCode);

        long CloseMMS(long lInstanceID, ref long lReturnCode);

        /// <summary>
        /// The start number and count are by reference, so the implementation can report back the
        /// page it actually returned.
        /// </summary>
        long GetAllSystemStructures(long lInstanceID, ref long SystemStructStartNo, ref long SystemStructCount, List<St_Msf_SystemLbl_St_Info_V2_Wrap> lstSystemStructArray, ref long lReturnCode);

        /// <summary>
        /// Reports the object ID through ulObjectID and has no return code parameter.
        /// </summary>
        long GetAssignCPU(string rstrProjectName, ref uint ulObjectID);

        long GetCPUs(long lInstanceID, ref long lCpuStartNo, ref long lCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> CpuDataInfo, ref long lReturnCode);

        long GetProjects(long lInstanceID, ref long lProjectStartNo, ref long ProjectCount, List<St_Msf_SystemLbl_Pr_Info_Wrap> ProjectInfo, ref long lReturnCode);

        long GetSystemLabelLists(long lInstanceID, ref long SystemLabelListStartNo, ref long SystemLabelListCount, List<St_Msf_SystemLbl_LL_Info_V2_Wrap> SystemLabelData, ref long lReturnCode);

        long GetUpdatedProjects(long lInstanceID, ref long lProjIDStartNo, ref long lProjIDCount, List<int> lProjIDArray, ref long lReturnCode);

        /// <summary>
        /// Takes only the option structure, with no instance ID or return code.
        /// </summary>
        long LoadSystemLabelOptData(ref St_Msf_ServiceMgr_Opt_SystemLabel_Wrap stParameter);

        long OpenMMS(string WorkSpacePath, string ProjName, long AppType, St_Msf_SystemLbl_Sp_Ver_Wrap Version, ref long lInstanceID, ref long lProjID, ref long lReturnCode);

        long SetApplicationStatus(long lInstanceID, bool StatusFlag, ref long lReturnCode);

        /// <summary>
        /// ProjectName is by reference, so the call can hand a name back.
        /// </summary>
        long SetMMSStatus(long lInstanceID, ulong StatusType, ulong Status, ref string ProjectName, ref long lReturnCode);

        /// <summary>
        /// The workspace calls report through pdwSecurityMode and pbResultFlg instead of a return
        /// code, and take no instance ID.
        /// </summary>
        long OpenWorkspaceEX3(string WorkSpaceHome, string WorkSpaceName, uint wOpenType, int lWorkspaceLabelID, ref uint pdwSecurityMode, ref bool pbResultFlg);

        long CloseWorkspaceEX3();

        /// <summary>
        /// Unlike the other list getters, this one also takes lProjID and names its status
        /// lpReturnCode.
        /// </summary>
        long GetDirectSystemLabelsV2(long lInstanceID, long lProjID, ref long lSystemLabelStartNo, ref long lSystemLabelCount, List<St_Msf_SystemLbl_SL_Info_V2_Wrap> lstSystemLabelArray, ref long lpReturnCode);
    }
}
