/*
 * Shows a device's memory as an editable virtual grid and is meant to be subclassed. Grid rows and
 * columns are turned into device numbers by Mapper, and values are converted by Converter. Values
 * are read and written through Controller.DataAdapter, and the query handlers fill every cell
 * style on demand. GetValue loads one DeviceMemoryData into the shared m_memoryDataCache, which
 * the query, set and number methods then read. Keyboard, mouse and selection handlers replace the
 * grid's default navigation so that moves and selections stay inside the memory columns. Callers
 * run Initialize, then InitializeEditor with a controller, then ApplyDeviceInfo; ApplyDeviceInfo
 * rebuilds the column layout and resets DisplayOffset.
 */
namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms;
    using Mileria.GXW3;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Syncfusion.Styles;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Exception.Managed;

    /// <summary>
    /// Column 0 holds device names and Mapper.ColCount memory columns start at column 1. Optional
    /// number and comment columns follow them. Subclasses decide which index is which kind through
    /// the four abstract Is*Col predicates.
    /// </summary>
    public abstract class MemoryGridControl : BaseGridControl
    {
        /// <summary>
        /// Row 0 is the header and data starts at row 1. Grid row r is passed to the mapper as row
        /// r - 1, and every RowTypeIndex.MemoryData subtraction in this class does that conversion.
        /// </summary>
        public enum RowTypeIndex : int
        {
            Header = 0,
            MemoryData = 1
        };

        /// <summary>
        /// Column 0 shows device names and memory cells start at column 1. Grid column c is passed
        /// to the mapper as c - 1.
        /// </summary>
        public enum ColTypeIndex : int
        {
            HeaderDeviceName = 0,
            MemoryData = 1
        };
        /// <summary>
        /// Codes returned by GetColType. A column that matches none of the predicates yields -1
        /// instead.
        /// </summary>
        protected class ColType
        {
            public const int MemoryCol = 0;
            public const int NumberCol = 1;
            public const int CommentCol = 2;
            public const int TextCol = 3;
        }
        /// <summary>
        /// The instance is created once here. It gets its Mapper in ResetColumnFormat, so it must
        /// not convert values before a device has been applied.
        /// </summary>
        private CellDeviceDataConverter _Converter = new CellDeviceDataConverter();
        public MemoryController Controller { get; set; }

        public CellDeviceMapper Mapper { get; set; }

        public CellDeviceDataConverter Converter
        {
            get { return this._Converter; }
        }

        /// <summary>
        /// Stays null until ApplyDeviceInfo runs. IsReadonlyDevice and the memory, number and
        /// selection code read it without a null check, so they require a device to be applied
        /// first.
        /// </summary>
        protected DeviceInfo m_deviceInfo = null;

        /// <summary>
        /// Each of these flags is 0 or 1 and is used directly as a column count. ResetColumnFormat
        /// adds both to ColCount.
        /// </summary>
        protected int isShowNumberCol = 0;
        protected int isShowCommentCol = 0;

        /// <summary>
        /// Shared scratch buffer for one cell's memory. GetValue fills or reuses it, and the query,
        /// SetValue and SetNumberValue paths read it. SetValue and SetNumberValue set it back to
        /// null, so the next GetValue reads the device again.
        /// </summary>
        protected DeviceMemoryData m_memoryDataCache = null;
        /// <summary>
        /// A value of 0 means no comment source. In that case ResetColumnFormat adds no comment
        /// column and QueryCommentCellInfo leaves cell values empty.
        /// </summary>
        public ulong DeviceCommentId { get; set; }

        /// <summary>
        /// Anchor of the current drag. OnCurrentCellMoving records it only while nothing is
        /// selected, and the RevisionMemoryRange* methods use it to decide how the first and last
        /// rows of a multi-row selection are cut.
        /// </summary>
        protected int mouseDownRowIndex = 0;
        protected int mouseDownColIndex = 0;
        /// <summary>
        /// Moving corner of a keyboard or shift-click selection. The selection always spans from
        /// the current cell to this cell.
        /// </summary>
        protected int keySelectedCol = 0;
        protected int keySelectedRow = 0;
        /// <summary>
        /// Current cell position at the moment DisplayOffset was forced to 0. OnCurrentCellMoved
        /// sets canDevMemRangeRW back to true once the current cell leaves this position.
        /// </summary>
        protected int offsetResetCol = 0;
        protected int offsetResetRow = 0;
        /// <summary>
        /// Set to false whenever scrolling above the first page resets DisplayOffset. It is set
        /// back to true when the current cell moves elsewhere or the data is reloaded, and callers
        /// read it through CanDevMemRangeRW.
        /// </summary>
        private bool canDevMemRangeRW = true;
        /// <summary>
        /// Reads m_deviceInfo directly, so it is valid only after ApplyDeviceInfo.
        /// </summary>
        public bool IsReadonlyDevice { get { return m_deviceInfo.IsReadonly; } }

        public DeviceInfo DeviceInfo
        {
            get
            {
                return m_deviceInfo;
            }
        }

        /// <summary>
        /// Designer construction. The grid models are registered later, in Initialize.
        /// </summary>
        public MemoryGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the control to the container lets the container dispose it together with the
        /// other components.
        /// </summary>
        public MemoryGridControl(IContainer container)
            : base(container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// The cell model names registered here must match the CellType strings used in the query
        /// handlers. ColCount stays 1 until ResetColumnFormat sets the real layout. The
        /// offset-reset fields are cleared before base.Initialize runs.
        /// </summary>
        public override void Initialize()
        {
            // Point here is (row, col), not (x, y), so data starts at row 1, column 1.
            this.DataStartCell = new Point((int)MemoryGridControl.RowTypeIndex.MemoryData, 1);  //row, col

            this.ColCount = 1;

            this.CellModels["RowHeaderDeviceName"] = new RowHeaderDeviceNameModel(this.Model);
            this.CellModels["RowEditMemory"] = new RowEditMemoryModel(this.Model);
            this.CellModels["ColHeaderEditMemory"] = new ColHeaderEditMemoryModel(this.Model);

            canDevMemRangeRW = true;
            offsetResetRow = 0;
            offsetResetCol = 0;

            base.Initialize();
        }

        /// <summary>
        /// Steps run in order and stop at the first failure: store the controller, run the base
        /// editor setup, then build the grid font. The font handler is subscribed only while the
        /// control is enabled, and OnEnabledChanged later keeps the subscription in step with
        /// Enabled.
        /// </summary>
        public virtual bool InitializeEditor(MemoryController controller)
        {
            bool ret = false;

            this.Controller = controller;

            ret = base.InitializeEditor();
            if (!ret)
            {
                return ret;
            }

            ret = ReloadFontInfo();
            if (!ret)
            {
                return ret;
            }

            // In editors other than the monitor, the font is changed immediately after the display. Register an event to handle that.
            if (this.Enabled)
            {
                this.Controller.UpdateFontInfoEventHandler += this.OnUpdateFontInfo;
            }

            return ret;
        }

        /// <summary>
        /// Subscribes or unsubscribes the font-change handler each time Enabled flips, so a
        /// disabled grid does not redraw when fonts change. Nothing happens before a controller has
        /// been assigned.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Controller != null)
            {
                if (this.Enabled)
                {
                    this.Controller.UpdateFontInfoEventHandler += this.OnUpdateFontInfo;
                }
                else
                {
                    this.Controller.UpdateFontInfoEventHandler -= this.OnUpdateFontInfo;
                }
            }

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// All four conditions must hold: a one-row scroll up, landing on row 1, row 1 already at
        /// the top, and a non-zero DisplayOffset. Together they mean the user is trying to scroll
        /// above the first row. For example, with DisplayOffset 4 the offset is cleared and the
        /// grid is redrawn without it. The current cell is recorded so that OnCurrentCellMoved can
        /// tell when the user leaves it.
        /// </summary>
        protected override void OnVerticalScroll(ScrollEventArgs e)
        {
            if ((e.Type == ScrollEventType.SmallDecrement) &&
                (e.NewValue == 1) &&
                (this.TopRowIndex == 1) &&
                (this.Mapper.DisplayOffset != 0))
            {
                // If you are on the first page and the button goes up, adjust the row.
                this.Mapper.DisplayOffset = 0;
                this.canDevMemRangeRW = false;
                this.offsetResetRow = this.CurrentCell.RowIndex;
                this.offsetResetCol = this.CurrentCell.ColIndex;
                this.RefreshMemoryData(false);
            }

            base.OnVerticalScroll(e);
        }

        /// <summary>
        /// Same reset as the scroll-bar case. It fires on an upward wheel turn (positive Delta)
        /// while row 1 is the top row and DisplayOffset is non-zero.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if ((this.TopRowIndex == 1) &&
                (0 < e.Delta) &&
                (this.Mapper.DisplayOffset != 0))
            {
                // If you are on the first page and the wheel is wheeling up, adjust the row.
                this.Mapper.DisplayOffset = 0;
                this.canDevMemRangeRW = false;
                this.offsetResetRow = this.CurrentCell.RowIndex;
                this.offsetResetCol = this.CurrentCell.ColIndex;
                this.RefreshMemoryData(false);
            }

            base.OnMouseWheel(e);
        }

		/// <summary>
		/// Right-click only adjusts the selection and current cell here; the menu opens on
		/// mouse-up. Shift+left-click and a click on the top-left corner are handled entirely here
		/// and skip the base handler, so the grid's own selection logic does not run for them.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                IsShowContextMenu(e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (ModifierKeys == (Keys.Shift))
                {
                    // The point is converted straight into the keyboard-selection corner. The
                    // range from the current cell to that corner is added without moving the
                    // current cell.
                    this.PointToRowCol(new Point(e.X, e.Y), out this.keySelectedRow, out this.keySelectedCol);

                    this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));

                    return;
                }
                else if (IsSelectAllCell(e.Location))
                {
                    this.EditSelectAll();
                    return;
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// True only for the header cell above the device-name column.
        /// </summary>
        private bool IsSelectAllCell(Point location)
        {
            int rowIndex = 0;
            int colIndex = 0;

            this.PointToRowCol(location, out rowIndex, out colIndex);

            return ((rowIndex == (int)MemoryGridControl.RowTypeIndex.Header) && (colIndex == (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName));
        }

        /// <summary>
        /// Puts the clicked cell into the selection before a context menu is shown. If the cell is
        /// already inside a selection, nothing changes. Otherwise a memory cell becomes the current
        /// cell, a device-name cell selects its whole row, and a memory header selects its whole
        /// column. A click on the top-left corner, or on a header above a non-memory column,
        /// returns false, so no menu is shown. A point outside all cells falls back to the current
        /// cell.
        /// </summary>
        private bool IsShowContextMenu(Point location)
        {
            bool is_success = false;
            int mouseClickedRow = 0;
            int mouseClickedCol = 0;
            if (!this.PointToRowCol(location, out mouseClickedRow, out mouseClickedCol))
            {
                mouseClickedRow = this.CurrentCell.RowIndex;
                mouseClickedCol = this.CurrentCell.ColIndex;
            }

            bool isClickedSelected = false;
            foreach (var obj in this.Selections)
            {
                if (((GridRangeInfo)obj).Contains(GridRangeInfo.Cell(mouseClickedRow, mouseClickedCol)))
                {
                    isClickedSelected = true;
                    break;
                }
            }

            if (!isClickedSelected)
            {
                this.Selections.Clear();
                if ((int)MemoryGridControl.RowTypeIndex.Header < mouseClickedRow)
                {
                    if ((int)MemoryGridControl.ColTypeIndex.MemoryData <= mouseClickedCol)
                    {
                        this.CurrentCell.MoveTo(mouseClickedRow, mouseClickedCol);
                        is_success = true;
                    }
                    else
                    {
                        this.Selections.SelectRange(GridRangeInfo.Row(mouseClickedRow), true);
                        this.CurrentCell.MoveTo(mouseClickedRow, this.CurrentCell.ColIndex);
                        is_success = true;

                    }
                }
                else if ((int)MemoryGridControl.ColTypeIndex.MemoryData <= mouseClickedCol)
                {
                    this.Selections.SelectRange(GridRangeInfo.Col(mouseClickedCol), true);
                    this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, mouseClickedCol);
                    is_success = true;
                }
            }
            else
            {
                is_success = true;
            }

            return is_success;
        }

        /// <summary>
        /// When IsShowContextMenu agrees, opens the controller's context menu at the click point in
        /// screen coordinates. A left release records the cell under the pointer as the
        /// keyboard-selection corner, so later shift-keys continue from it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (IsShowContextMenu(e.Location))
                {
                    ContextMenuEventArgs cmenu = new ContextMenuEventArgs();
                    cmenu.Point = this.PointToScreen(new Point(e.X, e.Y));
                    this.Controller.ShowContextMenu(this, cmenu);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                this.PointToRowCol(new Point(e.X, e.Y), out this.keySelectedRow, out this.keySelectedCol);
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Zooms only while no text box is focused for editing. WinForms reports 120 per wheel
        /// notch, so a Delta of 240 zooms in two steps and -120 zooms out one.
        /// </summary>
        protected override void OnMouseWheelZoom(MouseWheelZoomEventArgs e)
        {

            if (this.CurrentCell.Renderer == null
                || this.CurrentCell.Renderer.Control == null
                || !this.CurrentCell.Renderer.Control.Focused
                || !this.CurrentCell.IsEditing)
            {
                this.Controller.IncreaseZoom(e.Delta / 120);
            }

            base.OnMouseWheelZoom(e);
        }

        /// <summary>
        /// Editing is ended first so the key acts on the grid, not the text box. Without Shift the
        /// selection is cleared and the current cell moves. With Shift the selection is extended
        /// from the current cell. Control switches from a vertical page move to a jump across
        /// columns.
        /// </summary>
        private void AcceptPageDownKey(KeyEventArgs e)
        {
            if (this.CurrentCell.IsEditing)
            {
                this.Focus();
                this.EndEdit();
            }

            if (!e.Shift)
            {
                this.Selections.Clear();

                if (!e.Control)
                {
                    this.BeginUpdate(BeginUpdateOptions.Invalidate);
                    this.CurrentCell.MovePageDown();
                    // Makes the new current row the top row, so the page moves by whole screens
                    // instead of only bringing the cell into view.
                    this.SetTopRow(this.CurrentCell.RowIndex);
                    EndUpdate(true);
                }
                else
                {
                    // Targets the column index after the memory columns and the number-column
                    // flag. For example, with 16 memory columns and a number column this is 1 + 16
                    // + 1 + 1 = 19.
                    this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, this.Mapper.ColCount + (int)MemoryGridControl.ColTypeIndex.MemoryData + 1 + this.isShowNumberCol, GridSetCurrentCellOptions.SetMultipleSelection);
                }
            }
            else
            {
                this.InitSelectionPos();

                if (!e.Control)
                {
                    // Extends by one visible page, clamped to the last row. For example, with
                    // TopRowIndex 10, LastVisibleRow 30 and the corner at row 12, the corner moves
                    // to row 32.
                    this.keySelectedRow += (this.ViewLayout.LastVisibleRow - this.TopRowIndex);
                    if (this.RowCount < this.keySelectedRow)
                    {
                        this.keySelectedRow = this.RowCount;
                    }
                    this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                    this.TopRowIndex = this.keySelectedRow;
                }
                else
                {
                    // MemoryData + ColCount - 1 equals ColCount, which is the last memory column.
                    this.keySelectedCol = (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount - 1;
                    this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Mirrors AcceptPageDownKey. After a plain page up that lands on row 1, it also clears a
        /// non-zero DisplayOffset and records the cell, the same as the scroll and wheel handlers
        /// do.
        /// </summary>
        private void AcceptPageUpKey(KeyEventArgs e)
        {
            if (this.CurrentCell.IsEditing)
            {
                this.Focus();
                this.EndEdit();
            }

            if (!e.Shift)
            {
                this.Selections.Clear();

                if (!e.Control)
                {
                    this.BeginUpdate(BeginUpdateOptions.Invalidate);
                    this.CurrentCell.MovePageUp();
                    base.SetTopRow(this.CurrentCell.RowIndex);

                    if (this.CurrentCell.RowIndex == 1 && this.Mapper.DisplayOffset != 0)
                    {
                        this.Mapper.DisplayOffset = 0;
                        this.canDevMemRangeRW = false;
                        this.offsetResetRow = this.CurrentCell.RowIndex;
                        this.offsetResetCol = this.CurrentCell.ColIndex;
                        this.RefreshMemoryData(false);
                    }

                    EndUpdate(true);
                }
                else
                {
                    this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, this.GetColStartPosition(), GridSetCurrentCellOptions.SetMultipleSelection);
                }
            }
            else
            {
                this.InitSelectionPos();

                if (!e.Control)
                {
                    // Moves the selection corner up by one visible page, stopping at row 1, and
                    // scrolls so that it becomes the top row.
                    this.keySelectedRow -= (this.ViewLayout.LastVisibleRow - this.TopRowIndex);
                    if (1 > this.keySelectedRow)
                    {
                        this.keySelectedRow = 1;
                    }
                    this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                    this.TopRowIndex = this.keySelectedRow;
                }
                else
                {
                    // Ctrl+Shift+PageUp stretches the selection to the first memory column while
                    // keeping the row.
                    this.keySelectedCol = (int)MemoryGridControl.ColTypeIndex.MemoryData;
                    this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Within memory columns Home targets GetColStartPosition, which skips the disabled
        /// separator column in bits mode. In number, comment or text columns only the row changes,
        /// or nothing changes for plain Home. Shift selects from the current cell back to that
        /// target instead of moving the cell.
        /// </summary>
        private void AcceptHomeKey(KeyEventArgs e)
        {
            if (this.CurrentCell.IsEditing)
            {
                this.Focus();
                this.EndEdit();
            }

            TextBoxBase textBox = (TextBoxBase)this.CurrentCell.Renderer.Control;

            if (e.Shift)
            {
                if (e.Control)
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        // Ctrl+Shift+Home in memory columns selects from the first data row and
                        // first usable column down to the current cell, then scrolls to the
                        // top-left.
                        GridRangeInfo range = GridRangeInfo.Cells((int)MemoryGridControl.RowTypeIndex.MemoryData, this.GetColStartPosition(), this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                        this.Selections.SelectRange(range, true);
                        this.ScrollCellInView(1, this.GetColStartPosition());
                    }
                    else
                    {
                        GridRangeInfo range = GridRangeInfo.Cells((int)MemoryGridControl.RowTypeIndex.MemoryData, this.CurrentCell.ColIndex, this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                        this.Selections.SelectRange(range, true);
                        this.ScrollCellInView(1, this.CurrentCell.ColIndex);
                    }
                }
                else
                {
                    GridRangeInfo range = GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.GetColStartPosition(), this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                    this.Selections.SelectRange(range, true);
                    this.ScrollCellInView(this.CurrentCell.RowIndex, this.GetColStartPosition());
                }
            }
            else
            {
                this.Selections.Clear();

                if (e.Control)
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        // Ctrl+Home jumps to row 1. It stays in the current column when that
                        // column is not a memory column.
                        this.GetCurrentCell().MoveTo((int)MemoryGridControl.RowTypeIndex.MemoryData, this.GetColStartPosition(), GridSetCurrentCellOptions.SetMultipleSelection);
                    }
                    else
                    {
                        this.GetCurrentCell().MoveTo((int)MemoryGridControl.RowTypeIndex.MemoryData, this.CurrentCell.ColIndex, GridSetCurrentCellOptions.SetMultipleSelection);
                    }

                }
                else
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        this.GetCurrentCell().MoveTo(this.CurrentCell.RowIndex, this.GetColStartPosition(), GridSetCurrentCellOptions.SetMultipleSelection);
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Mirror of AcceptHomeKey toward the end. It uses Mapper.ColCount as the last memory
        /// column and Mapper.GetRowCount as the last row.
        /// </summary>
        private void AcceptEndKey(KeyEventArgs e)
        {
            if (this.CurrentCell.IsEditing)
            {
                this.Focus();
                this.EndEdit();
            }

            if (e.Shift)
            {
                if (e.Control)
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        GridRangeInfo range = GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.Mapper.GetRowCount(), this.Mapper.ColCount);
                        this.Selections.SelectRange(range, true);
                        this.ScrollCellInView(this.Mapper.GetRowCount(), this.Mapper.ColCount);
                    }
                    else
                    {
                        GridRangeInfo range = GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.Mapper.GetRowCount(), this.CurrentCell.ColIndex);
                        this.Selections.SelectRange(range, true);
                        this.ScrollCellInView(this.Mapper.GetRowCount(), this.CurrentCell.ColIndex);
                    }
                }
                else
                {
                    GridRangeInfo range = GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.RowIndex, this.Mapper.ColCount);
                    this.Selections.SelectRange(range, true);
                    this.ScrollCellInView(this.CurrentCell.RowIndex, this.Mapper.ColCount);
                }
            }
            else
            {
                this.Selections.Clear();

                if (e.Control)
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        // A plain MoveTo could land on a disabled cell, so MoveToRightmost
                        // searches leftward for one that accepts the move.
                        this.MoveToRightmost(this.Mapper.GetRowCount());
                    }
                    else
                    {
                        this.GetCurrentCell().MoveTo(this.Mapper.GetRowCount(), this.CurrentCell.ColIndex, GridSetCurrentCellOptions.SetMultipleSelection);
                    }
                }
                else
                {
                    if (this.IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        this.MoveToRightmost(this.CurrentCell.RowIndex);
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Tries the columns from Mapper.ColCount down to GetColStartPosition and stops at the
        /// first MoveTo that succeeds. If every cell in the row refuses, the current cell stays
        /// where it is.
        /// </summary>
        private void MoveToRightmost(int row)
        {
            GridCurrentCell currentCell = this.GetCurrentCell();
            for (int col = this.GetColStartPosition(), maxCol = this.Mapper.ColCount; maxCol >= col; maxCol--)
            {
                if (currentCell.MoveTo(row, maxCol, GridSetCurrentCellOptions.SetMultipleSelection))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Enter and Tab step to the next enabled cell, or to the previous one with Shift. The
        /// result becomes e.Handled, so a false return lets the base grid process the key.
        /// </summary>
        private void AccepEnterKey(KeyEventArgs e)
        {
            this.CurrentCell.Unlock();
            this.Selections.Clear();

            bool isShift = ((e.Modifiers & Keys.Shift) != 0);
            e.Handled = isShift ? MovePrevEnabledCell() : MoveNextEnabledCell();
        }

        /// <summary>
        /// Moves only the selection corner; the current cell stays as the anchor. Up stops at row 1
        /// and Down stops at RowCount, scrolling by one row when the corner passes the last visible
        /// row. Left and Right move only while the corner is in a memory column and stay within
        /// columns 1 to Mapper.ColCount.
        /// </summary>
        private void AcceptShiftDirection(KeyEventArgs e)
        {
            this.InitSelectionPos();

            switch (e.KeyCode)
            {
                case Keys.Up:
                    if ((int)MemoryGridControl.RowTypeIndex.MemoryData < this.keySelectedRow)
                    {
                        this.keySelectedRow--;
                    }
                    break;
                case Keys.Down:
                    if (this.RowCount > this.keySelectedRow)
                    {
                        this.keySelectedRow++;
                    }

                    if (this.ViewLayout.LastVisibleRow < this.keySelectedRow)
                    {
                        base.TopRowIndex = base.TopRowIndex + 1;
                    }
                    break;
                case Keys.Left:
                    if (this.IsMemoryCol(this.keySelectedCol) &&
                        (int)MemoryGridControl.ColTypeIndex.MemoryData < this.keySelectedCol)
                    {
                        this.keySelectedCol--;
                    }
                    break;
                case Keys.Right:
                    if (this.IsMemoryCol(this.keySelectedCol) &&
                        this.Mapper.ColCount > this.keySelectedCol)
                    {
                        this.keySelectedCol++;
                    }
                    break;
                default:
                    break;
            }
            this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
            e.Handled = true;
        }

        /// <summary>
        /// Decides whether arrow keys pressed inside the cell's text box move the caret or leave
        /// the cell. The key code is the low 16 bits of WParam.
        /// </summary>
        protected override void OnCurrentCellControlKeyMessage(GridCurrentCellControlKeyMessageEventArgs e)
        {
            Keys key = (Keys)((int)e.Msg.WParam & 0xffff);
            bool is_ctrl = ((Control.ModifierKeys & Keys.Control) != 0);
            bool is_shift = ((Control.ModifierKeys & Keys.Shift) != 0);
            GridOriginalTextBoxControl textbox = e.Control as GridOriginalTextBoxControl;

            switch (key)
            {
                case Keys.Left:
                    // Left leaves the cell when Control is held, or when the caret is at position
                    // 0 with nothing selected and Shift is up. Otherwise the text box handles it
                    // and the cell is scrolled into view.
                    if (is_ctrl || (textbox.SelectionStart <= 0) && (textbox.SelectionLength == 0) && (!is_shift))
                    {
                        e.CallBaseProcessKeyMessage = true;
                    }
                    else
                    {
                        e.ScrollInView = true;
                    }
                    e.CallProcessKeyPreview = false;
                    break;
                case Keys.Right:
                    // Right leaves the cell when Control is held, or when the caret is at the end
                    // of the text with nothing selected.
                    if (is_ctrl || ((textbox.SelectionStart + textbox.SelectionLength) >= textbox.Text.Length) && (textbox.SelectionLength == 0))
                    {
                        e.CallBaseProcessKeyMessage = true;
                    }
                    else
                    {
                        e.ScrollInView = true;
                    }
                    e.CallProcessKeyPreview = false;
                    break;
                case Keys.Up:
                case Keys.Down:
                    // Shift+Up or Shift+Down ends editing first, so the grid's OnKeyDown range
                    // selection gets the key.
                    if (is_shift)
                    {
                        this.Focus();
                        this.EndEdit();
                    }
                    break;
                default:
                    break;
            }
            base.OnCurrentCellControlKeyMessage(e);
        }

        /// <summary>
        /// Called by EditSelectAll so that a following shift-key starts a new selection from the
        /// current cell.
        /// </summary>
        private void ClearSelectionPos()
        {
            this.mouseDownRowIndex = 0;
            this.mouseDownColIndex = 0;
            this.keySelectedRow = 0;
            this.keySelectedCol = 0;
        }

        /// <summary>
        /// Seeds the anchor and the moving corner from the current cell, but only when nothing is
        /// selected. That way a sequence of shift-keys keeps extending the same selection.
        /// </summary>
        private void InitSelectionPos()
        {
            if (this.Selections.Count == 0)
            {
                this.mouseDownRowIndex = this.CurrentCell.RowIndex;
                this.mouseDownColIndex = this.CurrentCell.ColIndex;
                this.keySelectedRow = this.CurrentCell.RowIndex;
                this.keySelectedCol = this.CurrentCell.ColIndex;
            }
        }

        /// <summary>
        /// In a non-memory column this moves down a row, or ends editing on the last row. In a
        /// memory column it asks the grid for the next enabled cell to the right. If that cell
        /// exists and is still a memory column, this returns false and the base grid makes the
        /// ordinary move. Otherwise it wraps to the first enabled memory cell of the next row, or
        /// ends editing after the last row. For example, with 16 memory columns, Enter in column 16
        /// of row 3 moves to row 4.
        /// </summary>
        protected bool MoveNextEnabledCell()
        {
            bool is_move = false;
            if (!IsMemoryCol(this.CurrentCell.ColIndex))
            {
                if (this.CurrentCell.RowIndex < this.Mapper.GetRowCount())
                {
                    CurrentCell.MoveDown();
                }
                else
                {
                    Focus();
                    CurrentCell.EndEdit();
                    this.Selections.Ranges.Clear();
                }
                is_move = true;
            }
            else
            {
                int nextRow = this.CurrentCell.RowIndex;
                int nextCol = this.CurrentCell.ColIndex + 1;
                if ((!CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref nextRow, ref nextCol))
                     || (!IsMemoryCol(nextCol)))
                {
                    nextRow = this.CurrentCell.RowIndex + 1;
                    nextCol = (int)MemoryGridControl.ColTypeIndex.MemoryData;
                    if ((this.RowCount >= nextRow)
                        && (CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref nextRow, ref nextCol)))
                    {
                        CurrentCell.MoveTo(nextRow, nextCol, GridSetCurrentCellOptions.SetMultipleSelection);
                    }
                    else
                    {
                        Focus();
                        CurrentCell.EndEdit();
                    }
                    is_move = true;
                }
            }
            return is_move;
        }

        /// <summary>
        /// Mirror of MoveNextEnabledCell. When no enabled memory cell remains to the left, it wraps
        /// to the last memory column (1 + ColCount - 1 = ColCount) of the row above, or ends
        /// editing when already on row 1.
        /// </summary>
        protected bool MovePrevEnabledCell()
        {
            bool is_move = false;
            if (!IsMemoryCol(this.CurrentCell.ColIndex))
            {
                if (this.CurrentCell.RowIndex > 1)
                {
                    CurrentCell.MoveUp();
                }
                else
                {
                    Focus();
                    CurrentCell.EndEdit();
                    this.Selections.Ranges.Clear();
                }
                is_move = true;
            }
            else
            {
                int nextRow = this.CurrentCell.RowIndex;
                int nextCol = this.CurrentCell.ColIndex - 1;
                if ((!CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref nextRow, ref nextCol))
                     || (!IsMemoryCol(nextCol)))
                {
                    nextRow = this.CurrentCell.RowIndex - 1;
                    nextCol = 1 + this.Mapper.ColCount - 1;
                    if ((1 <= nextRow) && (CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref nextRow, ref nextCol)))
                    {
                        CurrentCell.MoveTo(nextRow, nextCol, GridSetCurrentCellOptions.SetMultipleSelection);
                    }
                    else
                    {
                        Focus();
                        CurrentCell.EndEdit();
                    }
                    is_move = true;
                }
            }
            return is_move;
        }

        /// <summary>
        /// Returns 1 normally and 2 in bits mode. In bits mode QueryMemoryCellInfo disables column
        /// 1 along with every fifth column after it.
        /// </summary>
        public int GetColStartPosition()
        {
            int offset = (int)MemoryGridControl.ColTypeIndex.MemoryData;
            if (this.Controller.IsDispTypeBits())
            {
                offset++;
            }
            return offset;
        }

        /// <summary>
        /// Runs only when the base handler has not cancelled. The text box's composition string is
        /// committed first, so text still being composed is not lost. The text is then written as
        /// memory or as a number. Any failure cancels the edit and puts the shown text back.
        /// </summary>
        protected override void OnCurrentCellAcceptedChanges(CancelEventArgs e)
        {
            base.OnCurrentCellAcceptedChanges(e);

            if (!e.Cancel)
            {
                RowEditMemoryRenderer renderer = CurrentCell.Renderer as RowEditMemoryRenderer;
                if (renderer != null)
                {
                    renderer.ConfirmCompositionString();
                }

                bool registMemory = true;
                try
                {
                    if (IsMemoryCol(this.CurrentCell.ColIndex))
                    {
                        registMemory = this.SetValue(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.Renderer.Control.Text);
                    }
                    else if (IsNumberCol(this.CurrentCell.ColIndex))
                    {
                        registMemory = this.SetNumberValue(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.Renderer.Control.Text);
                    }

                    if (!registMemory)
                    {
                        e.Cancel = true;
                        this.Focus();
                    }
                }
                catch (FormatException)
                {
                    e.Cancel = true;
                    this.Focus();
                    // The parse-error message matches the display type: a real-number message for
                    // floating types, a decimal message for base-10 display, and a hexadecimal
                    // message otherwise.
                    if (Mapper.DisplayType.DataType == DisplayTypeData.DataType32Real || Mapper.DisplayType.DataType == DisplayTypeData.DataType64Real)
                    {
                        MessageBox.Show(this, this.Controller.DataAdapter.GetString(GXW3StringID.IDS_E_REAL_NUMBER_ERROR), this.Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (Mapper.DisplayType.HexType == DisplayTypeData.HexType10)
                    {
                        MessageBox.Show(this, this.Controller.DataAdapter.GetString(GXW3StringID.IDS_E_DECIMAL_NUMBER_ERROR), this.Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this, this.Controller.DataAdapter.GetString(GXW3StringID.IDS_E_HEXADECIMAL_NUMBER_ERROR), this.Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (OverflowException)
                {
                    e.Cancel = true;
                    this.Focus();
                    MessageBox.Show(this, this.Controller.DataAdapter.GetString(GXW3StringID.IDS_E_RANGE_ERROR), this.Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (e.Cancel)
                {
                    // Restores the editor text from the cell's stored value, so a rejected entry
                    // does not stay on screen.
                    this.CurrentCell.Renderer.Control.Text = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue.ToString();
                }
            }
        }

        /// <summary>
        /// Discards the edit when the grid cannot confirm it, so the cell does not stay in an
        /// editing state.
        /// </summary>
        protected override void OnCurrentCellConfirmChangesFailed(EventArgs e)
        {
            base.OnCurrentCellConfirmChangesFailed(e);

            this.CurrentCell.CancelEdit();
        }

        /// <summary>
        /// Records where a fresh selection starts. Once a selection exists the anchor is kept, so
        /// RevisionMemoryRange always measures from the original press.
        /// </summary>
        protected override void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e)
        {
            if (this.Selections.Count == 0)
            {
                this.mouseDownRowIndex = e.RowIndex;
                this.mouseDownColIndex = e.ColIndex;
            }

            base.OnCurrentCellMoving(e);
        }

        /// <summary>
        /// Any move away from the cell recorded at the last DisplayOffset reset marks the displayed
        /// range as readable and writable again and forgets that position.
        /// </summary>
        protected override void OnCurrentCellMoved(GridCurrentCellMovedEventArgs e)
        {
            base.OnCurrentCellMoved(e);

            // If the range changes, it will be flagged to refresh the display memory range.
            if ((this.CurrentCell.RowIndex != offsetResetRow) ||
                (this.CurrentCell.ColIndex != offsetResetCol))
            {
                this.canDevMemRangeRW = true;
                this.offsetResetRow = 0;
                this.offsetResetCol = 0;
            }
        }

        /// <summary>
        /// Routes navigation keys to the Accept* helpers, which set e.Handled so the base grid
        /// skips its own handling. Plain Up on row 1 only clears a non-zero DisplayOffset and
        /// refreshes; it does not touch canDevMemRangeRW. F2 in the comment column returns before
        /// the base handler, so it never starts editing there.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool isControl = ((e.Modifiers & Keys.Control) != 0);
            bool isShift = ((e.Modifiers & Keys.Shift) != 0);
            bool isAlt = ((e.Modifiers & Keys.Menu) != 0);

            switch (e.KeyCode)
            {
                case Keys.Tab:
                    if ((!isControl) && (!isAlt))
                    {
                        AccepEnterKey(e);
                    }
                    break;
                case Keys.Enter:
                    AccepEnterKey(e);
                    break;
                case Keys.Home:
                    AcceptHomeKey(e);
                    break;
                case Keys.End:
                    AcceptEndKey(e);
                    break;
                case Keys.PageUp:
                    AcceptPageUpKey(e);
                    break;
                case Keys.PageDown:
                    AcceptPageDownKey(e);
                    break;
                case Keys.Up:
                    if (isShift)
                    {
                        AcceptShiftDirection(e);
                    }
                    else if (1 == this.CurrentCell.RowIndex && this.Mapper.DisplayOffset != 0)
                    {
                        // If you are on the first page and the button goes up, adjust the row.
                        this.Mapper.DisplayOffset = 0;
                        this.RefreshMemoryData(false);
                    }
                    break;
                case Keys.Left:
                case Keys.Right:
                case Keys.Down:
                    if (isShift)
                    {
                        AcceptShiftDirection(e);
                    }
                    break;
                case Keys.F2:
                    if (IsCommentCol(this.CurrentCell.ColIndex))
                    {
                        return;
                    }
                    break;
            }

            if (!e.Handled)
            {
            	base.OnKeyDown(e);
	        }
        }

        /// <summary>
        /// The row count comes from the mapper. While no mapper is set the event stays unhandled
        /// and the grid keeps its own count.
        /// </summary>
        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            if (this.Mapper == null)
            {
                return;
            }

            e.Count = this.Mapper.GetRowCount();

            e.Handled = true;
        }

        /// <summary>
        /// Runs for every cell the grid draws. Data rows are sent to a handler by column kind, the
        /// column right after the memory columns is drawn as a disabled spacer with a right border,
        /// and row 0 goes to the header handler. Every cell gets a bottom border. Nothing is styled
        /// before a controller is set or for rows past RowCount.
        /// </summary>
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            if (this.Controller == null)
            {
                return;
            }
            if (this.RowCount < e.RowIndex)
            {
                return;
            }

            if ((int)MemoryGridControl.RowTypeIndex.Header < e.RowIndex)
            {
                if (e.ColIndex == (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName)
                {
                    QueryHeaderDeviceNameCellInfo(e);
                }
                else if (IsMemoryCol(e.ColIndex))
                {
                    QueryMemoryCellInfo(e);
                    // Adds a separator on the right of the last memory column. QueryMemoryCellInfo
                    // does not set it on its disabled early-return paths.
                    if (e.ColIndex == this.Mapper.ColCount)
                    {
                        e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));
                    }
                }
                else if (IsNumberCol(e.ColIndex))
                {
                    QueryNumberCellInfo(e);
                }
                else if (IsCommentCol(e.ColIndex))
                {
                    QueryCommentCellInfo(e);
                }
                else if ((Mapper != null) && (e.ColIndex == this.Mapper.ColCount + 1))
                {
                    e.Style.CellType = "Static";
                    e.Style.Enabled = false;
                    e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));
                    e.Handled = true;
                }
            }
            else if (e.RowIndex == (int)MemoryGridControl.RowTypeIndex.Header)
            {
                QueryHeaderCellInfo(e);
            }

            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));

            base.OnQueryCellInfo(e);
        }

        /// <summary>
        /// Writes the device name only where it changes. If the previous data row has the same
        /// device code and number, this cell shows an empty, disabled name instead. When single-bit
        /// display can be chosen the whole number set must match; otherwise only the device number
        /// is compared. Row 1 always shows its name, because the comparison requires a previous
        /// data row.
        /// </summary>
        protected virtual void QueryHeaderDeviceNameCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "RowHeaderDeviceName";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));

            DeviceSet prevDevice = CreateDevice(e.RowIndex - 1, (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName);
            DeviceSet device = CreateDevice(e.RowIndex, (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName);

            if ((((int)MemoryGridControl.RowTypeIndex.Header + 1) <= (e.RowIndex - 1))
                && (device.CodeSet).Equals(prevDevice.CodeSet)
                && (this.Controller.CanSelectDispTypeSingleBit() ? device.NoSet.Equals(prevDevice.NoSet)
                                                                : device.NoSet.DevNo == prevDevice.NoSet.DevNo))
            {
                e.Style.CellValue = new DeviceNameCellValue(0, String.Empty, device.NoSet, true);
                e.Style.Enabled = false;
            }
            else
            {
                if (this.m_deviceInfo != null)
                {
                    e.Style.CellValue = new DeviceNameCellValue(this.m_deviceInfo.Device.BitWidth, this.Controller.DataAdapter.GetDeviceString(device), device.NoSet, true);
                }
                else
                {
                    e.Style.CellValue = new DeviceNameCellValue(0, String.Empty, device.NoSet, true);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Styles one memory cell and fills it from the device. In bits mode the columns whose
        /// offset from column 1 is a multiple of 5 (columns 1, 6 and 11) are disabled separators.
        /// Cells with no mapped device, or whose device number is at or beyond StartNo + Count, are
        /// disabled too. For example, with StartNo 0 and Count 100, device number 100 is disabled.
        /// </summary>
        protected void QueryMemoryCellInfo(GridQueryCellInfoEventArgs e)
        {
            if (DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType &&
                0 == (e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData) % 5)
            {
                QueryDisabledCellInfo(e);
                return;
            }
            DeviceNoSet noSet = this.Mapper.CreateDeviceNoSet(
                e.RowIndex - (int)MemoryGridControl.RowTypeIndex.MemoryData,
                e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData);

            if ((null == noSet) ||
                ((ulong)(this.m_deviceInfo.StartNo + this.m_deviceInfo.Count) <= noSet.DevNo))
            {
                QueryDisabledCellInfo(e);
                return;
            }

            e.Style.CellType = "RowEditMemory";
            e.Style.MaxLength = this.Mapper.GetMemoryCellMaxLength();
            e.Style.Font = this.m_gridFontInfo;
            e.Style.ReadOnly = this.m_deviceInfo.IsReadonly;
            if (this.m_deviceInfo.IsReadonly)
            {
                e.Style.BackColor = Color.LightGray;
            }

            if (DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType)
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
            else
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
            }
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            if (e.ColIndex == this.Mapper.ColCount)
            {
                e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));
            }
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));

            // GetValue leaves this cell's data in m_memoryDataCache. If the read fails, the cell
            // is styled but has no value.
            if (GetValue(e.RowIndex, e.ColIndex))
            {
                e.Style.CellValue = this.Converter.MemoryDataToCellValue(this.m_memoryDataCache);
            }

            e.Handled = true;
        }

        protected void QueryNumberCellInfo(GridQueryCellInfoEventArgs e)
        {
            // A value in the number column spans DataTypeWords rows, so only the first row of each
            // group is editable. For example, with a 32-bit type (2 words), rows 1, 3, 5 are
            // active and the rows between them are disabled. The grouping is counted from row 1,
            // so it does not shift when the grid scrolls.
            if (0 != (e.RowIndex - 1) % this.Mapper.DataTypeWords)
            {
                QueryDisabledCellInfo(e);
                return;
            }
            e.Style.CellType = "RowEditMemory";
            e.Style.MaxLength = this.Mapper.GetNumberCellMaxLength();
            e.Style.Font = this.m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = this.m_deviceInfo.IsReadonly;
            if (this.m_deviceInfo.IsReadonly)
            {
                e.Style.BackColor = Color.LightGray;
            }
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));

            if (GetValue(e.RowIndex, e.ColIndex))
            {
                e.Style.CellValue = this.Converter.MemoryDataToNumber(this.m_memoryDataCache);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Always read-only and grey. Text is filled only when DeviceCommentId is non-zero, using
        /// the device of the row's first memory cell.
        /// </summary>
        protected void QueryCommentCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "RowEditMemory";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = true;
            e.Style.BackColor = Color.LightGray;
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(127, 127, 127));

            if (0 < this.DeviceCommentId)
            {
                DeviceSet device = CreateDevice(e.RowIndex, (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName);
                e.Style.CellValue = this.Controller.DataAdapter.GetDeviceComment(this.DeviceCommentId, device);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Header labels depend on the display mode. Single-bit mode leaves memory headers blank,
        /// bit-word mode shows the line offset in hex, word mode shows the offset as "+n", and bits
        /// mode uses the fixed group labels.
        /// </summary>
        protected virtual void QueryHeaderCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "ColHeaderEditMemory";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            if (e.ColIndex == (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName)
            {
                e.Style.CellValue = this.Controller.DataAdapter.GetString(GXW3StringID.IDS_DEVICE);
            }
            else if (IsMemoryCol(e.ColIndex))
            {
                if (DisplayTypeData.DispTypeSingleBit == this.Mapper.DisplayType.DispType)
                {
                    e.Style.CellValue = String.Empty;
                }
                else if (DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType)
                {
                    e.Style.CellValue = this.Mapper.CnvToLineOffsetNo(e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData).ToString("X");
                }
                else if (DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType)
                {
                    QueryHeaderCellInfoDispTypeBits(ref e);
                }
                else if (DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType)
                {
                    e.Style.CellValue = String.Format("+{0}", this.Mapper.CnvToLineOffsetNo(e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData));
                }
            }
            else if (IsNumberCol(e.ColIndex))
            {
                e.Style.CellValue = String.Empty;
            }
            else if (IsCommentCol(e.ColIndex))
            {
                e.Style.CellValue = this.Controller.DataAdapter.GetString(GXW3StringID.IDS_COMMENT);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Columns 0 and 5, counted from column 1, are the disabled separators and carry the "+0"
        /// and "+1" labels. Columns 1-4 and 6-9 carry four-character group labels that run in
        /// descending order for BitOrderTypeF0 and in ascending order otherwise. The two separator
        /// labels swap between the two orders.
        /// </summary>
        private void QueryHeaderCellInfoDispTypeBits(ref GridQueryCellInfoEventArgs e)
        {
            if (DisplayTypeData.BitOrderTypeF0 == this.Mapper.DisplayType.BitOrderType)
            {
                switch (e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData)
                {
                    case 0:
                        e.Style.CellValue = "+1";
                        break;
                    case 1:
                    case 6:
                        e.Style.CellValue = "FEDC";
                        break;
                    case 2:
                    case 7:
                        e.Style.CellValue = "BA98";
                        break;
                    case 3:
                    case 8:
                        e.Style.CellValue = "7654";
                        break;
                    case 4:
                    case 9:
                        e.Style.CellValue = "3210";
                        break;
                    case 5:
                        e.Style.CellValue = "+0";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (e.ColIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData)
                {
                    case 0:
                        e.Style.CellValue = "+0";
                        break;
                    case 1:
                    case 6:
                        e.Style.CellValue = "0123";
                        break;
                    case 2:
                    case 7:
                        e.Style.CellValue = "4567";
                        break;
                    case 3:
                    case 8:
                        e.Style.CellValue = "89AB";
                        break;
                    case 4:
                    case 9:
                        e.Style.CellValue = "CDEF";
                        break;
                    case 5:
                        e.Style.CellValue = "+1";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Disabled static cell with a grey background. It ends the query, so no cell type or value
        /// from later code applies.
        /// </summary>
        protected void QueryDisabledCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "Static";
            e.Style.Enabled = false;
            e.Style.BackColor = Color.Gray;
            e.Handled = true;
        }

        /// <summary>
        /// Keeps mouse selections inside memory cells. Whole-row selections and the full select-all
        /// range pass through unchanged. A single non-memory column clears the selection, and a
        /// range past the memory columns or touching the header is cancelled. A range spanning
        /// several rows is rebuilt into reading-order pieces, and e.Range becomes the active piece.
        /// </summary>
        protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
        {
            if (!e.Range.IsRows && !IsSelectAll(e.Range))
            {
                if (e.Range.Left == e.Range.Right && !IsMemoryCol(e.Range.Left))
                {
                    this.Selections.Clear();
                }
                else if ((e.Range.Right > this.Mapper.ColCount) || (e.Range.Top == (int)MemoryGridControl.RowTypeIndex.Header))
                {
                    e.Cancel = true;
                }
                else
                {
                    this.Selections.Clear();

                    // Brackets the Selections edits below so that they are made as one change
                    // before the base handler sees the event.
                    SuspendChangeEvents();

                    if (e.Range.Top != e.Range.Bottom)
                    {
                        this.RevisionMemoryRange(e);
                        e.Range = this.Selections.Ranges.ActiveRange;
                    }
                    this.Invalidate();

                    ResumeChangeEvents();
                }
            }

            base.OnSelectionChanging(e);
        }

        /// <summary>
        /// Rebuilds a dragged rectangle as a run of cells in reading order: a partial top row, full
        /// middle rows and a partial bottom row. For example, dragging from row 3 column 5 to row 6
        /// column 2 without F0 order selects row 3 from column 5 to the end, rows 4-5 in full, and
        /// row 6 from column 1 to 2. With BitOrderTypeF0 each row runs the other way.
        /// </summary>
        private void RevisionMemoryRange(GridSelectionChangingEventArgs e)
        {
            this.RevisionMemoryRangeTop(e);
            this.RevisionMemoryRangeMiddle(e);
            this.RevisionMemoryRangeBottom(e);
        }

        /// <summary>
        /// The top row runs from the anchor column when the drag started on this row, from the
        /// rectangle's right edge when it started in the left column, and from its left edge
        /// otherwise. The row extends to the line end, or to column 1 in F0 order.
        /// </summary>
        private void RevisionMemoryRangeTop(GridSelectionChangingEventArgs e)
        {
            if (this.mouseDownRowIndex == e.Range.Top)
            {
                if (this.Controller.IsBitOrderTypeF0())
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, (int)ColTypeIndex.MemoryData, e.Range.Top, this.mouseDownColIndex));
                }
                else
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, this.mouseDownColIndex, e.Range.Top, this.Mapper.ColCount));
                }
            }
            else if (this.mouseDownColIndex == e.Range.Left)
            {
                if (this.Controller.IsBitOrderTypeF0())
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, (int)ColTypeIndex.MemoryData, e.Range.Top, e.Range.Right));
                }
                else
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, e.Range.Right, e.Range.Top, this.Mapper.ColCount));
                }
            }
            else
            {
                if (this.Controller.IsBitOrderTypeF0())
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, (int)ColTypeIndex.MemoryData, e.Range.Top, e.Range.Left));
                }
                else
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Top, e.Range.Left, e.Range.Top, this.Mapper.ColCount));
                }
            }
        }

        /// <summary>
        /// Adds full-width rows only when at least one row lies between the top and the bottom.
        /// </summary>
        private void RevisionMemoryRangeMiddle(GridSelectionChangingEventArgs e)
        {
            if (e.Range.Top + 1 != e.Range.Bottom)
            {
                this.Selections.Ranges.Add(
                    GridRangeInfo.Cells(
                        e.Range.Top + 1,
                        (int)MemoryGridControl.ColTypeIndex.MemoryData,
                        e.Range.Bottom - 1, this.Mapper.ColCount));
            }
        }

        /// <summary>
        /// A drag that starts in the device-name column selects the whole bottom row. When the drag
        /// started on the bottom row it is cut at the anchor column. Otherwise it is cut at the
        /// rectangle's left or right edge, whichever is not the anchor column.
        /// </summary>
        private void RevisionMemoryRangeBottom(GridSelectionChangingEventArgs e)
        {
            if (this.mouseDownColIndex == (int)MemoryGridControl.ColTypeIndex.HeaderDeviceName)
            {
                this.Selections.Ranges.Add(
                    GridRangeInfo.Cells(e.Range.Bottom, (int)MemoryGridControl.ColTypeIndex.MemoryData, e.Range.Bottom, this.Mapper.ColCount));
            }
            else if (this.mouseDownRowIndex == e.Range.Bottom)
            {
                if (this.Controller.IsBitOrderTypeF0())
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Bottom, this.mouseDownColIndex, e.Range.Bottom, this.Mapper.ColCount));
                }
                else
                {
                    this.Selections.Ranges.Add(
                        GridRangeInfo.Cells(e.Range.Bottom, (int)ColTypeIndex.MemoryData, e.Range.Bottom, this.mouseDownColIndex));
                }
            }
            else
            {
                if (this.mouseDownColIndex == e.Range.Left)
                {
                    if (this.Controller.IsBitOrderTypeF0())
                    {
                        this.Selections.Ranges.Add(
                            GridRangeInfo.Cells(e.Range.Bottom, e.Range.Right, e.Range.Bottom, this.Mapper.ColCount));
                    }
                    else
                    {
                        this.Selections.Ranges.Add(
                            GridRangeInfo.Cells(e.Range.Bottom, (int)ColTypeIndex.MemoryData, e.Range.Bottom, e.Range.Right));
                    }
                }
                else
                {
                    if (this.Controller.IsBitOrderTypeF0())
                    {
                        this.Selections.Ranges.Add(
                            GridRangeInfo.Cells(e.Range.Bottom, e.Range.Left, e.Range.Bottom, this.Mapper.ColCount));
                    }
                    else
                    {
                        this.Selections.Ranges.Add(
                            GridRangeInfo.Cells(e.Range.Bottom, (int)ColTypeIndex.MemoryData, e.Range.Bottom, e.Range.Left));
                    }
                }
            }
        }

        /// <summary>
        /// Converts the text into the cached memory for the cell and writes it as a one-item list
        /// through the data adapter. The cache is cleared afterwards in every case except
        /// out-of-memory, so a later query reads fresh values from the device.
        /// </summary>
        protected virtual bool SetValue(int rowIndex, int colIndex, object value)
        {
            bool isSuccess = false;
            List<DeviceMemoryData> memoryList = null;

            try
            {
                memoryList = new List<DeviceMemoryData>();
                isSuccess = this.CreateUpdateMemoryData(rowIndex, colIndex, value);
                if (isSuccess)
                {
                    memoryList.Add(this.m_memoryDataCache);
                }
            }
            catch (OutOfMemoryException)
            {
                return false;
            }

            if (isSuccess)
            {
                isSuccess = Controller.DataAdapter.SetValue(
                    memoryList,
                    SetValueType.Input,
                    true);
            }

            m_memoryDataCache = null;

            return isSuccess;
        }

        /// <summary>
        /// Like SetValue, but for the number column: the cell's current memory is loaded first, and
        /// the numeric text is converted into it before the single-item write.
        /// </summary>
        protected bool SetNumberValue(int rowIndex, int colIndex, object value)
        {
            bool isSuccess = false;
            List<DeviceMemoryData> memoryList = null;

            try
            {
                memoryList = new List<DeviceMemoryData>();

                if (!this.GetValue(rowIndex, colIndex))
                {
                    return false;
                }

                isSuccess = this.Converter.NumberToMemoryData(value.ToString(), this.m_memoryDataCache, UInt16.MaxValue);
                if (isSuccess)
                {
                    memoryList.Add(m_memoryDataCache);
                }
            }
            catch (OutOfMemoryException)
            {
                return false;
            }

            if (isSuccess)
            {
                isSuccess = Controller.DataAdapter.SetValue(
                    memoryList,
                    SetValueType.Input,
                    true);
            }

            m_memoryDataCache = null;

            return isSuccess;
        }

        /// <summary>
        /// Loads the cell's memory into m_memoryDataCache and returns whether it succeeded. A new
        /// read happens only when device code, device number or word size differ from the cached
        /// entry. Otherwise only the cached number set is updated, which covers cells that differ
        /// only in bit position. A failed read leaves the cache null.
        /// </summary>
        public virtual bool GetValue(int rowIndex, int colIndex)
        {
            DeviceMemoryData newMemory = this.CreateMemoryData(rowIndex, colIndex);
            if (newMemory != null)
            {
                if (this.m_memoryDataCache == null ||
                    this.m_memoryDataCache.Device.CodeSet != newMemory.Device.CodeSet ||
                    this.m_memoryDataCache.Device.NoSet.DevNo != newMemory.Device.NoSet.DevNo ||
                    this.m_memoryDataCache.MemSize != newMemory.MemSize)
                {
                    if (!Controller.DataAdapter.GetValue(newMemory))
                    {
                        newMemory = null;
                    }
                    this.m_memoryDataCache = newMemory;
                }
                else
                {
                    this.m_memoryDataCache.Device.NoSet = newMemory.Device.NoSet;
                }
            }

            return (newMemory != null);
        }

        /// <summary>
        /// Memory columns are checked first, so a column matching several predicates counts as
        /// memory.
        /// </summary>
        public int GetColType(int colIndex)
        {
            if (!IsMemoryCol(colIndex))
            {
                if (IsNumberCol(colIndex))
                {
                    return ColType.NumberCol;
                }
                else if (IsCommentCol(colIndex))
                {
                    return ColType.CommentCol;
                }
                else if (IsTextCol(colIndex))
                {
                    return ColType.TextCol;
                }

                return -1;
            }
            return ColType.MemoryCol;
        }

        public abstract bool IsMemoryCol(int colIndex);
        protected abstract bool IsNumberCol(int colIndex);
        protected abstract bool IsCommentCol(int colIndex);
        protected abstract bool IsTextCol(int colIndex);


        /// <summary>
        /// Inverse of the cell-to-device mapping. The device number is first converted to its word
        /// form, then the mapper's zero-based cell is shifted past the header row and the
        /// device-name column.
        /// </summary>
        public virtual void DeviceToRowCol(DeviceNoSet noSet, int colType, out int rowIndex, out int colIndex)
        {
            noSet = this.Mapper.CnvToWordDeviceNo(noSet);
            this.Mapper.CnvToCellIndex(noSet.DevNo, (byte)noSet.BitOffset, out rowIndex, out colIndex);
            rowIndex = rowIndex + (int)MemoryGridControl.RowTypeIndex.MemoryData;
            colIndex = colIndex + (int)MemoryGridControl.ColTypeIndex.MemoryData;
        }

        /// <summary>
        /// Rebuilds the column layout from the current device and display type. The number column
        /// appears in bit-word mode when the device is not 1-bit wide, or when the Points value has
        /// the PointsBitWord16 flag. The comment column appears when DeviceCommentId is non-zero.
        /// Converter receives the same mapper here, so the two stay consistent.
        /// </summary>
        public virtual void ResetColumnFormat()
        {
            if (this.m_deviceInfo == null)
            {
                return;
            }

            this.Mapper.DeviceString = this.m_deviceInfo.DeviceString;
            this.Mapper.DeviceCount = this.m_deviceInfo.Count;
            this.Mapper.DeviceBitCount = (uint)this.m_deviceInfo.Device.BitWidth;
            this.ResetDisplayOffset();
            this.isShowNumberCol = 0;
            this.isShowCommentCol = 0;

            if (DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType)
            {
                if (1 != this.m_deviceInfo.Device.BitWidth || 0 != ((DisplayTypeData.PointsBitWord16 & this.Mapper.DisplayType.Points)))
                {
                    this.isShowNumberCol = 1;
                }
            }

            if (0 < this.DeviceCommentId)
            {
                this.isShowCommentCol = 1;
            }

            this.Converter.Mapper = this.Mapper;
            // For example, 16 memory columns plus number and comment columns give 1 + 16 + 1 + 1 =
            // 19 columns, with indices 0 to 18.
            this.ColCount = (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount + this.isShowNumberCol + this.isShowCommentCol;
        }

        /// <summary>
        /// Sets how far the first device sits into its display line, so that row 1 starts at the
        /// device's own position. For example, a bit device at number 20 with 16 bits per line
        /// gives 4, and a 16-bit device at 13 with 8 words per line gives 5. For 32- and 64-bit
        /// data in word mode the line holds LineWords/2 and LineWords/4 values. Other cases use 0.
        /// </summary>
        protected virtual void ResetDisplayOffset()
        {
            if (DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType)
            {
                if (1 == this.m_deviceInfo.Device.BitWidth)
                {
                    this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)this.Mapper.LineBits));
                }
                else
                {
                    this.Mapper.DisplayOffset = 0;
                }
            }
            else if (DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType)
            {
                switch (this.m_deviceInfo.Device.BitWidth)
                {
                    case 1:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)this.Mapper.LineBits));
                        break;
                    case 16:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)this.Mapper.LineWords));
                        break;
                    case 32:
                        this.Mapper.DisplayOffset = 0;
                        break;
                    case 64:
                        this.Mapper.DisplayOffset = 0;
                        break;
                    default:
                        this.Mapper.DisplayOffset = 0;
                        break;
                }
            }
            else if (DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType)
            {
                switch (this.m_deviceInfo.Device.BitWidth)
                {
                    case 1:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)this.Mapper.LineBits));
                        break;
                    case 16:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)this.Mapper.LineWords));
                        break;
                    case 32:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)(this.Mapper.LineWords / 2)));
                        break;
                    case 64:
                        this.Mapper.DisplayOffset = (int)(this.m_deviceInfo.Device.NoSet.DevNo % ((uint)(this.Mapper.LineWords / 4)));
                        break;
                    default:
                        this.Mapper.DisplayOffset = 0;
                        break;
                }
            }
        }

        public bool ReloadDeviceInfo()
        {
            return this.ApplyDeviceInfo(this.m_deviceInfo);
        }

        public virtual bool ApplyDeviceInfo(DeviceInfo deviceInfo)
        {
            this.m_deviceInfo = deviceInfo;

            return this.RefreshMemoryData(true);
        }

        /// <summary>
        /// A reload also rebuilds the columns and clears the offset-reset state. Without it only
        /// the visible cells are queried again. Grid updates are batched between BeginUpdate and
        /// EndUpdate, and the result is always true.
        /// </summary>
        public virtual bool RefreshMemoryData(bool reload)
        {
            this.BeginUpdate(BeginUpdateOptions.Invalidate);

            if (reload)
            {
                this.ResetColumnFormat();
                this.canDevMemRangeRW = true;
                this.offsetResetRow = 0;
                this.offsetResetCol = 0;
            }

            this.Refresh();

            this.EndUpdate(true);

            return true;
        }

        /// <summary>
        /// Returns the first and last device covered by the selection, or by the current cell when
        /// nothing is selected. Row, text and number selections are first rewritten as
        /// memory-column ranges. The first device comes from the top row's leading cell and the
        /// last from the bottom row's trailing cell; in F0 order leading means the right edge. With
        /// noBit set, both results have bit number 0.
        /// </summary>
        public bool GetSelectedDevice(bool noBit, out DeviceInfo firstDevice, out DeviceInfo lastDevice)
        {
            firstDevice = null;
            lastDevice = null;

            GridRangeInfoList ranges = this.Selections.Ranges;
            if (ranges == null || ranges.Count == 0)
            {
                if ((int)MemoryGridControl.RowTypeIndex.Header >= this.CurrentCell.RowIndex)
                {
                    return false;
                }
                ranges = new GridRangeInfoList();
                ranges.Add(GridRangeInfo.Cell(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex));
            }

            // A whole-row or text-column selection is reduced to the full memory span of its top
            // row and of its bottom row.
            if (ranges[0].IsRows || this.IsTextCol(ranges[0].Left))
            {
                // Selected entire row.
                GridRangeInfoList rowRanges = new GridRangeInfoList();
                rowRanges.Add(
                    GridRangeInfo.Cells(
                    ranges[0].Top,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData,
                    ranges[0].Top,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount - 1));
                rowRanges.Add(
                    GridRangeInfo.Cells(
                    ranges[ranges.Count - 1].Bottom,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData,
                    ranges[ranges.Count - 1].Bottom,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount - 1));
                ranges = rowRanges;
            }
            else if (IsNumberCol(ranges[0].Left))
            {
                ranges = this.CreateNumberRange(ranges[0].Top, ranges[ranges.Count - 1].Bottom, ranges[0].Left);
                if (null == ranges)
                {
                    return false;
                }
            }
            else if (!IsMemoryCol(ranges[0].Left))
            {
                return false;
            }

            int row = 0;
            int col = 0;

            // First device.
            row = ranges[0].Top;
            col = (DisplayTypeData.BitOrderTypeF0 == this.Mapper.DisplayType.BitOrderType ? ranges[0].Right : ranges[0].Left);
            if (!IsMemoryCol(col))
            {
                return false;
            }
            int rowIndex = row - 1;
            int colIndex = col - 1;

            // Skips the bits-mode separator columns at zero-based indices 0 and 5, so the first
            // device comes from the next column.
            if (DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType)
            {
                if (colIndex == 0 || colIndex == 5)
                {
                    colIndex++;
                }
            }

            DeviceNoSet noSet = this.Mapper.CreateDeviceNoSet(rowIndex, colIndex);
            if (noSet == null)
            {
                return false;
            }
            firstDevice = new DeviceInfo(new DeviceSet(this.m_deviceInfo.Device.CodeSet, null), this.m_deviceInfo.StartNo, this.m_deviceInfo.Count, this.m_deviceInfo.IsBitIndex);
            firstDevice.Device.NoSet = noBit ? new DeviceNoSet(noSet.DevNo, 0) : noSet;
            firstDevice.Device.BitWidth = this.m_deviceInfo.Device.BitWidth;
            firstDevice.DeviceString = this.Controller.DataAdapter.GetDeviceString(firstDevice.Device);

            // Last device.
            row = ranges[ranges.Count - 1].Bottom;
            col = (DisplayTypeData.BitOrderTypeF0 == this.Mapper.DisplayType.BitOrderType ? ranges[ranges.Count - 1].Left : ranges[ranges.Count - 1].Right);
            if (!IsMemoryCol(col))
            {
                return false;
            }
            // Steps left from the trailing cell until a column maps to a device. When even column
            // 0 has none, there is no last device.
            for (colIndex = col - 1; 0 <= colIndex; colIndex--)
            {
                noSet = Mapper.CreateDeviceNoSet(row - 1, colIndex);
                if (noSet != null)
                {
                    break;
                }
                if (0 == colIndex)
                {
                    return false;
                }
            }

            // Extends the last device to the end of its cell. In bits mode a cell holds a group of
            // four, so 3 is added to the device number on bit devices and to the bit number
            // otherwise. Word mode uses AdjustDeviceNoSetForDispTypeWord.
            if (DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType)
            {
                if (1 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 3, 0);
                }
                else
                {
                    noSet = new DeviceNoSet(noSet.DevNo, (byte)(noSet.BitNo + 3));
                }
            }
            else if (DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType)
            {
                noSet = AdjustDeviceNoSetForDispTypeWord(noSet);
            }

            lastDevice = new DeviceInfo(new DeviceSet(this.m_deviceInfo.Device.CodeSet, null), this.m_deviceInfo.StartNo, this.m_deviceInfo.Count, this.m_deviceInfo.IsBitIndex);
            lastDevice.Device.NoSet = noBit ? new DeviceNoSet(noSet.DevNo, 0) : noSet;
            lastDevice.Device.BitWidth = this.m_deviceInfo.Device.BitWidth;
            lastDevice.DeviceString = this.Controller.DataAdapter.GetDeviceString(lastDevice.Device);

            return true;
        }

        /// <summary>
        /// Converts a number-column selection into memory rows. Both ends are moved onto enabled
        /// rows, which are the first row of each value. The bottom is then extended by the value's
        /// extra words: 1 row for 32-bit types and 3 rows for 64-bit types. For example, with a
        /// 32-bit type, rows 3 to 6 become rows 3 to 5 and then 3 to 6. Returns null when no
        /// enabled row is in range.
        /// </summary>
        private GridRangeInfoList CreateNumberRange(int topRow, int bottomRow, int col)
        {
            int maxRow = this.Mapper.GetRowCount();
            while (!this[topRow, col].Enabled)
            {
                topRow++;
                if (topRow > maxRow)
                {
                    return null;
                }
            }
            while (!this[bottomRow, col].Enabled)
            {
                if (0 == bottomRow)
                {
                    return null;
                }
                bottomRow--;
            }
            if (topRow > bottomRow)
            {
                return null;
            }

            if (DisplayTypeData.DataType32Bit == this.Mapper.DisplayType.DataType ||
                DisplayTypeData.DataTypeU32Bit == this.Mapper.DisplayType.DataType ||
                DisplayTypeData.DataType32Real == this.Mapper.DisplayType.DataType)
            {
                bottomRow++;
            }
            else if (DisplayTypeData.DataType64Bit == this.Mapper.DisplayType.DataType ||
                DisplayTypeData.DataTypeU64Bit == this.Mapper.DisplayType.DataType ||
                DisplayTypeData.DataType64Real == this.Mapper.DisplayType.DataType)
            {
                bottomRow += 3;
            }

            GridRangeInfoList ranges = new GridRangeInfoList();
            ranges.Add(
                GridRangeInfo.Cells(
                    topRow,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData,
                    topRow,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount - 1));
            ranges.Add(
                GridRangeInfo.Cells(
                    bottomRow,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData,
                    bottomRow,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData + this.Mapper.ColCount - 1));
            return ranges;
        }

        /// <summary>
        /// Moves a cell's start device to the last device the value covers. For example, a 16-bit
        /// value on a bit device at 100 ends at 115, and a 32-bit value there ends at 131. On a
        /// 16-bit device a 32-bit value adds one word and a 64-bit value adds three. On 32-bit
        /// devices the bit number is extended instead.
        /// </summary>
        private DeviceNoSet AdjustDeviceNoSetForDispTypeWord(DeviceNoSet noSet)
        {
            if (this.Mapper.DisplayType.DataType == DisplayTypeData.DataType16Bit ||
                this.Mapper.DisplayType.DataType == DisplayTypeData.DataTypeU16Bit)
            {
                if (1 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 15, 0);
                }
                else if (32 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo, (byte)(noSet.BitNo + 15));
                }
            }
            else if (this.Mapper.DisplayType.DataType == DisplayTypeData.DataType32Bit ||
                this.Mapper.DisplayType.DataType == DisplayTypeData.DataTypeU32Bit ||
                this.Mapper.DisplayType.DataType == DisplayTypeData.DataType32Real)
            {
                if (1 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 31, 0);
                }
                else if (16 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 1, 0);
                }
                else if ((32 == this.m_deviceInfo.Device.BitWidth) && (0 != noSet.BitNo))
                {
                    noSet = new DeviceNoSet(noSet.DevNo, (byte)(noSet.BitNo + 31));
                }
            }
            else
            {
                if (1 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 63, 0);
                }
                else if (16 == this.m_deviceInfo.Device.BitWidth)
                {
                    noSet = new DeviceNoSet(noSet.DevNo + 3, 0);
                }
                else if (32 == this.m_deviceInfo.Device.BitWidth)
                {
                    if (0 == noSet.BitNo)
                    {
                        noSet = new DeviceNoSet(noSet.DevNo + 1, 0);
                    }
                    else
                    {
                        noSet = new DeviceNoSet(noSet.DevNo + 1, (byte)(noSet.BitNo + 31));
                    }
                }
            }

            return noSet;
        }

        /// <summary>
        /// Returns null when no device is applied or the cell maps to no device. The device keeps
        /// the applied device's code and bit width.
        /// </summary>
        protected virtual DeviceSet CreateDevice(int rowIndex, int colIndex)
        {
            if (this.m_deviceInfo == null)
            {
                return null;
            }

            DeviceNoSet noSet = this.Mapper.CreateDeviceNoSet(
                rowIndex - (int)MemoryGridControl.RowTypeIndex.MemoryData,
                colIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData);

            if (noSet == null)
            {
                return null;
            }

            return new DeviceSet(
                this.m_deviceInfo.Device.CodeSet,
                noSet,
                this.m_deviceInfo.Device.BitWidth);
        }

        // Use when CellValue is set directly from MemoryData.
        public virtual DeviceMemoryData CreateMemoryData(int rowIndex, int colIndex)
        {
            // Builds an empty request for one cell, sized by column kind, for GetValue to fill.
            // Non-memory columns pass column -1 to the mapper. Returns null when the cell maps to
            // no device.
            DeviceMemoryData newMemoryData = new DeviceMemoryData();

            int cellDevCol = -1;
            if (this.IsMemoryCol(colIndex))
            {
                cellDevCol = colIndex - (int)MemoryGridControl.ColTypeIndex.MemoryData;
            }

            DeviceNoSet cellNoSet = Mapper.CreateDeviceNoSet(rowIndex - (int)MemoryGridControl.RowTypeIndex.MemoryData, cellDevCol);

            if ((null == cellNoSet))
            {
                return null;
            }

            newMemoryData.Device = new DeviceSet(
                m_deviceInfo.Device.CodeSet,
                Mapper.CnvToWordDeviceNo(cellNoSet),
                m_deviceInfo.Device.BitWidth);

            if (this.IsMemoryCol(colIndex))
            {
                int cellWords = this.Mapper.CellWords;

                // A value that starts at a bit offset reaches into one more cell, so the size is
                // doubled and rounded up to whole devices. For example, CellWords 1 with
                // DeviceWords 2 gives 2, and CellWords 1 with DeviceWords 1 also gives 2.
                if (0 < newMemoryData.Device.NoSet.BitOffset)
                {
                    cellWords += this.Mapper.CellWords;
                    cellWords = ((cellWords + this.Mapper.DeviceWords - 1) / this.Mapper.DeviceWords) * this.Mapper.DeviceWords;
                }

                if (0 < newMemoryData.Device.NoSet.BitNo)
                {
                    newMemoryData.BitSize = (uint)this.Mapper.CellBits;
                }

                newMemoryData.MemSize = (uint)cellWords;
                newMemoryData.MemData = new List<UInt16>(cellWords);
            }
            else if (this.IsNumberCol(colIndex))
            {
                // A number value spans DataTypeWords words, and one more when it starts at a bit
                // offset. The list capacity stays at the unadjusted count.
                int cellWords = this.Mapper.DataTypeWords;
                newMemoryData.MemSize = (uint)cellWords;

                if (0 < newMemoryData.Device.NoSet.BitOffset)
                {
                    newMemoryData.MemSize += 1;
                }                
                newMemoryData.MemData = new List<UInt16>(cellWords);
            }

            return newMemoryData;
        }

        /// <summary>
        /// Loads the cell's current memory, then converts the text into it. An out-of-range
        /// conversion shows the range error itself and returns false. MemSize is then set to the
        /// number of words the conversion produced.
        /// </summary>
        protected bool CreateUpdateMemoryData(int rowIndex, int colIndex, object value)
        {
            try
            {
                if (!this.GetValue(rowIndex, colIndex))
                {
                    return false;
                }

                if (!this.Converter.CellValueToMemoryData(value.ToString(), this.m_memoryDataCache))
                {
                    MessageBox.Show(
                        this.Controller.DataAdapter.GetString(GXW3StringID.IDS_E_RANGE_ERROR),
                        this.Controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                this.m_memoryDataCache.MemSize = (UInt32)this.m_memoryDataCache.MemData.Count;
            }
            catch (OutOfMemoryException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the grid font and redraws, batched between BeginUpdate and EndUpdate.
        /// </summary>
        private void OnUpdateFontInfo(object sender, EventArgs e)
        {
            this.BeginUpdate(BeginUpdateOptions.Invalidate);

            this.ReloadFontInfo();
            this.Refresh();

            this.EndUpdate(true);
        }

        /// <summary>
        /// Selects every memory cell from row 1 to the last row and resets the keyboard anchor. If
        /// the current cell is outside the memory columns, it moves to column 1 of the top visible
        /// row. With no data rows only the selection is cleared. The result is always true.
        /// </summary>
        public bool EditSelectAll()
        {
            this.ClearSelectionPos();
            this.Selections.Clear();

            if ((int)MemoryGridControl.RowTypeIndex.Header < this.Mapper.GetRowCount())
            {
                this.Selections.SelectRange(
                    GridRangeInfo.Cells(
                        (int)MemoryGridControl.RowTypeIndex.MemoryData,
                        (int)MemoryGridControl.ColTypeIndex.MemoryData,
                        this.Mapper.GetRowCount(), this.Mapper.ColCount),
                    true);
                if (!this.IsMemoryCol(this.CurrentCell.ColIndex))
                {
                    this.CurrentCell.MoveTo(base.TopRowIndex, (int)ColTypeIndex.MemoryData);
                }
            }

            return true;
        }

        /// <summary>
        /// OnSelectionChanging uses this to let the EditSelectAll range through without rewriting
        /// it.
        /// </summary>
        private bool IsSelectAll(GridRangeInfo range)
        {
            return range.Equals(
                GridRangeInfo.Cells(
                    (int)MemoryGridControl.RowTypeIndex.MemoryData,
                    (int)MemoryGridControl.ColTypeIndex.MemoryData,
                    this.Mapper.GetRowCount(), this.Mapper.ColCount));
        }

        /// <summary>
        /// Returns false without changing anything when the adapter has no font. The old grid font
        /// is disposed before it is replaced, and row heights are reapplied for the new font.
        /// </summary>
        protected bool ReloadFontInfo()
        {
            FontInfo fontInfo = null;
            if (!this.Controller.DataAdapter.GetFontInfo(out fontInfo))
            {
                return false;
            }

            if (this.m_gridFontInfo != null)
            {
                this.m_gridFontInfo.Dispose();
                this.m_gridFontInfo = null;
            }

            this.m_gridFontInfo = new GridFontInfo(fontInfo.Font);
            this.ApplyDefaultRowHight();

            return true;
        }

        /// <summary>
        /// False after scrolling above the first page reset DisplayOffset, until the current cell
        /// moves or the data is reloaded.
        /// </summary>
        public bool CanDevMemRangeRW()
        {
            return this.canDevMemRangeRW;
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here. The grid font created in
            // ReloadFontInfo is not released by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryGridControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Collapsed.bmp");
            this.imageList1.Images.SetKeyName(1, "Expanded.bmp");
            // 
            // MemoryGridControl
            // 
            this.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            this.UseRightToLeftCompatibleTextBox = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.Model.Options.ControllerOptions = Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells |
                Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn |
                Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells |
                Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader |
                Syncfusion.Windows.Forms.Grid.GridControllerOptions.OleDataSource |
                Syncfusion.Windows.Forms.Grid.GridControllerOptions.OleDropTarget;
        }
        #endregion
    }
}
