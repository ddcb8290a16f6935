/*
 * Callback type taking a GroupEventArgs and returning nothing.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public delegate void GroupChangedEventHandler(GroupEventArgs evtArgs);
}
