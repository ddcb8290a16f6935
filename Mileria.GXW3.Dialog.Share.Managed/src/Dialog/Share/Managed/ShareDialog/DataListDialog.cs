/*
 * Shows a two-column list from an IDataListAdapter in a grid that holds no cell data, lets the
 * user search it, and runs the adapter's action on a chosen row. Attach stores the adapter and
 * header titles, then UpdateList fetches the rows and UpdateView sizes the grid. OnQueryCellInfo
 * then fills each cell on demand from m_dataList. Double-click or Enter parses the number in
 * column 1 and passes it to the adapter's Action. Find Up/Down go through a Syncfusion find sink
 * and track the first and latest hit to spot a wrap-around. Search history and the last selected
 * row live in static fields, so they carry over from one dialog instance to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.PVD;


namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    public partial class DataListDialog : System.Windows.Forms.Form
    {

        /// <summary>
        /// Imported so the constructor can send a message straight to the native window of the
        /// grid's cell tooltip.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Signature used with Invoke in Dispose(bool) to run disposeGrid.
        /// </summary>
        delegate void gridDisposingDelegate();

        /// <summary>
        /// Search text of the previous find; a different text makes FindGrid start a new search
        /// run.
        /// </summary>
        private string m_oldFindText = string.Empty;
        /// <summary>
        /// Column (X) and row (Y) of the first hit in the current search run; (-1,-1) means no hit
        /// yet. When a later hit lands on this cell again, the search has gone all the way round.
        /// </summary>
        private Point FindFirstCellIndex = new Point(-1, -1);
        /// <summary>
        /// Cell of the latest hit; if the current cell is no longer here, FindGrid starts a new
        /// search run.
        /// </summary>
        private Point FindFinishedCellIndex = new Point(-1, -1);

        /// <summary>
        /// Upper bound on entries kept in the find combo box history.
        /// </summary>
        private readonly int CountHistory_MAX = 10;
        private readonly int DefaultSelectedRow = 1;
        private readonly int DefaultSelectedCol = 1;
        /// <summary>
        /// Column whose text is parsed into the number handed to DblClickItem; row 0 is the header,
        /// so data starts at TopRow.
        /// </summary>
        protected readonly int NoCol = 1;
        protected readonly int TopRow = 1;
        private readonly Point DefaultFindPoint = new Point(-1, -1);
        /// <summary>
        /// Cell type name given to every data cell in OnQueryCellInfo.
        /// </summary>
        private readonly string StrStatic = "Static";

        protected IDataListAdapter m_dataListAdapter;
        /// <summary>
        /// Grid row r (r ≥ 1) shows element r-1: Item1 in column 1 and Item2 in column 2.
        /// </summary>
        protected List<Tuple<string, string>> m_dataList;
        /// <summary>
        /// Header texts for columns 1 and 2, read once in Attach.
        /// </summary>
        protected Tuple<string, string> m_dataTitle;
        protected StringTable m_stringTable;
        /// <summary>
        /// Syncfusion find helper bound to m_ListViewGrid and used by Find.
        /// </summary>
        protected GridFindReplaceDialogSink FindFunction;

        private enum Find_Direction
        {
            None,
            Up,
            Down
        }
        /// <summary>
        /// Direction of the previous FindGrid call; a change of direction starts a new search run.
        /// </summary>
        Find_Direction m_FindDirection;

        /// <summary>
        /// These statics are shared by all instances. History is saved on closing and reloaded on
        /// show, and the element id and row decide which row is reselected.
        /// </summary>
        private static string[] m_findHistorys = null;
        private static ulong m_elementId = 0;
        /// <summary>
        /// Row to reselect on show; reset to DefaultSelectedRow when the adapter's ElementId
        /// changes or the row lies past the end of the list.
        /// </summary>
        private static int m_LastSelectedRow = 1 ;

        public DataListDialog()
        {
            InitializeComponent();
            // This is a static Syncfusion setting, so it applies to every scroll control in the
            // process, not just this grid.
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            m_dataList = new List<Tuple<string,string>>();

            // Created after InitializeComponent, because the grid must exist before the sink is
            // bound to it.
            FindFunction = new GridFindReplaceDialogSink(m_ListViewGrid);
            
            m_ListViewGrid.ResetVolatileData();

            m_ListViewGrid.WantTabKey = false;

            // The grid stores no rows; OnQueryCellInfo supplies each cell's text and style when
            // the grid asks for it.
            m_ListViewGrid.QueryCellInfo += OnQueryCellInfo;
            m_ListViewGrid.CellDoubleClick += OnCellDoubleClick;
            m_ListViewGrid.CurrentCellKeyDown += OnCurrentCellKeyDown;
            m_ListViewGrid.ClipboardCanCopy += OnGridClpboadCopy;
            m_ListViewGrid.ActivateToolTip += OnActivateToolTip;

            // Every handler wired here is unhooked again in OnDataListDialogDisposed.
            Shown += OnShown;
            Disposed += OnDataListDialogDisposed;
            SizeChanged += OnFormSizeChange;
            m_findDownButton.Click += OnDownButtonClick;
            m_findUpButton.Click += OnUpButtonClick;
            m_findComboBox.KeyPress += OnFindComboBoxKeyPress;
            m_findComboBox.TextChanged += OnFindTextChange;

            // Replaces the designer font and texts with localized ones, including the font of
            // every grid base style.
            m_stringTable = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());
            GridFontInfo gridFontInfo = new GridFontInfo();
            gridFontInfo.Facename = m_stringTable.GetFontName();
            foreach (GridBaseStyle baseStyle in m_ListViewGrid.BaseStylesMap)
            {
                baseStyle.StyleInfo.Font = gridFontInfo;
            }

            m_FindText.Text = m_stringTable.GetString(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_FindText);
            m_findUpButton.Text = m_stringTable.GetString(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_FindUp);
            m_findDownButton.Text = m_stringTable.GetString(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_FindDown);
            m_CancelButton.Text = m_stringTable.GetString(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_Cancel);

            // Reads the ToolTip's non-public Handle property through reflection and passes it the
            // primary screen width, so a cell tooltip can grow to that width before wrapping.
            SendMessage( (IntPtr)typeof(ToolTip).InvokeMember("Handle",  System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty, null, m_ListViewGrid.CellToolTip, null), 0x0418 /*TTM_SETMAXTIPWIDTH*/, IntPtr.Zero, (IntPtr)Screen.PrimaryScreen.Bounds.Width);
        }

        /// <summary>
        /// Dispose(false) skips both the components and the grid teardown, because each is guarded
        /// by disposing.
        /// </summary>
        ~DataListDialog()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes managed resources and then suppresses the finalizer, since it has nothing left
        /// to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handlers are removed before m_dataList is set to null, so none of them reads the list
        /// after that.
        /// </summary>
        protected virtual void OnDataListDialogDisposed(object sender, EventArgs e)
        {
            m_ListViewGrid.QueryCellInfo -= OnQueryCellInfo;
            m_ListViewGrid.CellDoubleClick -= OnCellDoubleClick;
            m_ListViewGrid.CurrentCellKeyDown -= OnCurrentCellKeyDown;
            m_ListViewGrid.ClipboardCanCopy -= OnGridClpboadCopy;
            m_ListViewGrid.ActivateToolTip -= OnActivateToolTip;

            Shown -= OnShown;
            Disposed -= OnDataListDialogDisposed;
            SizeChanged -= OnFormSizeChange;
            m_findDownButton.Click -= OnDownButtonClick;
            m_findUpButton.Click -= OnUpButtonClick;
            m_findComboBox.KeyPress -= OnFindComboBoxKeyPress;
            m_findComboBox.TextChanged -= OnFindTextChange;

            m_dataList.Clear();
            m_dataList = null;
        }

        /// <summary>
        /// Must run before the dialog is shown, because OnShown and UpdateView read the adapter and
        /// the list. The title is fetched once here; the list is fetched again on every UpdateList.
        /// </summary>
        public virtual void Attach(IDataListAdapter datalistAdapter)
        {
            m_dataListAdapter = datalistAdapter;
            m_dataTitle = m_dataListAdapter.GetDataTitle();
            UpdateList();
        }

        /// <summary>
        /// Can be called again later to fetch fresh data; the wait cursor covers both the fetch and
        /// the redraw.
        /// </summary>
        public void UpdateList()
        {
            using (new WaitCursor())
            {
                m_dataList = m_dataListAdapter.GetDataList();
                UpdateView();
            }
        }
  
        /// <summary>
        /// Keeps the current cell across a refresh, but goes back to row 1 when the old row is past
        /// the new row count. Example: current row 8 and the list shrinks to 5 rows, so row 1 is
        /// activated and the column is kept.
        /// </summary>
        protected virtual void UpdateView()
        {
            int selectedRow = m_ListViewGrid.CurrentCell.RowIndex;
            int colIndex = m_ListViewGrid.CurrentCell.ColIndex;
            m_ListViewGrid.RowCount = m_dataList.Count;

            if (selectedRow > m_ListViewGrid.RowCount)
            {
                selectedRow = DefaultSelectedRow;
            }

            m_ListViewGrid.Refresh();
            FindFunction.Grid.Update();
            m_ListViewGrid.CurrentCell.Activate(selectedRow, colIndex);
        }

        /// <summary>
        /// selectedNo is the number parsed from column NoCol, not the grid row index; derived
        /// classes may override this.
        /// </summary>
        protected virtual void DblClickItem(int selectedNo)
        {
            using (new WaitCursor())
            {
                m_dataListAdapter.Action(selectedNo);
            }
        }

        /// <summary>
        /// The header row and column 0 get no tooltip; each data cell shows its own full text.
        /// </summary>
        private void OnActivateToolTip(object sender, GridActivateToolTipEventArgs e)
        {
            if ((0 < e.RowIndex) && (0 < e.ColIndex))
            {
                e.Style.CellTipText = e.Style.Text;
            }
        }

        /// <summary>
        /// Stores the history and the current row in statics, so the next dialog instance can
        /// restore them.
        /// </summary>
        protected virtual void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SaveFindHistory();
            m_LastSelectedRow = m_ListViewGrid.CurrentCell.RowIndex;
        }

        private void OnFormSizeChange(object sender, EventArgs e)
        {
            ResizeRightColumn();
        }

        /// <summary>
        /// The last column (index ColCount) takes whatever width the other entries leave. Example:
        /// entries of 0 and 50 for columns 0 and 1 and a client width of 628 give the last column
        /// 578 minus the frame border width.
        /// </summary>
        private void ResizeRightColumn()
        {
            int TotalColummnWidth = 0;
            foreach (GridColWidth colWidth in m_ListViewGrid.ColWidthEntries)
            {
                if (colWidth.ColIndex != m_ListViewGrid.ColCount)
                {
                    TotalColummnWidth += colWidth.Width;
                }
            }
            m_ListViewGrid.ColWidthEntries[m_ListViewGrid.ColCount].Width = m_ListViewGrid.ClientSize.Width - TotalColummnWidth - SystemInformation.FixedFrameBorderSize.Width;
        }

        private void OnFindTextChange(object sender, EventArgs e)
        {
            ButtonEnable();
        }

        /// <summary>
        /// Checks the element id and the row bounds before restoring the row. History is loaded
        /// only if an earlier dialog saved some.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            ButtonEnable();

            // A different ElementId means the list belongs to another element, so the saved row no
            // longer applies.
            if (m_elementId != m_dataListAdapter.ElementId)
            {
                m_elementId = m_dataListAdapter.ElementId;
                m_LastSelectedRow = DefaultSelectedRow;
            }
            if (m_LastSelectedRow > m_dataList.Count)
            {
                m_LastSelectedRow = DefaultSelectedRow;
            }
            m_ListViewGrid.CurrentCell.Activate(m_LastSelectedRow, DefaultSelectedCol);
            m_ListViewGrid.Focus();
            ResizeRightColumn();
            if (null != m_findHistorys)
            {
                LoadFindHistory();
            }
        }

        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnDownButtonClick(object sender, EventArgs e)
        {
            FindGrid(Find_Direction.Down);
        }

        private void OnUpButtonClick(object sender, EventArgs e)
        {
            FindGrid(Find_Direction.Up);
        }

        /// <summary>
        /// Only Enter ('\r') starts a search, and it always searches downward.
        /// </summary>
        private void OnFindComboBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' != e.KeyChar)
            {
                return;
            }
            FindGrid(Find_Direction.Down);
        }

        /// <summary>
        /// Moves the text to the top of the history and drops the last entry once there are more
        /// than CountHistory_MAX. Example: 10 entries plus a new text makes 11, so the oldest is
        /// removed. Each item wider than the box sets DropDownWidth to its own width, so the last
        /// such item in list order decides.
        /// </summary>
        private void SetFindHistoryList(string findText)
        {
            if (false == m_findComboBox.Items.Contains(findText))
            {
                m_findComboBox.Items.Insert(0, findText);
            }
            else
            {
                m_findComboBox.Items.Remove(findText);
                m_findComboBox.Items.Insert(0, findText);
                m_findComboBox.Text = findText;
            }
            if (CountHistory_MAX < m_findComboBox.Items.Count)
            {
                m_findComboBox.Items.RemoveAt(m_findComboBox.Items.Count - 1);
            }

            int width = m_findComboBox.Width;
            foreach (var item in m_findComboBox.Items)
            {
                int size = TextRenderer.MeasureText(item.ToString(), m_findComboBox.Font).Width;
                if (width < TextRenderer.MeasureText(item.ToString(), m_findComboBox.Font).Width)
                {
                    m_findComboBox.DropDownWidth = size;
                }
            }
        }

        /// <summary>
        /// The header row and rows past the list are ignored. A parse failure is swallowed, so a
        /// row with non-numeric column 1 does nothing.
        /// </summary>
        private void OnCellDoubleClick(object sender, GridCellClickEventArgs e)
        {
            if ((0 < e.RowIndex) && (e.RowIndex <= m_dataList.Count))
            {
                try
                {
                    DblClickItem(int.Parse(m_ListViewGrid[e.RowIndex, NoCol].Text));
                }
                catch
                {
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// When the grid asks whether it can copy, the current selection is copied through the
        /// grid's CutPaste.
        /// </summary>
        private void OnGridClpboadCopy(object sender, GridCutPasteEventArgs e)
        {
            m_ListViewGrid.CutPaste.Copy();
        }

        /// <summary>
        /// Ctrl+A selects every data row, and Enter acts like a double-click on the current row.
        /// Both set Handled so the grid does not process the key as well.
        /// </summary>
        private void OnCurrentCellKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyData) == (Keys.Control | Keys.A))
            {
                SelectAll();
                e.Handled = true;
            }
            else if ((Keys.Return == e.KeyData) && (m_ListViewGrid.CurrentCell.RowIndex <= m_dataList.Count))
            {
                try
                {
                    DblClickItem(int.Parse(m_ListViewGrid[m_ListViewGrid.CurrentCell.RowIndex, NoCol].Text));
                }
                catch
                {
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Row 0 shows the header titles. Every other row r reads m_dataList[r-1], and even rows
        /// are tinted AliceBlue; for example, row 3 shows m_dataList[2] on the default background.
        /// Rows past the list get no text. Exceptions are swallowed so one failing cell does not
        /// stop drawing.
        /// </summary>
        private void OnQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    e.Style.Font.Bold = false;

                    if (1 == e.ColIndex)
                    {
                        e.Style.Text = m_dataTitle.Item1;
                    }
                    else if (2 == e.ColIndex)
                    {
                        e.Style.Text = m_dataTitle.Item2;
                    }
                    e.Handled = true;
                }
                else
                {
                    e.Style.CellType = StrStatic;
                    if (0 == e.RowIndex % 2)
                    {
                        e.Style.BackColor = Color.AliceBlue;
                    }
                    if (1 == e.ColIndex)
                    {
                        if (m_dataList.Count > e.RowIndex - 1)
                        {
                            e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
                            e.Style.Text = m_dataList[e.RowIndex - 1].Item1;
                        }
                    }
                    else if (2 == e.ColIndex)
                    {
                        if (m_dataList.Count > e.RowIndex - 1)
                        {
                            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                            e.Style.Text = m_dataList[e.RowIndex - 1].Item2;
                        }
                    }
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty text shows the NoInput message and does not search. A search run restarts when the
        /// direction, the text or the current cell has changed since the last hit. The run's first
        /// hit is recorded, and when a later hit returns to it the Confirm message appears.
        /// Example: hits on rows 2, 5 and then 2 again give Confirm on the third. No hit shows
        /// NotFound.
        /// </summary>
        private void FindGrid(Find_Direction direction)
        {
            if (string.Empty == m_findComboBox.Text)
            {
                ShowMessage(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_NoInput);
                return;
            }
            SetFindHistoryList(m_findComboBox.Text);
            using (new WaitCursor())
            {
                if (m_FindDirection != direction ||
                    m_oldFindText != m_findComboBox.Text ||
                    m_ListViewGrid.CurrentCell.ColIndex != FindFinishedCellIndex.X ||
                    m_ListViewGrid.CurrentCell.RowIndex != FindFinishedCellIndex.Y)
                {
                    FindFirstCellIndex.X = DefaultFindPoint.X;
                    FindFirstCellIndex.Y = DefaultFindPoint.Y;
                    FindFinishedCellIndex.X = DefaultFindPoint.X;
                    FindFinishedCellIndex.Y = DefaultFindPoint.Y;
                    m_oldFindText = m_findComboBox.Text;
                }
            }
            // The hit's position is read from the grid's current cell after Find.
            if (Find(Find_Direction.Up == direction))
            {
                FindFinishedCellIndex.X = m_ListViewGrid.CurrentCell.ColIndex;
                FindFinishedCellIndex.Y = m_ListViewGrid.CurrentCell.RowIndex;
                if ((DefaultFindPoint.X == FindFirstCellIndex.X) &&
                    (DefaultFindPoint.Y == FindFirstCellIndex.Y))
                {
                    FindFirstCellIndex.X = m_ListViewGrid.CurrentCell.ColIndex;
                    FindFirstCellIndex.Y = m_ListViewGrid.CurrentCell.RowIndex;
                }
                else if ((m_ListViewGrid.CurrentCell.ColIndex == FindFirstCellIndex.X) &&
                          (m_ListViewGrid.CurrentCell.RowIndex == FindFirstCellIndex.Y))
                {
                    ShowMessage(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_Confirm);
                }
            }
            else
            {
                ShowMessage(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_NotFound);
            }
            m_FindDirection = direction;
        }

        /// <summary>
        /// Searches the whole table, upward when findUp is set, after clearing any selection;
        /// returns whether the sink reported a match.
        /// </summary>
        private bool Find(bool findUp)
        {
            m_ListViewGrid.Selections.Clear();

            GridFindTextOptions findOptions = GridFindTextOptions.None;
            findOptions = GridFindTextOptions.WholeTable;
            // findDialog.FindDown == false の場合なので「逆向き」サーチの場合
            if (findUp)
            {
                findOptions |= GridFindTextOptions.SearchUp;
            }
            object range = GridRangeInfo.Table();
            GridFindReplaceEventArgs findArgs = new GridFindReplaceEventArgs(m_findComboBox.Text, string.Empty, findOptions, range);
            if (null != FindFunction.Find(findArgs))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows a localized information box with an OK button under the dialog's localized title.
        /// </summary>
        private void ShowMessage(GXW3StringID messageStrID)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            MessageBox.Show(m_stringTable.GetString(messageStrID), m_stringTable.GetString(GXW3StringID.DialogCommon_ShareDialog_DataListDialog_Title), buttons, icon, defaultButton);
        }

        /// <summary>
        /// Selects rows TopRow through RowCount, which are all data rows, leaving out the header.
        /// </summary>
        private void SelectAll()
        {
            GridRangeInfo range = GridRangeInfo.Rows(TopRow, m_ListViewGrid.RowCount);
            m_ListViewGrid.Model.Selections.SelectRange(range, true);
        }

        /// <summary>
        /// The find buttons are enabled only when the grid has rows and the search text is not
        /// empty; with zero rows they stay disabled whatever the text.
        /// </summary>
        private void ButtonEnable()
        {
            if (0 >= m_ListViewGrid.RowCount)
            {
                m_findUpButton.Enabled = false;
                m_findDownButton.Enabled = false;
            }
            else
            {
                m_findUpButton.Enabled = m_findComboBox.Text.Length > 0;
                m_findDownButton.Enabled = m_findComboBox.Text.Length > 0;
            }
        }

        /// <summary>
        /// Appends the saved history in saved order; the caller checks first that m_findHistorys is
        /// not null.
        /// </summary>
        protected void LoadFindHistory()
        {
            foreach (string s in m_findHistorys)
            {
                m_findComboBox.Items.Add(s);
            }
        }

        /// <summary>
        /// Replaces the previously saved history with a snapshot of the current combo items.
        /// </summary>
        protected void SaveFindHistory()
        {
            m_findHistorys = new string[m_findComboBox.Items.Count];

            for (int index = 0; index < m_findComboBox.Items.Count; ++index)
            {
                m_findHistorys[index] = m_findComboBox.Items[index].ToString();
            }
        }

        /// <summary>
        /// Both steps run only on explicit disposal. The grid is disposed through Invoke so the
        /// work happens on the form's thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }

            if (disposing && !IsDisposed)
            {
                // Reading Handle creates the window handle if it does not exist yet, which Invoke
                // requires.
                this.Handle.ToInt32();
                // The grid is torn down through Invoke so that it is disposed on the UI thread.
                Invoke(new gridDisposingDelegate(disposeGrid));
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears the grid's data before disposing it.
        /// </summary>
        private void disposeGrid()
        {

            if (null != m_ListViewGrid)
            {
                m_ListViewGrid.Data.Clear();
                m_ListViewGrid.Dispose();
            }
        }
    }
}
