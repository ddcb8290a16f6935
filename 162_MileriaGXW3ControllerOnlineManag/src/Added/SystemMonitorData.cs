namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// The system monitor's reading of the connected station, which the caller creates and
    /// ISystemMonitorController.GetSystemMonitorData fills. No part in the build reads a field of it
    /// yet; each field comes with the first caller that reads it.
    /// </summary>
    public class STSYSMONITORDATA
    {
        /// <summary>The connected CPU's number in a multiple CPU system (319 reads it).</summary>
        public ushort usMuttiCpuConct;

        /// <summary>One entry a base unit, main base first (319 reads its CPU count).</summary>
        public System.Collections.Generic.List<STBASEDETAIL> BaseDetailArray = new System.Collections.Generic.List<STBASEDETAIL>();
    }

    /// <summary>One base unit of the system monitor's reading.</summary>
    public struct STBASEDETAIL
    {
        /// <summary>The number of CPU units on the base.</summary>
        public ushort usCpuCnt;
    }

    /// <summary>
    /// Status of a redundant remote head pair, which the caller creates and
    /// ISystemMonitorController.GetDuplexRemoteHeadSystemStatus fills. Its fields come with the
    /// first caller that reads them.
    /// </summary>
    public class ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS
    {
    }
}
