/*
 * Two handler signatures of identical shape, each taking a sender and CollectionExEventArgs, told
 * apart only by name.
 */
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public delegate void SlotConnectionChangedHandler(
		object		sender,
		CollectionExEventArgs		evtArgs);
	
	public delegate void SlotConnectionChangingHandler(
		object		sender,
		CollectionExEventArgs		evtArgs);
}
