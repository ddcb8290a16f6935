// The normal system monitor dialog's side of the members SystemMonitorDlgRedundant overrides
// (written from the overrides and their callers): normal display mode, eight bases, no duplex
// extension state to reset, nothing beyond the controls to release.
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public partial class SystemMonitorDlg : BaseDlg
    {
        /// <summary>Get the mode</summary>
        internal virtual SystemMonitorDispMode DispSystemMonitorMode
        {
            get { return SystemMonitorDispMode.NORMAL; }
        }

        /// <summary>Base maximum number of acquisition</summary>
        public virtual int GetBaseMaxNumber()
        {
            return SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM;
        }

        /// <summary>Initialize duplexExtensionCableInfo and baseDispState (the normal dialog shows none)</summary>
        protected virtual void InitializeDuplexExtensionInfo()
        {
        }

        /// <summary>Releases what the dialog holds beyond its controls (the normal dialog holds nothing more).</summary>
        public virtual void FinalizeSystemMonitor()
        {
        }
    }
}
