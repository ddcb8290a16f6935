/*
 * Builds the list's grid columns from a DataTable, keeps a chosen row in step with the editor's
 * typing and keys, and reports that row once it is decided. DataSource rebuilds one grid column
 * per table column and then reapplies the visibility stored in m_columnVisibility. Show and Update
 * pick a row through FindRow on the key column. Every row move goes through the CurrentRow setter,
 * which clamps the index and needs a visible column. CurrentValue, CurrentComment and
 * CurrentAtSign read the current row, so a double click sets CurrentRow first and only then raises
 * Decided.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.AutoComplete
{
    /// <summary>
    /// The auto-complete list the auto-complete controller shows below the editor's cursor: a
    /// borderless window that never takes the focus, with the candidate grid (icon, name, data
    /// type, comment) and a status bar. The controller hands it the candidates, moves its
    /// selection with the editor's keys and reads the chosen row back; a double click on a row
    /// decides it.
    /// </summary>
    public class AutoCompleteDialog : Form, IAutoComplete
    {
        /// <summary>
        /// Fixed index, independent of KeyColumn: CurrentComment always reads the fourth grid
        /// column, and it gets an empty string when the table has fewer than four columns.
        /// </summary>
        private const int CommentColumn = 3;
        /// <summary>
        /// Rows moved per wheel notch; one notch of 120 moves the view 3 rows.
        /// </summary>
        private const int WheelStep = 3;

        private readonly UnFocusDataGridView m_grid = new UnFocusDataGridView();
        private readonly Label m_footer = new Label();
        /// <summary>
        /// Column index to shown or hidden. Entries outlive DataSource changes and are reapplied to
        /// every new set of columns. An index past the current column count is kept but skipped
        /// until a table with that many columns is bound.
        /// </summary>
        private readonly Dictionary<int, bool> m_columnVisibility = new Dictionary<int, bool>();
        /// <summary>
        /// One bitmap per Icon instance, so a repaint reuses the bitmap instead of converting the
        /// icon again. Entries are kept for the dialog's lifetime.
        /// </summary>
        private readonly Dictionary<Icon, Bitmap> m_iconImages = new Dictionary<Icon, Bitmap>();
        /// <summary>
        /// Null when DataSource was given anything other than a DataTable.
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// Defaults to the second column. CurrentValue and FindRow read the row's text from it.
        /// </summary>
        private int m_keyColumn = 1;

        public AutoCompleteDialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // Manual placement keeps the Location that MoveToFit sets.
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = new Size(420, 200);

            m_grid.Dock = DockStyle.Fill;
            m_grid.ReadOnly = true;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.AllowUserToResizeRows = false;
            m_grid.MultiSelect = false;
            m_grid.RowHeadersVisible = false;
            m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid shows only the columns DataSource adds itself, each matched to its table
            // column by DataPropertyName.
            m_grid.AutoGenerateColumns = false;
            m_grid.BackgroundColor = SystemColors.Window;
            // After each binding, the remembered column visibility is applied again and the widths
            // are fitted to the cell contents.
            m_grid.DataBindingComplete += (s, e) =>
            {
                ApplyColumnVisibility();
                m_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            };
            // Replaces an Icon cell value with its cached Bitmap for display; any other value
            // passes through unchanged.
            m_grid.CellFormatting += (s, e) =>
            {
                Icon icon = e.Value as Icon;
                if (icon != null)
                {
                    Bitmap bitmap;
                    if (!m_iconImages.TryGetValue(icon, out bitmap))
                    {
                        bitmap = icon.ToBitmap();
                        m_iconImages[icon] = bitmap;
                    }
                    e.Value = bitmap;
                    e.FormattingApplied = true;
                }
            };
            m_grid.CellDoubleClick += (s, e) =>
            {
                // RowIndex is -1 for the header row, so a double click on a header decides
                // nothing.
                if (e.RowIndex >= 0)
                {
                    // Sets the row before raising Decided, because OnDecided reads the current
                    // row's cells.
                    CurrentRow = e.RowIndex;
                    OnDecided();
                }
            };

            m_footer.Dock = DockStyle.Bottom;
            m_footer.Height = 20;
            m_footer.TextAlign = ContentAlignment.MiddleLeft;
            m_footer.Visible = false;

            Controls.Add(m_grid);
            Controls.Add(m_footer);
        }

        public event AutoCompleteDecidedEventHandler Decided;

        /// <summary>Shown without taking the focus from the editor.</summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public int RowCount
        {
            get { return m_grid.Rows.Count; }
        }

        public int CurrentRow
        {
            // -1 when there is no current cell, for example when the grid has no rows.
            get { return m_grid.CurrentCell == null ? -1 : m_grid.CurrentCell.RowIndex; }
            set
            {
                // On an empty grid the setter does nothing and CurrentRow stays -1, so scrollEnd's
                // -1 is harmless there.
                if (RowCount == 0)
                {
                    return;
                }
                // Clamps to the rows present. With 10 rows, -5 becomes 0 and 14 becomes 9, so page
                // moves past either end stop on the first or last row.
                int row = Math.Max(0, Math.Min(RowCount - 1, value));
                // The current cell has to lie in a shown column. When every column is hidden, the
                // selection is left as it was.
                int column = FirstVisibleColumn();
                if (column < 0)
                {
                    return;
                }
                m_grid.CurrentCell = m_grid.Rows[row].Cells[column];
                // Marks the whole row as selected as well, so the row shows as highlighted.
                m_grid.Rows[row].Selected = true;
            }
        }

        public bool IsDestruct
        {
            get { return IsDisposed; }
        }

        public bool IsVisible
        {
            get { return !IsDisposed && Visible; }
        }

        public int KeyColumn
        {
            get { return m_keyColumn; }
            set { m_keyColumn = value; }
        }

        public object DataSource
        {
            set
            {
                m_table = value as DataTable;
                // Unbinds before the columns are cleared, so the old table's columns can be
                // removed.
                m_grid.DataSource = null;
                m_grid.Columns.Clear();
                if (m_table != null)
                {
                    // The icon column shows its icons; the others their text.
                    foreach (DataColumn column in m_table.Columns)
                    {
                        // Icon and any Image type both get an image column of fixed width; every
                        // other type gets a text column sized to its cells.
                        bool icon = typeof(Icon).IsAssignableFrom(column.DataType) || typeof(Image).IsAssignableFrom(column.DataType);
                        DataGridViewColumn view = icon
                            ? new DataGridViewImageColumn { Width = 22 }
                            : (DataGridViewColumn)new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells };
                        view.DataPropertyName = column.ColumnName;
                        view.HeaderText = icon ? string.Empty : column.ColumnName;
                        m_grid.Columns.Add(view);
                    }
                }
                // Binding comes after the columns exist, so the values reach them through their
                // DataPropertyName.
                m_grid.DataSource = m_table;
                // Applies the remembered visibility to the new columns right away, as well as
                // after the binding completes.
                ApplyColumnVisibility();
            }
        }

        public string CurrentValue
        {
            get { return CellText(m_keyColumn); }
        }

        public string CurrentComment
        {
            get { return CellText(CommentColumn); }
        }

        /// <summary>The chosen row's comment holds '@' (a comment-assigned device segment).</summary>
        public bool CurrentAtSign
        {
            // CurrentComment never yields null, because CellText returns an empty string or
            // Convert.ToString's result.
            get { return CurrentComment.IndexOf('@') >= 0; }
        }

        public string FooterSettingCaption
        {
            set
            {
                // Setting a caption also shows the status bar; SetStatusBarVisibility can hide it
                // again.
                m_footer.Text = value;
                m_footer.Visible = true;
            }
        }

        /// <summary>The mouse pointer stands over the list.</summary>
        public bool IsCursorMode
        {
            get { return IsMouseInAutoDialog(Control.MousePosition); }
        }

        /// <summary>
        /// Shows the list and selects the first candidate whose key column starts with the filter
        /// (and, with a sub-filter, contains it); the first row when none does.
        /// </summary>
        public void Show(string filter, string subFilter)
        {
            // A disposed dialog is left alone and nothing is shown.
            if (IsDisposed)
            {
                return;
            }
            if (!Visible)
            {
                // Shown only when hidden; ShowWithoutActivation keeps the editor focused.
                Show();
            }
            Update(filter, subFilter);
        }

        public void Update(string filter, string subFilter)
        {
            // Null filters count as empty, and an empty filter matches every row, so the first row
            // is chosen.
            CurrentRow = FindRow(filter ?? string.Empty, subFilter ?? string.Empty);
        }

        public void HideDialog()
        {
            if (!IsDisposed)
            {
                Hide();
            }
        }

        public void scrollStart()
        {
            CurrentRow = 0;
        }

        public void scrollEnd()
        {
            // With no rows this passes -1, which the setter ignores.
            CurrentRow = RowCount - 1;
        }

        public void scrollPageUp()
        {
            // From row 2 with 8 rows shown, this asks for -6, which the setter clamps to 0.
            CurrentRow = CurrentRow - PageRows();
        }

        public void scrollPageDown()
        {
            CurrentRow = CurrentRow + PageRows();
        }

        /// <summary>Places the list below the cursor's line, above it where the screen ends.</summary>
        public void MoveToFit(Point pt, int iRowHeight)
        {
            Rectangle screen = Screen.FromPoint(pt).WorkingArea;
            // Keeps the list inside the screen horizontally. For a screen 0 to 1920 wide and a
            // list 420 wide, pt.X 1800 becomes 1500.
            int x = Math.Max(screen.Left, Math.Min(pt.X, screen.Right - Width));
            int y = pt.Y + iRowHeight;
            // pt is the top of the cursor's line. When the list would pass the working area's
            // bottom, it goes above that line instead.
            if (y + Height > screen.Bottom)
            {
                y = pt.Y - Height;
            }
            // Never placed above the top of the working area, even when it is taller than the room
            // left.
            Location = new Point(x, Math.Max(screen.Top, y));
        }

        public void SetTitleVisibility(bool bShow)
        {
            m_grid.ColumnHeadersVisible = bShow;
        }

        public void SetColumnVisibility(int iCol, bool bShow)
        {
            // Stored before it is applied, so the setting also holds for tables bound later.
            m_columnVisibility[iCol] = bShow;
            ApplyColumnVisibility();
        }

        public void SetStatusBarVisibility(bool bShow)
        {
            m_footer.Visible = bShow;
        }

        /// <summary>Scrolls the list by the wheel turn of a WM_MOUSEWHEEL (delta in wParam's high word).</summary>
        public void ProcessMouseWheelMessage(IntPtr wParam, IntPtr lParam)
        {
            // Takes the signed high word: one notch away from the user is 120 and one notch toward
            // the user is -120.
            int delta = (short)((wParam.ToInt64() >> 16) & 0xFFFF);
            if (delta == 0 || RowCount == 0)
            {
                return;
            }
            // Moves only the view; the current row stays where it is.
            int first = m_grid.FirstDisplayedScrollingRowIndex;
            // Positive deltas scroll toward the top. From first row 10, delta -240 gives 10 + 3 ×
            // 2 = 16, and delta 120 gives 7. A delta below 120 still moves one full step of 3
            // rows.
            int target = first - Math.Sign(delta) * WheelStep * Math.Max(1, Math.Abs(delta) / 120);
            m_grid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(RowCount - 1, target));
        }

        public void SetLDArgmentBox(Form ldArgmentBox)
        {
            // As an owned form, the list stays in front of that form and is hidden and closed
            // along with it.
            Owner = ldArgmentBox;
        }

        /// <summary>The screen point lies on the shown list.</summary>
        public bool IsMouseInAutoDialog(Point mousePoint)
        {
            // False whenever the list is hidden or disposed, wherever the pointer is.
            return IsVisible && Bounds.Contains(mousePoint);
        }

        public void ChangeFontInControl(string fontName)
        {
            if (string.IsNullOrEmpty(fontName))
            {
                return;
            }
            // Keeps the current size and changes only the typeface; the grid and footer take it
            // unless they set their own font.
            Font = new Font(fontName, Font.Size);
        }

        private void OnDecided()
        {
            // With no subscribers nothing happens. The three values are read from the current row
            // at the moment of the call.
            Decided?.Invoke(this, new AutoCompleteDecidedEventArgs
            {
                ItemName = CurrentValue,
                ItemComment = CurrentComment,
                ItemAtSign = CurrentAtSign
            });
        }

        private int FindRow(string filter, string subFilter)
        {
            for (int i = 0; i < RowCount; i++)
            {
                // KeyColumn has to be a valid column index here whenever rows exist.
                string value = Convert.ToString(m_grid.Rows[i].Cells[m_keyColumn].Value);
                // Culture-aware and case-blind. With rows "M0", "X10", "X2": filter "x" picks row
                // 1, and filter "x" with sub-filter "2" picks row 2.
                if (value.StartsWith(filter, StringComparison.CurrentCultureIgnoreCase)
                    && (subFilter.Length == 0 || value.IndexOf(subFilter, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    return i;
                }
            }
            // When nothing matches, the first row is chosen, not "no row".
            return 0;
        }

        private string CellText(int column)
        {
            int row = CurrentRow;
            // Returns empty for no current row or a column index outside the grid.
            if (row < 0 || column < 0 || column >= m_grid.Columns.Count)
            {
                return string.Empty;
            }
            return Convert.ToString(m_grid.Rows[row].Cells[column].Value);
        }

        private int FirstVisibleColumn()
        {
            // Searches in column index order, not in display order.
            foreach (DataGridViewColumn column in m_grid.Columns)
            {
                if (column.Visible)
                {
                    return column.Index;
                }
            }
            return -1;
        }

        private int PageRows()
        {
            // At least one row, so a page move always moves, even when no row is fully shown.
            return Math.Max(1, m_grid.DisplayedRowCount(false));
        }

        private void ApplyColumnVisibility()
        {
            foreach (KeyValuePair<int, bool> entry in m_columnVisibility)
            {
                if (entry.Key < m_grid.Columns.Count)
                {
                    m_grid.Columns[entry.Key].Visible = entry.Value;
                }
            }
        }
    }
}
