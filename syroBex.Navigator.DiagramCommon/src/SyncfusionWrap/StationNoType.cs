/*
 * Two two-value enums, each with its first member as zero default.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public enum ShowMessage
	{
		Off,
		On
	}

	public enum StationNoType
	{
		Unit,
		ConnectionPoint
	}
}
