/*
 * Shows one device's memory in a virtual Syncfusion grid. Row 0 and column 0 are headers, columns
 * 1 through Mapper.ColCount hold memory cells, and a subclass decides what the further columns are
 * through IsMemoryCol, IsNumberCol, IsCommentCol and IsTextCol. The grid holds no data:
 * OnQueryRowCount and OnQueryCellInfo ask Mapper for the layout and Controller.DataAdapter for
 * values, and GetValue caches the last read block in m_memoryDataCache. The expected order is
 * InitializeEditor with a controller, then ApplyDeviceInfo, which sets Mapper.DisplayOffset and
 * rebuilds the columns through RefreshMemoryData(true) and ResetColumnFormat. Keyboard helpers
 * share mouseDownRowIndex/ColIndex and keySelectedRow/Col as the fixed and moving corners of a
 * selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    using DeviceNoSet = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet;
    using DeviceSet = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet;
    using DeviceMemoryData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData;
    using DisplayType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData;

    /// <summary>
    /// Grid control that displays device memory
    /// </summary>
    public abstract class MemoryGridControl : BaseGridControl
    {
        #region ### Fields ###

        /// <summary>
        /// Component Container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Image List
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Device info
        /// </summary>
        protected DeviceInfo m_deviceInfo = null;
   
        /// <summary>
        /// Number column display flag
        /// </summary>
        protected int isShowNumberCol = 0;

        /// <summary>
        /// Comcolumn display flag
        /// </summary>
        protected int isShowCommentCol = 0;

        /// <summary>
        /// Memory Data cache
        /// </summary>
        protected DeviceMemoryData m_memoryDataCache = null;


        /// <summary>
        /// Fixed corner of a range selection, in grid coordinates. OnCurrentCellMoving or
        /// InitSelectionPos records it, but only while nothing is selected. RevisionMemoryRange
        /// reads it to decide where a multi-row selection starts and ends, and ClearSelectionPos
        /// resets it to 0.
        /// </summary>
        protected int mouseDownRowIndex = 0;
        protected int mouseDownColIndex = 0;

        /// <summary>
        /// Moving corner of a keyboard selection. InitSelectionPos seeds it from the current cell,
        /// and the Shift, PageUp and PageDown handlers move it within 1..RowCount and
        /// 1..Mapper.ColCount.
        /// </summary>
        protected int keySelectedCol = 0;
        protected int keySelectedRow = 0;

        #endregion

        #region ### Properties ###

        /// <summary>
        /// Editor Controller
        /// </summary>
        public MemoryController Controller
        {
            // Set by InitializeEditor. Most methods dereference it without a check; only
            // OnQueryCellInfo and OnEnabledChanged skip their work while it is null.
            get;
            set;
        }

        /// <summary>
        /// CellDeviceMapper
        /// </summary>
        public virtual CellDeviceMapper Mapper
        {
            // Translates between zero-based cell positions and device numbers and supplies the row
            // and column counts. It must be set before ApplyDeviceInfo or any grid query;
            // OnQueryRowCount leaves the count to the base grid while it is null.
            get;
            set;
        }

        /// <summary>
        /// CellDeviceDataConverter
        /// </summary>
        protected CellDeviceDataConverter Converter
        {
            get
            {
                // Returns m_Converter, an OnlineCellDeviceDataConverter unless a subclass replaces
                // the field. ResetColumnFormat hands it the current Mapper before cells are drawn.
                return m_Converter;
            }
        }

        /// <summary>
        /// CellDeviceDataConverter Entity
        /// </summary>
        protected CellDeviceDataConverter m_Converter = new OnlineCellDeviceDataConverter();

        /// <summary>
        /// Device Comment Id
        /// </summary>
        public ulong DeviceCommentId
        {
            // A non-zero id makes ResetColumnFormat add a comment column and makes
            // QueryCommentCellInfo fetch comment text with this id.
            get;
            set;
        }

        /// <summary>
        /// Device Info
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get
            {
                // Read-only view of m_deviceInfo, which changes only through ApplyDeviceInfo.
                return m_deviceInfo;
            }
        }
        #endregion

        #region ### Enum Define ###

        /// <summary>
        /// Integer codes returned by GetColType; GetColType returns -1 for a column that fits none
        /// of them.
        /// </summary>
        protected class ColType
        {
            public const int MemoryCol = 0;
            public const int NumberCol = 1;
            public const int CommentCol = 2;
            public const int TextCol = 3;
        }

        /// <summary>
        /// Col Index Type
        /// </summary>
        public enum ColTypeIndex
        {
            /// <summary>
            /// Head Device
            /// </summary>
            HeaderDeviceName = 0,

            /// <summary>
            /// Memory Data
            /// </summary>
            MemoryData = 1 
        }

        /// <summary>
        /// Row Index Type
        /// </summary>
        public enum RowTypeIndex
        {
            /// <summary>
            /// Header
            /// </summary>
            Header = 0,

            /// <summary>
            /// MemoryData
            /// </summary>
            MemoryData = 1,

        }
        #endregion

        #region ### Constructors ###

        /// <summary>
        /// Constructor
        /// </summary>
        public MemoryGridControl()
        {
            // Builds the designer components: the image list and the controller options that
            // disable cell resizing.
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the given container lets the container dispose this control along with
        /// its other components.
        /// </summary>
        public MemoryGridControl(IContainer container) : base(container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region ### Methods ###

        public override void Initialize()
        {
            // The first data cell sits below the header row and right of the device-name column,
            // so data starts at (1,1).
            this.DataStartCell = new Point(1, 1);

            // Placeholder count that covers only the header column; ResetColumnFormat later sets
            // the full width once device info is applied.
            this.ColCount = 1;

            // The names registered here are the CellType strings that
            // QueryHeaderDeviceNameCellInfo and QueryHeaderCellInfo assign, so they must match
            // exactly.
            CellModels["RowHeaderDeviceName"] = new RowHeaderDeviceNameModel(Model);
            CellModels["ColHeaderEditMemory"] = new ColHeaderEditMemoryModel(Model);

            // The base initialization runs last, after the custom cell models are registered.
            base.Initialize();
        }

        #region InitializeEditor

        /// <summary>
        /// Prepares the grid for a controller and reports success.
        /// </summary>
        public virtual bool InitializeEditor(MemoryController controller)
        {
            bool result = false;
            // The controller is stored before anything else because ReloadFontInfo reads the font
            // through Controller.DataAdapter.
            this.Controller = controller;

            // A false result from the base initialization or the font load ends the method early
            // with that false result, before any event subscription.
            result = base.InitializeEditor();
            if (!result)
            {
                return result;
            }

            result = this.ReloadFontInfo();
            if (!result)
            {
                return result;
            }

            // Font updates are followed only while the control is enabled; OnEnabledChanged adds
            // or removes the subscription when that state later changes.
            if(this.Enabled)
            {
                this.Controller.UpdateFontInfoEventHandler +=
                    new EventHandler<EventArgs>(OnUpdateFontInfo);
            }


            return result;
        }

        /// <summary>
        /// Keeps the font-update subscription in step with Enabled. Removal works with a fresh
        /// delegate because delegates compare equal when they share target and method.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Controller != null)
            {
                if (this.Enabled)
                {
                    this.Controller.UpdateFontInfoEventHandler +=
                        new EventHandler<EventArgs>(OnUpdateFontInfo);
                }
                else
                {
                    this.Controller.UpdateFontInfoEventHandler -=
                        new EventHandler<EventArgs>(OnUpdateFontInfo);
                }
            }

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// A one-step scroll up that reaches row 1 while Mapper shows rows shifted by DisplayOffset
        /// clears the shift. The first row then starts at the device range's alignment again. The
        /// grid redraws without rebuilding its columns, and monitoring restarts for the new
        /// cell-to-device mapping.
        /// </summary>
        protected override void OnVerticalScroll(ScrollEventArgs e)
        {
            if ((ScrollEventType.SmallDecrement == e.Type) && (1 == e.NewValue) &&
                (1 == this.TopRowIndex) && (Mapper.DisplayOffset != 0))
            {
                Mapper.DisplayOffset = 0;
                RefreshMemoryData(false);
                RestartMonitor();
            }

            base.OnVerticalScroll(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The same reset for an upward wheel turn (positive Delta) while the first row is
            // already at the top.
            if ((1 == this.TopRowIndex) && (0 < e.Delta) &&
                (Mapper.DisplayOffset != 0))
            {
                Mapper.DisplayOffset = 0;
                RefreshMemoryData(false);
                RestartMonitor();
            }

            base.OnMouseWheel(e);
        }

        protected override void OnMouseWheelZoom(MouseWheelZoomEventArgs e)
        {
            // Zooms unless the current cell is being edited in a focused editor control, so the
            // wheel stays with the editor while typing.
            if ((null == this.CurrentCell.Renderer)
            || (null == this.CurrentCell.Renderer.Control)
            || (!this.CurrentCell.Renderer.Control.Focused)
            || (!this.CurrentCell.IsEditing))
            {
                // Delta / 120 turns standard wheel notches into zoom steps; for example 240 gives
                // +2, -120 gives -1, and a partial 60 gives 0.
                this.Controller.IncreaseZoom(e.Delta / 120);
            }

            base.OnMouseWheelZoom(e);
        }
        #endregion

        /// <summary>
        /// Manage Key Down Event Of Page Down Or Page Down With Control
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AcceptPageDownKey(KeyEventArgs e)
        {
            // Any edit in progress is committed and focus returns to the grid, so the key moves
            // the grid and not the text box.
            if (CurrentCell.IsEditing)
            {
                EndEdit();
                Focus();
            }

            // Without Shift the selection is dropped and only the current cell moves. With Ctrl it
            // jumps to column Mapper.ColCount + 2 + isShowNumberCol; for example 16 memory columns
            // and a number column give 19.
            if (!e.Shift)
            {
                Selections.Clear();

                if (!e.Control)
                {
                    //Display
                    this.BeginUpdate(BeginUpdateOptions.Invalidate);
                    CurrentCell.MovePageDown();
                    this.SetTopRow(CurrentCell.RowIndex);
                    this.EndUpdate(true);
                }
                else
                {
                    //the current cell move the last column
                    CurrentCell.MoveTo(CurrentCell.RowIndex, Mapper.ColCount + 2 + isShowNumberCol);
                }
            }
            else
            {
                // Seeds the selection corners from the current cell only when nothing is selected
                // yet, so repeated Shift+PageDown keeps extending from the previous
                // keySelectedRow.
                InitSelectionPos();
                if (!e.Control)
                {
                    // Moves the selection end by one visible page, the gap between the last
                    // visible row and the top row. For example, top 10 and last visible 30 add 20,
                    // and the result is clamped to RowCount.
                    keySelectedRow += ViewLayout.LastVisibleRow - TopRowIndex;

                    if (this.RowCount < keySelectedRow)
                    {
                        keySelectedRow = this.RowCount;
                    }
                    //Select Cell Move TopRow
                    Selections.Add(GridRangeInfo.Cells(
                        this.CurrentCell.RowIndex,
                        this.CurrentCell.ColIndex,
                        keySelectedRow,
                        keySelectedCol
                        ));

                    // Scrolls so the new selection end becomes the top row.
                    this.TopRowIndex = keySelectedRow;
                }
                else
                {
                    // Evaluates to Mapper.ColCount, the last memory column, for the Ctrl+Shift
                    // case.
                    keySelectedCol = 1 + Mapper.ColCount - 1;

                    //Selection Last Column
                    Selections.Add(GridRangeInfo.Cells(
                        this.CurrentCell.RowIndex,
                        this.CurrentCell.ColIndex,
                        keySelectedRow,
                        keySelectedCol
                        ));
                }
            }

            // Marks the key handled so OnKeyDown skips the base grid's own PageDown handling.
            e.Handled = true;
        }

        /// <summary>
        /// Manage Key Down Event Of Page Up Or Page Up With Control
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AcceptPageUpKey(KeyEventArgs e)
        {
            // Commits any edit in progress so the page move applies to the grid.
            if (CurrentCell.IsEditing)
            {
                EndEdit();
                Focus();
            }

            //Key Shift No Press
            if (!e.Shift)
            {
                Selections.Clear();

                //Key Control No Press
                if (!e.Control)
                {
                    //Display
                    this.BeginUpdate();
                    
                    // Moves the current cell one page up and then puts its row at the top of the
                    // view.
                    CurrentCell.MovePageUp();

                    SetTopRow(CurrentCell.RowIndex);

                    // When the page move reaches row 1 while a display offset is active, the
                    // offset is cleared, the grid redraws and monitoring restarts, as the scroll
                    // and wheel handlers do at the top.
                    if ((1 == CurrentCell.RowIndex) &&
                        (Mapper.DisplayOffset != 0))
                    {
                        Mapper.DisplayOffset = 0;
                        this.RefreshMemoryData(false);
                        this.RestartMonitor();
                    }

                    this.EndUpdate();
                }
                else
                {
                    //the current cell move the first colum
                    CurrentCell.MoveTo(CurrentCell.RowIndex, GetColStartPosition());
                }
            }
            else
            {

                // Seeds the selection corners only when no selection exists, so repeated
                // Shift+PageUp keeps growing the same selection.
                InitSelectionPos();

                //Key Control No Press
                if (!e.Control)
                {
                    // Moves the selection end up by one visible page and clamps it to row 1. For
                    // example, row 15 with a 20-row page would give -5 and becomes 1.
                    keySelectedRow -= ViewLayout.LastVisibleRow - TopRowIndex;

                    if (1 > keySelectedRow)
                    {
                        keySelectedRow = 1;
                    }

                    //Select Cell Move TopRow
                    Selections.Add(GridRangeInfo.Cells(
                        this.CurrentCell.RowIndex,
                        this.CurrentCell.ColIndex,
                        keySelectedRow,
                        keySelectedCol
                        ));


                    // Scrolls so the selection end is the top visible row.
                    this.TopRowIndex = keySelectedRow;
                }
                else
                {
                    // Ctrl+Shift+PageUp extends the selection to column 1, the first memory
                    // column.
                    keySelectedCol = 1;

                    //Selection First Column
                    Selections.Add(GridRangeInfo.Cells(
                        this.CurrentCell.RowIndex,
                        this.CurrentCell.ColIndex,
                        keySelectedRow,
                        keySelectedCol
                        ));
                }
            }

            // Marks the key handled so the base grid does not also process PageUp.
            e.Handled = true;
        }

        /// <summary>
        /// Manage Key Down Event Of Home
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AcceptHomeKey(KeyEventArgs e)
        {
            // Commits an active edit before moving or selecting.
            if (CurrentCell.IsEditing)
            {
                EndEdit();
                Focus();
            }

            // Shift+Ctrl from a memory column selects from row 1 at the first usable memory column
            // to the current cell; from any other column it selects that column alone, from row 1
            // down to the current row. Shift alone selects the current row from the first usable
            // memory column to the current cell.
            if (e.Shift)
            {
                if (e.Control)
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(1,
                            GetColStartPosition(),
                            CurrentCell.RowIndex,
                            CurrentCell.ColIndex);
                        Selections.SelectRange(gridRangeInfo, true);
                    }
                    else
                    {
                        GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(1,
                            CurrentCell.ColIndex,
                            CurrentCell.RowIndex,
                            CurrentCell.ColIndex);
                        Selections.SelectRange(gridRangeInfo, true);
                    }
                }
                else
                {
                    GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(CurrentCell.RowIndex,
                        GetColStartPosition(),
                        CurrentCell.RowIndex,
                        CurrentCell.ColIndex);
                    Selections.SelectRange(gridRangeInfo, true);
                }
            }
            else
            {
                // Without Shift, Ctrl+Home goes to row 1 at the first usable memory column, or
                // stays in the current column when that is not a memory column. Plain Home moves
                // to the row start only inside memory columns and is otherwise absorbed without
                // moving.
                Selections.Clear();
                if (e.Control)
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GetCurrentCell().MoveTo(1, GetColStartPosition(),
                                GridSetCurrentCellOptions.ScrollInView);
                    }
                    else
                    {
                        GetCurrentCell().MoveTo(1, CurrentCell.ColIndex,
                                GridSetCurrentCellOptions.ScrollInView);
                    }
                }
                else
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GetCurrentCell().MoveTo(CurrentCell.RowIndex, GetColStartPosition());
                    }
                }
            }

            // Marks the key handled so the base grid's Home processing is skipped.
            e.Handled = true;
        }

        /// <summary>
        /// Manage Key Down Event Of End
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AcceptEndKey(KeyEventArgs e)
        {
            // Commits an active edit before moving or selecting.
            if (CurrentCell.IsEditing)
            {
                EndEdit();
                Focus();
            }

            // The mirror of Home. Shift+Ctrl selects to the last row at the last memory column, or
            // down the current column when that is not a memory column. Shift alone selects to the
            // end of the current row at Mapper.ColCount.
            if (e.Shift)
            {
                if (e.Control)
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(CurrentCell.RowIndex,
                                                            CurrentCell.ColIndex,
                                                            Mapper.GetRowCount(),
                                                            Mapper.ColCount);
                        Selections.SelectRange(gridRangeInfo, true);
                    }
                    else
                    {
                        GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(CurrentCell.RowIndex,
                                                            CurrentCell.ColIndex,
                                                            Mapper.GetRowCount(),
                                                            CurrentCell.ColIndex);
                        Selections.SelectRange(gridRangeInfo, true);

                    }
                }
                else
                {
                    GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(CurrentCell.RowIndex,
                                                        CurrentCell.ColIndex,
                                                        CurrentCell.RowIndex,
                                                        Mapper.ColCount);
                    Selections.SelectRange(gridRangeInfo, true);
                }
            }
            else
            {
                // Without Shift, Ctrl+End moves to the last row and plain End moves to the last
                // memory column of the current row. Plain End outside memory columns is absorbed
                // without moving.
                Selections.Clear();

                if (e.Control)
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GetCurrentCell().MoveTo(Mapper.GetRowCount(), Mapper.ColCount,
                                GridSetCurrentCellOptions.ScrollInView);
                    }
                    else
                    {
                        GetCurrentCell().MoveTo(Mapper.GetRowCount(), CurrentCell.ColIndex,
                                GridSetCurrentCellOptions.ScrollInView);
                    }
                }
                else
                {
                    if (IsMemoryCol(CurrentCell.ColIndex))
                    {
                        GetCurrentCell().MoveTo(CurrentCell.RowIndex, Mapper.ColCount);
                    }
                }
            }

            // Marks the key handled so the base grid's End processing is skipped.
            e.Handled = true;
        }

        /// <summary>
        /// Manage Key Down Event Of Tab
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AccepTabKey(KeyEventArgs e)
        {
            // Unlocks the current cell and drops the selection so Tab only moves the cell. When
            // the helper reports no move of its own, the key stays unhandled and OnKeyDown passes
            // it to the base grid.
            CurrentCell.Unlock();
            Selections.Clear();

            // Shift+Tab walks backwards through enabled cells and plain Tab walks forwards.
            bool isShift = ((e.Modifiers & Keys.Shift) != 0);
            if (isShift)
            {
                e.Handled = this.MovePrevEnabledCell();
            }
            else
            {
                e.Handled = this.MoveNextEnabledCell();
            }
        }

        /// <summary>
        /// Manage Key Down Event Of Up Or Down Or Right Or Left
        /// </summary>
        /// <param name="e">Key Event Args</param>
        private void AcceptShiftDirection(KeyEventArgs e)
        {
            // Extends the selection by one cell from the moving corner, seeded from the current
            // cell when nothing was selected.
            InitSelectionPos();

            switch (e.KeyCode)
            {
                // Up stops at row 1.
                case Keys.Up:
                    if (1 < keySelectedRow)
                    {
                        keySelectedRow--;
                    }
                    break;
                // Down stops at RowCount and scrolls one row when the selection end passes the
                // last visible row.
                case Keys.Down:
                    if (RowCount > keySelectedRow)
                    {
                        keySelectedRow++;
                    }
                    if (ViewLayout.LastVisibleRow < keySelectedRow)
                    {
                        TopRowIndex = TopRowIndex + 1; 
                    }
                    break;
                // Left and Right move the corner only for devices whose IsTCDevice is false and
                // only inside the memory columns, within 1..Mapper.ColCount.
                case Keys.Left:

                    if ((false == m_deviceInfo.IsTCDevice) && (IsMemoryCol(keySelectedCol)) && (1 < keySelectedCol))
                    {
                        keySelectedCol--;
                    }
                    break;
                case Keys.Right:
                    if ((false == m_deviceInfo.IsTCDevice) && (IsMemoryCol(keySelectedCol)) && (Mapper.ColCount > keySelectedCol))
                    {
                        keySelectedCol++;
                    }
                    break;
                default:
                    break;
            }

            // Adds a range from the current cell to the moving corner.
            Selections.Add(GridRangeInfo.Cells(
               this.CurrentCell.RowIndex,
               this.CurrentCell.ColIndex,
               keySelectedRow,
               keySelectedCol
               ));

            // Marks the key handled so the base grid does not also move the current cell.
            e.Handled = true;
        }

        /// <summary>
        /// Selects upward from the current cell to row 1. In a memory column the range also runs
        /// left to the first usable memory column; otherwise it covers only the current column.
        /// This matches the Ctrl+Shift+Home branch of AcceptHomeKey.
        /// </summary>
        private void CtrlShitHome()
        {
            if (IsMemoryCol(CurrentCell.ColIndex))
            {
                GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(1,
                    GetColStartPosition(),
                    CurrentCell.RowIndex,
                    CurrentCell.ColIndex);
                Selections.SelectRange(gridRangeInfo, true);
            }
            else
            {
                GridRangeInfo gridRangeInfo = GridRangeInfo.Cells(1,
                    CurrentCell.ColIndex,
                    CurrentCell.RowIndex,
                    CurrentCell.ColIndex);
                Selections.SelectRange(gridRangeInfo, true);
            }
        }

        protected override void OnCurrentCellControlKeyMessage(GridCurrentCellControlKeyMessageEventArgs e)
        {
            // The low 16 bits of the key message's WParam hold the virtual-key code.
            Keys key = (Keys)((int)e.Msg.WParam & 0xffff);//wParam(Virtual-Key Codes)

            bool control = (ModifierKeys & Keys.Control) == Keys.Control;

            GridOriginalTextBoxControl txtBox = e.Control as GridOriginalTextBoxControl;

            switch (key)
            {
                // Left leaves the editor for the neighbouring cell only with Ctrl or when the
                // caret sits at the start with no text selected. Otherwise the editor keeps the
                // key and the cell scrolls into view. Key preview is turned off in both cases.
                case Keys.Left:
                    if (control ||
                        (txtBox.SelectionStart <= 0 && txtBox.SelectionLength == 0))
                    {
                        e.CallBaseProcessKeyMessage = true;
                    }
                    else
                    { 
                        e.ScrollInView = true;
                    } 
                    e.CallProcessKeyPreview = false;
                    break;
                // Right mirrors Left: the grid takes the key only with Ctrl or when the caret is
                // at the end of the text with no selection.
                case Keys.Right:
                    if (control ||
                        (txtBox.SelectionStart + txtBox.SelectionLength >= txtBox.Text.Length &&
                         txtBox.SelectionLength == 0))
                    {
                        e.CallBaseProcessKeyMessage = true;
                    }
                    else
                    {
                        e.ScrollInView = true;
                    }
                    e.CallProcessKeyPreview = false;
                    break;
                default:
                    break;
            }
            base.OnCurrentCellControlKeyMessage(e);
        }

        /// <summary>
        /// Resets both selection corners to 0. RevisionMemoryRange treats a zero anchor column as
        /// no anchor and selects the whole last row.
        /// </summary>
        private void ClearSelectionPos()
        {
            mouseDownRowIndex = 0;
            mouseDownColIndex = 0;
            keySelectedRow = 0;
            keySelectedCol = 0;

        }

        /// <summary>
        /// Takes the current cell as both corners, but only when there is no selection, so an
        /// existing keyboard selection keeps its corners.
        /// </summary>
        private void InitSelectionPos()
        {
            if (0 == Selections.Count)
            {
                mouseDownRowIndex = CurrentCell.RowIndex;
                mouseDownColIndex = CurrentCell.ColIndex;
                keySelectedRow = CurrentCell.RowIndex;
                keySelectedCol = CurrentCell.ColIndex;
            }
        }

        /// <summary>
        /// Handles Tab moves forward. In a column that is not a memory column, Tab moves one row
        /// down, or at the last row ends editing, refocuses the grid and clears the selection. In
        /// memory columns it looks for the next enabled cell to the right and wraps to the next row
        /// when the search fails or leaves the memory columns. It returns false only when a plain
        /// move to the right is available, which is left to the base grid.
        /// </summary>
        protected bool MoveNextEnabledCell()
        {
            bool isAlreadyMove = false;
            if (!IsMemoryCol(CurrentCell.ColIndex))
            {
                if (CurrentCell.RowIndex < Mapper.GetRowCount())
                {
                    CurrentCell.MoveDown();
                }
                else
                { 
                    CurrentCell.EndEdit();
                    this.Focus();
                    Selections.Ranges.Clear();  
                }

                isAlreadyMove = true;
            }
            else
            {
                int rowIndex = CurrentCell.RowIndex;
                // The search starts one column to the right. For example, with 16 memory columns
                // at row 3 column 16 it reaches column 17, which is not memory, so the wrap
                // targets row 4 column 1.
                int colIndex = CurrentCell.ColIndex + 1;
                if (!CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref rowIndex, ref colIndex) ||
                    !IsMemoryCol(colIndex))
                {
                    rowIndex = CurrentCell.RowIndex + 1;
                    colIndex = 1;
                    // Past the last row, or with no enabled cell in the next row, editing ends and
                    // focus stays on the grid instead of moving.
                    if ((RowCount < rowIndex) || CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref rowIndex, ref colIndex) == false)
                    {
                        CurrentCell.EndEdit();
                        this.Focus();
                    }
                    else
                    {
                        CurrentCell.MoveTo(rowIndex, colIndex,
                                GridSetCurrentCellOptions.ScrollInView);
                    }

                    isAlreadyMove = true;
                }
            }

            return isAlreadyMove;
        }

        /// <summary>
        /// Handles Shift+Tab moves backward. In other columns the cell moves up a row, or at row 1
        /// editing ends and the selection is cleared. In memory columns the search goes left and
        /// wraps to the last memory column, Mapper.ColCount, of the previous row.
        /// </summary>
        protected bool MovePrevEnabledCell()
        {
            bool isAlreadyMove = false;

            if (!IsMemoryCol(CurrentCell.ColIndex))
            {
                if (1 < CurrentCell.RowIndex)
                {
                    CurrentCell.MoveUp();
                }
                else
                {
                    CurrentCell.EndEdit();
                    this.Focus();
                    Selections.Ranges.Clear();  
                }
                isAlreadyMove = true;
            }
            else
            {
                int rowIndex = CurrentCell.RowIndex;
                int colIndex = CurrentCell.ColIndex - 1;
                if (!CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref rowIndex, ref colIndex) ||
                    !IsMemoryCol(colIndex))
                {
                    rowIndex = CurrentCell.RowIndex - 1;
                    colIndex = Mapper.ColCount;

                    // Before row 1, or with no enabled cell found on the previous row, editing
                    // ends and the grid keeps focus.
                    if ((1 > rowIndex) || CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref rowIndex, ref colIndex) == false)
                    {
                        CurrentCell.EndEdit();
                        this.Focus();
                    }
                    else
                    {
                        CurrentCell.MoveTo(rowIndex, colIndex,
                                GridSetCurrentCellOptions.ScrollInView);
                    }
                    isAlreadyMove = true;
                }
            }

            return isAlreadyMove;
        }

        /// <summary>
        /// Returns the first memory column that holds data, 1 or 2. In bit display for devices
        /// whose IsTCDevice is false, column 1 is one of the disabled label columns that
        /// QueryMemoryCellInfo creates at columns 1, 6, 11 and so on, so the start is 2.
        /// </summary>
        private int GetColStartPosition()
        {
            int index = 1;

            //Bit表示で且つ一般デバイスの場合
            if ((Controller.IsDispTypeBits() && !m_deviceInfo.IsTCDevice))
            {
                index += 1;
            }

            return index;
        }

        /// <summary>
        /// Turns the IME off when a memory or number cell becomes current, so typed values go
        /// straight into the cell. For other columns ImeMode is left as it was.
        /// </summary>
        protected override void OnCurrentCellActivating(GridCurrentCellActivatingEventArgs e)
        {
            if (this.IsMemoryCol(e.ColIndex) || this.IsNumberCol(e.ColIndex))
            {
                this.ImeMode = ImeMode.Off;
            }

            base.OnCurrentCellActivating(e);
        }

        /// <summary>
        /// Records the target cell as the selection anchor while nothing is selected, so a later
        /// multi-row selection knows where it started.
        /// </summary>
        protected override void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e)
        {
            if (0 == Selections.Count)
            {
                mouseDownRowIndex = e.RowIndex;
                mouseDownColIndex = e.ColIndex;
            }
            base.OnCurrentCellMoving(e);
        }

        /// <summary>
        /// Routes navigation keys to the helpers above and calls the base grid only when a helper
        /// left e.Handled false.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            bool control = (e.Modifiers & System.Windows.Forms.Keys.Control)
                == System.Windows.Forms.Keys.Control;
            bool shift = (e.Modifiers & System.Windows.Forms.Keys.Shift)
                == System.Windows.Forms.Keys.Shift;
            bool alt = (e.Modifiers & System.Windows.Forms.Keys.Menu)
                   == System.Windows.Forms.Keys.Menu;

            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Tab:
                    // Tab is routed to AccepTabKey only when Ctrl is not held; Ctrl+Tab goes
                    // straight to the base grid.
                    if (!control && !alt)
                    {
                        AccepTabKey(e);
                    }
                    break;

                case System.Windows.Forms.Keys.Enter:
                    AccepEnterKey(e);
                    break;

                case System.Windows.Forms.Keys.Home:
                    AcceptHomeKey(e);
                    break;

                case System.Windows.Forms.Keys.End:
                    AcceptEndKey(e);
                    break;

                case System.Windows.Forms.Keys.PageUp:
                    AcceptPageUpKey(e);
                    break;

                case System.Windows.Forms.Keys.PageDown:
                    AcceptPageDownKey(e);
                    break;

                case System.Windows.Forms.Keys.Up:
                    // Shift+Up extends the selection. Plain Up at row 1 with an active display
                    // offset clears the offset, redraws and restarts monitoring, then the base
                    // grid still gets the key.
                    if (shift)
                    {
                        AcceptShiftDirection(e);
                    }
                    else if ((1 == CurrentCell.RowIndex) &&
                        (Mapper.DisplayOffset != 0))
                    {
                        Mapper.DisplayOffset = 0;
                        this.RefreshMemoryData(false);
                        this.RestartMonitor();
                    }
                    break;

                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Down:
                    if (shift)
                    {
                        AcceptShiftDirection(e);
                    }
                    break;
                // F2 in the comment column returns before the base grid sees it, so no editor
                // opens on the read-only comments.
                case System.Windows.Forms.Keys.F2:
                    if (IsCommentCol(CurrentCell.ColIndex))
                    {
                        return;
                    }
                    break;
                case System.Windows.Forms.Keys.Insert:
                    // Shift+Insert returns without reaching the base grid.
                    if (shift)
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }

            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Subclasses decide what Enter does.
        /// </summary>
        abstract protected void AccepEnterKey(KeyEventArgs e);

        #region Implementation of GridControlBase event handler

        /// <summary>
        /// Row count comes from Mapper. Setting Handled makes the grid use it instead of its own
        /// stored count.
        /// </summary>
        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            if (Mapper == null)
            {
                return;
            }

            e.Count = Mapper.GetRowCount();

            e.Handled = true;
        }

        /// <summary>
        /// Builds each cell's style on demand. It returns without handling when there is no
        /// controller, no device info, or the row is past RowCount, and leaves such cells to the
        /// base grid untouched.
        /// </summary>
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            if (null == Controller)
            {
                return;
            }

            if (RowCount < e.RowIndex)
            {
                return;
            }

            if (null == DeviceInfo)
            {
                return;
            }
            
            // Data rows branch by column: device names in column 0, memory cells, number and
            // comment columns. A column at Mapper.ColCount + 1 that is neither number nor comment
            // becomes a disabled static separator with a right border.
            if (0 < e.RowIndex)
            {
                if (0 == e.ColIndex)
                {
                    QueryHeaderDeviceNameCellInfo(e);
                }
                else
                {
                    if (IsMemoryCol(e.ColIndex))
                    {
                        QueryMemoryCellInfo(e);
                        // The last memory column gets a mid-grey right border that separates
                        // memory from the columns after it.
                        if (e.ColIndex == Mapper.ColCount)
                        {
                            e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));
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
                    else if (e.ColIndex == (Mapper.ColCount + 1))
                    {
                        e.Style.CellType = "Static";
                        e.Style.Enabled = false;
                        e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));

                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Row 0 is the column header row.
                if (e.RowIndex == 0)
                {
                    QueryHeaderCellInfo(e);
                }
            }
            // Every cell that passes the guards gets the same grey bottom border.
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));
            base.OnQueryCellInfo(e);
        }

        /// <summary>
        /// Styles the row header with the custom device-name cell model and the current grid font,
        /// then fills the value through the overridable sub-method.
        /// </summary>
        protected void QueryHeaderDeviceNameCellInfo(GridQueryCellInfoEventArgs e)
        {

            e.Style.CellType = "RowHeaderDeviceName";
            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));

            QueryHeaderDeviceNameCellInfoSub(e);

            e.Handled = true;
        }

        /// <summary>
        /// Shows a device name only on the first row of each device. A row whose device number
        /// equals the one above gets an empty, disabled name cell. Row 1 always shows its name
        /// because the comparison needs a previous data row.
        /// </summary>
        protected virtual void QueryHeaderDeviceNameCellInfoSub(GridQueryCellInfoEventArgs e)
        {
            //get header device set
            DeviceSet device = CreateDevice(e.RowIndex, 0);
            DeviceSet deviceBefore = CreateDevice(e.RowIndex - 1, 0);

            if ((1 <= e.RowIndex - 1) && (device.NoSet.Equals(deviceBefore.NoSet)))
            {
                e.Style.CellValue = new DeviceNameCellValue(0, "", device.NoSet, true);
                e.Style.Enabled = false;
            }
            else
            {
                if (m_deviceInfo != null)
                {
                    // The name cell carries the device bit width and the adapter's text for the
                    // device; without device info it gets width 0 and empty text.
                    e.Style.CellValue = new DeviceNameCellValue(m_deviceInfo.Device.BitWidth,
                                                                Controller.DataAdapter.GetDeviceString(device),
                                                                device.NoSet, true);
                }
                else
                {
                    e.Style.CellValue = new DeviceNameCellValue(0, "", device.NoSet, true);
                }
            }
        }

        /// <summary>
        /// Styles a memory cell and fills its value.
        /// </summary>
        protected virtual void QueryMemoryCellInfo(GridQueryCellInfoEventArgs e)
        {
            // In bit display every fifth column counted from 1 (columns 1, 6, 11) is disabled;
            // these are the "+0" and "+1" label columns that QueryHeaderCellInfoDispTypeBits
            // names.
            if ((DisplayType.DispTypeBits == Mapper.DisplayType.DispType)
                && (0 == (e.ColIndex - 1) % 5))
            {
                QueryDisabledCellInfo(e);
                return;
            }
            // Cells that map to no device, or to a device number at or beyond StartNo + Count, are
            // disabled. For example, with StartNo 0 and Count 100, device 100 and above are grey.
            DeviceNoSet deviceNoSet = Mapper.CreateDeviceNoSet(e.RowIndex - 1, e.ColIndex - 1);
            if ((null == deviceNoSet)
                || ((ulong)(m_deviceInfo.Count + m_deviceInfo.StartNo) <= deviceNoSet.DevNo))
            {
                QueryDisabledCellInfo(e);
                return;
            }

            e.Style.CellType = "RowEditText";
            e.Style.MaxLength = Mapper.GetMemoryCellMaxLength();
            e.Style.Font = m_gridFontInfo;
            // Read-only devices keep cells selectable but not editable.
            e.Style.ReadOnly = m_deviceInfo.IsReadonly;

            // Word values are right-aligned like numbers; bit and other forms are centred.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
            }
            else
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
           
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;

            if (e.ColIndex == Mapper.ColCount)
            {
                e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));
            }

            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));

            // GetValue loads or reuses the memory block in m_memoryDataCache; the converter then
            // turns that cache into the display text. A failed read leaves the cell without a
            // value.
            if (GetValue(e.RowIndex, e.ColIndex))
            {
                e.Style.CellValue = Converter.MemoryDataToCellValue(m_memoryDataCache);

                if ((DisplayType.DispTypeSingleBit == Mapper.DisplayType.DispType) ||
                    (DisplayType.DispTypeBitWord == Mapper.DisplayType.DispType))
                {
                    // '1' is the displayed value for an ON single bit
                    if (e.Style.CellValue.Equals("1"))
                    {
                        e.Style.BackColor = Color.Blue;
                        e.Style.TextColor = Color.White;
                    } 
                }
            }

            e.Handled = true;
        }

        protected void QueryNumberCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Only the first row of each DataTypeWords group, counted from the first data row,
            // shows the number. Example: with 2 words, rows 1, 3, 5 are filled
            // and rows 2, 4 are disabled.
            if (((e.RowIndex - 1) % Mapper.DataTypeWords) != 0)
            {
                this.QueryDisabledCellInfo(e);
                return;
            }

            // Number cells use the mapper's limit for their text length. They are greyed and
            // read-only when the device is read-only, and their value comes from the converter's
            // number conversion of the cached block.
            e.Style.CellType = "RowEditText";
            e.Style.MaxLength = Mapper.GetNumberCellMaxLength();
            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = m_deviceInfo.IsReadonly;
            if (m_deviceInfo.IsReadonly)
            {
                e.Style.BackColor = System.Drawing.Color.LightGray;
            }
 
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));

            if (this.GetValue(e.RowIndex, e.ColIndex))
            {
                e.Style.CellValue = this.Converter.MemoryDataToNumber(m_memoryDataCache);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Comment cells are always read-only and grey. Text is fetched only when a comment id is
        /// set; otherwise the cell stays blank.
        /// </summary>
        protected virtual void QueryCommentCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "RowEditText";
            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = true;
            e.Style.BackColor = System.Drawing.Color.LightGray;
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.Color.FromArgb(127, 127, 127));

            if (0 < DeviceCommentId)
            {
                // Column 0 is not a memory column, so the mapper is asked for the row's first
                // device and no memory size is set. For devices wider than one bit, CreateDevice
                // supplies the device without the word conversion that CreateMemoryData applies.
                DeviceMemoryData memoryData = CreateMemoryData(e.RowIndex, 0);
                DeviceSet device = memoryData.Device;
                if (1 < memoryData.Device.BitWidth)
                {
                    device = this.CreateDevice(e.RowIndex, 0);
                }

                e.Style.CellValue = Controller.DataAdapter.GetDeviceComment(DeviceCommentId, device);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Styles a header cell; the text depends on the column and the display type.
        /// </summary>
        protected virtual void QueryHeaderCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "ColHeaderEditMemory";
            e.Style.Font = m_gridFontInfo;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;

            if (e.ColIndex == 0)
            {
                // The corner cell shows a string from the table.
                e.Style.CellValue = Controller.DataAdapter.GetString(GXW3StringID.MSTR_ID_CMN_00001);
            }
            else
            {
                if (IsMemoryCol(e.ColIndex))
                {
                    // Memory headers depend on the display type. Single bit shows nothing.
                    // Bit-word shows the line offset in hexadecimal, so 10 gives "A". Bits display
                    // uses nibble labels. Word display shows "+" and the decimal offset, so 3
                    // gives "+3".
                    if (DisplayType.DispTypeSingleBit == Mapper.DisplayType.DispType)
                    {
                        e.Style.CellValue = String.Empty;
                    }
                    else if (DisplayType.DispTypeBitWord == Mapper.DisplayType.DispType)
                    {
                        e.Style.CellValue = Mapper.CnvToLineOffsetNo(e.ColIndex - 1).ToString("X");
                    }
                    else if (DisplayType.DispTypeBits == Mapper.DisplayType.DispType)
                    {
                        QueryHeaderCellInfoDispTypeBits(ref e);
                    }
                    else if (DisplayType.DispTypeWord == Mapper.DisplayType.DispType)
                    {
                        e.Style.CellValue = "+" + Mapper.CnvToLineOffsetNo((e.ColIndex - 1)).ToString();
                    }
                }
                else if (IsNumberCol(e.ColIndex))
                {
                    // The number column has an empty header and the comment column uses a string
                    // from the table.
                    e.Style.CellValue = String.Empty;
                }
                else if (IsCommentCol(e.ColIndex))
                {
                    e.Style.CellValue = Controller.DataAdapter.GetString(GXW3StringID.MSTR_ID_CMN_00003);
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Names the bits-display header as two five-column groups, zero-based columns 0–4 and 5–9,
        /// each a word label followed by four nibble columns. In F0 order the first group is "+1"
        /// with bits high to low (FEDC … 3210) and the second is "+0". Any other order starts with
        /// "+0" and runs bits low to high (0123 … CDEF), then "+1". Columns past index 9 get no
        /// text.
        /// </summary>
        private void QueryHeaderCellInfoDispTypeBits(ref GridQueryCellInfoEventArgs e)
        {
            if (DisplayType.BitOrderTypeF0 == Mapper.DisplayType.BitOrderType)
            {
                switch (e.ColIndex - 1)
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
                switch (e.ColIndex - 1)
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
        /// Common style for cells with no data: static, disabled, grey, and marked handled so the
        /// base grid adds nothing.
        /// </summary>
        protected void QueryDisabledCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "Static";
            e.Style.Enabled = false;
            e.Style.BackColor = Color.Gray;
            e.Handled = true;
        }

        #endregion

        /// <summary>
        /// GridControl SelectionChanging Event
        /// </summary>
        /// <param name="e">GridSelectionChangingEventArgs</param>
        protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
        {
            // Row-header selections pass straight to the base grid. For any other range, existing
            // ranges are invalidated and cleared first so they repaint unselected, with change
            // events suspended during the rework.
            if (!e.Range.IsRows)
            {
                // Devices whose IsTCDevice is true, and single-column ranges outside memory
                // columns, only drop the previous selection; the new range is not reshaped.
                if (m_deviceInfo.IsTCDevice)
                {
                    SuspendChangeEvents();
                    //Invalidate
                    foreach (GridRangeInfo rangeInfo in Selections.Ranges)
                    {
                        InvalidateRange(rangeInfo);
                    }

                    Selections.Clear();

                    ResumeChangeEvents();
                }
                else if (e.Range.Left == e.Range.Right && !IsMemoryCol(e.Range.Left))
                {
                    SuspendChangeEvents();
                    //Invalidate
                    foreach (GridRangeInfo rangeInfo in Selections.Ranges)
                    {
                        InvalidateRange(rangeInfo);
                    }

                    Selections.Clear();

                    ResumeChangeEvents();
                }
                else
                {
                    // A range that runs past the last memory column or touches the header row is
                    // cancelled, so selections stay inside memory cells.
                    if (e.Range.Right > Mapper.ColCount || e.Range.Top == 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SuspendChangeEvents();
                        //Invalidate
                        foreach (GridRangeInfo rangeInfo in Selections.Ranges)
                        {
                            InvalidateRange(rangeInfo);
                        }

                        Selections.Clear();

                        // A range spanning several rows is rebuilt by RevisionMemoryRange into
                        // runs in reading order, and the event's range becomes the resulting
                        // active range.
                        if (e.Range.Top != e.Range.Bottom)
                        {
                            RevisionMemoryRange(e);
                            e.Range = Selections.Ranges.ActiveRange;
                        }

                        //Invalidate
                        foreach (GridRangeInfo rangeInfo in Selections.Ranges)
                        {
                            InvalidateRange(rangeInfo);
                        }

                        ResumeChangeEvents();
                    }
                }
            }

            base.OnSelectionChanging(e);
        }

        /// <summary>
        /// Turns a rectangular drag into a text-like run: part of the top row, full middle rows,
        /// and part of the bottom row. For example, with the anchor at (3,5), a drag to (6,2) gives
        /// Top 3, Bottom 6, Left 2, Right 5. Row 3 runs from column 5 to Mapper.ColCount, rows 4–5
        /// are full, and row 6 covers columns 1–2.
        /// </summary>
        private void RevisionMemoryRange(GridSelectionChangingEventArgs e)
        {
            // The top row starts at the anchor column when the anchor is on the top row. If the
            // anchor is on another row and sits in the left column, the moving end is on the
            // right, so the top row starts at Right; otherwise it starts at Left.
            if (mouseDownRowIndex == e.Range.Top)
            {
                Selections.Ranges.Add(GridRangeInfo.Cells(
                    e.Range.Top,
                    mouseDownColIndex,
                    e.Range.Top,
                    Mapper.ColCount
                    ));
            }
            else if (mouseDownColIndex == e.Range.Left)
            {
                Selections.Ranges.Add(GridRangeInfo.Cells(
                    e.Range.Top,
                    e.Range.Right,
                    e.Range.Top,
                    Mapper.ColCount
                    ));
            }
            else
            {
                Selections.Ranges.Add(GridRangeInfo.Cells(
                    e.Range.Top,
                    e.Range.Left,
                    e.Range.Top,
                    Mapper.ColCount
                    ));
            }

            // Middle rows are added only when at least one row lies between top and bottom.
            if ((e.Range.Top + 1) != e.Range.Bottom)
            {
                Selections.Ranges.Add(GridRangeInfo.Cells(
                    e.Range.Top + 1,
                    1,
                    e.Range.Bottom - 1,
                    Mapper.ColCount
                    ));
            }

            // With no anchor recorded (column 0) the bottom row is taken whole. With the anchor on
            // the bottom row it ends at the anchor column. Otherwise it ends at the opposite side
            // from the anchor column.
            if (0 == mouseDownColIndex)
            {
                Selections.Ranges.Add(GridRangeInfo.Cells(
                        e.Range.Bottom,
                        1,
                        e.Range.Bottom,
                        Mapper.ColCount
                        ));
            }
            else
            {
                if (mouseDownRowIndex == e.Range.Bottom)
                {
                    Selections.Ranges.Add(GridRangeInfo.Cells(
                        e.Range.Bottom,
                        1,
                        e.Range.Bottom,
                        mouseDownColIndex
                        ));
                }
                else
                {
                    if (mouseDownColIndex == e.Range.Left)
                    {
                        Selections.Ranges.Add(GridRangeInfo.Cells(
                            e.Range.Bottom,
                            1,
                            e.Range.Bottom,
                            e.Range.Right
                            ));
                    }
                    else
                    {
                        Selections.Ranges.Add(GridRangeInfo.Cells(
                            e.Range.Bottom,
                            1,
                            e.Range.Bottom,
                            e.Range.Left
                            ));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the memory descriptor for a cell and reads it through the adapter only when the
        /// cache cannot serve it. A read happens when the cache is empty or differs in device code,
        /// word device number or size, and cell (1,1) is always reread. In bit display the 16 cells
        /// of one word share a word device number, so one read serves them all, and only the cached
        /// NoSet is updated to the current bit.
        /// </summary>
        public virtual Boolean GetValue(int rowIndex, int colIndex)
        {
            DeviceMemoryData memoryData = CreateMemoryData(rowIndex, colIndex);
            if (null != memoryData)
            {
                if ((null == m_memoryDataCache) ||
                    (m_memoryDataCache.Device.CodeSet != memoryData.Device.CodeSet) ||
                    (m_memoryDataCache.Device.NoSet.DevNo != memoryData.Device.NoSet.DevNo) ||
                    ((1 == rowIndex) && (1 == colIndex)) ||
                    (m_memoryDataCache.MemSize != memoryData.MemSize))
                {
                    // A failed read stores null in the cache, so the next call reads again and
                    // this call returns false.
                    if (!Controller.DataAdapter.GetValue(memoryData))
                    {
                        memoryData = null;
                    }

                    m_memoryDataCache = memoryData;
                }
                else
                {
                    m_memoryDataCache.Device.NoSet = memoryData.Device.NoSet;
                }
            }

            return (null != memoryData);
        }

        /// <summary>
        /// Maps a column to a ColType code by testing memory, number, comment and text columns in
        /// that order; a column that is none of these gives -1.
        /// </summary>
        public int GetColType(int colIndex)
        {
            if (IsMemoryCol(colIndex))
            {
                return ColType.MemoryCol;
            }
            else if (IsNumberCol(colIndex))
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
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Finds the cell of a device: the number is converted to its word device, the mapper gives
        /// zero-based row and column, and 1 is added to each to step past the header row and
        /// column.
        /// </summary>
        virtual public void DeviceToRowCol(DeviceNoSet noSet, int colType, out int rowIndex, out int colIndex)
        {
            noSet = Mapper.CnvToWordDeviceNo(noSet);
            Mapper.CnvToCellIndex(noSet.DevNo, (byte)noSet.BitOffset, out rowIndex, out colIndex);
            rowIndex += 1;
            colIndex += 1;
        }

        /// <summary>
        /// Rebuilds the column layout from m_deviceInfo and does nothing while no device is
        /// applied.
        /// </summary>
        virtual public void ResetColumnFormat()
        {
            if (null == m_deviceInfo)
            {
                return;
            }

            // The mapper gets the device text, count and bit width before any column count is read
            // from it.
            Mapper.DeviceString = m_deviceInfo.DeviceString;
            Mapper.DeviceCount = m_deviceInfo.Count;
            Mapper.DeviceBitCount = (uint)m_deviceInfo.Device.BitWidth;

            isShowNumberCol = 0;
            isShowCommentCol = 0;

            // The number column appears only in bit-word display, and only for devices wider than
            // one bit or when the display points include the 16-bit word flag.
            if (DisplayType.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                if ((1 != m_deviceInfo.Device.BitWidth) || ((DisplayType.PointsBitWord16 & Mapper.DisplayType.Points) != 0))
                {
                    isShowNumberCol = 1;
                }
            }

            if (0 < DeviceCommentId)
            {
                isShowCommentCol = 1;
            }

            // The converter shares the mapper so its text and number conversions follow the same
            // layout.
            Converter.Mapper = Mapper;

            // Total width is the header column plus the memory columns plus the optional columns.
            // For example, 16 memory columns with number and comment columns give 19.
            this.ColCount = 1 + Mapper.ColCount + isShowNumberCol + isShowCommentCol;
        }

        /// <summary>
        /// Reapplies the current device info, which recomputes the display offset and the columns.
        /// </summary>
        public bool ReloadDeviceInfo()
        {
            return ApplyDeviceInfo(m_deviceInfo, false);
        }

        /// <summary>
        /// Stores the device info and sets Mapper.DisplayOffset to the device's distance from
        /// StartNo modulo the width of one line in the current display type. For example, StartNo
        /// 0, device 37 and 16 bits per line give offset 5. Bit widths with no matching case get
        /// offset 0.
        /// </summary>
        public virtual bool ApplyDeviceInfo(DeviceInfo deviceInfo, bool bSet = true)
        {
            m_deviceInfo = deviceInfo;

            if (DisplayType.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                if (1 == deviceInfo.Device.BitWidth)
                {
                    Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % Mapper.LineBits);
                }
                else
                {
                    Mapper.DisplayOffset = 0;
                }
            }
            else if (DisplayType.DispTypeBits == Mapper.DisplayType.DispType)
            {
                switch (deviceInfo.Device.BitWidth)
                {
                    case 1:
                        Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % Mapper.LineBits);
                        break;
                    case 16:
                        Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % Mapper.LineWords);
                        break;
                    case 32:
                        Mapper.DisplayOffset = 0;
                        break;
                    default:
                        Mapper.DisplayOffset = 0;
                        break;
                }
            }
            else if (DisplayType.DispTypeWord == Mapper.DisplayType.DispType)
            {
                switch (deviceInfo.Device.BitWidth)
                {
                    case 1:
                        Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % Mapper.LineBits);
                        break;
                    case 16:
                        Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % Mapper.LineWords);
                        break;
                    case 32:
                        // In word display a 32-bit device takes two words per value, so the line
                        // holds LineWords * 2 words. For example, LineWords 8 gives a modulus of
                        // 16.
                        Mapper.DisplayOffset = (int)(((long)deviceInfo.Device.NoSet.DevNo - deviceInfo.StartNo) % (Mapper.LineWords * 2));
                        break;
                    default:
                        Mapper.DisplayOffset = 0;
                        break;
                }
            }

            // Always reloads, so the columns are rebuilt for the new device before the repaint.
            return this.RefreshMemoryData(true);
        }

        /// <summary>
        /// Rebuilds the columns when asked, then repaints, which re-runs the cell queries. It
        /// always returns true.
        /// </summary>
        virtual public Boolean RefreshMemoryData(Boolean reload)
        {
            if (reload)
            {
                this.ResetColumnFormat();
            }

            this.Refresh();

            return true;
        }

        /// <summary>
        /// Empty hook that OnUpdateFontInfo calls after the font size changes; subclasses resize
        /// their columns here.
        /// </summary>
        virtual protected void SetColSize()
        { 
        }

        #region Methodsについて

        /// <summary>
        /// Turns a grid cell into a device: indices drop by 1 to the mapper's zero-based positions.
        /// It returns null without device info or when the mapper has no device there. The number
        /// is kept as the mapper gives it, with no word conversion.
        /// </summary>
        virtual public DeviceSet CreateDevice(int rowIndex, int colIndex)
        {
            if (m_deviceInfo == null)
            {
                return null;
            }

            DeviceNoSet noSet = Mapper.CreateDeviceNoSet(rowIndex - 1, colIndex - 1);
            if (null == noSet)
            {
                return null;
            }

            return new DeviceSet(m_deviceInfo.Device.CodeSet, noSet, m_deviceInfo.Device.BitWidth);
        }

        /// <summary>
        /// Builds the memory request for a cell, addressed by the cell's word device number. Memory
        /// columns request the larger of CellWords and DeviceWords, and number columns the larger
        /// of DataTypeWords and DeviceWords. The size doubles when the device has a bit offset, so
        /// the read covers the following words too; for example 2 words become 4. Other columns get
        /// no size or buffer.
        /// </summary>
        virtual public DeviceMemoryData CreateMemoryData(int rowIndex, int colIndex)
        {
            DeviceMemoryData memoryData = new DeviceMemoryData();

            int colOffset = this.CreateMemoryData_ColOffset(rowIndex, colIndex);

            DeviceNoSet noSet = Mapper.CreateDeviceNoSet(rowIndex - 1, colOffset);
            if (null == noSet)
            {
                return null;
            }

            memoryData.Device = new DeviceSet(m_deviceInfo.Device.CodeSet, Mapper.CnvToWordDeviceNo(noSet), m_deviceInfo.Device.BitWidth);

            if (IsMemoryCol(colIndex))
            {
                int size = (Mapper.CellWords > Mapper.DeviceWords) ? Mapper.CellWords : Mapper.DeviceWords;
                if (0 < memoryData.Device.NoSet.BitOffset)
                {
                    size += ((Mapper.CellWords > Mapper.DeviceWords) ? Mapper.CellWords : Mapper.DeviceWords);
                }

                memoryData.MemSize = (uint)size;
                memoryData.MemData = new List<ushort>(size);
            }
            else if (IsNumberCol(colIndex))
            {
                int size = (Mapper.DataTypeWords > Mapper.DeviceWords) ? Mapper.DataTypeWords : Mapper.DeviceWords;

                if (0 < memoryData.Device.NoSet.BitOffset)
                {
                    size += ((Mapper.DataTypeWords > Mapper.DeviceWords) ? Mapper.DataTypeWords : Mapper.DeviceWords);
                }

                memoryData.MemSize = (uint)size;
                memoryData.MemData = new List<ushort>(size);
            }

            return memoryData;
        }

        /// <summary>
        /// Memory columns map to zero-based column col - 1. Every other column gets -1, and
        /// subclasses can override this to place number or comment columns.
        /// </summary>
        virtual protected int CreateMemoryData_ColOffset(int rowIndex, int colIndex)
        {
            int colOffset = -1;

            if (IsMemoryCol(colIndex))
            {
                colOffset = colIndex - 1;
            }

            return colOffset;
        }
        #endregion

        #region Eventについて

        /// <summary>
        /// Reloads the font inside one BeginUpdate/EndUpdate block, so the changes repaint once.
        /// </summary>
        protected virtual void OnUpdateFontInfo(object sender, EventArgs e)
        {
            this.BeginUpdate(BeginUpdateOptions.Invalidate);

            float oldSize = m_gridFontInfo.GdipFont.Size;
            this.ReloadFontInfo();
            // Columns are resized only when the point size actually changed; a change of face
            // alone only triggers the repaint.
            if (oldSize != m_gridFontInfo.GdipFont.Size)
            {
                this.SetColSize();
            }

            this.Refresh();

            this.EndUpdate(true);
        }

        #endregion
        /// <summary>
        /// Subclasses restart monitoring after the visible cell-to-device mapping changes, for
        /// example after DisplayOffset returns to 0.
        /// </summary>
        public abstract void RestartMonitor();

        /// <summary>
        /// Selects every memory cell, rows 1..GetRowCount and columns 1..Mapper.ColCount. Both
        /// selection corners are cleared first, so later Shift keys reseed from the current cell.
        /// It always returns true.
        /// </summary>
        public bool EditSelectAll()
        {
            ClearSelectionPos();

            Selections.Clear();
            Selections.SelectRange(GridRangeInfo.Cells(
                1, 1, Mapper.GetRowCount(), Mapper.ColCount), true);

            //選択でもセルcurrentが戻る処理を追加
            if (!IsMemoryCol(CurrentCell.ColIndex))
            {
                // A current cell outside the memory columns moves to column 1 of the top visible
                // row.
                CurrentCell.MoveTo(this.TopRowIndex, 1);
            }

            return true;
        }

        /// <summary>
        /// Subclasses define which grid columns hold memory, number, comment and text cells;
        /// layout, navigation and selection all branch on these tests.
        /// </summary>
        abstract public bool IsMemoryCol(int colIndex);

        abstract public bool IsNumberCol(int colIndex);

        abstract public bool IsCommentCol(int colIndex);

        abstract protected bool IsTextCol(int colIndex);

        protected bool ReloadFontInfo()
        {
            FontInfo fontInfo;
            // A failed font lookup returns false and keeps the previous font.
            bool result = Controller.DataAdapter.GetFontInfo(out fontInfo);
            if (!result)
            {
                return result;
            }

            // The old GridFontInfo is disposed before it is replaced, so its font resources are
            // released.
            if (null != m_gridFontInfo)
            {
                m_gridFontInfo.Dispose();
                m_gridFontInfo = null;
            }

            m_gridFontInfo = new GridFontInfo(fontInfo.Font);

            // Row heights are reapplied after the font changes, so rows fit the new text size.
            this.ApplyDefaultRowHight();
            return true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, such as the image list, when disposing managed
            // resources, then the base grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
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
            this.BackColor2 = System.Drawing.Color.AliceBlue;
            this.UseRightToLeftCompatibleTextBox = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            #region OPTIONS
            Model.Options.ControllerOptions = GridControllerOptions.All
				& ~GridControllerOptions.ResizeCells;
            #endregion
        }
        #endregion
    }
}
