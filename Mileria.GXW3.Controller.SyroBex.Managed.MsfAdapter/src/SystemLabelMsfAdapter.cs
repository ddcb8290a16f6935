/*
 * Passes system-label, CPU, project and workspace requests through to the MSF service and copies
 * its results back to the caller. Each public method opens its own PlatformProviderProxy in a
 * using block, asks it for the MSF service, makes a single call and disposes the proxy, so no
 * connection outlives a call. The service's int out-values are copied into the caller's long ref
 * parameters, and the service's uint status is returned widened to long. OpenMMS hands back the
 * instance ID that the other per-instance calls take, until CloseMMS. The workspace calls all
 * share one stored workspace ID object, so OpenWorkspaceEX3 comes before CloseWorkspaceEX3,
 * GetAssignCPU and LoadSystemLabelOptData.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.Controller.SyroBex.Managed.MsfAdapter
{
    
    /// <summary>
    /// Stateless apart from the workspace ID and the three version fields, so one instance can
    /// serve many calls; the only ordering rule comes from the shared workspace ID.
    /// </summary>
    public class SystemLabelMsfAdapter 
        : ISystemLabelMsfAdapter, IService, IVersionable 
    {
        ///////////////////////////////////////////////////////////////////////
        /// Constant
        private const int HRESULT_S_OK              = (0x00000000);
        private const int HRESULT_S_FAIL            = (0x00000001);
        ///////////////////////////////////////////////////////////////////////
        /// Data member
       
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion 
                                = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>
        /// Minimum and maximum application versions are set to all -1 here and are returned
        /// unchanged by the properties below.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion 
                                = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion 
                                = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        /// <summary>
        /// One workspace ID object, created with the adapter and never replaced; the same object is
        /// passed to OpenWorkspace, CloseWorkspace, GetAssignCPU and LoadSystemLabelOptData, which
        /// ties those four calls to one workspace per adapter instance.
        /// </summary>
        private st_ObjectID m_stWorkspaceID = new st_ObjectID();

        /// <summary>
        /// Returns the version fixed at construction, 1.0.100.0.
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return this._instVersion;
            }
        }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return this._minAppVersion;
            }
        }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return this._maxAppVersion;
            }
        }

        ///////////////////////////////////////////////////////////////////////
        /**************************************************************/
        /// AddCPUs
        public long AddCPUs(long lInstanceID, List<St_Msf_SystemLbl_Cp_Info_Wrap> cpuInfoData, ref long lReturnCode)
        {
            uint                        ret = HRESULT_S_FAIL;
            int                         nLibReturnCode = 0;

            // Disposing at the end of the block releases the proxy even when the service call
            // throws; in that case nothing is returned and the ref parameters keep whatever was
            // last assigned.
            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                // The count sent is the caller's list length, so an empty list sends 0 CPUs along
                // with the empty list.
                int cpuNum = cpuInfoData.Count;
                
                // The long instance ID is cast to int without a range check; values above
                // int.MaxValue wrap, for example 2147483648 becomes -2147483648.
                ret = msfProxy.AddCPUsV2((int)lInstanceID, cpuNum, cpuInfoData, ref nLibReturnCode);
                
                // The int return code goes through uint before being stored in the long, so a
                // negative code comes back positive: -1 becomes 4294967295 and 0x80004005 keeps
                // its unsigned value 2147500037.
                lReturnCode = (uint)nLibReturnCode;
            }

            return ret;
        }

        public long AddProject(long lInstanceID, ref St_Msf_SystemLbl_Pr_Info_Wrap ProjectDataref, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The project record is handed to the service as an ordinary argument, so anything
                // the service changes in it is not copied back into the caller's ref variable.
                ret = platformProxy.GetMsfService().AddProjectV2((int)lInstanceID, ProjectDataref, ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }

        public long CheckConnectPath(St_Msf_ConnectPath_Target_Wrap CpuID, string szDeviceName, long lCheckType, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The check type is narrowed to int, and the return code goes through the same
                // uint conversion as in AddCPUs.
                ret = platformProxy.GetMsfService().CheckConnectPath(CpuID, szDeviceName, (int)lCheckType, ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }

        public long ClearSystemLabelFlags(long lInstanceID, List<int> DeleteSystemLabelIDList, List<int> AddSystemLabelIDList, List<int> ModifySystemLabelIDList, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The three ID lists go through unchanged in delete, add, modify order; the
                // service call decides what an empty list means.
                ret = platformProxy.GetMsfService().ClearSystemLabelFlags(
                                        (int)lInstanceID,
                                        DeleteSystemLabelIDList,
                                        AddSystemLabelIDList,
                                        ModifySystemLabelIDList,
                                        ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }

        public long ClearSystemStructureFlags(long lInstanceID, List<int> DeleteSystemStructureIDList, List<int> AddSystemStructureIDList, List<int> ModifySystemStructureIDList, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // Same shape as ClearSystemLabelFlags, but acting on system structure IDs.
                ret = platformProxy.GetMsfService().ClearSystemStructureFlags(
                                        (int)lInstanceID,
                                        DeleteSystemStructureIDList,
                                        AddSystemStructureIDList,
                                        ModifySystemStructureIDList, 
                                        ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }

        public long CloseMMS(long lInstanceID, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // Takes the instance ID that OpenMMS produced; after this the ID is no longer
                // meant for the per-instance calls.
                ret = platformProxy.GetMsfService().CloseMMS(
                                        (int)lInstanceID,
                                        ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }


        public long GetAllSystemStructures(long lInstanceID, ref long SystemStructStartNo, ref long SystemStructCount, List<St_Msf_SystemLbl_St_Info_V2_Wrap> lstSystemStructArray, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            int nLibReturnCode = 0;
            // Start number and count begin at 0 and are overwritten by the service; they are
            // copied to the caller only after the call returns.
            int nLibSystemStructStartNo = 0;
            int nLibSystemStructCount = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The caller's list is passed straight through, so any entries the service writes
                // land in that same list, while the start number and count describe them.
                ret = platformProxy.GetMsfService().GetAllSystemStructuresV2(
                                        (int)lInstanceID,
                                        ref nLibSystemStructStartNo,
                                        ref nLibSystemStructCount,
                                        lstSystemStructArray,
                                        ref nLibReturnCode);


                lReturnCode = (uint)nLibReturnCode;
                SystemStructStartNo = nLibSystemStructStartNo;
                SystemStructCount = nLibSystemStructCount;
            }
            return ret;
        }

        public long GetCPUs(long lInstanceID, ref long lCpuStartNo, ref long lCPUCount, List<St_Msf_SystemLbl_Cp_Info_Wrap> CpuDataInfo, ref long lReturnCode)
        {
            // Unlike the add and clear methods, these getters start from the success value, but
            // the service result replaces it either way.
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                // Preset before the call; if the service call throws, the caller's return code is
                // left holding 0xF3010001 rather than its earlier value.
                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;
                
                int nLibCpuStartNo = 0;
                int nLibCPUCount = 0;

                // Fills the caller's CPU list through the service and reports the first number and
                // the count in the int locals.
                ret = msfProxy.GetCPUsV2((int)lInstanceID, ref nLibCpuStartNo, ref nLibCPUCount,
                                                          CpuDataInfo, ref nLibReturnCode);
                
                // Widened from int to long with their sign kept, unlike the return code, which
                // goes through uint.
                lCpuStartNo = nLibCpuStartNo;
                lCPUCount = nLibCPUCount;
               
                lReturnCode = (uint)nLibReturnCode;
            }

            return ret;
        }

        public long GetProjects(long lInstanceID, ref long lProjectStartNo, ref long ProjectCount, List<St_Msf_SystemLbl_Pr_Info_Wrap> ProjectInfo, ref long lReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;

                int nLibProjectStartNo = 0;
                int nLibProjectCount = 0;

                // Same start-number and count pattern as GetCPUs, applied to projects.
                ret = msfProxy.GetProjectsV2((int)lInstanceID, ref nLibProjectStartNo, ref nLibProjectCount,
                                                          ProjectInfo, ref nLibReturnCode);

                lProjectStartNo = nLibProjectStartNo;
                ProjectCount = nLibProjectCount;

                lReturnCode = (uint)nLibReturnCode;
            }

            return ret;
        }

        public long GetSystemLabelLists(long lInstanceID, ref long SystemLabelListStartNo, ref long SystemLabelListCount, List<St_Msf_SystemLbl_LL_Info_V2_Wrap> SystemLabelData, ref long lReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;

                int nLibSystemLabelListStartNo = 0;
                int nLibSystemLabelListCount = 0;

                // Same pattern again, applied to system label lists.
                ret = msfProxy.GetSystemLabelListsV2((int)lInstanceID, ref nLibSystemLabelListStartNo, ref nLibSystemLabelListCount,
                                                          SystemLabelData, ref nLibReturnCode);

                SystemLabelListStartNo = nLibSystemLabelListStartNo; 
                SystemLabelListCount = nLibSystemLabelListCount;

                lReturnCode = (uint)nLibReturnCode;
            }

            return ret;
        }

        public long OpenMMS(string WorkSpacePath, string ProjName, long AppType, St_Msf_SystemLbl_Sp_Ver_Wrap Version, ref long lInstanceID, ref long lProjID, ref long lReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;
                int nLibProjID = 0;
                int nLibInstanceID = 0;

                // Produces the instance ID and project ID that later calls such as
                // GetDirectSystemLabelsV2 take as their first two arguments; the application type
                // is narrowed to int.
                ret = msfProxy.OpenMMS(WorkSpacePath, ProjName, (int)AppType, Version, ref nLibInstanceID, ref nLibProjID, ref nLibReturnCode);

                // Both IDs are widened from int with their sign kept.
                lInstanceID = nLibInstanceID;
                lProjID = nLibProjID;

                lReturnCode = (uint)nLibReturnCode;
            }

            return ret;
        }

        public long OpenWorkspaceEX3(string WorkSpaceHome, string WorkSpaceName, uint wOpenType, int lWorkspaceLabelID, ref uint pdwSecurityMode, ref bool pbResultFlg)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The open type is cut to ushort, so only its low 16 bits reach the service, for
                // example 0x10002 is sent as 2; the shared workspace ID goes along, and the
                // security mode comes back through the caller's ref variable.
                ret = platformProxy.GetMsfService().OpenWorkspace(WorkSpaceHome, WorkSpaceName, (ushort)wOpenType, lWorkspaceLabelID, this.m_stWorkspaceID, ref pdwSecurityMode);
            }
            return ret;
        }

        public long CloseWorkspaceEX3()
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // Uses the same workspace ID object that OpenWorkspaceEX3 passed.
                ret = platformProxy.GetMsfService().CloseWorkspace(this.m_stWorkspaceID);
            }
            return ret;
        }

        public long SetApplicationStatus(long lInstanceID, bool StatusFlag, ref long lReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;

                // Convert.ToInt32 maps true to 1 and false to 0 for the service's notify status.
                ret = msfProxy.SetSystemLabelNotifyStatus(
                                        (int)lInstanceID,
                                        Convert.ToInt32(StatusFlag), 
                                        ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;

            }
            return ret;
        }

        public long SetMMSStatus(long lInstanceID, ulong StatusType, ulong Status, ref string ProjectName, ref long lReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lReturnCode = 0xF3010001;

                int nLibReturnCode = 0;

                // Both ulong values are cut to uint, keeping only their low 32 bits: 0x100000005
                // becomes 5; the project name is sent by value.
                ret = msfProxy.SetMMSStatus(
                                        (int)lInstanceID,
                                        (uint)StatusType, 
                                        (uint)Status,
                                        ProjectName,
                                        ref nLibReturnCode);

                lReturnCode = (uint)nLibReturnCode;
            }
            return ret;
        }

        public long GetAssignCPU(string rstrProjectName, ref uint ulObjectID)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The object ID comes back through the caller's ref variable, looked up in the
                // workspace given by the shared ID.
                ret = platformProxy.GetMsfService().GetAssignCPU(this.m_stWorkspaceID, rstrProjectName, ref ulObjectID);
            }
            return ret;
        }

        public long LoadSystemLabelOptData(ref St_Msf_ServiceMgr_Opt_SystemLabel_Wrap stParameter)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                // The option structure is passed by ref, so the service's values reach the
                // caller's variable directly.
                ret = platformProxy.GetMsfService().LoadSystemLabelOptData(this.m_stWorkspaceID, ref stParameter);
            }
            return ret;
        }

        public long GetDirectSystemLabelsV2(long lInstanceID, long lProjID, ref long lSystemLabelStartNo, ref long lSystemLabelCount,
            List<St_Msf_SystemLbl_SL_Info_V2_Wrap> lstSystemLabelArray, ref long lpReturnCode)
        {
            uint ret = HRESULT_S_OK;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                IMsfServiceProxy msfProxy = platformProxy.GetMsfService();

                lpReturnCode = 0xF3010001;

                // Instance and project IDs are cast to int up front, with the same wrapping as in
                // AddCPUs for values outside the int range.
                int nLib_InstanceID = (int)lInstanceID;
                int nLib_ProjectID = (int)lProjID;
                
                int nLibSystemLabelStartNo = 0;
                int nLibSystemLabelCount = 0;
                int nLibReturnCode = 0;

                // The label list is passed by ref to the service.
                ret = msfProxy.GetDirectSystemLabelsV2(
                                        nLib_InstanceID,
                                        nLib_ProjectID, 
                                        ref nLibSystemLabelStartNo,
                                        ref nLibSystemLabelCount,
                                        ref lstSystemLabelArray,
                                        ref nLibReturnCode);

                lSystemLabelStartNo = nLibSystemLabelStartNo;
                lSystemLabelCount = nLibSystemLabelCount;

                lpReturnCode = (uint)nLibReturnCode;

            }
            return ret;
        }

        public long GetUpdatedProjects(long lInstanceID, ref long lProjIDStartNo, ref long lProjIDCount, List<int> lProjIDArray, ref long lReturnCode)
        {
            uint ret = HRESULT_S_FAIL;
            // The instance ID is passed to the service as its first argument under a set-index
            // name; the cast truncates as in the other methods.
            int nLibSetIndex = (int)lInstanceID;
            int nLibreturnCode  = 0;

            int nLibProjIDStartNo = 0;
            int nLibProjIDCount = 0;

            using (PlatformProviderProxy platformProxy = new PlatformProviderProxy())
            {
                ret = platformProxy.GetMsfService().GetUpdatedProjects(
                                        nLibSetIndex,
                                        ref nLibProjIDStartNo, 
                                        ref nLibProjIDCount,
                                        lProjIDArray, 
                                        ref nLibreturnCode);

                // Start number and count go through uint, so a negative value from the service
                // comes back large and positive: -1 becomes 4294967295.
                lProjIDStartNo = (uint)nLibProjIDStartNo;
                lProjIDCount = (uint)nLibProjIDCount;
                lReturnCode = (uint)nLibreturnCode;
            }
            return ret; 
        }
    }
}
