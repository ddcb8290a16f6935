/*
 * Handler signature receiving a sender and TextEventArgs, returning nothing.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public delegate void TextEditEventHandler(
		object			sender,
		TextEventArgs	evtArgs);
}
