/*
 * Separator strings: a slash between items, a space between title and value, brackets around an
 * item, a colon between sub-items, and a two-space indent.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	public class SeparatorStringPrint
	{
        public const string ItemSeparator = "/";
		public const string TitileValueSeparator = " ";
		public const string ItemStartSeparator = "[";
		public const string ItemEndSeparator = "]";
		public const string SubItemSeparator = " : ";
        public const string SubItemIndent = "  ";
	}
}
