// Missing from the multi-CPU refresh setting's item info (070, built here): reading the system
// parameter's multi-CPU settings the refresh rows are sized and checked by.
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class MultiRefreshItemInfo
    {
        /// <summary>
        /// Reads the project's multi-CPU settings (the system parameter folder's MultiCpuSettings):
        /// the number of CPUs, whether CPU periodic communication is used and each CPU's
        /// communication area size as stored. False when the project has no such settings or the
        /// CPU count cannot be read.
        /// </summary>
        private bool GetSystemParameters(ulong llElementID)
        {
            IElement system = new EntityProvider().FindRoot("Project").FindFirstDescendant(Types.ParameterSystemFolder);
            IElement multiCpu = (system == null) ? null : system.FindChild("MultiCpuSettings");
            if (multiCpu == null)
            {
                return false;
            }

            EntityAccessor accessor = new EntityAccessor();
            if (!accessor.ConnectEntity(multiCpu.Id, string.Empty))
            {
                return false;
            }

            uint cpuCount = 0;
            if (ParamErr.Success != accessor.GetEditingValue_UInteger(NID.MCpu_CpuCount, ref cpuCount))
            {
                return false;
            }
            this.CpuCount = cpuCount;

            accessor.GetEditingValue_Boolean(NID.MCpu_CpuPeriodicComUse_Validity, ref m_bCpuPeriodicComUseValidity);
            uint[] areaSizeNodes = { NID.MCpu_ComAreaSizeSetting_No1, NID.MCpu_ComAreaSizeSetting_No2,
                                     NID.MCpu_ComAreaSizeSetting_No3, NID.MCpu_ComAreaSizeSetting_No4 };
            for (int i = 0; i < areaSizeNodes.Length; i++)
            {
                accessor.GetEditingValue_UInteger(areaSizeNodes[i], ref m_dwComAreaSize[i]);
            }
            return true;
        }
    }
}
