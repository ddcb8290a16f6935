// What the native part of BinaryWatchProxy did: create the binary watch's control (part 010) in
// its native manager and hand the dialog's own modeless open on to it; the control finds the main
// window itself, through the system monitor controller.
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	public partial class BinaryWatchProxy
	{
		public BinaryWatchProxy()
		{
			m_native = new Mileria.GXW3.Standard.OnlineOperationControlManager(new BinaryWatchControl());
		}

		public virtual bool DoModeless() => ((IBinaryWatch)m_native.Dialog).DoModeless();
	}
}
