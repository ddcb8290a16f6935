namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// The system monitor's reading of the connected station, which the caller creates and
    /// ISystemMonitorController.GetSystemMonitorData fills. No part in the build reads a field of it
    /// yet; each field comes with the first caller that reads it.
    /// </summary>
    public class STSYSMONITORDATA
    {
        /// <summary>The base units' details, the main base first.</summary>
        public ST_BASE_DETAIL[] BaseDetailArray = new ST_BASE_DETAIL[] { new ST_BASE_DETAIL() };
    }

    /// <summary>One base unit's details: its CPU slot.</summary>
    public class ST_BASE_DETAIL
    {
        public ST_SLOT_DETAIL stCpuSlotDetail = new ST_SLOT_DETAIL();
    }

    /// <summary>One slot's module details.</summary>
    public class ST_SLOT_DETAIL
    {
        public string szSerialNo = string.Empty;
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
