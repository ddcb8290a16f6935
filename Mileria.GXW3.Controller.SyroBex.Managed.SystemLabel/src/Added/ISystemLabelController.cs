/*
 * Declares the system label service contract as an IService. Callers identify labels, rows,
 * structures and projects by numeric ids, and get outcomes back as a SystemLabelResult or a bool.
 * Data comes back through out or ref parameters, or through lists the caller passes in, typed with
 * the MsfAdapter wrapper structures.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.SyroBex.Managed.MsfAdapter;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel
{
    /// <summary>
    /// The system label service (reached through the ServiceBus and, from the native side, through
    /// SystemLabelControllerProxy): the project's system labels kept in step with the network
    /// navigator's MMS, their registration states and the flags of the project's system label.
    /// </summary>
    public interface ISystemLabelController : IService
    {
        /// <summary>
        /// The bool result comes with two counts, count and allCount, returned through out
        /// parameters for the given label id.
        /// </summary>
        bool GetUnreflectSystemLabelCount(ulong labelId, out int count, out int allCount);
        SystemLabelRegistStatus GetSystemlabelRegistStatus(ulong labelId, long rowId);
        /// <summary>
        /// Registration status is keyed by label id and row id, the same pair that
        /// GetSystemlabelRegistStatus reads.
        /// </summary>
        SystemLabelResult SetUpdateTargetRegistStatusSystemLabel(ulong labelId, long rowId, SystemLabelRegistStatus registStatus);
        bool IsReflectedSystemStruct(ulong labelId);
        void ReflectSystemLabelInfo();
        SystemLabelResult ImportSystemLabelFromMMS(ulong labelId);
        SystemLabelResult SynchroSystemLabelInfo();
        SystemLabelResult SystemLabelInfoToUpDate();
        int GetAssignedCPU();
        /// <summary>
        /// The outcome comes back through the ref retCode rather than a return value, so C#
        /// requires the caller to assign retCode before the call.
        /// </summary>
        void CheckConnectPath(int startCpu, int endCpu, string devName, int checkType, ref long retCode);
        /// <summary>
        /// The notice value is a uint that can be read back through GetSystemLabelChangeNotice.
        /// </summary>
        void SetSystemLabelChangeNotice(uint notice);
        uint GetSystemLabelChangeNotice();
        int GetSystemStructMaxLineNo(ulong labelId);
        bool GetSystemLabelSynchroFlag();
        SystemLabelResult ConnectToMMS();
        bool CheckSystemLableChangeNotice();
        SystemLabelResult SystemLabelRegistrationToMMS();
        void DisconnectMMS();
        SystemLabelResult PreSynchroSystemLabelInfo();
        /// <summary>
        /// All three ids are ref parameters, so each must be assigned before the call.
        /// </summary>
        SystemLabelResult GetConnectInfo(ref int lInstanceId, ref int lProjectId, ref int lCpuID);
        bool CheckSystemLabelRelation();
        void SetDisconnectStateToMMS(bool bDisconnect);
        /// <summary>
        /// The caller supplies the list instance, and success or failure is reported separately as
        /// a SystemLabelResult.
        /// </summary>
        SystemLabelResult GetAllSystemStructures(List<St_Msf_SystemLbl_St_Info_V2_Wrap> lstSystemStruct);
        /// <summary>
        /// The option and the label name are both ref parameters and need initial values.
        /// </summary>
        SystemLabelResult GetNavigatorSystemLabelOption(ref uint iOption, ref string strLabelName);
        SystemLabelResult GetProjects(List<St_Msf_SystemLbl_Pr_Info_Wrap> lstProjectInfo);
        SystemLabelResult GetSystemLabelLists(List<St_Msf_SystemLbl_LL_Info_V2_Wrap> lstSystemLabelList);
        SystemLabelResult GetCPUs(List<St_Msf_SystemLbl_Cp_Info_Wrap> lstCpuDataInfo);
        SystemLabelResult GetDirectSystemLabels(long lProjectId, List<St_Msf_SystemLbl_SL_Info_V2_Wrap> lstSystemLabelList);
        SystemLabelResult NotifySaveProjectToSystemLabel();
        SystemLabelResult SystemLabelVersionup1to2();
        bool PreReleaseReferenceSystemStructLabel(ulong structId);
        void ClearSystemStructInfoCache();
        /// <summary>
        /// Unlike the recompile and auto-update deterrence flags, the edit flag has no matching
        /// getter here.
        /// </summary>
        void SetEditFlag(bool bEditFlag);
        void SetRecompileFlag(bool bRecompileFlag);
        bool GetRecompileFlag();
        void SetAutoUpDateDeterrence(bool bSetStatus);
        bool GetAutoUpDateDeterrence();
        SystemLabelResult SystemLabelInfoToAutoUpDate();
        bool IsUpdateProjectStatus();
    }
}
