/*
 * Drives the module configuration editor, a form that edits the stations fitted in one chassis
 * around an existing basic unit. InitializeForProtocol builds the controls and binds the station
 * grid to the configuration data control's cBindingAdapterList, so grid row indexes match list
 * indexes. OnLoadForProtocol then sets the texts and the first selection. Keyboard, mouse,
 * drag-and-drop, menu and catalog events share a few checks (IsAbnormalRangeSelect,
 * GetSelectedRowBindingDataList, CanMoveStation) and hand the real change to the data control;
 * afterwards they re-select the affected rows and refresh the slot label. Drag state is kept in
 * m_iDragDropCurrentIndex and m_iRowMoveFromIndex between events, and OnClosing decides
 * m_bModuleSave from the exit type and a system check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    partial class MILALIAModuleBaseEdit : Mileria.SOLNORIA.Common.SOLNORIABaseEdit
    {
        #region Properties

        /// <summary>
        /// Read-only result of the last close. OnClosing clears it first and sets it only after a
        /// dirty configuration has passed the system check and the user has accepted any error or
        /// warning prompt, so a caller should read it after the form has closed.
        /// </summary>
        public bool bModuleSave
        {
            get
            {
                return m_bModuleSave;
            }
        }

        #endregion Properties 

        #region Constructors

        /// <summary>
        /// The base constructor receives the core and configuration controls; the connection list
        /// control is kept here because deleting, copying and pasting stations, and changing the
        /// chassis, all pass it on so connections follow the stations.
        /// </summary>
        public MILALIAModuleBaseEdit(MILALIACoreCtrl in_cCoreCtrl, MILALIAModuleConfigurationSettingDataCtrl in_cConfigrationSettingDataCtrl, MILALIAConnectionListDataCtrl in_cConnectionListDataCtrl)
            : base(in_cCoreCtrl, in_cConfigrationSettingDataCtrl)
        {
            // InitializeComponent has to run before the handler lines below, because it is what
            // creates the menu items they attach to.
            InitializeComponent();

            this.m_cConnectionListDataCtrl = in_cConnectionListDataCtrl;

            // The top-level exit entries on the menu bar and the matching items under the module
            // menu are wired to the same two handlers, so both paths close the form the same way.
            m_ToolMenu_DestructionExit.Click += new System.EventHandler(this.OnDestructionExit);
            m_ToolMenu_SaveExit.Click += new System.EventHandler(this.OnSaveExit);
            m_ToolMenuItem_DestructionExit.Click += new System.EventHandler(this.OnDestructionExit);
            m_ToolMenuItem_SaveExit.Click += new System.EventHandler(this.OnSaveExit);
        }

        #endregion Constructors 

        #region Methods

        #region プロトコル独自初期化処理

	    /// <summary>
	    /// プロトコル独自初期化処理
	    /// </summary>
        /// <returns>リターン値</returns>
        protected override uint InitializeForProtocol()
        {
            // Sets up the protocol-specific parts in a fixed order: chassis combo box, output
            // window, unit catalog and its stored size, then the station grid and its binding. The
            // first failing step returns its code, and any exception becomes SYSTEM_ERROR, so a
            // partly built form is reported rather than shown.
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // The combo box is filled first; if no usable chassis exists or none can be read,
                // the rest of initialisation is skipped.
                uiRet = this.InitializeComboBoxChassis();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                // Owner drawing is what makes ComboBoxChassisList_DrawItem run, and that handler
                // is where the tooltip for a highlighted entry is shown; DropDownClosed hides it
                // again.
                m_ComboBoxChassis.DrawMode = DrawMode.OwnerDrawFixed;

                m_ComboBoxChassis.DrawItem += new DrawItemEventHandler(this.ComboBoxChassisList_DrawItem);

                m_ComboBoxChassis.DropDownClosed += new EventHandler(this.ComboBoxChassisList_DropDownClosed);

                // OutPutWindowタスク
                this.m_cOutputWindowSplitContainer.Panel2.Controls.Add(this.cOutputWindow);
                // The output window fills the lower panel of the horizontal split; several
                // handlers later expand that panel when they have messages to show.
                this.cOutputWindow.Dock = DockStyle.Fill;

                // UnitCatalog
                m_cMILALIAUnitCatalog = new MILALIAUnitCatalog(MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType.Module);
                // The catalog sits in the right-hand panel, which is the fixed panel of its split
                // container, so its width stays constant when the form is resized.
                this.m_cUnitCatalogSplitContainer.Panel2.Controls.Add(m_cMILALIAUnitCatalog);
                m_cMILALIAUnitCatalog.Name = "m_cMILALIAUnitCatalog";
                m_cMILALIAUnitCatalog.Dock = DockStyle.Fill;
                // Profile deletion and the catalog's own add-unit command both come back to this
                // form, which owns the configuration being edited.
                m_cMILALIAUnitCatalog.DeleteProfile += new EventHandler<EventArgs>(this.OnDeleteProfile);
                m_cMILALIAUnitCatalog.AddUnitMenuItemClick += new EventHandler<MILALIAUnitCatalogEventArgs>(OnAddUnitMenuItemClick);

                // The catalog is filled from the core control's unit catalog data; a failure here
                // aborts initialisation.
                uiRet = m_cMILALIAUnitCatalog.Initialize(this.cCoreCtrl.cUnitCatalogDataCtrl);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                MILALIADataUserSetting.MILALIAUnitCatalogSize cUnitCatalogSize = null;

                // A failed read of the stored size is not fatal: a default-constructed size object
                // is used instead.
                uiRet = MILALIADataUserSetting.GetUnitCatalogSizeForModuleConfig(out cUnitCatalogSize);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                }

                // The stored width is used only if it is not more than twice the default width;
                // otherwise the defaults are used. If the default width were W, a stored width of
                // 2W is kept and 2W + 1 is replaced.
                if (!((new MILALIADataUserSetting.MILALIAUnitCatalogSize()).uiWindowsWidth * 2 < cUnitCatalogSize.uiWindowsWidth))
                {
                    // The right panel is fixed, so its width is set through the splitter position:
                    // for the 943-pixel designer width and a stored width of 250, SplitterDistance
                    // becomes 693.
                    m_cUnitCatalogSplitContainer.SplitterDistance = this.m_cUnitCatalogSplitContainer.Width - (int)cUnitCatalogSize.uiWindowsWidth;
                    m_cMILALIAUnitCatalog.iUnitNameColumnWidth = (int)cUnitCatalogSize.uiColumnWidth1;
                    m_cMILALIAUnitCatalog.iUnitRevisionColumnWidth = (int)cUnitCatalogSize.uiColumnWidth2;
                }
                else
                {
                    cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                    m_cUnitCatalogSplitContainer.SplitterDistance = this.m_cUnitCatalogSplitContainer.Width - (int)cUnitCatalogSize.uiWindowsWidth;
                    m_cMILALIAUnitCatalog.iUnitNameColumnWidth = (int)cUnitCatalogSize.uiColumnWidth1;
                    m_cMILALIAUnitCatalog.iUnitRevisionColumnWidth = (int)cUnitCatalogSize.uiColumnWidth2;
                }

                // ModuleConfigurationList
                this.cStationList = new MILALIAModuleStationList();
                // The grid is built here rather than in the designer. Users cannot add, delete or
                // resize rows directly, and its built-in clipboard copy is off, so Ctrl+C, Ctrl+V
                // and Delete all go through StationList_KeyDown.
                this.m_cUnitCatalogSplitContainer.Panel1.Controls.Add(this.cStationList);
                this.cStationList.AllowDrop = true;
                this.cStationList.AllowUserToAddRows = false;
                this.cStationList.AllowUserToDeleteRows = false;
                this.cStationList.AllowUserToResizeRows = false;
                this.cStationList.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                this.cStationList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.cStationList.EnableHeadersVisualStyles = false;
                this.cStationList.Name = "cStationList";
                this.cStationList.RowTemplate.Height = 21;
                this.cStationList.ColumnHeadersHeight = 32;
                this.cStationList.Dock = DockStyle.Fill;
                this.cStationList.RowHeadersWidth = 32;
                // Giving selected row headers the same back colour as unselected ones keeps the
                // header column from lighting up on selection; the header cells show icons instead
                // (StationList_CellPainting).
                this.cStationList.RowHeadersDefaultCellStyle.SelectionBackColor = this.cStationList.RowHeadersDefaultCellStyle.BackColor;
                this.cStationList.TabIndex = 2;
                // Mouse down and mouse move together start a row drag from the row header; the
                // drag events and the two paint handlers draw the blue insertion line;
                // SelectionChanged keeps the move buttons in step.
                this.cStationList.CellMouseDown += new DataGridViewCellMouseEventHandler(this.StationList_CellMouseDown);
                this.cStationList.CellMouseMove += new DataGridViewCellMouseEventHandler(this.StationList_CellMouseMove);
                this.cStationList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.StationList_RowPostPaint);
                this.cStationList.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.StationList_RowPrePaint);
                this.cStationList.SelectionChanged += new EventHandler(this.StationList_SelectionChanged);
                this.cStationList.DragDrop += new DragEventHandler(this.StationList_DragDrop);
                this.cStationList.DragEnter += new DragEventHandler(this.StationList_DragEnter);
                this.cStationList.DragOver += new DragEventHandler(this.StationList_DragOver);
                this.cStationList.DragLeave += new EventHandler(this.StationList_DragLeave);
                this.cStationList.Paint += new PaintEventHandler(this.StationList_Paint);
                this.cStationList.CellPainting += new DataGridViewCellPaintingEventHandler(this.StationList_CellPainting);
                this.cStationList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.StationList_CellFormatting);
                this.cStationList.KeyDown += new KeyEventHandler(this.StationList_KeyDown);
                this.cStationList.RowsAdded += new DataGridViewRowsAddedEventHandler(this.StationList_RowsAdded);
                this.cStationList.CurrentCellChanged += new EventHandler(this.StationList_CurrentCellChanged);

                // Initialize runs before the data source is attached; if it fails the grid is left
                // unbound and that code is returned.
                uiRet = this.cStationList.Initialize();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                // The grid goes through the binding source to cBindingAdapterList, which is why
                // later code can turn a list IndexOf into a grid row index.
                this.cStationList.DataSource = m_cStationDataBindingSource;
                this.m_cStationDataBindingSource.DataSource = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cBindingAdapterList;
            }
            catch
            {
                // Any exception during setup is reported as SYSTEM_ERROR to the base class instead
                // of propagating.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region プロトコル独自終了処理

	    /// <summary>
	    /// プロトコル独自終了処理
	    /// </summary>
        protected override void TerminateForProtocol()
        {
            try
            {
                // Saves the current catalog panel width and its two column widths so that the next
                // InitializeForProtocol can restore them.
                MILALIADataUserSetting.MILALIAUnitCatalogSize cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                // The inverse of the restore step: the fixed panel's width is the container width
                // minus the splitter position, for example 943 − 693 = 250.
                cUnitCatalogSize.uiWindowsWidth = (uint)(this.m_cUnitCatalogSplitContainer.Width - this.m_cUnitCatalogSplitContainer.SplitterDistance);
                cUnitCatalogSize.uiColumnWidth1 = (uint)m_cMILALIAUnitCatalog.iUnitNameColumnWidth;
                cUnitCatalogSize.uiColumnWidth2 = (uint)m_cMILALIAUnitCatalog.iUnitRevisionColumnWidth;

                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                uiRet = MILALIADataUserSetting.SetUnitCatalogSizeForModuleConfig(cUnitCatalogSize);

                // Each child is terminated, disposed and set to null; the null checks let a
                // repeated call pass without touching disposed controls.
                if (null != this.cStationList)
                {
                    this.cStationList.Terminate();
                    this.cStationList.Dispose();
                    this.cStationList = null;
                }

                // The catalog is released after the grid; exceptions from either release are
                // swallowed so closing continues.
                if (null != m_cMILALIAUnitCatalog)
                {
                    m_cMILALIAUnitCatalog.Terminate();
                    m_cMILALIAUnitCatalog.Dispose();
                    m_cMILALIAUnitCatalog = null;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region フォームロード処理

        /// <summary>
        /// フォームロード処理
        /// </summary>
        private void MILALIAModuleBaseEdit_Load(object sender, EventArgs e)
        {
            // On load the catalog is refreshed for the current chassis. If that fails, the form
            // sets Abort and closes itself, and OnClosing then shows a message and lets the close
            // finish without saving.
            MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

            // ユニット登録画面などは、表示内容を切り替える場合、切り替え前の内容を消去してから
            // アップデートする必要があるため、現在のユニットカタログのメソッドはクリア機能を
            // 持っているので、クリアをオンにしてアップデートする。
            if (SOLNORIAReturnCode.SUCCESS != m_cMILALIAUnitCatalog.Update(cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo, false))
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();

                return;
            }
        }

        #endregion

        #region ダイアログ表示時処理

        /// <summary>
        /// ダイアログ表示時処理
        /// </summary>
        protected override void OnLoadForProtocol()
        {
            // SingleOrDefault expects at most one basic unit in the list; two would throw, and
            // none would leave the adapter null for the caption line below.
            MILALIAModuleBasicUnitStationBindingAdapter cBasicUnitStationAdapter = (MILALIAModuleBasicUnitStationBindingAdapter)((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cBindingAdapterList.SingleOrDefault(p => p.bIsBasicUnit);

            // The caption is the MODULE_FORM_CAPTION resource formatted with the basic unit's IP
            // address.
            this.Text = string.Format(Utility.SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_FORM_CAPTION, cBasicUnitStationAdapter.cIPAddress.ToString());

            m_LabelSlotNo.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_SLOTNUMBER_TEXT;
            m_LabelChassisType.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CHASSISKIND_TEXT;

            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Fills the used/total slot label before the form is shown.
            uiRet = this.UpdateLabelTextSlot();

            m_toolTip.SetToolTip(m_MoveUpButton, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MOVEUP_TOOLTIP);
            m_toolTip.SetToolTip(m_MoveDownButton, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MOVEDOWN_TOOLTIP);

            // The tooltip repeats the selected chassis name in full, since the 200-pixel combo box
            // can cut it off; this needs a selected item, which InitializeComboBoxChassis sets
            // when it finds the current chassis.
            string strChassis = m_ComboBoxChassis.SelectedItem.ToString();
            m_toolTip.SetToolTip(m_ComboBoxChassis, strChassis);

            // Starting in cell selection matches the single cell selected just below; other
            // handlers switch to full-row mode when whole stations are targeted.
            cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;

            ActiveControl = cStationList;

            this.cStationList.ClearSelection();
            // Cell [0, 0] exists because the basic unit row is always present in a loaded
            // configuration.
            this.cStationList.CurrentCell = this.cStationList[0, 0];
            this.cStationList[0, 0].Selected = true;

            this.ActiveControl = cStationList;

            // メニューアイコン画像の設定
            Image cCopyImage = Mileria.SOLNORIA.Common.Properties.Resources.COPY_BMP;
            ((Bitmap)cCopyImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);
            // MakeTransparent changes the resource bitmap in place, so the same image object is
            // reused for the menu item and the context menu item.
            Image cPasteImage = Mileria.SOLNORIA.Common.Properties.Resources.PASTE_BMP;
            ((Bitmap)cPasteImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);

            // The copy and paste images made transparent above are shared by the menu-bar items
            // here and the context menu items further down.
            m_ToolMenuItem_Copy.Image = cCopyImage;
            m_ToolMenuItem_Paste.Image = cPasteImage;

            m_ToolMenuItem_UnitView.Image = Mileria.SOLNORIA.Common.Properties.Resources.UNIT_WINDOW_BMP;
            m_ToolMenuItem_Output.Image = Mileria.SOLNORIA.Common.Properties.Resources.OUTPUT_WINDOW_BMP;

            // メニューテキストの設定
            m_ToolMenu_Module.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_MODULE;
            m_ToolMenu_Edit.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_EDIT;
            m_ToolMenu_View.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_VIEW;
            m_ToolMenu_Tool.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_TOOL;
            m_ToolMenu_Help.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_HELP;

            m_ToolMenu_DestructionExit.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_DISTRUCTIONEXIT;
            m_ToolMenu_SaveExit.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_SAVEEXIT;

            m_ToolMenu_Check.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_CHECK;
            m_ToolMenuItem_SystemCheck.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_SYSTEMCHECK;

            m_ToolMenuItem_DestructionExit.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_DISTRUCTIONEXIT;
            m_ToolMenuItem_SaveExit.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_SAVEEXIT;

            m_ToolMenuItem_Copy.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_COPY;
            m_ToolMenuItem_Paste.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_PASTE;

            m_ToolMenuItem_All.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_ALL;
            m_ToolMenuItem_Delete.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_DELETE;

            m_ToolMenu_Window.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_WINDOW;
            m_ToolMenuItem_UnitView.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_UNITVIEW;
            m_ToolMenuItem_Output.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_OUTPUT;

            m_ToolMenu_Profile.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_PROFILE;
            m_ToolMenuItem_DelProfile.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_PROFDELETE;

            m_ToolMenuItem_Help.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TOOLMENU_EIPHELP;

            // モジュールステーション一覧右クリックメニュー画像の設定
            m_ContextMenuItem_Copy.Image = cCopyImage;
            m_ContextMenuItem_Paste.Image = cPasteImage;

            // モジュールステーション一覧右クリックメニューテキストの設定
            m_ContextMenuItem_Copy.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_COPY;
            m_ContextMenuItem_Paste.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_PASTE;

            m_ContextMenuItem_All.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_ALL;
            m_ContextMenuItem_Delete.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_DELETE;

            m_ContextMenuItem_MoveUp.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_MOVEUP;
            m_ContextMenuItem_MoveDown.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_MOVEDOWN;

            m_ContextMenu_Check.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_CHECK;
            m_ContextMenuItem_SystemCheck.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_CONTEXTMENU_SYSTEMCHECK;

            // ステーション移動ボタン画像の設定
            Image cRowMoveUpImage = Mileria.SOLNORIA.Common.Properties.Resources.ROW_MOVEUP_BMP;
            ((Bitmap)cRowMoveUpImage).MakeTransparent(MILALIABaseEdit.MAKE_TRANSPARENT_COLOR);
            Image cRowMoveDownImage = Mileria.SOLNORIA.Common.Properties.Resources.ROW_MOVEDOWN_BMP;
            ((Bitmap)cRowMoveDownImage).MakeTransparent(MILALIABaseEdit.MAKE_TRANSPARENT_COLOR);

            m_MoveUpButton.Image = cRowMoveUpImage;
            m_MoveDownButton.Image = cRowMoveDownImage;

            // Only rows present at this point get the context menu here; rows added later receive
            // it in StationList_RowsAdded.
            foreach (DataGridViewRow row in this.cStationList.Rows)
            {
                row.ContextMenuStrip = m_ContextMenuStrip;
            }

            // The context menu's items are added at load time rather than in InitializeComponent;
            // the Check entry holds the system check item as a submenu.
            m_ContextMenuStrip.Items.AddRange(new ToolStripItem[]{
                this.m_ContextMenuItem_Copy, 
                this.m_ContextMenuItem_Paste, 
                this.toolStripSeparator3, 
                this.m_ContextMenuItem_All, 
                this.m_ContextMenuItem_Delete,
                this.toolStripSeparator4,
                this.m_ContextMenuItem_MoveUp, 
                this.m_ContextMenuItem_MoveDown,
                this.toolStripSeparator5, 
                this.m_ContextMenu_Check
            });

            // Sets the initial state of the move buttons; if even that fails the form closes with
            // Abort, which OnClosing treats as "do not save".
            if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged())
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();

                return;
            }
        }

        #endregion

        #region フォーム表示時処理

        /// <summary>
        /// フォーム表示時処理
        /// </summary>
        protected override void OnShownForProtocol()
        {

        }

        #endregion

        #region リソースイベント

        /// <summary>
        /// 共通リソース ComboBoxChassisList_DropDownClosed
        /// </summary>
        private void ComboBoxChassisList_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The tooltip shown in DrawItem for the highlighted entry stays up after the list
                // closes unless it is hidden here.
                m_toolTip.Hide(m_ComboBoxChassis);
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 共通リソース ComboBoxChassisList_DrawItem
        /// </summary>
        private void ComboBoxChassisList_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // A negative index is passed when there is no item to draw, for example an empty
                // combo box or no selection.
                if (e.Index < 0)
                {
                    // アイテムがない時は、処理しない
                    return;
                }

                // GetItemText gives the same text the combo box would show on its own, that is the
                // item's display text.
                string str = m_ComboBoxChassis.GetItemText(m_ComboBoxChassis.Items[e.Index]);

                //背景を描く
                e.DrawBackground();

                //文字を描く
                using (SolidBrush sb = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(str, e.Font, sb, e.Bounds);
                }

                // tooltipが出ない場合があるのでChassisListを左上にしてプルダウンする場合
                if (this.m_ComboBoxChassis.DroppedDown && (e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // While the list is open, the highlighted entry's full text is shown next to
                    // its bottom-right corner, so long chassis names stay readable.
                    this.m_toolTip.Show(str, m_ComboBoxChassis, e.Bounds.Right, e.Bounds.Bottom);
                }

                // The focus rectangle is drawn last so it sits on top of the text.
                e.DrawFocusRectangle();
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region 共通リソース ChassisList_SelectedValueChanged

        /// <summary>
        /// 共通リソース ChassisList_SelectedValueChanged
        /// </summary>
        private void ComboBoxChassis_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Reacts only to a real change: the newly selected chassis is compared with the
                // one stored in the module setting, and if they match nothing happens. This also
                // makes the handler harmless when ChassisList_TextChanged sets SelectedIndex back
                // to the current chassis.
                MILALIAUnitCatalogData newChassisCatalog = ((MILALIAModuleComboBoxChassisItem)m_ComboBoxChassis.SelectedItem).cChassisCatalogData;
                MILALIAUnitCatalogData currentChassisCatalog = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cModuleSetting.cChassisCatalogData;

                bool bIsMatchCatalog = false;
                // A failed comparison stops here with the shared failure message and leaves the
                // configuration unchanged.
                if (SOLNORIAReturnCode.SUCCESS != currentChassisCatalog.IsMatchCatalog(newChassisCatalog, out bIsMatchCatalog))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (!bIsMatchCatalog)
                {
                    // The wait cursor covers the whole chassis change; the nested default cursor
                    // makes the message box show a normal pointer.
                    using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                    {
                        if (SOLNORIAReturnCode.SUCCESS != ChassisList_TextChanged())
                        {
                            using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 共通リソース ChassisList_TextChanged
        /// </summary>
        private uint ChassisList_TextChanged()
        {
            try
            {
                // The combo box item carries the catalog data of the new chassis;
                // DefineSlotsInRack is its slot count.
                MILALIAUnitCatalogData chassisCatalog = ((MILALIAModuleComboBoxChassisItem)m_ComboBoxChassis.SelectedItem).cChassisCatalogData;
                int iNewChassisSlotCount = chassisCatalog.DeviceInfo.DefineSlotsInRack;

                MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

                // The used slots must fit in the new chassis. With 5 connected slots and a basic
                // unit occupying 2, a chassis of 6 slots is refused (5 + 2 > 6): a message names 6
                // and the combo box goes back to the current chassis. SUCCESS is returned so the
                // caller adds no second message.
                if (cConfigrationsSettingDataCtrl.cModuleSetting.iConnectSlotNum + cConfigrationsSettingDataCtrl.cBasicUnitStationAdapter.iOccupiedSlot > iNewChassisSlotCount)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this,
                                             MILALIAMessageID.MSGID_00050006, iNewChassisSlotCount);

                    int iIndex;

                    if (SOLNORIAReturnCode.SUCCESS != GetChassisIndex(cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData, out iIndex))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Setting SelectedIndex raises SelectedValueChanged again; that pass finds the
                    // current chassis and does nothing.
                    m_ComboBoxChassis.SelectedIndex = iIndex;

                    return SOLNORIAReturnCode.SUCCESS;
                }

                List<int> lstCutList = new List<int>();
                bool bCutOverSlot = false;

                // Reports whether any station would lie beyond the new slot count and, if so,
                // collects those slot numbers in lstCutList.
                if (SOLNORIAReturnCode.SUCCESS !=
                    cConfigrationsSettingDataCtrl.CheckChangeChassisOverflow(iNewChassisSlotCount,
                                                                             out bCutOverSlot,
                                                                             ref lstCutList))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                bool bHasCatalogedCutModule = false;

                if (bCutOverSlot)
                {
                    // Confirmation is needed only if at least one station being cut off has a
                    // non-null DeviceInfo in its catalog data; the loop stops at the first one.
                    foreach (int iSlotNum in lstCutList)
                    {
                        // First throws if a slot in the cut list has no station; that exception
                        // ends in the catch and returns SYSTEM_ERROR.
                        IMNCEIPModuleStationBindingAdapter cData =
                            cConfigrationsSettingDataCtrl.
                            cBindingAdapterList.First(x => x.iSlotNo == iSlotNum);

                        if (null != cData.cUnitCatalogData.DeviceInfo)
                        {
                            bHasCatalogedCutModule = true;
                            break;
                        }
                    }
                }

                // 未サポート装置を削除するかどうか判定

                List<int> lstUnsupportSlot = new List<int>();

                // Collects the slot numbers of stations whose modules the new chassis does not
                // support.
                if (SOLNORIAReturnCode.SUCCESS !=
                    cConfigrationsSettingDataCtrl.CheckUnsupportedModuleForChassis(
                                                  chassisCatalog.DeviceInfo, ref lstUnsupportSlot))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The prompt appears only when something would be removed; with nothing to cut and
                // nothing unsupported, the change goes ahead silently.
                if (0 < lstUnsupportSlot.Count || true == bHasCatalogedCutModule)
                {
                    System.Windows.Forms.DialogResult dialogResult;

                    dialogResult = MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00050002);

                    // Only a No answer puts the old chassis back; any other answer carries on and
                    // removes the listed stations.
                    if (dialogResult != System.Windows.Forms.DialogResult.Yes
                        && dialogResult == System.Windows.Forms.DialogResult.No)
                    {
                        //// 元のシャーシに戻して処理を抜ける
                        int iIndex;
                        if (SOLNORIAReturnCode.SUCCESS !=
                            GetChassisIndex(cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData,
                                            out iIndex))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        m_ComboBoxChassis.SelectedIndex = iIndex;

                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                // Union merges the two slot lists without duplicates: cut {7, 8} and unsupported
                // {3, 7} give {7, 8, 3}.
                List<int> allDelList = lstCutList.Union(lstUnsupportSlot).ToList();

                List<MILALIAModuleLocalStationBindingAdapter> allLocalStationbindingAdapters
                    = new List<MILALIAModuleLocalStationBindingAdapter>(allDelList.Count);

                foreach (int iDelSlot in allDelList)
                {
                    // Every slot to delete is mapped to its adapter; the cast to the local station
                    // type would throw for a basic unit adapter, which lands in the catch.
                    IMNCEIPModuleStationBindingAdapter cData =
                    cConfigrationsSettingDataCtrl.
                    cBindingAdapterList.First(x => x.iSlotNo == iDelSlot);

                    allLocalStationbindingAdapters.Add((MILALIAModuleLocalStationBindingAdapter)cData);
                }

                // Rows about to be removed are found by reference to their bound adapter and lose
                // their context menu before the list changes.
                foreach (MILALIAModuleLocalStationBindingAdapter data in allLocalStationbindingAdapters)
                {
                    // 同一オブジェクトのものを取得
                    DataGridViewRow cDataGridViewRow =
                          this.cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == data);

                    cDataGridViewRow.ContextMenuStrip = null;
                }

                List<SOLNORIAOutputWindowData> lstOutputData = new List<SOLNORIAOutputWindowData>();

                // The data control changes the chassis, removes the listed stations and their
                // connections (it receives the connection list control), and returns any messages
                // for the output window.
                if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.RefreshModuleListForChassis(
                    chassisCatalog,
                    allDelList,
                    allLocalStationbindingAdapters,
                    m_cConnectionListDataCtrl,
                    out lstOutputData)
                    )
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // A full repaint picks up the changed rows and cell formatting.
                this.cStationList.Invalidate();

                // ｽﾛｯﾄ数の表示は、モジュールの追加・削除・シャーシ変更のすべてにおいて変わるので、
                // ここに残す。
                if (SOLNORIAReturnCode.SUCCESS != this.UpdateLabelTextSlot())
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //// ユニットカタログを更新
                if (SOLNORIAReturnCode.SUCCESS != m_cMILALIAUnitCatalog.Update(chassisCatalog.DeviceInfo, false))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // When the change produced messages, the output panel is expanded and all three
                // severity filters are switched on so every message is visible.
                if (0 < lstOutputData.Count)
                {
                    if (this.m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        this.m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }

                    this.cOutputWindow.bErrorButtonChecked = true;
                    this.cOutputWindow.bWarningButtonChecked = true;
                    this.cOutputWindow.bInformationButtonChecked = true;
                }

                // ShowOutputData is called even with an empty list, so the output window always
                // shows this operation's result.
                if (SOLNORIAReturnCode.SUCCESS != this.cOutputWindow.ShowOutputData(lstOutputData, false, true))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The tooltip follows the chassis now selected.
                m_toolTip.SetToolTip(m_ComboBoxChassis, m_ComboBoxChassis.SelectedItem.ToString());
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region メニューイベント

        #region UnitView_Click

        /// <summary>
        /// FormMenu UnitView_Click
        /// </summary>
        private void ToolMenuItem_UnitView_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the catalog panel; the menu item's check mark is synced from
                // Panel2Collapsed in MenuStrip_Opening, not here.
                this.m_cUnitCatalogSplitContainer.Panel2Collapsed =
                    !this.m_cUnitCatalogSplitContainer.Panel2Collapsed;
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region Output_Click

        /// <summary>
        /// FormMenu Output_Click
        /// </summary>
        private void ToolMenuItem_Output_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the output window panel, in the same way as the catalog panel above.
                this.m_cOutputWindowSplitContainer.Panel2Collapsed =
                    !this.m_cOutputWindowSplitContainer.Panel2Collapsed;
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region Copy_Click

        /// <summary>
        /// FormMenu Copy_Click
        /// </summary>
        private void ToolMenuItem_Copy_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control cActiveControl = null;
                // The real focused control decides what Copy acts on; if it cannot be found, the
                // shared failure message is shown.
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out cActiveControl))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // The station grid's panel and the left panel with the move buttons both count as
                // the station list; the output window has its own copy; focus in the catalog panel
                // copies nothing.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    this.OnCopyStationList();
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.cOutputWindow.CopyOutputWindow();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region Paste_Click

        /// <summary>
        /// FormMenu Paste_Click
        /// </summary>
        private void ToolMenuItem_Paste_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control cActiveControl = null;
                // Paste applies only to the station list; in the output window or catalog it does
                // nothing.
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out cActiveControl))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    this.OnPasteStationList();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region Delete_Click

        /// <summary>
        /// FormMenu Delete_Click
        /// </summary>
        private void ToolMenuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control cActiveControl = null;
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out cActiveControl))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Delete applies only to the station list, under a wait cursor; a failed deletion
                // shows the shared failure message with a normal pointer.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                    {
                        if (SOLNORIAReturnCode.SUCCESS != OnDeleteStationList())
                        {
                            using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                        }

                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region All_Click

        /// <summary>
        /// FormMenu All_Click
        /// </summary>
        private void ToolMenuItem_All_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Control cActiveControl = null;
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out cActiveControl))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Select-all works in the station list and in the output window, as Copy does.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    this.OnAllSelectStationList();
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.cOutputWindow.SelectAllOutputWindow();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region ProfileDelete_Click

        /// <summary>
        /// FormMenu ProfDelete_Click
        /// </summary>
        private void ToolMenuItem_DelProfile_Click(object sender, EventArgs e)
        {
            // Same action as the catalog's own DeleteProfile event (OnDeleteProfile).
            this.DeleteProfile();
        }

        #endregion

        #region SystemCheck_Click

        /// <summary>
        /// FormMenu SystemCheck_Click
        /// </summary>
        private void OnSystemCheck_Click(object sender, EventArgs e)
        {
            // Runs the configuration check on demand. Every failure is turned into an
            // InvalidOperationException so that the single catch shows one message.
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            try
            {
                List<SOLNORIAOutputWindowData> clstOutputWindowData = new List<SOLNORIAOutputWindowData>();

                int iErrorCount = 0;
                int iWarningCount = 0;
                int iInformationCount = 0;

                // CheckSystemConfig fills the output list and returns separate error, warning and
                // information counts.
                uiRet = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).CheckSystemConfig(ref clstOutputWindowData, out iErrorCount, out iWarningCount, out iInformationCount);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    throw (new System.InvalidOperationException());
                }

                // With messages present the output panel is expanded and the error and information
                // filters are turned on; the warning filter is left as it is here, unlike in
                // OnClosing.
                if (0 < clstOutputWindowData.Count)
                {
                    if (this.m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        this.m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }

                    this.cOutputWindow.bErrorButtonChecked = true;
                    this.cOutputWindow.bInformationButtonChecked = true;
                }

                uiRet = this.cOutputWindow.ShowOutputData(clstOutputWindowData, false, true);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    throw (new System.InvalidOperationException());
                }

                // The prompt depends on the counts: with a limit of 100, 150 errors show the
                // over-limit message with 100, while 3 errors, or 0 errors and some warnings, show
                // the MODULE_TITLE message.
                if (0 < iErrorCount || 0 < iWarningCount)
                {
                    int LimitCount = this.cCoreCtrl.OutputShowLimitCount();
                    DialogResult dialogResult = DialogResult.None;

                    if (LimitCount < iErrorCount)
                    {
                        dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080001, LimitCount);
                    }
                    else
                    {
                        dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TITLE);
                    }

                    // Yes, No and OK all just close the prompt; any other result is taken as a
                    // failure.
                    if (dialogResult != DialogResult.Yes
                        && dialogResult != DialogResult.No
                        && dialogResult != DialogResult.OK)
                    {
                        throw (new System.InvalidOperationException());
                    }
                }
                else
                {
                    // Shown when neither errors nor warnings were found.
                    SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080003);
                }
            }
            catch
            {
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion   

        #region ToolMenuItem_Help_Click

        /// <summary>
        /// ToolMenuItem_Help_Click
        /// </summary>
        private void ToolMenuItem_Help_Click(object sender, EventArgs e)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            string strArguments;
            // If no launch arguments are available, uiRet stays SUCCESS and nothing is shown.
            if (((MILALIACoreCtrl)this.cCoreCtrl).GetLaunchArguments(out strArguments))
            {
                uiRet = ((MILALIACoreCtrl)this.cCoreCtrl).LaunchManualViewer(strArguments);
            }

            // Only REGISTRY_IS_NOT_EXIST produces a message; other return codes from the viewer
            // launch pass silently.
            if (SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST == uiRet)
            {
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00110001);
            }
        }

        #endregion

        #region ToolMenu_DropDownOpening

        /// <summary>
        /// ToolMenu_DropDownOpening
        /// </summary>
        private void ToolMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Each top-level menu opening recomputes item states through the same routine the
                // context menu uses.
                this.MenuStrip_Opening(sender, e);
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #endregion

        #region モジュールステーション一覧イベント

        #region StationList_KeyDown

       /// <summary>
        /// 共通リソース StationList_KeyDown
        /// </summary>
        private void StationList_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Left through Keys.Down are the four consecutive arrow key codes, so the range
            // test covers all arrows.
            try
            {
                // カーソール移動とタブとPageUp/DownとHomeとEndの時は、鏡効果が起こらないように
                // selectionmode を cell にする。
                if ((Keys.Left <= e.KeyCode && e.KeyCode <= Keys.Down) || e.KeyCode == Keys.Tab || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                {
                    // The switch to cell selection is skipped for Shift with any key other than
                    // Tab, so Shift+arrow can extend the current selection while Shift+Tab still
                    // switches.
                    if (!(e.Shift && e.KeyCode != Keys.Tab))
                    {
                        this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;

                        // After the switch the selection may be empty; the current cell is then
                        // selected so the keyboard position stays visible.
                        if (0 == this.cStationList.SelectedCells.Count)
                        {
                            this.cStationList.CurrentCell.Selected = true;
                        }
                    }
                }

                // KeyData includes the modifiers, so Ctrl+Shift+PageUp, for example, matches none
                // of these cases.
                switch(e.KeyData)
                {
                    // Ctrl+PageUp jumps to the first row and Ctrl+PageDown to the last, keeping
                    // the current column.
                    case Keys.Control | Keys.PageUp:
                        this.cStationList.ClearSelection();
                        this.cStationList.CurrentCell = this.cStationList[this.cStationList.CurrentCell.ColumnIndex, 0];
                        break;

                    case Keys.Control | Keys.PageDown:
                        this.cStationList.ClearSelection();
                        this.cStationList.CurrentCell = this.cStationList[this.cStationList.CurrentCell.ColumnIndex, this.cStationList.RowCount - 1];
                        break;

                    // Ctrl+A, Ctrl+C and Ctrl+V reach the same station list routines as the menus,
                    // because the grid's own clipboard copy is disabled.
                    case Keys.Control | Keys.A:
                        this.OnAllSelectStationList();
                        break;

                    case Keys.Control | Keys.C:
                        this.OnCopyStationList();
                        break;

                    case Keys.Control | Keys.V:
                        this.OnPasteStationList();
                        break;

                    // Delete works only while the grid itself has focus; the wait cursor covers
                    // the deletion.
                    case Keys.Delete:
                        using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                        {
                            if (this.cStationList.Focused && SOLNORIAReturnCode.SUCCESS != OnDeleteStationList())
                            {
                                using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                                {
                                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                // 何もしない
            }
        }
        #endregion

        #region cStationList CellPainting

        /// <summary>
        /// 共通リソース StationList_CellPainting
        /// </summary>
        private void StationList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A negative column index with a valid row index is a row header cell; only those
                // are custom-painted.
                if (0 > e.ColumnIndex && 0 <= e.RowIndex)
                {
                    // IconColumn
                    if (DataGridViewPaintParts.Background == (e.PaintParts
                        & DataGridViewPaintParts.Background))
                    {
                        // The row's bound adapter supplies the icon drawn in its header.
                        IMNCEIPModuleStationBindingAdapter cStationData = this.cStationList.Rows[e.RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter;

                        Image cIcon = cStationData.cIcon;

                        // Drawing in three passes keeps the icon between layers: background and
                        // selection background first, then the icon, then the remaining parts.
                        DataGridViewPaintParts paint = e.PaintParts
                            & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                        e.Paint(e.ClipBounds, paint);

                        if (null != cIcon)
                        {
                            Rectangle rect = e.CellBounds;
                            // The icon is centred horizontally and aligned to the top: a 16-pixel
                            // icon in the 32-pixel header starts 8 pixels in.
                            e.Graphics.DrawImage(cIcon, rect.X + (rect.Width - cIcon.Width) / 2, rect.Y);
                        }

                        // The second pass leaves out what was painted already and the content
                        // background, so the icon is not drawn over.
                        DataGridViewPaintParts paintparts = (DataGridViewPaintParts)e.PaintParts & ~paint
                            & ~DataGridViewPaintParts.ContentBackground;
                        e.Paint(e.ClipBounds, paintparts);

                        // Handled stops the grid from painting the header cell again over the
                        // result.
                        e.Handled = true;
                    }
                }
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_CellFormatting

        /// <summary>
        /// 共通リソース StationList_CellFormatting
        /// </summary>
        private void StationList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Colours are reset to editable defaults on every call, so a cell only looks
                // read-only while one of the rules below applies to it.
                Color uneditableBackColor = SystemColors.ControlLight;

                e.CellStyle.ForeColor = SystemColors.WindowText;
                e.CellStyle.BackColor = SystemColors.Window;

                // The cast needs the row to be bound to a station adapter; any exception is
                // swallowed and the cell keeps the default style.
                IMNCEIPModuleStationBindingAdapter dataTypeData = (IMNCEIPModuleStationBindingAdapter)this.cStationList.Rows[e.RowIndex].DataBoundItem;

                // Every cell of the basic unit row is read-only and greyed.
                if (dataTypeData.bIsBasicUnit)
                {
                    this.cStationList[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    e.CellStyle.BackColor = uneditableBackColor;
                }
                else if (MILALIAModuleStationColumnConstant.UNITNAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName
                    || MILALIAModuleStationColumnConstant.OCCUPIEDSLOT_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                {
                    // Unit name and occupied slot columns are read-only for all stations.
                    this.cStationList[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    e.CellStyle.BackColor = uneditableBackColor;
                }
                else if (MILALIAModuleStationColumnConstant.SLOT_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                {
                    // The slot column is read-only as well; slot numbers change only by moving
                    // stations.
                    this.cStationList[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    e.CellStyle.BackColor = uneditableBackColor;
                }
                else if (MILALIAModuleStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName
                        && null == dataTypeData.cUnitCatalogData.DeviceInfo)
                {
                    // The custom device name can be edited only when the station's catalog data
                    // has a DeviceInfo.
                    this.cStationList[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    e.CellStyle.BackColor = uneditableBackColor;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_RowsAdded

        /// <summary>
        /// 共通リソース StationList_RowsAdded
        /// </summary>
        private void StationList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Attaches the context menu to the row at e.RowIndex, so rows bound after load get
                // the same menu as the initial rows.
                this.cStationList.Rows[e.RowIndex].ContextMenuStrip = m_ContextMenuStrip;
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_CellMouseDown

        /// <summary>
        /// 共通リソース StationList_CellMouseDown
        /// </summary>
        private void StationList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A column index above −1 means a data cell; otherwise the press was on a row header
            // or the top-left corner, which can start a row drag.
            try
            {
                // 選択状態の虹による移動モードを解除
                if (e.ColumnIndex > ROW_OUT_RANGE)
                {
                    // Slot and unit name cells describe the whole station, so presses on them
                    // switch to full-row selection; other columns use cell selection.
                    if (e.RowIndex > ROW_OUT_RANGE)
                    {
                        if (MILALIAModuleStationColumnConstant.SLOT_DATAPROPERTYNAME
                                == cStationList.Columns[e.ColumnIndex].DataPropertyName
                            ||
                            MILALIAModuleStationColumnConstant.UNITNAME_DATAPROPERTYNAME
                                == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                        {
                            // A right-click on a cell outside the current selection replaces the
                            // selection with that row; inside the selection it keeps it, so the
                            // context menu acts on everything selected.
                            if (e.Button == MouseButtons.Right)
                            {
                                if (!this.cStationList.SelectedCells.Contains(this.cStationList[e.ColumnIndex, e.RowIndex]))
                                {
                                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                    this.cStationList.ClearSelection();
                                    this.cStationList.CurrentCell = this.cStationList[e.ColumnIndex, e.RowIndex];
                                    this.cStationList.Rows[e.RowIndex].Selected = true;
                                }

                                // Focus goes to the grid so menu state and the Delete item see the
                                // grid as the active control.
                                this.cStationList.Focus();
                            }
                            else if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                            {
                                // A left press without Shift switches mode and clears the
                                // selection before the grid handles the click itself; with Shift
                                // the existing selection is kept and extended.
                                this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                this.cStationList.ClearSelection();
                            }
                        }
                        else
                        {
                            if (e.Button == MouseButtons.Right)
                            {
                                if (!this.cStationList.SelectedCells.Contains(this.cStationList[e.ColumnIndex, e.RowIndex]))
                                {
                                    // Same right-click rule as above, but a single cell is
                                    // selected instead of the row.
                                    this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                                    this.cStationList.ClearSelection();
                                    this.cStationList.CurrentCell = this.cStationList[e.ColumnIndex, e.RowIndex];
                                    this.cStationList.CurrentCell.Selected = true;
                                }

                                this.cStationList.Focus();
                            }
                            else if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                            {
                                // Same left-click rule as above, with cell selection kept for
                                // editable columns.
                                this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                                this.cStationList.ClearSelection();
                            }
                        }
                    }

                    // A press on a data cell cancels any pending row drag, so dragging only starts
                    // from a row header.
                    m_iRowMoveFromIndex = ROW_OUT_RANGE;
                }
                else
                {
                    // ドラッグ移動のスタート位置を記憶
                    m_iRowMoveFromIndex = e.RowIndex;

                    // The drag start row was recorded just above; a right-click on a row header
                    // selects that whole row for the context menu.
                    if (e.Button == MouseButtons.Right)
                    {
                        if (e.RowIndex > ROW_OUT_RANGE)
                        {
                            // A row header right-click always replaces the selection; the current
                            // cell moves to column 0 of that row.
                            this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            this.cStationList.ClearSelection();
                            this.cStationList.CurrentCell = this.cStationList[0, e.RowIndex];
                            this.cStationList.Rows[e.RowIndex].Selected = true;
                            this.cStationList.Focus();
                        }
                    }
                    else
                    {
                        // A row index of −1 here is the top-left corner; only the selection mode
                        // changes, leaving the grid to apply its own select-all behaviour.
                        if (ROW_OUT_RANGE >= e.RowIndex)
                        {
                            this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        }
                        else if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                        {
                            // A left press on a row header without Shift starts a new full-row
                            // selection.
                            this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            this.cStationList.ClearSelection();
                        }
                    }
                }
            }
            catch
            {
                // Whatever failed, the grid falls back to cell selection.
                this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        #endregion

        #region StationList ドラッグ＆ドロップ

        #region StationList_CellMouseMove

        /// <summary>
        /// 共通リソース StationList_CellMouseMove
        /// </summary>
        private void StationList_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A drag starts only while the left button is held, after the pointer leaves the
                // row where the header press was recorded, and only from a real row (above −1).
                // Pressing on row 3's header and moving onto row 4 drags row 3's adapter.
                if (e.Button == MouseButtons.Left && e.RowIndex != m_iRowMoveFromIndex && ROW_OUT_RANGE < m_iRowMoveFromIndex)
                {
                    // データにキャストしてから、DoDragDropする
                    IMNCEIPModuleStationBindingAdapter cSelectRow = this.cStationList.Rows[m_iRowMoveFromIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter;
                    if(null == cSelectRow)
                    {
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // The adapter itself is the drag data, so StationList_DragDrop can recognise
                    // it by type. DoDragDrop returns only when the drag ends.
                    this.cStationList.DoDragDrop(cSelectRow, DragDropEffects.Move);
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region StationList_DragEnter

        /// <summary>
        /// 共通リソース StationList_DragEnter
        /// </summary>
        private void StationList_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Catalog entries, including the empty-slot entry, are copied in as new stations;
                // station adapters are moved; anything else is refused.
                if (e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData)) || e.Data.GetDataPresent(typeof(MILALIAEmptyUnitCatalogData)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (e.Data.GetDataPresent(typeof(MILALIAModuleBasicUnitStationBindingAdapter)) || e.Data.GetDataPresent(typeof(MILALIAModuleLocalStationBindingAdapter)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #endregion

        #region StationList_DragOver

        /// <summary>
        /// 共通リソース StationList_DragOver
        /// </summary>
        private void StationList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Only the four accepted data types update the insertion marker; other drags leave
                // it alone.
                if (e.Data.GetDataPresent(typeof(MILALIAModuleBasicUnitStationBindingAdapter)) 
                    || e.Data.GetDataPresent(typeof(MILALIAModuleLocalStationBindingAdapter))
                    || e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData))
                    || e.Data.GetDataPresent(typeof(MILALIAEmptyUnitCatalogData)))
                {
                    // Drag coordinates are in screen space and must be converted to grid client
                    // coordinates before hit testing.
                    Point cp = this.cStationList.PointToClient(new Point(e.X, e.Y));
                    DataGridView.HitTestInfo hit = this.cStationList.HitTest(cp.X, cp.Y);
                    int iIndex = hit.RowIndex;

                    // Hovering over the column header or the corner cell means "insert at the
                    // top"; COLUMNHEADER_RANGE (−3) marks that case for StationList_Paint.
                    if (DataGridViewHitTestType.ColumnHeader == hit.Type || DataGridViewHitTestType.TopLeftHeader == hit.Type)
                    {
                        iIndex = COLUMNHEADER_RANGE;
                    }

                    // The grid is repainted only when the target changes, which moves the
                    // underline without redrawing on every mouse move.
                    if (iIndex != m_iDragDropCurrentIndex)
                    {
                        this.cStationList.Invalidate();
                        m_iDragDropCurrentIndex = iIndex;
                    }
                }
            }
            catch
            {
                // On failure both drag indexes are set to ROW_POSITION_AWAY (−2), which matches no
                // row and no special case, so no marker is drawn.
                m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;
            }
        }

        #endregion

        #region StationList_RowPrePaint

        /// <summary>
        /// 共通リソース StationList_RowPrePaint
        /// </summary>
        private void StationList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Removing the focus part keeps the grid's dotted focus rectangle from covering the
            // drop underline and icons.
            try
            {
                // FocusBarを消す
                e.PaintParts &= ~DataGridViewPaintParts.Focus;
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_RowPostPaint

        /// <summary>
        /// 共通リソース StationList_RowPostPaint
        /// </summary>
        private void StationList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // The row under the drag pointer gets a 4-pixel blue line near its bottom edge,
                // showing that the dropped item goes below it.
                if (e.RowIndex == m_iDragDropCurrentIndex)
                {
                    int iRowHeadersWidth = this.cStationList.RowHeadersWidth;

                    using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                    {
                        // The line starts right of the row headers and sits HEADER_MARGIN above
                        // the bottom: for a row ending at y = 74 it is drawn at y = 72.
                        e.Graphics.DrawLine(pen, iRowHeadersWidth, e.RowBounds.Bottom - HEADER_MARGIN, e.RowBounds.Width, e.RowBounds.Bottom - HEADER_MARGIN);
                    }
                }
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_Paint

        /// <summary>
        /// 対象リソース StationList_Paint
        /// </summary>
        private void StationList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // ROW_OUT_RANGE (−1) means the pointer is below the last row; the line goes under
                // the last visible row, but only when the pointer is also below the column header
                // area.
                if (ROW_OUT_RANGE == m_iDragDropCurrentIndex)
                {
                    if (this.cStationList.PointToClient(Cursor.Position).Y > this.cStationList.ColumnHeadersHeight - HEADER_MARGIN)
                    {
                        using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                        {
                            int iRowHeadersWidth = this.cStationList.RowHeadersWidth;
                            // GetLastRow with the Visible filter gives the last displayed row,
                            // whose rectangle bottom places the line.
                            int iBottom = this.cStationList.GetRowDisplayRectangle(this.cStationList.Rows.GetLastRow(DataGridViewElementStates.Visible), false).Bottom;
                            e.Graphics.DrawLine(pen, iRowHeadersWidth, iBottom - HEADER_MARGIN, e.ClipRectangle.Width, iBottom - HEADER_MARGIN);
                        }
                    }
                }
                else if (COLUMNHEADER_RANGE == m_iDragDropCurrentIndex)
                {

                    // COLUMNHEADER_RANGE means the pointer is over the headers; the line goes just
                    // above the first visible row, marking insertion at the top.
                    using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                    {
                        int iRowHeadersWidth = this.cStationList.RowHeadersWidth;
                        int iTop = this.cStationList.GetRowDisplayRectangle(this.cStationList.Rows.GetFirstRow(DataGridViewElementStates.Visible), false).Top;
                        e.Graphics.DrawLine(pen, iRowHeadersWidth, iTop - HEADER_MARGIN, e.ClipRectangle.Width, iTop - HEADER_MARGIN);
                    }
                }
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_DragLeave

        /// <summary>
        /// 共通リソース StationList_Leave
        /// </summary>
        private void StationList_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // When the pointer was below the rows, the last row is repainted to erase the
                // line; otherwise the row that carried the line is repainted.
                if (ROW_OUT_RANGE == m_iDragDropCurrentIndex && 0 < this.cStationList.RowCount)
                {
                    this.cStationList.InvalidateRow(this.cStationList.RowCount - 1);
                }
                else
                {
                    // An index that is not a row, such as −3 or −2, makes InvalidateRow throw; the
                    // catch then also clears the drag start.
                    this.cStationList.InvalidateRow(m_iDragDropCurrentIndex);
                }
            }
            catch
            {
                // On that exception the move start is cleared too, so a later mouse move cannot
                // resume the drag.
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;
            }
            finally
            {
                // The target index is always cleared when the pointer leaves, whether or not
                // repainting worked.
                m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
            }
        }
        #endregion

        #region StationList_DragDrop

        /// <summary>
        /// 共通リソース StationList_DragDrop
        /// </summary>
        private void StationList_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A catalog unit is read as MILALIAUnitCatalogData, and the empty-slot entry is
                // read under its own format and cast to that type. A non-null result takes the add
                // path below; null takes the move path.
                MILALIAUnitCatalogData cNewUnitData = e.Data.GetData(typeof(MILALIAUnitCatalogData)) as MILALIAUnitCatalogData;
                if (null == cNewUnitData)
                {
                    cNewUnitData = e.Data.GetData(typeof(MILALIAEmptyUnitCatalogData)) as MILALIAUnitCatalogData;
                }

                // The drop position is hit-tested in client coordinates; both paths below use it.
                Point cp = this.cStationList.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo hit = this.cStationList.HitTest(cp.X,cp.Y);

                // No catalog data means a station is being moved within the list.
                if (null == cNewUnitData)
                {
                    IMNCEIPModuleStationBindingAdapter cMoveRowData = null;

                    // A local station adapter is looked for before a basic unit adapter; neither
                    // being present ends the drop with no change.
                    if (e.Data.GetDataPresent(typeof(MILALIAModuleLocalStationBindingAdapter)))
                    {
                        cMoveRowData = e.Data.GetData(typeof(MILALIAModuleLocalStationBindingAdapter)) as MILALIAModuleLocalStationBindingAdapter;
                    }
                    else if (e.Data.GetDataPresent(typeof(MILALIAModuleBasicUnitStationBindingAdapter)))
                    {
                        cMoveRowData = e.Data.GetData(typeof(MILALIAModuleBasicUnitStationBindingAdapter)) as MILALIAModuleBasicUnitStationBindingAdapter;
                    }

                    if (null == cMoveRowData)
                    {
                        return;
                    }

                    List<IMNCEIPModuleStationBindingAdapter> cMoveRowBindingAdapterList = new List<IMNCEIPModuleStationBindingAdapter>();

                    cMoveRowBindingAdapterList.Add(cMoveRowData);

                    // Insertion point is just after the target row's station (its slot plus
                    // occupied slots). A drop on the headers leaves both at 0, meaning the top,
                    // and a drop below all rows uses the last row.
                    int iInsertSlotNo = 0;
                    int iOccupiedSlot = 0;
                    if (hit.Type != DataGridViewHitTestType.ColumnHeader && hit.Type != DataGridViewHitTestType.TopLeftHeader)
                    {
                        if (-1 != hit.RowIndex)
                        {
                            iInsertSlotNo = (this.cStationList.Rows[hit.RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo;
                            iOccupiedSlot = (this.cStationList.Rows[hit.RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iOccupiedSlot;
                        }
                        else
                        {
                            // Hit row index −1 outside the headers means below the rows, so the
                            // last row is the target.
                            iInsertSlotNo = (this.cStationList.Rows[this.cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo;
                            iOccupiedSlot = (this.cStationList.Rows[this.cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iOccupiedSlot;
                        }
                    }

                    // Dropping on the station itself, or just below the station directly above it,
                    // would not change its position: with a target at slot 3 occupying 1 slot, the
                    // insertion point is 4, so a station already at slot 4 is left where it is.
                    // Otherwise MoveStation is asked to put it at that slot.
                    if (iInsertSlotNo == cMoveRowData.iSlotNo || iInsertSlotNo+iOccupiedSlot == cMoveRowData.iSlotNo )
                    {
                        return;
                    }

                    //// ステーションを移動する
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).MoveStation(cMoveRowBindingAdapterList, iInsertSlotNo + iOccupiedSlot))
                    {
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // 移動したセルを再選択
                    DataGridViewRow moveRow = this.cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == cMoveRowData);
                    // The moved row is found again by reference because its index has changed; it
                    // is then selected as a whole row.
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, moveRow.Index];
                    this.cStationList.Rows[moveRow.Index].Selected = true;
                }
                else
                {
                    MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl 
                        = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;


                    // Adding from the catalog inserts right after the target row, for example slot
                    // 2 occupying 2 gives slot 4. Below all rows it appends after the last row; on
                    // the headers it inserts at slot 0.
                    int iInsertSlotNo = 0;
                    if (hit.RowIndex != ROW_OUT_RANGE)
                    {
                        IMNCEIPModuleStationBindingAdapter cStationAdapter = this.cStationList.Rows[hit.RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter;
                        iInsertSlotNo = cStationAdapter.iSlotNo + cStationAdapter.iOccupiedSlot;
                    }
                    else
                    {
                        int iColumnHeadersHeight = cStationList.ColumnHeadersHeight;
                        // Below the header band but on no row is treated as "after the last row";
                        // within HEADER_MARGIN of the header bottom or above, it is the top.
                        if (cp.Y > iColumnHeadersHeight - HEADER_MARGIN)
                        {
                            IMNCEIPModuleStationBindingAdapter cStationAdapter = this.cStationList.Rows[this.cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPModuleStationBindingAdapter;
                            iInsertSlotNo = cStationAdapter.iSlotNo + cStationAdapter.iOccupiedSlot;
                        }
                        else
                        {
                            iInsertSlotNo = 0;
                        }
                    }

                    using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                    {
                        bool bIsOverflow = false;
                        // Checks whether the new unit's occupied slots still fit the chassis; a
                        // failed check and a real overflow get different messages.
                        if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.CheckAddStationChassisOverflow(cNewUnitData.iOccupiedSlot, out bIsOverflow))
                        {
                            using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                        }

                        if (bIsOverflow)
                        {
                            using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                            {

                                // The overflow message names the chassis slot count,
                                // DefineSlotsInRack.
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00050001, cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack);
                                return;
                            }
                        }

                        // AddNewModuleLocalStation creates the station from the catalog data at
                        // the computed slot.
                        if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.AddNewModuleLocalStation(cNewUnitData, iInsertSlotNo))
                        {
                            using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                        }

                        // 追加したセルを再選択
                        this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        this.cStationList.ClearSelection();
                        // The new row is the station that now starts at the insertion slot;
                        // because the grid is bound to this list, its list index is its row index.
                        // If no station starts there, First throws and the catch shows a message.
                        int iRowIndex = cConfigrationsSettingDataCtrl.cBindingAdapterList.IndexOf(
                            cConfigrationsSettingDataCtrl.
                            cBindingAdapterList.First(data => iInsertSlotNo == data.iSlotNo));
                        this.cStationList.CurrentCell = this.cStationList[0, iRowIndex];
                        this.cStationList.Rows[iRowIndex].Selected = true;

                        // The used-slot label changes with every addition.
                        if (SOLNORIAReturnCode.SUCCESS != this.UpdateLabelTextSlot())
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            finally
            {
                // Whatever the outcome, including early returns, the drag state is cleared and the
                // grid repainted so no underline is left behind.
                m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;

                this.cStationList.Invalidate();
            }
        }

        #endregion
        #endregion ドラッグ＆ドロップ

        #region StationList_SelectionChanged

        /// <summary>
        /// 共通リソース StationList_SelectionChanged
        /// </summary>
        private void StationList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                // Only refreshes the move buttons; its return code is not acted on and exceptions
                // are swallowed.
                OnStationList_SelectionChanged();
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion

        #region StationList_CurrentCellChanged

        /// <summary>
        /// 共通リソース StationList_CurrentCellChanged
        /// </summary>
        private void StationList_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // スクロールパネルの位置がセルのフォーカスを維持するようにする
                if (this.cStationList.CurrentCell != null
                    && this.cStationList.CurrentCell.Visible
                    && !this.cStationList.CurrentCell.Displayed)
                {
                    // If the current cell is visible but scrolled out of view, for example after
                    // Ctrl+PageDown, the grid scrolls so that cell becomes the first displayed row
                    // and column.
                    this.cStationList.FirstDisplayedScrollingRowIndex = this.cStationList.CurrentCell.RowIndex;
                    this.cStationList.FirstDisplayedScrollingColumnIndex = this.cStationList.CurrentCell.ColumnIndex;
                }
            }
            catch
            {
                // 何もしない
            }
        }
        #endregion

        #region ステーション一覧移動処理

        #region ContextMenuItem_MoveUp_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_MoveUp_Click
        /// </summary>
        private void ContextMenuItem_MoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The move is checked again when clicked, since the button or menu state may be
                // stale; an impossible move is reported as a failure.
                bool bCanMoveUp = false;
                bool bCanMoveDown = false;
                if (SOLNORIAReturnCode.SUCCESS != CanMoveStation(out bCanMoveUp, out bCanMoveDown) || !bCanMoveUp)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                List<IMNCEIPModuleStationBindingAdapter> SelectedRowDataList = null;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out SelectedRowDataList))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // A single selected cell counts as selecting its row, in the same way as in
                // CanMoveStation.
                if (0 == SelectedRowDataList.Count && 1 == this.cStationList.SelectedCells.Count)
                {
                    SelectedRowDataList.Add(this.cStationList.Rows[this.cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter);
                }

                // Moving a block up is done by moving the single station just above it to below
                // the block. That station is the last row whose slot is less than the first
                // selected slot.
                IMNCEIPModuleStationBindingAdapter FirstSelectRowData 
                    = this.cStationList.Rows.Cast<DataGridViewRow>().Last(
                        row => SelectedRowDataList.First().iSlotNo 
                            > (row.DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo).
                            DataBoundItem as IMNCEIPModuleStationBindingAdapter;

                List<IMNCEIPModuleStationBindingAdapter> cMoveRowBindingAdapterList = new List<IMNCEIPModuleStationBindingAdapter>();

                cMoveRowBindingAdapterList.Add(FirstSelectRowData);

                // The block's lower neighbour gives the insertion slot; with none, the insertion
                // goes right after the last selected station. With slots 2, 3 and 4 (one slot
                // each) and 3–4 selected, the station at 2 goes to slot 5.
                DataGridViewRow NextRowData = this.cStationList.Rows.Cast<DataGridViewRow>().FirstOrDefault(
                    row => SelectedRowDataList.Last().iSlotNo < (row.DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo);

                int iInsertSlotNo = 0;
                if (null == NextRowData)
                {
                    iInsertSlotNo = SelectedRowDataList.Last().iSlotNo + SelectedRowDataList.Last().iOccupiedSlot;
                }
                else
                {
                    iInsertSlotNo = (NextRowData.DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo;
                }

                //// ステーションを移動する
                if (SOLNORIAReturnCode.SUCCESS != ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).MoveStation(cMoveRowBindingAdapterList, iInsertSlotNo))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // After the move the button state is recomputed, since the block may now be at the
                // top.
                if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged())
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                uiRet = this.UpdateLabelTextSlot();
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region ContextMenuItem_MoveDown_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_MoveDown_Click
        /// </summary>
        private void ContextMenuItem_MoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                bool bCanMoveDown = false;
                bool bCanMoveUp = false;
                if (SOLNORIAReturnCode.SUCCESS != CanMoveStation(out bCanMoveUp, out bCanMoveDown) || !bCanMoveDown)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                List<IMNCEIPModuleStationBindingAdapter> SelectedRowDataList = null;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out SelectedRowDataList))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (0 == SelectedRowDataList.Count && 1 == this.cStationList.SelectedCells.Count)
                {
                    SelectedRowDataList.Add(this.cStationList.Rows[this.cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter);
                }

                // Moving down moves the station just below the last selected one to the slot where
                // the selection starts. With slots 2–3 selected and a one-slot station at 4, that
                // station is inserted at slot 2.
                IMNCEIPModuleStationBindingAdapter LastSelectRowData 
                    = this.cStationList.Rows.Cast<DataGridViewRow>().First(
                        row => SelectedRowDataList.Last().iSlotNo 
                            < (row.DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo).
                            DataBoundItem as IMNCEIPModuleStationBindingAdapter;
                List<IMNCEIPModuleStationBindingAdapter> cMoveRowBindingAdapterList = new List<IMNCEIPModuleStationBindingAdapter>();

                cMoveRowBindingAdapterList.Add(LastSelectRowData);

                int iInsertSlotNo = SelectedRowDataList.First().iSlotNo;

                //// ステーションを移動する
                if (SOLNORIAReturnCode.SUCCESS != ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).MoveStation(cMoveRowBindingAdapterList, iInsertSlotNo))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged())
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                uiRet = this.UpdateLabelTextSlot();
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region 右クリックメニュー

        #region ContextMenuItem_Copy_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_Copy_Click
        /// </summary>
        private void ContextMenuItem_Copy_Click(object sender, EventArgs e)
        {
            // Context menu copy, paste and select-all go straight to the station list routines,
            // since this menu is attached only to station rows.
            this.OnCopyStationList();
        }

        #endregion

        #region ContextMenuItem_Paste_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_Paste_Click
        /// </summary>
        private void ContextMenuItem_Paste_Click(object sender, EventArgs e)
        {
            this.OnPasteStationList();
        }

        #endregion

        #region ContextMenuItem_Delete_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_Delete_Click
        /// </summary>
        private void ContextMenuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                {
                    // Like the Delete key, the context menu deletes only while the grid has focus.
                    if (this.cStationList.Focused && SOLNORIAReturnCode.SUCCESS != OnDeleteStationList())
                    {
                        using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region ContextMenuItem_All_Click

        /// <summary>
        /// 共通リソース ContextMenuItem_All_Click
        /// </summary>
        private void ContextMenuItem_All_Click(object sender, EventArgs e)
        {
            this.OnAllSelectStationList();
        }

        #endregion

        #region ContextMenuStrip_Opening

        /// <summary>
        /// 共通リソース ContextMenuStrip_Opening
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The context menu uses the same enable logic as the menu bar; the CancelEventArgs
                // is passed on but the opening is never cancelled.
                this.MenuStrip_Opening(sender, e);
            }
            catch
            {
                // 何もしない
            }
        }

        #endregion
        #endregion
        #endregion ステーション一覧移動処理
        #endregion

        #region 外部CALL

	    /// <summary>
	    /// ステーション一覧外部CALL
        /// </summary>
        /// <param name="objJump">選択行の位置データ</param>
        /// <returns>リターン値</returns>
        public override uint JumpStationList(object objJump)
        {
            try
            {
                // Layout is suspended before the argument checks, and the finally block resumes it
                // on every return, including the early ones.
                this.cStationList.SuspendLayout();

                if (null == objJump)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                IMNCEIPModuleStationBindingAdapter cBindingAdapter = objJump as IMNCEIPModuleStationBindingAdapter;
                if (null == cBindingAdapter)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Because the grid is bound to cBindingAdapterList, the list index is the row
                // index; an adapter not in the list returns SUCCESS without changing the
                // selection.
                int iRowIndex = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cBindingAdapterList.IndexOf(cBindingAdapter);
                if (-1 != iRowIndex)
                {
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, iRowIndex];
                    this.cStationList.Rows[iRowIndex].Selected = true;
                    this.cStationList.Focus();
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                this.cStationList.ResumeLayout();
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region メニューのEnable/Disable処理

        /// <summary>
        /// メニューのEnable/Disable処理
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void MenuStrip_Opening(object sender, EventArgs e)
        {
            // Shared failure path: every item handled here is disabled and one message is shown,
            // so a failed state check never leaves commands enabled.
            Action ServerErrorMessage = ()
            =>
            {
                try
                {
                    m_ContextMenuItem_MoveUp.Enabled = false;
                    m_ContextMenuItem_MoveDown.Enabled = false;
                    m_ContextMenuItem_Copy.Enabled = false;
                    m_ContextMenuItem_Paste.Enabled = false;
                    m_ContextMenuItem_Delete.Enabled = false;
                    m_ContextMenuItem_All.Enabled = false;
                    m_ContextMenuItem_SystemCheck.Enabled = false;
                    m_ToolMenuItem_UnitView.Enabled = false;
                    m_ToolMenuItem_Output.Enabled = false;
                    m_ToolMenuItem_Copy.Enabled = false;
                    m_ToolMenuItem_Paste.Enabled = false;
                    m_ToolMenuItem_Delete.Enabled = false;
                    m_ToolMenuItem_All.Enabled = false;
                    m_ToolMenuItem_DelProfile.Enabled = false;
                    m_ToolMenuItem_SystemCheck.Enabled = false;
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
                catch
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
                return;
            };

            try
            {
               
                #region セル編集モード中の判定

                // DataGridview内のセルが編集中かどうか取得する
                bool bIsCurrentCellInEditMode = this.cStationList.IsCurrentCellInEditMode;

                #endregion

                #region SelectしているRowのIndexの取得

                // Selected cells are grouped by row to get each selected row index once.
                List<int> selectRowIndexList = this.cStationList.SelectedCells.Cast<DataGridViewCell>().GroupBy(row => row.RowIndex).Select(groupby => groupby.Key).ToList();

                #endregion

                #region SelectedRowにBasicUnitStationBindingAdapterが含まれているかの判定

                // True when any selected row is bound to the basic unit adapter; such a selection
                // cannot be deleted.
                bool bHasBasicUnitRow = 0 < this.cStationList.Rows.Cast<DataGridViewRow>().Where(row => -1 != selectRowIndexList.FindIndex(index => index == row.Index)).Where(row => row.DataBoundItem is MILALIAModuleBasicUnitStationBindingAdapter).Count();

                #region ContextMenuStrip

                #region ActiveControlの取得

                System.Windows.Forms.Control cActiveControl = null;
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out cActiveControl))
                {
                    ServerErrorMessage.Invoke();
                    return;
                }

                #endregion

                #region 異常範囲選択状態の判定

                bool bRet = false;

                // bRet holds the result of IsAbnormalRangeSelect; when true, copy, paste and
                // delete are disabled for the station list.
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bRet))
                {
                    ServerErrorMessage.Invoke();
                    return;
                }

                #endregion

                // Each item is disabled first and enabled only when its conditions hold. System
                // check is allowed unless a cell is being edited or the output window has focus.
                m_ToolMenuItem_SystemCheck.Enabled = false;
                m_ContextMenuItem_SystemCheck.Enabled = false;
                if (!bIsCurrentCellInEditMode && !m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    m_ToolMenuItem_SystemCheck.Enabled = true;
                    m_ContextMenuItem_SystemCheck.Enabled = true;
                }

                m_ToolMenuItem_Copy.Enabled = false;
                m_ContextMenuItem_Copy.Enabled = false;

                // Copy from the station list needs no cell in edit mode and no abnormal selection;
                // in the output window only the menu-bar item is enabled, as the context menu
                // belongs to the grid.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    if (!bIsCurrentCellInEditMode && !bRet)
                    {
                        m_ToolMenuItem_Copy.Enabled = true;
                        m_ContextMenuItem_Copy.Enabled = true;
                    }
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    //編集モードチェックが不要なので、外す
                    m_ToolMenuItem_Copy.Enabled = true;
                }

                // Paste also needs text on the clipboard; a station copy stores text alongside its
                // own formats, so it passes this test.
                m_ToolMenuItem_Paste.Enabled = false;
                m_ContextMenuItem_Paste.Enabled = false;
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    if (!bIsCurrentCellInEditMode && !bRet && System.Windows.Forms.Clipboard.ContainsText())
                    {
                        m_ToolMenuItem_Paste.Enabled = true;
                        m_ContextMenuItem_Paste.Enabled = true;
                    }
                }

                // Select-all in the station list needs only that no cell is being edited.
                m_ToolMenuItem_All.Enabled = false;
                m_ContextMenuItem_All.Enabled = false;
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    if (!bIsCurrentCellInEditMode)
                    {
                        m_ToolMenuItem_All.Enabled = true;
                        m_ContextMenuItem_All.Enabled = true;
                    }
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    // In the output window only the menu-bar select-all is enabled.
                    m_ToolMenuItem_All.Enabled = true;
                }

                // Delete additionally requires that no selected row is the basic unit.
                m_ToolMenuItem_Delete.Enabled = false;
                m_ContextMenuItem_Delete.Enabled = false;
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl) || m_PanelLeft.Contains(cActiveControl))
                {
                    if (!bIsCurrentCellInEditMode && !bRet && !bHasBasicUnitRow)
                    {
                        m_ToolMenuItem_Delete.Enabled = true;
                        m_ContextMenuItem_Delete.Enabled = true;
                    }
                }

                #endregion

                #endregion

                #region ToolMenu

                // Check marks mirror whether the catalog and output panels are visible.
                m_ToolMenuItem_UnitView.Checked = !this.m_cUnitCatalogSplitContainer.Panel2Collapsed;
                m_ToolMenuItem_Output.Checked = !this.m_cOutputWindowSplitContainer.Panel2Collapsed;
                m_ToolMenuItem_DelProfile.Enabled = false;

                // Profile deletion is offered only while the catalog panel has focus, a unit is
                // selected there, and the core control says it can be deleted as a profile.
                if (this.m_cUnitCatalogSplitContainer.Panel2.Contains(cActiveControl))
                {
                    MILALIAUnitCatalogData cSelectUnitCatalog = null;
                    if (SOLNORIAReturnCode.SUCCESS != m_cMILALIAUnitCatalog.GetSelectedUnit(out cSelectUnitCatalog))
                    {
                        ServerErrorMessage.Invoke();
                        return;
                    }

                    if (null != cSelectUnitCatalog)
                    {
                        bool bIsDeletableAsProfile = false;
                        bool bIsInUsed = false;
                        if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).IsDeletableUnit(cSelectUnitCatalog,
                                    out bIsDeletableAsProfile, out bIsInUsed))
                        {
                            ServerErrorMessage.Invoke();
                            return;
                        }

                        if (bIsDeletableAsProfile)
                        {
                            m_ToolMenuItem_DelProfile.Enabled = true;
                        }
                    }
                }

                #endregion

                #region ContextMenu

                // The move items follow CanMoveStation, the same rule that drives the move
                // buttons.
                m_ContextMenuItem_MoveUp.Enabled = false;
                m_ContextMenuItem_MoveDown.Enabled = false;
                bool bCanMoveUp = false;
                bool bCanMoveDown = false;
                if (SOLNORIAReturnCode.SUCCESS != CanMoveStation(out bCanMoveUp, out bCanMoveDown))
                {
                    ServerErrorMessage.Invoke();
                    return;
                }

                m_ContextMenuItem_MoveUp.Enabled = bCanMoveUp;
                m_ContextMenuItem_MoveDown.Enabled = bCanMoveDown;

                #endregion
            }
            catch
            {
                // Any exception while computing states takes the shared failure path above.
                ServerErrorMessage.Invoke();
            }
        }

        #endregion

        #region フォーム終了処理

        /// <summary>
        /// フォーム終了処理
        /// </summary>
        /// <param name="sender">EventHandlerの第１引数データ</param>
        /// <param name="e">EventHandlerの第２引数データ</param>
        protected override void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Without event data nothing can be cancelled, so the method returns at once.
            if (null == e)
            {
                return;
            }

            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            bool bMsg = false;

            // m_bModuleSave is set true only at the end of a successful save path, so every early
            // return leaves it false.
            m_bModuleSave = false;

            // The finally block at the end puts eExitType back to DESTRUCTION on every path, so a
            // later close counts as a discard unless the exit type is set again before it.
            try
            {
                // 該当チャシーの機種カタログが存在しないなどの理由で、UNITｶﾀﾛｸﾞ表示ができなかった場合は、保存を抑止する
                if (DialogResult.Abort == this.DialogResult)
                {
                    //データカタログがない場合はどっちみち、保存できないので、画面を出して、あるいはコントロール内で、
                    // 画面を出して、抑止する
                    SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Saving is considered only for a dirty configuration; a clean one closes with
                // m_bModuleSave left false.
                bool bIsDirty = this.cConfigrationSettingDataCtrl.bIsDirty;

                // For a discarding exit with changes, the user is asked: Yes saves after the
                // check, No closes without saving, Cancel keeps the form open, and any other
                // answer also keeps it open with a message.
                if (SOLNORIAExitType.DESTRUCTION == this.eExitType)
                {
                    if (true == bIsDirty)
                    {
                        switch (SOLNORIAMessageViewer.Show(this.cCoreCtrl,
                                                      this,
                                                      SOLNORIAMessageID.MSGID_00010002))
                        {

                            case DialogResult.Yes:
                                bMsg = true;
                                break;

                            case DialogResult.No:
                                break;
                            case DialogResult.Cancel:
                                e.Cancel = true;
                                return;
                            default:
                                e.Cancel = true;

                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                                return;
                        }
                    }
                }
                else if (SOLNORIAExitType.SAVE == this.eExitType)
                {
                    // A save exit with changes goes straight to the check; an unchanged
                    // configuration closes without saving.
                    if (true == bIsDirty)
                    {
                        bMsg = true;
                    }
                }
                else
                {
                    // Any other exit type stops the close and reports a failure.
                    e.Cancel = true;

                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                    return;
                }

                // The save path runs the same system check as the menu, but turns on all three
                // output filters.
                if (true == bMsg)
                {
                    List<SOLNORIAOutputWindowData> clstOutputWindowData = new List<SOLNORIAOutputWindowData>();

                    int iErrorCount = 0;
                    int iWarningCount = 0;
                    int iInformationCount = 0;

                    // A failed check cancels the close, so nothing is saved from an unchecked
                    // configuration.
                    uiRet = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).CheckSystemConfig(ref clstOutputWindowData, out iErrorCount, out iWarningCount, out iInformationCount);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        e.Cancel = true;

                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                        return;
                    }

                    if (0 < clstOutputWindowData.Count)
                    {
                        if (this.m_cOutputWindowSplitContainer.Panel2Collapsed)
                        {
                            this.m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                        }

                        this.cOutputWindow.bErrorButtonChecked = true;
                        this.cOutputWindow.bWarningButtonChecked = true;
                        this.cOutputWindow.bInformationButtonChecked = true;
                    }

                    // Failure to show the results also cancels the close.
                    uiRet = this.cOutputWindow.ShowOutputData(clstOutputWindowData, false, true);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        e.Cancel = true;

                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                        return;
                    }

                    // Errors or warnings need confirmation. With a limit of 100: 150 errors show
                    // the over-limit message, 1–100 errors show the error message, and 0 errors
                    // with warnings show the warning message.
                    if (0 < iErrorCount || 0 < iWarningCount)
                    {
                        int LimitCount = this.cCoreCtrl.OutputShowLimitCount();
                        DialogResult dialogResult = DialogResult.None;

                        if (LimitCount < iErrorCount)
                        {
                            dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080001, LimitCount);
                        }
                        else if (0 < iErrorCount && iErrorCount <= LimitCount)
                        {
                            dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TITLE);
                        }
                        else
                        {
                            dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080004, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TITLE);
                        }

                        // Only Yes continues to save; No or OK cancel the close silently, and any
                        // other result also shows the failure message.
                        if (dialogResult != DialogResult.Yes)
                        {
                            if (dialogResult != DialogResult.No
                                && dialogResult != DialogResult.OK)
                            {
                                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            }

                            e.Cancel = true;

                            return;
                        }
                    }

                    // Reached only after all checks passed or were accepted; the caller reads this
                    // through bModuleSave.
                    m_bModuleSave = true;
                }
            }
            catch
            {
                // Any exception cancels the close, so the user stays in the editor.
                e.Cancel = true;

                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                return;
            }
            finally
            {
                //フォームの閉じるを元にもどす。
                this.eExitType = SOLNORIAExitType.DESTRUCTION;
            }
        }

        #endregion

        #region リソース共通処理

        #region GetSelectedRowBindingDataList

        /// <summary>
        /// 共通リソース GetSelectedRowBindingDataList
        /// </summary>
        /// <param name="cLocalStationList">選択中バインディングデータリスト</param>
        /// <returns>リターン値</returns>
        private uint GetSelectedRowBindingDataList(out List<IMNCEIPModuleStationBindingAdapter> cLocalStationList)
        {
            // The list is null on failure and otherwise holds the selected stations in row order.
            cLocalStationList = null;

            try
            {
                cLocalStationList = new List<IMNCEIPModuleStationBindingAdapter>();

                // In full-row mode the selected rows are used directly, sorted by index, since
                // SelectedRows is not in display order.
                foreach (DataGridViewRow row in this.cStationList.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
                {
                    cLocalStationList.Add(row.DataBoundItem as IMNCEIPModuleStationBindingAdapter);
                }

                if (0 == cLocalStationList.Count)
                {
                    // In cell mode a row counts only if all its visible columns are selected: with
                    // 5 visible columns, a row with 5 selected cells is included and one with 2 is
                    // not.
                    foreach (var select in this.cStationList.SelectedCells.Cast<DataGridViewCell>().GroupBy(row => row.RowIndex).Select(groupby => new { RowIndex = groupby.Key, CellCount = groupby.Count() }).Where(select => select.CellCount == this.cStationList.Columns.GetColumnCount(DataGridViewElementStates.Visible)).OrderBy(select => select.RowIndex))
                    {
                        cLocalStationList.Add(this.cStationList.Rows[select.RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter);
                    }
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                cLocalStationList = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion

        #region OnStationList_SelectionChanged

        /// <summary>
        /// 共通リソース OnStationList_SelectionChanged
        /// </summary>
        private uint OnStationList_SelectionChanged()
        {
            try
            {
                // Recomputes the move button states from the selection; a failure leaves them
                // unchanged and returns SYSTEM_ERROR.
                bool bCanMoveUp = false;
                bool bCanMoveDown = false;
                if (SOLNORIAReturnCode.SUCCESS != CanMoveStation(out bCanMoveUp, out bCanMoveDown))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                bool bChangeFocus = false;

                // If Move Down had focus and becomes disabled, focus goes back to the grid so
                // keyboard input is not left on a disabled button.
                if (m_MoveDownButton.Focused)
                {
                    bChangeFocus = m_MoveDownButton.Enabled;
                }

                m_MoveUpButton.Enabled = bCanMoveUp;
                m_MoveDownButton.Enabled = bCanMoveDown;

                if(bChangeFocus && !bCanMoveDown)
                {
                    this.cStationList.Focus();
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region CanMoveStation

        /// <summary>
        /// 共通リソース CanMoveStation
        /// </summary>
        /// <param name="bCanMoveUp">上に移動可かどうかの判定結果</param>
        /// <param name="bCanMoveDown">下に移動可かどうかの判定結果</param>
        /// <returns>リターン値</returns>
        private uint CanMoveStation(out bool bCanMoveUp, out bool bCanMoveDown)
        {
            // Both directions start allowed and are removed by the rules below; on any failure
            // both are false.
            bCanMoveUp = true;
            bCanMoveDown = true;

            try
            {
                #region 異常範囲選択状態の判定

                bool bRet = false;

                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bRet))
                {
                    bCanMoveUp = false;
                    bCanMoveDown = false;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // An abnormal selection allows no move, but this is not an error.
                if (bRet)
                {
                    bCanMoveUp = false;
                    bCanMoveDown = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                #endregion

                #region SelectedRowのMNCEIPModuleBindingAdapterDataの取得

                List<IMNCEIPModuleStationBindingAdapter> SelectedRowDataList = null;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out SelectedRowDataList))
                {
                    bCanMoveUp = false;
                    bCanMoveDown = false;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // A single selected cell counts as its row, as in the move handlers.
                if (0 == SelectedRowDataList.Count && 1 == this.cStationList.SelectedCells.Count)
                {
                    SelectedRowDataList.Add(this.cStationList.Rows[this.cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPModuleStationBindingAdapter);
                }

                // Nothing row-like selected means nothing to move.
                if (0 == SelectedRowDataList.Count)
                {
                    bCanMoveUp = false;
                    bCanMoveDown = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                #endregion

                #region 最初と最後のステーションの判定

                // A selection that includes the first row cannot move up, and one that includes
                // the last row cannot move down; a selection of both rows can do neither.
                IMNCEIPModuleStationBindingAdapter cFirstLocalStationData 
                    = this.cStationList.Rows.Cast<DataGridViewRow>().First().DataBoundItem as IMNCEIPModuleStationBindingAdapter;

                if (-1 != SelectedRowDataList.FindIndex(data => data == cFirstLocalStationData))
                {
                    bCanMoveUp = false;
                }

                IMNCEIPModuleStationBindingAdapter cLastLocalStationData 
                    = this.cStationList.Rows.Cast<DataGridViewRow>().Last().DataBoundItem as IMNCEIPModuleStationBindingAdapter;

                if (-1 != SelectedRowDataList.FindIndex(data => data == cLastLocalStationData))
                {
                    bCanMoveDown = false;
                }

                #endregion
            }
            catch
            {
                bCanMoveUp = false;
                bCanMoveDown = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region OnDeleteStationList

        /// <summary>
        /// 共通リソース OnDeleteStationList
        /// </summary>
        private uint OnDeleteStationList()
        {
            try
            {
                #region 異常範囲選択状態の判定

                bool bRet = false;

                // An abnormal selection gets its own message and returns SUCCESS, so callers add
                // no failure message.
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bRet))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (bRet)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                    return SOLNORIAReturnCode.SUCCESS;
                }

                #endregion

                #region SelectedRowのMNCEIPModuleBindingAdapterDataの取得

                // With whole station rows selected and no basic unit among them, those stations
                // are deleted; otherwise, including a partial-cell selection, only the custom
                // device names in the selection are cleared through InitializeCell.
                List<IMNCEIPModuleStationBindingAdapter> SelectedRowDataList = null;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out SelectedRowDataList))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                #endregion

                #region 削除実行

                //基本ユニットであるかどうか判定
                if (0 < SelectedRowDataList.Count && -1 == SelectedRowDataList.FindIndex(data => data.bIsBasicUnit))
                {
                    //基本ユニット以外は削除実行
                    int iSelectRowIndex = this.cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == SelectedRowDataList.First()).Index;

                    // Before deletion each selected row's context menu is detached; rows are found
                    // by reference to their adapter.
                    foreach (MILALIAModuleLocalStationBindingAdapter data in SelectedRowDataList)
                    {
                        DataGridViewRow cDataGridViewRow = this.cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == data);
                        cDataGridViewRow.ContextMenuStrip = null;
                    }

                    // DeleteStation removes the stations and receives the connection list control.
                    // The cast to local adapters is valid because basic units were excluded above.
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).
                        DeleteStation(SelectedRowDataList.Cast<MILALIAModuleLocalStationBindingAdapter>().ToList(), m_cConnectionListDataCtrl))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // After deletion a whole row is selected at the first deleted position, or the
                    // last row if the list is now shorter: deleting rows 4 and 5 of rows 0–5
                    // selects row 3.
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    if (iSelectRowIndex <= this.cStationList.Rows.Count - 1)
                    {
                        this.cStationList.CurrentCell = this.cStationList[0, iSelectRowIndex];
                        this.cStationList.Rows[iSelectRowIndex].Selected = true;
                    }
                    else
                    {
                        this.cStationList.CurrentCell = this.cStationList[0, this.cStationList.Rows.Count - 1];
                        this.cStationList.Rows[this.cStationList.Rows.Count - 1].Selected = true;
                    }

                    // Deleting changes the used-slot count, so the label is refreshed.
                    if (SOLNORIAReturnCode.SUCCESS != this.UpdateLabelTextSlot())
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else
                {
                    //基本ユニットが含まれていた場合はセル削除実行
                    if (SOLNORIAReturnCode.SUCCESS != this.InitializeCell())
                    {
                        // InitializeCell clears custom device names in the selected range and
                        // leaves the basic unit and rows without DeviceInfo alone.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }


                #endregion
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion
        
        #region OnDeleteProfile

        /// <summary>
        /// 共通リソース OnDeleteProfile
        /// </summary>
        private void OnDeleteProfile(object sender, EventArgs e)
        {
            this.DeleteProfile();
        }
        #endregion

        #region OnCopyStationList

        /// <summary>
        /// 共通リソース OnCopyStationList
        /// </summary>
        private void OnCopyStationList()
        {
            try
            {
                // An abnormal selection is refused with its own message before anything is copied.
                bool bRet = false;
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bRet))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (bRet)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }

                List<IMNCEIPModuleStationBindingAdapter> SelectedRowDataList = null;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedRowBindingDataList(out SelectedRowDataList))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                #region 選択モジュールなしの場合

                // Without whole rows, only the selected cells' text is copied, through CopyText.
                if (0 == SelectedRowDataList.Count)
                {
                    if (0 < this.cStationList.SelectedCells.Count)
                    {
                        if (SOLNORIAReturnCode.SUCCESS != this.CopyText())
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                }

                #endregion
                #region 選択モジュールありの場合
                else
                {
                    List<List<string>> clstClipboardData = null;
                    //セル部分のSelect状態分の文字列取得
                    if (SOLNORIAReturnCode.SUCCESS != this.GetDataTable(out clstClipboardData))
                    {
                        // With whole rows, the selected cells are gathered as a table and turned
                        // into clipboard text.
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    string strClipboardText = null;
                    if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.GetConvertClipbordText(clstClipboardData, out strClipboardText))
                    {
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    #region 選択モジュールに基本ユニットが含まれている場合

                    // A selection that includes the basic unit is copied as text only, so pasting
                    // it later goes through the text path and adds no stations.
                    if (-1 != SelectedRowDataList.FindIndex(data => data.bIsBasicUnit))
                    {
                        System.Windows.Forms.Clipboard.SetText(strClipboardText);
                    }
                    #endregion

                    #region 選択モジュールにリモートステーションのみの場合
                    else
                    {
                        // One connection list per station, in the same order as
                        // SelectedRowDataList; PasteUnit relies on this order to pair each pasted
                        // station with its connections.
                        List<List<MILALIAConnectionData>> cConnectionSettingListList 
                            = new List<List<MILALIAConnectionData>>();
                        foreach (IMNCEIPStationAdapterForConnectionSetting cData in SelectedRowDataList.Cast<IMNCEIPStationAdapterForConnectionSetting>().ToList())
                        {
                            List<MILALIAConnectionData> cConnectionSettingList = null;
                            if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.CopyConnections(cData, out cConnectionSettingList))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }

                            cConnectionSettingListList.Add(cConnectionSettingList);
                        }

                        // 念のためコピーしたモジュールをクリア
                        List<MILALIAModuleLocalStationBindingAdapter> cLocalStationList
                            = new List<MILALIAModuleLocalStationBindingAdapter>();

                        // Each station is cloned for the clipboard and wrapped in a new adapter
                        // with the same slot display rules, so the objects written out are not the
                        // live ones.
                        foreach (IMNCEIPModuleStationBindingAdapter cData in SelectedRowDataList)
                        {
                            MILALIAModuleLocalStationBindingAdapter cBindingAdapter
                                = cData as MILALIAModuleLocalStationBindingAdapter;

                            MILALIAModuleLocalStationData cTempCopyData
                                = null;

                            if (SOLNORIAReturnCode.SUCCESS !=
                                cBindingAdapter.cModuleLocalStationData.CopyForClipboard(out cTempCopyData))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }

                            cLocalStationList.Add(new MILALIAModuleLocalStationBindingAdapter(
                                                      cTempCopyData, cBindingAdapter.cSlotDisplayRuleList));
                        }


                        // One data object holds three formats: plain text for other programs and
                        // text paste, the serialized stations, and the serialized connections.
                        DataObject MultipleData = new DataObject();
                        MultipleData.SetData(strClipboardText);
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // The station list is serialized with object references preserved and
                            // no practical limit on object count.
                            DataContractSerializer cSerializer = new DataContractSerializer(typeof(List<MILALIAModuleLocalStationBindingAdapter>), null, int.MaxValue, false, true, null);
                            cSerializer.WriteObject(memoryStream, cLocalStationList);
                            memoryStream.Position = 0;
                            byte[] buffer = memoryStream.ToArray();
                            MultipleData.SetData(CLIPBOARD_FORMAT_MODULESTATION_LIST, buffer);
                        }
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // Connections use a default serializer; both byte buffers are read
                            // back in OnPasteUnitStationList.
                            DataContractSerializer cSerializer = new DataContractSerializer(typeof(List<List<MILALIAConnectionData>>));
                            cSerializer.WriteObject(memoryStream, cConnectionSettingListList);
                            memoryStream.Position = 0;
                            byte[] buffer = memoryStream.ToArray();
                            MultipleData.SetData(CLIPBOARD_FORMAT_MODULECONNECTION_LIST, buffer);
                        }
                        // The second argument true asks the clipboard to keep the data after this
                        // program exits.
                        System.Windows.Forms.Clipboard.SetDataObject(MultipleData, true);
                    }
                    #endregion
                }
                #endregion
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
        }

        #endregion

        #region OnPasteStationList

        /// <summary>
        /// 共通リソース OnPasteStationList
        /// </summary>
        private void OnPasteStationList()
        {
            try
            {
                bool bRet = false;
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(out bRet))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (bRet)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }

                // Text without the station format is pasted into cells; the station format is
                // pasted as new stations, taking priority even though text is also present.
                IDataObject cBoardData = System.Windows.Forms.Clipboard.GetDataObject();

                if (null != cBoardData)
                {
                    if (cBoardData.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText)
                        && !cBoardData.GetDataPresent(CLIPBOARD_FORMAT_MODULESTATION_LIST))
                    {
                        uint uiRet = this.OnPasteTextStationList();
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                    else if (cBoardData.GetDataPresent(CLIPBOARD_FORMAT_MODULESTATION_LIST))
                    {
                        MILALIAMessageViewer cMessageResult = new MILALIAMessageViewer(cCoreCtrl);

                        // Validation messages are collected in cMessageResult; CANCEL means a
                        // check refused the paste, and the collected message is shown instead of
                        // the generic one.
                        uint uiRet = this.OnPasteUnitStationList(cBoardData, cMessageResult);
                        if (SOLNORIAReturnCode.CANCEL == uiRet)
                        {
                            cMessageResult.Show(this);
                            return;
                        }
                        else if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
        }

        #endregion

        #region OnPasteTextStationList

        /// <summary>
        /// 共通リソース OnPasteTextStationList
        /// </summary>
        private uint OnPasteTextStationList()
        {
            try
            {
                List<List<string>> clstClipBoard = new List<List<string>>();
                // The clipboard text is split into rows of cell strings; a failed read returns
                // SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS == SOLNORIAClipbordTextConverter.GetClipbordText(out clstClipBoard))
                {
                    int iColMin = 0;
                    int iRowMin = 0;
                    int iColMax = 0;
                    int iRowMax = 0;
                    int iErrorCol = 0;
                    int iErrorRow = 0;

                    MILALIAMessageViewer cMessageResult = new MILALIAMessageViewer(cCoreCtrl);

                    uint uiRet = PasteText(clstClipBoard, cMessageResult, out iColMin, out iRowMin, out iColMax, out iRowMax, out iErrorCol, out iErrorRow);

                    if (SOLNORIAReturnCode.SUCCESS == uiRet)
                    {
                        this.cStationList.ClearSelection();
                        this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                        // Without a collected message the pasted rectangle is selected, from its
                        // top-left to the largest row and column reached.
                        if (false == cMessageResult.bMessageIsRegisterd)
                        {
                            this.cStationList.CurrentCell = this.cStationList[iColMin, iRowMin];
                            for (int iRow = iRowMin; iRow <= iRowMax; iRow++)
                            {
                                for (int iCol = iColMin; iCol <= iColMax; iCol++)
                                {
                                    this.cStationList[iCol, iRow].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            // If an over-long name stopped the paste, the offending cell is
                            // selected and made current before the message is shown.
                            this.cStationList[iErrorCol, iErrorRow].Selected = true;
                            this.cStationList.CurrentCell = this.cStationList[iErrorCol, iErrorRow];
                            cMessageResult.Show(this);
                        }
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        #endregion

        #region OnPasteUnitStationList

        /// <summary>
        /// 共通リソース OnPasteUnitStationList
        /// </summary>
        private uint OnPasteUnitStationList(IDataObject data, IMNCMessageViewer cMessageResult)
        {
            try
            {
                // Both arguments are needed: the clipboard data and the collector for refusal
                // messages.
                if (null == data || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                List<MILALIAModuleLocalStationBindingAdapter> cLocalStationList = null;
                // Both clipboard formats are read back into the same types that OnCopyStationList
                // wrote.
                using (MemoryStream memoryStream = new MemoryStream(data.GetData(CLIPBOARD_FORMAT_MODULESTATION_LIST) as byte[]))
                {
                    cLocalStationList = new DataContractSerializer(typeof(List<MILALIAModuleLocalStationBindingAdapter>)).ReadObject(memoryStream) as List<MILALIAModuleLocalStationBindingAdapter>;
                }
                List<List<MILALIAConnectionData>> cConnectionSettingListList = null;
                using (MemoryStream memoryStream = new MemoryStream(data.GetData(CLIPBOARD_FORMAT_MODULECONNECTION_LIST) as byte[]))
                {
                    cConnectionSettingListList = new DataContractSerializer(typeof(List<List<MILALIAConnectionData>>)).ReadObject(memoryStream) as List<List<MILALIAConnectionData>>;
                }

                // コピー先がChassisの最大スロット数を超えるかどうか判定
                int iNewModuleSlotNum = 0;

                // Entries missing any of the four readout IDs count as the empty-slot catalog
                // entry; the others must be found in the protocol catalog and be supported by the
                // current chassis. The occupied slots are summed: units of 1 and 2 slots give 3.
                foreach (MILALIAModuleLocalStationBindingAdapter cLocalStation in cLocalStationList)
                {
                    if (false == cLocalStation.cModuleLocalStationData.usVendCodeReadout.HasValue
                        || false == cLocalStation.cModuleLocalStationData.usProdTypeReadout.HasValue
                        || false == cLocalStation.cModuleLocalStationData.usProdCodeReadout.HasValue
                        || false == cLocalStation.cModuleLocalStationData.byteMajRevReadout.HasValue)
                    {
                        //// 空きスロットカタログの場合
                        iNewModuleSlotNum += MILALIAUnitCatalogDataCtrl.cEmptyUnitCatalogData.iOccupiedSlot;
                    }
                    else
                    {
                        //// ユニットデータカタログの場合
                        MILALIAUnitCatalogData cUnitData = null;
                        if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(cLocalStation.cModuleLocalStationData.usVendCodeReadout.Value, cLocalStation.cModuleLocalStationData.usProdTypeReadout.Value, cLocalStation.cModuleLocalStationData.usProdCodeReadout.Value, cLocalStation.cModuleLocalStationData.byteMajRevReadout.Value, out cUnitData))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // An unknown unit is refused with a message rather than treated as an
                        // error.
                        if (null == cUnitData)
                        {
                            cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040014);
                            return SOLNORIAReturnCode.CANCEL;
                        }

                        //コピー先のChassis IF と対応しているかどうか判定

                        MILALIAUnitCatalogData cChassis
                            = ((MILALIAModuleConfigurationSettingDataCtrl)
                                (this.cConfigrationSettingDataCtrl)).cModuleSetting.cChassisCatalogData;

                        bool bIsSupportedModuleWithChassis = false;

                        if (SOLNORIAReturnCode.SUCCESS !=
                            MILALIAUnitCatalogDataCtrl.IsSupportedModuleWithChassis(
                                                      cChassis.DeviceInfo,
                                                      cUnitData.DeviceInfo,
                                                      out bIsSupportedModuleWithChassis))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // A unit the current chassis does not support is also refused.
                        if (!bIsSupportedModuleWithChassis)
                        {
                            cMessageResult.SetMessage(MILALIAMessageID.MSGID_00050005);
                            return SOLNORIAReturnCode.CANCEL;
                        }

                        iNewModuleSlotNum += cUnitData.iOccupiedSlot;
                    }
                }

                bool bIsOverflow = false;
                MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

                // All pasted stations must fit together; the overflow message names the chassis
                // slot count.
                if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.CheckAddStationChassisOverflow(iNewModuleSlotNum, out bIsOverflow))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (bIsOverflow)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00050001,
                                                          cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack);
                    return SOLNORIAReturnCode.CANCEL;
                }


                // Connection count check: existing copied connections plus all pasted ones must
                // not exceed MAX_CONNECTION_COUNT; null lists contribute nothing.
                int iNewConnectionNum = cConnectionSettingListList.Where(list => null != list).Sum(list => list.Count);
                if (MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT < m_cConnectionListDataCtrl.usConnectionCountFromCopy + iNewConnectionNum)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060008, MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT);
                    return SOLNORIAReturnCode.CANCEL;
                }

                // The combined PPS must also stay within its limit. Every check runs before
                // PasteUnit, so a refusal leaves the configuration untouched.
                uint uiRet = CheckPPSTotalvalue(cConnectionSettingListList, cMessageResult);
                if (SOLNORIAReturnCode.SUCCESS != uiRet) 
                     { return uiRet; } 

                // Any failure from the paste itself is passed on unchanged.
                uiRet = this.PasteUnit(cLocalStationList, cConnectionSettingListList);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                //// ｽﾛｯﾄ数の表示を変更
                if (SOLNORIAReturnCode.SUCCESS != this.UpdateLabelTextSlot())
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region CheckPPSTotalvalue

        /// <summary>
        /// 共通リソース CheckPPSTotalvalue
        /// </summary>
        private uint CheckPPSTotalvalue(List<List<MILALIAConnectionData>> cConnectionSettingListList, IMNCMessageViewer cMessageResult)
        {
            try
            {
                if (null == cConnectionSettingListList || null == cMessageResult)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                
                // The PPS of all existing connections is summed with that of every non-null pasted
                // list, then rounded up: 120.2 + 30.5 = 150.7 becomes 151, which is what is
                // compared with MAX_PPS and named in the message.
                List<MILALIAConnectionData> cAllConnectionSettingList = null;
                if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.GetConnectionAllListFromCopy(out cAllConnectionSettingList))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                decimal decCalcValue = MILALIAConnectionListDataCtrl.SumPPS(cAllConnectionSettingList);  // コネクション外部 

                decCalcValue += cConnectionSettingListList.Where(list => null != list).Sum(list => MILALIAConnectionListDataCtrl.SumPPS(list)); // コネクション内部
                decCalcValue = Math.Ceiling(decCalcValue);
                if ((decimal)MILALIAConnectionListDataCtrl.MAX_PPS < decCalcValue)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040015, decCalcValue, MILALIAConnectionListDataCtrl.MAX_PPS);
                    return SOLNORIAReturnCode.CANCEL;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region PasteText

        /// <summary>
        /// 共通リソース PasteText
        /// </summary>
        /// <param name="listClipBoard">クリップボードデータ</param>
        /// <param name="cMessageResult">クリップボードデータ</param>
        /// <param name="iPasteColMin">貼り付け開始列番号</param>
        /// <param name="iPasteRowMin">貼り付け開始行番号</param>
        /// <param name="iPasteColMax">貼り付け終了列番号</param>
        /// <param name="iPasteRowMax">貼り付け終了行番号</param>
        /// <param name="iErrorCol">エラーの列番号</param>
        /// <param name="iErrorRow">エラーの行番号</param>
        /// <returns>リターン値</returns>
        private uint PasteText(List<List<string>> listClipBoard, IMNCMessageViewer cMessageResult,
                              out int iPasteColMin, out int iPasteRowMin, out int iPasteColMax, out int iPasteRowMax,
                              out int iErrorCol, out int iErrorRow)
        {
            // All outputs start at −1 so that a failure before the range is known leaves no usable
            // coordinates.
            iPasteColMin = -1;
            iPasteRowMin = -1;
            iPasteColMax = -1;
            iPasteRowMax = -1;
            iErrorCol = -1;
            iErrorRow = -1;

            try
            {
                using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                {
                    int iPasteColMaxTemp = 0;
                    int iPasteRowMaxTemp = 0;
                    // Only the top-left of the current selection is used; the pasted area is as
                    // large as the clipboard table, not the selection.
                    if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedCellsRange(out iPasteColMin, out iPasteRowMin, out iPasteColMaxTemp, out iPasteRowMaxTemp))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    iPasteColMax = iPasteColMin;
                    iPasteRowMax = iPasteRowMin;

                    // Pasting stops at the grid edges: from row 5 with 4 clipboard rows and 7 grid
                    // rows, rows 5 and 6 are written and the rest dropped. Columns are cut off the
                    // same way.
                    int iRowCount = listClipBoard.Count;
                    for (int iRow = 0; iRow < iRowCount; iRow++)
                    {
                        int iStationListRow = iPasteRowMin + iRow;
                        if (this.cStationList.RowCount <= iStationListRow)
                        {
                            break;
                        }
                        if (iStationListRow > iPasteRowMax)
                        {
                            iPasteRowMax = iStationListRow;
                        }

                        for (int iCol = 0; iCol < listClipBoard[iRow].Count; iCol++)
                        {
                            int iStationListCol = iPasteColMin + iCol;

                            if (this.cStationList.Columns.Count <= iStationListCol)
                            {
                                break;
                            }
                            if (iStationListCol > iPasteColMax)
                            {
                                iPasteColMax = iStationListCol;
                            }

                            DataGridViewColumn cStationListCol = this.cStationList.Columns[iStationListCol];

                            // Basic unit rows and rows without DeviceInfo are skipped, but they
                            // still count toward the pasted rectangle.
                            IMNCEIPModuleStationBindingAdapter cTargetData = (IMNCEIPModuleStationBindingAdapter)this.cStationList.Rows[iStationListRow].DataBoundItem;

                            // 基本ユニット、およびエラー等で削除対象となっている可能性がある装置は除く
                            if (cTargetData.bIsBasicUnit || null == cTargetData.cUnitCatalogData.DeviceInfo)
                            {
                                continue;
                            }

                            string strTempDeviceName = listClipBoard[iRow][iCol];
                            // Only the custom device name column takes pasted text; values for
                            // other columns are ignored.
                            if (MILALIAModuleStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == cStationListCol.DataPropertyName)
                            {
                                // A name longer than DEVICENAME_MAX stops the paste at that cell
                                // with a message and SUCCESS; names written before it stay.
                                if (strTempDeviceName.Length <= MILALIAModuleStationList.DEVICENAME_MAX)
                                {
                                    this.cStationList.Rows[iStationListRow].Cells[iStationListCol].Value = strTempDeviceName;
                                }
                                else
                                {
                                    iErrorRow = iStationListRow;
                                    iErrorCol = iStationListCol;
                                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040010, MILALIAModuleStationList.DEVICENAME_MAX);
                                    return SOLNORIAReturnCode.SUCCESS;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region PasteUnit

        /// <summary>
        /// 共通リソース PasteUnit
        /// </summary>
        /// <param name="cLocalStationList">ローカルステーションリスト</param>
        /// <param name="cConnectionSettingListList">コネクション設定リスト</param>
        /// <returns>リターン値</returns>
        private uint PasteUnit(List<MILALIAModuleLocalStationBindingAdapter> cLocalStationList, List<List<MILALIAConnectionData>> cConnectionSettingListList)
        {
            try
            {
                using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                {
                    // Layout is suspended during the paste and resumed in finally; the inner
                    // overload does the work and reports the range of new rows.
                    this.cStationList.SuspendLayout();

                    int iPasteRowStart = 0;
                    int iPasteRowEnd = 0;
                    uint uiRet = PasteUnit(cLocalStationList, cConnectionSettingListList, out iPasteRowStart, out iPasteRowEnd);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return uiRet;
                    }

                    // All pasted rows are selected, and the current cell is on the last one.
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, iPasteRowEnd];

                    for (int iRow = iPasteRowStart; iRow <= iPasteRowEnd; iRow++)
                    {
                        this.cStationList.Rows[iRow].Selected = true;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                this.cStationList.ResumeLayout();
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 共通リソース PasteUnit
        /// </summary>
        /// <param name="cLocalStationList">ローカルステーションリスト</param>
        /// <param name="cConnectionSettingListList">コネクション設定リスト</param>
        /// <param name="iPasteRowStart">貼り付け開始行番号</param>
        /// <param name="iPasteRowEnd">貼り付け終了行番号</param>
        /// <returns>リターン値</returns>
        private uint PasteUnit(List<MILALIAModuleLocalStationBindingAdapter> cLocalStationList, List<List<MILALIAConnectionData>> cConnectionSettingListList, out int iPasteRowStart, out int iPasteRowEnd)
        {
            iPasteRowStart = 0;
            iPasteRowEnd = 0;

            try
            {
                // New stations are appended after the last visible row and after the last
                // station's slots.
                iPasteRowStart = this.cStationList.Rows.GetLastRow(DataGridViewElementStates.Visible) + 1;
                iPasteRowEnd = iPasteRowStart;

                MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;
                IMNCEIPModuleStationBindingAdapter cLastSelectRowData = cConfigrationsSettingDataCtrl.cBindingAdapterList.Last();

                // The first insertion slot is right after the last station: slot 6 occupying 2
                // gives slot 8.
                int iInsertSlotNo = cLastSelectRowData.iSlotNo + cLastSelectRowData.iOccupiedSlot;

                foreach (MILALIAModuleLocalStationBindingAdapter cLocalStationData in cLocalStationList)
                {
                    //// ローカルステーションリストにカタログを貼り付け
                    //ユニットカタログ参照
                    if (false == cLocalStationData.cModuleLocalStationData.usVendCodeReadout.HasValue
                        || false == cLocalStationData.cModuleLocalStationData.usProdTypeReadout.HasValue
                        || false == cLocalStationData.cModuleLocalStationData.usProdCodeReadout.HasValue
                        || false == cLocalStationData.cModuleLocalStationData.byteMajRevReadout.HasValue)
                    {
                        // Entries missing any readout ID get the shared empty-slot catalog entry.
                        cLocalStationData.cModuleLocalStationData.cUnitCatalogData = MILALIAUnitCatalogDataCtrl.cEmptyUnitCatalogData;
                    }
                    else
                    {
                        MILALIAUnitCatalogData cUnitData = null;
                        if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(cLocalStationData.cModuleLocalStationData.usVendCodeReadout.Value, cLocalStationData.cModuleLocalStationData.usProdTypeReadout.Value, cLocalStationData.cModuleLocalStationData.usProdCodeReadout.Value, cLocalStationData.cModuleLocalStationData.byteMajRevReadout.Value, out cUnitData))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // A unit missing here is an error; OnPasteUnitStationList has already
                        // refused that case with a message.
                        if (null == cUnitData)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cLocalStationData.cModuleLocalStationData.cUnitCatalogData = cUnitData;
                    }

                    //// ローカルステーションデータを整合する
                    cLocalStationData.cModuleLocalStationData.cParent = cConfigrationsSettingDataCtrl.cModuleSetting;
                    // Each pasted station is re-attached to this configuration's module setting
                    // and slot display rules before it is added, since the clipboard copies were
                    // detached from them.
                    cLocalStationData.SetSlotDisplayRuleList(cConfigrationsSettingDataCtrl.cSlotDisplayRuleList);
                    if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.AddModuleLocalStationBindingAdapter(cLocalStationData, iInsertSlotNo))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The connection list index is the station's position in the pasted list
                    // (iPasteRowEnd − iPasteRowStart), matching the order used when copying.
                    if (null != cConnectionSettingListList && null != cConnectionSettingListList[iPasteRowEnd - iPasteRowStart]
                        && SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.PasteConnections(cLocalStationData, cConnectionSettingListList[iPasteRowEnd - iPasteRowStart]))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The row counter and slot are advanced only between stations, so iPasteRowEnd
                    // ends on the last pasted row. Three stations of 1, 2 and 1 slots from slot 6
                    // go to slots 6, 7 and 9.
                    if (cLocalStationList.Last() != cLocalStationData)
                    {
                        iPasteRowEnd++;
                        iInsertSlotNo += cLocalStationData.iOccupiedSlot;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region OnAddUnitMenuItemClick

        /// <summary>
        /// 共通コントール OnAddUnitMenuItemClick
        /// </summary>
        private void OnAddUnitMenuItemClick(object sender, MILALIAUnitCatalogEventArgs e)
        {
            try
            {
                // Adding from the catalog's menu always appends at the end, unlike drag and drop,
                // which inserts where the unit is dropped.
                using (SOLNORIACurrentCursor cCurrentCursor = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.WaitCursor))
                {
                    MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

                    bool bIsOverflow = false;
                    // スロット数オーバーのチェック
                    if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.CheckAddStationChassisOverflow(e.cUnitData.iOccupiedSlot, out bIsOverflow))
                    {
                        using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }

                    // An overflow shows the chassis slot count and adds nothing.
                    if (bIsOverflow)
                    {
                        using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                        {

                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00050001, cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack);
                            return;
                        }
                    }


                    // The insertion slot is right after the last row's station.
                    int iInsertSlotNo = (this.cStationList.Rows[this.cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iSlotNo
                                      + (this.cStationList.Rows[this.cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPModuleStationBindingAdapter).iOccupiedSlot;

                    if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.AddNewModuleLocalStation(e.cUnitData, iInsertSlotNo))
                    {
                        using (SOLNORIACurrentCursor cCurrentArrow = new SOLNORIACurrentCursor(System.Windows.Forms.Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }

                    // The appended station, now the last row, is selected as a whole row.
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, this.cStationList.Rows.Count - 1];
                    this.cStationList.Rows[this.cStationList.Rows.Count - 1].Selected = true;

                    if (SOLNORIAReturnCode.SUCCESS != this.UpdateLabelTextSlot())
                    {
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region DeleteProfile

        /// <summary>
        /// 共通リソース DeleteProfile
        /// </summary>
        private void DeleteProfile()
        {
            MILALIAUnitCatalogData cMILALIAUnitCatalogData = null;
            try
            {
                // Only an explicit No stops the deletion at this prompt.
                DialogResult dialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00030005);
                if (DialogResult.No == dialogResult)
                {
                    return;
                }

                // The profile to delete is whatever is selected in the catalog; nothing selected
                // is reported as a failure.
                uint uiRet = m_cMILALIAUnitCatalog.GetSelectedUnit(out cMILALIAUnitCatalogData);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (null == cMILALIAUnitCatalogData)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // A profile that a station in this configuration still uses, matched by vendor
                // code, product type, product code and major revision, cannot be deleted.
                if (-1 < ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cModuleSetting.cModuleLocalStationDataList.FindIndex(
                    data => null != data.cUnitCatalogData
                    && null != data.cUnitCatalogData.DeviceInfo
                    && data.cUnitCatalogData.DeviceInfo.VendCode == cMILALIAUnitCatalogData.DeviceInfo.VendCode
                    && data.cUnitCatalogData.DeviceInfo.ProdType == cMILALIAUnitCatalogData.DeviceInfo.ProdType
                    && data.cUnitCatalogData.DeviceInfo.ProdCode == cMILALIAUnitCatalogData.DeviceInfo.ProdCode
                    && data.cUnitCatalogData.DeviceInfo.MajRev == cMILALIAUnitCatalogData.DeviceInfo.MajRev))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00030003);
                    return;
                }

                MILALIAMessageViewer cMessageResult = new MILALIAMessageViewer(this.cCoreCtrl);

                uiRet = ((MILALIACoreCtrl)this.cCoreCtrl).DeleteProfile(cMILALIAUnitCatalogData, cMessageResult);
                // INVALID_ARGS is turned into the generic failure message and SYSTEM_ERROR.
                if(SOLNORIAReturnCode.INVALID_ARGS == uiRet)
                {
                    cMessageResult.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                    uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // Any non-success result shows the collected messages; CANCEL then stops, while
                // other failures still refresh the catalog.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    cMessageResult.Show(this);
                }

                if (SOLNORIAReturnCode.CANCEL == uiRet)
                {
                    return;
                }

                MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

                // The catalog is refreshed so the deleted profile disappears from it.
                uiRet = m_cMILALIAUnitCatalog.Update(cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo, false);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        #endregion

        #region InitializeCell

        /// <summary>
        /// 共通リソース InitializeCell
        /// </summary>
        private uint InitializeCell()
        {
            try
            {
                int iSelectedColumnStart = -1;
                int iSelectedRowStart = -1;
                int iSelectedColumnEnd = -1;
                int iSelectedRowEnd = -1;

                // Clears the custom device name in each row of the selected range, within the
                // range's columns.
                if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedCellsRange(out iSelectedColumnStart, out iSelectedRowStart, out iSelectedColumnEnd, out iSelectedRowEnd))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Rows without DeviceInfo and the basic unit row are left untouched.
                for (int iRow = iSelectedRowStart; iRow <= iSelectedRowEnd; iRow++)
                {
                    IMNCEIPModuleStationBindingAdapter cTargetData = (IMNCEIPModuleStationBindingAdapter)this.cStationList.Rows[iRow].DataBoundItem;
                    // エラー等で削除対象となっている可能性があるプロダクト名が格納されていない場合は、複数レコード 削除しないように修正
                    if (null == cTargetData.cUnitCatalogData.DeviceInfo
                        || cTargetData.bIsBasicUnit)
                    {
                        continue;
                    }

                    for (int iCol = iSelectedColumnStart; iCol <= iSelectedColumnEnd; iCol++)
                    {
                        if (MILALIAModuleStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == this.cStationList.Columns[iCol].DataPropertyName)
                        {
                            this.cStationList.Rows[iRow].Cells[iCol].Value = string.Empty;
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #endregion

        #region UpdateLabelTextSlot

        /// <summary>
        /// 共通リソース UpdateLabelTextSlot
        /// </summary>
        private uint UpdateLabelTextSlot()
        {
            try
            {
                MILALIAModuleConfigurationSettingDataCtrl cConfigrationsSettingDataCtrl = (MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;
                int iUseSlotNum = 0;
                // The used slot count is computed with the basic unit's occupied slots included.
                if (SOLNORIAReturnCode.SUCCESS != cConfigrationsSettingDataCtrl.cModuleSetting.GetCountUsedSlot(cConfigrationsSettingDataCtrl.cBasicUnitStationAdapter.cUnitCatalogData.iOccupiedSlot,out iUseSlotNum))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The label shows used slots and the chassis total, formatted through the
                // MODULE_SLOTNUMBER_LABEL resource.
                m_LabelTextSlot.Text = string.Format(Utility.SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_SLOTNUMBER_LABEL, iUseSlotNum, cConfigrationsSettingDataCtrl.cModuleSetting.cChassisCatalogData.DeviceInfo.DefineSlotsInRack);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region InitializeComboBoxChassis

        /// <summary>
        /// 共通リソース InitializeComboBoxChassis
        /// </summary>
        private uint InitializeComboBoxChassis()
        {
            try
            {
                // The chassis choices come from the basic unit's catalog RackEntryList, each
                // looked up in the protocol catalog.
                MILALIALocalStationData cStationData = ((MILALIAModuleConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).cBasicUnitStationAdapter.cBasicUnitStationData;

                // カタログから一部を取り出しコンボボックスにセット
                foreach (Mileria.SOLNORIA.Parser.CIP.RackEntryElem RackEntryElem in cStationData.cUnitCatalogData.DeviceInfo.RackEntryList)
                {
                    MILALIAUnitCatalogData cUnitCatalogData = null;
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)this.cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(RackEntryElem.VendorID,
                                                                    RackEntryElem.ProductType,
                                                                    RackEntryElem.ProductCode,
                                                                    RackEntryElem.MajorRevision,
                                                                    out cUnitCatalogData))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Entries not found in the catalog, or with more slots than
                    // MAX_CHASSIS_SLOT_COUNT, are left out.
                    if (null == cUnitCatalogData || MILALIAUnitCatalogDataCtrl.MAX_CHASSIS_SLOT_COUNT < cUnitCatalogData.DeviceInfo.DefineSlotsInRack)
                    {
                        continue;
                    }

                    MILALIAModuleComboBoxChassisItem cComboBoxChassisItem = new MILALIAModuleComboBoxChassisItem(cUnitCatalogData);
                    m_ComboBoxChassis.Items.Add(cComboBoxChassisItem);
                }

                //チェック
                if (0 == m_ComboBoxChassis.Items.Count)
                {
                    // With no usable chassis the form cannot be set up, so initialisation fails.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 現状機種カタログに対して選択したシャーシ
                for (int iIndex = 0; iIndex < m_ComboBoxChassis.Items.Count; iIndex++)
                {
                    // The first entry matching the current chassis is selected; setting
                    // SelectedIndex raises SelectedValueChanged, which sees the same chassis and
                    // does nothing. With no match nothing is selected.
                    MILALIAModuleComboBoxChassisItem cComboBoxItem = (MILALIAModuleComboBoxChassisItem)m_ComboBoxChassis.Items[iIndex];
                    bool bIsMatchCatalog = false;
                    if (SOLNORIAReturnCode.SUCCESS != cStationData.cModuleSetting.cChassisCatalogData.IsMatchCatalog(cComboBoxItem.cChassisCatalogData, out bIsMatchCatalog))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (bIsMatchCatalog)
                    {
                        m_ComboBoxChassis.SelectedIndex = iIndex;
                        break;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region GetChassisIndex
        /// <summary>
        /// 共通リソース GetChassisIndex
        /// </summary>
        private uint GetChassisIndex(MILALIAUnitCatalogData cChassisCatalog, out int iIndex)
        {
            // iIndex stays −1 when no item matches; a failed comparison returns SYSTEM_ERROR.
            iIndex = -1;

            try
            {
                foreach (object item in m_ComboBoxChassis.Items)
                {
                    bool bIsMatchCatalog = false;
                    if (SOLNORIAReturnCode.SUCCESS != cChassisCatalog.IsMatchCatalog(((MILALIAModuleComboBoxChassisItem)item).cChassisCatalogData, out bIsMatchCatalog))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (bIsMatchCatalog)
                    {
                        // The match is turned back into its position in the item list, which is
                        // what SelectedIndex expects.
                        iIndex = m_ComboBoxChassis.Items.IndexOf(item);
                        break;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region Windows コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_cOutputWindowSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_cUnitCatalogSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_PanelLeft = new System.Windows.Forms.Panel();
            this.m_MoveDownButton = new System.Windows.Forms.Button();
            this.m_MoveUpButton = new System.Windows.Forms.Button();
            this.m_PanelTop = new System.Windows.Forms.Panel();
            this.m_LabelTextSlot = new System.Windows.Forms.Label();
            this.m_ComboBoxChassis = new System.Windows.Forms.ComboBox();
            this.m_LabelSlotNo = new System.Windows.Forms.Label();
            this.m_LabelChassisType = new System.Windows.Forms.Label();
            this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
            this.m_ToolMenu_Module = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Check = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_SystemCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolMenuItem_DestructionExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_SaveExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolMenuItem_All = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_View = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Window = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_UnitView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_Output = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Profile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_DelProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_DestructionExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolMenu_SaveExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ContextMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextMenuItem_All = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextMenuItem_MoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuItem_MoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ContextMenu_Check = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuItem_SystemCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cStationDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_cOutputWindowSplitContainer)).BeginInit();
            this.m_cOutputWindowSplitContainer.Panel1.SuspendLayout();
            this.m_cOutputWindowSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitCatalogSplitContainer)).BeginInit();
            this.m_cUnitCatalogSplitContainer.SuspendLayout();
            this.m_PanelLeft.SuspendLayout();
            this.m_PanelTop.SuspendLayout();
            this.m_MenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cStationDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cOutputWindowSplitContainer
            // 
            this.m_cOutputWindowSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cOutputWindowSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cOutputWindowSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_cOutputWindowSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_cOutputWindowSplitContainer.Name = "m_cOutputWindowSplitContainer";
            this.m_cOutputWindowSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_cOutputWindowSplitContainer.Panel1
            // 
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_cUnitCatalogSplitContainer);
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_PanelLeft);
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_PanelTop);
            this.m_cOutputWindowSplitContainer.Panel1.Controls.Add(this.m_MenuStrip);
            this.m_cOutputWindowSplitContainer.Size = new System.Drawing.Size(984, 721);
            this.m_cOutputWindowSplitContainer.SplitterDistance = 571;
            this.m_cOutputWindowSplitContainer.TabIndex = 4;
            this.m_cOutputWindowSplitContainer.TabStop = false;
            // 
            // m_cUnitCatalogSplitContainer
            // 
            this.m_cUnitCatalogSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cUnitCatalogSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cUnitCatalogSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_cUnitCatalogSplitContainer.Location = new System.Drawing.Point(41, 99);
            this.m_cUnitCatalogSplitContainer.Name = "m_cUnitCatalogSplitContainer";
            this.m_cUnitCatalogSplitContainer.Panel1MinSize = 62;
            this.m_cUnitCatalogSplitContainer.Panel2MinSize = 21;
            this.m_cUnitCatalogSplitContainer.Size = new System.Drawing.Size(943, 472);
            this.m_cUnitCatalogSplitContainer.SplitterDistance = 689;
            this.m_cUnitCatalogSplitContainer.TabIndex = 3;
            this.m_cUnitCatalogSplitContainer.TabStop = false;
            // 
            // m_PanelLeft
            // 
            this.m_PanelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelLeft.Controls.Add(this.m_MoveDownButton);
            this.m_PanelLeft.Controls.Add(this.m_MoveUpButton);
            this.m_PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelLeft.Location = new System.Drawing.Point(0, 99);
            this.m_PanelLeft.Name = "m_PanelLeft";
            this.m_PanelLeft.Size = new System.Drawing.Size(41, 472);
            this.m_PanelLeft.TabIndex = 1;
            // 
            // m_MoveDownButton
            // 
            this.m_MoveDownButton.Location = new System.Drawing.Point(3, 42);
            this.m_MoveDownButton.Name = "m_MoveDownButton";
            this.m_MoveDownButton.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.m_MoveDownButton.Size = new System.Drawing.Size(21, 34);
            this.m_MoveDownButton.TabIndex = 1;
            this.m_MoveDownButton.UseVisualStyleBackColor = true;
            this.m_MoveDownButton.Click += new System.EventHandler(this.ContextMenuItem_MoveDown_Click);
            // 
            // m_MoveUpButton
            // 
            this.m_MoveUpButton.Location = new System.Drawing.Point(3, 3);
            this.m_MoveUpButton.Name = "m_MoveUpButton";
            this.m_MoveUpButton.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.m_MoveUpButton.Size = new System.Drawing.Size(21, 34);
            this.m_MoveUpButton.TabIndex = 0;
            this.m_MoveUpButton.UseVisualStyleBackColor = true;
            this.m_MoveUpButton.Click += new System.EventHandler(this.ContextMenuItem_MoveUp_Click);
            // 
            // m_PanelTop
            // 
            this.m_PanelTop.Controls.Add(this.m_LabelTextSlot);
            this.m_PanelTop.Controls.Add(this.m_ComboBoxChassis);
            this.m_PanelTop.Controls.Add(this.m_LabelSlotNo);
            this.m_PanelTop.Controls.Add(this.m_LabelChassisType);
            this.m_PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTop.Location = new System.Drawing.Point(0, 24);
            this.m_PanelTop.Name = "m_PanelTop";
            this.m_PanelTop.Size = new System.Drawing.Size(984, 75);
            this.m_PanelTop.TabIndex = 2;
            // 
            // m_LabelTextSlot
            // 
            this.m_LabelTextSlot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_LabelTextSlot.Location = new System.Drawing.Point(127, 47);
            this.m_LabelTextSlot.Name = "m_LabelTextSlot";
            this.m_LabelTextSlot.Size = new System.Drawing.Size(77, 14);
            this.m_LabelTextSlot.TabIndex = 3;
            this.m_LabelTextSlot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ComboBoxChassis
            // 
            this.m_ComboBoxChassis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxChassis.FormattingEnabled = true;
            this.m_ComboBoxChassis.IntegralHeight = false;
            this.m_ComboBoxChassis.Location = new System.Drawing.Point(129, 11);
            this.m_ComboBoxChassis.Name = "m_ComboBoxChassis";
            this.m_ComboBoxChassis.Size = new System.Drawing.Size(200, 20);
            this.m_ComboBoxChassis.TabIndex = 2;
            this.m_ComboBoxChassis.SelectedValueChanged += new System.EventHandler(this.ComboBoxChassis_SelectedValueChanged);
            // 
            // m_LabelSlotNo
            // 
            this.m_LabelSlotNo.AutoSize = true;
            this.m_LabelSlotNo.Location = new System.Drawing.Point(40, 47);
            this.m_LabelSlotNo.Name = "m_LabelSlotNo";
            this.m_LabelSlotNo.Size = new System.Drawing.Size(0, 12);
            this.m_LabelSlotNo.TabIndex = 3;
            // 
            // m_LabelChassisType
            // 
            this.m_LabelChassisType.AutoSize = true;
            this.m_LabelChassisType.Location = new System.Drawing.Point(40, 14);
            this.m_LabelChassisType.Name = "m_LabelChassisType";
            this.m_LabelChassisType.Size = new System.Drawing.Size(0, 12);
            this.m_LabelChassisType.TabIndex = 1;
            // 
            // m_MenuStrip
            // 
            this.m_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenu_Module,
            this.m_ToolMenu_Edit,
            this.m_ToolMenu_View,
            this.m_ToolMenu_Tool,
            this.m_ToolMenu_Help,
            this.m_ToolMenu_DestructionExit,
            this.m_ToolMenu_SaveExit});
            this.m_MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.m_MenuStrip.Name = "m_MenuStrip";
            this.m_MenuStrip.Size = new System.Drawing.Size(984, 24);
            this.m_MenuStrip.TabIndex = 0;
            // 
            // m_ToolMenu_Module
            // 
            this.m_ToolMenu_Module.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenu_Check,
            this.toolStripSeparator1,
            this.m_ToolMenuItem_DestructionExit,
            this.m_ToolMenuItem_SaveExit});
            this.m_ToolMenu_Module.Name = "m_ToolMenu_Module";
            this.m_ToolMenu_Module.Size = new System.Drawing.Size(12, 20);
            this.m_ToolMenu_Module.DropDownOpening += new System.EventHandler(this.ToolMenu_DropDownOpening);
            // 
            // m_ToolMenu_Check
            // 
            this.m_ToolMenu_Check.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenuItem_SystemCheck});
            this.m_ToolMenu_Check.Name = "m_ToolMenu_Check";
            this.m_ToolMenu_Check.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ToolMenuItem_SystemCheck
            // 
            this.m_ToolMenuItem_SystemCheck.Name = "m_ToolMenuItem_SystemCheck";
            this.m_ToolMenuItem_SystemCheck.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_SystemCheck.Click += new System.EventHandler(this.OnSystemCheck_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(64, 6);
            // 
            // m_ToolMenuItem_DestructionExit
            // 
            this.m_ToolMenuItem_DestructionExit.Name = "m_ToolMenuItem_DestructionExit";
            this.m_ToolMenuItem_DestructionExit.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ToolMenuItem_SaveExit
            // 
            this.m_ToolMenuItem_SaveExit.Name = "m_ToolMenuItem_SaveExit";
            this.m_ToolMenuItem_SaveExit.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ToolMenu_Edit
            // 
            this.m_ToolMenu_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenuItem_Copy,
            this.m_ToolMenuItem_Paste,
            this.toolStripSeparator2,
            this.m_ToolMenuItem_All,
            this.m_ToolMenuItem_Delete});
            this.m_ToolMenu_Edit.Name = "m_ToolMenu_Edit";
            this.m_ToolMenu_Edit.Size = new System.Drawing.Size(12, 20);
            this.m_ToolMenu_Edit.DropDownOpening += new System.EventHandler(this.ToolMenu_DropDownOpening);
            // 
            // m_ToolMenuItem_Copy
            // 
            this.m_ToolMenuItem_Copy.Name = "m_ToolMenuItem_Copy";
            this.m_ToolMenuItem_Copy.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_Copy.Click += new System.EventHandler(this.ToolMenuItem_Copy_Click);
            // 
            // m_ToolMenuItem_Paste
            // 
            this.m_ToolMenuItem_Paste.Name = "m_ToolMenuItem_Paste";
            this.m_ToolMenuItem_Paste.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_Paste.Click += new System.EventHandler(this.ToolMenuItem_Paste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(64, 6);
            // 
            // m_ToolMenuItem_All
            // 
            this.m_ToolMenuItem_All.Name = "m_ToolMenuItem_All";
            this.m_ToolMenuItem_All.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_All.Click += new System.EventHandler(this.ToolMenuItem_All_Click);
            // 
            // m_ToolMenuItem_Delete
            // 
            this.m_ToolMenuItem_Delete.Name = "m_ToolMenuItem_Delete";
            this.m_ToolMenuItem_Delete.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_Delete.Click += new System.EventHandler(this.ToolMenuItem_Delete_Click);
            // 
            // m_ToolMenu_View
            // 
            this.m_ToolMenu_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenu_Window});
            this.m_ToolMenu_View.Name = "m_ToolMenu_View";
            this.m_ToolMenu_View.Size = new System.Drawing.Size(12, 20);
            this.m_ToolMenu_View.DropDownOpening += new System.EventHandler(this.ToolMenu_DropDownOpening);
            // 
            // m_ToolMenu_Window
            // 
            this.m_ToolMenu_Window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenuItem_UnitView,
            this.m_ToolMenuItem_Output});
            this.m_ToolMenu_Window.Name = "m_ToolMenu_Window";
            this.m_ToolMenu_Window.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ToolMenuItem_UnitView
            // 
            this.m_ToolMenuItem_UnitView.Checked = true;
            this.m_ToolMenuItem_UnitView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolMenuItem_UnitView.Name = "m_ToolMenuItem_UnitView";
            this.m_ToolMenuItem_UnitView.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_UnitView.Click += new System.EventHandler(this.ToolMenuItem_UnitView_Click);
            // 
            // m_ToolMenuItem_Output
            // 
            this.m_ToolMenuItem_Output.Checked = true;
            this.m_ToolMenuItem_Output.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolMenuItem_Output.Name = "m_ToolMenuItem_Output";
            this.m_ToolMenuItem_Output.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_Output.Click += new System.EventHandler(this.ToolMenuItem_Output_Click);
            // 
            // m_ToolMenu_Tool
            // 
            this.m_ToolMenu_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenu_Profile});
            this.m_ToolMenu_Tool.Name = "m_ToolMenu_Tool";
            this.m_ToolMenu_Tool.Size = new System.Drawing.Size(12, 20);
            this.m_ToolMenu_Tool.DropDownOpening += new System.EventHandler(this.ToolMenu_DropDownOpening);
            // 
            // m_ToolMenu_Profile
            // 
            this.m_ToolMenu_Profile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenuItem_DelProfile});
            this.m_ToolMenu_Profile.Name = "m_ToolMenu_Profile";
            this.m_ToolMenu_Profile.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ToolMenuItem_DelProfile
            // 
            this.m_ToolMenuItem_DelProfile.Name = "m_ToolMenuItem_DelProfile";
            this.m_ToolMenuItem_DelProfile.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_DelProfile.Click += new System.EventHandler(this.ToolMenuItem_DelProfile_Click);
            // 
            // m_ToolMenu_Help
            // 
            this.m_ToolMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolMenuItem_Help});
            this.m_ToolMenu_Help.Name = "m_ToolMenu_Help";
            this.m_ToolMenu_Help.Size = new System.Drawing.Size(12, 20);
            // 
            // m_ToolMenuItem_Help
            // 
            this.m_ToolMenuItem_Help.Name = "m_ToolMenuItem_Help";
            this.m_ToolMenuItem_Help.Size = new System.Drawing.Size(67, 22);
            this.m_ToolMenuItem_Help.Click += new System.EventHandler(this.ToolMenuItem_Help_Click);
            // 
            // m_ToolMenu_DestructionExit
            // 
            this.m_ToolMenu_DestructionExit.Name = "m_ToolMenu_DestructionExit";
            this.m_ToolMenu_DestructionExit.Size = new System.Drawing.Size(12, 20);
            // 
            // m_ToolMenu_SaveExit
            // 
            this.m_ToolMenu_SaveExit.Name = "m_ToolMenu_SaveExit";
            this.m_ToolMenu_SaveExit.Size = new System.Drawing.Size(12, 20);
            // 
            // m_toolTip
            // 
            this.m_toolTip.AutoPopDelay = 5000;
            this.m_toolTip.InitialDelay = 1000;
            this.m_toolTip.ReshowDelay = 100;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
            // 
            // m_ContextMenuItem_Copy
            // 
            this.m_ContextMenuItem_Copy.Name = "m_ContextMenuItem_Copy";
            this.m_ContextMenuItem_Copy.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_Copy.Click += new System.EventHandler(this.ContextMenuItem_Copy_Click);
            // 
            // m_ContextMenuItem_Paste
            // 
            this.m_ContextMenuItem_Paste.Name = "m_ContextMenuItem_Paste";
            this.m_ContextMenuItem_Paste.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_Paste.Click += new System.EventHandler(this.ContextMenuItem_Paste_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(64, 6);
            // 
            // m_ContextMenuItem_All
            // 
            this.m_ContextMenuItem_All.Name = "m_ContextMenuItem_All";
            this.m_ContextMenuItem_All.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_All.Click += new System.EventHandler(this.ContextMenuItem_All_Click);
            // 
            // m_ContextMenuItem_Delete
            // 
            this.m_ContextMenuItem_Delete.Name = "m_ContextMenuItem_Delete";
            this.m_ContextMenuItem_Delete.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_Delete.Click += new System.EventHandler(this.ContextMenuItem_Delete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(64, 6);
            // 
            // m_ContextMenuItem_MoveUp
            // 
            this.m_ContextMenuItem_MoveUp.Name = "m_ContextMenuItem_MoveUp";
            this.m_ContextMenuItem_MoveUp.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_MoveUp.Click += new System.EventHandler(this.ContextMenuItem_MoveUp_Click);
            // 
            // m_ContextMenuItem_MoveDown
            // 
            this.m_ContextMenuItem_MoveDown.Name = "m_ContextMenuItem_MoveDown";
            this.m_ContextMenuItem_MoveDown.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_MoveDown.Click += new System.EventHandler(this.ContextMenuItem_MoveDown_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(64, 6);
            // 
            // m_ContextMenu_Check
            // 
            this.m_ContextMenu_Check.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ContextMenuItem_SystemCheck});
            this.m_ContextMenu_Check.Name = "m_ContextMenu_Check";
            this.m_ContextMenu_Check.Size = new System.Drawing.Size(67, 22);
            // 
            // m_ContextMenuItem_SystemCheck
            // 
            this.m_ContextMenuItem_SystemCheck.Name = "m_ContextMenuItem_SystemCheck";
            this.m_ContextMenuItem_SystemCheck.Size = new System.Drawing.Size(67, 22);
            this.m_ContextMenuItem_SystemCheck.Click += new System.EventHandler(this.OnSystemCheck_Click);
            // 
            // m_cStationDataBindingSource
            // 
            this.m_cStationDataBindingSource.AllowNew = false;
            this.m_cStationDataBindingSource.DataSource = typeof(Mileria.SOLNORIA.Protocol.EIP.IMNCEIPModuleStationBindingAdapter);
            // 
            // MILALIAModuleBaseEdit
            // 
            this.ClientSize = new System.Drawing.Size(984, 721);
            this.Controls.Add(this.m_cOutputWindowSplitContainer);
            this.MainMenuStrip = this.m_MenuStrip;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 760);
            this.Name = "MILALIAModuleBaseEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.MODULE_TITLE;
            this.Load += new System.EventHandler(this.MILALIAModuleBaseEdit_Load);
            this.m_cOutputWindowSplitContainer.Panel1.ResumeLayout(false);
            this.m_cOutputWindowSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cOutputWindowSplitContainer)).EndInit();
            this.m_cOutputWindowSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitCatalogSplitContainer)).EndInit();
            this.m_cUnitCatalogSplitContainer.ResumeLayout(false);
            this.m_PanelLeft.ResumeLayout(false);
            this.m_PanelTop.ResumeLayout(false);
            this.m_PanelTop.PerformLayout();
            this.m_MenuStrip.ResumeLayout(false);
            this.m_MenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cStationDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Methods 
    }
}
