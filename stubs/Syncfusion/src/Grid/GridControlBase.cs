// Stand-in for Syncfusion.Windows.Forms.Grid.GridControlBase (Syncfusion Essential Grid, not served
// by NuGet): the grid view that GridControl builds on. It holds the overridable steps the suite's
// grids hook (count and size queries, current-cell moves, selection changes, drawing of a cell,
// update batching) and raises them from GridControl. Only the members the callers use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridControlBase : ScrollControl
    {
        private int m_updateDepth;

        /// <summary>The area invalidated while updates were held back; empty when none.</summary>
        public Rectangle InvalidBounds { get; protected set; }

        public bool IsUpdateLocked => m_updateDepth > 0;

        /// <summary>The cell as it is drawn (stored style plus what QueryCellInfo adds).</summary>
        public virtual GridStyleInfo GetViewStyleInfo(int rowIndex, int colIndex) => new GridStyleInfo();

        /// <summary>Holds back drawing until the matching EndUpdate.</summary>
        public override void BeginUpdate() { m_updateDepth++; }

        public void BeginUpdate(BeginUpdateOptions options) { BeginUpdate(); }

        public override void EndUpdate() { EndUpdate(true); }

        public void EndUpdate(bool update) { EndUpdateModel(update, false); }

        /// <summary>Ends one level of BeginUpdate; the last one repaints when update is true.</summary>
        public virtual void EndUpdateModel(bool update, bool fromModel)
        {
            if (m_updateDepth > 0) m_updateDepth--;
            if (m_updateDepth == 0)
            {
                InvalidBounds = Rectangle.Empty;
                if (update) Invalidate();
            }
        }

        /// <summary>Brings the scroll range in line with the row count and the client size.</summary>
        public virtual void UpdateScrollBars() { }

        protected virtual void OnQueryRowCount(GridRowColCountEventArgs e) { }
        protected virtual void OnQueryColCount(GridRowColCountEventArgs e) { }
        protected virtual void OnQueryColWidth(GridRowColSizeEventArgs e) { }
        protected virtual void OnQueryRowHeight(GridRowColSizeEventArgs e) { }
        protected virtual void OnTopRowChanged(GridRowColIndexChangedEventArgs e) { RaiseTopRowChangedEvent(e); }
        protected virtual void OnSelectionChanging(GridSelectionChangingEventArgs e) { }
        protected virtual void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e) { }
        protected virtual void OnCurrentCellMoved(GridCurrentCellMovedEventArgs e) { }
        protected virtual void OnCurrentCellControlKeyMessage(GridCurrentCellControlKeyMessageEventArgs e) { }
        protected virtual void OnCellDoubleClick(GridCellClickEventArgs e) { }
        public virtual void OnCurrentCellKeyDown(KeyEventArgs e) { }
        protected virtual void OnQueryCellInfo(GridQueryCellInfoEventArgs e) { }
        protected virtual void OnCurrentCellAcceptedChanges(CancelEventArgs e) { }
        protected virtual void OnCurrentCellConfirmChangesFailed(EventArgs e) { }
        protected virtual void OnVerticalScroll(ScrollEventArgs e) { }
        protected virtual void OnHorizontalScroll(ScrollEventArgs e) { }

        /// <summary>Ctrl+wheel; a handler that zooms itself sets Handled.</summary>
        protected virtual void OnMouseWheelZoom(MouseWheelZoomEventArgs e) { }

        /// <summary>Sets the grid up once its owner has hooked its events.</summary>
        public virtual void Initialize() { }

        /// <summary>Draws the cell at (rowIndex, colIndex) into bounds; left/top/right/bottom span the drawn block.</summary>
        public virtual void OnDrawClientRowCol(int left, int top, int right, int bottom, Graphics g, Rectangle bounds) { }

        internal int QueryRowCount(int count) { var e = new GridRowColCountEventArgs(count); OnQueryRowCount(e); return e.Count; }
        internal int QueryColWidth(int col, int width) { var e = new GridRowColSizeEventArgs(col, width); OnQueryColWidth(e); return e.Size; }
        internal bool RaiseSelectionChanging(GridRangeInfo range) { var e = new GridSelectionChangingEventArgs(range, true); OnSelectionChanging(e); return !e.Cancel; }
        internal bool RaiseCurrentCellMoving(int row, int col)
        {
            var e = new GridCurrentCellMovingEventArgs(row, col);
            OnCurrentCellMoving(e);
            if (e.Cancel || !RaiseCurrentCellDeactivating()) return false;
            var a = new GridCurrentCellActivatingEventArgs(row, col);
            OnCurrentCellActivating(a);
            return !a.Cancel;
        }
        internal void RaiseCurrentCellMoved(int row, int col) { OnCurrentCellMoved(new GridCurrentCellMovedEventArgs(row, col)); }
        internal void RaiseTopRowChanged(int oldRow, int newRow) { OnTopRowChanged(new GridRowColIndexChangedEventArgs(oldRow, newRow)); }
        internal void RaiseQueryCellInfo(GridQueryCellInfoEventArgs e) { OnQueryCellInfo(e); }
        internal bool RaiseAcceptedChanges() { var e = new CancelEventArgs(); OnCurrentCellAcceptedChanges(e); if (e.Cancel) OnCurrentCellConfirmChangesFailed(EventArgs.Empty); return !e.Cancel; }
        internal void RaiseScroll(ScrollEventArgs e, int rowHeight)
        {
            bool vertical = e.ScrollOrientation == ScrollOrientation.VerticalScroll;
            if (vertical) { OnVScroll(this, e); OnVerticalScroll(e); } else { OnHScroll(this, e); OnHorizontalScroll(e); }
            int amount = (e.OldValue - e.NewValue) * rowHeight;
            OnWindowScrolled(new ScrollWindowEventArgs(vertical ? 0 : amount, vertical ? amount : 0, ClientRectangle));
        }
        internal bool RaiseMouseWheelZoom(MouseWheelZoomEventArgs e) { OnMouseWheelZoom(e); return e.Handled; }
        internal void RaiseCellDoubleClick(GridCellClickEventArgs e) { OnCellDoubleClick(e); }
        internal void RaiseCurrentCellKeyDown(KeyEventArgs e) { OnCurrentCellKeyDown(e); }
        internal void RaiseDrawClientRowCol(int row, int col, Graphics g, Rectangle bounds) { OnDrawClientRowCol(row, col, row, col, g, bounds); }
    }
}
namespace Syncfusion.Styles
{
    /// <summary>How a style change combines with what the cell already holds.</summary>
    public enum StyleModifyType { Override, ApplyNew, Changes, Copy, Remove }
}
