// Stand-in for the C1 FlexGrid grid control (C1.Win.C1FlexGrid), continued: how a style shows text and
// image (Display), the grid's check-box glyphs, clearing a range by what is to be cleared, and AddItem
// at a row index from a column, as the ladder editor's paste and instruction dialogs call them.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>How a cell shows its text and image: None hides both.</summary>
    public enum DisplayEnum { TextOnly, ImageOnly, Overlay, Stack, None }

    public enum GlyphEnum { Checked, Unchecked, Grayed }

    public partial class CellStyle
    {
        private DisplayEnum? display;
        public DisplayEnum Display { get { return display ?? Parent?.Display ?? DisplayEnum.Overlay; } set { display = value; } }
    }

    /// <summary>The images the grid draws for its check boxes, by kind.</summary>
    public class GridGlyphs
    {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<GlyphEnum, Image> images = new Dictionary<GlyphEnum, Image>();
        internal GridGlyphs(C1FlexGrid grid) { this.grid = grid; }

        public Image this[GlyphEnum glyph]
        {
            get { Image image; return images.TryGetValue(glyph, out image) ? image : null; }
            set { images[glyph] = value; grid.Invalidate(); }
        }
    }

    public partial class C1FlexGrid
    {
        private GridGlyphs glyphs;
        public GridGlyphs Glyphs => glyphs ?? (glyphs = new GridGlyphs(this));

        /// <summary>Inserts a row at <paramref name="index"/> whose cells from column <paramref name="col"/> take the values in order.</summary>
        public Row AddItem(object[] items, int index, int col)
        {
            Row row = Rows.Insert(index);
            for (int i = 0; items != null && i < items.Length && col + i < Cols.Count; i++)
            {
                this[index, col + i] = items[i];
            }
            return row;
        }
    }

    public partial struct CellRange
    {
        /// <summary>Empties the range's contents, styles and/or user data.</summary>
        public void Clear(ClearFlags flags)
        {
            var g = Grid;
            ForEach((r, c) =>
            {
                if ((flags & ClearFlags.Content) != 0) { g[r, c] = null; g.SetCellImage(r, c, null); }
                if ((flags & ClearFlags.Style) != 0) g.SetCellStyle(r, c, (CellStyle)null);
                if ((flags & ClearFlags.UserData) != 0) g.SetUserData(r, c, null);
            });
        }
    }
}
