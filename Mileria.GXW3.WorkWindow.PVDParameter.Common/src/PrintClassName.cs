/*
 * Holds one fully qualified type name and the "Print" suffix that this type name ends with.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class PrintClassName
    {
		public const string SimpleParameterControl = "Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor.PVDSimpleParameterControlPrint";
		public const string SuffixName = "Print";
    }
}
