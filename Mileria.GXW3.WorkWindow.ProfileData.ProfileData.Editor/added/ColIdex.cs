// The profile data editor's grid columns (the rotary cutter grid, RotCutterFlexGrid): column 0
// holds the item titles, column 1 their values. No part holds it.
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	internal enum ColIdex
	{
		TableHeadCol = 0,
		DataValueCol = 1,
	}
}
