/*
 * Keeps track of the editor that has the focus, shows a list of entries below it without taking
 * that focus, and turns a double click into a Decided event. EditorHandle and QueryFilter locate
 * the editor through FocusedControl and Innermost and store it in m_editor. Show then anchors the
 * list under that editor. Select chooses the first row matching a token, and every row move goes
 * through the clamping CurrentRow setter. OnDecided reports the key column's text together with a
 * 1 or 0 taken from the next column. m_showing is shared between Show and IsVisible and covers the
 * moment the list is being shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.ModifyValueLog
{
    /// <summary>
    /// A borderless list that opens under the focused editor without taking the focus, so the
    /// editor keeps its keystrokes while the controller moves and filters the list. A double-click
    /// chooses an entry.
    /// </summary>
    public class ModifyValueLogDialog : Form, IModifyValueLog
    {
        /// <summary>
        /// The data type the list shows: the controller's ModifyValueLogDataType.ModifyValueLog.
        /// </summary>
        public const int ModifyValueLogDataType = 0x500000;

        private readonly DataGridView m_grid;
        /// <summary>
        /// Last editor found. It is kept after that editor loses the focus, and it is used to place
        /// the list, as the filter source and as the control to refocus.
        /// </summary>
        private Control m_editor;
        /// <summary>
        /// True only during the base Show call inside Show.
        /// </summary>
        private bool m_showing;

        public event ModifyValueLogDecidedEventHandler Decided;

        public ModifyValueLogDialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = new Size(320, 160);

            m_grid = new UnFocusDataGridView();
            m_grid.Dock = DockStyle.Fill;
            m_grid.ReadOnly = true;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.AllowUserToResizeRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.MultiSelect = false;
            m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                {
                    CurrentRow = e.RowIndex;
                    OnDecided();
                }
            };
            // Draws an Icon value as a bitmap made anew for each formatting call; other values are
            // left unchanged.
            m_grid.CellFormatting += delegate(object s, DataGridViewCellFormattingEventArgs e)
            {
                Icon icon = e.Value as Icon;
                if (icon != null)
                {
                    e.Value = icon.ToBitmap();
                    e.FormattingApplied = true;
                }
            };
            Controls.Add(m_grid);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public IntPtr EditorHandle
        {
            get
            {
                // Each read updates m_editor when some control is focused; otherwise the last
                // editor found is kept.
                Control focused = FocusedControl();
                if (focused != null)
                {
                    m_editor = focused;
                }
                // IntPtr.Zero when no editor is known or that editor has been disposed.
                return m_editor == null || m_editor.IsDisposed ? IntPtr.Zero : m_editor.Handle;
            }
        }

        public bool IsVisible
        {
            // Reports hidden while m_showing is set, even though the form is already visible by
            // then.
            get { return !IsDisposed && Visible && !m_showing; }
        }

        public bool IsDestruct
        {
            get { return IsDisposed; }
        }

        public object DataSource
        {
            set
            {
                // Binding first lets the grid generate its columns. Those generated columns are
                // then inspected and replaced where needed.
                m_grid.DataSource = value;
                // An icon column is bound as text; it is drawn as an image column instead (each icon
                // as its bitmap, see CellFormatting).
                for (int i = 0; i < m_grid.ColumnCount; i++)
                {
                    DataGridViewColumn column = m_grid.Columns[i];
                    if (column.ValueType == typeof(Icon) && !(column is DataGridViewImageColumn))
                    {
                        DataGridViewImageColumn image = new DataGridViewImageColumn();
                        image.Name = column.Name;
                        image.HeaderText = column.HeaderText;
                        image.DataPropertyName = column.DataPropertyName;
                        // The image column takes the same index, so column numbers used by
                        // KeyColumn and Select keep their meaning. The count is unchanged, so the
                        // loop goes on with the next column.
                        m_grid.Columns.RemoveAt(i);
                        m_grid.Columns.Insert(i, image);
                    }
                }
            }
        }

        /// <summary>
        /// Index of the entry's name column. ItemValue reads the column right after it.
        /// </summary>
        public int KeyColumn { get; set; }

        public int CurrentRow
        {
            get { return m_grid.CurrentCell == null ? -1 : m_grid.CurrentCell.RowIndex; }
            set
            {
                int column = FirstVisibleColumn();
                // With no rows or no visible column, the current row is left unchanged.
                if (m_grid.RowCount == 0 || column < 0)
                {
                    return;
                }
                // Clamped to the rows present: with 5 rows, 9 becomes 4 and -3 becomes 0.
                int row = Math.Max(0, Math.Min(value, m_grid.RowCount - 1));
                m_grid.CurrentCell = m_grid.Rows[row].Cells[column];
            }
        }

        public string CurrentValue
        {
            get { return CellText(KeyColumn); }
        }

        public string ItemValue
        {
            // Empty when KeyColumn is the last column or when there is no current row.
            get { return CellText(KeyColumn + 1); }
        }

        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref object Context)
        {
            // The remembered editor comes first; the currently focused control is used only when
            // none is remembered.
            Control editor = m_editor ?? FocusedControl();
            if (editor == null || editor.IsDisposed)
            {
                return false;
            }
            // An empty filter asks for all entries; otherwise the editor's whole text is the
            // filter.
            Filter = AllData ? string.Empty : editor.Text;
            DataType = ModifyValueLogDataType;
            Context = null;
            // When false is returned, the ref arguments keep the values the caller passed in.
            return true;
        }

        public void Show(string token, int iColumn)
        {
            // Selects before placing and showing, so a call on an already visible list still moves
            // the row.
            Select(token, iColumn);
            if (m_editor != null && !m_editor.IsDisposed)
            {
                // Placed at the editor's lower-left corner in screen coordinates.
                Location = m_editor.PointToScreen(new Point(0, m_editor.Height));
            }
            if (!Visible)
            {
                // Mono gives a form the focus when it is shown. While it is being shown the list
                // does not count as visible, so the editor losing the focus to it does not close
                // it, and the focus goes back to the editor.
                m_showing = true;
                try
                {
                    Show();
                }
                finally
                {
                    m_showing = false;
                }
                // Gives the focus back to the editor when showing the list took it away.
                if (m_editor != null && !m_editor.IsDisposed && !m_editor.Focused)
                {
                    m_editor.Focus();
                }
            }
        }

        public void Update(string token, int iColumn)
        {
            Select(token, iColumn);
        }

        public void HideDialog()
        {
            Hide();
        }

        public void scrollStart()
        {
            CurrentRow = 0;
        }

        public void scrollEnd()
        {
            CurrentRow = m_grid.RowCount - 1;
        }

        public void scrollPageUp()
        {
            // Treats "no current row" (-1) as row 0. With 8 rows shown, PageUp from row 3 asks for
            // -5, which clamps to 0, and PageDown from -1 asks for 8.
            CurrentRow = Math.Max(0, CurrentRow) - PageRows();
        }

        public void scrollPageDown()
        {
            CurrentRow = Math.Max(0, CurrentRow) + PageRows();
        }

        /// <summary>
        /// Scrolls the view (not the selection) by the wheel's notches, as many rows a notch as the
        /// system setting says.
        /// </summary>
        public void ProcessMouseWheelMessage(IntPtr wParam, IntPtr lParam)
        {
            if (m_grid.RowCount == 0)
            {
                return;
            }
            int delta = (short)((long)wParam >> 16);
            // Integer division: delta -120 with 3 lines per notch moves 3 rows down, and a delta
            // below one notch, such as 60, moves nothing.
            int rows = -delta / 120 * SystemInformation.MouseWheelScrollLines;
            // A first displayed row of -1 (none shown) counts as 0.
            int first = Math.Max(0, m_grid.FirstDisplayedScrollingRowIndex) + rows;
            m_grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(first, m_grid.RowCount - 1));
        }

        /// <summary>Selects the first row whose column iColumn starts with token, else the first row.</summary>
        private void Select(string token, int iColumn)
        {
            int found = 0;
            // A null or empty token, or a column outside the grid, selects the first row.
            if (!string.IsNullOrEmpty(token) && iColumn >= 0 && iColumn < m_grid.ColumnCount)
            {
                for (int i = 0; i < m_grid.RowCount; i++)
                {
                    string text = Convert.ToString(m_grid.Rows[i].Cells[iColumn].Value);
                    // Ordinal comparison ignoring case, so the match does not depend on the
                    // current culture.
                    if (text.StartsWith(token, StringComparison.OrdinalIgnoreCase))
                    {
                        found = i;
                        break;
                    }
                }
            }
            CurrentRow = found;
        }

        private void OnDecided()
        {
            ModifyValueLogDecidedEventHandler handler = Decided;
            if (handler != null)
            {
                // Case-sensitive comparison: only exactly "TRUE" gives 1. "True", an empty cell or
                // a missing column give 0.
                long value = string.Compare(ItemValue, "TRUE") == 0 ? 1 : 0;
                handler(this, new ModifyValueLogDecidedEventArgs { ItemName = CurrentValue, ItemValue = value });
            }
        }

        private string CellText(int column)
        {
            int row = CurrentRow;
            if (row < 0 || column < 0 || column >= m_grid.ColumnCount)
            {
                return string.Empty;
            }
            return Convert.ToString(m_grid.Rows[row].Cells[column].Value);
        }

        private int FirstVisibleColumn()
        {
            // Uses display order, so a moved column can come first here even when its index is not
            // the lowest.
            DataGridViewColumn column = m_grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return column == null ? -1 : column.Index;
        }

        private int PageRows()
        {
            return Math.Max(1, m_grid.DisplayedRowCount(false));
        }

        /// <summary>The focused control of another open form, else the active (or newest shown) form's active control.</summary>
        private Control FocusedControl()
        {
            // First pass: another form whose innermost active control actually has the focus.
            foreach (Form form in Application.OpenForms)
            {
                if (form == this)
                {
                    continue;
                }
                Control control = Innermost(form);
                if (control != null && control.Focused)
                {
                    return control;
                }
            }
            // Second choice: the innermost control of the active form, whether or not it reports
            // the focus.
            Form active = Form.ActiveForm;
            if (active != null && active != this)
            {
                return Innermost(active);
            }
            // With no window manager no form is active: the newest shown form stands in for it.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form form = Application.OpenForms[i];
                if (form != this && form.Visible)
                {
                    return Innermost(form);
                }
            }
            // Null only when no other form is active or visible.
            return null;
        }

        /// <summary>
        /// Follows ActiveControl through nested containers down to the innermost control. It
        /// returns null when the container has no active control, and it stops at a container whose
        /// own ActiveControl is null.
        /// </summary>
        private static Control Innermost(ContainerControl container)
        {
            Control control = container.ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control;
        }

        /// <summary>A grid that never takes the focus from the editor.</summary>
        private class UnFocusDataGridView : DataGridView
        {
            public UnFocusDataGridView()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }
    }
}
