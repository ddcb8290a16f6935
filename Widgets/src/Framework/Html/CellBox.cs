/*
 * Represents a table data cell that, once its own attributes are applied, writes its rowspan,
 * colspan and explicit width and height into the enclosing table grid. It finds that grid and its
 * row by searching its parents, so it must already sit inside a row of a table grid when
 * ApplyAttributes runs.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Widgets.Framework;

namespace Framework.Html
{
    internal class CellBox : Element
    {
        public override string TagName { get { return "td"; } }

        public override bool CanContain(string tag)
        {
            // Only tr and td are refused; every other tag may nest inside a cell.
            return (tag != "tr" && tag != "td");
        }

        protected override string[] AttributeNames { get { return style_inh; } }
        static string[] style_inh = new string[]
			{
				"align", "bgcolor", "border", "bordercolor", "width", "height"
			};

        protected override void ApplyAttributes(TagProcessor hp)
        {
            base.ApplyAttributes(hp);

            TableGrid tableGroup = (TableGrid)FindParent(typeof(TableGrid));
            RowSpanGrid tbody = (RowSpanGrid)FindParent(typeof(RowSpanGrid));
            int rowNum = tbody.Index;
            // The column index is this cell's position among the children of its row.
            int colNum = tbody.Children.IndexOf(this);

            int spanNum = 0;
            Hashtable attrs = hp.Attributes;

            string val = attrs["rowspan"] as string;
            if (val != null)
            {
                // A value that TryParse rejects is ignored; rowspan="2" sets the grid cell's
                // RowSpan to 2.
                if (int.TryParse(val, out spanNum))
                    tableGroup.GetCell(rowNum, colNum).RowSpan = spanNum;
            }

            val = attrs["colspan"] as string;
            if (val != null)
            {
                if (int.TryParse(val, out spanNum))
                    tableGroup.GetCell(rowNum, colNum).ColumnSpan = spanNum;
            }

            if (Style != null)
            {
                // Sizes of -1 or less are skipped, so the column width or row height stays as it
                // was.
                if (Style.InnerWidth > -1)
                    tableGroup.Columns.ItemAt(colNum).SetWidth(Style.InnerWidth);

                if (Style.InnerHeight > -1)
                    tableGroup.Rows.ItemAt(rowNum).SetHeight(Style.InnerHeight);

            }
        }
	}
}
