// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), which NuGet does not serve:
// cell styles (colours, font, alignment, format, data map) and the grid's named style collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public partial class CellBorder
    {
        public Color Color { get; set; } = SystemColors.ControlDark;
        public int Width { get; set; } = 1;
        public BorderDirEnum Direction { get; set; }
        public BorderStyleEnum Style { get; set; } = BorderStyleEnum.Flat;
    }

    public partial class CellStyle
    {
        internal CellStyle(string name, CellStyle parent) { Name = name; Parent = parent; }

        internal CellStyle Parent { get; set; }
        private Color? backColor, foreColor;
        private Font font;
        private TextAlignEnum? textAlign;

        public string Name { get; set; }
        public Color BackColor { get { return backColor ?? Parent?.BackColor ?? SystemColors.Window; } set { backColor = value; } }
        public Color ForeColor { get { return foreColor ?? Parent?.ForeColor ?? SystemColors.WindowText; } set { foreColor = value; } }
        /// <summary>The grid whose font a style with no font of its own (and no parent's) takes: set on Normal.</summary>
        internal System.Windows.Forms.Control Owner { get; set; }
        public Font Font { get { return font ?? Parent?.Font ?? Owner?.Font; } set { font = value; } }
        public TextAlignEnum TextAlign { get { return textAlign ?? Parent?.TextAlign ?? TextAlignEnum.GeneralCenter; } set { textAlign = value; } }
        /// <summary>
        /// Trimming, Format, DataType, DataMap, ComboList, Editor, Border and ImageAlign keep each
        /// style's own value and never fall back to Parent, so setting one of them on Normal
        /// reaches no other style; in C1 every element a style leaves unset is taken from the style
        /// it is based on.
        /// </summary>
        public StringTrimming Trimming { get; set; } = StringTrimming.None;
        public string Format { get; set; } = "";
        public Type DataType { get; set; }
        public IDictionary DataMap { get; set; }
        public string ComboList { get; set; } = "";
        public System.Windows.Forms.Control Editor { get; set; }
        public CellBorder Border { get; } = new CellBorder();
        private bool? wordWrap;
        public bool WordWrap { get { return wordWrap ?? Parent?.WordWrap ?? false; } set { wordWrap = value; } }
        public ImageAlignEnum ImageAlign { get; set; } = ImageAlignEnum.LeftCenter;
    }

    public partial class CellStyleCollection : IEnumerable<CellStyle>
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection()
        {
            Normal = Add("Normal");
            Normal.BackColor = SystemColors.Window;
            Normal.ForeColor = SystemColors.WindowText;
            Fixed = Add("Fixed", Normal);
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Highlight = Add("Highlight", Normal);
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
            Alternate = Add("Alternate", Normal);
            Focus = Add("Focus", Highlight);
            EmptyArea = Add("EmptyArea", Normal);
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        /// <summary>Every other scrollable row (where the cell keeps the normal back colour).</summary>
        public CellStyle Alternate { get; }
        /// <summary>The cursor cell of a selection.</summary>
        public CellStyle Focus { get; }
        /// <summary>The grid's area past the last row and column.</summary>
        public CellStyle EmptyArea { get; }
        public int Count => styles.Count;

        public CellStyle this[string name] => styles.TryGetValue(name, out var s) ? s : null;

        public CellStyle Add(string name) => Add(name, Normal);

        public CellStyle Add(string name, CellStyle basedOn)
        {
            var style = new CellStyle(name, basedOn);
            styles[name] = style;
            return style;
        }

        public bool Contains(string name) => styles.ContainsKey(name);

        public IEnumerator<CellStyle> GetEnumerator() => styles.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
