namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// The system monitor's reading of the connected station, which the caller creates and
    /// ISystemMonitorController.GetSystemMonitorData fills. No part in the build reads a field of it
    /// yet; each field comes with the first caller that reads it.
    /// </summary>
    public class STSYSMONITORDATA
    {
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
