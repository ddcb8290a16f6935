/*
 * Loads two arrow bitmaps from resources embedded in this assembly, once, on first use of the
 * class, and shares them through static read-only fields.
 */
using System.Drawing;
using System.Reflection;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal static class StatusBitmapData
    {
        /// <summary>
        /// Declared first because static initializers run in text order and both bitmaps read it.
        /// </summary>
        private static Assembly assembly = Assembly.GetExecutingAssembly();
        public static readonly Bitmap ExpandBitmap = new Bitmap(
            assembly.GetManifestResourceStream
            (
                "Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.Syncfusion.Image.ArrowBottom.bmp"
            )
        );
        public static readonly Bitmap CollapseBitmap = new Bitmap(
            assembly.GetManifestResourceStream
            (
                "Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.Syncfusion.Image.ArrowRight.bmp"
            )
        );
    }
}
