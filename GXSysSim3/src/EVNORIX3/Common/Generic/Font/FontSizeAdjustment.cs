/*
 * Sets the direct child controls of a control to a named font at a fixed 9 points, keeping each
 * child's style, GDI character set and vertical-font flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;


namespace EVNORIX3.Common.Generic.Font
{
    public class FontSizeAdjustment
    {
        /// <summary>
        /// 紐付けられているオブジェクトのフォント名を変更
        /// </summary>
        /// <param name="topControl">フォーム情報</param>
        /// <param name="fontName">フォント名</param>
        public static void ChangeFontInControl(Control topControl, string fontName)
        {
            //紐付けられたオブジェクトのフォント名を変更
            foreach (Control c in topControl.Controls)
            {
                // Only the immediate children are visited: grandchildren are not reached, and
                // topControl's own font is left as it is.
                ChangeFontName(c, fontName);
            }
        }

        /// <summary>
        /// コントロールのフォント名を変更
        /// </summary>
        /// <param name="c">コントロール</param>
        /// <param name="fontName">フォン名</param>
        public static void ChangeFontName(Control c, string fontName)
        {
            // If building the new Font throws ArgumentException, the control keeps its previous
            // font and the caller is not told.
            try
            {

                // The old font size is discarded, so every control changed ends up at 9 points.
                int fontSize = 9;
                c.Font = new System.Drawing.Font(fontName
                                        , fontSize
                                        , c.Font.Style
                                        , GraphicsUnit.Point
                                        , c.Font.GdiCharSet
                                        , c.Font.GdiVerticalFont);
            }
            catch (ArgumentException)
            {

            }
        }
    }
}
