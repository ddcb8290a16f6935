/*
 * Shows a tree of address space entries as a flat, owner-drawn virtual list with four columns:
 * check box, indented name with an expand/collapse toggle, access rights, and max age. A
 * controller loads, serializes and reports sizes of the data. MapData flattens the expanded part
 * of the tree, filtered by check state, into _addressSpaceDataList, whose indices are the virtual
 * list's row indices for RetrieveVirtualItem, drawing, clicks and keys. A cell cursor (column X,
 * row Y) drives highlighting, keyboard navigation, and where a floating combo box or numeric
 * editor opens over a cell. Edits write back to the data object and raise a Modified event on the
 * shared AddressSpaceDataEventHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Controller;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Properties;



namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor {

  public class AddressSpaceEditorControl : UserControl {

    /// <summary>
    /// Stays null until the constructor body creates it, after InitializeComponent and after the
    /// filter's SelectedIndex is set; handlers that can fire earlier check it for null.
    /// </summary>
    private readonly AddressSpaceDataController _addressSpaceDataController = null;
    /// <summary>
    /// Visible rows in display order: entry i is drawn as virtual row i. Every rebuild or
    /// expand/collapse must also update VirtualListSize to this count.
    /// </summary>
    private readonly List<IAddressSpaceData> _addressSpaceDataList = new List<IAddressSpaceData>(64);
    /// <summary>
    /// Light background for the check and name columns and for attribute cells that cannot be
    /// edited.
    /// </summary>
    private readonly SolidBrush _backColorBrush = new SolidBrush(Color.FromArgb(255, 214, 232, 255));
    /// <summary>
    /// White background marks access-rights and max-age cells whose row reports CanEditAttributes.
    /// </summary>
    private readonly SolidBrush _backColorBrushEditable = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
    /// <summary>
    /// Alpha 122 makes the cursor highlight semi-transparent, so the cell background stays visible
    /// underneath.
    /// </summary>
    private readonly SolidBrush _selectedItemBrush = new SolidBrush(Color.FromArgb(122, 51, 154, 246));
    /// <summary>
    /// Row and data object the open editor writes to. Read through CurrentEditItem so it is never
    /// null.
    /// </summary>
    private EditItem _currentEditItem;
    /// <summary>
    /// X is the column index (0 check, 1 name, 2 access rights, 3 max age) and Y is the row index
    /// into _addressSpaceDataList.
    /// </summary>
    private Point _cursorPosition;
    /// <summary>
    /// Cursor as it was at MouseDown. HandleMouseClick compares it with the clicked cell, so the
    /// first click on a cell only moves the cursor and a second click opens the editor.
    /// </summary>
    private Point _mouseClickSelItem = new Point();
    /// <summary>
    /// Limits in KB. The progress bar maxima are in bytes: 256 * 1024 = 262144.
    /// </summary>
    private const int _addressSpaceSizeKb = 256;
    private const int _maxVarCacheSizeKb = 256;
    private IContainer components;
    private AddressSpaceListView AddressSpaceDataListView;
    private System.Windows.Forms.ColumnHeader columnHeaderItem;
    private System.Windows.Forms.ColumnHeader columnHeaderAccessRights;
    private System.Windows.Forms.ColumnHeader columnHeaderMaxAge;
    private System.Windows.Forms.ColumnHeader columnHeaderCheck;
    private ComboBox comboBoxAccessRights;
    private AddressSpaceProgressBar ParamFileSizeProgressBar;
    private Label ParamFileSizeLabel;
    private Label VariableCacheSizeLabel;
    private AddressSpaceProgressBar VariableCacheSizeProgressBar;
    private CheckBox ExposeStructMembersCheckBox;
    private ComboBox comboBoxCheckedFilter;
    private FlowLayoutPanel flowLayoutPanel1;
    private Button buttonUpdate;
    private ToolTip toolTip1;
    private NumericUpDownEx numericUpDownMaxAge;

    /// <summary>
    /// Falls back to a placeholder with an empty row and a new data object, so handlers such as
    /// comboBoxAccessRights_SelectedValueChanged can write to it before any edit has started.
    /// </summary>
    internal EditItem CurrentEditItem {
      get {
        return _currentEditItem ?? (
          _currentEditItem = new EditItem(new ListViewItem(), new Model.AddressSpaceData()));
      }
      set {
        _currentEditItem = value;
      }
    }

    internal Point CursorPosition {
      get {
        return _cursorPosition;
      }
      set {
        // With no rows, the cursor is reset to the origin without redrawing, because there is no
        // row to focus.
        int itemCount = AddressSpaceDataListView.Items.Count;
        if (itemCount <= 0) {
          _cursorPosition = new Point(0, 0);
          return;
        }

        // Only the row is clamped, for example Y = 9 with 5 rows becomes 4. X is kept as given, so
        // callers keep it within 0..3.
        value.Y = Math.Min(AddressSpaceDataListView.Items.Count - 1, value.Y);

        if (value != _cursorPosition) {
          // Redraws the old row to erase its highlight; skipped when the list has shrunk below
          // that row.
          if (_cursorPosition.Y < itemCount) {
            AddressSpaceDataListView.RedrawItems(_cursorPosition.Y, _cursorPosition.Y, true);
          }

          _cursorPosition = value;
          // Scrolls to the new row, makes it the focused item and repaints it so the highlight
          // moves with the cursor.
          AddressSpaceDataListView.EnsureVisible(_cursorPosition.Y);
          AddressSpaceDataListView.FocusedItem = AddressSpaceDataListView.Items[_cursorPosition.Y];
          AddressSpaceDataListView.RedrawItems(_cursorPosition.Y, _cursorPosition.Y, true);
        }
      }
    }

    /// <summary>
    /// Padding added to measured text widths so text is not clipped by the cell margin.
    /// </summary>
    internal int ColumnWidthOffset {
      get {
        return Margin.Size.Width + 2;
      }
    }

    /// <summary>
    /// Unsubscribes from the singleton event handler; otherwise its delegate would keep this
    /// control reachable and keep calling into it after disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
   
      // Guards against running cleanup twice, for example from Dispose and then the finalizer.
      if ( !IsDisposed){
        if (disposing) {
          if (components != null) {
            components.Dispose();
          }

          _addressSpaceDataController.DataSizeChanged -= OnDataSizeChanged;
          AddressSpaceDataEventHandler.Instance.DataChanged -= OnAddressSpaceDataChanged;
          _addressSpaceDataController.Dispose();
          _backColorBrush.Dispose();
          _backColorBrushEditable.Dispose();
          _selectedItemBrush.Dispose();
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The order is required: child controls must exist before their texts and items are set, and
    /// the controller must exist before its events are attached and ExposeStructMembers is read.
    /// </summary>
    public AddressSpaceEditorControl() {
      _cursorPosition = new Point(0, 0);
      InitializeComponent();

      ExposeStructMembersCheckBox.Text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ExposeStructMembersText);

      columnHeaderItem.Text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ItemHeader);
      columnHeaderAccessRights.Text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_AccessRightsHeader);
      columnHeaderMaxAge.Text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_MaxAgeHeader);
      buttonUpdate.Text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_Button_Updated);

      // Indices 0 empty, 1 read-only, 2 read-write match GetAccessRightsIndex. AdjustToTextWidth
      // also measures these entries to size the access-rights column.
      comboBoxAccessRights.Items.Add(string.Empty);
      comboBoxAccessRights.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ReadOnly));
      comboBoxAccessRights.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ReadWrite));

      // MapData reads the filter only by index: 0 keeps every entry, 1 keeps checked and
      // indeterminate entries, and 2 keeps unchecked and indeterminate entries.
      comboBoxCheckedFilter.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_Filter_ShowChecked));
      comboBoxCheckedFilter.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_Filter_ShowUnchecked));
      comboBoxCheckedFilter.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_Filter_ShowIndeterminate));

      // Raises SelectedIndexChanged while _addressSpaceDataController is still null, so that
      // handler does nothing here.
      comboBoxCheckedFilter.SelectedIndex = 0;

      ParamFileSizeProgressBar.Maximum = _addressSpaceSizeKb * 1024;
      VariableCacheSizeProgressBar.Maximum = _maxVarCacheSizeKb * 1024;

      _addressSpaceDataController = new AddressSpaceDataController();
      _addressSpaceDataController.DataSizeChanged += OnDataSizeChanged;
      AddressSpaceDataEventHandler.Instance.DataChanged += OnAddressSpaceDataChanged;

      // When the controller's value is true, this changes Checked and so runs
      // ExposeStructMembersCheckBox_CheckedChanged, which writes the value back and raises
      // Modified.
      ExposeStructMembersCheckBox.Checked = _addressSpaceDataController.ExposeStructMembers;

      SetProgressLabelsText(ParamFileSizeProgressBar.Value, VariableCacheSizeProgressBar.Value);
    }

    /// <summary>
    /// Dispose(false) skips all managed cleanup, so the finalizer only reaches base.Dispose.
    /// </summary>
    ~AddressSpaceEditorControl() {
      Dispose(false);
    }

    /// <summary>
    /// Hides both editors, then writes the data and the display settings (column widths kept by
    /// ColumnWidthChanged).
    /// </summary>
    public void SaveData() {
      comboBoxAccessRights.Visible = false;
      numericUpDownMaxAge.Visible = false;
      _addressSpaceDataController.Serialize();
      _addressSpaceDataController.SerializeDisplayData();
    }

    public string GetTitleString() {
			return StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_Title);
		}

    /// <summary>
    /// Setting VirtualListSize to 0 first stops the list view from asking for rows while the list
    /// is cleared and rebuilt. UpdateCursorPosition then clamps the cursor to the new row count.
    /// </summary>
    public void InitDataNodes(string addressSpaceDataPath) {
      AddressSpaceDataListView.VirtualListSize = 0;
      _addressSpaceDataList.Clear();
      _addressSpaceDataController.InitializeData(addressSpaceDataPath);
      _addressSpaceDataController.AttachGxw3Events();
      MapData(_addressSpaceDataController.AddressSpaceData);
      AddressSpaceDataListView.VirtualListSize = _addressSpaceDataList.Count;
      AddressSpaceDataListView.VirtualMode = true;
      UpdateCursorPosition();
      AddressSpaceDataListView.Invalidate();
      AddressSpaceDataListView.Focus();
    }

    /// <summary>
    /// Depth-first, parent before children, descending only into expanded entries, so each entry's
    /// visible descendants follow it contiguously. ExpandCollapseItem relies on this when it
    /// collapses. The filter applies to each entry on its own: with filter 1, an unchecked expanded
    /// parent is left out but its checked children are still added.
    /// </summary>
    private void MapData(IEnumerable<IAddressSpaceData> dataCollection) {
      foreach (IAddressSpaceData dataObject in dataCollection) {
        // handle filtering
        if (comboBoxCheckedFilter.SelectedIndex != 0) {
          if (dataObject.IsChecked == null ||
              ((comboBoxCheckedFilter.SelectedIndex == 1 && dataObject.IsChecked == true) ||
               (comboBoxCheckedFilter.SelectedIndex == 2 && dataObject.IsChecked == false)
            )) {
              _addressSpaceDataList.Add(dataObject);
          }
        } else {
          _addressSpaceDataList.Add(dataObject);
        }

        if (dataObject.IsExpanded) {
          MapData(dataObject.ChildObjects);
        }
      }
    }

    /// <summary>
    /// The virtual list calls this for each row it needs, and a fresh ListViewItem is built each
    /// time from the data.
    /// </summary>
    private void AddressSpaceDataListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
      e.Item = CreateListViewItem(_addressSpaceDataList[e.ItemIndex]);
    }

    /// <summary>
    /// The ListViewItem constructor already creates sub-item 0 (the check column), so the three
    /// added sub-items become columns 1 to 3. StateImageIndex is 1 for expanded, 0 for expandable,
    /// and left unset for leaves.
    /// </summary>
    private static ListViewItem CreateListViewItem(IAddressSpaceData data) {
      ListViewItem item = new ListViewItem();
      item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = data.ItemName });
      item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = data.GetAccessRightsString() });
      item.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = data.GetMaxAgeString() });
      item.IndentCount = data.Indent;
      if (data.IsExpanded) {
        item.StateImageIndex = 1;
      } else if (data.CanExpand) {
        item.StateImageIndex = 0;
      }

      return item;
    }

    /// <summary>
    /// DoubleBuffered is a protected ListView property, so it is set through reflection to reduce
    /// flicker when owner-drawn rows repaint.
    /// </summary>
    private void AddressSpaceEditorControl_Load(object sender, EventArgs e) {
      AdjustToTextWidth();
      typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(
        AddressSpaceDataListView, true, null);
    }

    /// <summary>
    /// Each width only grows. A header measuring 80 px plus the offset does not shrink a 170 px
    /// column but would widen a 60 px one.
    /// </summary>
    private void AdjustToTextWidth() {
      using (Graphics g = CreateGraphics()) {
        columnHeaderItem.Width =
          Math.Max(columnHeaderItem.Width, (int)g.MeasureString(columnHeaderItem.Text, Font).Width + ColumnWidthOffset);

        columnHeaderMaxAge.Width = 
          Math.Max(columnHeaderMaxAge.Width, (int)g.MeasureString(columnHeaderMaxAge.Text, Font).Width + ColumnWidthOffset);

        int maxAccessRightsTextWidth = 
          comboBoxAccessRights.Items.Cast<string>().Max(s => (int)g.MeasureString(s, this.Font).Width);
        int accessRightsHeaderWidth = (int)g.MeasureString(columnHeaderAccessRights.Text, Font).Width;
        columnHeaderAccessRights.Width = 
          Math.Max(columnHeaderAccessRights.Width, Math.Max(maxAccessRightsTextWidth, accessRightsHeaderWidth) + ColumnWidthOffset);

        comboBoxCheckedFilter.Width =
          Math.Max(comboBoxCheckedFilter.Width, comboBoxCheckedFilter.Items.Cast<string>().Max(s => (int)g.MeasureString(s, this.Font).Width));
      }
    }

    private void AddressSpaceDataListView_DrawItem(object sender, DrawListViewItemEventArgs e) {
      // draw items with OwnerDraw ListView style-property to prevent
      // drawing of selection in first column
    }

    /// <summary>
    /// Each indent level shifts the toggle and text 16 px. For example, indent 2 in a cell at X 20
    /// gives x = 52.
    /// </summary>
    private void AddressSpaceDataListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
      Rectangle r = e.Bounds;
      int x = r.X + e.Item.IndentCount * 16;

      r = e.Bounds;
      IAddressSpaceData data = _addressSpaceDataList[e.Item.Index];

      // The check column ignores the item's own check state and draws the three-state box from
      // data.IsChecked: null draws as mixed.
      if (e.ColumnIndex == 0) { // draw checkbox
        r.Y += 1;
        r.Height -= 1;
        r.Width -= 1;

        e.Graphics.FillRectangle(_backColorBrush, r);

        if (e.ColumnIndex == _cursorPosition.X && e.Item.Index == _cursorPosition.Y) {
          e.Graphics.FillRectangle(_selectedItemBrush, r);
        }

        var state = (data.IsChecked != null) ?
          ((data.IsChecked == true) ?
           CheckBoxState.CheckedNormal :
           CheckBoxState.UncheckedNormal) :
           CheckBoxState.MixedNormal;
        CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 2, e.Bounds.Y + 2), state);
        return;
      } // item column

      Color fontColor = e.Item.ForeColor;

      // The 14x14 toggle image sits at the indent offset. The text rectangle then starts 16 px
      // further right and loses that width; for example, indent 2 in a 170 px column leaves 170 -
      // 16 - 32 = 122 px.
      if (e.ColumnIndex == 1) { // draw +/- toggle
        r.Y += 1;
        r.Height -= 1;
        r.Width -= 1;

        e.Graphics.FillRectangle(_backColorBrush, r);

        r = new Rectangle(x, e.Bounds.Y + 1, 14, 14);

        if (data.IsExpanded) {
          e.Graphics.DrawImage(Resources.Collapse, r);
        } else if (data.CanExpand) {
          e.Graphics.DrawImage(Resources.Expand, r);
        }

        r.Height = e.Bounds.Height;
        r.Width = e.Bounds.Width - 16 - e.Item.IndentCount * 16;
        r.X = x + 16;
        r.Y = e.Bounds.Y;
      } else { // draw all other cells
        r.Y += 1;
        r.Height -= 1;
        r.Width -= 1;

        e.Graphics.FillRectangle(
          data.CanEditAttributes() ? _backColorBrushEditable : _backColorBrush, r);
        r = e.Bounds;
      }

      // The cursor cell is highlighted and its text switches to the system highlight text color to
      // stay readable on the overlay.
      if (e.ColumnIndex == _cursorPosition.X && e.Item.Index == _cursorPosition.Y) {
        e.Graphics.FillRectangle(_selectedItemBrush, r);
        fontColor = SystemColors.HighlightText;
      }

      // Single-line text is vertically centered and ends in an ellipsis when it overflows the
      // rectangle computed above.
      TextRenderer.DrawText(
        e.Graphics,
        e.SubItem.Text, e.Item.Font, r,
        fontColor,
        TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine |
        TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
    }

    private void AddressSpaceDataListView_DrawColumnHeader(
      object sender, DrawListViewColumnHeaderEventArgs e) {
      // Only items and sub-items are owner-drawn; headers keep the standard look.
      e.DrawDefault = true;
    }

    private void AddressSpaceDataListView_MouseClick(object sender, MouseEventArgs e) {
      HandleMouseClick(sender, e);
    }

    /// <summary>
    /// Double clicks share the single-click path. Their Clicks count above 1 lets
    /// ToggleExpandCollapse toggle from anywhere in the name cell.
    /// </summary>
    private void AddressSpaceDataListView_MouseDoubleClick(object sender, MouseEventArgs e) {
      HandleMouseClick(sender, e);
    }

    private void AddressSpaceDataListView_MouseDown(object sender, MouseEventArgs e) {
      _mouseClickSelItem = CursorPosition;
    }

    /// <summary>
    /// The column comes from a hit test at the current mouse position, and the row from the event
    /// coordinates.
    /// </summary>
    private void HandleMouseClick(object sender, MouseEventArgs e) {
      bool cursorChanged = false;
      Point screenPoint = AddressSpaceDataListView.PointToClient(Cursor.Position);
      ListViewHitTestInfo hitTestInfo = AddressSpaceDataListView.HitTest(screenPoint);
      int clickedColumnIndex = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);

      ListViewItem listViewItem = AddressSpaceDataListView.GetItemAt(e.X, e.Y);
      if (listViewItem != null) {
        listViewItem.Selected = true;

        Point point = new Point(clickedColumnIndex, listViewItem.Index);

        // The editor only opens when the clicked cell equals the cursor at MouseDown, so selecting
        // and editing take two clicks.
        if (_mouseClickSelItem != point) {
          cursorChanged = true;
          CursorPosition = point;
        }

        AddressSpaceDataListView.RedrawItems(listViewItem.Index, listViewItem.Index, true);

        if (e.Button == MouseButtons.Left) {
          IAddressSpaceData dataObject = _addressSpaceDataList[listViewItem.Index];
          // Column indices map to ListViewColumns. The check and name actions hide both editors,
          // and each edit column hides the other editor.
          switch ((ListViewColumns)clickedColumnIndex) {
            case ListViewColumns.CheckBox:
              ToggleItemCheck(listViewItem, dataObject);
              comboBoxAccessRights.Visible = false;
              numericUpDownMaxAge.Visible = false;
              break;
            case ListViewColumns.Name:
              ToggleExpandCollapse(e, listViewItem, dataObject);
              comboBoxAccessRights.Visible = false;
              numericUpDownMaxAge.Visible = false;
              break;
            case ListViewColumns.AccessRights:
              if (!cursorChanged) {
                ShowEditingControl(comboBoxAccessRights, clickedColumnIndex, listViewItem, dataObject);
              }
              numericUpDownMaxAge.Visible = false;
              break;
            case ListViewColumns.MaxAge:
              if (!cursorChanged) {
                ShowEditingControl(numericUpDownMaxAge, clickedColumnIndex, listViewItem, dataObject);
              }
              comboBoxAccessRights.Visible = false;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Opens nothing for rows that cannot be edited, or when the cell is scrolled fully out of view
    /// (CalcEditObjectRect returns Rectangle.Empty).
    /// </summary>
    private void ShowEditingControl(
      Control control, int columnIndex, ListViewItem editItem, IAddressSpaceData dataObject) {
      if (dataObject.CanEditAttributes()) {
        Rectangle boundRect = CalcEditObjectRect(
          AddressSpaceDataListView.Columns[columnIndex].Width,
          editItem.SubItems[columnIndex].Bounds);

        if (boundRect != Rectangle.Empty) {
          CurrentEditItem = new EditItem(editItem, dataObject);

          // The combo box is refilled for each edit. Example: read-write gives index 2; the empty
          // entry is dropped and the index becomes 1 in [read-only, read-write]. With no access
          // right set, the index stays 0 and the empty entry is kept.
          if (columnIndex == 2) {
            int index = GetAccessRightsIndex(CurrentEditItem.AddressSpaceData.AccessRightsReadWrite);
            comboBoxAccessRights.Items.Clear();
            if (index == 0) { // this should not appear for writable variables
              comboBoxAccessRights.Items.Add(string.Empty);
            } else { // remove empty entry
              index--;
            }
            comboBoxAccessRights.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ReadOnly));
            comboBoxAccessRights.Items.Add(StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ReadWrite));
            comboBoxAccessRights.SelectedIndex = index;
          } else if (columnIndex == 3) {
            numericUpDownMaxAge.Text = CurrentEditItem.AddressSpaceData.GetMaxAgeString();
            numericUpDownMaxAge.Select(0, numericUpDownMaxAge.Text.Length);
          }

          // Bounds are already in this control's coordinates, because the editors are children of
          // this control and not of the list view.
          control.Bounds = boundRect;
          control.Visible = true;
          control.BringToFront();
          control.Focus();

          // The combo box opens its list at once; closing it runs ApplyAccessRightsData through
          // DropDownClosed.
          if (control is ComboBox) {
            ((ComboBox)control).DroppedDown = true;
          }
        }
      }
    }

    /// <summary>
    /// Clips the cell to the visible width of the list view and moves it into this control's
    /// coordinates. Example: width 389, cell left 300, column 100 gives 400 &gt; 389, so width
    /// becomes 89. The rectangle is then moved 2 px down and made 4 px shorter so it fits inside
    /// the row.
    /// </summary>
    private Rectangle CalcEditObjectRect(int colwidth, Rectangle lvSubItemRect) {
      Rectangle r = lvSubItemRect;

      if (r.Left + colwidth < 0 || r.Left > AddressSpaceDataListView.Bounds.Width) {
        return Rectangle.Empty;
      }

      if (r.Left + colwidth > AddressSpaceDataListView.Bounds.Width) {
        int x = Math.Max(r.Left, 0);
        r.Width = AddressSpaceDataListView.Bounds.Width - x;
        r.X = x;
      } else if (colwidth > AddressSpaceDataListView.Bounds.Width) {
        r.Width = AddressSpaceDataListView.Bounds.Width;
      } else {
        r.Width = colwidth;
      }

      r.Y = r.Y + AddressSpaceDataListView.Bounds.Top + 2;
      r.X = r.X + AddressSpaceDataListView.Bounds.Left;
      r.Height -= 4;

      return r;
    }

    /// <summary>
    /// Shows a wait cursor while SetCheckState runs, then restores the previous cursor.
    /// </summary>
    private void ToggleItemCheck(ListViewItem listViewItem, IAddressSpaceData dataObject) {
      Cursor c = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      // an indeterminate state becomes checked
      dataObject.SetCheckState((dataObject.IsChecked == null) ? true : !(bool)dataObject.IsChecked, 
        true, true, true, true);
      // Invalidates the whole list, since SetCheckState can change entries other than the clicked
      // one.
      AddressSpaceDataListView.Invalidate();
      if (dataObject.IsChecked == true) {
        listViewItem.SubItems[2].Text = dataObject.GetAccessRightsString();
      }
      // Raised on every toggle, with no check whether the state actually changed.
      AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Modified);
      Cursor.Current = c;
    } 

    /// <summary>
    /// Toggles only when the click lands in the 16 px toggle area or is a double click. Example:
    /// indent 1 and column left 20 give X = 36 and XX = 52, so e.X from 36 to 52 toggles.
    /// </summary>
    private void ToggleExpandCollapse(MouseEventArgs e, ListViewItem listViewItem, IAddressSpaceData dataObject) {
      Cursor c = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      int X = listViewItem.IndentCount * 16 + listViewItem.SubItems[1].Bounds.X;
      int XX = X + 16;
      if (e.X >= X && e.X <= XX || e.Clicks > 1) {
        ExpandCollapseItem(listViewItem.Index, dataObject, !dataObject.IsExpanded);
      }
      Cursor.Current = c;
    }

    /// <summary>
    /// Children are inserted right after the parent row. Collapsing removes the following rows
    /// whose indent is greater than the parent's; the order built by MapData keeps these rows
    /// contiguous. Example: parent at index 3 with indent 0 and rows 4 to 6 at indent 1 or 2
    /// removes three rows starting at 4. VirtualListSize is updated even when nothing changed.
    /// </summary>
    public void ExpandCollapseItem(int index, IAddressSpaceData dataObject, bool expand) {
      int idx = index + 1;
      if (dataObject.CanExpand && dataObject.IsExpanded != expand) {
        dataObject.IsExpanded = expand;
        if (expand) {
          AddSubItems(ref idx, dataObject);
        } else {
          _addressSpaceDataList.RemoveRange(idx,
            _addressSpaceDataList.Skip(idx).TakeWhile(x => x.Indent > dataObject.Indent).Count());
        }
      }
      AddressSpaceDataListView.VirtualListSize = _addressSpaceDataList.Count;
      AddressSpaceDataListView.RedrawItems(index, index, true);
    }

    /// <summary>
    /// index advances past every inserted row, including expanded grandchildren, so siblings land
    /// after their predecessor's whole subtree.
    /// </summary>
    private void AddSubItems(ref int index, IAddressSpaceData data) {
      foreach (IAddressSpaceData item in data.ChildObjects) {
        _addressSpaceDataList.Insert(index++, item);
        if (item.IsExpanded) {
          AddSubItems(ref index, item);
        }
      }
    }

    private void AddressSpaceDataListView_KeyDown(object sender, KeyEventArgs e) {
      if (AddressSpaceDataListView.Items.Count <= 0) {
        return;
      }

      // The row acted on is the selected row when there is one; otherwise it is the cursor row,
      // clamped and then selected.
      int index = Math.Min(
        _cursorPosition.Y, AddressSpaceDataListView.Items.Count - 1);

      if (AddressSpaceDataListView.SelectedIndices.Count > 0) {
        index = AddressSpaceDataListView.SelectedIndices[0];
      } else if (index <= AddressSpaceDataListView.Items.Count) {
        AddressSpaceDataListView.Items[index].Selected = true;
      }

      IAddressSpaceData dataObject = _addressSpaceDataList[index];
      switch (e.KeyCode) {
        case Keys.Up:
          if (index > 0) {
            index--;
            AddressSpaceDataListView.Items[index].Selected = true;
            AddressSpaceDataListView.RedrawItems(index, index, true);
          }
          e.Handled = true;
          break;

        case Keys.Down:
          if (index < AddressSpaceDataListView.Items.Count - 1) {
            index++;
            AddressSpaceDataListView.Items[index].Selected = true;
            AddressSpaceDataListView.RedrawItems(index, index, true);
          }
          e.Handled = true;
          break;

        case Keys.Left:
          // Left and Right move only the cursor column. At the edges the key is left unhandled for
          // the list view.
          if (_cursorPosition.X > 0) {
            CursorPosition = new Point(CursorPosition.X - 1, CursorPosition.Y);
            e.Handled = true;
          }
          break;

        case Keys.Right:
          if (_cursorPosition.X < AddressSpaceDataListView.Columns.Count - 1) {
            CursorPosition = new Point(CursorPosition.X + 1, CursorPosition.Y);
            e.Handled = true;
          }
          break;

        // SuppressKeyPress keeps the plus and minus characters from reaching the KeyPress handler
        // and the list view.
        case Keys.Add:
        case Keys.Oemplus:
          ExpandCollapseItem(index, dataObject, true);
          e.SuppressKeyPress = true;
          break;

        case Keys.Subtract:
        case Keys.OemMinus:
          ExpandCollapseItem(index, dataObject, false);
          e.SuppressKeyPress = true;
          break;

        case Keys.F2:
          // F2 opens the editor for the cursor column, and only for columns 2 and 3.
          if (_cursorPosition.X == 2) {
            ShowEditingControl(comboBoxAccessRights, _cursorPosition.X, AddressSpaceDataListView.Items[index], dataObject);
            numericUpDownMaxAge.Visible = false;
          } else if (_cursorPosition.X == 3) {
            ShowEditingControl(numericUpDownMaxAge, _cursorPosition.X,  AddressSpaceDataListView.Items[index], dataObject);
            comboBoxAccessRights.Visible = false;
          }
          break;

        // Space toggles the data's three-state check instead of letting the list view process the
        // key.
        case Keys.Space:
          e.SuppressKeyPress = true;
          ToggleItemCheck(AddressSpaceDataListView.Items[index], dataObject);
          break;
      }

      // Moves the cursor to the row chosen by Up or Down. ItemSelectionChanged may already have
      // moved it, in which case this does nothing.
      if (_cursorPosition.Y != index) {
        CursorPosition = new Point(CursorPosition.X, index);
      }
    }

    private void AddressSpaceDataListView_KeyPress(object sender, KeyPressEventArgs e) {
      // Typing a digit in the max-age column without modifiers opens the editor seeded with that
      // digit, with the caret after it, so typing continues the number.
      if (_cursorPosition.X == 3 && char.IsDigit(e.KeyChar) && Control.ModifierKeys == 0) {
        e.Handled = true;
        ShowEditingControl(
          numericUpDownMaxAge, _cursorPosition.X,
          AddressSpaceDataListView.Items[_cursorPosition.Y],
          _addressSpaceDataList[_cursorPosition.Y]);
        comboBoxAccessRights.Visible = false;
        numericUpDownMaxAge.Text = e.KeyChar.ToString();
        numericUpDownMaxAge.Select(numericUpDownMaxAge.Text.Length, 0);
      }
    }

    /// <summary>
    /// Reassigning runs the setter, which clamps the row to the current list size and refocuses it.
    /// </summary>
    private void UpdateCursorPosition() {
      CursorPosition = CursorPosition; // pull up
    }

    /// <summary>
    /// null maps to 0 (empty entry), false to 1 (read-only), and true to 2 (read-write).
    /// </summary>
    private int GetAccessRightsIndex(bool? accessRight) {
      return (accessRight.HasValue) ? (accessRight == false) ? 1 : 2 : 0;
    }

    private void comboBoxAccessRights_SelectedValueChanged(object sender, EventArgs e) {
      CurrentEditItem.LviewItem.SubItems[2].Text = comboBoxAccessRights.Text;
      // call ApplyAccessRightsData in DropDownClosed event
    }

    /// <summary>
    /// Escape clears the selection and hides the combo box without applying a value.
    /// </summary>
    private void comboBoxAccessRights_KeyDown(object sender, KeyEventArgs e) {
      switch (e.KeyCode) {
      case Keys.Return:
        ApplyAccessRightsData();
        break;
      case Keys.Escape:
        comboBoxAccessRights.ResetText();
        comboBoxAccessRights.SelectedIndex = 0;
        comboBoxAccessRights.SelectedItem = null;
        comboBoxAccessRights.Visible = false;
        AddressSpaceDataListView.Focus();
        break;
      }
    }

    private void ApplyAccessRightsData() {
      // A two-item list has no empty entry, so its indices are shifted by 1 to the three-entry
      // numbering. Example: read-write at index 1 becomes 2. An empty selection (0) or no
      // selection (-1 + 1 = 0) applies nothing.
      int emptyItem = comboBoxAccessRights.Items.Count == 2 ? 1 : 0;
      int selectedIndex = comboBoxAccessRights.SelectedIndex + emptyItem;

      if (selectedIndex > 0) {
        int oldAccessRights = GetAccessRightsIndex(CurrentEditItem.AddressSpaceData.AccessRightsReadWrite);
        CurrentEditItem.LviewItem.SubItems[2].Text = comboBoxAccessRights.Text;
        CurrentEditItem.AddressSpaceData.SetAccessRights(selectedIndex == 2);
        comboBoxAccessRights.Visible = false;
        AddressSpaceDataListView.Focus();
        AddressSpaceDataListView.Refresh();
        // Modified is raised only when the index actually changed.
        if (selectedIndex != oldAccessRights) {
          AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Modified);
        }
      } else {
        comboBoxAccessRights.Visible = false;
        AddressSpaceDataListView.Focus();
      }
    }

    /// <summary>
    /// Closing the list, by choosing an entry or otherwise, commits the current selection.
    /// </summary>
    private void comboBoxAccessRights_DropDownClosed(object sender, EventArgs e) {
      ApplyAccessRightsData();
    }

    private void comboBoxAccessRights_Leave(object sender, EventArgs e) {
      comboBoxAccessRights.Visible = false;
    }

    /// <summary>
    /// Handling Return and Escape here keeps the characters out of the editor text.
    /// </summary>
    private void numericUpDownMaxAge_KeyPress(object sender, KeyPressEventArgs e) {
      switch(e.KeyChar) {
        case (char)Keys.Return:
          ApplyMaxAgeData();
          // Never output a Return to avoid an invalid input on setting focus to the list view.
          e.Handled = true;
          e.KeyChar = '0'; // resets any input on closing the edit control
          break;
        case (char)Keys.Escape:
          CloseMaxAgeResetData();
          e.Handled = true;
          e.KeyChar = '0'; // resets any input on closing the edit control  
          break;
      }
    }

    /// <summary>
    /// Restores the data's value into the editor before hiding it, so later reads of the editor
    /// text do not pick up discarded input.
    /// </summary>
    private void CloseMaxAgeResetData() {
      numericUpDownMaxAge.Text = CurrentEditItem.AddressSpaceData.GetMaxAgeString();
      numericUpDownMaxAge.Visible = false;
      AddressSpaceDataListView.Focus();
    }

    /// <summary>
    /// Text that parses as an int is stored, for example "250" becomes 250. Text that does not
    /// parse, such as "" or "1a", restores the stored value and closes the editor.
    /// </summary>
    private void ApplyMaxAgeData() {
      int result;
      if (int.TryParse(numericUpDownMaxAge.Text, out result)) {
        int oldMaxAge = CurrentEditItem.AddressSpaceData.MaxAge;
        CurrentEditItem.LviewItem.SubItems[2].Text = numericUpDownMaxAge.Text;
        CurrentEditItem.AddressSpaceData.SetMaxAge(result);
        numericUpDownMaxAge.Visible = false;
        AddressSpaceDataListView.Focus();
        AddressSpaceDataListView.Refresh();
        // As with access rights, Modified is raised only for a real change.
        if (oldMaxAge != result) {
          AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Modified);
        }
      } else {
         CloseMaxAgeResetData(); // reset data on wrong input
      }
    }

    /// <summary>
    /// Leaving the editor, by clicking elsewhere for example, commits its value like Return does.
    /// </summary>
    private void numericUpDownMaxAge_Leave(object sender, EventArgs e) {
      ApplyMaxAgeData();
    }

    /// <summary>
    /// The controller reports sizes in bytes, matching the progress bar maxima set in the
    /// constructor.
    /// </summary>
    private void OnDataSizeChanged(object sender, DataSizeChangedEventArgs e) {
      ParamFileSizeProgressBar.SetCurrentValue(e.FileSize);
      VariableCacheSizeProgressBar.SetCurrentValue(e.CacheSize);
      SetProgressLabelsText(e.FileSize, e.CacheSize);
    }

    private void OnAddressSpaceDataChanged(object sender, DataChangedEventArgs e) {
      switch (e.DataChangesType) {
        // Updated only flags the Update button. The list is rebuilt when the button is clicked.
        case DataChangedType.Updated:
          SetUpdateButtonNotification();
          break;
        case DataChangedType.Deserialized:
          ExposeStructMembersCheckBox.Checked = _addressSpaceDataController.ExposeStructMembers;
          AddressSpaceDataListView.Refresh();
          break;
        // Display restores column widths kept by the controller. Each assignment can raise
        // ColumnWidthChanged, which writes the width back.
        case DataChangedType.Display:
          columnHeaderCheck.Width = _addressSpaceDataController.ColumnHeadersDisplay.CheckColumn.Width;
          columnHeaderItem.Width = _addressSpaceDataController.ColumnHeadersDisplay.ItemColumn.Width;
          columnHeaderAccessRights.Width = _addressSpaceDataController.ColumnHeadersDisplay.AccessRightsColumn.Width;
          columnHeaderMaxAge.Width = _addressSpaceDataController.ColumnHeadersDisplay.MaxAgeColumn.Width;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Checking Image for null makes the warning icon and tooltip appear once, however many Updated
    /// events arrive, until buttonUpdate_Click clears it.
    /// </summary>
    private void SetUpdateButtonNotification() {
      if(null == buttonUpdate.Image) {
        buttonUpdate.Image = new Bitmap(SystemIcons.Warning.ToBitmap(), new Size(buttonUpdate.Size.Height - 4, buttonUpdate.Size.Height - 4));
        buttonUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        buttonUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        toolTip1.SetToolTip(buttonUpdate, StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_UpdateButtonNotificationToolTip));
      }
    }

    private void SetProgressLabelsText(long fileSize, long cacheSize) {
      string text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_ParamFileSizeText);
      // Bytes are rounded up to whole KB, for example 1500 bytes gives 1.46, shown as 2. The
      // string gets the used size and the limit as format arguments 0 and 1.
      ParamFileSizeLabel.Text = string.Format(text, Math.Ceiling(fileSize / ((double)1024)).ToString(), _addressSpaceSizeKb.ToString());
      text = StringResource.Instance.GetString(GXW3StringID.AddressSpaceEditor_VarCacheSizeText);
      VariableCacheSizeLabel.Text = string.Format(text, Math.Ceiling(cacheSize / ((double)1024)).ToString(), _maxVarCacheSizeKb.ToString());
    }

    private void ExposeStructMembersCheckBox_CheckedChanged(object sender, EventArgs e) {
      _addressSpaceDataController.ExposeStructMembers = ExposeStructMembersCheckBox.Checked;
      AddressSpaceDataEventHandler.Instance.RaiseDataChanged(DataChangedType.Modified);
    }

    /// <summary>
    /// Filter changes rebuild the flat list from the root data, and UpdateCursorPosition pulls the
    /// cursor back inside the possibly shorter list.
    /// </summary>
    private void comboBoxCheckedFilter_SelectedIndexChanged(object sender, EventArgs e) {
      if (_addressSpaceDataController != null) {
        _addressSpaceDataList.Clear();
        MapData(_addressSpaceDataController.AddressSpaceData);
        AddressSpaceDataListView.VirtualListSize = _addressSpaceDataList.Count;
        UpdateCursorPosition();
        AddressSpaceDataListView.Invalidate();
      }
    }

    /// <summary>
    /// Saves first so pending changes are kept, then reloads from the same path and clears the
    /// update notification.
    /// </summary>
    private void buttonUpdate_Click(object sender, EventArgs e) {
      Cursor c = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      SaveData();
      InitDataNodes(_addressSpaceDataController.AddressSpaceDataPath);
      buttonUpdate.Image = null;
      buttonUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      toolTip1.SetToolTip(buttonUpdate, null);
      Cursor.Current = c;
    }

    /// <summary>
    /// Keeps the cursor row in step with selection changes made by the list view itself.
    /// </summary>
    private void AddressSpaceDataListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
      if (e.ItemIndex != _cursorPosition.Y) {
        CursorPosition = new Point(CursorPosition.X, e.ItemIndex);
      }
    }

    /// <summary>
    /// When IsAutoResize is set, the width is computed once from the header and every row's text;
    /// for column 1, each row adds (indent + 1) * 16 px. Example: indent 2 text measuring 100 px
    /// needs 100 + offset + 48. The flag is cleared in finally, so the nested event raised by
    /// setting Width below takes the manual path.
    /// </summary>
    private void ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
      System.Windows.Forms.ColumnHeader currentHeader = AddressSpaceDataListView.Columns[e.ColumnIndex];
      int colWidth = currentHeader.Width;

      if (AddressSpaceDataListView.IsAutoResize) {
        try {
          if (e.ColumnIndex == 0) {
            colWidth = 20;
          } else {
            using (Graphics g = CreateGraphics()) {
              colWidth = (int)g.MeasureString(
                AddressSpaceDataListView.Columns[e.ColumnIndex].Text, Font).Width + ColumnWidthOffset;

              // Reading Items in virtual mode calls RetrieveVirtualItem for each row, so this loop
              // costs one item build per row.
              for (int i = 0; i < AddressSpaceDataListView.Items.Count; i++) {
                ListViewItem item = AddressSpaceDataListView.Items[i];
                if (item != null) {
                  int textWidth = (int)g.MeasureString(item.SubItems[e.ColumnIndex].Text, Font).Width + ColumnWidthOffset;

                  if (e.ColumnIndex == 1) { //include Indent in column name
                    textWidth += (item.IndentCount + 1) * 16;
                  }

                  if (colWidth < textWidth) {
                    colWidth = textWidth;
                  }
                }
              }
            }
          }
        } finally {
          AddressSpaceDataListView.IsAutoResize = false;
        }
      } else if (colWidth < 20) {
        colWidth = 20;
      }

      if (currentHeader.Width != colWidth) {
        currentHeader.Width = colWidth;
      }

      // The width is stored in the controller so it can be written out by SerializeDisplayData and
      // restored through the Display event. Mono raises this event while InitializeComponent sets
      // the column widths, before the controller exists (as with comboBoxCheckedFilter).
      if (_addressSpaceDataController != null)
        _addressSpaceDataController.ColumnHeadersDisplay[e.ColumnIndex].Width = currentHeader.Width;
    }

    /// <summary>
    /// Copies only from the max-age column, taking the editor's text while it is open and the
    /// stored value otherwise.
    /// </summary>
    public void Copy() {
      if(_cursorPosition.X == 3) {
        Clipboard.SetText(numericUpDownMaxAge.Visible ?
          numericUpDownMaxAge.Text :  _addressSpaceDataList[_cursorPosition.Y].GetMaxAgeString());
      }
    }

    public bool CanCopy() { // Ctrl + C
      // Reuses CanPaste, so copying also needs an editable row, plus a non-empty value.
      return CanPaste() && _addressSpaceDataList[_cursorPosition.Y].GetMaxAgeString() != string.Empty;
    }

    /// <summary>
    /// The clipboard text goes into the editor. When the editor is closed and the text reads back
    /// unchanged, the cursor row becomes the edit item and is applied at once. When the editor is
    /// open, the text waits there for Return or Leave.
    /// </summary>
    public void Paste() {
      if(_cursorPosition.X == 3) {
        IAddressSpaceData dataObject = _addressSpaceDataList[_cursorPosition.Y];
        numericUpDownMaxAge.Text = Clipboard.GetText();
        if(!numericUpDownMaxAge.Visible && numericUpDownMaxAge.Text == Clipboard.GetText()) {
          CurrentEditItem = new EditItem(AddressSpaceDataListView.Items[_cursorPosition.Y], _addressSpaceDataList[_cursorPosition.Y]);
          ApplyMaxAgeData();
        }
      }
    } 

    public bool CanPaste() {
      return (_cursorPosition.X == 3) && _addressSpaceDataList[_cursorPosition.Y].CanEditAttributes();
    }

    #region Component Designer generated code
    /// <summary>
    /// Creates the child controls and wires every event handler used above. The list view is
    /// virtual and owner-drawn with single selection. Both editors start hidden with zero width and
    /// get their bounds in ShowEditingControl.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.comboBoxAccessRights = new System.Windows.Forms.ComboBox();
      this.numericUpDownMaxAge = new Mileria.GXW3.Standard.Managed.NumericUpDownEx();
      this.ParamFileSizeLabel = new System.Windows.Forms.Label();
      this.VariableCacheSizeLabel = new System.Windows.Forms.Label();
      this.ExposeStructMembersCheckBox = new System.Windows.Forms.CheckBox();
      this.comboBoxCheckedFilter = new System.Windows.Forms.ComboBox();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.buttonUpdate = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.ParamFileSizeProgressBar = new Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.AddressSpaceProgressBar();
      this.AddressSpaceDataListView = new Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.AddressSpaceListView();
      this.columnHeaderCheck = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderAccessRights = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderMaxAge = new System.Windows.Forms.ColumnHeader();
      this.VariableCacheSizeProgressBar = new Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.AddressSpaceProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxAge)).BeginInit();
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBoxAccessRights
      // 
      this.comboBoxAccessRights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxAccessRights.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboBoxAccessRights.FormattingEnabled = true;
      this.comboBoxAccessRights.Location = new System.Drawing.Point(0, 0);
      this.comboBoxAccessRights.MaxDropDownItems = 2;
      this.comboBoxAccessRights.Name = "comboBoxAccessRights";
      this.comboBoxAccessRights.Size = new System.Drawing.Size(0, 21);
      this.comboBoxAccessRights.TabIndex = 20;
      this.comboBoxAccessRights.TabStop = false;
      this.comboBoxAccessRights.Visible = false;
      this.comboBoxAccessRights.DropDownClosed += new System.EventHandler(this.comboBoxAccessRights_DropDownClosed);
      this.comboBoxAccessRights.SelectedValueChanged += new System.EventHandler(this.comboBoxAccessRights_SelectedValueChanged);
      this.comboBoxAccessRights.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxAccessRights_KeyDown);
      this.comboBoxAccessRights.Leave += new System.EventHandler(this.comboBoxAccessRights_Leave);
      // 
      // numericUpDownMaxAge
      // 
      this.numericUpDownMaxAge.Location = new System.Drawing.Point(89, 3);
      this.numericUpDownMaxAge.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.numericUpDownMaxAge.Name = "numericUpDownMaxAge";
      this.numericUpDownMaxAge.Size = new System.Drawing.Size(0, 20);
      this.numericUpDownMaxAge.TabIndex = 21;
      this.numericUpDownMaxAge.TabStop = false;
      this.numericUpDownMaxAge.Visible = false;
      this.numericUpDownMaxAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownMaxAge_KeyPress);
      this.numericUpDownMaxAge.Leave += new System.EventHandler(this.numericUpDownMaxAge_Leave);
      // 
      // ParamFileSizeLabel
      // 
      this.ParamFileSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.ParamFileSizeLabel.AutoSize = true;
      this.ParamFileSizeLabel.Location = new System.Drawing.Point(3, 217);
      this.ParamFileSizeLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
      this.ParamFileSizeLabel.Name = "ParamFileSizeLabel";
      this.ParamFileSizeLabel.Size = new System.Drawing.Size(73, 13);
      this.ParamFileSizeLabel.TabIndex = 10;
      this.ParamFileSizeLabel.Text = "ParamFileSize";
      // 
      // VariableCacheSizeLabel
      // 
      this.VariableCacheSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.VariableCacheSizeLabel.AutoSize = true;
      this.VariableCacheSizeLabel.Location = new System.Drawing.Point(3, 257);
      this.VariableCacheSizeLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
      this.VariableCacheSizeLabel.Name = "VariableCacheSizeLabel";
      this.VariableCacheSizeLabel.Size = new System.Drawing.Size(122, 13);
      this.VariableCacheSizeLabel.TabIndex = 12;
      this.VariableCacheSizeLabel.Text = "VariableCacheSizeLabel";
      // 
      // ExposeStructMembersCheckBox
      // 
      this.ExposeStructMembersCheckBox.AutoSize = true;
      this.ExposeStructMembersCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ExposeStructMembersCheckBox.Location = new System.Drawing.Point(117, 6);
      this.ExposeStructMembersCheckBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.ExposeStructMembersCheckBox.Name = "ExposeStructMembersCheckBox";
      this.ExposeStructMembersCheckBox.Size = new System.Drawing.Size(80, 17);
      this.ExposeStructMembersCheckBox.TabIndex = 3;
      this.ExposeStructMembersCheckBox.Text = "checkBox1";
      this.ExposeStructMembersCheckBox.UseVisualStyleBackColor = true;
      this.ExposeStructMembersCheckBox.CheckedChanged += new System.EventHandler(this.ExposeStructMembersCheckBox_CheckedChanged);
      // 
      // comboBoxCheckedFilter
      // 
      this.comboBoxCheckedFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCheckedFilter.FormattingEnabled = true;
      this.comboBoxCheckedFilter.Location = new System.Drawing.Point(3, 3);
      this.comboBoxCheckedFilter.Name = "comboBoxCheckedFilter";
      this.comboBoxCheckedFilter.Size = new System.Drawing.Size(108, 21);
      this.comboBoxCheckedFilter.TabIndex = 2;
      this.comboBoxCheckedFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckedFilter_SelectedIndexChanged);
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.AutoSize = true;
      this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.flowLayoutPanel1.Controls.Add(this.comboBoxCheckedFilter);
      this.flowLayoutPanel1.Controls.Add(this.ExposeStructMembersCheckBox);
      this.flowLayoutPanel1.Controls.Add(this.buttonUpdate);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 0);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(407, 32);
      this.flowLayoutPanel1.TabIndex = 1;
      // 
      // buttonUpdate
      // 
      this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonUpdate.Location = new System.Drawing.Point(203, 3);
      this.buttonUpdate.Name = "buttonUpdate";
      this.buttonUpdate.Size = new System.Drawing.Size(104, 23);
      this.buttonUpdate.TabIndex = 4;
      this.buttonUpdate.Text = "Update";
      this.buttonUpdate.UseVisualStyleBackColor = true;
      this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
      // 
      // toolTip1
      // 
      this.toolTip1.AutomaticDelay = 50;
      this.toolTip1.AutoPopDelay = 20000;
      this.toolTip1.InitialDelay = 50;
      this.toolTip1.ReshowDelay = 10;
      this.toolTip1.ShowAlways = true;
      this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
      // 
      // ParamFileSizeProgressBar
      // 
      this.ParamFileSizeProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.ParamFileSizeProgressBar.Location = new System.Drawing.Point(3, 232);
      this.ParamFileSizeProgressBar.Name = "ParamFileSizeProgressBar";
      this.ParamFileSizeProgressBar.Size = new System.Drawing.Size(392, 23);
      this.ParamFileSizeProgressBar.TabIndex = 11;
      // 
      // AddressSpaceDataListView
      // 
      this.AddressSpaceDataListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.AddressSpaceDataListView.BackColor = System.Drawing.Color.Silver;
      this.AddressSpaceDataListView.CheckBoxes = true;
      this.AddressSpaceDataListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCheck,
            this.columnHeaderItem,
            this.columnHeaderAccessRights,
            this.columnHeaderMaxAge});
      this.AddressSpaceDataListView.FullRowSelect = true;
      this.AddressSpaceDataListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.AddressSpaceDataListView.Location = new System.Drawing.Point(3, 33);
      this.AddressSpaceDataListView.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      this.AddressSpaceDataListView.MultiSelect = false;
      this.AddressSpaceDataListView.Name = "AddressSpaceDataListView";
      this.AddressSpaceDataListView.OwnerDraw = true;
      this.AddressSpaceDataListView.Size = new System.Drawing.Size(389, 166);
      this.AddressSpaceDataListView.TabIndex = 5;
      this.AddressSpaceDataListView.UseCompatibleStateImageBehavior = false;
      this.AddressSpaceDataListView.View = System.Windows.Forms.View.Details;
      this.AddressSpaceDataListView.VirtualMode = true;
      this.AddressSpaceDataListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.ColumnWidthChanged);
      this.AddressSpaceDataListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.AddressSpaceDataListView_DrawColumnHeader);
      this.AddressSpaceDataListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.AddressSpaceDataListView_DrawItem);
      this.AddressSpaceDataListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.AddressSpaceDataListView_DrawSubItem);
      this.AddressSpaceDataListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.AddressSpaceDataListView_ItemSelectionChanged);
      this.AddressSpaceDataListView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.AddressSpaceDataListView_RetrieveVirtualItem);
      this.AddressSpaceDataListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressSpaceDataListView_KeyDown);
      this.AddressSpaceDataListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressSpaceDataListView_KeyPress);
      this.AddressSpaceDataListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AddressSpaceDataListView_MouseClick);
      this.AddressSpaceDataListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AddressSpaceDataListView_MouseDoubleClick);
      this.AddressSpaceDataListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddressSpaceDataListView_MouseDown);
      // 
      // columnHeaderCheck
      // 
      this.columnHeaderCheck.Text = "";
      this.columnHeaderCheck.Width = 20;
      // 
      // columnHeaderItem
      // 
      this.columnHeaderItem.Text = "Item";
      this.columnHeaderItem.Width = 170;
      // 
      // columnHeaderAccessRights
      // 
      this.columnHeaderAccessRights.Text = "Access Rights";
      this.columnHeaderAccessRights.Width = 100;
      // 
      // columnHeaderMaxAge
      // 
      this.columnHeaderMaxAge.Text = "Max. Age [ms]";
      this.columnHeaderMaxAge.Width = 100;
      // 
      // VariableCacheSizeProgressBar
      // 
      this.VariableCacheSizeProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.VariableCacheSizeProgressBar.Location = new System.Drawing.Point(3, 274);
      this.VariableCacheSizeProgressBar.Name = "VariableCacheSizeProgressBar";
      this.VariableCacheSizeProgressBar.Size = new System.Drawing.Size(392, 23);
      this.VariableCacheSizeProgressBar.TabIndex = 13;
      // 
      // AddressSpaceEditorControl
      // 
      this.BackColor = System.Drawing.Color.Transparent;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.Controls.Add(this.flowLayoutPanel1);
      this.Controls.Add(this.ParamFileSizeProgressBar);
      this.Controls.Add(this.AddressSpaceDataListView);
      this.Controls.Add(this.ParamFileSizeLabel);
      this.Controls.Add(this.VariableCacheSizeLabel);
      this.Controls.Add(this.VariableCacheSizeProgressBar);
      this.Controls.Add(this.numericUpDownMaxAge);
      this.Controls.Add(this.comboBoxAccessRights);
      this.Name = "AddressSpaceEditorControl";
      this.Size = new System.Drawing.Size(400, 297);
      this.Load += new System.EventHandler(this.AddressSpaceEditorControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxAge)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
