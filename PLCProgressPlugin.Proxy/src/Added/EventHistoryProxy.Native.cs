// What the native part of EventHistoryProxy did: create the event history dialog's controller
// (part 042) in its native manager and open the dialog over it once the controller has read the
// event history from the connected controller device.
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
	public partial class EventHistoryProxy
	{
		public EventHistoryProxy()
		{
			m_native = new Mileria.GXW3.Standard.OnlineOperationControlManager(new EventHistoryControl());
		}

		/// <summary>Reads the event history and shows the dialog; false when nothing could be read.</summary>
		public virtual bool DoModeless()
		{
			EventHistoryControl control = (EventHistoryControl)m_native.Dialog;
			if (null == control || !control.Initialize())
			{
				return false;
			}
			new EventHistoryDialog(control).Show();
			return true;
		}
	}
}
