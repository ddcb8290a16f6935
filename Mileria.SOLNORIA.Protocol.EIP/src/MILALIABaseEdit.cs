/*
 * Sets up and tears down the protocol-specific station edit window. The constructor builds the
 * designer controls and hooks the exit menu items. InitializeForProtocol docks the output window,
 * fills the settings' adapter list (master first, then each local station), and then calls
 * InitializeForContainerControl, which creates the unit catalog, the station list grid and the
 * figure view and restores the stored catalog sizes. Only after that is the station list bound to
 * the adapter list. TerminateForProtocol saves the catalog sizes back and disposes the three
 * controls, and the Load handler closes the window with Abort when the catalog update fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;

//*******************************************************************
// Title : Common Base Edit Window for The EasySocket
//*******************************************************************
namespace Mileria.SOLNORIA.Protocol.EIP
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        /// <summary>
        /// These four positions start at ROW_POSITION_AWAY and are shared state for the station
        /// list and figure view mouse and drag handlers attached in InitializeForContainerControl.
        /// </summary>
        private int m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
        private int m_iRowMoveFromIndex = ROW_POSITION_AWAY;
        private int m_iCurrentColumnAtFigure = ROW_POSITION_AWAY;
        private int m_iFromColumnAtFigure = ROW_POSITION_AWAY;

        /// <summary>
        /// Stays null until InitializeForContainerControl creates it. MILALIABaseEdit_Load calls
        /// Update on it without a null check, so it must exist before that handler runs.
        /// </summary>
        private MILALIAUnitCatalog m_cMILALIAUnitCatalog = null;
        private SplitContainer m_cOutputWindowSplitContainer;
        private SplitContainer m_cUnitCatalogSplitContainer;
        private MenuStrip m_MenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemI;
        private ToolStripMenuItem m_ToolStripMenuItemK;
        private ToolStripMenuItem m_ToolStripMenuItemS;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem m_cDestructionExitMenuItem;
        private ToolStripMenuItem m_cSaveExitMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemE;
        private ToolStripMenuItem m_ToolStripMenuItemC;
        private ToolStripMenuItem m_ToolStripMenuItemP;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem m_ToolStripMenuItemA1;
        private ToolStripMenuItem m_ToolStripMenuItemD;
        private ToolStripMenuItem m_ToolStripMenuItemV;
        private ToolStripMenuItem m_ToolStripMenuItemW;
        private ToolStripMenuItem m_ToolStripMenuItemU;
        private ToolStripMenuItem m_ToolStripMenuItemO1;
        private ToolStripMenuItem m_ToolStripMenuItemT;
        private ToolStripMenuItem m_ToolStripMenuItemP1;
        private ToolStripMenuItem m_cRegsterProfileMenuItem;
        private ToolStripMenuItem m_cDeleteProfileMenuItem;
        private ToolStripMenuItem m_cManagementProfileMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemH;
        private ToolStripMenuItem m_ToolStripMenuItemH1;
        private ToolStripMenuItem m_ToolStripMenuItemA2;
        private ToolStripMenuItem m_cDestructionExitTopMenuItem;
        private ToolStripMenuItem m_cSaveExitTopMenuItem;
        private BindingSource m_cStationDataBindingSource;
        private System.ComponentModel.IContainer components;
        private Panel m_PanelLeft;
        private Button m_MoveDownButton;
        private Button m_MoveUpButton;
        private ToolTip m_ToolTip;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ContextStripMenuItemCopy;
        private ToolStripMenuItem m_ContextStripMenuItemPaste;
        private ToolStripMenuItem m_ContextStripMenuItemAll;
        private ToolStripMenuItem m_ContextStripMenuItemDelete;
        private ToolStripMenuItem m_ContextStripMenuItemVertical;
        private ToolStripMenuItem m_ContextStripMenuItemBotttom;
        private ToolStripMenuItem m_ContextStripMenuItemCheck;
        private ToolStripMenuItem m_ContextStripMenuItemSystemForm;
        private ToolStripMenuItem m_ContextStripMenuItemConnection;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator ContextSeparator1;
        private ToolStripSeparator ContextSeparator2;
        private ToolStripSeparator ContextSeparator3;
        private ToolStripMenuItem m_ContextStripMenuItemSystem;
        private ToolStripSeparator ContextSeparator5;
        private ToolStripMenuItem m_ContextStripMenuItemModule;
        private Panel m_PanelStation;
        private Panel m_PanelFigure;
        private ContextMenuStrip m_FigureContextMenuStrip;
        private ToolStripMenuItem m_FigureConTextDelete;
        private ToolStripMenuItem m_FigureConTextSystem;
        private ToolStripMenuItem m_FigureConTextModule;
        private ToolStripMenuItem m_FigureConTextConnection;
        private ToolStripMenuItem m_ToolStripMenuItemP3;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripSeparator FigureContextSeparator1;
        private ToolStripSeparator FigureContextSeparator2;
        private ToolStripMenuItem m_ToolStripMenuItemO;
        private ToolStripMenuItem m_ToolStripMenuItemT2;
        private ToolStripSeparator toolStripMenuItem7;
        private Panel m_PanelList;
        private Panel m_PanelTop;
        private Button m_DetectDeviceButton;
        private ToolStripSeparator ContextSeparator6;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="in_cCoreCtrl">EIP Core Ctrl</param>
        /// <param name="in_cConfigrationSettingDataCtrl">Configuration Setting Data</param>
        public MILALIABaseEdit(MILALIACoreCtrl in_cCoreCtrl, SOLNORIAConfigurationSettingDataCtrl in_cConfigrationSettingDataCtrl)
            : base(in_cCoreCtrl, in_cConfigrationSettingDataCtrl)
        {
            // Every menu item referenced below is created here, so the Click subscriptions must
            // come after this call.
            InitializeComponent();

            // The top-level and nested exit items share the same two handlers, so either menu path
            // discards or saves in the same way.
            m_cDestructionExitTopMenuItem.Click += new EventHandler(OnDestructionExit);
            m_cSaveExitTopMenuItem.Click += new EventHandler(OnSaveExit);
            m_cDestructionExitMenuItem.Click += new EventHandler(OnDestructionExit);
            m_cSaveExitMenuItem.Click += new EventHandler(OnSaveExit);
        }

        /// <summary>
        /// Initialize this object for Protocol.
        /// </summary>
        /// <returns>Result. It is 0: Success, other: Fail. Refer the SOLNORIAReturnCode.cs</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        protected override uint InitializeForProtocol()
        {
            // Holds only the result of InitializeForContainerControl. Every other path returns a
            // constant.
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Any exception in the steps below, including those from
            // InitializeForContainerControl, becomes SYSTEM_ERROR instead of propagating to the
            // base class.
            try
            {
                // cOutputWindow fills the lower panel of the output split container, so it resizes
                // with the splitter.
                m_cOutputWindowSplitContainer.Panel2.Controls.Add(cOutputWindow);
                cOutputWindow.Dock = DockStyle.Fill;

                // The settings object must be the EIP-specific type. Any other type makes this
                // cast throw, and the catch reports SYSTEM_ERROR.
                MILALIAConfigurationSettingDataCtrl cEIPConfigurationSettingDataCtrl = (MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl;

                // Create & Set Binding Adapter by Station Data
                cEIPConfigurationSettingDataCtrl.cStationBindingAdapterList.Add(new MILALIAMasterStationBindingAdapter(cEIPConfigurationSettingDataCtrl.cMasterStationData));
                // The adapters are appended after the master adapter in local-list order. With two
                // local stations, the bound rows are master, local 1, local 2.
                foreach (MILALIALocalStationData cEIPLocalStationData in cEIPConfigurationSettingDataCtrl.cLocalStationDataList)
                {
                    cEIPConfigurationSettingDataCtrl.cStationBindingAdapterList.Add(new MILALIALocalStationBindingAdapter(cEIPLocalStationData));
                }

                // Initlaizeが終わると変更検出にかかるので、その前に入力
                uiRet = InitializeForContainerControl();
                // On failure the method returns before any DataSource is assigned, so the station
                // list stays unbound.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                // バインディングソースの設定
                cStationList.DataSource = m_cStationDataBindingSource;
                // The grid is pointed at the binding source before the binding source receives the
                // list, so the rows appear once this line runs.
                m_cStationDataBindingSource.DataSource = cEIPConfigurationSettingDataCtrl.cStationBindingAdapterList;
            }

            // 廃棄忘れ例外とエラーは検知不可なので、キャッチ
            catch
            {
                // Controls added before the exception stay in their panels and in their fields.
                // TerminateForProtocol's null checks dispose whichever of them exist.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;

        }

        /// <summary>
        /// Initialize Container Control
        /// </summary>
        /// <returns>Result. It is 0: Success, other: Fail. Refer the SOLNORIAReturnCode.cs</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private uint InitializeForContainerControl()
        {
            // Any exception in creating or wiring the three controls is turned into SYSTEM_ERROR
            // by the catch at the end.
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                // Unit Catalog
                m_cMILALIAUnitCatalog = new MILALIAUnitCatalog();
                // The catalog fills the second panel of its split container. The splitter position
                // set later therefore decides its width.
                m_cUnitCatalogSplitContainer.Panel2.Controls.Add(m_cMILALIAUnitCatalog);
                m_cMILALIAUnitCatalog.Name = "m_cMILALIAUnitCatalog";
                m_cMILALIAUnitCatalog.Dock = DockStyle.Fill;
                // delete profile request event
                m_cMILALIAUnitCatalog.DeleteProfile += new EventHandler<EventArgs>(OnDeleteProfile);
                m_cMILALIAUnitCatalog.AddUnitMenuItemClick += new EventHandler<MILALIAUnitCatalogEventArgs>(OnAddUnitMenuItemClick);
                // The catalog is filled from the core's unit catalog data. A non-success code is
                // passed straight up to InitializeForProtocol.
                uiRet = m_cMILALIAUnitCatalog.Initialize(cCoreCtrl.cUnitCatalogDataCtrl);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                // Unit CatalogのSize読み込み
                MILALIADataUserSetting.MILALIAUnitCatalogSize cUnitCatalogSize;
                // When no stored size can be read, a new MILALIAUnitCatalogSize is used. This is
                // the same default the width check below compares against.
                if (SOLNORIAReturnCode.SUCCESS != MILALIADataUserSetting.GetUnitCatalogSizeForEIPConfig(out cUnitCatalogSize))
                {
                    // 初回起動時やクリア後初回起動時には読み込めないので、初期値を代入して続行
                    cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                }

                // 読み込んだ値がデフォルト値の2倍以上ならデフォルト値を代入
                if (new MILALIADataUserSetting.MILALIAUnitCatalogSize().uiWindowsWidth * 2 < cUnitCatalogSize.uiWindowsWidth)
                {
                    // The stored width is replaced only when it exceeds twice the default width.
                    // With a default of 200, a stored 401 is reset and a stored 400 is kept.
                    cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                }

                // Unit Catalog Windows Size
                m_cUnitCatalogSplitContainer.SplitterDistance = m_cUnitCatalogSplitContainer.Width - (int)cUnitCatalogSize.uiWindowsWidth;

                // Unit Catalog Column Size
                m_cMILALIAUnitCatalog.iUnitNameColumnWidth = (int)cUnitCatalogSize.uiColumnWidth1;
                // The stored column widths are cast from uint to int and applied without any range
                // check.
                m_cMILALIAUnitCatalog.iUnitRevisionColumnWidth = (int)cUnitCatalogSize.uiColumnWidth2;

                // Station List
                cStationList = new MILALIAStationList(cCoreCtrl);
                // The station list and m_PanelLeft share m_PanelStation.
                m_PanelStation.Controls.Add(cStationList);
                m_PanelStation.Controls.Add(m_PanelLeft);
                cStationList.AllowDrop = true;
                cStationList.AllowUserToAddRows = false;
                cStationList.AllowUserToDeleteRows = false; // DataGridView標準のDeleteキー削除を禁止+行削除のバグ対応
                cStationList.AllowUserToResizeRows = false;
                cStationList.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                cStationList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                cStationList.EnableHeadersVisualStyles = false;
                cStationList.Name = "cStationList";
                cStationList.RowTemplate.Height = 21;
                // The same 32-pixel header height later becomes m_PanelStation's minimum height,
                // so the panel never shrinks below the header row.
                cStationList.ColumnHeadersHeight = 32;
                cStationList.Dock = DockStyle.Fill;
                cStationList.RowHeadersWidth = 32;
                cStationList.TabIndex = 2;
                // All grid handlers are attached before cStationList.Initialize, so any rows that
                // Initialize adds already raise RowsAdded and the other events.
                cStationList.CellMouseDown += new DataGridViewCellMouseEventHandler(this.StationList_CellMouseDown);
                cStationList.CellMouseMove += new DataGridViewCellMouseEventHandler(this.StationList_CellMouseMove);
                cStationList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.StationList_RowPostPaint);
                cStationList.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.StationList_RowPrePaint);
                cStationList.SelectionChanged += new EventHandler(this.StationList_SelectionChanged);
                cStationList.DragDrop += new DragEventHandler(this.StationList_DragDrop);
                cStationList.DragEnter += new DragEventHandler(this.StationList_DragEnter);
                cStationList.DragOver += new DragEventHandler(this.StationList_DragOver);
                cStationList.DragLeave += new EventHandler(this.StationList_DragLeave);
                cStationList.Paint += new PaintEventHandler(this.StationList_Paint);
                cStationList.CellPainting += new DataGridViewCellPaintingEventHandler(this.StationList_CellPainting);
                cStationList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.StationList_CellFormatting);
                cStationList.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.StationList_CellToolTipTextNeeded);
                cStationList.CellDoubleClick += new DataGridViewCellEventHandler(this.StationList_CellDoubleClick);
                cStationList.KeyDown += new KeyEventHandler(this.StationList_KeyDown);
                cStationList.RowsAdded += new DataGridViewRowsAddedEventHandler(this.StationList_RowsAdded); // delete or add を理由にリストに対する現在行が変更される時に発生
                cStationList.CurrentCellChanged += new EventHandler(this.StationList_CurrentCellChanged); // CurrentCellとCurrentRowによる選択を検知
                cStationList.CellEndEdit += new DataGridViewCellEventHandler(this.StationList_CellEndEdit);
                // ローの選択色を無効にする
                cStationList.RowHeadersDefaultCellStyle.SelectionBackColor = cStationList.RowHeadersDefaultCellStyle.BackColor;
                // Stationを追加
                uiRet = cStationList.Initialize();
                // On failure the figure view is never created, and cFigureView keeps whatever
                // value it held before.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }
                // 列位置幅をStationListに合わせる
                m_PanelStation.MinimumSize = new Size(0, cStationList.ColumnHeadersHeight);

                // Figure
                cFigureView = new MILALIAFigureView(((MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl).MAX_LOCALSTATION);
                // The figure grid is sized from MAX_LOCALSTATION, taken from the same EIP settings
                // object that InitializeForProtocol casts.
                m_PanelFigure.Controls.Add(cFigureView);
                cFigureView.AllowDrop = true;
                cFigureView.AllowUserToAddRows = false;
                cFigureView.AllowUserToResizeRows = false;
                // Unlike the station list, the figure grid forbids column resizing as well as row
                // resizing.
                cFigureView.AllowUserToResizeColumns = false;
                cFigureView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                cFigureView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                cFigureView.Dock = DockStyle.Fill;
                cFigureView.EnableHeadersVisualStyles = false;
                cFigureView.CellPainting += new DataGridViewCellPaintingEventHandler(this.FigureView_CellPainting);
                cFigureView.Enter += new EventHandler(this.FigureView_Enter);
                cFigureView.MouseDown += new MouseEventHandler(this.FigureView_MouseDown);
                cFigureView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.FigureView_CellMouseDown);
                cFigureView.CellMouseMove += new DataGridViewCellMouseEventHandler(this.FigureView_CellMouseMove);
                cFigureView.DragEnter += new DragEventHandler(this.FigureView_DragEnter);
                cFigureView.DragOver += new DragEventHandler(this.FigureView_DragOver);
                cFigureView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.FigureView_RowPostPaint);
                cFigureView.DragLeave += new EventHandler(this.FigureView_DragLeave);
                cFigureView.DragDrop += new DragEventHandler(this.FigureView_DragDrop);
                // cFigureView.Initialize runs after all its handlers are attached. Its return code
                // is the last one checked before success.
                uiRet = cFigureView.Initialize();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }
            }
            // 廃棄忘れ例外とエラーは検知不可なので、キャッチ  
            catch
            {
                // Controls created before the exception remain assigned to their fields and added
                // to their panels.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

            // Success is returned only when all three Initialize calls returned SUCCESS.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Terminate this object for Protocol.
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // Any exception while saving the sizes is swallowed, so the control teardown below
            // always runs. This includes the case where the catalog was never created.
            try
            {

                // Unit CatalogのSizee書き出し
                MILALIADataUserSetting.MILALIAUnitCatalogSize cUnitCatalogSize = new MILALIADataUserSetting.MILALIAUnitCatalogSize();
                // This inverts the width-to-splitter calculation used at startup. A 1000-pixel
                // container with a stored width of 250 had its splitter placed at 750, and 1000 −
                // 750 gives back 250.
                cUnitCatalogSize.uiWindowsWidth = (uint)(m_cUnitCatalogSplitContainer.Width - m_cUnitCatalogSplitContainer.SplitterDistance);
                // The int column widths are cast to uint for storage and cast back to int on the
                // next startup.
                cUnitCatalogSize.uiColumnWidth1 = (uint)m_cMILALIAUnitCatalog.iUnitNameColumnWidth;
                cUnitCatalogSize.uiColumnWidth2 = (uint)m_cMILALIAUnitCatalog.iUnitRevisionColumnWidth;

                // The call's return code is ignored. A failed save only means the next startup
                // falls back to the default size.
                MILALIADataUserSetting.SetUnitCatalogSizeForEIPConfig(cUnitCatalogSize);
            }
            // 超えた分は廃棄忘れ例外とエラーは検知不可なので、キャッチ  
            catch
            {
            }

            // Each control is terminated, disposed and nulled in turn. The null checks cover a
            // partially completed initialization, and nulling makes a second call a no-op for that
            // control.
            if (null != cStationList)
            {
                cStationList.Terminate();
                cStationList.Dispose();
                cStationList = null;
            }

			if (null != m_cMILALIAUnitCatalog)
			{
				m_cMILALIAUnitCatalog.Terminate();
				m_cMILALIAUnitCatalog.Dispose();
				m_cMILALIAUnitCatalog = null;
			}

            if (null != cFigureView)
            {
                cFigureView.Terminate();
                cFigureView.Dispose();
                cFigureView = null;
            }
        }

        /// <summary>
        /// Load Event Handler of Base Edit Window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void MILALIABaseEdit_Load(object sender, EventArgs e)
        {
            // Core Ctrlがst_EDS_ChildOutの中身を再構築。不一致なら起動中止
            if (SOLNORIAReturnCode.SUCCESS != m_cMILALIAUnitCatalog.Update(null, false))
            {
                // A non-success result from the catalog Update ends the dialog with Abort, and the
                // window closes before the user can edit anything.
                DialogResult = DialogResult.Abort;
                Close();
            }
        }
    }
}
