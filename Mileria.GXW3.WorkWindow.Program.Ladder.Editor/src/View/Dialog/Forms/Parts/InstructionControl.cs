/*
 * Shows the ladder instruction set from InstructionList in one of three layouts: a detail grid, a
 * tree grid grouped by detail class, or a small-icon list. It adds a class filter, a favorites
 * list, a text search with a recent-history drop-down, and per-row stepping between variants that
 * share a name. UpdateInstructionList is the central refresh: it clears the views and the per-name
 * variant cache, lays out the current mode on a first pass, and fills rows through a mode-specific
 * delegate. OnSelChange turns the selected grid row into an InstructionData and hands it to the
 * host through InstructChg. Event handlers report failures through ErrorRet instead of throwing.
 * In simple mode the hidden grid is filled as well, and list selections are mirrored onto it, so
 * the grid stays the single source of the selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.User.WorkWindow;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// Instruction Control
    /// - Search
    /// - Filter
    /// - Instruction tooltip
    /// </summary>
    internal class InstructionControl : UserControl
    {
        /// <summary>
        /// Comment String Resource
        /// </summary>
        private StringTable m_ResourceController;

        /// <summary>
        /// Row-skip predicate used by the five-argument searchData. It is normally
        /// CheckUndefinedInstruction (row lacks Name or Title). SelectedInstruction swaps it to
        /// CheckUndefinedInstructionID for a tree-mode search by ID and then restores it.
        /// </summary>
        private CheckUndefinedViewRow m_CheckUndefinedEventHandler;
        /// <summary>
        /// Row-match predicate used alongside the skip predicate. It is normally
        /// CheckMatchdataInstruction (substring of name or title). During a tree-mode ID search it
        /// is CheckMatchdataInstructionID (exact ID text).
        /// </summary>
        private CheckMatchdataViewRow m_CheckMatchdataEventHandler;
        /// <summary>
        /// Fills one grid row per name-and-pulse group. InitialDispDetailView points it at
        /// SetDataDetailView and InitialDispSimpleView points it at SetDataSimpleView. Tree mode
        /// never uses it because its fill calls SetDataTreeView directly.
        /// </summary>
        private SetViewDataEvent m_setViewEventHandler;
        /// <summary>
        /// Current layout. The Show* dispatchers, SelectedInstruction, searches and the view
        /// buttons branch on it. The initial-display methods and the view-button handlers set it.
        /// </summary>
        protected internal InstructionEditDialogViewMode m_viewMode;

        /// <summary>
        /// These four strings serve both as image keys in m_checkImageList (named in
        /// InitializeComponent) and as grid style names (registered in the constructor), so
        /// renaming one changes both lookups.
        /// </summary>
        private const string m_checked = "Checked";
        private const string m_unchecked = "Unchecked";
        private const string m_alwaysChecked = "AlwaysChecked";
        private const string m_alwaysUnchecked = "AlwaysUnchecked";
        /// <summary>
        /// Cap on the number of search-history entries kept in m_searchData and shown in
        /// searchCombo.
        /// </summary>
        private const int MaxCompletion = 10;
        /// <summary>
        /// Written by RedrawTreeView with the grid's RowSel while in tree mode.
        /// </summary>
        private int m_LastSelectedRow;
        /// <summary>
        /// Key into m_SymbolID used as the fallback sign ID for names the table lacks; that entry
        /// maps to 6.
        /// </summary>
        private const string cmdSymbol = "CMD";
        /// <summary>
        /// Name column width in detail mode; tree mode uses the wider treeColWidth so node
        /// indentation fits.
        /// </summary>
        private const int detailColWidth = 71;
        private const int treeColWidth = 116;
        /// <summary>
        /// Margin subtracted by OnViewResize when scroll bars are showing; noScrollMargin replaces
        /// it when none are.
        /// </summary>
        private const int colMargin = 21;
        private const int noScrollMargin = 5;
        /// <summary>
        /// UIResizing shrinks the control's width by this amount and ignores widths that are not
        /// larger than it.
        /// </summary>
        private const int widthMargin = 10;
        /// <summary>
        /// Marker stored as the second subitem of the extra list item that simple view adds for the
        /// pulse form of an instruction. searchListView and OnListViewSelectedChanged test for it.
        /// </summary>
        private const string pulseString = "P";
        /// <summary>
        /// Indices into spinIconList: 0 and 1 are the enabled previous/next images, 2 and 3 the
        /// disabled ones, matching the key order set in InitializeComponent.
        /// </summary>
        private const int m_spinPrevEnableIndex = 0;
        private const int m_spinNextEnableIndex = 1;
        private const int m_spinPrevDisableIndex = 2;
        private const int m_spinNextDisableIndex = 3;
        /// <summary>
        /// Column width for simple view. It is a quarter of the list view's width measured right
        /// after InitializeComponent, so with the designer width 465 it is 465 / 4 = 116 (integer
        /// division).
        /// </summary>
        private int m_InstListViewWidth;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox simpleButton;
        private System.Windows.Forms.CheckBox treeButton;
        private System.Windows.Forms.CheckBox detailButton;
        private System.Windows.Forms.ComboBox instructionFilter;
        private System.Windows.Forms.ComboBox searchCombo;
        private System.Windows.Forms.Button searchButton;
        /// <summary>
        /// The grid that backs detail and tree modes and holds the selection state in every mode.
        /// Columns are addressed through ViewCol.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid instructionView;
        private System.Windows.Forms.ContextMenuStrip instMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem InsertItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteItem;
        private System.Windows.Forms.ImageList iconList;
        private System.Windows.Forms.ImageList spinIconList;
        /// <summary>
        /// Visible only in simple mode; its items are rebuilt on every UpdateInstructionList.
        /// </summary>
        private System.Windows.Forms.ListView instlistView;
        private System.Windows.Forms.ImageList m_checkImageList;
        private System.Windows.Forms.ToolTip m_toolHint;

        /// <summary>
        /// Instruction Filter with Resource
        /// </summary>
        private readonly List<KeyValuePair<string, int>> m_filterDisp = new List<KeyValuePair<string, int>>();
        /// <summary>
        /// Instruction Delegate
        /// </summary>
        internal delegate void InstructionChange(InstructionData InstructList);
        /// <summary>
        /// Error Delegate
        /// </summary>
        internal delegate void OnError(LDSystemException.ErrorCode errorCode);
        /// <summary>
        /// Searching for Undefined Data Delegate
        /// </summary>
        private delegate bool CheckUndefinedViewRow(int Row);
        /// <summary>
        /// Searching for Matching Data Delegate
        /// </summary>
        private delegate bool CheckMatchdataViewRow(int Row, string searchItem);
        /// <summary>
        /// Event Handler for Setting Grid View Data
        /// </summary>
        private delegate void SetViewDataEvent(ref int Row, string instName, bool pulse, bool withFilter);
        /// <summary>
        /// Search String Events
        /// </summary>
        internal event EventHandler EnterSearchCombo;
        /// <summary>
        /// Both search events relay searchCombo's Enter and Leave to the host unchanged, with the
        /// combo as sender.
        /// </summary>
        internal event EventHandler LeaveSearchCombo;
        /// <summary>
        /// Called on Instruction List changes
        /// </summary>
        internal InstructionChange InstructChg { get; set; }
        /// <summary>
        /// Called when exception occurs
        /// </summary>
        internal OnError ErrorRet { get; set; }
        /// <summary>
        /// Collection of Instructions to be displayed
        /// </summary>
        internal HashSet<InstructionDataList> InstructionList { get; set; }
        /// <summary>
        /// Name to preselect on the first fill after startup or a view switch; OnSelChange
        /// overwrites it with the name of each row the user selects.
        /// </summary>
        internal string SelectInstruction { get; set; }
        /// <summary>
        /// Is Pulse Instruction
        /// </summary>
        internal bool SelectInstPulse { get; set; }
        /// <summary>
        /// When at least 1 and not in tree mode, SetViewCurrentCellInfo shows the lowest-ID variant
        /// whose Operand equals this count.
        /// </summary>
        internal int SelectArgumentCount { get; set; }
        /// <summary>
        /// Last selection sent through InstructChg. It is a placeholder (ID 0, sign -1, empty name
        /// and title) when nothing usable is selected. OnViewStartEdit changes its Pulse in place
        /// before resending it.
        /// </summary>
        internal InstructionData GetInstructionData { private set; get; }
        /// <summary>
        /// Favorite instruction names; the context menu adds new names at the front. The favorites
        /// filter shows only names found here, and non-tree favorites show nothing when it is null
        /// or empty.
        /// </summary>
        public LinkedList<string> FavoriteList { get; set; }
        /// <summary>
        /// Maps a circuit symbol name to an image index in iconList (indices match the SetKeyName
        /// order in InitializeComponent). Several names share one icon, for example LD and AND both
        /// map to 1. The value is also stored in the SignID column and becomes
        /// InstructionData.CircuitSign. Names absent from the map fall back to the CMD entry, 6.
        /// </summary>
        private readonly Dictionary<string, int> m_SymbolID = new Dictionary<string, int> {
            { ViewCommon.CircuitSymbol.LD.ToString(), 1 },
            { ViewCommon.CircuitSymbol.LDI.ToString(), 2 },
            { ViewCommon.CircuitSymbol.AND.ToString(), 1 },
            { ViewCommon.CircuitSymbol.ANI.ToString(), 2 },
            { ViewCommon.CircuitSymbol.OR.ToString(), 3 },
            { ViewCommon.CircuitSymbol.ORI.ToString(), 4 },
            { ViewCommon.CircuitSymbol.OUT.ToString(), 5 },
            { ViewCommon.CircuitSymbol.OUTH.ToString(), 5 },
            { ViewCommon.CircuitSymbol.OUTHS.ToString(), 5 },
            { ViewCommon.CircuitSymbol.CMD.ToString(), 6 },
            { ViewCommon.CircuitSymbol.LDP.ToString(), 7 },
            { ViewCommon.CircuitSymbol.LDF.ToString(), 9 },
            { ViewCommon.CircuitSymbol.ANDP.ToString(), 7 },
            { ViewCommon.CircuitSymbol.ANDF.ToString(), 9 },
            { ViewCommon.CircuitSymbol.ORP.ToString(), 11 },
            { ViewCommon.CircuitSymbol.ORF.ToString(), 13 },
            { ViewCommon.CircuitSymbol.LDPI.ToString(), 8 },
            { ViewCommon.CircuitSymbol.LDFI.ToString(), 10 },
            { ViewCommon.CircuitSymbol.ANDPI.ToString(), 8 },
            { ViewCommon.CircuitSymbol.ANDFI.ToString(), 10 },
            { ViewCommon.CircuitSymbol.ORPI.ToString(), 12 },
            { ViewCommon.CircuitSymbol.ORFI.ToString(), 14 },
            { ViewCommon.CircuitSymbol.MEP.ToString(), 15 },
            { ViewCommon.CircuitSymbol.MEF.ToString(), 16 },
            { ViewCommon.CircuitSymbol.EGP.ToString(), 15 },
            { ViewCommon.CircuitSymbol.EGF.ToString(), 16 },
            {ViewCommon.CircuitSymbol.INV.ToString(), 17},
        };
        /// <summary>
        /// Search history, most recent first, capped at MaxCompletion; searchCombo's items are
        /// rebuilt from it after each search.
        /// </summary>
        private ArrayList m_searchData = new ArrayList();
        /// <summary>
        /// Upper-cased text of the last search run from the search button. When the same text is
        /// searched again, the search starts one row after the current selection, so repeated
        /// presses step through matches.
        /// </summary>
        private string m_searchKey = string.Empty;
        /// <summary>
        /// True until the first UpdateInstructionList after construction or a view switch. It makes
        /// that call lay out the view and preselect SelectInstruction. It also makes searchListView
        /// match list text exactly rather than by substring.
        /// </summary>
        private bool m_initialStartUp = true;
        /// <summary>
        /// Label of the last tree header row written by SetTreeNodeData. It must be reset to empty
        /// before a tree rebuild, or the first group could get no header.
        /// </summary>
        private string m_FilterName = string.Empty;
        /// <summary>
        /// Per-name cache of variants: instruction name to a map from InstructionID to title,
        /// filled by SetDataDetailView. Spin buttons, arrow keys and SelectedInstruction read it.
        /// UpdateInstructionList clears it before every rebuild.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> m_InstructionTitle = new Dictionary<string, Dictionary<int, string>>();

        /// <summary>
        /// Instruction Structure
        /// </summary>
        internal class InstructionData
        {
            /// <summary>
            /// ID of the variant shown in the row's ID cell; 0 in the empty placeholder.
            /// </summary>
            public int InstructionID { set; get; }
            /// <summary>
            /// The m_SymbolID value taken from the SignID column; -1 in the empty placeholder.
            /// </summary>
            public int CircuitSign { set; get; }
            public string InstructionName { set; get; }
            /// <summary>
            /// Read from the Pulse cell's boolean value; false when that cell holds no value.
            /// </summary>
            public bool Pulse  { set; get; }
            public string Title  { set; get; }

            public InstructionData(int InstructionID, int CircuitSign, string InstructionName, bool Pulse, string Title)
            {
                this.InstructionID = InstructionID;
                this.CircuitSign = CircuitSign;
                this.InstructionName = InstructionName;
                this.Pulse = Pulse;
                this.Title = Title;
            }
        }

        /// <summary>
        /// Pairs an instruction class ID with a detail class ID.
        /// </summary>
        private class InstructionFilter
        {
            public int InstructionClassID { set; get; }
            public int DetailClassID { set; get; }

            public InstructionFilter(int InstructionClassID, int DetailClassID)
            {
                this.InstructionClassID = InstructionClassID;
                this.DetailClassID = DetailClassID;
            }
        }

        /// <summary>
        /// Column order of instructionView. Each member's integer value is used directly as a grid
        /// column index, so the order has to agree with the column layout the grid loads from its
        /// ColumnInfo resource.
        /// </summary>
        private enum ViewCol
        {
            ID,
            SignID,
            Sign,
            Name,
            Pulse,
            Title,
            SpinPrev,
            SpinNext,
        }
        
        internal InstructionControl()
        {
            // The string table has to exist before InitializeSettingResource and the tooltip setup
            // below read captions from it.
            m_ResourceController = ResourceControllerFactory.Instance.Create();
            InitializeComponent();
            InitializeSettingResource();

            // Measured after InitializeComponent so the designer size is already applied.
            m_InstListViewWidth = this.instlistView.Width / 4;

            // Runs after InitializeComponent and sets the autocomplete source to the combo's own
            // items; autocomplete itself stays off.
            this.searchCombo.AutoCompleteMode = AutoCompleteMode.None;
            this.searchCombo.AutoCompleteSource = AutoCompleteSource.ListItems;

            // A no-op default so handlers can report errors before the host assigns its own
            // callback.
            ErrorRet = errorCode => { return; };
            // Replaces the grid's check glyphs with images from m_checkImageList, so toggleable
            // Pulse cells use the same artwork as the fixed-state styles.
            instructionView.Glyphs[GlyphEnum.Checked] = m_checkImageList.Images[m_checked];
            instructionView.Glyphs[GlyphEnum.Unchecked] = m_checkImageList.Images[m_unchecked];
            // The two fixed-state styles stack an image centered in the cell and accept any data
            // type. The fill methods put them on Pulse cells that cannot toggle, together with the
            // matching image, and make those rows read-only.
            var alwaysChecked = instructionView.Styles.Add(m_alwaysChecked);
            alwaysChecked.Display = DisplayEnum.Stack;
            alwaysChecked.ImageAlign = ImageAlignEnum.CenterCenter;
            alwaysChecked.DataType = typeof(object);

            var alwaysUnchecked = instructionView.Styles.Add(m_alwaysUnchecked);
            alwaysUnchecked.Display = DisplayEnum.Stack;
            alwaysUnchecked.ImageAlign = ImageAlignEnum.CenterCenter;
            alwaysUnchecked.DataType = typeof(object);

            // Tooltips for the three view-mode buttons.
            m_toolHint.SetToolTip(detailButton, m_ResourceController.GetString(GXW3StringID.IDS_2100313));
            m_toolHint.SetToolTip(simpleButton, m_ResourceController.GetString(GXW3StringID.IDS_2100311));
            m_toolHint.SetToolTip(treeButton, m_ResourceController.GetString(GXW3StringID.IDS_2100312));
        }

        private void InitializeSettingResource()
        {
            // Captions for the search button and the two favorites menu items come from the string
            // table.
            this.searchButton.Text = m_ResourceController.GetString(GXW3StringID.IDS_2000014);
            this.InsertItem.Text = m_ResourceController.GetString(GXW3StringID.IDS_2000015);
            this.DeleteItem.Text = m_ResourceController.GetString(GXW3StringID.IDS_2000016);
        }

        /// <summary>
        /// Initialise Filters
        /// </summary>
        /// <param name="filter">Instruction Class Name and Value</param>
        internal void InitializeInstructionFilter(List<KeyValuePair<string, int>> filter)
        {
            // Caller entries are appended first, then two entries with value -1 are added around
            // them. The entry at index 0 makes UpdateInstructionList show every instruction. The
            // entry at the end has the text that UpdateInstructionList and instMenuStrip_Opened
            // compare against to detect the favorites filter.
            this.m_filterDisp.AddRange(filter);
            this.m_filterDisp.Insert(0, new KeyValuePair<string, int>(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.IDS_2000071), -1));
            this.m_filterDisp.Add(new KeyValuePair<string, int>(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.IDS_2000091), -1));
            // With ValueMember set to Value, SelectedValue yields the int detail class ID that
            // SearchFilterInstruction and FilterQuery cast and compare against
            // InstructionDataList.DetailClass.
            this.instructionFilter.DataSource = this.m_filterDisp;
            this.instructionFilter.ValueMember = "Value";
            this.instructionFilter.DisplayMember = "Key";
            // Subscribed only after the data source and members are set, so the binding steps do
            // not run OnFilterChange.
            this.instructionFilter.SelectedIndexChanged += OnFilterChange;
            // Widens the drop-down to fit the widest caller-supplied label plus a vertical scroll
            // bar, and never narrows it. For example, a label 180 px wide with a 17 px scroll bar
            // gives at least 197. The two added entries are not measured.
            int max_width = this.instructionFilter.DropDownWidth;
            // A throwaway scroll bar whose only use is reading the default scroll bar width; the
            // using block disposes it.
            using (VScrollBar vscroll = new VScrollBar())
            {
                int scroll_width = vscroll.Width;
                foreach (var instFilter in filter)
                {
                    max_width = Math.Max(max_width, TextRenderer.MeasureText(instFilter.Key, this.instructionFilter.Font).Width + scroll_width);
                }
                this.instructionFilter.DropDownWidth = max_width;
            }
        }
        
        /// <summary>   
        /// 初期表示     
        /// </summary>
        private void InitialDispDetailView()
        {
            // Detail mode shows the grid and hides the icon list.
            this.instlistView.Visible = false;
            // Drops every data row and keeps the fixed header rows; UpdateInstructionList refills
            // afterwards.
            this.instructionView.Rows.Count = this.instructionView.Rows.Fixed;

            this.instructionView.Cols[(int)ViewCol.ID].Caption = string.Empty;
            this.instructionView.Cols[(int)ViewCol.ID].Caption = string.Empty;
            this.instructionView.Cols[(int)ViewCol.Sign].Caption = string.Empty;
            // Detail mode shows the Sign column with the symbol icon; tree mode hides it and draws
            // the icon in the Name cell instead.
            this.instructionView.Cols[(int)ViewCol.Sign].Visible = true;

            this.instructionView.Cols[(int)ViewCol.Name].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000126);
            this.instructionView.Cols[(int)ViewCol.Name].Width = detailColWidth;
            this.instructionView.Cols[(int)ViewCol.Name].TextAlignFixed = TextAlignEnum.CenterCenter;


            this.instructionView.Cols[(int)ViewCol.Pulse].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000127);
            this.instructionView.Cols[(int)ViewCol.Title].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000006);
            // Spin columns appear only in detail mode, the only layout that groups several
            // variants into one row.
            this.instructionView.Cols[(int)ViewCol.SpinPrev].Visible = true;
            this.instructionView.Cols[(int)ViewCol.SpinNext].Visible = true;
            // Undoes the header node that tree mode sets on row 0.
            this.instructionView.Rows[0].IsNode = false;
            this.instructionView.Visible = true;
            this.m_viewMode = InstructionEditDialogViewMode.DETAIL;
            // Detail fills go through SetDataDetailView, which groups variants per row and fills
            // the variant cache.
            this.m_setViewEventHandler = new SetViewDataEvent(this.SetDataDetailView);
        }

        private void InitialDispTreeView()
        {
            this.instlistView.Visible = false;
            this.instructionView.Rows.Count = this.instructionView.Rows.Fixed;

            this.instructionView.Cols[(int)ViewCol.ID].Caption = string.Empty;
            this.instructionView.Cols[(int)ViewCol.SignID].Caption = string.Empty;
            this.instructionView.Cols[(int)ViewCol.Sign].Caption = string.Empty;
            // In tree mode the symbol icon moves into the Name cell, so the separate Sign column
            // is hidden.
            this.instructionView.Cols[(int)ViewCol.Sign].Visible = false;

            this.instructionView.Cols[(int)ViewCol.Name].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000005);
            this.instructionView.Cols[(int)ViewCol.Name].Width = treeColWidth;
            this.instructionView.Cols[(int)ViewCol.Name].TextAlignFixed = TextAlignEnum.LeftCenter;

            this.instructionView.Cols[(int)ViewCol.Pulse].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000127);
            this.instructionView.Cols[(int)ViewCol.Title].Caption = m_ResourceController.GetString(GXW3StringID.IDS_2000006);
            this.instructionView.Cols[(int)ViewCol.SpinPrev].Visible = false;
            this.instructionView.Cols[(int)ViewCol.SpinNext].Visible = false;
            // The tree outline is drawn in the Name column, where header rows (level 1) and
            // instruction rows (level 2) are indented.
            this.instructionView.Tree.Column = (int)ViewCol.Name;
            this.instructionView.Tree.Style = TreeStyleFlags.Simple;
            // Merging is limited to node rows, so header labels can span their row.
            this.instructionView.AllowMerging = AllowMergingEnum.Nodes;
            // Row 0 becomes a node, which tree mode needs and detail mode resets.
            this.instructionView.Rows[0].IsNode = true;
            this.instructionView.ExtendLastCol = true;
            this.instructionView.Visible = true;
            // No fill delegate is set here because ShowALLInstruction, ShowFilterInstruction and
            // ShowFavoriteInstruction call SetDataTreeView directly in tree mode.
            this.m_viewMode = InstructionEditDialogViewMode.TREE;

            // Keeps the toggle buttons in step when tree mode is entered through
            // InitInstructionList rather than a button click.
            this.detailButton.Checked = false;
            this.treeButton.Checked = true;
        }

        private void InitialDispSimpleView()
        {
            // The grid is hidden but still filled, because SetDataSimpleView also calls
            // SetDataDetailView. List searches and selections then resolve to grid rows.
            this.instructionView.Visible = false;
            // Clear removes both the items and the columns, so a single column of width
            // m_InstListViewWidth is added again each time.
            this.instlistView.Clear();
            this.instlistView.View = System.Windows.Forms.View.SmallIcon;
            this.instlistView.Visible = true;
            this.m_viewMode = InstructionEditDialogViewMode.SIMPLE;
            this.m_setViewEventHandler = new SetViewDataEvent(this.SetDataSimpleView);

            this.detailButton.Checked = false;
            this.simpleButton.Checked = true;

            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Width = this.m_InstListViewWidth;
            this.instlistView.Columns.Add(columnHeader);
        }

        /// <summary>
        /// List of Instructions to be displayed
        /// </summary>
        internal void UpdateInstructionList()
        {
            // Redrawing is off and RowColChange is detached while rows are rebuilt, so filling
            // cells does not run OnSelChange against half-built rows.
            this.instructionView.Redraw = false;
            this.instructionView.RowColChange -= OnSelChange;
            this.instructionView.Rows.Count = this.instructionView.Rows.Fixed;
            this.instlistView.Clear();
            // SetDataDetailView adds cache entries with Dictionary.Add, so the cache has to start
            // empty on each rebuild.
            this.m_InstructionTitle.Clear();

            // Lays out the current mode only on a first pass; later refreshes keep the existing
            // layout.
            InitInstructionList();

            // Restores the name-and-title predicates in case a tree-mode ID search was
            // interrupted.
            this.m_CheckUndefinedEventHandler = new CheckUndefinedViewRow(this.CheckUndefinedInstruction);
            this.m_CheckMatchdataEventHandler = new CheckMatchdataViewRow(this.CheckMatchdataInstruction);

            // Preconditions: InstructionList must be non-null and non-empty, and InstructChg must
            // be set. When this throws, the grid is already cleared, redraw is still off and
            // RowColChange is still detached.
            if (null == InstructionList || null == InstructChg || 1 > InstructionList.Count)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Filter index 0 shows everything. A selected text equal to the favorites string shows
            // favorites. Any other positive index filters by the selected detail class. With no
            // selection (index -1), no rows are added.
            if (0 == instructionFilter.SelectedIndex)
            {
                this.ShowALLInstruction();
            }
            else if (0 == instructionFilter.Text.CompareTo(m_ResourceController.GetString(GXW3StringID.IDS_2000091)))
            {
                this.ShowFavoriteInstruction();
            }
            else if (0 < instructionFilter.SelectedIndex)
            {
                this.ShowFilterInstruction();
            }
            // Selection events come back only after all rows are in place.
            this.instructionView.RowColChange += OnSelChange;
            this.instructionView.Redraw = true;

            // On a first pass it selects the instruction named by SelectInstruction. Simple mode
            // searches the list using the pulse form when SelectInstPulse is set. Other modes
            // search the grid for an exact upper-case name match, because m_initialStartUp is
            // still true when passed as instOnly.
            if (true == this.m_initialStartUp)
            {
                if (InstructionEditDialogViewMode.SIMPLE == this.m_viewMode)
                {
                    this.searchListView(this.GetPulseStringBySelectInstruction(this.SelectInstruction));
                }
                else
                {
                    this.searchData(this.SelectInstruction, m_initialStartUp, false);
                }
                this.m_initialStartUp = false;
            }
        }

        private string GetPulseStringBySelectInstruction(string instructName)
        {
            // Works on a copy, so SelectInstruction keeps the base name.
            // EditorCommon.ConvInstructionPulseAdd turns it into the pulse form only when
            // SelectInstPulse is true.
            string tmpInstName = instructName;
            EditorCommon.ConvInstructionPulseAdd(this.SelectInstPulse, ref tmpInstName);

            return tmpInstName;
        }

        private void InitInstructionList()
        {
            if (m_initialStartUp)
            {
                // Any unknown mode falls back to detail layout.
                switch (m_viewMode)
                {
                    case InstructionEditDialogViewMode.DETAIL:
                        this.InitialDispDetailView();
                        break;
                    case InstructionEditDialogViewMode.TREE:
                        this.InitialDispTreeView();
                        break;
                    case InstructionEditDialogViewMode.SIMPLE:
                        this.InitialDispSimpleView();
                        break;
                    default:
                        this.InitialDispDetailView();
                        break;
                }
            }
        }

        private void ShowALLInstruction()
        {
            switch (m_viewMode)
            {
                // Detail mode fills through the delegate and then resizes the Title column to the
                // remaining width. Tree mode builds every entry as its own row. Simple mode
                // batches list updates with BeginUpdate and EndUpdate while the delegate also
                // fills the hidden grid.
                case InstructionEditDialogViewMode.DETAIL:
                    this.SearchALLInstruction();
                    this.OnViewResize(this.instructionView, new EventArgs());
                    break;
                case InstructionEditDialogViewMode.TREE:
                    this.SetDataTreeView(false, false);
                    break;
                case InstructionEditDialogViewMode.SIMPLE:
                    this.instlistView.BeginUpdate();
                    this.SearchALLInstruction();
                    this.instlistView.EndUpdate();
                    break;
                default:
                    break;
            }
        }

        private void ShowFilterInstruction()
        {
            switch (m_viewMode)
            {
                // Same dispatch as ShowALLInstruction, with rows limited to the detail class
                // selected in instructionFilter.
                case InstructionEditDialogViewMode.DETAIL:
                    this.SearchFilterInstruction();
                    this.OnViewResize(this.instructionView, new EventArgs());
                    break;
                case InstructionEditDialogViewMode.TREE:
                    this.SetDataTreeView(true, false);
                    break;
                case InstructionEditDialogViewMode.SIMPLE:
                    this.instlistView.BeginUpdate();
                    this.SearchFilterInstruction();
                    this.instlistView.EndUpdate();
                    break;
                default:
                    break;
            }
        }

        private void ShowFavoriteInstruction()
        {
            // Tree mode keeps the outline and limits entries to favorites. Other modes go through
            // SearchFavoriteInstruction, which uses the fill delegate, so simple mode is covered
            // as well, without list batching or a Title resize.
            if (InstructionEditDialogViewMode.TREE == m_viewMode)
            {
                this.SetDataTreeView(false, true);
            }
            else
            {
                this.SearchFavoriteInstruction();
            }
        }

        /// <summary>
        /// 直前に入力された命令を命令名からIDに変換する
        /// </summary>
        /// <param name="intsructID">命令ID</param>
        internal void SelectedInstruction(int intsructID)
        {
            // Shows the variant whose ID was entered last. In detail mode it looks up the selected
            // row's name in the variant cache and, if that ID is cached, writes its ID and title
            // into the row. In tree mode each row is one variant, so it searches all data rows for
            // an ID cell equal to the given ID. Simple mode does nothing.
            switch (m_viewMode)
            {
                case InstructionEditDialogViewMode.DETAIL:
                    {
                        var selectObject = this.instructionView[this.instructionView.RowSel, (int)ViewCol.Name] as string;
                        // Only names already in the cache can switch variants; a row whose ID is
                        // not among its cached variants stays unchanged.
                        if (0 < m_InstructionTitle.Count() && m_InstructionTitle.ContainsKey(selectObject))
                        {
                            foreach (var detailItem in m_InstructionTitle[selectObject])
                            {
                                if (intsructID == detailItem.Key)
                                {
                                    this.instructionView[this.instructionView.RowSel, (int)ViewCol.ID] = detailItem.Key;
                                    this.instructionView[this.instructionView.RowSel, (int)ViewCol.Title] = detailItem.Value;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case InstructionEditDialogViewMode.TREE:
                    // Redrawing and selection events are suspended so the search can move the
                    // selection without notifying the host.
                    this.instructionView.Redraw = false;
                    this.instructionView.RowColChange -= OnSelChange;

                    // The ID-based predicates skip header rows (no ID) and match on exact ID text;
                    // they are swapped back right after the search.
                    this.m_CheckUndefinedEventHandler = new CheckUndefinedViewRow(this.CheckUndefinedInstructionID);
                    this.m_CheckMatchdataEventHandler = new CheckMatchdataViewRow(this.CheckMatchdataInstructionID);
                    // Searches from the first data row to the last grid row in one pass; instOnly
                    // is false, so the swapped predicates decide each row.
                    this.searchData(intsructID.ToString(), false, (int)this.instructionView.Rows.Fixed, this.instructionView.Rows.Count - 1, false);
                    this.RedrawTreeView();
                    this.m_CheckUndefinedEventHandler = new CheckUndefinedViewRow(this.CheckUndefinedInstruction);
                    this.m_CheckMatchdataEventHandler = new CheckMatchdataViewRow(this.CheckMatchdataInstruction);

                    this.instructionView.RowColChange += OnSelChange;
                    this.instructionView.Redraw = true;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 命令一覧の作成
        /// </summary>
        private void SearchALLInstruction()
        {
            // Orders entries by name, then groups them by name and pulse flag, so each distinct
            // pair becomes one row. For example, LD with IDs 1 and 5 plus MOV with ID 2, none
            // pulse-capable, gives two rows, LD and MOV. LD's IDs 1 and 5 both land in the variant
            // cache.
            var instGroupList = this.InstructionList
                .Cast<InstructionDataList>()
                .OrderBy(inst => inst.InstructionName)
                .GroupBy(inst => new { inst.InstructionName, inst.Pulse })
                .Select(instgroup => new { instgroup.Key, instgroup });

            // The grid is sized to the group count before filling; Count() runs the query once
            // here and foreach runs it again.
            this.instructionView.Rows.Count = instGroupList.Count() + this.instructionView.Rows.Fixed;
            // Row is incremented before each call, so groups fill rows 1, 2 and so on, which lines
            // up with the data rows when the grid has one fixed row.
            int Row = 0;
            foreach (var instGroups in instGroupList)
            {
                Row++;
                this.m_setViewEventHandler(ref Row, instGroups.instgroup.Key.InstructionName, instGroups.instgroup.Key.Pulse, false);
            }
        }

        /// <summary>
        /// フィルタ指定に従って命令一覧を作成する
        /// </summary>
        private void SearchFilterInstruction()
        {
            // SelectedValue carries the detail class ID from the bound filter entry; the query
            // keeps only entries of that class before grouping as in SearchALLInstruction.
            int detailClassID = (int)this.instructionFilter.SelectedValue;
            var instGroupList = this.InstructionList
                .Cast<InstructionDataList>()
                .Where(inst => inst.DetailClass == detailClassID)
                .OrderBy(inst => inst.InstructionName)
                .GroupBy(inst => new { inst.InstructionName, inst.Pulse })
                .Select(instgroup => new { instgroup.Key, instgroup });

            this.instructionView.Rows.Count = instGroupList.Count() + this.instructionView.Rows.Fixed;
            int Row = 0;
            foreach (var instGroups in instGroupList)
            {
                Row++;
                // withFilter is true so SetDataDetailView also limits each row's cached variants
                // to the selected class.
                this.m_setViewEventHandler(ref Row, instGroups.instgroup.Key.InstructionName, instGroups.instgroup.Key.Pulse, true);
            }
        }

        /// <summary>
        /// お気に入り命令一覧を作成する
        /// </summary>
        private void SearchFavoriteInstruction()
        {
            // Does nothing when there are no favorites, leaving only the fixed rows
            // UpdateInstructionList kept.
            if (null != FavoriteList && 0 < FavoriteList.Count())
            {
                // The grid is sized from the number of favorite names, while rows are written per
                // name-and-pulse group of matching entries.
                this.instructionView.Rows.Count = FavoriteList.Count() + this.instructionView.Rows.Fixed;
                int Row = 0;
                foreach (var instGroups in this.InstructionList
                    .Cast<InstructionDataList>()
                    .Where(inst => this.FavoriteQuery(inst, true))
                    .OrderBy(inst => inst.InstructionName)
                    .GroupBy(inst => new { inst.InstructionName, inst.Pulse })
                    .Select(instgroup => new { instgroup.Key, instgroup }))
                {
                    Row++;
                    this.m_setViewEventHandler(ref Row, instGroups.instgroup.Key.InstructionName, instGroups.instgroup.Key.Pulse, false);
                }
            }
        }

        /// <summary>
        /// 命令名を表示する
        /// </summary>
        private void SetDataDetailView(ref int row, string instName, bool instPulse, bool withFilter)
        {
            // Writes one grouped row. The name goes to the Name cell, and the Pulse cell gets one
            // of three states. The symbol icon and its ID go to Sign and SignID. Every matching
            // variant is cached and the lowest ID becomes the row's visible ID and title.
            instructionView.SetData(row, (int)ViewCol.Name, instName);
            // Arrow
            bool isSetArrow = instName.Length > 3 && instName.Substring(1, 2).Equals("P.");
            // A pulse-capable group gets a real checkbox that starts unchecked. A name whose
            // second and third characters are "P." (for example a name shaped like xP.yy) gets the
            // fixed checked image. Everything else gets the fixed unchecked image. Rows in either
            // fixed state are not editable.
            if (instPulse)
            {
                this.instructionView.SetCellCheck(row, (int)ViewCol.Pulse, CheckEnum.Unchecked);
            }
            else if (isSetArrow)
            {
                this.instructionView.SetCellStyle(row, (int)ViewCol.Pulse, instructionView.Styles[m_alwaysChecked]);
                this.instructionView.SetCellImage(row, (int)ViewCol.Pulse, m_checkImageList.Images[m_alwaysChecked]);
                this.instructionView.Rows[row].AllowEditing = false;
            }
            else
            {
                this.instructionView.SetCellStyle(row, (int)ViewCol.Pulse, instructionView.Styles[m_alwaysUnchecked]);
                this.instructionView.SetCellImage(row, (int)ViewCol.Pulse, m_checkImageList.Images[m_alwaysUnchecked]);
                this.instructionView.Rows[row].AllowEditing = false;
            }
            // Sign 
            if (m_SymbolID.ContainsKey(instName))
            {
                this.instructionView.SetCellImage(row, (int)ViewCol.Sign, this.iconList.Images[m_SymbolID[instName]]);
                this.instructionView.SetData(row, (int)ViewCol.SignID, m_SymbolID[instName]);
            }
            else
            {
                this.instructionView.SetData(row, (int)ViewCol.SignID, m_SymbolID[cmdSymbol]);
            }

            // Only the first variant in ascending ID order is shown in the row; all variants go
            // into the cache for stepping.
            bool setHideTitle = false;
            // FilterQuery keeps entries with exactly this name and, when withFilter is set, the
            // selected detail class; ordering by ID keeps the cache's insertion order ascending.
            foreach (var instInfo in InstructionList.Cast<InstructionDataList>()
                .Where(inst => this.FilterQuery(inst, instName, withFilter))
                .OrderBy(inst => inst.InstructionID))
            {
                // Title
                if (this.m_InstructionTitle.ContainsKey(instName))
                {
                    // Upper Limit.No check.
                    this.m_InstructionTitle[instName].Add(instInfo.InstructionID, instInfo.InstructionTitle);
                }
                else
                {
                    Dictionary<int, string> titleList = new Dictionary<int, string>();
                    titleList.Add(instInfo.InstructionID, instInfo.InstructionTitle);
                    this.m_InstructionTitle.Add(instName, titleList);
                }

                if (!setHideTitle)
                {
                    this.instructionView.SetData(row, (int)ViewCol.Title, instInfo.InstructionTitle);
                    this.instructionView.SetData(row, (int)ViewCol.ID, instInfo.InstructionID);
                    setHideTitle = true;
                }

                // Spin Button
                this.SetSpinButton(row, instName);
            }
        }
        
        /// <summary>
        /// Spin Button
        /// </summary>
        private void SetSpinButton(int row, string instName)
        {
            // Counts the cached variants for the name. More than one enables both spin images,
            // otherwise both are disabled. The count is stored in both spin cells, where
            // OnMouseDown reads it to ignore clicks on rows with one variant or none. For example,
            // three variants give enabled images and the value 3.
            int titleCount = 0;
            if (this.m_InstructionTitle.ContainsKey(instName))
            {
                var titleList = this.m_InstructionTitle[instName];
                if (null != titleList)
                {
                    titleCount = titleList.Count();
                }
            }

            var spinPrevImage = (Image)null;
            var spinNextImage = (Image)null;
            if (1 < titleCount)
            {
                spinPrevImage = spinIconList.Images[m_spinPrevEnableIndex];
                spinNextImage = spinIconList.Images[m_spinNextEnableIndex];
            }
            else
            {
                spinPrevImage = spinIconList.Images[m_spinPrevDisableIndex];
                spinNextImage = spinIconList.Images[m_spinNextDisableIndex];
            }
            this.instructionView.SetCellImage(row, (int)ViewCol.SpinPrev, spinPrevImage);
            this.instructionView.SetCellImage(row, (int)ViewCol.SpinNext, spinNextImage);

            this.instructionView.SetData(row, (int)ViewCol.SpinPrev, titleCount);
            this.instructionView.SetData(row, (int)ViewCol.SpinNext, titleCount);
        }

        #region "DispTree"
        /// <summary>
        /// Unlike the grouped modes, every matching entry gets its own row, ordered by instruction
        /// class, detail class and name. A header row is inserted whenever the detail-class label
        /// changes. For example, classes with 3 and 2 entries start as 5 data rows, and the two
        /// headers each append a row, giving rows 1 to 7.
        /// </summary>
        private void SetDataTreeView(bool withFilter, bool withFavorite)
        {
            var instGroupList = InstructionList.Cast<InstructionDataList>()
                .Where(inst => FilterQuery(inst, String.Empty, withFilter) && FavoriteQuery(inst, withFavorite))
                .OrderBy(inst => inst.InstructionClass)
                .ThenBy(inst => inst.DetailClass)
                .ThenBy(inst => inst.InstructionName);

            // Sized for entries only; SetTreeNodeData appends one row for each header it inserts.
            instructionView.Rows.Count = instructionView.Rows.Fixed + instGroupList.Count();

            int Row = 0;
            string nodeLabel = null;
            foreach (var insts in instGroupList)
            {
                // Same "P." test on the second and third characters as in SetDataDetailView,
                // deciding the fixed checked image for non-pulse entries.
                var isPulse = insts.InstructionName.Length > 3 && insts.InstructionName.Substring(1, 2).Equals("P.");

                Row++;

                // The header label is the first filter entry whose value equals the entry's detail
                // class. An entry with no matching label gets no header of its own and stays under
                // the previous one.
                foreach (var label in m_filterDisp)
                {
                    if (insts.DetailClass == label.Value)
                    {
                        nodeLabel = label.Key;
                        // May write a header into the current row and advance Row, so the entry
                        // lands on the next row.
                        SetTreeNodeData(ref Row, nodeLabel);
                        break;
                    }
                }

                // Instruction Name
                this.instructionView.Rows[Row].Node.Level = 2;
                // The row's node level is set to 2 just before this, indenting instructions under
                // their level-1 header.
                this.instructionView.SetData(Row, (int)ViewCol.Name, insts.InstructionName);
                // Pulse
                if (insts.Pulse)
                {
                    this.instructionView.SetCellCheck(Row, (int)ViewCol.Pulse, CheckEnum.Unchecked);
                }
                else if (isPulse)
                {
                    this.instructionView.SetCellStyle(Row, (int)ViewCol.Pulse, instructionView.Styles[m_alwaysChecked]);
                    this.instructionView.SetCellImage(Row, (int)ViewCol.Pulse, m_checkImageList.Images[m_alwaysChecked]);
                    this.instructionView.Rows[Row].AllowEditing = false;
                }
                else
                {
                    this.instructionView.SetCellStyle(Row, (int)ViewCol.Pulse, instructionView.Styles[m_alwaysUnchecked]);
                    this.instructionView.SetCellImage(Row, (int)ViewCol.Pulse, m_checkImageList.Images[m_alwaysUnchecked]);
                    this.instructionView.Rows[Row].AllowEditing = false;
                }

                // Sign 
                if (m_SymbolID.ContainsKey(insts.InstructionName))
                {
                    // Tree mode draws the symbol icon in the Name cell because the Sign column is
                    // hidden. Unknown names get the blank image at index 0 and the CMD sign ID.
                    this.instructionView.SetCellImage(Row, (int)ViewCol.Name, this.iconList.Images[m_SymbolID[insts.InstructionName]]);
                    this.instructionView.SetData(Row, (int)ViewCol.SignID , m_SymbolID[insts.InstructionName]);
                }
                else
                {
                    this.instructionView.SetCellImage(Row, (int)ViewCol.Name, this.iconList.Images[0]);
                    this.instructionView.SetData(Row, (int)ViewCol.SignID, m_SymbolID[cmdSymbol]);
                }
               
                            
                // Each tree row carries its own ID and title, so no variant stepping is needed in
                // this layout.
                this.instructionView.SetData(Row, (int)ViewCol.Title, insts.InstructionTitle);
                this.instructionView.SetData(Row, (int)ViewCol.ID, insts.InstructionID);
            }
        }

        private void RedrawTreeView()
        {
            // Only stores the selected row while in tree mode; it does no drawing.
            if (InstructionEditDialogViewMode.TREE == m_viewMode)
            {
                m_LastSelectedRow = this.instructionView.RowSel;
            }
        }

        private void SetTreeNodeData(ref int Row, string nodeData)
        {
            // Writes a header only when the label differs from the previous one. The header is a
            // level-1 node in the current row. A blank row is appended at the end so the pre-sized
            // grid still has room, and Row advances for the caller.
            if (m_FilterName != nodeData)
            {
                instructionView.Rows[Row].IsNode = true;
                instructionView.Rows[Row].Node.Level = 1;
                instructionView.SetData(Row, (int)ViewCol.Name, nodeData);
                instructionView.Rows.Add();
                ++Row;
                m_FilterName = nodeData;
            }
        }
        #endregion

        private void SetDataSimpleView(ref int Row, string instName, bool instPulse, bool withFilter)
        {
            // Adds one list item for the base name, with its symbol icon when the name is known.
            ListViewItem listItem = new ListViewItem(instName);
            if (m_SymbolID.ContainsKey(instName))
            {
                listItem.ImageIndex = m_SymbolID[instName];
            }
            this.instlistView.Items.Add(listItem);

            // A pulse-capable group also gets a second item showing the pulse form from
            // EditorCommon.ConvInstructionPulseAdd, tagged with the pulseString subitem. One grid
            // row therefore backs two list items.
            if (instPulse)
            {
                string pulseInstName = instName;
                EditorCommon.ConvInstructionPulseAdd(instPulse, ref pulseInstName);
                ListViewItem pulseItem = new ListViewItem(pulseInstName);
                pulseItem.SubItems.Add(pulseString);
                this.instlistView.Items.Add(pulseItem);
            }

            // Also fills the hidden grid row, so list searches and selections can be resolved to
            // grid rows and sent through OnSelChange.
            this.SetDataDetailView(ref Row, instName, instPulse, withFilter);
        }

        private bool FilterQuery(InstructionDataList inst, string instName, bool withFilter)
        {
            // An empty name means no name restriction; tree mode passes an empty string to take
            // every name.
            if (!string.IsNullOrEmpty(instName) && inst.InstructionName != instName)
            {
                return false;
            }

            // With the filter on, the entry must belong to the detail class selected in
            // instructionFilter.
            if (withFilter)
            {
                int detailClassID = (int)this.instructionFilter.SelectedValue;
                if (inst.DetailClass != detailClassID)
                {
                    return false;
                }
            }
            return true;
        }

        private bool FavoriteQuery(InstructionDataList inst, bool withFavorite)
        {
            // With favorites off every entry passes; with them on, FavoriteList must not be null,
            // because it is enumerated directly.
            if (!withFavorite)
            {
                return true;
            }

            foreach (var favorite in FavoriteList)
            {
                if (inst.InstructionName == favorite)
                {
                    return true;
                }
            }
            return false;
        }

        private void OnSelChange(object sender, EventArgs e)
        {
            try
            {
                // Returns without notifying when no column is selected, no handler is set, or the
                // grid has no data rows.
                if ((0 > this.instructionView.ColSel) ||
                    (null == this.InstructChg) ||
                    (this.instructionView.Rows.Fixed == this.instructionView.Rows.Count))
                {
                    return;
                }

                int row = this.instructionView.RowSel;
                // A row without an ID, such as a tree header, sends the empty placeholder and
                // leaves SelectInstruction unchanged.
                if ((null == this.instructionView[row, (int)ViewCol.ID]) ||
                    string.IsNullOrEmpty(this.instructionView[row, (int)ViewCol.ID].ToString()))
                {
                    this.GetInstructionData = new InstructionData(0, -1, string.Empty, false, string.Empty);
                }
                else
                {
                    // Fixed-state Pulse cells hold no value and count as not pulse; checkbox cells
                    // hold a bool.
                    bool pulse = false;
                    if (null != this.instructionView[row, (int)ViewCol.Pulse])
                    {
                        pulse = (bool)this.instructionView[row, (int)ViewCol.Pulse];
                    }
                    this.GetInstructionData = new InstructionData(
                        (int)this.instructionView[row, (int)ViewCol.ID],
                        (int)this.instructionView[row, (int)ViewCol.SignID],
                        (string)this.instructionView[row, (int)ViewCol.Name],
                        pulse,
                        (string)this.instructionView[row, (int)ViewCol.Title]);
                    // Remembered so a later rebuild or view switch can reselect this instruction
                    // and its pulse state.
                    this.SelectInstruction = this.GetInstructionData.InstructionName;
                    this.SelectInstPulse = this.GetInstructionData.Pulse;
                }
                this.RedrawTreeView();
                this.InstructChg(this.GetInstructionData);
            }
            catch
            {
                // Any failure in reading or casting the row, or in the host callback, is reported
                // as a programming error.
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        
        #region "SpinButton"
        private void OnViewStartEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Reacts only to edits starting on a data row's Pulse cell. The check state read
                // here is the state before the edit, so a checked cell means pulse is being turned
                // off.
                if ((this.instructionView.Rows.Fixed - 1 < e.Row) && (int)ViewCol.Pulse == e.Col)
                {
                    if (null == this.instructionView[e.Row, (int)ViewCol.Pulse])
                    {
                        // Cells without a value are the fixed-state ones, so editing them is
                        // cancelled.
                        e.Cancel = true;
                        return;
                    }

                    if (CheckEnum.Checked == this.instructionView.GetCellCheck(e.Row, (int)ViewCol.Pulse))
                    {
                        this.GetInstructionData.Pulse = false;
                        // Pulse Off
                        this.SelectInstPulse = false;
                    }
                    else
                    {
                        this.GetInstructionData.Pulse = true;
                        // Pulse On
                        this.SelectInstPulse = true;
                    }
                    // Resends the existing selection object with its Pulse flag changed.
                    this.InstructChg(this.GetInstructionData);
                }
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// マウスダウンイベントハンドラー
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                C1FlexGrid view = sender as C1FlexGrid;
                // Only clicks whose selected column is one of the spin columns are handled.
                if (((int)ViewCol.SpinPrev != view.ColSel) &&
                    ((int)ViewCol.SpinNext != view.ColSel))
                {
                    return;
                }
                int instructCount = 0;
                var value = view[view.RowSel, view.ColSel];
                // Spin cells hold the variant count set by SetSpinButton; with one variant or none
                // there is nothing to step through.
                if (null != value && Int32.TryParse(value.ToString(), out instructCount) && instructCount <= 1)
                {
                    return;
                }

                // The current variant ID comes from the row; -1 means a header row or a missing or
                // non-numeric ID.
                var instructID = CheckSwitchDescription(view);
                if (-1 == instructID)
                {
                    return;
                }
                // The selection is resent only when a switch ran.
                if (this.SwitchingDescription(view, instructID, view.ColSel))
                {
                    this.OnSelChange(view, new EventArgs());
                }
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// キーダウンイベントハンドラ
        /// </summary>
        private void OnViewKeyDown(object sender, KeyEventArgs e)
        {
            // Any modifier key leaves the default grid handling in place.
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Space:
                    {
                        // Space moves the selection to the Name column, toggles a checkbox Pulse
                        // cell, and resends the selection. Fixed-state rows only get the resend
                        // skipped, and the key is consumed either way.
                        int row = this.instructionView.RowSel;
                        this.instructionView.Select(row, (int)ViewCol.Name);

                        if (null != this.instructionView[row, (int)ViewCol.Pulse])
                        {
                            if (CheckEnum.Unchecked == this.instructionView.GetCellCheck(row, (int)ViewCol.Pulse))
                            {
                                this.instructionView.SetCellCheck(row, (int)ViewCol.Pulse, CheckEnum.Checked);
                            }
                            else if (CheckEnum.Checked == this.instructionView.GetCellCheck(row, (int)ViewCol.Pulse))
                            {
                                this.instructionView.SetCellCheck(row, (int)ViewCol.Pulse, CheckEnum.Unchecked);
                            }
                            this.OnSelChange(this.instructionView, new EventArgs());
                        }
                        e.Handled = true;
                    }
                    break;
                case Keys.Left://left
                case Keys.Right://right
                    {
                        // Left and Right step to the previous or next variant like the spin
                        // columns. The key is consumed only when the row has a usable ID;
                        // otherwise the grid's default navigation applies.
                        var flexGrid = sender as C1FlexGrid;
                        var instructID = CheckSwitchDescription(flexGrid);
                        if (-1 == instructID)
                        {
                            return;
                        }
                        e.Handled = true;

                        int flexCol = (int)ViewCol.SpinPrev;
                        if (Keys.Right == e.KeyCode)
                        {
                            flexCol = (int)ViewCol.SpinNext;
                        }
                        if (this.SwitchingDescription(flexGrid, instructID, flexCol))
                        {
                            this.OnSelChange(flexGrid, new EventArgs());
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private int CheckSwitchDescription(C1FlexGrid view)
        {
            // Returns -1 for the header row, a row without ID or Name, or an ID that does not
            // parse as an integer; otherwise the row's current variant ID.
            if (((view.Rows.Fixed - 1) >= view.RowSel) ||
                (null == view[view.RowSel, (int)ViewCol.ID]) ||
                (null == view[view.RowSel, (int)ViewCol.Name]))
            {
                return -1;
            }

            var objItemCnit = view[view.RowSel, (int)ViewCol.ID];
            int currentHead;
            if (!Int32.TryParse(objItemCnit.ToString(), out currentHead))
            {
                return -1;
            }
            return currentHead;
        }

        private bool SwitchingDescription(C1FlexGrid view, int instructID, int viewCol)
        {
            var result = false;
            // Any column other than SpinPrev steps forward.
            if ((int)ViewCol.SpinPrev == viewCol)
            {
                result = this.PrevSwitchingDescription(view, instructID);
            }
            else
            {
                result = this.NextSwitchingDescription(view, instructID);
            }

            return result;
        }

        private bool PrevSwitchingDescription(C1FlexGrid view, int instructID)
        {
            bool chengeinst = false;
            var selectObject = view[view.RowSel, (int)ViewCol.Name] as string;
            // With fewer than two cached variants there is nothing to switch to, so it returns
            // false and the row stays as is.
            if ((false == this.m_InstructionTitle.ContainsKey(selectObject)) ||
                (1 >= this.m_InstructionTitle[selectObject].Count()))
            {
                return false;
            }

            // Walks IDs from largest to smallest and takes the first one below the current ID,
            // wrapping to the largest when none is smaller. With cached IDs 3, 7 and 12: from 12
            // it moves to 7, and from 3 it wraps to 12.
            var sortedTitle = this.m_InstructionTitle[selectObject].OrderByDescending(title => title.Key);
            foreach (var detailItem in sortedTitle)
            {
                if (instructID > detailItem.Key)
                {
                    view[view.RowSel, (int)ViewCol.ID] = detailItem.Key;
                    view[view.RowSel, (int)ViewCol.Title] = detailItem.Value;
                    chengeinst = true;
                    break;
                }
            }

            if(false == chengeinst)
            {
                foreach (var detailItem in sortedTitle)
                {
                    view[view.RowSel, (int)ViewCol.ID] = detailItem.Key;
                    view[view.RowSel, (int)ViewCol.Title] = detailItem.Value;
                    break;
                }
            }
            // Reports true whenever a step was taken, including a wrap.
            return true;
        }

        private bool NextSwitchingDescription(C1FlexGrid view, int instructID)
        {
            bool chengeinst = false;
            var selectObject = view[view.RowSel, (int)ViewCol.Name] as string;
            // Same guard as PrevSwitchingDescription: fewer than two cached variants means no
            // switch and false.
            if ((false == this.m_InstructionTitle.ContainsKey(selectObject)) ||
                (1 >= this.m_InstructionTitle[selectObject].Count()))
            {
                return false;
            }

            // Walks the cache in its enumeration order, which is the ascending ID order
            // SetDataDetailView adds entries in. It takes the first ID above the current one and
            // otherwise wraps to the first entry. With IDs 3, 7 and 12: from 3 it moves to 7, and
            // from 12 it wraps to 3.
            foreach (var detailItem in this.m_InstructionTitle[selectObject])
            {
                if (instructID < detailItem.Key)
                {
                    view[view.RowSel, (int)ViewCol.ID] = detailItem.Key;
                    view[view.RowSel, (int)ViewCol.Title] = detailItem.Value;
                    chengeinst = true;
                    break;
                }
            }

            if (false == chengeinst)
            {
                foreach (var detailItem in this.m_InstructionTitle[selectObject])
                {
                    view[view.RowSel, (int)ViewCol.ID] = detailItem.Key;
                    view[view.RowSel, (int)ViewCol.Title] = detailItem.Value;
                    break;
                }
            }
            return true;
        }
        #endregion
        #region "Search"
        /// <summary>
        /// 検索キー入力時のイベントハンドラを行う
        /// </summary>
        private void SearchKeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the search combo runs the same search as the button.
            if ('\r' == e.KeyChar)
            {
                this.OnSearchButton(this.searchButton, new EventArgs());
            }
        }

        /// <summary>
        ///　検索Enterイベントハンドラ
        /// </summary>
        private void OnEnterSearchCombo(object sender, EventArgs eventArgs)
        {
            // Relays focus entering the search combo to the host's EnterSearchCombo subscribers,
            // if any.
            if (EnterSearchCombo != null)
            {
                EnterSearchCombo(sender, eventArgs);
            }
        }

        /// <summary>
        /// 検索Leaveイベントハンドラ
        /// </summary>
        private void OnLeaveSearchCombo(object sender, EventArgs eventArgs)
        {
            // Relays focus leaving the search combo to the host's LeaveSearchCombo subscribers, if
            // any.
            if (LeaveSearchCombo != null)
            {
                LeaveSearchCombo(sender, eventArgs);
            }
        }

        /// <summary>
        /// 検索ボタンを押されたときの処理。
        /// </summary>
        private void OnSearchButton(object sender, EventArgs e)
        {
            try
            {
                var searchItem = this.searchCombo.Text;
                // An empty search text does nothing, not even a history update.
                if (false == string.IsNullOrEmpty(searchItem))
                {

                    // A repeated text moves to the front of the history. A new text is inserted at
                    // the front and the list is trimmed to MaxCompletion, so an eleventh entry
                    // drops the oldest. The combo items are then rebuilt in that order.
                    if (this.m_searchData.Contains(searchItem))
                    {
                        this.m_searchData.Remove(searchItem);
                        this.m_searchData.Insert(0, searchItem);
                        this.searchCombo.Items.Clear();
                        this.searchCombo.Items.AddRange(this.m_searchData.ToArray());

                    }
                    else
                    {
                        this.m_searchData.Insert(0, searchItem);
                        if (MaxCompletion < this.m_searchData.Count)
                        {
                            this.m_searchData.RemoveRange(MaxCompletion, m_searchData.Count - MaxCompletion);
                        }

                        this.searchCombo.Items.Clear();
                        this.searchCombo.Items.AddRange(this.m_searchData.ToArray());

                    }
                    // Simple mode searches list item text; the other modes search grid rows with
                    // the name/title predicates (instOnly false).
                    if (InstructionEditDialogViewMode.SIMPLE == this.m_viewMode)
                    {
                        this.searchListView(searchItem);
                    }
                    else
                    {
                        this.searchData(searchItem, false);
                    }
                    // Recorded after the search, so the next search for the same text, compared
                    // upper-cased, starts one row below the current match.
                    this.m_searchKey = searchItem.ToUpper(GXW3CultureInfo.CurrentCulture);
                    // Puts the searched text back into the edit box after its item list was
                    // rebuilt.
                    this.searchCombo.Text = searchItem;
                    
                }
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        private void searchData(string searchItem, bool instOnly, bool isUnCheck = false)
        {
            var row = this.instructionView.RowSel;
            // Despite its name this is the number of data rows, which equals the last data row
            // index when there is one fixed row.
            var columnMax = this.instructionView.Rows.Count - this.instructionView.Rows.Fixed;
            
            // An empty text just selects the first data row, if any.
            if (string.IsNullOrEmpty(searchItem))
            {
                if (this.instructionView.Rows.Fixed < this.instructionView.Rows.Count)
                {
                    this.instructionView.Select(this.instructionView.Rows.Fixed, (int)ViewCol.Name);
                }
                return;
            }
            
            // With no data rows the host receives the empty placeholder.
            if (0 >= this.instructionView.Rows.Count - this.instructionView.Rows.Fixed)
            {
                this.GetInstructionData = new InstructionData(0, -1, "", false, "");
                this.InstructChg(this.GetInstructionData);
                return;
            }

            // Repeating the last search starts one row below the current one, wrapping to row 1
            // past the end. With 5 data rows and row 5 selected, row 6 exceeds 5, so the search
            // restarts at 1.
            if (0 == searchItem.ToUpper(GXW3CultureInfo.CurrentCulture).CompareTo(this.m_searchKey))
            {
                ++row;
            }

            if (columnMax < row)
            {
                row = 1;
            }

            this.searchData(searchItem, instOnly, row, columnMax, isUnCheck);
        }

        private void searchData(string searchItem, bool instOnly, int rowSel, int rowMax, bool isUnCheck = false)
        {
            // Scans rowSel to rowMax. If nothing matches and the scan did not start at row 1, it
            // makes one more pass over rows 1 to rowSel - 1 and then stops. For example, with 8
            // data rows starting at 5, rows 5 to 8 are searched, then rows 1 to 4.
            var chengeinst = true;
            //Search to bottom
            do
            {
                for (int row = rowSel; rowMax >= row; ++row)
                {
                    if (instOnly)
                    {
                        // Exact match against the upper-cased text, because instOnly callers pass
                        // a bare instruction name. SetViewCurrentCellInfo then selects the row and
                        // sets pulse and variant.
                        if ((this.instructionView[row, (int)ViewCol.Name] as string).Equals(searchItem.ToUpper(GXW3CultureInfo.CurrentCulture)))
                        {
                            this.SetViewCurrentCellInfo(row, searchItem.ToUpper(GXW3CultureInfo.CurrentCulture), isUnCheck);
                            chengeinst = false;
                            break;
                        }
                    }
                    else
                    {
                        // Rows the skip predicate rejects, or that do not match, are passed over.
                        if (m_CheckUndefinedEventHandler(row) || !m_CheckMatchdataEventHandler(row, searchItem))
                        {
                            continue;
                        }
                        if (null != this.instructionView.Rows[row].Node)
                        {
                            // In tree mode the outline is expanded to the matched row's level so
                            // the row is visible.
                            this.instructionView.Tree.Show(this.instructionView.Rows[row].Node.Level + 1);
                        }
                        this.instructionView.Select(row, (int)ViewCol.Name);
                        chengeinst = false;
                        break;
                    }
                }
                if (chengeinst)
                {
                    // Stops after a failed pass that began at row 1, or after the wrapped pass,
                    // whose rowMax is no longer the last grid row.
                    if (this.CheckValidRowViewRow(rowSel, rowMax))
                    {
                        chengeinst = false;
                        break;
                    }

                    if (1 < rowSel)
                    {//途中から検索している場合は、再検索を行う
                        rowMax = rowSel - 1;
                        rowSel = 1;
                    }

                }
            } while (chengeinst);
        }

        /// <summary>
        /// 行が空かどうかの判定を行う
        /// </summary>
        private bool CheckUndefinedInstruction(int Row)
        {
            // Tree header rows have a name but no title, so name/title searches skip them.
            if ((null == this.instructionView[Row, (int)ViewCol.Name]) || (null == this.instructionView[Row, (int)ViewCol.Title]))
            {
                return true;
            }
            return false;
        }

        private bool CheckUndefinedInstructionID(int Row)
        {
            // Rows without an ID, such as tree headers, are skipped by the ID search.
            if (null == this.instructionView[Row, (int)ViewCol.ID])
            {
                return true;
            }
            return false;
        }

        private bool CheckMatchdataInstruction(int Row, string searchItem)
        {
            // The name must contain the upper-cased text, or the title must contain the text as
            // typed. For example, "mov" can match the name "MOV" or a title containing "mov", but
            // not one containing only "Mov".
            if ((-1 != (this.instructionView[Row, (int)ViewCol.Name] as string).IndexOf(searchItem.ToUpper(GXW3CultureInfo.CurrentCulture))) ||
                (-1 != (this.instructionView[Row, (int)ViewCol.Title] as string).IndexOf(searchItem)))
            {
                return true;
            }

            return false;
        }

        private bool CheckMatchdataInstructionID(int Row, string searchItem)
        {
            // The ID cell's text must equal the searched text exactly, as SelectedInstruction
            // passes the ID in string form.
            if (this.instructionView[Row, (int)ViewCol.ID].ToString().Equals(searchItem))
            {
                return true;
            }

            return false;
        }

        private bool CheckValidRowViewRow(int rowSel, int rowMax)
        {
            // True means stop searching: the pass began at row 1 or was already the wrapped pass.
            if ((1 == rowSel) ||
                (rowMax != (this.instructionView.Rows.Count - 1)))
            {
                return true;
            }

            return false;
        }

        private void searchListView(string searchItem)
        {
            // List texts are compared upper-cased, so the text is upper-cased once here.
            searchItem = searchItem.ToUpper(GXW3CultureInfo.CurrentCulture);

            // An empty list sends the empty placeholder to the host.
            if (1 > instlistView.Items.Count)
            {
                this.GetInstructionData = new InstructionData(0, -1, "", false, "");
                this.InstructChg(this.GetInstructionData);
                return;
            }

            var itemIndex = 0;
            if (null != this.instlistView.SelectedIndices && 0 < this.instlistView.SelectedIndices.Count)
            {
                itemIndex = this.instlistView.SelectedIndices[0];
            }

            int itemMax = this.instlistView.Items.Count - 1;

            // An empty text selects the first item and does nothing else.
            if (true == string.IsNullOrEmpty(searchItem))
            {
                this.instlistView.Items[0].Selected = true;
                return;
            }
            
            // Repeating the last search starts at the item after the selected one and wraps to
            // item 0 past the end, like the grid search.
            if (0 == searchItem.CompareTo(this.m_searchKey))
            {
                ++itemIndex;
            }

            if (itemMax < itemIndex)
            {
                itemIndex = 0;
            }
            this.searchListView(searchItem, itemIndex, itemMax);
        }

        private void searchListView(string searchItem, int itemIndex, int itemMax)
        {
            var chengeinst = true;
            //Search to bottom
            do
            {
                for (int row = itemIndex; itemMax >= row; ++row)
                {
                    bool result = false;
                    // On a first pass the text is the name chosen by
                    // GetPulseStringBySelectInstruction, so it has to match exactly; later
                    // searches match by substring.
                    if (this.m_initialStartUp && this.instlistView.Items[row].Text.Equals(searchItem))
                    {
                        result = true;
                    }
                    else if (!this.m_initialStartUp && (-1 != this.instlistView.Items[row].Text.IndexOf(searchItem)))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    
                    if (result)
                    {
                        var selectItem = this.instlistView.Items[row];
                        var tmpInstName = selectItem.Text;
                        this.SelectInstPulse = false;
                        // A pulse-tagged item is turned back into its base name with
                        // EditorCommon.ConvInstructionPulseDel and sets SelectInstPulse, so the
                        // grid row is found by base name with its pulse box checked.
                        if ((2 <= selectItem.SubItems.Count) && selectItem.SubItems[1].Text.Equals(pulseString))
                        {
                            tmpInstName = selectItem.Text;
                            EditorCommon.ConvInstructionPulseDel(ref tmpInstName, this.InstructionList);
                            this.SelectInstPulse = true;
                        }
                        // Selects and configures the hidden grid row, which sends the selection to
                        // the host.
                        this.searchData(tmpInstName, true);
                        // Selecting the item can raise SelectedIndexChanged; OnSimpleView detaches
                        // that handler during its own rebuild.
                        this.instlistView.Items[row].Selected = true;
                        this.instlistView.EnsureVisible(row);
                        chengeinst = false;
                        break;
                    }
                }

                if (chengeinst)
                {
                    // Same stop and wrap rule as the grid search, with 0 as the first index.
                    if (0 == itemIndex ||
                        itemMax != (this.instlistView.Items.Count - 1))
                    {
                        chengeinst = false;
                        break;
                    }

                    if (0 < itemIndex)
                    {//途中から検索している場合は、再検索を行う
                        itemMax = itemIndex - 1;
                        itemIndex = 0;
                    }
                }
            } while (chengeinst);
        }

        private void SetViewCurrentCellInfo(int Row, string searchItem, bool isUnCheck)
        {
            // Event停止
            this.instructionView.RowColChange -= OnSelChange;

            // Event handling is detached while the row is selected and its pulse box set, so
            // OnSelChange runs only once, at the end, with the final state.
            if (null != this.instructionView.Rows[Row].Node)
            {
                this.instructionView.Tree.Show(this.instructionView.Rows[Row].Node.Level + 1);
            }
            this.instructionView.Select(Row, (int)ViewCol.Name);
            // SelectInstPulse checks the box. Otherwise isUnCheck clears it, as when a plain list
            // item is chosen, and when neither applies the box is left as it is.
            if (this.SelectInstPulse)
            {
                this.instructionView.SetCellCheck(Row, (int)ViewCol.Pulse, CheckEnum.Checked);
            }
            else if (isUnCheck)
            {
                this.instructionView.SetCellCheck(Row, (int)ViewCol.Pulse, CheckEnum.Unchecked);
            }

            // Event再起動
            this.instructionView.RowColChange += OnSelChange;

            // With an argument count of at least 1 outside tree mode, the row shows the lowest-ID
            // variant with that Operand. For example, with count 2 and variants 4 (Operand 1), 9
            // (Operand 2) and 11 (Operand 2), it shows 9.
            if ((1 <= this.SelectArgumentCount) &&
                (this.m_viewMode != InstructionEditDialogViewMode.TREE))
            {
                foreach (var observable in this.InstructionList.Cast<InstructionDataList>()
                .Where(inst => inst.InstructionName == searchItem)
                .OrderBy(inst => inst.InstructionID))
                {
                    if(this.SelectArgumentCount == observable.Operand)
                    {
                        this.instructionView[Row, (int)ViewCol.ID] = observable.InstructionID;
                        this.instructionView[Row, (int)ViewCol.Title] = observable.InstructionTitle;
                        break;
                    }
                }
            }
            // Sends the final row state to the host.
            this.OnSelChange(this.instructionView, new EventArgs());
        }
        #endregion
        #region "ContextMenuStrip"
        /// <summary>
        /// コンテキストメニュー表示イベントハンドラ
        /// </summary>
        private void instMenuStrip_Opened(object sender, EventArgs e)
        {
            try
            {
                // With no data rows both menu items are disabled.
                if (this.instructionView.Rows.Fixed >= this.instructionView.Rows.Count)
                {
                    instMenuStrip.Items[0].Enabled = false;
                    instMenuStrip.Items[1].Enabled = false;
                    return;
                }
                var isInsertView = false;
                // Item 0 (add to favorites) is enabled outside the favorites filter, and item 1
                // (remove) only inside it. The indices follow the order InitializeComponent adds
                // the two items.
                if (0 != instructionFilter.Text.CompareTo(m_ResourceController.GetString(GXW3StringID.IDS_2000091)))
                {
                    isInsertView = true;
                }
                instMenuStrip.Items[0].Enabled = isInsertView;
                instMenuStrip.Items[1].Enabled = !isInsertView;
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// コンテキストメニュー押下処理
        /// </summary>
        private void instMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Adding puts a name at the front of FavoriteList only if it is absent. No refresh
                // is needed because favorites are not on screen then.
                if (InsertItem.Name == e.ClickedItem.Name)
                {
                    //追加
                    if (!(this.FavoriteList.Contains(this.instructionView[this.instructionView.RowSel, (int)ViewCol.Name])))
                    {
                        this.FavoriteList.AddFirst(this.instructionView[this.instructionView.RowSel, (int)ViewCol.Name] as string);
                    }
                }
                else if (DeleteItem.Name == e.ClickedItem.Name)
                {
                    //削除
                    if (this.FavoriteList.Contains(this.instructionView[this.instructionView.RowSel, (int)ViewCol.Name]))
                    {
                        this.FavoriteList.Remove(this.instructionView[this.instructionView.RowSel, (int)ViewCol.Name] as string);
                        this.UpdateInstructionList();
                    }
                }
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        #region "Radio Buttons&Filter"
        private void OnDetailView(object sender, EventArgs e)
        {
            try
            {
                // Clicking the active mode's button toggles it off, so it is checked again and
                // nothing else happens.
                if (this.m_viewMode == InstructionEditDialogViewMode.DETAIL)
                {
                    ((CheckBox)sender).Checked = true;
                    return;
                }
                this.m_viewMode = InstructionEditDialogViewMode.DETAIL;
                this.treeButton.Checked = false;
                this.simpleButton.Checked = false;

                // Entering through OnButtonKeyDown leaves the button unchecked, so it is checked
                // here.
                if (false == ((CheckBox)sender).Checked)
                {
                    ((CheckBox)sender).Checked = true;
                }
                // Resetting the startup flag makes UpdateInstructionList lay out the new mode and
                // reselect SelectInstruction. Clearing m_FilterName keeps tree headers from being
                // suppressed.
                this.m_initialStartUp = true;
                this.m_FilterName = string.Empty;
                this.UpdateInstructionList();
                // Detail mode then sizes the Title column and resends the selection to the host.
                this.OnViewResize(this, new EventArgs());
                this.OnSelChange(this.instructionView, new EventArgs());
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        private void OnTreeView(object sender, EventArgs e)
        {
            try
            {
                if (InstructionEditDialogViewMode.TREE == this.m_viewMode)
                {
                    ((CheckBox)sender).Checked = true;
                    return;
                }
                this.m_viewMode = InstructionEditDialogViewMode.TREE;
                this.detailButton.Checked = false;
                this.simpleButton.Checked = false;

                if (false == ((CheckBox)sender).Checked)
                {
                    ((CheckBox)sender).Checked = true;
                }
                this.m_initialStartUp = true;
                this.m_FilterName = string.Empty;
                // Tree mode needs no Title resize because its layout extends the last column.
                this.UpdateInstructionList();
                this.OnSelChange(this.instructionView, new EventArgs());
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        private void OnSimpleView(object sender, EventArgs e)
        {
            try
            {
                if (InstructionEditDialogViewMode.SIMPLE == this.m_viewMode)
                {
                    ((CheckBox)sender).Checked = true;
                    return;
                }
                this.m_viewMode = InstructionEditDialogViewMode.SIMPLE;
                this.detailButton.Checked = false;
                this.treeButton.Checked = false;

                if (false == ((CheckBox)sender).Checked)
                {
                    ((CheckBox)sender).Checked = true;
                }
                // The list's selection handler is detached during the rebuild and the initial
                // selection made by searchListView, then reattached once the host has the
                // selection.
                this.instlistView.SelectedIndexChanged -= OnListViewSelectedChanged;
                this.m_initialStartUp = true;
                this.m_FilterName = string.Empty;

                this.UpdateInstructionList();
                // The hidden grid was filled alongside the list, so its selection is what gets
                // sent to the host.
                this.OnSelChange(this.instructionView, new EventArgs());
                this.instlistView.SelectedIndexChanged += OnListViewSelectedChanged;
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        private void OnButtonKeyDown(object sender, KeyEventArgs e)
        {
            // Return on a focused view button acts like a click; the button is identified by
            // control name.
            if (Keys.Return != e.KeyCode)
            {
                return;
            }

            var senderButton = sender as Control;
            if (this.detailButton.Name == senderButton.Name)
            {
                this.OnDetailView(sender, new EventArgs());
            }
            else if (this.treeButton.Name == senderButton.Name)
            {
                this.OnTreeView(sender, new EventArgs());
            }
            else if (this.simpleButton.Name == senderButton.Name)
            {
                this.OnSimpleView(sender, new EventArgs());
            }
        }

        private void OnFilterChange(object sender, EventArgs e)
        {
            try
            {
                // Cleared so a tree rebuild starts with a fresh header.
                m_FilterName = String.Empty;
                this.UpdateInstructionList();
                // An empty result sends the empty placeholder; otherwise the current grid
                // selection is resent.
                if (this.instructionView.Rows.Fixed >= this.instructionView.Rows.Count)
                {
                    this.GetInstructionData = new InstructionData(0, -1, "", false, "");
                    this.InstructChg(this.GetInstructionData);
                }
                else
                {
                    this.OnSelChange(this.instructionView, new EventArgs());
                }
                this.OnViewResize(sender, new EventArgs());
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        internal void OnViewResize(object sender, EventArgs e)
        {
            // The Title column takes what is left of the grid width after a margin and the Sign,
            // Name, Pulse and spin columns. For example, width 465 with scroll bars (margin 21)
            // and other columns totalling 163 gives 465 - 21 - 163 = 281.
            int fixCol = colMargin;
            if (instructionView.ScrollBarsVisible == ScrollBars.None)
            {
                fixCol = noScrollMargin;
            }

            instructionView.Cols[(int)ViewCol.Title].Width = instructionView.Width - fixCol
                                                           - (instructionView.Cols[(int)ViewCol.Sign].Width
                                                            + instructionView.Cols[(int)ViewCol.Name].Width
                                                            + instructionView.Cols[(int)ViewCol.Pulse].Width
                                                            + instructionView.Cols[(int)ViewCol.SpinPrev].Width
                                                            + instructionView.Cols[(int)ViewCol.SpinNext].Width);
        }
        /// <summary>
        /// Size change
        /// </summary>
        internal void UIResizing(int width, int height)
        {
            // Widths of 10 or less are ignored; otherwise the control is 10 narrower than
            // requested, so 500 becomes 490, while the height is taken as given.
            if (width <= widthMargin)
            {
                return;
            }

            this.Width = width - widthMargin;
            this.Height = height;
        }


        /// <summary>
        /// 列サイズ変更して、終了した時にフレックスの幅を変更
        /// </summary>
        private void OnViewAfterResizeColumn(object sender, RowColEventArgs e)
        {
            // Recomputes the Title width after the user resizes any column.
            this.OnViewResize(sender, new EventArgs());
        }
        #endregion

        private void OnListViewSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps the chosen list item to its grid row. A pulse-tagged item yields its base
                // name with SelectInstPulse set. A plain item clears SelectInstPulse and passes
                // isUnCheck, so the grid row's pulse box is cleared.
                ListView s = sender as ListView;
                if (0 < s.SelectedItems.Count && null != s.SelectedItems[0])
                {
                    var selectItem = s.SelectedItems[0];
                    var tmpInstName = selectItem.Text;
                    this.SelectInstPulse = false;
                    if ((2 <= selectItem.SubItems.Count) && selectItem.SubItems[1].Text.Equals(pulseString))
                    {
                        tmpInstName = selectItem.Text;
                        EditorCommon.ConvInstructionPulseDel(ref tmpInstName, this.InstructionList);
                        this.SelectInstPulse = true;
                    }

                    this.searchData(tmpInstName, true, true);
                }
            }
            catch
            {
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 検索文字履歴を取得する
        /// </summary>
        /// <returns>検索履歴</returns>
        internal List<string> GetInstructionHistory()
        {
            // Returns a copy of the history, most recent first, so callers cannot change
            // m_searchData.
            var history = new List<string>();

            foreach (var item in m_searchData)
            {
                history.Add((string)item);
            }
            return history;
        }

        /// <summary>
        /// 検索文字履歴を設定する
        /// </summary>
        /// <param name="items">検索履歴</param>
        internal void SetInstructionHistory(List<string> items)
        {
            // Appends the given items until m_searchData reaches MaxCompletion. m_searchData is
            // not cleared first, so entries already there count toward the cap.
            this.searchCombo.Items.Clear();
            foreach (var item in items)
            {
                this.searchCombo.Items.Add(item);
                m_searchData.Add(item);
                if (MaxCompletion <= m_searchData.Count)
                {
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the menu, image lists and tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the child controls. The grid's column layout comes from the
        /// ColumnInfo resource that ViewCol indexes into. The image key names set here are the keys
        /// that the constructor and fill methods look up. iconList's order matches the values in
        /// m_SymbolID.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructionControl));
            this.instructionFilter = new System.Windows.Forms.ComboBox();
            this.searchCombo = new System.Windows.Forms.ComboBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.instructionView = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.instMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleButton = new System.Windows.Forms.CheckBox();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.spinIconList = new System.Windows.Forms.ImageList(this.components);
            this.instlistView = new System.Windows.Forms.ListView();
            this.treeButton = new System.Windows.Forms.CheckBox();
            this.detailButton = new System.Windows.Forms.CheckBox();
            this.m_checkImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_toolHint = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.instructionView)).BeginInit();
            this.instMenuStrip.SuspendLayout();
            this.SuspendLayout();

            this.instructionFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.instructionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.instructionFilter.FormattingEnabled = true;
            this.instructionFilter.IntegralHeight = false;
            this.instructionFilter.Location = new System.Drawing.Point(317, 1);
            this.instructionFilter.MaxDropDownItems = 10;
            this.instructionFilter.Name = "instructionFilter";
            this.instructionFilter.Size = new System.Drawing.Size(148, 20);
            this.instructionFilter.TabIndex = 6;

            this.searchCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.searchCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.searchCombo.FormattingEnabled = true;
            this.searchCombo.Location = new System.Drawing.Point(1, 1);
            this.searchCombo.MaxLength = 64;
            this.searchCombo.Name = "searchCombo";
            this.searchCombo.Size = new System.Drawing.Size(139, 20);
            this.searchCombo.TabIndex = 1;
            this.searchCombo.Enter += new System.EventHandler(this.OnEnterSearchCombo);
            this.searchCombo.Leave += new System.EventHandler(this.OnLeaveSearchCombo);
            this.searchCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchKeyPressEventHandler);

            this.searchButton.Location = new System.Drawing.Point(142, 0);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(61, 23);
            this.searchButton.TabIndex = 2;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.OnSearchButton);

            this.instructionView.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.instructionView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.instructionView.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.instructionView.ColumnInfo = resources.GetString("instructionView.ColumnInfo");
            this.instructionView.ContextMenuStrip = this.instMenuStrip;
            this.instructionView.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.instructionView.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.instructionView.Location = new System.Drawing.Point(1, 23);
            this.instructionView.Name = "instructionView";
            this.instructionView.Rows.Count = 6;
            this.instructionView.Rows.DefaultSize = 18;
            this.instructionView.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.instructionView.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.instructionView.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.instructionView.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.instructionView.Size = new System.Drawing.Size(465, 117);
            this.instructionView.TabIndex = 7;
            this.instructionView.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnViewAfterResizeColumn);
            this.instructionView.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnViewStartEdit);
            this.instructionView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnViewKeyDown);
            this.instructionView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.instructionView.Resize += new System.EventHandler(this.OnViewResize);

            this.instMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertItem,
            this.DeleteItem});
            this.instMenuStrip.Name = "contextMenuStrip1";
            this.instMenuStrip.Size = new System.Drawing.Size(204, 48);
            this.instMenuStrip.Opened += new System.EventHandler(this.instMenuStrip_Opened);
            this.instMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.instMenuStrip_ItemClicked);

            this.InsertItem.Name = "InsertItem";
            this.InsertItem.Size = new System.Drawing.Size(203, 22);

            this.DeleteItem.Name = "DeleteItem";
            this.DeleteItem.Size = new System.Drawing.Size(203, 22);

            this.simpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.simpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.simpleButton.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton.Image")));
            this.simpleButton.Location = new System.Drawing.Point(289, 1);
            this.simpleButton.Name = "simpleButton";
            this.simpleButton.Size = new System.Drawing.Size(25, 20);
            this.simpleButton.TabIndex = 5;
            this.simpleButton.UseVisualStyleBackColor = true;
            this.simpleButton.Click += new System.EventHandler(this.OnSimpleView);
            this.simpleButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnButtonKeyDown);

            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, "blank.png");
            this.iconList.Images.SetKeyName(1, "ld.png");
            this.iconList.Images.SetKeyName(2, "ldi.png");
            this.iconList.Images.SetKeyName(3, "or.png");
            this.iconList.Images.SetKeyName(4, "ori.png");
            this.iconList.Images.SetKeyName(5, "out.png");
            this.iconList.Images.SetKeyName(6, "cmd.png");
            this.iconList.Images.SetKeyName(7, "ldp.png");
            this.iconList.Images.SetKeyName(8, "ldpi.png");
            this.iconList.Images.SetKeyName(9, "ldf.png");
            this.iconList.Images.SetKeyName(10, "ldfi.png");
            this.iconList.Images.SetKeyName(11, "orp.png");
            this.iconList.Images.SetKeyName(12, "orpi.png");
            this.iconList.Images.SetKeyName(13, "orf.png");
            this.iconList.Images.SetKeyName(14, "orfi.png");
            this.iconList.Images.SetKeyName(15, "mep.png");
            this.iconList.Images.SetKeyName(16, "mef.png");
            this.iconList.Images.SetKeyName(17, "inv.png");

            this.spinIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("spinIconList.ImageStream")));
            this.spinIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.spinIconList.Images.SetKeyName(0, "DataContainer_MovePreviousHS_2.png");
            this.spinIconList.Images.SetKeyName(1, "DataContainer_MoveNextHS_2.png");
            this.spinIconList.Images.SetKeyName(2, "DataContainer_MovePreviousHS_2_4.png");
            this.spinIconList.Images.SetKeyName(3, "DataContainer_MoveNextHS_2_4.png");

            this.instlistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.instlistView.BackColor = System.Drawing.Color.White;
            this.instlistView.ContextMenuStrip = this.instMenuStrip;
            this.instlistView.HideSelection = false;
            this.instlistView.LargeImageList = this.iconList;
            this.instlistView.Location = new System.Drawing.Point(1, 23);
            this.instlistView.MultiSelect = false;
            this.instlistView.Name = "instlistView";
            this.instlistView.Size = new System.Drawing.Size(465, 116);
            this.instlistView.SmallImageList = this.iconList;
            this.instlistView.TabIndex = 8;
            this.instlistView.UseCompatibleStateImageBehavior = false;
            this.instlistView.SelectedIndexChanged += new System.EventHandler(this.OnListViewSelectedChanged);

            this.treeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.treeButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.treeButton.Image = ((System.Drawing.Image)(resources.GetObject("treeButton.Image")));
            this.treeButton.Location = new System.Drawing.Point(264, 1);
            this.treeButton.Name = "treeButton";
            this.treeButton.Size = new System.Drawing.Size(25, 20);
            this.treeButton.TabIndex = 4;
            this.treeButton.UseVisualStyleBackColor = true;
            this.treeButton.Click += new System.EventHandler(this.OnTreeView);
            this.treeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnButtonKeyDown);

            this.detailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.detailButton.Checked = true;
            this.detailButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.detailButton.Image = ((System.Drawing.Image)(resources.GetObject("detailButton.Image")));
            this.detailButton.Location = new System.Drawing.Point(239, 1);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(25, 20);
            this.detailButton.TabIndex = 3;
            this.detailButton.UseVisualStyleBackColor = true;
            this.detailButton.Click += new System.EventHandler(this.OnDetailView);
            this.detailButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnButtonKeyDown);

            this.m_checkImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_checkImageList.ImageStream")));
            this.m_checkImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_checkImageList.Images.SetKeyName(0, m_unchecked);
            this.m_checkImageList.Images.SetKeyName(1, m_checked);
            this.m_checkImageList.Images.SetKeyName(2, m_alwaysUnchecked);
            this.m_checkImageList.Images.SetKeyName(3, m_alwaysChecked);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.instructionView);
            this.Controls.Add(this.searchCombo);
            this.Controls.Add(this.instlistView);
            this.Controls.Add(this.simpleButton);
            this.Controls.Add(this.treeButton);
            this.Controls.Add(this.detailButton);
            this.Controls.Add(this.instructionFilter);
            this.Name = "InstructionControl";
            this.Size = new System.Drawing.Size(469, 141);
            ((System.ComponentModel.ISupportInitialize)(this.instructionView)).EndInit();
            this.instMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
