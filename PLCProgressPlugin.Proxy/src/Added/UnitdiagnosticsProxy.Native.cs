// What the native part of UnitdiagnosticsProxy did: create the unit diagnostics control (part 319)
// in its native manager, for the CPU (slot 0, no start I/O given), and hand the dialog's own modeless
// open on to it; the control finds the main window itself, through the system monitor controller.
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
	public partial class UnitdiagnosticsProxy
	{
		public UnitdiagnosticsProxy()
		{
			UnitdiagnosticsControl control = new UnitdiagnosticsControl();
			control.Initialize("", 0, "");
			m_native = new Mileria.GXW3.Standard.UnitDiagnosticsDialogManager(control);
		}

		public virtual bool DoModeless() => ((UnitdiagnosticsControl)m_native.Dialog).DoModeless();
	}
}
