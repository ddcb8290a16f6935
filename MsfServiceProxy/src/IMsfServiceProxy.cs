/*
 * Declares the managed contract of a service proxy. Every member except GetMSFSystemlabeService
 * returns a uint status, and many also report through a ref int lpReturnCode, so callers can
 * receive two result values. The list readers pass a start number and a count by reference
 * alongside a caller-supplied List. OpenMMS hands back an instance ID and a project ID through
 * plInstanceID and plProjID, and most other members take an lInstanceID, one of them also an
 * lProjID. Workspace members are keyed by an st_ObjectID instead.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// ModuleOfMsfService
    /// </summary>
    public interface IMsfServiceProxy
    {
        uint SetMsfService(System.IntPtr lpcSetMsfService);
        /// <summary>
        /// lpReturnCode here is a System.ValueType passed by value, not a ref int, so assigning to
        /// the parameter inside an implementation does not change the caller's variable; the same
        /// holds for GetServiceObject and Terminate.
        /// </summary>
        uint InitializeSystemLabel(uint dwMSFFunctionVersion, System.ValueType lpReturnCode);
        uint SetSystemLabelNotifyStatus(int lInstanceID, int bStatusFlag, ref int lpReturnCode);
        uint AddCPUsV2(int lInstanceID, int lCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> pstCPUIn, ref int lpReturnCode);
        uint AddProjectV2(int lInstanceID, St_Msf_SystemLbl_Pr_Info_Wrap pstProject, ref int lpReturnCode);
        uint CheckConnectPath(St_Msf_ConnectPath_Target_Wrap pstConnectPathTarget, string szDeviceName, int lCheckType, ref int lpReturnCode);
        /// <summary>
        /// Takes three separate ID lists, one each for deleted, added and modified system labels;
        /// ClearSystemStructureFlags below follows the same layout for structures.
        /// </summary>
        uint ClearSystemLabelFlags(int lInstanceID, List<int> lDeleteSystemLabelIDArray, List<int> lAddSystemLabelIDArray, List<int> lModifySystemLabelIDArray, ref int lpReturnCode);
        uint ClearSystemStructureFlags(int lInstanceID, List<int> lDeleteSystemStructureIDArray, List<int> lAddSystemStructureIDArray, List<int> lModifySystemStructureIDArray, ref int lpReturnCode);
        uint CloseMMS(int lInstanceID, ref int lpReturnCode);
        /// <summary>
        /// The start number and count are ref, so an implementation can read and rewrite the paging
        /// window while filling the supplied list.
        /// </summary>
        uint GetAllSystemStructuresV2(int lInstanceID, ref int lpSystemStructStartNo, ref int lpSystemStructCount, List<St_Msf_SystemLbl_St_Info_V2_Wrap> pstSystemStructArray, ref int lpReturnCode);
        uint GetCPUsV2(int lInstanceID, ref int lpCPUStartNo, ref int lpCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> pstCPUArray, ref int lpReturnCode);
        uint GetProjectsV2(int lInstanceID, ref int lpProjectStartNo, ref int lpProjectCount, List<St_Msf_SystemLbl_Pr_Info_Wrap> ppstProjectOut, ref int lpReturnCode);
        uint GetServiceObject(System.ValueType lppIComIF, System.ValueType lpReturnCode);
        uint GetSystemLabelListsV2(int lInstanceID, ref int lpSystemLabelListStartNo, ref int lpSystemLabelListCount, List<St_Msf_SystemLbl_LL_Info_V2_Wrap> pstSystemLabelListArray, ref int lpReturnCode);
        uint OpenMMS(string bstrWorkSpacePath, string bstrProjName, int lAppType, St_Msf_SystemLbl_Sp_Ver_Wrap pstVersion, ref int plInstanceID, ref int plProjID, ref int lpReturnCode);
        uint SetMMSStatus(int lInstanceID, uint dwStatusType, uint dwStatus, string szProjectName, ref int lpReturnCode);
        uint Terminate(System.ValueType lpReturnCode);

        /// <summary>
        /// The only member that returns another proxy rather than a uint status.
        /// </summary>
        IMsfServiceProxy GetMSFSystemlabeService();
        uint GetAssignCPU(st_ObjectID stWorkspaceID, string rstrProjectName, ref uint pulObjectID);
        uint LoadSystemLabelOptData(st_ObjectID stWorkspaceID, ref St_Msf_ServiceMgr_Opt_SystemLabel_Wrap pstPnvDataArray);
        /// <summary>
        /// Unlike the other list readers, the list itself is passed by ref, so an implementation
        /// may replace the caller's list object rather than only filling it.
        /// </summary>
        uint GetDirectSystemLabelsV2(int lInstanceID, int lProjID, ref int plSystemLabelStartNo, 
            ref int plSystemLabelCount, ref List<St_Msf_SystemLbl_SL_Info_V2_Wrap> pstSystemLabelArray, ref int lpReturnCode);

        /// <summary>
        /// The security mode is returned through the ref pdwSecurityMode.
        /// </summary>
        uint OpenWorkspace(string rstrWorkspaceHome, string rstrWorkspaceName, ushort wOpenType, int lWorkspaceLabelID, st_ObjectID stWorkspaceID, ref uint pdwSecurityMode);
        uint CloseWorkspace(st_ObjectID stWorkspaceID);

        uint GetUpdatedProjects(int lInstanceID, ref int plArrayStartNo, ref int plArrayCount, List<int>lProjectIDArray, ref int lpReturnCode);

        /// <summary>
        /// Has no lpReturnCode, so the uint return value is its only status.
        /// </summary>
        uint GetCCLinkIEFieldAllSafetyInfo(List<St_Msf_Servicemgr_Cclinkief_Safetyinfo> pstCCLinkIEFieldSafetyInfoArray);

    }
}
