/*
 * Three label kinds with fixed values 0 to 2, CH first.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public enum LabelType
	{
		CH	= 0,
		StationNo = 1,
		XY = 2
	}
}
