// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: the
// overridable steps for scrolling, focus of the current cell's control, leaving a cell, cell button
// clicks and the header column count that the suite's comment and memory grids hook. Only those.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    /// <summary>The window content moved by XAmount/YAmount pixels; UpdateRect must be redrawn.</summary>
    public class ScrollWindowEventArgs : EventArgs
    {
        public ScrollWindowEventArgs(int xAmount, int yAmount, Rectangle updateRect) { XAmount = xAmount; YAmount = yAmount; UpdateRect = updateRect; }
        public ScrollWindowEventArgs(int xAmount, int yAmount, Rectangle scrollRect, Rectangle clipRect, Rectangle updateRect) : this(xAmount, yAmount, updateRect) { ScrollRect = scrollRect; ClipRect = clipRect; }
        public Rectangle ScrollRect { get; }
        public Rectangle ClipRect { get; }
        public int XAmount { get; }
        public int YAmount { get; }
        public Rectangle UpdateRect { get; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCellButtonClickedEventArgs : CancelEventArgs
    {
        public GridCellButtonClickedEventArgs(int rowIndex, int colIndex, int buttonIndex, GridCellButton button)
        {
            RowIndex = rowIndex; ColIndex = colIndex; ButtonIndex = buttonIndex; Button = button;
        }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public int ButtonIndex { get; }
        public GridCellButton Button { get; }
    }

    public partial class GridControlBase
    {
        protected virtual void OnVScroll(object sender, ScrollEventArgs se) { }
        protected virtual void OnHScroll(object sender, ScrollEventArgs se) { }
        protected virtual void OnWindowScrolled(ScrollWindowEventArgs e) { }
        protected virtual void OnCurrentCellDeactivating(CancelEventArgs e) { }
        protected virtual void OnControlGotFocus() { }
        protected virtual void OnControlLostFocus() { }
        protected virtual void OnCellButtonClicked(GridCellButtonClickedEventArgs e) { }

        /// <summary>The last column counted as a header (column 0).</summary>
        public virtual int InternalGetHeaderCols() => 0;

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); OnControlGotFocus(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); OnControlLostFocus(); }

        internal bool RaiseCurrentCellDeactivating() { var e = new CancelEventArgs(); OnCurrentCellDeactivating(e); return !e.Cancel; }
        internal void RaiseCellButtonClicked(GridCellButtonClickedEventArgs e) { OnCellButtonClicked(e); }
    }

    public partial class GridControl
    {
        /// <summary>Draws a cell through the renderer of its cell type; false when the type has no model.</summary>
        internal bool DrawWithRenderer(Graphics g, Rectangle rect, int row, int col, GridStyleInfo style)
        {
            if (style.CellType == null || !CellModels.TryGetValue(style.CellType, out GridCellModelBase model)) return false;
            RendererFor(model).Draw(g, rect, row, col, style);
            return true;
        }

        /// <summary>Clicks the cell button under the point, if any; true when one was hit.</summary>
        internal bool ClickCellButton(Point pt, int row, int col)
        {
            GridStyleInfo style = this[row, col];
            if (style.CellType == null || !CellModels.TryGetValue(style.CellType, out GridCellModelBase model)) return false;
            GridCellRendererBase renderer = RendererFor(model);
            for (int i = 0; i < renderer.ButtonList.Count; i++)
            {
                GridCellButton button = renderer.ButtonList[i];
                if (button.Bounds.Contains(pt) && style.Clickable)
                {
                    RaiseCellButtonClicked(new GridCellButtonClickedEventArgs(row, col, i, button));
                    return true;
                }
            }
            return false;
        }
    }

    public partial class GridCellRendererBase
    {
        internal System.Collections.Generic.IList<GridCellButton> ButtonList => Buttons;
    }
}
