/*
 * Holds the font, box size, cursor offset and text length limit for the diagram text editor. All
 * values except MaxLength are readonly and set once when the type is initialized.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    public static class TextEditorConstants
    {
        private static readonly string _fontName = SystemFonts.CaptionFont.Name;
        public static readonly string FontName = _fontName;


        private static readonly float _fontSize = 9.0f;
        public static readonly float FontSize = _fontSize;


        private static readonly float _height = 22.0f;
        public static readonly float Height = _height;


        private static readonly float _width = 160.0f;
        public static readonly float Width = _width;

        private static readonly float _adjustHightCursor = 5.0f;
        public static readonly float AdjustHightCursor = _adjustHightCursor;

        /// <summary>
        /// Unlike the other values this field is writable, so a change made anywhere applies to
        /// every later reader.
        /// </summary>
        public static int MaxLength = 1000;
    }
}
