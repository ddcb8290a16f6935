/*
 * Chooses whether an offset is measured from centre or top-left.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public enum OffsetBaseType
	{
		Center,
		LeftTop
	}
}
