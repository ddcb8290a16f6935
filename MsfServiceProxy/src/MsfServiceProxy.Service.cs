/*
 * Serves the MSF service calls in managed code on top of MsfService.Current. OpenMMS opens an
 * instance and hands back its ID. The other instance calls look that ID up with Find before doing
 * anything. CPUs and projects added through AddCPUsV2 and AddProjectV2 are stored on the instance
 * and read back page by page through MsfService.Read. The label, structure and update queries hold
 * no data and answer with a count of zero. The workspace calls only record or reset
 * m_stWorkspaceID.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The service calls of MsfServiceProxy, forwarded to the native MSF service. A call on an
    /// instance that is not open fails (result 1) and leaves the out values as they were.
    /// </summary>
    public partial class MsfServiceProxy
    {
        /// <summary>
        /// Every call returns one of these two codes. lpReturnCode is set to 0 only on the success
        /// paths.
        /// </summary>
        private const uint MSF_OK = 0;
        private const uint MSF_ERROR = 1;

        /// <summary>
        /// Reads MsfService.Current on every access, so all calls of every proxy go to whatever
        /// service object that returns at the time.
        /// </summary>
        private static MsfService Service
        {
            get { return MsfService.Current; }
        }

        /// <summary>
        /// lpReturnCode is a boxed value passed by value, so nothing could be written back through
        /// it. The call accepts any version number and reports success.
        /// </summary>
        virtual public uint InitializeSystemLabel(uint dwMSFFunctionVersion, System.ValueType lpReturnCode)
        {
            return MSF_OK;
        }

        virtual public uint SetSystemLabelNotifyStatus(int lInstanceID, int bStatusFlag, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // The flag is stored as given, with no check that it is 0 or 1.
            inst.NotifyStatus = bStatusFlag;
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint AddCPUsV2(int lInstanceID, int lCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> pstCPUIn, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // Adds at most lCPUCount entries and stops early at the end of the list. For example,
            // a count of 5 with 3 entries adds 3, and a count of 0 or less adds none. Entries
            // already present are appended again.
            for (int i = 0; i < lCPUCount && i < pstCPUIn.Count; i++) inst.CPUs.Add(pstCPUIn[i]);
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint AddProjectV2(int lInstanceID, St_Msf_SystemLbl_Pr_Info_Wrap pstProject, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // The project is appended as given, even if the same project was added before.
            inst.Projects.Add(pstProject);
            lpReturnCode = 0;
            return MSF_OK;
        }

        /// <summary>
        /// Checks nothing and reports every path as connectable.
        /// </summary>
        virtual public uint CheckConnectPath(St_Msf_ConnectPath_Target_Wrap pstConnectPathTarget, string szDeviceName, int lCheckType, ref int lpReturnCode)
        {
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint ClearSystemLabelFlags(int lInstanceID, List<int> lDeleteSystemLabelIDArray, List<int> lAddSystemLabelIDArray, List<int> lModifySystemLabelIDArray, ref int lpReturnCode)
        {
            // The three ID lists are not read; only the instance's existence decides the result.
            return ReturnForInstance(lInstanceID, ref lpReturnCode);
        }

        virtual public uint ClearSystemStructureFlags(int lInstanceID, List<int> lDeleteSystemStructureIDArray, List<int> lAddSystemStructureIDArray, List<int> lModifySystemStructureIDArray, ref int lpReturnCode)
        {
            return ReturnForInstance(lInstanceID, ref lpReturnCode);
        }

        virtual public uint CloseMMS(int lInstanceID, ref int lpReturnCode)
        {
            // Close returning false for the ID gives an error and leaves lpReturnCode as it was.
            if (!Service.Close(lInstanceID)) return MSF_ERROR;
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint GetAllSystemStructuresV2(int lInstanceID, ref int lpSystemStructStartNo, ref int lpSystemStructCount, List<St_Msf_SystemLbl_St_Info_V2_Wrap> pstSystemStructArray, ref int lpReturnCode)
        {
            // The service holds no structures of its own: none are read.
            if (ReturnForInstance(lInstanceID, ref lpReturnCode) != MSF_OK) return MSF_ERROR;
            // Only the count is reset; the start number and the caller's list are left untouched.
            lpSystemStructCount = 0;
            return MSF_OK;
        }

        virtual public uint GetCPUsV2(int lInstanceID, ref int lpCPUStartNo, ref int lpCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> pstCPUArray, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // lpCPUCount goes in as the requested count and comes back as the value
            // MsfService.Read returns. The start number is passed in but not advanced here.
            lpCPUCount = MsfService.Read(inst.CPUs, lpCPUStartNo, lpCPUCount, pstCPUArray);
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint GetProjectsV2(int lInstanceID, ref int lpProjectStartNo, ref int lpProjectCount, List<St_Msf_SystemLbl_Pr_Info_Wrap> ppstProjectOut, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // Works the same way as GetCPUsV2, over the instance's project list.
            lpProjectCount = MsfService.Read(inst.Projects, lpProjectStartNo, lpProjectCount, ppstProjectOut);
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint GetServiceObject(System.ValueType lppIComIF, System.ValueType lpReturnCode)
        {
            // The native engine hands out no COM interface here.
            return MSF_ERROR;
        }

        virtual public uint GetSystemLabelListsV2(int lInstanceID, ref int lpSystemLabelListStartNo, ref int lpSystemLabelListCount, List<St_Msf_SystemLbl_LL_Info_V2_Wrap> pstSystemLabelListArray, ref int lpReturnCode)
        {
            if (ReturnForInstance(lInstanceID, ref lpReturnCode) != MSF_OK) return MSF_ERROR;
            lpSystemLabelListCount = 0;
            return MSF_OK;
        }

        virtual public uint OpenMMS(string bstrWorkSpacePath, string bstrProjName, int lAppType, St_Msf_SystemLbl_Sp_Ver_Wrap pstVersion, ref int plInstanceID, ref int plProjID, ref int lpReturnCode)
        {
            // OpenMMS reports success whatever Open returns, and the instance ID is also handed
            // back as the project ID.
            plInstanceID = Service.Open(bstrWorkSpacePath, bstrProjName, lAppType);
            plProjID = plInstanceID;
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint SetMMSStatus(int lInstanceID, uint dwStatusType, uint dwStatus, string szProjectName, ref int lpReturnCode)
        {
            MsfService.Instance inst = Service.Find(lInstanceID);
            if (inst == null) return MSF_ERROR;
            // Replaces any value stored earlier for the same status type. szProjectName is not
            // used.
            inst.Status[dwStatusType] = dwStatus;
            lpReturnCode = 0;
            return MSF_OK;
        }

        virtual public uint Terminate(System.ValueType lpReturnCode)
        {
            // Closes no instance and leaves the service as it is.
            return MSF_OK;
        }

        virtual public uint GetAssignCPU(st_ObjectID stWorkspaceID, string rstrProjectName, ref uint pulObjectID)
        {
            // No CPU is assigned to a project outside an open label instance.
            return MSF_ERROR;
        }

        virtual public uint LoadSystemLabelOptData(st_ObjectID stWorkspaceID, ref St_Msf_ServiceMgr_Opt_SystemLabel_Wrap pstPnvDataArray)
        {
            // Always fails, and the ref argument is left as the caller passed it.
            return MSF_ERROR;
        }

        virtual public uint GetDirectSystemLabelsV2(int lInstanceID, int lProjID, ref int plSystemLabelStartNo,
            ref int plSystemLabelCount, ref List<St_Msf_SystemLbl_SL_Info_V2_Wrap> pstSystemLabelArray, ref int lpReturnCode)
        {
            // The caller's list reference is neither replaced nor filled; only the count is set to
            // 0.
            if (ReturnForInstance(lInstanceID, ref lpReturnCode) != MSF_OK) return MSF_ERROR;
            plSystemLabelCount = 0;
            return MSF_OK;
        }

        virtual public uint OpenWorkspace(string rstrWorkspaceHome, string rstrWorkspaceName, ushort wOpenType, int lWorkspaceLabelID, st_ObjectID stWorkspaceID, ref uint pdwSecurityMode)
        {
            // Only the workspace ID is kept, and security mode 0 is returned. The home, name, open
            // type and label ID are not used.
            m_stWorkspaceID = stWorkspaceID;
            pdwSecurityMode = 0;
            return MSF_OK;
        }

        virtual public uint CloseWorkspace(st_ObjectID stWorkspaceID)
        {
            // Resets the stored ID to a default st_ObjectID, whichever ID is passed in.
            m_stWorkspaceID = new st_ObjectID();
            return MSF_OK;
        }

        virtual public uint GetUpdatedProjects(int lInstanceID, ref int plArrayStartNo, ref int plArrayCount, List<int> lProjectIDArray, ref int lpReturnCode)
        {
            if (ReturnForInstance(lInstanceID, ref lpReturnCode) != MSF_OK) return MSF_ERROR;
            plArrayCount = 0;
            return MSF_OK;
        }

        virtual public uint GetCCLinkIEFieldAllSafetyInfo(List<St_Msf_Servicemgr_Cclinkief_Safetyinfo> pstCCLinkIEFieldSafetyInfoArray)
        {
            // The list passed in is not filled.
            return MSF_OK;
        }

        /// <summary>
        /// Shared check for the calls that keep no per-instance data. Callers set their own output
        /// counts only after it returns MSF_OK.
        /// </summary>
        private uint ReturnForInstance(int lInstanceID, ref int lpReturnCode)
        {
            if (Service.Find(lInstanceID) == null) return MSF_ERROR;
            lpReturnCode = 0;
            return MSF_OK;
        }
    }
}
