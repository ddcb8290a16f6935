// Stand-in for the cell types of the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid): a cell
// model says how big a cell wants to be and makes the renderer that draws it on a given grid; the
// header and text-box kinds draw a header face or an editable text. Only the members called.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    [Serializable]
    public partial class GridCellModelBase
    {
        public GridCellModelBase(GridModel grid) { Model = grid; }
        protected GridCellModelBase(SerializationInfo info, StreamingContext context) { }

        public GridModel Model { get; }

        /// <summary>Room taken by the cell's buttons, in pixels.</summary>
        public Size ButtonBarSize { get; set; }

        public virtual GridCellRendererBase CreateRenderer(GridControlBase control) => new GridCellRendererBase(control, this);

        /// <summary>The size the text of the cell needs, plus its margins and buttons.</summary>
        public virtual Size CalculatePreferredCellSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Font font = style.GdipFont;
            Size text = TextRenderer.MeasureText(g, string.IsNullOrEmpty(style.Text) ? " " : style.Text, font);
            return new Size(text.Width + style.TextMargins.Left + style.TextMargins.Right + ButtonBarSize.Width + 2,
                text.Height + style.TextMargins.Top + style.TextMargins.Bottom + 2);
        }

        /// <summary>The cell's inner size in the row/column it stands in, less margins.</summary>
        public Size GetCellClientSize(int rowIndex, int colIndex, GridStyleInfo style)
        {
            Size size = Model == null ? Size.Empty : Model.CellSize(rowIndex, colIndex);
            return new Size(Math.Max(0, size.Width - ButtonBarSize.Width), size.Height);
        }
    }

    [Serializable]
    public class GridStaticCellModel : GridCellModelBase
    {
        public GridStaticCellModel(GridModel grid) : base(grid) { }
        protected GridStaticCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class GridHeaderCellModel : GridStaticCellModel
    {
        public GridHeaderCellModel(GridModel grid) : base(grid) { }
        protected GridHeaderCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridHeaderCellRenderer(control, this);
    }

    [Serializable]
    public class GridSortColumnHeaderCellModel : GridHeaderCellModel
    {
        public GridSortColumnHeaderCellModel(GridModel grid) : base(grid) { }
        protected GridSortColumnHeaderCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class GridTextBoxCellModel : GridCellModelBase
    {
        public GridTextBoxCellModel(GridModel grid) : base(grid) { }
        protected GridTextBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridTextBoxCellRenderer(control, this);
    }
}
