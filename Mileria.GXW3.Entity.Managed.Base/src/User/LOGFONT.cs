using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User
{
    /// <summary>
    /// The font of a colour/font setting in the Windows LOGFONT layout, as Font.FromLogFont and
    /// Font.ToLogFont read and fill it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;

        /// <summary>
        /// The font this LOGFONT describes (face, height in pixels, weight, italic, underline,
        /// strike-out, character set), made without Font.FromLogFont, which Mono's System.Drawing
        /// accepts only for its own LOGFONT type.
        /// </summary>
        public Font ToFont()
        {
            FontStyle style = (this.lfWeight >= 700 ? FontStyle.Bold : FontStyle.Regular)
                | (this.lfItalic != 0 ? FontStyle.Italic : FontStyle.Regular)
                | (this.lfUnderline != 0 ? FontStyle.Underline : FontStyle.Regular)
                | (this.lfStrikeOut != 0 ? FontStyle.Strikeout : FontStyle.Regular);
            return new Font(this.lfFaceName, Math.Max(1, Math.Abs(this.lfHeight)), style, GraphicsUnit.Pixel, this.lfCharSet);
        }
    }

    /// <summary>One named colour of a colour/font setting (a Win32 COLORREF).</summary>
    public class ColorItem
    {
        public string szKey;
        public uint color;
        /// <summary>The string ID that names the colour on the colour/font screen.</summary>
        public uint dwResourceID;
    }
}
