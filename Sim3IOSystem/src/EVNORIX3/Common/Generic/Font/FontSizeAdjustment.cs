/*
 * Applies a font family to the direct child controls of a container. The size is fixed at 9
 * points, while each control's style, GDI character set and vertical flag are kept.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EVNORIX3.Common;


namespace EVNORIX3.Common.Generic.Font
{
    public class FontSizeAdjustment
    {
        #region public methods
        /// <summary>
        /// フォント指定
        /// </summary>
        /// <param name="topControl">トップコントロール</param>
        /// <param name="fontName">フォントの名前</param>
        public static void ChangeFontInControl(Control topControl, string fontName)
        {
            // Only the immediate children are visited, so nested controls and topControl itself
            // keep their fonts.
            foreach (Control c in topControl.Controls)
            {
                ChangeFontName(c, fontName);
            }
        }

        public static void ChangeFontName(Control c, string fontName)
        {
            int size = 9;
            // If the Font constructor throws ArgumentException, the error is swallowed and the
            // control keeps its previous font.
            try
            {
                c.Font = new System.Drawing.Font(fontName, size, c.Font.Style, GraphicsUnit.Point, c.Font.GdiCharSet, c.Font.GdiVerticalFont);
            }
            catch (System.ArgumentException)
            {

            }
        }
        #endregion
    }
}
