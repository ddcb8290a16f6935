/*
 * Switches controls to a named font face and scales the point size so the line height stays about
 * the same. ChangeFontInControl changes only direct children, ChangeFontInDescendants walks the
 * whole tree, and both get their size from GetFontSize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Standard.Managed
{
    public class FontSizeAdjustment
    {
        public static void ChangeFontInControl(Control topControl, string fontName)
        {
            foreach (Control c in topControl.Controls)
                ChangeFontName(c, fontName);
        }

        public static void ChangeFontInDescendants(Control topControl, string fontName)
        {
            foreach (Control c in topControl.Controls)
            {
                ChangeFontName(c, fontName);
                ChangeFontInDescendants(c, fontName);
            }
        }

        public static void ChangeFontName(Control c, string fontName)
        {
            int newFontSize = GetFontSize(c, fontName);
            try
            {
                // If the font cannot be built, the ArgumentException is swallowed and the control
                // keeps its old font.
                c.Font = new Font(fontName, newFontSize, c.Font.Style,
                    GraphicsUnit.Point, c.Font.GdiCharSet, c.Font.GdiVerticalFont);
            }
            catch (System.ArgumentException)
            {
            }
        }

        public static int GetFontSize(Control c, string fontName)
        {
            // The same face keeps its size, rounded to whole points.
            if (c.Font.Name == fontName)
                return (int)System.Math.Round(c.Font.SizeInPoints);

            int oldEmHeight = c.Font.FontFamily.GetEmHeight(FontStyle.Regular);
            int oldHeight = c.Font.FontFamily.GetCellAscent(FontStyle.Regular) +
                            c.Font.FontFamily.GetCellDescent(FontStyle.Regular);
            int oldSize = (int)System.Math.Round(c.Font.SizeInPoints);

            try
            {
                using (FontFamily newFont = new FontFamily(fontName))
                {
                    int newEmHeight = newFont.GetEmHeight(FontStyle.Regular);
                    int newHeight = newFont.GetCellAscent(FontStyle.Regular) +
                                    newFont.GetCellDescent(FontStyle.Regular);
                    // Size is scaled by the old face's cell height over em height, then by the new
                    // face's em height over cell height, with a factor of 10000 to keep precision
                    // through integer division; size 10, old 2400/2048, new 2000/2048 gives 11.
                    return oldSize * 10000 * oldHeight / oldEmHeight * newEmHeight / newHeight / 10000;
                }
            }
            catch (System.ArgumentException)
            {
                // An unknown family name makes FontFamily throw, so the current size is kept.
                return (int)System.Math.Round(c.Font.SizeInPoints);
            }
        }
    }
}
