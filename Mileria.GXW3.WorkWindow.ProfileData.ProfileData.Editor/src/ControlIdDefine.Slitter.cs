namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// The rows are numbered from 1, so row 0 is left for something other than these items.
	/// </summary>
	internal enum ItemIdex
	{
		ResolutionRow = 1,
		AccDecMethodRow,
		SyncAxisLengthOptionRow,
		SyncAccRatioRow,
		SheetLengthRow,
		SheetSyncWidthRow,
		SyncAxialLengthRow,
		SyncPosAdjRow,
		AccDecWidthRow,
		CutterNumRow,
		// The grid's title row (row 0), above the items.
		TableTop = 0,
	}
};
