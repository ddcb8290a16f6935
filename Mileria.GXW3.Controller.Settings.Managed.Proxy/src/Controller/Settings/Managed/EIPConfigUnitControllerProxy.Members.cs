// Stand-in for the EtherNet/IP configuration unit controller's native side (the auto refresh
// editor's batch calls). It reads no unit's EtherNet/IP configuration, so a selected unit has no
// auto-refresh connections: the editor then tells that the unit's data can't be had.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    using System.Collections.Generic;

    public partial class EIPConfigUnitControllerProxy
    {
        private ulong m_unitId;

        public virtual void SetUnitId(ulong unitId)
        {
            m_unitId = unitId;
        }

        /// <summary>CHECK_FAILED while no unit is selected.</summary>
        public virtual bool CheckExecuteForRefreshConfig(out AUTO_REFRESH_EIP_CHECK_RESULT reason)
        {
            reason = 0 == m_unitId ? AUTO_REFRESH_EIP_CHECK_RESULT.CHECK_FAILED : AUTO_REFRESH_EIP_CHECK_RESULT.SUCCESS;
            return AUTO_REFRESH_EIP_CHECK_RESULT.SUCCESS == reason;
        }

        public virtual bool GetAutoRefreshConnectionData(out List<IEIPAutoRefreshConnectionData> toNetwork, out List<IEIPAutoRefreshConnectionData> toCpu)
        {
            toNetwork = new List<IEIPAutoRefreshConnectionData>();
            toCpu = new List<IEIPAutoRefreshConnectionData>();
            return 0 != m_unitId;
        }
    }
}
