// What the native part of PerformanceMonitorProxy did: create the performance monitor's control
// (part 272) in its native manager and hand the modal open on to it; the control finds the main
// window itself, through the system monitor controller.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
	public partial class PerformanceMonitorProxy
	{
		public PerformanceMonitorProxy()
		{
			m_native = new Mileria.GXW3.Standard.OnlineOperationControlManager(new PerformanceMonitorControl());
		}

		public virtual DialogResult DoModal() => ((IPerformanceMonitor)m_native.Dialog).DoModal();
	}
}
