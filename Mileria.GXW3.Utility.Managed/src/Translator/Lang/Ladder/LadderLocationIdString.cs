/*
 * Tag names for serialized ladder locations: absolute, grid (with column and row keys) and tree
 * (with a path key).
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	public class LadderLocationIdString
	{
		public const string AbsoluteLadderLocation =	"absldloc";
	}
	
	public class LadderGridLocationIdString
	{
		public const string LadderGridLocation =	"lgloc";
		public const string Col =					"col";
		public const string Row =	"row";
	}

	public class LadderTreeLocationIdString
	{
		public const string LadderTreeLocation =	"ltloc";
		public const string Path =					"path";
	}
}
