/*
 * Tag that only carries two settable values, a custom line-number string and a background color,
 * and has no behavior of its own.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using System.Drawing;

namespace Mileria.TextEditCtrl.DocumentLines
{
	public class DocumentLinesTag : ITag
	{
		public string CustomLineNumber { get; set; }
		public Color BackColor { get; set; } 

		public DocumentLinesTag()
		{
		}
	}
}
