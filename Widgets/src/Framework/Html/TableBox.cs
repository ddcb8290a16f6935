/*
 * Implements the table element: it owns one TableGrid child and fills it from tr and td tags read
 * through a TagProcessor. Render first applies the table's attributes, which hand its style and
 * size to the grid and read cellspacing and cellpadding, then builds a base row style from the
 * padding and border. Each tr adds grid rows as needed and derives a row style; each td skips
 * positions covered by earlier spans, creates a CellBox, stores it in the grid, renders it and
 * advances by its colspan.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Widgets.Framework;

namespace Framework.Html
{
    internal class TableBox : Element
    {
        private int cellPadding;
        private static CellStyle defaultTableStyle;

        /// <summary>
        /// Defaults laid beneath every table's own attributes: no border, the system control color
        /// for borders and automatic margins.
        /// </summary>
        static TableBox()
        {
            defaultTableStyle = HtmlConvert.StaticDefaultBoxStyle();
            defaultTableStyle.BorderColor = SystemBrushes.Control;
            defaultTableStyle.Border = BoxSpacing.GetEmpty();
            defaultTableStyle.MarginsAuto = true;
        }

        public TableBox()
        {
            // The Grid property depends on the grid being child 0; spacing 2 holds until a
            // cellspacing attribute replaces it.
            Children.Add(new TableGrid());
            Grid.Spacing = 2;
        }

        public TableGrid Grid
        {
            get { return (Children.ItemAt(0) as TableGrid); }
        }

        public override void Render(TagProcessor hp)
        {
            hp.Ignore2("table");
            // ApplyAttributes has to run before the row style is built, because it sets the
            // cellPadding used below.
            ApplyAttributes(hp);
            hp.ParseHead();

            int row = -1;
            int col = 0;
            CellStyle tableRowStyle = HtmlConvert.StaticDefaultBoxStyle();
            tableRowStyle.VerticalAlign = VerticalAlign.Baseline;
            tableRowStyle.Padding = new BoxSpacing(cellPadding);
            CellStyle myStyle = Grid.Style;
            if (myStyle != null)
            {
                // Any top border on the table gives cells a 1-pixel border in the table's border
                // color.
                if (myStyle.Border.Top > 0)
                {
                    tableRowStyle.Border = new BoxSpacing(1);
                    tableRowStyle.BorderColor = myStyle.BorderColor;
                }
            }

            CellStyle tableRowGroupStyle = null;

            while (!hp.HasMore())
            {
                if (hp.TagName == "tr")	// <tr ...>
                {
                    ++row;
                    col = 0;

                    while (Grid.Rows.Count <= row)
                        Grid.Rows.AddNew();

                    // The tr's attributes and styles are applied over the base row style, and the
                    // following cells take the result as their parent style.
                    tableRowGroupStyle = ParseHtmlForTable(hp, tableRowStyle);

                    hp.ParseHead();
                    hp.SkipTag();
                }
                else if (hp.TagName == "/tr")	// </tr>
                {
                    hp.ParseHead();
                    hp.SkipTag();
                }
                else if (hp.TagName == "td")	// <td>
                {
                    // A td that comes before any tr goes into row 0 and gets no row style.
                    if (row < 0)
                    {
                        row = 0;
                    }

                    while(CellOccupied(row, col))
                    {
                        ++col;
                    }

                    CellBox newCell = new CellBox();
                    if (tableRowGroupStyle != null)
                        newCell.ApplyParentStyle(tableRowGroupStyle);
                    Grid.GetCell(row, col).Cell = newCell;
                    newCell.Render(hp);
                    // Advances by the span stored in the grid after the cell rendered; colspan 3
                    // at column 1 puts the next cell at column 4.
                    col += Grid.GetCell(row, col).ColumnSpan;
                }
                else
                {
                    if (hp.IsClosingInline)
                    {
                        // Compares the tag from its second character, past the slash, with
                        // "table", ignoring case; only a matching closing tag is consumed, and any
                        // closing tag ends the loop.
                        if (string.Compare(hp.TagName, 1, TagName, 0, TagName.Length, true) == 0)
                            hp.ParseHead();
                        break;
                    }
                    hp.ParseHead();
                }
            }

            hp.Ignore("table");
        }

        public override string TagName { get { return "table"; } }
        public override bool CanContain(string tag)
        {
            return false;
        }

        static string[] style_inh = new string[]
			{
				"align", "bgcolor", "border", "bordercolor", "width", "height"
			};

        protected override string[] AttributeNames { get { return style_inh; } }

        protected override void ApplyAttributes(TagProcessor hp)
        {
            ApplyParentStyle(defaultTableStyle);

            base.ApplyAttributes(hp);

            if (Style != null)
            {
                // A copy of the table's style goes to the grid and the box's parent style is reset
                // to null; an alignment other than Inherit or 0 is restored on a fresh default
                // style so the box keeps it.
                Widgets.Framework.Alignment saveAlign = Style.Alignment;
                Grid.ApplyParentStyle(Style.Copy());
                base.ApplyParentStyle(null);
                if (saveAlign != Widgets.Framework.Alignment.Inherit && saveAlign != 0)
                {
                    ApplyParentStyle(HtmlConvert.StaticDefaultBoxStyle());
                    Style.Alignment = saveAlign;
                }
            }

            // When the width is not fixed, it is handed to the grid and the box's own width is set
            // to -1; height is handled the same way.
            if (!HasFixedWidth)
            {
                Grid.SetWidth(Width);
                SetWidth(-1);
            }

            if (!HasFixedHeight)
            {
                Grid.SetHeight(Height);
                SetHeight(-1);
            }

            string vspace = hp.Attributes["cellspacing"] as string;
            if (vspace != null)
            {
                // A negative cellspacing or cellpadding is clamped to 0.
                Grid.Spacing = Math.Max(0, HtmlConvert.GetNumberVal(vspace));
            }

            vspace = hp.Attributes["cellpadding"] as string;
            if (vspace != null)
            {
                cellPadding = Math.Max(0, HtmlConvert.GetNumberVal(vspace));
            }
        }

        private CellStyle ParseHtmlForTable(TagProcessor hp, CellStyle tableRowStyle)
        {
            CellStyle newRowGrpStyle = tableRowStyle;
            newRowGrpStyle = hp.ApplyAttributes(newRowGrpStyle,
                                            this, AttributeNames);
            newRowGrpStyle = hp.ApplyStyles(newRowGrpStyle, this);
            return newRowGrpStyle;
        }

        /// <summary>
        /// Scans rows 0 to row and columns 0 to col for a cell with rowspan or colspan above 1
        /// whose area reaches (row, col), ignoring a span anchored at that very position. Example:
        /// a cell at (0,0) with rowspan 2 gives endRow 1 and endCol 0, so (1,0) is occupied and the
        /// next td in row 1 moves to column 1.
        /// </summary>
        private bool CellOccupied(int row, int col)
        {
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                if (i > row)
                    break;

                RowSpanGrid htr = Grid.Rows.ItemAt(i);
                if (htr.HasSpans)
                {
                    for (int j = 0; j < Grid.Columns.Count; j++)
                    {
                        if (j > col)
                            break;

                        int rowspan = htr.GetSpan(j, true);
                        int colspan = htr.GetSpan(j, false);
                        if (rowspan > 1 || colspan > 1)
                        {
                            int endRow = i + rowspan - 1;
                            int endCol = j + colspan - 1;
                            if (endRow >= row && endCol >= col)
                            {
                                if (i != row || j != col)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
    }
}
