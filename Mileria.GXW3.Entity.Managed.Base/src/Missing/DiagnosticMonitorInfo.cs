namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>One diagnostic monitor window's state (kept while the event history is read).</summary>
    public class DiagnosticMonitorInfo
    {
        public bool bExist;
        public bool bMonitor;
        public int iObjectNo;
        public string stUnitName;
        public uint uiIONo;
        public int iInfoKind;
    }
}
