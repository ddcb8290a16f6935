using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>The Win32 LOGFONT a font is made from (Font.FromLogFont).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class Logfont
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

    /// <summary>One colour of a colour set: a Win32 COLORREF under its key name.</summary>
    public class ColorItem
    {
        public uint Color;
        public string Key;
    }

    /// <summary>The colours of one display, looked up by key name (ColorFont.GetColorValue).</summary>
    public class ColorFontData
    {
        public List<ColorItem> colorItemList = new List<ColorItem>();
    }

    /// <summary>
    /// The colours of the ST comparison view: types 100 to 108 name the comparison colours of
    /// ColorFont.SetColorLayer (normal, difference, first file only, second file only, no line),
    /// the other types the ST text colours.
    /// </summary>
    public class StComparisonColorFont : ColorFont
    {
        protected override void Initialize()
        {
            base.Initialize();
            this.SetColorLayer(0, 0, new Dictionary<int, string>()
            {
                { 100, "NormalText" },
                { 101, "NormalBack" },
                { 102, "DiffText" },
                { 103, "DiffBack" },
                { 104, "DiffSrc" },
                { 105, "SrcBack" },
                { 106, "DiffDes" },
                { 107, "DestBack" },
                { 108, "InvalidBack" },
            });
        }
    }
}
