/*
 * Defines the CRLF line break and the tab indent as string constants for HTML output.
 */
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
	internal class HtmlConst
	{
		public const string NEWLINE = "\r\n";
		public const string INDENT = "\t";
	}
}
