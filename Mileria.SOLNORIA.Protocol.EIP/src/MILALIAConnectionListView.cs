/*
 * Shows the connection list in three views kept in step: a tree (host station with Adapter, Tag
 * and Scanner folders, units and modules under Scanner, connections as leaves), a plain grid and a
 * PPS grid. Initialize stores the data controllers and the station list, and Load then builds all
 * three views from the controller's copy. Each row and node Tag holds the MILALIAConnectionData it
 * shows, and views are matched by those references. The Refresh methods copy a selection from one
 * view to another with the target's selection handler unhooked, so the copying does not loop. Add,
 * delete, copy and paste change the data controller first, then patch each view at its sorted
 * position.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// コネクション一覧ViewerのControl
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class MILALIAConnectionListView : UserControl
    {
        #region フィールド
        /// <summary>
        /// These three indexes must match the order in which CreateTreeNodes adds the Adapter, Tag
        /// and Scanner folder nodes under the host station node. CreateTreeNodes and
        /// CreateConnectionTreeNodes index the host node's children with them, so reordering those
        /// Add calls without changing these values would put units and connections into the wrong
        /// folder.
        /// </summary>
        private static readonly int ADAPTER_TREENODE_ELEM = 0;
        // MILALIAConnectionListViewのCreateTreeNodesメソッドで、
        // ホスト局配下の0要素目にアダプタのツリー構造を登録する

        private static readonly int TAG_TREENODE_ELEM = 1;
        // MILALIAConnectionListViewのCreateTreeNodesメソッドで、
        // ホスト局配下の1要素目にタグ配下のツリー構造を登録する

        private static readonly int SCANNER_TREENODE_ELEM = 2;
        // MILALIAConnectionListViewのCreateTreeNodesメソッドで、
        // ホスト局配下の2要素目にスキャナ配下のツリー構造を登録する

        private static readonly string CONNECTION_NO_FORMAT = "D3";
        //コネクションNoの書式

        private static readonly string CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION = "MILALIA_ConnectionEdit_Connection";
        //クリップボードのコネクション編集用

        private MILALIAConnectionListDataCtrl m_cConnectionListDataCtrl;
        //コネクション一覧データ操作IF

        private MILALIAUnitCatalogDataCtrl m_cUnitCatalogDataCtrl;
        //機器カタログデータ操作IF

        private List<IMNCEIPStationAdapterForConnectionSetting> m_cStationList;
        //局・アダプタListオブジェクト

        private IMNCEIPStationAdapterForConnectionSetting m_cCurrentStation;
        //自局情報

        private MILALIAConnectionListViewImageListManager m_cImageListManager
            = new MILALIAConnectionListViewImageListManager();
        //ImageListManager

        private SOLNORIAOutputWindow m_cOutputWindow;
        //Outputウインドウオブジェクト

        private SOLNORIACoreCtrl m_cCoreCtrl;
        //コアControlオブジェクト

        private Color MAKE_TRANSPARENT_COLOR = Color.FromArgb(255, 0, 255);
        //アイコンの透過色
        private bool m_bIsProhibitTimerStopFlg;
        #endregion フィールド

        #region 定義
        /// <summary>
        /// コネクション一覧表示モード
        /// </summary>
        internal enum MILALIAConnectionListDisplayMode
        {
            /// <summary>
            /// ツリー表示
            /// </summary>
            TreeMode = 0,

            /// <summary>
            /// グリッド表示
            /// </summary>
            GridMode = 1,

            /// <summary>
            /// グリッド表示(PPS)
            /// </summary>
            PPSGridMode = 2,
        }
        #endregion 定義

        #region プロパティ
        /// <summary>
        /// コネクションリスト表示モード
        /// </summary>
        public MILALIAConnectionListDisplayMode eDisplayMode
        {
            // Derived from the selected tab on every read, with no stored field. It therefore
            // changes as soon as SelectedTab changes, and handlers that run during a tab switch
            // already see the new mode. Any tab that is neither the tree page nor the grid page,
            // including a null SelectedTab, reads as PPSGridMode.
            get
            {
                if (m_cTreeTabPage == m_cTabControl.SelectedTab)
                {
                    return MILALIAConnectionListDisplayMode.TreeMode;
                }
                else if (m_cTableTabPage == m_cTabControl.SelectedTab)
                {
                    return MILALIAConnectionListDisplayMode.GridMode;
                }
                else
                {
                    return MILALIAConnectionListDisplayMode.PPSGridMode;
                }
            }
        }

        /// <summary>
        /// 選択コネクションの変更イベントパブリッシャ
        /// </summary>
        public event EventHandler<MILALIAConnectionChangeEventArgs> ChangeSelectItem;

        /// <summary>
        /// 総PPSの変更イベントパブリッシャ
        /// </summary>
        public event EventHandler<EventArgs> UpdateSumPPS;

        /// <summary>
        /// コネクション詳細エリア変更イベントパブリッシャー
        /// </summary>
        public event EventHandler<MILALIADetailCellChangeEventArgs> ChangeSelectDetailCell;

        /// <summary>
        /// ProhibitTimerストップフラグ
        /// </summary>
        public bool bIsProhibitTimerStopFlg
        {
            get
            {
                return m_bIsProhibitTimerStopFlg;
            }
            // Update sets this to true for its whole run and clears it in its finally block. While
            // it is true, OnSelectionChanged and OnPPSSelectionChanged still mirror the selection
            // but do not restart m_cConnectionListDelayTimer, so rows re-inserted during an update
            // do not schedule a ChangeSelectItem event.
            set
            {
                m_bIsProhibitTimerStopFlg = value;
            }
        }
        #endregion プロパティ 

        #region 初期化
        /// <summary>
        /// MILALIAConnectionListViewコンストラクタ
        /// </summary>
        public MILALIAConnectionListView()
        {
            // InitializeComponent only creates the controls and wires their handlers. Initialize
            // must then be called with the controllers before Load, because Load and every handler
            // use m_cCoreCtrl, m_cConnectionListDataCtrl and the station list stored there.
            InitializeComponent();
        }

        /// <summary>
        /// MILALIAConnectionListViewを初期化する
        /// </summary>
        /// <param name="cMILALIAConnectionListDataCtrl">コネクション一覧データ操作IF</param>
        /// <param name="cMILALIAUnitCatalogDataCtrl">機器カタログデータ操作IF</param>
        /// <param name="cOutputWindow">Outputウインドウオブジェクト</param>
        /// <param name="cCoreCtrl">コアコントロールオブジェクト</param>
        /// <param name="cStationList">局・アダプタListオブジェクト</param>
        /// <param name="cCurrentStation">自局情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗(引数エラー)時：SOLNORIAReturnCode.INVALID_ARGS　 　
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        public uint Initialize(MILALIAConnectionListDataCtrl cMILALIAConnectionListDataCtrl, MILALIAUnitCatalogDataCtrl cMILALIAUnitCatalogDataCtrl, SOLNORIAOutputWindow cOutputWindow, SOLNORIACoreCtrl cCoreCtrl, List<IMNCEIPStationAdapterForConnectionSetting> cStationList, IMNCEIPStationAdapterForConnectionSetting cCurrentStation)
        {
            try
            {
                // 引数チェック
                if (null == cMILALIAConnectionListDataCtrl
                    || null == cMILALIAUnitCatalogDataCtrl
                    || null == cCoreCtrl
                    || null == cStationList
                    || null == cCurrentStation)
                {
                    // Only cOutputWindow may be null here. Any other null argument returns
                    // INVALID_ARGS before a single member is assigned, so a rejected call leaves
                    // the control exactly as it was.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // メンバーの設定
                m_cConnectionListDataCtrl = cMILALIAConnectionListDataCtrl;
                // The list and station objects are kept by reference, not copied. Load builds the
                // tree from m_cStationList and selects the node whose Tag is the same object as
                // m_cCurrentStation.
                m_cUnitCatalogDataCtrl = cMILALIAUnitCatalogDataCtrl;
                m_cOutputWindow = cOutputWindow;
                m_cCoreCtrl = cCoreCtrl;
                m_cStationList = cStationList;
                m_cCurrentStation = cCurrentStation;

                //ツリーアイコンのロード
                uint uiResult = m_cImageListManager.Initialize(m_TreeImageList);
                // Loads the icons into m_TreeImageList, which the designer set as the tree's
                // ImageList. GetIndex on the manager later picks the icon for each station and
                // connection node. Any result other than SUCCESS is reported as SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // グリッドリストの表示設定
                m_cConnectionDataGridView.AddColumnRange();
                // AddColumnRange creates the columns. CreateGridRows, AddConnectionToGrid and
                // UpdateConnectionRow write cells 0 to 6 by index, so the column set made here
                // must keep that order: number, scan list type, name, unit or base unit, module,
                // IP address, slot.
                m_cConnectionDataGridView.RowHeadersVisible = false;
                m_cConnectionDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_cConnectionDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // The grid is display-only: editing, adding rows and deleting rows by the user are
                // all turned off, so rows change only through the methods of this control.
                m_cConnectionDataGridView.ReadOnly = true;
                m_cConnectionDataGridView.DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
                m_cConnectionDataGridView.AllowUserToAddRows = false;
                m_cConnectionDataGridView.AllowUserToDeleteRows = false;
                m_cConnectionDataGridView.AllowUserToResizeRows = false;
                // With built-in clipboard copying disabled, Ctrl+C in this grid is handled only by
                // OnKeyDownConnectionDataGridView, which copies through OnConnectionTextCopy. A
                // non-contiguous selection is therefore refused rather than copied.
                m_cConnectionDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                m_cConnectionDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                m_cConnectionDataGridView.EnableHeadersVisualStyles = false;   // 旧バージョンドアプリのスタイルに戻す
                m_cConnectionDataGridView.RowTemplate.Height = 21;
                m_cConnectionDataGridView.ColumnHeadersHeight = 32;   // 旧バージョンドアプリの高さに戻す
                m_cConnectionDataGridView.Dock = DockStyle.Fill;

                // ソート禁止
                foreach (DataGridViewColumn column in m_cConnectionDataGridView.Columns)
                {
                    // Sorting by column header is turned off because the insertion scans in
                    // AddConnectionToGrid and UpdateConnectionRow look for the first row with a
                    // larger connection number. That only gives the right position while the rows
                    // stay in ascending number order.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // PPSタブのグリッドリストの表示設定
                m_cConnectionPPSDataGridView.AddPPSColumnRange();
                m_cConnectionPPSDataGridView.RowHeadersVisible = false;
                m_cConnectionPPSDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                m_cConnectionPPSDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_cConnectionPPSDataGridView.ReadOnly = true;
                m_cConnectionPPSDataGridView.DefaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
                m_cConnectionPPSDataGridView.AllowUserToAddRows = false;
                m_cConnectionPPSDataGridView.AllowUserToDeleteRows = false;
                m_cConnectionPPSDataGridView.AllowUserToResizeRows = false;
                m_cConnectionPPSDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                m_cConnectionPPSDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                m_cConnectionPPSDataGridView.EnableHeadersVisualStyles = false;   // 旧バージョンドアプリのスタイルに戻す
                m_cConnectionPPSDataGridView.RowTemplate.Height = 21;
                m_cConnectionPPSDataGridView.ColumnHeadersHeight = 32;   // 旧バージョンドアプリの高さに戻す
                m_cConnectionPPSDataGridView.Dock = DockStyle.Fill;
                m_cPPSDescriptionLabel.Text = Properties.Resources.CONNECTION_PPS_DESCRIPTIONLABEL;
                // Each SelectedText assignment inserts at the caret and moves the caret past the
                // inserted text, so these lines build the description in order. The first part is
                // formatted with MAX_PPS and with RECOMMENDED_PPS multiplied by 100.
                m_cPPSDescriptionRichTextBox.SelectedText = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_PPS_DESCRIPTION1, MILALIAConnectionListDataCtrl.MAX_PPS, MILALIAConnectionListDataCtrl.RECOMMENDED_PPS * 100d);
                // SelectionCharOffset 5 raises the next inserted text 5 pixels above the baseline,
                // so each "6" written after it appears raised. Resetting the offset to 0 before
                // the next part returns later text to the baseline. A raised "6" follows both the
                // first and the second description part.
                m_cPPSDescriptionRichTextBox.SelectionCharOffset = 5;
                m_cPPSDescriptionRichTextBox.SelectedText = "6";
                m_cPPSDescriptionRichTextBox.SelectionCharOffset = 0;
                m_cPPSDescriptionRichTextBox.SelectedText = Properties.Resources.CONNECTION_PPS_DESCRIPTION2;
                m_cPPSDescriptionRichTextBox.SelectionCharOffset = 5;
                m_cPPSDescriptionRichTextBox.SelectedText = "6";
                m_cPPSDescriptionRichTextBox.SelectionCharOffset = 0;
                m_cPPSDescriptionRichTextBox.SelectedText = Properties.Resources.CONNECTION_PPS_DESCRIPTION3;
                //一項目だけ右寄せに設定([PPS(Pk)]列)
                m_cConnectionPPSDataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // ソート禁止
                foreach (DataGridViewColumn column in m_cConnectionPPSDataGridView.Columns)
                {
                    // Sorting is turned off here for the same reason as in the plain grid:
                    // AddConnectionToPPSGrid and UpdateConnectionPPSRow assume the rows stay in
                    // ascending connection number order.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch
            {
                // Any exception from the setup above becomes SYSTEM_ERROR; members assigned before
                // the exception stay assigned.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
            // ImageListManagerの終了処理
            if (null != m_cImageListManager)
            {
                // Terminate releases the image list manager once and clears the field, so a second
                // Terminate does nothing.
                m_cImageListManager.Terminate();
                m_cImageListManager = null;
            }
        }

        /// <summary>
        /// MILALIAConnectionListViewを起動する
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        public uint Load()
        {
            // Load first sets all captions and menu texts from resources. It then builds the tree,
            // the grid and the PPS grid in that order, expands the tree and selects the current
            // station. Layout is suspended throughout and resumed in the finally block on every
            // path.
            try
            {
                // 国際化を実施
                m_cGroupBox.Text = Properties.Resources.CONNECTION_EDIT_LISTVIEW;
                m_cTreeTabPage.Text = Properties.Resources.CONNECTION_EDIT_TREETABPAGE;
                m_cTableTabPage.Text = Properties.Resources.CONNECTION_EDIT_TABLETABPAGE;
                m_cPPSTableTabPage.Text = Properties.Resources.CONNECTION_EDIT_PPSTABLETABPAGE;
                m_cAddConnectionButton.Text = Properties.Resources.CONNECTION_EDIT_ADDCONNECTIONBUTTON;
                m_cDeleteConnectionButton.Text = Properties.Resources.CONNECTION_EDIT_DELETECONNECTIONBUTTON;

                m_TreeToolStripMenuItemN.Text = Properties.Resources.TREE_CONTEXTMENU_CONNECTIONADD;    // NewMenuItem              
                m_TreeToolStripMenuItemD.Text = Properties.Resources.TREE_CONTEXTMENU_CONNECTIONDELETE;    // DeleteMenuItem
                m_TreeToolStripMenuItemC.Text = Properties.Resources.TREE_CONTEXTMENU_CONNECTIONCOPY;    // CopyMenuItem
                m_TreeToolStripMenuItemP.Text = Properties.Resources.TREE_CONTEXTMENU_CONNECTIONPASTE;    // PasteMenuItem

                m_GridToolStripMenuItemC.Text = Properties.Resources.GRID_CONTEXTMENU_COPY;     // CopyMenuItem
                m_GridToolStripMenuItemA.Text = Properties.Resources.GRID_CONTEXTMENU_SELECTALL;     // SelectAllMenuItem
                m_GridToolStripMenuItemD.Text = Properties.Resources.GRID_CONTEXTMENU_CONNECTIONDELETE;     // DeleteMenuItem

                m_TreeToolStripMenuItemConfiguration.Text = Properties.Resources.TREE_CONTEXTMENU_CONFIGURATION;  //ConfigurationMenuItem
                m_TreeToolStripMenuItemConfigurationImport.Text = Properties.Resources.TREE_CONTEXTMENU_CONFIGURATION_REGIST;  //ConfigurationMenuItem
                m_TreeToolStripMenuItemConfigurationDelete.Text = Properties.Resources.TREE_CONTEXTMENU_CONFIGURATION_DELETE;  //ConfigurationMenuItem
                                              
                m_PPSGridToolStripMenuItemC.Text = Properties.Resources.GRID_CONTEXTMENU_COPY;        // CopyMenuItem
                m_PPSGridToolStripMenuItemA.Text = Properties.Resources.GRID_CONTEXTMENU_SELECTALL;        // SelectAllMenuItem
                m_PPSGridToolStripMenuItemD.Text = Properties.Resources.GRID_CONTEXTMENU_CONNECTIONDELETE;        // DeleteMenuItem
                m_PPSGridToolStripMenuItemT.Text = Properties.Resources.PPS_CONTEXTMENU_TORPISELECT;    // TORPIMenuItem
                m_PPSGridToolStripMenuItemP.Text = Properties.Resources.PPS_CONTEXTMENU_OTRPISELECT;    // OTRPIMenuItem

                // アイコン画像の国際化
                System.Drawing.Image cCopyImage = Mileria.SOLNORIA.Common.Properties.Resources.COPY_BMP;
                ((System.Drawing.Bitmap)cCopyImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);
                // The same bitmap object, with its transparent color applied, is used for both
                // Copy menu items; pixels matching MAKE_TRANSPARENT_COLOR become transparent.
                m_GridToolStripMenuItemC.Image = cCopyImage;
                m_PPSGridToolStripMenuItemC.Image = cCopyImage;

                // The Configuration menu shows only when the core control enables import. The cast
                // needs m_cCoreCtrl to be an MILALIACoreCtrl; otherwise Load returns SYSTEM_ERROR.
                bool bConfigurationImport = ((MILALIACoreCtrl)m_cCoreCtrl).bConfigurationImport;
                // The separator sits directly above the Configuration item in the tree menu. It is
                // hidden together with that item so the menu does not end with a lone separator.
                m_toolStripSeparator1.Visible = bConfigurationImport;
                m_TreeToolStripMenuItemConfiguration.Visible = bConfigurationImport;
                m_TreeToolStripMenuItemConfigurationImport.Visible = bConfigurationImport;
                m_TreeToolStripMenuItemConfigurationDelete.Visible = bConfigurationImport;

                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // 負荷対策
                SuspendLayout();

                // 局・アダプタ
                uiResult = CreateTreeNodes(m_cStationList);
                // Only SUCCESS counts, so INVALID_ARGS from CreateTreeNodes is also reported as
                // SYSTEM_ERROR. The early return still runs the finally block, so layout is
                // resumed.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // グリッド行
                uiResult = CreateGridRows();
                // The grid is built from the full connection list of the controller's copy,
                // independently of the tree. The two views are linked only by holding the same
                // MILALIAConnectionData references.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // PPSグリッド行
                uiResult = CreatePPSGridRows();
                // The PPS grid is built from its own call to GetConnectionAllListFromCopy, and it
                // is filled only when every row could be built (see CreatePPSGridRows).
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // ツリーを開く
                m_cConnectionTreeView.ExpandAll();

                // 選択アイテムの設定
                uiResult = SelectTreeItem(m_cConnectionTreeView.Nodes[0], m_cCurrentStation);
                // SelectTreeItem searches the whole tree from the first root for the node whose
                // Tag is the same object as m_cCurrentStation. Nodes[0] throws when the tree is
                // empty, as it is after an empty station list, and the catch then returns
                // SYSTEM_ERROR. A station with no matching node leaves the selection unchanged and
                // still returns SUCCESS.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // The tree is made the active control so its key shortcuts (Ctrl+C, Ctrl+V,
                // Delete) work as soon as the view appears.
                this.ActiveControl = m_cConnectionTreeView;
                
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策終了
                this.ResumeLayout();
            }
        }       

        /// <summary>
        /// 指定された表示モード、またはコネクションへ表示を切り替える
        /// </summary>
        /// <param name="objJump">ジャンプラベル</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        public uint JumpConnectionListView(object objJump)
        {
            // objJump is one of two things. A boxed MILALIAConnectionListDisplayMode switches the
            // tab. An MILALIAConnectionData selects its row and mirrors that row to the PPS grid
            // and the tree. Layout is suspended before the argument check, so the outer finally
            // resumes it on every path.
            try // 負荷対策を行うため、try ~ finallyを追加する
            {
                // 負荷対策
                m_cConnectionDataGridView.SuspendLayout();
                m_cConnectionPPSDataGridView.SuspendLayout();
                m_cConnectionTreeView.SuspendLayout();

                // 引数チェック
                if (null == objJump)
                {
                    // A null argument is rejected here. Because the three SuspendLayout calls have
                    // already run, the finally block still balances them with ResumeLayout.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // コネクションリスト指定であるか判別
                try
                {
                    // Unboxing to the enum throws InvalidCastException for any object that is not
                    // a boxed MILALIAConnectionListDisplayMode or a boxed value of its underlying
                    // type. The empty catch below then falls through to the connection branch. Any
                    // other exception inside this block, such as selecting row 0 of an empty grid,
                    // falls through the same way.
                    MILALIAConnectionListDisplayMode eDisplay = (MILALIAConnectionListDisplayMode)objJump;
                    // This is read before the tab switch, so it reflects the grid selection the
                    // caller left behind.
                    bool bIsSelectAll = false;
                    // データグリッドの場合
                    if (0 == m_cConnectionDataGridView.SelectedRows.Count)
                    {
                        // 選択コネクションが存在しない場合は
                        // 強制的に先頭を選択する
                        bIsSelectAll = true;
                    }

                    // 表示コネクションリストの設定
                    if (MILALIAConnectionListDisplayMode.TreeMode == eDisplay)
                    {
                        // ツリーに切替え
                        m_cTabControl.SelectedTab = m_cTreeTabPage;
                    }
                    else if (MILALIAConnectionListDisplayMode.GridMode == eDisplay)
                    {
                        // グリッドに切替え
                        m_cTabControl.SelectedTab = m_cTableTabPage;
                    }
                    else if (MILALIAConnectionListDisplayMode.PPSGridMode == eDisplay)
                    {
                        // PPSグリッドに切替え
                        m_cTabControl.SelectedTab = m_cPPSTableTabPage;
                    }
                    else
                    {
                        // A boxed value outside the three modes, for example
                        // (MILALIAConnectionListDisplayMode)5, ends here and no tab changes.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // With rows present and none selected, row 0 becomes current and selected and
                    // the grid scrolls to it; the PPS grid and the tree are then moved to the same
                    // connection. With an empty grid the indexer throws and the inner catch
                    // swallows it. The argument is then not connection data, so the method returns
                    // SYSTEM_ERROR.
                    if (bIsSelectAll)
                    {
                        // フォーカスを移した状態で選択アイテムがない場合は選択する必要がある
                        m_cConnectionDataGridView.CurrentCell = m_cConnectionDataGridView[0, 0];
                        m_cConnectionDataGridView.Rows[0].Selected = true;
                        // 表示を先頭行に開始行にあわせる
                        m_cConnectionDataGridView.FirstDisplayedScrollingRowIndex = m_cConnectionDataGridView.CurrentCell.RowIndex;
                        // Both refreshes take GridMode because the plain grid is the source here.
                        // RefreshPPSGridView selects the same connection in the PPS grid, and
                        // RefreshTreeView selects its tree node.
                        uint uiResult = RefreshPPSGridView(MILALIAConnectionListDisplayMode.GridMode);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        uiResult = RefreshTreeView(MILALIAConnectionListDisplayMode.GridMode);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    return SOLNORIAReturnCode.SUCCESS;
                }
                catch
                {
                }

                // Reached for non-enum arguments and for enum arguments whose handling threw. A
                // boxed enum fails this conversion and returns SYSTEM_ERROR.
                MILALIAConnectionData cConnectionData = objJump as MILALIAConnectionData;
                if (null == cConnectionData)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // データグリッドのコネクション情報を選択状態にする
                foreach (DataGridViewRow rows in m_cConnectionDataGridView.Rows)
                {
                    // Rows without a connection Tag are skipped; the remaining rows are compared
                    // with the requested object using ==.
                    MILALIAConnectionData cRowData = rows.Tag as MILALIAConnectionData;
                    if (null == cRowData)
                    {
                        continue;
                    }
                    // Only the first matching row is selected and scrolled to the top, so if one
                    // object backed two rows, the later row is ignored.
                    if (cRowData == cConnectionData)
                    {
                        // 重複コネクションも考慮して、行マッチして抜けること
                        m_cConnectionDataGridView.ClearSelection();
                        m_cConnectionDataGridView.CurrentCell = m_cConnectionDataGridView[0, rows.Index];
                        rows.Selected = true;
                        m_cConnectionDataGridView.FirstDisplayedScrollingRowIndex = m_cConnectionDataGridView.CurrentCell.RowIndex;
                        break;
                    }
                }

                // When no row matched, nothing else changes and the method returns SUCCESS with
                // the views as they were.
                if (0 < m_cConnectionDataGridView.SelectedRows.Count)
                {
                    // PPSグリッドに選択を反映する
                    if (SOLNORIAReturnCode.SUCCESS != RefreshPPSGridView(MILALIAConnectionListDisplayMode.GridMode))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // ツリー上のコネクション情報を選択状態にする
                    if (SOLNORIAReturnCode.SUCCESS != RefreshTreeView(MILALIAConnectionListDisplayMode.GridMode))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    //フォーカスの指定
                    if (MILALIAConnectionListDisplayMode.TreeMode == eDisplayMode)
                    {
                        m_cConnectionTreeView.Focus();
                    }
                    else if (MILALIAConnectionListDisplayMode.GridMode == eDisplayMode)
                    {
                        m_cConnectionDataGridView.Focus();
                    }
                    else
                    {
                        m_cConnectionPPSDataGridView.Focus();
                    }
                }
            }

            catch
            {
                // Any exception outside the inner enum block, including one from the refresh
                // calls, returns SYSTEM_ERROR after layout is resumed.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策
                m_cConnectionDataGridView.ResumeLayout();
                m_cConnectionPPSDataGridView.ResumeLayout();
                m_cConnectionTreeView.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion //初期化

        #region パブリックメソッド
        /// <summary>
        /// コネクションの変更を画面に反映する
        /// </summary>
        /// <param name="cConnectionData">コネクションの変更データ</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        public uint Update(MILALIAConnectionData cConnectionData)
        {
            // Refreshes every view after one connection was edited elsewhere: the tree node first,
            // then the PPS row, then the grid row. The grid goes last because, when its row must
            // move, UpdateConnectionRow copies the new selection into the PPS grid and the tree,
            // which by then already show the new values.
            try 
            {
            // 負荷対策
            bIsProhibitTimerStopFlg = true;
            // The flag is set before the null check, so the finally block can clear it and resume
            // layout on every return path.
            m_cConnectionTreeView.SuspendLayout();

            if (null != cConnectionData)
            {
                // そのデータを画面情報に反映
                List<MILALIAConnectionData> cConnectionDataList = new List<MILALIAConnectionData>();
                cConnectionDataList.Add(cConnectionData);
                List<TreeNode> cTreeNodeList = null;
                // Finds every leaf node whose Tag is this connection. A one-element list is built
                // because the lookup accepts a list.
                uint uiResult = CheckTreeNodeForConnectionData(cConnectionDataList, out cTreeNodeList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // A connection with no tree node is treated as an error, and neither grid is
                // updated.
                if (cTreeNodeList.Count() != 0)
                {
                    // UpdateConnectionNode uses the parent of the first found node. It either
                    // renames the node in place or moves it to its new sorted position.
                    uiResult = UpdateConnectionNode(cConnectionData, ref cTreeNodeList);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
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

            m_cConnectionPPSDataGridView.SuspendLayout();
            m_cConnectionDataGridView.SuspendLayout();

            // The PPS row is updated before the plain grid row; see the ordering note at the start
            // of this method.
            uint uiResultUpdateConnectionPPSRow = UpdateConnectionPPSRow(cConnectionData);
            if (SOLNORIAReturnCode.SUCCESS != uiResultUpdateConnectionPPSRow)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            uint uiResultUpdateConnectionRow = UpdateConnectionRow(cConnectionData);
            if (SOLNORIAReturnCode.SUCCESS != uiResultUpdateConnectionRow)
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策終了
                m_cConnectionTreeView.ResumeLayout();
                m_cConnectionDataGridView.ResumeLayout();
                m_cConnectionPPSDataGridView.ResumeLayout();
                // The flag is cleared on every exit, so later selection changes by the user
                // restart the delay timer again.
                bIsProhibitTimerStopFlg = false;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// ツリービューの選択行が変更されたときのイベント処理
        /// </summary>
        /// <param name="sender">ツリービュー</param>
        /// <param name="e">マウスイベント引数</param>
        private void OnAfterSelectConnection(object sender, TreeViewEventArgs e)
        {
            // Handles AfterSelect from the tree. Only while the tree tab is showing is the tree
            // selection pushed into the plain grid, which passes it on to the PPS grid through
            // OnSelectionChanged; on the other tabs only the buttons are updated. RefreshTreeView
            // also calls this method directly with a null e, which is never read here.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                //TreeModeを対象とする
                if (MILALIAConnectionListDisplayMode.TreeMode == eDisplayMode)
                {
                    // グリッドの表示選択、コネクション一覧変更処理
                    uiResult = RefreshGridView(MILALIAConnectionListDisplayMode.TreeMode);
                    // A failed refresh shows the general error message and skips the button
                    // update.
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }

                // ツールバーの活性、非活性を更新する
                uiResult = UpdateButtonStatus();
                // This runs on every tab, so the Add and Delete buttons always match the current
                // selection.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                return;
            }
        }

        /// <summary>
        /// 選択アイテムが変更されたときのイベント処理
        /// </summary>
        /// <param name="sender">コネクションリスト</param>
        /// <param name="e">引数</param>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs after SelectedTab has changed, so eDisplayMode already names the new tab. The
            // buttons are updated for the new mode. Selections need no copying here because every
            // selection change is mirrored to the other views when it happens.
            try
            {
                // コネクション対応ツールバーの
                // 活性、非活性を更新する
                uint uiResult = UpdateButtonStatus();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // 表示切替前に
                // 選択されるコネクションの先頭が
                // 表示に出ているように更新
                switch (eDisplayMode)
                {
                    // ツリーへ切替え時
                    case MILALIAConnectionListDisplayMode.TreeMode:
                        // On the tree tab, a selected connection node is scrolled into view;
                        // station and folder nodes are left where they are. The grid cases below
                        // do nothing.
                        if (null != m_cConnectionTreeView.SelectedNode)
                        {
                            // 選択ノードがアダプタフォルダの場合は、コネクションが選択されていないため
                            // スキップ処理に変更する。
                            if (m_cConnectionTreeView.SelectedNode.Tag is MILALIAConnectionData)
                            {
                                m_cConnectionTreeView.SelectedNode.EnsureVisible();
                            }
                        }
                        break;
                    // グリッドへ切替え時
                    case MILALIAConnectionListDisplayMode.GridMode:
                        break;
                    // PPSグリッドへ切替え時
                    case MILALIAConnectionListDisplayMode.PPSGridMode:
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }


        /// <summary>
        /// TreeViewでマウス押下時のイベント処理
        /// </summary>
        /// <param name="sender">ツリービュー</param>
        /// <param name="e">マウスイベント引数</param>
        private void OnConnectionTreeViewMouseDown(object sender, MouseEventArgs e)
        {
            // When no node is selected, RefreshTreeView picks one from the plain grid: the node of
            // the single selected row, or the root when zero or several rows are selected.
            try
            {
                if (null == m_cConnectionTreeView.SelectedNode)
                {
                    uint uiResult = RefreshTreeView(MILALIAConnectionListDisplayMode.GridMode);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }

                // A right click selects the node under the pointer, which raises AfterSelect and
                // updates the buttons, then shows the tree menu at the cursor. The menu's Opening
                // handler then sets item states for the new selection. Right-clicking empty space
                // selects nothing, and this handler shows no menu.
                if (e.Button == MouseButtons.Right)
                {
                    TreeNode cTreeNode = m_cConnectionTreeView.GetNodeAt(e.X, e.Y);
                    if (null != cTreeNode)
                    {
                        // 選択したノードを選択状態にする
                        m_cConnectionTreeView.SelectedNode = cTreeNode;
                        // 上記処理でメニューの活性、非活性判定を行っている為
                        // 明示的に表示させる。
                        m_TreeContextMenuStrip.Show(Cursor.Position);
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// TREEコンテキストメニューでオープン時のイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnTreeContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The designer wires the strip's Opening event to this CancelEventArgs overload and
            // each item's DropDownOpening to the EventArgs overload below; both run the same
            // logic. e.Cancel is never set, so the menu always opens.
            try
            {
                OnTreeContextMenuOpening(sender, (EventArgs)e);
            }
            catch
            {
            }
            return;
        }
        /// <summary>
        /// Enables the tree menu items from GetConnectionOperateStatus. Only its first four results
        /// are used here, because the RPI items belong to the PPS grid menu.
        /// </summary>
        private void OnTreeContextMenuOpening(object sender, EventArgs e)
        {
            try
            {
                // コネクション編集部の操作可否を取得する
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                bool bEnableAdd = false;
                bool bEnableDelete = false;
                bool bEnableCopy = false;
                bool bEnablePaste = false;
                bool bEnableTORPISelect = false;
                bool bEnableOTRPISelect = false;
                uiResult = GetConnectionOperateStatus(out bEnableAdd, out bEnableDelete, out bEnableCopy, out bEnablePaste, out bEnableTORPISelect, out bEnableOTRPISelect);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // コネクション編集コンテキストメニューの
                // 活性、非活性を更新する
                m_TreeToolStripMenuItemN.Enabled = bEnableAdd;
                m_TreeToolStripMenuItemD.Enabled = bEnableDelete;
                m_TreeToolStripMenuItemC.Enabled = bEnableCopy;
                m_TreeToolStripMenuItemP.Enabled = bEnablePaste;
                //新Configuration機能 
                bool bMenuConfigurationRegist = false;
                bool bMenuConfigurationRemove = false;
                // The Configuration items depend on the selected node. Import is enabled only for
                // a scanner connection of transport class CLASS1 using communication method
                // INSTANCE. Delete is enabled whenever the connection already holds
                // byteConfiguration data. On station and folder nodes both stay disabled. Their
                // visibility is set once, in Load.
                TreeNode cSelecte = m_cConnectionTreeView.SelectedNode;
                if (cSelecte != null)
                {

                    var cConnection = cSelecte.Tag as MILALIAConnectionData;
                    if (cConnection != null)
                    {

                        if (cConnection.eScanListType == ParamDefine.MILALIAScanListType.SCANNER)
                        {
                            if ((ParamDefine.MILALIATransportClassType.CLASS1 == cConnection.byteClass) && (ParamDefine.MILALIACommunicationMethod.INSTANCE == cConnection.byteCommunicationMethod))
                            {
                                bMenuConfigurationRegist = true;
                            }
                        }
                        if (cConnection.byteConfiguration != null)
                        {
                            bMenuConfigurationRemove= true;
                        }

                    }
                }
                m_TreeToolStripMenuItemConfigurationImport.Enabled = bMenuConfigurationRegist;
                m_TreeToolStripMenuItemConfigurationDelete.Enabled = bMenuConfigurationRemove;
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
            return;
        }

        /// <summary>
        /// GRIDコンテキストメニューでオープンのイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnGridContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same forwarding pattern as the tree menu: Opening comes here, DropDownOpening goes
            // to the EventArgs overload, and the menu is never cancelled.
            try
            {
                OnGridContextMenuOpening(sender, (EventArgs)e);
            }
            catch
            {
            }
            return;
        }
        /// <summary>
        /// Only the Delete item depends on state: it is enabled when at least one row is selected.
        /// Copy and Select All are always enabled.
        /// </summary>
        private void OnGridContextMenuOpening(object sender, EventArgs e)
        {
            try
            {
                // コネクション編集部の操作可否を取得する
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                bool bEnableAdd = false;
                bool bEnableDelete = false;
                bool bEnableCopy = false;
                bool bEnablePaste = false;
                bool bEnableTORPISelect = false;
                bool bEnableOTRPISelect = false;
                uiResult = GetConnectionOperateStatus(out bEnableAdd, out bEnableDelete, out bEnableCopy, out bEnablePaste, out bEnableTORPISelect, out bEnableOTRPISelect);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // コネクション編集コンテキストメニューの活性、非活性を更新する
                m_GridToolStripMenuItemD.Enabled = bEnableDelete;
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
            return;
        }

        /// <summary>
        /// PPSGRIDコンテキストメニューでオープンのイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnPPSGridContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same forwarding pattern as the other two menus.
            try
            {
                OnPPSGridContextMenuOpening(sender, (EventArgs)e);
            }
            catch
            {
            }
            return;
        }
        private void OnPPSGridContextMenuOpening(object sender, EventArgs e)
        {
            try
            {
                // コネクション編集部の操作可否を取得する
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                bool bEnableAdd = false;
                bool bEnableDelete = false;
                bool bEnableCopy = false;
                bool bEnablePaste = false;
                bool bEnableTORPISelect = false;
                bool bEnableOTRPISelect = false;
                uiResult = GetConnectionOperateStatus(out bEnableAdd, out bEnableDelete, out bEnableCopy, out bEnablePaste, out bEnableTORPISelect, out bEnableOTRPISelect);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // コネクション編集コンテキストメニューの
                // 活性、非活性を更新する
                m_PPSGridToolStripMenuItemD.Enabled = bEnableDelete;
                // The two RPI items are enabled only when exactly one row is selected and it is a
                // scanner connection of class CLASS1. Delete needs at least one selected row.
                m_PPSGridToolStripMenuItemT.Enabled = bEnableTORPISelect;
                m_PPSGridToolStripMenuItemP.Enabled = bEnableOTRPISelect;
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
            return;
        }

        /// <summary>
        /// GRIDビュー(コピー)でマウスクリック時のイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionDataGridViewCopy(object sender, System.EventArgs e)
        {
            // OnConnectionTextCopy reports its own failures, so only exceptions escaping it are
            // swallowed here, and they show no message.
            try
            {
                // テキストコピー処理
                OnConnectionTextCopy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// PPSGRIDビュー(コピー)でマウスクリック時のイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionPPSDataGridViewCopy(object sender, System.EventArgs e)
        {
            try
            {
                // テキストコピー処理
                OnPPSConnectionTextCopy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// GRIDビュー(すべて選択)でマウスクリック時のイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionDataGridViewSelectAll(object sender, System.EventArgs e)
        {
            // In full-row mode SelectAll selects every row. The resulting SelectionChanged mirrors
            // the selection to the PPS grid and the tree. When the grid holds more than one row,
            // the delay timer later publishes null, because no single row is selected.
            try
            {
                // 全選択
                m_cConnectionDataGridView.SelectAll();
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// PPSGRIDビュー(すべて選択)でマウスクリック時のイベント処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionPPSDataGridViewSelectAll(object sender, System.EventArgs e)
        {
            // Selecting all in the PPS grid is mirrored to the plain grid only while the PPS tab
            // is showing, through OnPPSSelectionChanged.
            try
            {
                // 全選択
                m_cConnectionPPSDataGridView.SelectAll();
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// グリッドコントロールでマウス押下時のイベント
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">データグリッドビューイベント引数</param>
        private void OnCellMouseDownConnectionDataGridView(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Row index -1 is the header row. If the clicked cell is already part of the
                // selection, the selection is kept so menu actions apply to all selected rows.
                // Otherwise it is replaced by the clicked row alone. Focus is taken so the next
                // key presses reach this grid.
                if (e.RowIndex > -1
                && e.Button == MouseButtons.Right)
                {
                    //右クリック時は選択外のセルであれば、その行を選択状態にする
                    if (!m_cConnectionDataGridView.SelectedCells.Contains(m_cConnectionDataGridView[e.ColumnIndex, e.RowIndex]))
                    {
                        m_cConnectionDataGridView.ClearSelection();
                        m_cConnectionDataGridView.CurrentCell = m_cConnectionDataGridView[e.ColumnIndex, e.RowIndex];
                        m_cConnectionDataGridView.Rows[e.RowIndex].Selected = true;
                    }
                    // 連続操作対策
                    m_cConnectionDataGridView.Focus();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// PPSグリッドコントロールでマウス押下時のイベント
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">データグリッドビューイベント引数</param>
        private void OnCellMouseDownConnectionPPSDataGridView(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Same behaviour for the PPS grid: a right click outside the selection selects
                // only the clicked row, and a click inside it keeps the multi-row selection.
                if (e.RowIndex > -1
                && e.Button == MouseButtons.Right)
                {
                    //右クリック時は選択外のセルであれば、その行を選択状態にする
                    if (!m_cConnectionPPSDataGridView.SelectedCells.Contains(m_cConnectionPPSDataGridView[e.ColumnIndex, e.RowIndex]))
                    {
                        m_cConnectionPPSDataGridView.ClearSelection();
                        m_cConnectionPPSDataGridView.CurrentCell = m_cConnectionPPSDataGridView[e.ColumnIndex, e.RowIndex];
                        m_cConnectionPPSDataGridView.Rows[e.RowIndex].Selected = true;
                    }
                    // 連続操作対策
                    m_cConnectionPPSDataGridView.Focus();

                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// データグリッドでキーダウン時のイベント
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">データグリッドビューイベント引数</param>
        private void OnKeyDownConnectionDataGridView(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData must match exactly, so Ctrl+Shift+C or Alt+Delete fall to default and do
                // nothing. Delete goes straight to DeleteConnection, which still asks the user to
                // confirm.
                switch (e.KeyData)
                {
                    // [Ctrl] + [A]
                    case Keys.A | Keys.Control:
                        m_cConnectionDataGridView.SelectAll();
                        break;

                    // [Ctrl] + [C]
                    case Keys.C | Keys.Control:
                        OnConnectionTextCopy();
                        break;

                    // [Del]
                    case Keys.Delete:
                        DeleteConnection();
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// GRIDビューで行が追加された際の更新情報
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">データグリッドビューイベント引数</param>
        private void OnRowsAddedDownConnectionDataGridView(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Each added row gets the grid menu, so right-clicking a row opens it while clicks on
            // empty grid area do not. Only the row at e.RowIndex is set. That covers every row
            // because rows are added one at a time, including rows re-inserted by
            // UpdateConnectionRow.
            try
            {
                //コンテキストメニューを行に登録する
                m_cConnectionDataGridView.Rows[e.RowIndex].ContextMenuStrip = m_GridContextMenuStrip;
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// データグリッドビューの現在セルが変更されたときに、表示位置を合わせる
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">イベント引数</param>
        private void OnCurrentCellChangedConnectionDataGridView(object sender, System.EventArgs e)
        {
            try
            {
                // Scrolls so the current row becomes the first displayed row whenever the current
                // cell is visible in principle but not on screen, for example after renumbering
                // moved a row far down. Exceptions during scrolling are ignored.
                if (null != m_cConnectionDataGridView.CurrentCell)
                {
                    // 現在のセルの座標が表示外だったら
                    if (true == m_cConnectionDataGridView.CurrentCell.Visible
                    && false == m_cConnectionDataGridView.CurrentCell.Displayed)
                    {
                        m_cConnectionDataGridView.FirstDisplayedScrollingRowIndex = m_cConnectionDataGridView.CurrentCell.RowIndex;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickAddConnection(object sender, System.EventArgs e)
        {
            // Shared by the Add button and the tree menu's add item. AddConnection shows its own
            // messages, and anything escaping it is swallowed here.
            try
            {
                AddConnection();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 削除ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickDeleteConnection(object sender, System.EventArgs e)
        {
            // Shared by the Delete button and the delete items of all three context menus.
            // DeleteConnection decides what to delete from the tab that is showing.
            try
            {
                DeleteConnection();
            }
            catch
            {
            }
        }

        /// <summary>
        /// コピーボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickCopyConnection(object sender, System.EventArgs e)
        {
            // Copy and paste act only on the tree selection; the grids offer text copy only, not
            // connection copy.
            try
            {
                CopyConnection();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 貼り付けボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickPasteConnection(object sender, System.EventArgs e)
        {
            try
            {
                PasteConnection();
            }
            catch
            {
            }
        }

        /// <summary>
        /// T to O RPI選択処理
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionDataTORPIView(object sender, System.EventArgs e)
        {
            try
            {
                // Asks the detail pane, through ChangeSelectDetailCell, to select the row for
                // PT_034_TO_RPI in its value column. With no subscriber the call fails and the
                // general error message is shown.
                if (SOLNORIAReturnCode.SUCCESS != ChangeSelectedDetail(MILALIAConnectionEnableParamSettings.ParamType.PT_034_TO_RPI
                                                                , MILALIAConnectionDetailColumn.VALUE_INDEX))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// O to T RPI選択処理
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConnectionDataOTRPIView(object sender, System.EventArgs e)
        {
            try
            {
                // Same as the T-to-O item, but selects the PT_046_OT_RPI row in the detail pane.
                if (SOLNORIAReturnCode.SUCCESS != ChangeSelectedDetail(MILALIAConnectionEnableParamSettings.ParamType.PT_046_OT_RPI
                                                                , MILALIAConnectionDetailColumn.VALUE_INDEX))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// タイムスイッチイベント
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnItemTick(Object sender, EventArgs e)
        {
            // Fires one interval (500 ms, set in InitializeComponent) after the last restart and
            // stops itself, so a burst of selection changes produces a single ChangeSelectItem.
            // The plain grid is checked first; because selections are mirrored, it normally agrees
            // with the PPS grid. Zero or several selected rows publish null.
            try
            {
                // タイマを停止
                m_cConnectionListDelayTimer.Stop();

                // コネクション詳細情報の表示
                //GRIDビューの場合
                if ((null != m_cConnectionDataGridView.CurrentRow)
                    && (1 == m_cConnectionDataGridView.SelectedRows.Count))
                { 
                    // CurrentRow supplies the row index, so the published connection is the
                    // current row's, even if SelectedRows holds a different single row.
                    int iSelectedRow = m_cConnectionDataGridView.CurrentRow.Index;
                    MILALIAConnectionData cConnectionData = m_cConnectionDataGridView.Rows[iSelectedRow].Tag as MILALIAConnectionData;
                    if (null != cConnectionData)
                    {
                        PublishChangeSelectItem(cConnectionData);
                    }
                    else
                    {
                        PublishChangeSelectItem(null);
                    }
                }
                //PPSGRIDビューの場合
                else if((null != m_cConnectionPPSDataGridView.CurrentRow)
                    && (1 == m_cConnectionPPSDataGridView.SelectedRows.Count))
                {
                    // Reached only when the plain grid has no single-row selection, for example
                    // when it is empty.
                    int iSelectedRow = m_cConnectionPPSDataGridView.CurrentRow.Index;
                    MILALIAConnectionData cConnectionData = m_cConnectionPPSDataGridView.Rows[iSelectedRow].Tag as MILALIAConnectionData;
                    if (null != cConnectionData)
                    {
                        PublishChangeSelectItem(cConnectionData);
                    }
                    else
                    {
                        PublishChangeSelectItem(null);
                    }
                }
                // 単一選択がない場合
                else
                {
                    // null tells subscribers that no single connection is selected.
                    PublishChangeSelectItem(null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// コネクションリストの選択行が変更されたときのイベント処理
        /// </summary>
        /// <param name="sender">データグリッドビューや、ツリービュー</param>
        /// <param name="e">引数</param>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Handles selection changes in the plain grid and is also called directly by
            // RefreshGridView. Restarting the timer debounces ChangeSelectItem. The tree is
            // updated unless the tree tab is showing, and the PPS grid unless the PPS tab is
            // showing. On the grid tab a click therefore updates both; on the PPS tab only the
            // tree is updated.
            try
            {
                // 選択変更タイマのリセット
                if (false == bIsProhibitTimerStopFlg)
                {
                    m_cConnectionListDelayTimer.Stop();
                    m_cConnectionListDelayTimer.Start();
                }
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // RefreshTreeView unhooks AfterSelect while it sets the tree selection, so this
                // does not bounce back into RefreshGridView.
                if (MILALIAConnectionListDisplayMode.TreeMode != eDisplayMode)
                {
                    // ツリーの表示選択、コネクション一覧変更処理
                    uiResult = RefreshTreeView(MILALIAConnectionListDisplayMode.GridMode);

                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                }

                // On the PPS tab the PPS grid is where the change started, so copying back into it
                // is skipped. This is also what ends the chain started by OnPPSSelectionChanged.
                if (MILALIAConnectionListDisplayMode.PPSGridMode != eDisplayMode)
                {
                    // PPSグリッドの表示選択、コネクション一覧変更処理
                    uiResult = RefreshPPSGridView(MILALIAConnectionListDisplayMode.GridMode);

                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                }

                // ツールバーの活性、非活性を更新する
                uiResult = UpdateButtonStatus();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// PPSグリッド/コネクションリストの選択行が変更されたときのイベント処理
        /// </summary>
        /// <param name="sender">データグリッドビューや、ツリービュー</param>
        /// <param name="e">引数</param>
        private void OnPPSSelectionChanged(object sender, EventArgs e)
        {
            // A PPS selection change flows back into the plain grid only on the PPS tab.
            // RefreshGridView then calls OnSelectionChanged, which carries it on to the tree. On
            // the other tabs the PPS grid only follows, so only the buttons are updated.
            try
            {
                // 選択変更タイマのリセット
                if (false == bIsProhibitTimerStopFlg)
                {
                    m_cConnectionListDelayTimer.Stop();
                    m_cConnectionListDelayTimer.Start();
                }

                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // RefreshPPSGridView calls this method directly. On the grid tab this condition is
                // false, which keeps grid-to-PPS mirroring from echoing back into the grid.
                if (MILALIAConnectionListDisplayMode.PPSGridMode == eDisplayMode)
                {
                    // グリッドの表示選択、コネクション一覧変更処理
                    uiResult = RefreshGridView(MILALIAConnectionListDisplayMode.PPSGridMode);

                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }

                // ツールバーの活性、非活性を更新する
                uiResult = UpdateButtonStatus();
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// ツリービュー操作時のイベント処理
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">キーダウンイベント</param>
        private void OnKeyDownConnectionTreeView(object sender, KeyEventArgs e)
        {
            // Unlike the grid key handlers, each tree shortcut checks the same enablement as the
            // menu, so Ctrl+V on the host station node or Delete on a folder does nothing. The
            // status is read first, on every key press.
            try
            {

                // コネクション編集部の操作可否を取得する
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                bool bEnableAdd = false;
                bool bEnableDelete = false;
                bool bEnableCopy = false;
                bool bEnablePaste = false;
                bool bEnableTORPISelect = false;
                bool bEnableOTRPISelect = false;
                uiResult = GetConnectionOperateStatus(out bEnableAdd, out bEnableDelete, out bEnableCopy, out bEnablePaste, out bEnableTORPISelect, out bEnableOTRPISelect);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                switch (e.KeyData)
                {
                    // [Ctrl] + [C]
                    case Keys.C | Keys.Control:
                        // The key press is suppressed only when the copy actually ran, so a
                        // disabled Ctrl+C still passes through.
                        if (bEnableCopy == true)
                        {
                            CopyConnection();
                            // ビープ音が鳴らないように無効にする
                            e.SuppressKeyPress = true;
                        }
                        break;

                    // [Ctrl] + [V]
                    case Keys.V | Keys.Control:
                        if (bEnablePaste == true)
                        {
                            PasteConnection();
                            // ビープ音が鳴らないように無効にする
                            e.SuppressKeyPress = true;
                        }
                        break;

                    // [Del]
                    case Keys.Delete:
                        // Delete is not suppressed; DeleteConnection asks for confirmation before
                        // removing anything.
                        if (bEnableDelete == true)
                        {
                            DeleteConnection();
                        }
                        break;

                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// PPSグリッドビューの現在セル変更時のイベント処理
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnCurrentCellChangedConnectionPPSDataGridView(object sender, System.EventArgs e)
        {
            // Same scroll-into-view rule as the plain grid, applied to the PPS grid.
            try
            {
                if (null != m_cConnectionPPSDataGridView.CurrentCell)
                {
                    // 現在のセルの座標が表示外だったら
                    if (true == m_cConnectionPPSDataGridView.CurrentCell.Visible
                    && false == m_cConnectionPPSDataGridView.CurrentCell.Displayed)
                    {
                        m_cConnectionPPSDataGridView.FirstDisplayedScrollingRowIndex = m_cConnectionPPSDataGridView.CurrentCell.RowIndex;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// PPSGRIDビューで行が追加された際の更新情報
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">データグリッドビューイベント引数</param>
        private void OnRowsAddedDownConnectionPPSDataGridView(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Attaches the PPS grid menu to each added row, as
            // OnRowsAddedDownConnectionDataGridView does for the plain grid.
            try
            {
                //コンテキストメニューを行に登録する
                m_cConnectionPPSDataGridView.Rows[e.RowIndex].ContextMenuStrip = m_PPSGridContextMenuStrip;
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// PPSグリッドでキーダウン時のイベント
        /// </summary>
        /// <param name="sender">データグリッドビュー</param>
        /// <param name="e">キーイベント引数</param>
        private void OnKeyDownConnectionPPSDataGridView(object sender, KeyEventArgs e)
        {
            try
            {

                // Same exact KeyData matching as the plain grid; Ctrl+C copies the PPS columns
                // through OnPPSConnectionTextCopy.
                switch (e.KeyData)
                {
                    // [Ctrl] + [A]
                    case Keys.A | Keys.Control:
                        m_cConnectionPPSDataGridView.SelectAll();
                        break;

                    // [Ctrl] + [C]
                    case Keys.C | Keys.Control:
                        OnPPSConnectionTextCopy();
                        break;

                    // [Del]
                    case Keys.Delete:
                        DeleteConnection();
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 削除ボタン(Configuration)
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConfigurationDelete(object sender, System.EventArgs e)
        {
            // The user must answer Yes before anything happens. The menu item is enabled only for
            // a connection holding configuration data (see OnTreeContextMenuOpening). With no
            // selected node, the Tag access throws and the catch shows the general message.
            try
            {

                DialogResult cResult = MILALIAMessageViewer.Show(m_cCoreCtrl, this,MILALIAMessageID.MSGID_00060012);
                if (DialogResult.Yes != cResult)
                {
                    return;
                }

                MILALIAConnectionData cSelecteConnection;

                cSelecteConnection = m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData;

                if(null == cSelecteConnection)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Only the data controller is changed here; the views are not rebuilt.
                uint uiResult = m_cConnectionListDataCtrl.DeleteConfigration(cSelecteConnection);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }

            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 追加ボタン(Configuration)
        /// </summary>
        /// <param name="sender">Windowsフォーム</param>
        /// <param name="e">イベント引数</param>
        private void OnClickConfigurationImport(object sender, System.EventArgs e)
        {
            // Imports a configuration file for the selected tree connection. It checks the node,
            // lets the user pick a file, reads the whole file, checks its consistency, then
            // registers the bytes on the connection.
            try
            {
                //選択ノードの確認
                MILALIAConnectionData cSelecteConnection;

                cSelecteConnection = m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData;

                if (null == cSelecteConnection)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }


                using (OpenFileDialog cOpenDialog = new OpenFileDialog())
                {

                    // The dialog is owned by the parent form; cancelling returns silently.
                    if (DialogResult.OK != cOpenDialog.ShowDialog(this.ParentForm))
                    {
                        return;
                    }


                    byte[] byteData = null;
                    using (Stream cReadStream = cOpenDialog.OpenFile())
                    {
                       
                        // The buffer is sized from the stream's Length and filled with a single
                        // Read call.
                        byteData = new byte[cReadStream.Length];
                        cReadStream.Read(byteData, 0, byteData.Length);
                    }
                    bool bConfigurationResult = false;
                    // Two outcomes are kept apart. A failing check call shows the general error,
                    // while a check that succeeds but finds the data inconsistent shows
                    // MSGID_00060013. Nothing is registered in either case.
                    if (SOLNORIAReturnCode.SUCCESS != MILALIAConnectionListDataCtrl.IsConsistencyConfiguration(byteData,out bConfigurationResult))
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    if (false == bConfigurationResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060013);
                        return;
                    }

                    // A failed registration only shows the general message; the file bytes are not
                    // kept anywhere else.
                    uint uiResult = m_cConnectionListDataCtrl.RegistConfigration(cSelecteConnection,byteData);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    }
                }

            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, Mileria.SOLNORIA.Common.SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// PPS説明部のキーダウンイベント(Returnをビープ音ならなくするため)
        /// </summary>
        /// <param name="sender">テキストボックス</param>
        /// <param name="e">キーイベント</param>
        private void OnKeyDownPPSDescriptionRichTextBox(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a bare Return is suppressed; other keys, including selection and copy keys,
                // still reach the read-only box.
                if (Keys.Return == e.KeyData)
                {
                    //改行でビープ音が鳴るので対策
                    e.SuppressKeyPress = true;
                }
            }
            catch
            {
            }
        }
        #endregion //イベント処理

        #region 内部メソッド
        /// <summary>
        /// 選択情報からコネクションリスト情報を作成
        /// </summary>
        /// <param name="cStation">選択情報</param>
        /// <param name="eScanListType">スキャンリスト種別</param>
        /// <param name="cConnectionItemList">作成コネクションリスト情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗(引数エラー)時：SOLNORIAReturnCode.INVALID_ARGS　
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private uint GetConnectionItemList(IMNCEIPStationAdapterForConnectionSetting cStation
                                           , ParamDefine.MILALIAScanListType eScanListType
                                           , out List<MILALIAConnectionItem> cConnectionItemList)
        {
            // 初期化
            cConnectionItemList = null;

            // Builds the candidates offered in the add dialog for one scan list type. Adapter
            // yields two items (instance and tag) and Tag yields one item. Scanner yields one
            // Class1 item per usable EDS connection entry, followed by Class3 items. On any
            // failure the out list stays null.
            try
            {

                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                MILALIAConnectionItem cInsertItem = null;

                //引数チェック
                if ((ParamDefine.MILALIAScanListType.SCANNER == eScanListType) && (null == cStation))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                List<MILALIAConnectionItem> cRetConnectionItemList = new List<MILALIAConnectionItem>();

                // アダプタの場合
                if (ParamDefine.MILALIAScanListType.ADAPTER == eScanListType)
                {
                    //インスタンス指定
                    cInsertItem = null;
                    // Adapter candidates are built without an EDS entry, so their entry number is
                    // 0.
                    uiResult = CreateConnectionItem(cStation,
                                                    ParamDefine.MILALIAScanListType.ADAPTER,
                                                    MILALIAConnectionEnableParamSettings.AdapterInstance,
                                                    null,
                                                    out cInsertItem);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // コネクションリストの要素を追加
                    cRetConnectionItemList.Add(cInsertItem);

                    //タグ指定
                    cInsertItem = null;
                    uiResult = CreateConnectionItem(cStation,
                                                    ParamDefine.MILALIAScanListType.ADAPTER,
                                                    MILALIAConnectionEnableParamSettings.AdapterTag,
                                                    null,
                                                    out cInsertItem);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // コネクションリストの要素を追加
                    cRetConnectionItemList.Add(cInsertItem);

                }
                // タグの場合
                else if (ParamDefine.MILALIAScanListType.TAG == eScanListType)
                {
                    cInsertItem = null;
                    uiResult = CreateConnectionItem(cStation,
                                                    ParamDefine.MILALIAScanListType.TAG,
                                                    MILALIAConnectionEnableParamSettings.Tag,
                                                    null,
                                                    out cInsertItem);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // コネクションリストの要素を追加
                    cRetConnectionItemList.Add(cInsertItem);
                }
                // スキャナの場合
                else if (ParamDefine.MILALIAScanListType.SCANNER == eScanListType)
                {
                    // 機器カタログ情報の設定の確認
                    if ((null == cStation.cUnitCatalogData)
                        || (null == cStation.cUnitCatalogData.DeviceInfo))
                    {
                        // Scanner candidates come from the station's EDS data, so a station
                        // without catalog data or device info cannot offer any.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // EDSファイル情報パーサーの取得
                    DeviceInfo cStationDevInfo = cStation.cUnitCatalogData.DeviceInfo;
                    EDSFileParser cEDSFileParser = null;

                    // PARSE_ERROR is passed through unchanged so AddConnection can show the
                    // message that names the device. Every other failure becomes SYSTEM_ERROR.
                    uiResult = m_cUnitCatalogDataCtrl.GetEDSFileParser(cStationDevInfo, out cEDSFileParser);
                    if (SOLNORIAReturnCode.PARSE_ERROR == uiResult)
                    {
                        return SOLNORIAReturnCode.PARSE_ERROR;
                    }
                    else if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // コネクションマネージャセクションの確認
                    List<ConnectionEntry> cConnectionEntryList = new List<ConnectionEntry>();
                    // With no connection manager section, or an empty list, no Class1 candidates
                    // are offered, but the Class3 candidates below still are.
                    if ((null != cEDSFileParser.ConnectionManagerSection)
                         && (0 < cEDSFileParser.ConnectionManagerSection.ConnectionList.Count))
                    {
                        // コネクションマネージャセクション配下のリストを取得
                        cConnectionEntryList.AddRange(cEDSFileParser.ConnectionManagerSection.ConnectionList);
                        // Entry番号順にソートする。
                        cConnectionEntryList.Sort(delegate(ConnectionEntry a, ConnectionEntry b)
                        {
                            // Sorts ascending by entry number: for entries 5 and 2 the result is
                            // 3, which is positive, so entry 2 is placed first.
                            return a.EntryNumber - b.EntryNumber;
                        });
                    }


                    // ExclusiveOwnerの存在確認
                    bool bExclusiveOwnerDuplicate = ((MILALIACoreCtrl)m_cCoreCtrl).bExclusiveOwnerDuplicate;
                    bool bIsExclusiveOwner = false;

                    if (false == bExclusiveOwnerDuplicate)
                    {
                        // Asks the controller copy whether this station already has an Exclusive
                        // Owner connection.
                        uiResult = m_cConnectionListDataCtrl.ContainsExclusiveOwnerFromCopy(cStation, out bIsExclusiveOwner);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }


                    // コネクションマネージャセクション配下の登録数分ループ
                    MILALIAConnectionEnableParamSettings.MILALIASettingBase cColumnParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    for (int iCounter = 0; iCounter < cConnectionEntryList.Count; iCounter++)
                    {
                        // An entry is left out only when all three hold: duplicates are not
                        // allowed, the station already has an Exclusive Owner connection, and this
                        // entry is itself Exclusive Owner. For example, with one Exclusive Owner
                        // already present, entry 1 (Exclusive Owner) and entry 2 (another
                        // application type) yield only entry 2.
                        if ((bExclusiveOwnerDuplicate)
                            || (false == bIsExclusiveOwner)
                            || (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER != cConnectionEntryList[iCounter].TriggerAndTransport.applicationType))
                        {
                            cColumnParamSetting = MILALIAConnectionEnableParamSettings.Empty;

                            // An entry whose path is an ANSI symbol gets the tag parameter
                            // setting; any other path gets the instance setting.
                            if (cConnectionEntryList[iCounter].Path.IsSymbolAnsi)
                            {
                                cColumnParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass1Tag;
                            }
                            else
                            {
                                cColumnParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass1Instance;
                            }
                            // スキャンリスト情報を作成
                            cInsertItem = null;
                            uiResult = CreateConnectionItem(cStation,
                                                            ParamDefine.MILALIAScanListType.SCANNER,
                                                            cColumnParamSetting,
                                                            cConnectionEntryList[iCounter],
                                                            out cInsertItem);
                            if (SOLNORIAReturnCode.SUCCESS != uiResult)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            // コネクションリストの要素を追加
                            cRetConnectionItemList.Add(cInsertItem);

                        }
                    }
                    // その他
                    cColumnParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    // Only a station that is not a module gets the Class3 message candidate.
                    if (false == cStation.bIsModule)
                    {
                        // EDS Config使わないやつ
                        cInsertItem = null;
                        uiResult = CreateConnectionItem(cStation,
                                                        ParamDefine.MILALIAScanListType.SCANNER,
                                                        MILALIAConnectionEnableParamSettings.ScannerClass3Message,
                                                        null,
                                                        out cInsertItem);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // コネクションリストの要素を追加
                        cRetConnectionItemList.Add(cInsertItem);
                    }

                    // Every scanner station gets a Class3 tag candidate; modules use the
                    // ScannerClass3TagWithModule setting instead of ScannerClass3Tag.
                    cColumnParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    //モジュールじゃない場合はEDS Config使わないやつ
                    //モジュールの場合はEDS Configありで
                    if (cStation.bIsModule)
                    {
                        cColumnParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass3TagWithModule;
                    }
                    else
                    {
                        cColumnParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass3Tag;
                    }
                    cInsertItem = null;
                    uiResult = CreateConnectionItem(cStation,
                                                    ParamDefine.MILALIAScanListType.SCANNER,
                                                    cColumnParamSetting,
                                                    null,
                                                    out cInsertItem);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // コネクションリストの要素を追加
                    cRetConnectionItemList.Add(cInsertItem);


                }
                else
                {
                    // Any scan list type other than the three known ones yields no list.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 設定したコネクションリスト情報を格納
                cConnectionItemList = cRetConnectionItemList;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// コネクションリスト情報の作成
        /// </summary>
        /// <param name="cStation">選択情報</param>
        /// <param name="eScanListType">スキャンリスト種別</param>
        /// <param name="cEnableParamSetting">カラム情報</param>
        /// <param name="cConnectionEntry">コネクションエントリ</param>
        /// <param name="cConnectionitem">作成したコネクションリスト情報</param>
        /// <returns>成功時MNCReturnCode.SUCCESS 失敗(システムエラー)時MNCReturnCode.SYSTEM_ERROR</returns>
        private uint CreateConnectionItem(IMNCEIPStationAdapterForConnectionSetting cStation
                                          , ParamDefine.MILALIAScanListType eScanListType
                                          , MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting
                                          , ConnectionEntry cConnectionEntry
                                          , out MILALIAConnectionItem cConnectionitem)
        {
            // Cleared first so the out value is null on every failure path.
            cConnectionitem = null;

            try
            {
                // cConnectionEntry may be null; only the station and the parameter setting are
                // required.
                if ((null == cStation)
                    || (null == cEnableParamSetting))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // コネクション名の取得
                string stConnectionName = string.Empty;

                // The display name comes from the static GetConnectionName, built from the
                // parameter setting and, when one is given, the EDS entry.
                uiResult = MILALIAConnectionListDataCtrl.GetConnectionName(cEnableParamSetting, cConnectionEntry, out stConnectionName);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 0 stands for no EDS entry. AddConnection treats any nonzero iConnectionEntryNo
                // as a predefined EDS entry and looks it up again for checking.
                int iConnectionEntryNo = 0;
                if (null != cConnectionEntry)
                {
                    iConnectionEntryNo = cConnectionEntry.EntryNumber;
                }

                cConnectionitem = new MILALIAConnectionItem(eScanListType, cStation, iConnectionEntryNo, cEnableParamSetting, stConnectionName);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;

        }

        /// <summary>
        /// ツリーノードを作成
        /// </summary>
        /// <param name="cStationList">局・アダプタListオブジェクト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗(引数エラー)時：SOLNORIAReturnCode.INVALID_ARGS　
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint CreateTreeNodes(List<IMNCEIPStationAdapterForConnectionSetting> cStationList)
        {
            // Builds the whole tree in one pass over the station list, using a single host node
            // object. The master station fills that node and adds the three folders, each ordinary
            // unit is appended under the Scanner folder, and each module goes under the last unit
            // added. The list must therefore put the master station first and each module after
            // its unit; otherwise the folder index or LastNode access throws and the catch returns
            // SYSTEM_ERROR.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // 負荷対策
                m_cConnectionTreeView.BeginUpdate();

                // 引数チェック
                if (null == cStationList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 表示用ノード
                TreeNode cStationNode = new TreeNode();

                // スキャナ局ノードの作成
                foreach (IMNCEIPStationAdapterForConnectionSetting cStation in cStationList)
                {
                    // The icon index is looked up per station before its type is checked, and is
                    // used for whichever node is built.
                    int iImageIndex = m_cImageListManager.GetIndex(cStation);
                    // ホスト局
                    if (cStation.bIsMasterStation)
                    {
                        // The host node's Tag is the station object itself, which Load's
                        // SelectTreeItem compares with m_cCurrentStation.
                        cStationNode.Text = Properties.Resources.CONNECTION_TREEITEM_HOSTSTATION;
                        cStationNode.ToolTipText = cStationNode.Text;   // ツールチップ
                        cStationNode.Tag = cStation;    // 基本情報格納エリア
                        cStationNode.ImageIndex = iImageIndex;
                        cStationNode.SelectedImageIndex = iImageIndex;

                        //コネクション配下のアダプタ 
                        TreeNode cAdapterNode = new TreeNode();
                        cAdapterNode.Text = Properties.Resources.CONNECTION_TREEITEM_ADAPTER;
                        cAdapterNode.ToolTipText = cAdapterNode.Text;   // ツールチップ
                        // Folder Tags are ConnectionTreeNodeType values. GetAddTargetNode,
                        // GetConnectionOperateStatus, PasteConnection and CheckPasteConnection
                        // tell folders apart by these values.
                        cAdapterNode.Tag = ParamDefine.ConnectionTreeNodeType.ADAPTER;
                        cAdapterNode.ImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_ADAPTER;
                        cAdapterNode.SelectedImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_ADAPTER;

                        /*連続操作対策  注：ADAPTER_TREENODE_ELEM = 0 */
                        cStationNode.Nodes.Add(cAdapterNode);

                        //コネクション配下のタグ             
                        TreeNode cTagNode = new TreeNode();
                        cTagNode.Text = Properties.Resources.CONNECTION_TREEITEM_TAG;
                        cTagNode.ToolTipText = cTagNode.Text;   // ツールチップ
                        cTagNode.Tag = ParamDefine.ConnectionTreeNodeType.TAG;
                        cTagNode.ImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_TAG;
                        cTagNode.SelectedImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_TAG;

                        /*連続操作対策  注：TAG_TREENODE_ELEM = 1 */
                        cStationNode.Nodes.Add(cTagNode);

                        //コネクション配下のスキャナ            
                        TreeNode cScannerNode = new TreeNode();
                        cScannerNode.Text = Properties.Resources.CONNECTION_TREEITEM_SCANNER;
                        cScannerNode.ToolTipText = cScannerNode.Text;   // ツールチップ
                        cScannerNode.Tag = ParamDefine.ConnectionTreeNodeType.SCANNER;
                        cScannerNode.ImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_SCANNER;
                        cScannerNode.SelectedImageIndex = MILALIAConnectionListViewImageListManager.INDEX_SCANLIST_SCANNER;

                        /*連続操作対策  注：SCANNER_TREENODE_ELEM = 2 */
                        cStationNode.Nodes.Add(cScannerNode);

                        // ツリーに追加する。
                        m_cConnectionTreeView.Nodes.Add(cStationNode);
                    }

                    // スキャナー上に出す場合 (タイプモジュール)
                    else if (cStation.bIsModule)
                    {

                        // This cast requires a module's cStationData to be
                        // MILALIAModuleLocalStationData. A module without device info is skipped in
                        // the tree together with its connections, since the continue also bypasses
                        // CreateConnectionTreeNodes.
                        if (null == ((MILALIAModuleLocalStationData)cStation.cStationData).cUnitCatalogData.DeviceInfo)
                        {
                            continue;
                        }

                        // 直前のユニットの直下に追加
                        TreeNode cModuleNode = new TreeNode();
                        // アダプタ番号　スロット番号
                        cModuleNode.Text = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_TREEITEM_MODULE, cStation.strUnitName, cStation.strSlot);
                        // A module node is labelled with its unit name and slot; a unit node uses
                        // its IP address instead.
                        cModuleNode.ToolTipText = cModuleNode.Text;   // ツールチップ
                        cModuleNode.Tag = cStation;    // 基本情報格納エリア
                        cModuleNode.ImageIndex = iImageIndex;
                        cModuleNode.SelectedImageIndex = iImageIndex;

                        /* SCANNER_TREENODE_ELEM = 2の開始時は "Scanner" */
                        cStationNode.Nodes[SCANNER_TREENODE_ELEM].LastNode.Nodes.Add(cModuleNode);
                    }
                    else
                    {
                        // Ordinary units are added directly under the Scanner folder, so the most
                        // recent unit is always that folder's LastNode. The module branch and
                        // CreateConnectionTreeNodes rely on this.
                        TreeNode cUnitNode = new TreeNode();
                        // アダプタ番号　IPアドレス
                        cUnitNode.Text = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_TREEITEM_UNIT, cStation.strUnitName, cStation.cIPAddress.ToString());
                        cUnitNode.ToolTipText = cUnitNode.Text;   // ツールチップ
                        cUnitNode.Tag = cStation;   // 基本情報格納エリア
                        cUnitNode.ImageIndex = iImageIndex;
                        cUnitNode.SelectedImageIndex = iImageIndex;

                        // 既存のスキャナ局の直下に追加
                        /* SCANNER_TREENODE_ELEM = 2の開始時は "Scanner" */
                        cStationNode.Nodes[SCANNER_TREENODE_ELEM].Nodes.Add(cUnitNode);
                    }

                    //コネクションの作成
                    uiResult = CreateConnectionTreeNodes(cStation, ref cStationNode);
                    // Connections are attached right after their station node is added, while that
                    // node is still the last one in its parent.
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策 終了
                m_cConnectionTreeView.EndUpdate();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 対象局のコネクションを作成する
        /// </summary>
        /// <param name="cStation">対象局情報</param>
        /// <param name="cTreeNode">ツリーノード</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗(引数エラー)時：SOLNORIAReturnCode.INVALID_ARGS　
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint CreateConnectionTreeNodes(IMNCEIPStationAdapterForConnectionSetting cStation, ref TreeNode cTreeNode)
        {
            // Places each connection of one station. The master station's connections go under the
            // Adapter or Tag folder by scan list type. Other stations' connections must be of
            // Scanner type and go under the last unit, or under the last module of the last unit.
            // Any other combination returns SYSTEM_ERROR and stops the build. Within a folder,
            // order follows the controller's list.
            try
            {
                // 初期化
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // 引数チェック
                if (null == cTreeNode)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                List<MILALIAConnectionData> cConnectionList = new List<MILALIAConnectionData>();
                // Reads the station's connections from the controller's copy.
                uiResult = m_cConnectionListDataCtrl.GetConnectionListFromCopy(cStation, out cConnectionList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 表示用ノード
                foreach (MILALIAConnectionData stConnectionData in cConnectionList)
                {
                    // コネクション情報構築
                    TreeNode cConnectionNode = new TreeNode();
                    // CONNECTION_NO_FORMAT "D3" pads to at least three digits: connection 7 shows
                    // as 007, and 1234 stays 1234.
                    cConnectionNode.Text = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_TREEITEM_CONNECTION, stConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture), stConnectionData.strComment);
                    cConnectionNode.ToolTipText = cConnectionNode.Text;
                    cConnectionNode.Tag = stConnectionData;
                    int iImageIndex = m_cImageListManager.GetIndex(stConnectionData);
                    cConnectionNode.ImageIndex = iImageIndex;
                    cConnectionNode.SelectedImageIndex = iImageIndex;

                    // スキャンリスト種別による振り分け
                    if (cStation.bIsMasterStation)
                    {
                        switch (stConnectionData.eScanListType)
                        {
                            case ParamDefine.MILALIAScanListType.ADAPTER:
                                cTreeNode.Nodes[ADAPTER_TREENODE_ELEM].Nodes.Add(cConnectionNode);
                                break;
                            case ParamDefine.MILALIAScanListType.TAG:
                                cTreeNode.Nodes[TAG_TREENODE_ELEM].Nodes.Add(cConnectionNode);
                                break;
                            default:
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    else
                    {
                        if (ParamDefine.MILALIAScanListType.SCANNER == stConnectionData.eScanListType)
                        {
                            if (cStation.bIsModule)
                            {
                                // For a module, the last unit's last child is the module node that
                                // CreateTreeNodes has just added.
                                cTreeNode.Nodes[SCANNER_TREENODE_ELEM].LastNode.LastNode.Nodes.Add(cConnectionNode);
                            }
                            else
                            {
                                cTreeNode.Nodes[SCANNER_TREENODE_ELEM].LastNode.Nodes.Add(cConnectionNode);
                            }
                        }
                        else
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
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

        /// <summary>
        /// グリッドリストの行を作成
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000: DisposeObjectsBeforeLosingScope")]
        private uint CreateGridRows()
        {
            // Rebuilds the grid from scratch, one row per connection in list order, each row
            // tagged with its connection. Cell 4 (module) is filled only for connections owned by
            // a module, whose cell 3 then holds the base unit name; for other connections cell 3
            // holds the unit name. A failure partway through leaves the rows already added.
            try
            {
                // 初期化
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // グリッドの行を初期化
                m_cConnectionDataGridView.Rows.Clear();

                // コネクション情報を取得する
                List<MILALIAConnectionData> cConnectionList = new List<MILALIAConnectionData>();
                uiResult = m_cConnectionListDataCtrl.GetConnectionAllListFromCopy(out cConnectionList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // グリッドの行を作成
                foreach (MILALIAConnectionData stConnectionData in cConnectionList)
                {
                    // 行作成
                    DataGridViewRow cRow = new DataGridViewRow();
                    // CreateCells takes the cell types from the grid's columns, so the row has one
                    // cell per column created by AddColumnRange.
                    cRow.CreateCells(m_cConnectionDataGridView);

                    // [No.]列
                    cRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                    // [スキャンリスト種別]列
                    string strScanListType;
                    // An unknown scan list type aborts the whole build.
                    uiResult = GetScanListTypeName(stConnectionData.eScanListType, out strScanListType);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    cRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, strScanListType);

                    // [コネクション名]列
                    cRow.Cells[2].Value = stConnectionData.strComment;

                    // [基本機器]列
                    if (stConnectionData.cOwnerStation.bIsModule)
                    {
                        cRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.cOwnerStation.strBasicUnitName);
                        // [モジュール]列
                        cRow.Cells[4].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.cOwnerStation.strUnitName);
                    }
                    else
                    {
                        // [ユニット名]列
                        cRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.cOwnerStation.strUnitName);
                    }

                    // [IPアドレス]列
                    cRow.Cells[5].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.cOwnerStation.cIPAddress.ToString());

                    // [スロット]列
                    cRow.Cells[6].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, stConnectionData.cOwnerStation.strSlot);

                    // Tagの設定
                    cRow.Tag = stConnectionData;

                    // グリッドに行追加
                    m_cConnectionDataGridView.Rows.Add(cRow);

                }

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// PPSグリッドリストの行を作成
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000: DisposeObjectsBeforeLosingScope")]
        private uint CreatePPSGridRows()
        {
            // Unlike CreateGridRows, rows are collected in a buffer and added only after every row
            // has been built. A failure therefore leaves the PPS grid empty rather than half
            // filled.
            try
            {
                // 初期化
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // グリッドの行を初期化
                m_cConnectionPPSDataGridView.Rows.Clear();

                // コネクション情報を取得する
                List<MILALIAConnectionData> cConnectionList;
                uiResult = m_cConnectionListDataCtrl.GetConnectionAllListFromCopy(out cConnectionList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                List<DataGridViewRow> cRowList = new List<DataGridViewRow>();

                // グリッドの行を作成
                foreach (MILALIAConnectionData cConnectionData in cConnectionList)
                {
                    // 行作成
                    DataGridViewRow cRow = new DataGridViewRow();
                    cRow.CreateCells(m_cConnectionPPSDataGridView);

                    // [No.]列 : Cell[0]
                    cRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                    // [スキャンリスト種別]列 : Cell[1]
                    string strScanListTypeName;
                    uiResult = GetScanListTypeName(cConnectionData.eScanListType, out strScanListTypeName);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    cRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, strScanListTypeName);

                    // [クラス]列  : Cell[2]
                    string strTransClassTypeName;
                    // The class text depends on both the transport class and the scan list type;
                    // Class3 on a Tag connection gets its own label.
                    uiResult = GetTransportClassType(cConnectionData.byteClass, cConnectionData.eScanListType, out strTransClassTypeName);

                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    cRow.Cells[2].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, strTransClassTypeName);

                    // [PPS(Pk)]列  : Cell[3]
                    string strPPS = string.Empty;
                    // Only scanner Class1 connections show a number; see GetPPSString.
                    strPPS = GetPPSString(cConnectionData);
                    cRow.Cells[3].Value = strPPS;

                    // [コネクション名]列  : Cell[4]
                    cRow.Cells[4].Value = cConnectionData.strComment;

                    // Tagの設定
                    cRow.Tag = cConnectionData;

                    // 行バッファにキャッシュする
                    cRowList.Add(cRow);

                }

                // The buffer is added row by row, and each Add raises RowsAdded, which attaches
                // the PPS menu to that row.
                if (cConnectionList.Count() != 0)
                {
                    // 行バッファのデータをグリッドへ出力
                    foreach (DataGridViewRow cRow in cRowList)
                    {
                        m_cConnectionPPSDataGridView.Rows.Add(cRow);
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// スキャンリスト種別を文字列に変換する
        /// </summary>
        /// <param name="eScanListType">スキャンリストタイプ</param>
        /// <param name="strScanListType">スキャンリスト種別の文字列</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetScanListTypeName(ParamDefine.MILALIAScanListType eScanListType, out string strScanListType)
        {
            // 初期化
            strScanListType = string.Empty;

            // Maps the three scan list types to their display texts. Any other value returns
            // SYSTEM_ERROR with an empty string.
            try
            {
                // スキャンリスト種別の文字列化
                switch (eScanListType)
                {
                    // アダプタの場合
                    case ParamDefine.MILALIAScanListType.ADAPTER:
                        strScanListType = Properties.Resources.CONNECTION_GRIDITEM_ADAPTER;
                        break;

                    // タグの場合
                    case ParamDefine.MILALIAScanListType.TAG:
                        strScanListType = Properties.Resources.CONNECTION_GRIDITEM_TAG;
                        break;

                    // スキャナの場合
                    case ParamDefine.MILALIAScanListType.SCANNER:
                        strScanListType = Properties.Resources.CONNECTION_GRIDITEM_SCANNER;
                        break;

                    default:
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// トランスポートクラス種別を文字列に変換する
        /// </summary>
        /// <param name="eTransportClassType">トランスポートクラス</param>
        /// <param name="eScanListType">スキャンリスト種別</param>
        /// <param name="strTransportClassType">クラス種別の文字列</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetTransportClassType(byte eTransportClassType, ParamDefine.MILALIAScanListType eScanListType, out string strTransportClassType)
        {
            // 初期化
            strTransportClassType = string.Empty;

            // NONE yields an empty string and SUCCESS, so such rows show a blank class cell.
            // CLASS1 has one text. CLASS3 uses the UCMM text for Tag connections and the plain
            // Class3 text otherwise. Any other class value returns SYSTEM_ERROR.
            try
            {
                // クラス種別を文字列化
                if (ParamDefine.MILALIATransportClassType.NONE != eTransportClassType)
                {
                    if (ParamDefine.MILALIATransportClassType.CLASS1 == eTransportClassType)
                    {
                        // Class1
                        strTransportClassType = Properties.Resources.CONNECTION_PPSGRIDITEM_CLASS1;
                    }
                    else if (ParamDefine.MILALIATransportClassType.CLASS3 == eTransportClassType)
                    {
                        //Class3
                        // Tagの場合
                        if (eScanListType == ParamDefine.MILALIAScanListType.TAG)
                        {
                            strTransportClassType = Properties.Resources.CONNECTION_PPSGRIDITEM_CLASS3UCMM;

                        }
                        else
                        {
                            strTransportClassType = Properties.Resources.CONNECTION_PPSGRIDITEM_CLASS3;
                        }
                        
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 選択情報でツリー上の選択アイテムを変更する
        /// </summary>
        /// <param name="cTreeNode">選択されたツリーノード</param>
        /// <param name="cNodeItem">選択情報オブジェクト</param>
        /// <returns></returns>
        private uint SelectTreeItem(TreeNode cTreeNode, object cNodeItem)
        {
            // Depth-first search for the node whose Tag is the very same object as cNodeItem; both
            // sides are typed object, so == compares references. When nothing matches, the
            // selection is left as it was and SUCCESS is returned.
            try
            {
                // 初期化
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // ノードが引数と一致する場合
                if (cNodeItem == cTreeNode.Tag)
                {
                    // ツリー上のこのノードを選択状態にする
                    m_cConnectionTreeView.SelectedNode = cTreeNode;
                    m_cConnectionTreeView.SelectedNode.EnsureVisible();
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ノードが引数と一致しない場合
                foreach (TreeNode cChildNode in cTreeNode.Nodes)
                {
                    // 再検索
                    uiResult = SelectTreeItem(cChildNode, cNodeItem);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // The early exit only detects a match at the direct child. A match deeper down
                    // lets the remaining siblings still be searched, which changes nothing unless
                    // another node holds the same object.
                    if (m_cConnectionTreeView.SelectedNode == cChildNode)
                    {
                        // 選択されたノードの配下にあるノードがマッチしていればループを抜ける。
                        // SelectTreeItem内でMatchしているので、ツリーのノードは選択されています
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

        /// <summary>
        /// 追加が行えるかどうかをチェック
        /// </summary>
        /// <param name="cSelectedNode">選択ノード</param>
        /// <param name="cAddTargetNode">追加されるべきノード</param>
        /// <param name="eScanListType">作成するコネクションリスト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private static uint GetAddTargetNode(TreeNode cSelectedNode, out TreeNode cAddTargetNode, out ParamDefine.MILALIAScanListType eScanListType)
        {
            // 初期化
            cAddTargetNode = null;
            // Decides where a new connection goes. A non-master station node gets a Scanner
            // connection under itself, and the Adapter and Tag folders get connections of their
            // own type. The host station, the Scanner folder and connection nodes are refused with
            // SYSTEM_ERROR. Enum Tags are compared with Equals, which compares the boxed values.
            eScanListType = ParamDefine.MILALIAScanListType.SCANNER;

            try
            {
                //選択ノードなしの場合
                if (null == cSelectedNode)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // スキャナ局＆アダプタ、ユニットの場合
                IMNCEIPStationAdapterForConnectionSetting cAdpt = cSelectedNode.Tag as IMNCEIPStationAdapterForConnectionSetting;
                if (null != cAdpt)
                {
                    if (cAdpt.bIsMasterStation)
                    {
                        cAddTargetNode = null;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // 追加対象先ノード
                    cAddTargetNode = cSelectedNode;
                    // アダプタ・ユニットの場合
                    eScanListType = ParamDefine.MILALIAScanListType.SCANNER;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // アダプタの場合 
                else if (ParamDefine.ConnectionTreeNodeType.ADAPTER.Equals(cSelectedNode.Tag))
                {
                    // 追加対象先ノード
                    cAddTargetNode = cSelectedNode;
                    eScanListType = ParamDefine.MILALIAScanListType.ADAPTER;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // タグの場合
                else if (ParamDefine.ConnectionTreeNodeType.TAG.Equals(cSelectedNode.Tag))
                {
                    cAddTargetNode = cSelectedNode;
                    eScanListType = ParamDefine.MILALIAScanListType.TAG;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // スキャナの場合
                else if (cSelectedNode.Tag is ParamDefine.ConnectionTreeNodeType)
                {
                    cAddTargetNode = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // コネクションの場合は追加しない
                else
                {
                    cAddTargetNode = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// コネクションの追加
        /// </summary>
        private void AddConnection()
        {
            // Runs the whole add in order: limit checks, target node, candidate list, selection
            // dialog, EDS checks for predefined entries, creation, registration in the controller,
            // then insertion into the grid, the PPS grid and the tree. Every failure shows a
            // message and stops at that point.
            try
            {
                //①コネクション最大数チェック
                if (MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT <= m_cConnectionListDataCtrl.usConnectionCountFromCopy)
                {
                    // The total count is checked before anything else, so the dialog never opens
                    // once the limit is reached.
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060004);
                    // 処理終了
                    return;
                }

                // 選択ノードがアダプタの場合
                if (ParamDefine.ConnectionTreeNodeType.ADAPTER.Equals(m_cConnectionTreeView.SelectedNode.Tag))
                {
                    //②最大割付メモリサイズチェック
                    if (MILALIAConnectionListDataCtrl.MAX_ADAPTER_COUNT <= m_cConnectionListDataCtrl.usAdapterMemCntFromCopy)
                    {
                        // The adapter memory limit is checked only when the Adapter folder is
                        // selected, comparing the current count with >=. Paste uses a different
                        // rule that also adds the new connection's share.
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060014);

                        // 処理終了
                        return;
                    }
                }

                TreeNode cAddTargetNode = null;
                ParamDefine.MILALIAScanListType eScanListType = ParamDefine.MILALIAScanListType.SCANNER;

                // 追加ノード対象を取得
                if (SOLNORIAReturnCode.SUCCESS != GetAddTargetNode(m_cConnectionTreeView.SelectedNode, out cAddTargetNode, out eScanListType))
                {
                    // 失敗時はメッセージを表示する
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                //追加対象先の親ノードを取得
                IMNCEIPStationAdapterForConnectionSetting cParentStation = cAddTargetNode.Tag as IMNCEIPStationAdapterForConnectionSetting;
                // For a folder node the Tag is an enum, so the owning station is the folder's
                // parent, the host station.
                if (null == cParentStation)
                {
                    cParentStation = cAddTargetNode.Parent.Tag as IMNCEIPStationAdapterForConnectionSetting;
                }

                // コネクションリスト情報を取得
                List<MILALIAConnectionItem> cConnectionItemList = null;
                uint uiResult = GetConnectionItemList(cParentStation, eScanListType, out cConnectionItemList);
                // On a parse error, the message names the station's unit and the identity fields
                // of its device info.
                if (SOLNORIAReturnCode.PARSE_ERROR == uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060007,
                                            new object[] { cParentStation.cUnitCatalogData.strUnitName
                                                , cParentStation.cUnitCatalogData.DeviceInfo.VendCode
                                                , cParentStation.cUnitCatalogData.DeviceInfo.ProdType
                                                , cParentStation.cUnitCatalogData.DeviceInfo.ProdCode
                                                , cParentStation.cUnitCatalogData.DeviceInfo.MajRev});
                    return;
                }
                else if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                //追加コネクションの作成開始
                //追加したコネクションを取得する
                MILALIAConnectionItem cAddConnectionItem = null;

                // コネクション追加画面 modal dialog
                using (MILALIAConnectionAddEdit cFrmAddEdit = new MILALIAConnectionAddEdit(m_cCoreCtrl, cConnectionItemList))
                {
                    // Only OK continues; the chosen item is read before the using block disposes
                    // the dialog.
                    if (DialogResult.OK == cFrmAddEdit.ShowDialog(this.ParentForm))
                    {
                        cAddConnectionItem = cFrmAddEdit.cSelectedConnection;
                    }
                    else
                    {
                        return;
                    }
                }

                // 追加チェック結果の出力データ
                List<SOLNORIAOutputWindowData> cOutputDataList = new List<SOLNORIAOutputWindowData>();

                //定義済みのコネクションを選んだ場合
                if (cAddConnectionItem.iConnectionEntryNo != 0)
                {
                    // EDSファイル情報パーサーの取得
                    EDSFileParser cEDSFileParser = null;
                    // For a predefined entry, the EDS data is fetched again and the entry is
                    // looked up by its number, so the additional checker sees the full entry.
                    if (SOLNORIAReturnCode.SUCCESS != m_cUnitCatalogDataCtrl.GetEDSFileParser(cParentStation.cUnitCatalogData.DeviceInfo, out cEDSFileParser))
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    ConnectionEntry cConnectionEntry = null;
                    ParseState ioret = cEDSFileParser.ConnectionManagerSection.GetConnectionEntry(cAddConnectionItem.iConnectionEntryNo, out cConnectionEntry);
                    if (ParseState.Normal != ioret
                        || null == cConnectionEntry)
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // コネクション情報追加チェック
                    if (SOLNORIAReturnCode.SUCCESS != MILALIAConnectionAdditionalChecker.Check(cConnectionEntry, out cOutputDataList))
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }

                // When the checker produced output, the error and information filters of the
                // output window are switched on so the entries are visible.
                if (0 < cOutputDataList.Count)
                {
                    m_cOutputWindow.bErrorButtonChecked = true;
                    m_cOutputWindow.bInformationButtonChecked = true;
                }

                // 表示情報の作成
                if (SOLNORIAReturnCode.SUCCESS != m_cOutputWindow.ShowOutputData(cOutputDataList, false, true))
                {
                    // ShowOutputData is called even when the list is empty.
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Any checker output blocks the add after MSGID_00060003 is shown; nothing has
                // been created at this point.
                if ((null != cOutputDataList)
                && (0 < cOutputDataList.Count))
                {
                    // チェックエラーを通知するメッセージ
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060003);
                    return;
                }

                MILALIAConnectionData cConnectionData = null;
                // CreateConnection builds the connection data from the chosen candidate; on a
                // parse error the same device message as above is shown.
                uiResult = m_cConnectionListDataCtrl.CreateConnection(m_cUnitCatalogDataCtrl, cAddConnectionItem, out cConnectionData);
                if (SOLNORIAReturnCode.PARSE_ERROR == uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060007,
                                            new object[] { cParentStation.cUnitCatalogData.strUnitName
                                                , cParentStation.cUnitCatalogData.DeviceInfo.VendCode
                                                , cParentStation.cUnitCatalogData.DeviceInfo.ProdType
                                                , cParentStation.cUnitCatalogData.DeviceInfo.ProdCode
                                                , cParentStation.cUnitCatalogData.DeviceInfo.MajRev});
                    return;
                }
                else if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // コネクション追加処理を行う
                if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.AddConnection(cConnectionData))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // 行追加
                if (SOLNORIAReturnCode.SUCCESS != AddConnectionToGrid(cConnectionData))
                {
                    // 失敗時はメッセージを表示する
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // 行追加
                if (SOLNORIAReturnCode.SUCCESS != AddConnectionToPPSGrid(cConnectionData))
                {
                    // 失敗時はメッセージを表示する
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // ツリー追加
                TreeNode cNewTreeNode = null;
                // The tree node goes under the target node found earlier: the Adapter or Tag
                // folder, or the unit or module node.
                if (SOLNORIAReturnCode.SUCCESS != AddConnectionToTree(cAddTargetNode, cConnectionData, out cNewTreeNode))
                {
                    // 失敗時はメッセージを表示する
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // 追加したアイテムの選択
                m_cConnectionTreeView.SelectedNode = cNewTreeNode;
                // Selecting the new node raises AfterSelect, which on the tree tab also moves the
                // grid selection to the new row.
                m_cConnectionTreeView.SelectedNode.EnsureVisible();

                // PPSの合計算出
                UpdateSumPPS(this, EventArgs.Empty);
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        /// <summary>
        /// コネクションの削除
        /// </summary>
        private void DeleteConnection()
        {
            // Asks for confirmation first. It then collects the connections to delete from the tab
            // that is showing, deletes them in the data controller, removes them from all three
            // views and raises UpdateSumPPS.
            try
            {
                // ユーザーにコネクション削除を行っていいか確認する
                DialogResult cResult = MILALIAMessageViewer.Show(m_cCoreCtrl, this, MILALIAMessageID.MSGID_00060006);
                if (DialogResult.Yes == cResult)
                {
                    // 削除コネクションのリストを取得する
                    List<MILALIAConnectionData> cDelConnectionList = new List<MILALIAConnectionData>();
                    // ツリービューの場合
                    if (MILALIAConnectionListDisplayMode.TreeMode == eDisplayMode)
                    {
                        // On the tree tab only the selected node counts. A station or folder node
                        // yields an empty list, which is still passed on.
                        MILALIAConnectionData cDataForTree = m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData;
                        if (null != cDataForTree)
                        {
                            cDelConnectionList.Add(cDataForTree);
                        }
                    }
                    // データグリッドの場合
                    else if (MILALIAConnectionListDisplayMode.GridMode == eDisplayMode)
                    {
                        bool bIsAbnormalSelect = false;
                        List<int> rowIndexList = null;

                        // グリッド内での選択行が順番に選択されているかをチェック
                        if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(m_cConnectionDataGridView, out bIsAbnormalSelect, out rowIndexList))
                        {
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        // A gap in the selection, or no selection at all, shows MSGID_00010006 and
                        // deletes nothing. For example, rows 2, 3 and 4 can be deleted together,
                        // but rows 2 and 4 cannot.
                        if (true == bIsAbnormalSelect)
                        {
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                            return;
                        }

                        // The cast throws if a selected row's Tag is not connection data; the
                        // catch then shows the general message before anything has been deleted.
                        cDelConnectionList.AddRange(m_cConnectionDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Tag).Cast<MILALIAConnectionData>());
                    }
                    else if (MILALIAConnectionListDisplayMode.PPSGridMode == eDisplayMode)
                    {
                        bool bIsAbnormalSelect = false;
                        List<int> rowIndexList = null;

                        // グリッド内での選択行が順番に選択されているかをチェック
                        if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(m_cConnectionPPSDataGridView, out bIsAbnormalSelect, out rowIndexList))
                        {
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        if (true == bIsAbnormalSelect)
                        {
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                            return;
                        }

                        // Same rule and the same collection step for the PPS grid.
                        cDelConnectionList.AddRange(m_cConnectionPPSDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Tag).Cast<MILALIAConnectionData>());
                    }
                    else
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // 削除処理を行う
                    if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.DeleteConnections(cDelConnectionList))
                    {
                        // 失敗時はメッセージを表示する
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        // A failed controller delete stops before any view changes.
                        return;
                    }

                    // 行削除
                    if (SOLNORIAReturnCode.SUCCESS != DeleteConnectionView(cDelConnectionList))
                    {
                        // 失敗時はメッセージを表示する
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // PPSの合計算出
                    UpdateSumPPS(this, EventArgs.Empty);
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// コネクションを削除する
        /// </summary>
        /// <param name="cDelConnectionList">削除対象のリスト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint DeleteConnectionView(List<MILALIAConnectionData> cDelConnectionList)
        {
            // The tree is updated first because it supplies the node to select afterwards. Once
            // both grids have lost their rows, that node is selected and RefreshGridView(TreeMode)
            // copies the tree selection to the grid. If rows remain and the node is not a
            // connection, this clears the grid selection. RefreshPPSGridView then copies the grid
            // selection to the PPS grid.
            try
            {
                // 表示選択情報を削除アイテムの親要素にする。
                TreeNode cSelectedNode = null;

                // ツリーから行の削除を行う
                if (SOLNORIAReturnCode.SUCCESS != DeleteConnectionTreeView(cDelConnectionList, out cSelectedNode))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // グリッドから行の削除を行う
                if (SOLNORIAReturnCode.SUCCESS != DeleteConnectionGridView(cDelConnectionList, m_cConnectionDataGridView))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // PPSグリッドから行の削除を行う
                if (SOLNORIAReturnCode.SUCCESS != DeleteConnectionGridView(cDelConnectionList, m_cConnectionPPSDataGridView))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 選択ノードを再設定
                m_cConnectionTreeView.SelectedNode = cSelectedNode;
                m_cConnectionTreeView.SelectedNode.EnsureVisible();
                // グリッドの表示更新
                uint uiResult = RefreshGridView(MILALIAConnectionListDisplayMode.TreeMode);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                uiResult = RefreshPPSGridView(MILALIAConnectionListDisplayMode.GridMode);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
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

        /// <summary>
        /// Treeにて行の削除を行う
        /// </summary>
        /// <param name="cDelConnectionList">削除対象リスト</param>
        /// <param name="cSelectedNode">選択ノード</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint DeleteConnectionTreeView(List<MILALIAConnectionData> cDelConnectionList, out TreeNode cSelectedNode)
        {
            // Finds the tree nodes of the deleted connections and removes them. The node to select
            // afterwards is the parent of the first found node on the tree tab, and the root on
            // the other tabs. When no node is found, nothing is removed and cSelectedNode stays
            // null.
            try
            {
                // ツリーノードリストを取得する
                List<TreeNode> cTreeNodeList = null;
                cSelectedNode = null;

                // ツリーのコネクションを取得する
                uint uiResult = CheckTreeNodeForConnectionData(cDelConnectionList, out cTreeNodeList);

                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (cTreeNodeList.Count() != 0)
                {
                    // 選択情報を削除アイテムの親要素にする。（今見ているのがグリッドの場合は、マスタステーションに戻す）
                    if (MILALIAConnectionListDisplayMode.TreeMode != eDisplayMode)
                    {
                        uiResult = GetMasterNode(out cSelectedNode);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    else
                    {
                        if (cTreeNodeList[0].Parent != null)
                        {
                            cSelectedNode = cTreeNodeList[0].Parent;
                        }
                        else
                        {
                            uiResult = GetMasterNode(out cSelectedNode);
                            if (SOLNORIAReturnCode.SUCCESS != uiResult)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                    }

                    // 削除対象配下のツリーを削除する
                    foreach (TreeNode cTreeNode in cTreeNodeList)
                    {
                        cTreeNode.Remove();
                    }
                }
            }
            catch
            {
                cSelectedNode = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 引数のグリッドにて行の削除を行う
        /// </summary>
        /// <param name="cDelConnectionList">削除対象リスト</param>
        /// <param name="cDataGrid">グリッドオブジェクト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint DeleteConnectionGridView(List<MILALIAConnectionData> cDelConnectionList, DataGridView cDataGrid)
        {
            // Walks from the last row to the first so RemoveAt never shifts a row not yet visited.
            // With rows 2 and 3 of five to delete, the loop looks at 4, then removes 3, then
            // removes 2. Each row is compared with every item in the list.
            try
            {
                // 行ループ
                for (int iDelIndex = cDataGrid.Rows.Count - 1; 0 <= iDelIndex; iDelIndex--)
                {
                    // グリッドからコネクションを取得する
                    MILALIAConnectionData cRowData = (MILALIAConnectionData)cDataGrid.Rows[iDelIndex].Tag;
                    foreach (MILALIAConnectionData cConnectionData in cDelConnectionList)
                    {
                        // 削除対象でマッチしたらループを抜ける
                        if (cConnectionData == cRowData)
                        {
                            cDataGrid.Rows[iDelIndex].Dispose();
                            cDataGrid.Rows.RemoveAt(iDelIndex);
                            break;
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

        /// <summary>
        /// 現在の表示状態にコネクションの各操作可能かつ選択情報を作成する
        /// </summary>
        /// <param name="bEnableAdd">追加可能情報</param>
        /// <param name="bEnableDelete">削除可能情報</param>
        /// <param name="bEnableCopy">コピー可能情報</param>
        /// <param name="bEnablePaste">貼り付け可能情報</param>
        /// <param name="bEnableTORPISelect">Class1TO->OT RPI選択可能情報</param>
        /// <param name="bEnableOTRPISelect">Class1OT->TO RPI選択可能情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetConnectionOperateStatus(out bool bEnableAdd, out bool bEnableDelete, out bool bEnableCopy, out bool bEnablePaste, out bool bEnableTORPISelect, out bool bEnableOTRPISelect)
        {
            // 初期化
            bEnableAdd = true;
            // Every flag starts true, and each mode clears what does not apply. On the tree tab
            // with no selected node, add, delete, copy and paste all stay true. The RPI flags are
            // false on the tree and grid tabs. On any exception all six are false.
            bEnableDelete = true;
            bEnableCopy = true;
            bEnablePaste = true;
            bEnableTORPISelect = true;
            bEnableOTRPISelect = true;

            try
            {
                //ツリーモードの場合
                if (MILALIAConnectionListDisplayMode.TreeMode == eDisplayMode)
                {
                    // 選択ノード取得
                    TreeNode cTreeNode = m_cConnectionTreeView.SelectedNode;
                    // 選択ありの場合
                    if (null != cTreeNode)
                    {
                        // 選択ノード：局の場合
                        if (cTreeNode.Tag is IMNCEIPStationAdapterForConnectionSetting)
                        {

                            IMNCEIPStationAdapterForConnectionSetting cStationInfo = (IMNCEIPStationAdapterForConnectionSetting)cTreeNode.Tag;

                            // 操作制御設定
                            bEnableDelete = false;
                            bEnableCopy = false;
                            if (cStationInfo.bIsMasterStation)
                            {

                                bEnableAdd = false;
                                bEnablePaste = false;
                            }
                            else
                            {
                                // Paste needs data in the format that CopyConnection writes;
                                // ContainsData checks only that this format name is present.
                                if (false == Clipboard.ContainsData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION))
                                {
                                    //クリップボード情報が存在しない場合メニューを非表示
                                    bEnablePaste = false;
                                }
                            }
                        }
                        // 選択ノード：上記分類区分の場合
                        else if (cTreeNode.Tag is ParamDefine.ConnectionTreeNodeType)
                        {
                            // 操作制御設定
                            bEnableDelete = false;
                            bEnableCopy = false;

                            // The Scanner folder allows neither add nor paste. The Adapter and Tag
                            // folders allow add, and allow paste when the clipboard holds a
                            // connection.
                            ParamDefine.ConnectionTreeNodeType eConnectionTreeNodeType = (ParamDefine.ConnectionTreeNodeType)cTreeNode.Tag;

                            if (ParamDefine.ConnectionTreeNodeType.SCANNER == eConnectionTreeNodeType)
                            {
                                //追加と張り付けはアダプタとタグだけ可能
                                bEnableAdd = false;
                                bEnablePaste = false;
                            }
                            else
                            {
                                if (false == Clipboard.ContainsData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION))
                                {
                                    //クリップボード情報が存在しない場合メニューを非表示
                                    bEnablePaste = false;
                                }
                            }
                        }
                        // 選択ノード：コネクションの場合
                        else if (cTreeNode.Tag is MILALIAConnectionData)
                        {
                            // 操作制御設定
                            bEnableAdd = false;

                            // On a connection node, delete and copy stay enabled and add is
                            // disabled; a paste there goes under the node's parent.
                            if (false == Clipboard.ContainsData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION))
                            {
                                //クリップボード情報が存在しない場合メニューを非表示
                                bEnablePaste = false;
                            }
                        }
                        else
                        {
                            // A Tag of any other type returns SYSTEM_ERROR with all flags still
                            // true.
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }

                    bEnableTORPISelect = false;
                    bEnableOTRPISelect = false;
                }
                //GRIDモードの場合
                else if (MILALIAConnectionListDisplayMode.GridMode == eDisplayMode)
                {
                    // 選択なし場合
                    if (0 == m_cConnectionDataGridView.SelectedRows.Count)
                    {
                        // 操作制御設定
                        bEnableDelete = false;
                    }

                    // 操作制御設定
                    bEnableCopy = false;
                    // The plain grid allows only delete, and only when a row is selected.
                    bEnableAdd = false;
                    bEnablePaste = false;
                    bEnableTORPISelect = false;
                    bEnableOTRPISelect = false;
                }
                else if (MILALIAConnectionListDisplayMode.PPSGridMode == eDisplayMode)
                {
                    // 選択なし場合
                    if (0 == m_cConnectionPPSDataGridView.SelectedRows.Count)
                    {
                        // 操作制御設定
                        bEnableDelete = false;
                        bEnableTORPISelect = false;
                        bEnableOTRPISelect = false;
                    }
                    // 選択アイテムが１つ存在する場合
                    else if (1 == m_cConnectionPPSDataGridView.SelectedRows.Count)
                    {
                        // The single selected row decides the RPI items: they stay enabled only
                        // for a scanner connection of class CLASS1.
                        int iRow = m_cConnectionPPSDataGridView.SelectedRows[0].Index;
                        MILALIAConnectionData cConnectionData = m_cConnectionPPSDataGridView.Rows[iRow].Tag as MILALIAConnectionData;

                        if ((ParamDefine.MILALIAScanListType.SCANNER != cConnectionData.eScanListType)
                            || (ParamDefine.MILALIATransportClassType.CLASS1 != cConnectionData.byteClass))
                        {
                            // 操作制御設定
                            bEnableTORPISelect = false;
                            bEnableOTRPISelect = false;
                        }
                    }
                    // 複数選択時
                    else
                    {
                        // 操作制御設定
                        bEnableTORPISelect = false;
                        bEnableOTRPISelect = false;
                    }

                    // 操作制御設定
                    bEnableAdd = false;
                    bEnableCopy = false;
                    bEnablePaste = false;
                }
                else
                {
                    // 操作制御設定
                    bEnableAdd = false;
                    bEnableDelete = false;
                    bEnableCopy = false;
                    bEnablePaste = false;
                    bEnableTORPISelect = false;
                    bEnableOTRPISelect = false;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {

                // 操作制御失敗時、すべて非活性状態に
                // 操作制御設定
                bEnableAdd = false;
                bEnableDelete = false;
                bEnableCopy = false;
                bEnablePaste = false;
                bEnableTORPISelect = false;
                bEnableOTRPISelect = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ツリーからコネクションに該当する詳細情報のノードリストを取得する
        /// </summary>
        /// <param name="cConnectionDataList">コネクション情報(コネクション編集部)リスト</param>
        /// <param name="cTreeNodeList">画面上のツリーノード情報リスト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint CheckTreeNodeForConnectionData(List<MILALIAConnectionData> cConnectionDataList, out List<TreeNode> cTreeNodeList)
        {
            // 初期化
            cTreeNodeList = null;

            // Returns, in tree order, every leaf node whose Tag equals (==) one of the given
            // connections. Only leaves are examined: connection nodes are always leaves, while
            // units with connections are not. Empty folders and stations without connections are
            // leaves too, but their Tags do not convert to connection data.
            try
            {
                cTreeNodeList = new List<TreeNode>();

                // ツリーノードのリストを取得する
                List<TreeNode> cCheckTreeNodeList = new List<TreeNode>();
                TreeNode cMasterNode = null;
                // The search starts from the first root node.
                uint uiResult = GetMasterNode(out cMasterNode);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // マスターノードから配下のすべてノードを取得する
                uiResult = GetAllLeavesNode(cMasterNode, ref cCheckTreeNodeList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ツリーノードのチェック
                foreach (TreeNode cCheckTreeNode in cCheckTreeNodeList)
                {
                    // ツリーのコネクション情報を取得する
                    MILALIAConnectionData cTreeNodeData = cCheckTreeNode.Tag as MILALIAConnectionData;

                    // ツリーノードと対象データを比較してマッチングするかを調べる
                    foreach (MILALIAConnectionData cConnectionData in cConnectionDataList)
                    {
                        if (cTreeNodeData == cConnectionData)
                        {
                            // 該当ノードを格納
                            cTreeNodeList.Add(cCheckTreeNode);
                            // 抜ける
                            break;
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

        /// <summary>
        /// 表示コネクションを変更する
        /// </summary>
        /// <param name="row">変更する行情報</param>
        /// <param name="column">変更する列情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint ChangeSelectedDetail(MILALIAConnectionEnableParamSettings.ParamType row, int column)
        {
            // With no subscriber the detail pane cannot be changed, so this reports SYSTEM_ERROR
            // and the callers show a message.
            try
            {
                // 前判定
                if (null == ChangeSelectDetailCell)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                MILALIADetailCellChangeEventArgs evtArg = new MILALIADetailCellChangeEventArgs(row, column);
                // ディテール表示変更処理を行う
                ChangeSelectDetailCell(this, evtArg);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// cTreeNodeオブジェクト配下のすべてのLeavesノードリストを取得する
        /// </summary>
        /// <param name="cTreeNode">取得対象ツリーノード</param>
        /// <param name="cLeavesNodeList">配下のLeavesノードリスト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetAllLeavesNode(TreeNode cTreeNode, ref List<TreeNode> cLeavesNodeList)
        {
            // Appends leaves depth-first, left to right; a node without children is itself a leaf.
            // The list must already exist.
            try
            {
                // 初期化
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // 引数チェック
                if (null == cLeavesNodeList)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 配下の要素がないかどうか
                if (0 == cTreeNode.Nodes.Count)
                {
                    // 見つかった
                    cLeavesNodeList.Add(cTreeNode);
                }
                else
                {
                    // 配下のツリーノード分処理を繰り返す
                    foreach (TreeNode cNode in cTreeNode.Nodes)
                    {
                        uiResult = GetAllLeavesNode(cNode, ref cLeavesNodeList);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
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

        /// <summary>
        /// ツリーにコネクション情報を追加
        /// </summary>
        /// <param name="cParentNode">追加先のノード</param>
        /// <param name="cMILALIAConnectionData">追加するコネクション情報</param>
        /// <param name="cAddNode">追加したノード</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint AddConnectionToTree(TreeNode cParentNode, MILALIAConnectionData cMILALIAConnectionData, out TreeNode cAddNode)
        {
            // 初期化
            cAddNode = null;

            // Inserts a new connection node at its sorted place among the parent's children. It
            // goes before the first child that is not a connection, so connections stay above unit
            // and module nodes, or before the first child with a larger number. With children 001,
            // 003 and a unit node, number 002 goes to index 1 and 005 to index 2. An equal number
            // goes after the existing node.
            try
            {
                // 負荷対策
                this.m_cConnectionTreeView.SuspendLayout();

                int iAddIndex = cParentNode.Nodes.Count;

                // コネクションソート比較
                for (int iCnt = 0; iCnt < cParentNode.Nodes.Count; ++iCnt)
                {
                    // 追加したいコネクションが本来入る位置を求める。
                    MILALIAConnectionData cConnectionData = cParentNode.Nodes[iCnt].Tag as MILALIAConnectionData;

                    // 配下にコネクション以外が存在する場合ループを抜けてその位置に設定する。
                    if (null == cConnectionData)
                    {
                        iAddIndex = iCnt;
                        break;
                    }
                    else if (cConnectionData.usConnectionNo > cMILALIAConnectionData.usConnectionNo)
                    {
                        // 位置が探索されたのでループを抜ける
                        iAddIndex = iCnt;
                        break;
                    }
                }

                // コネクションノード構築
                cAddNode = new TreeNode();
                cAddNode.Text = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_TREEITEM_CONNECTION, cMILALIAConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture), cMILALIAConnectionData.strComment);
                cAddNode.ToolTipText = cAddNode.Text;   // ツールチップ
                cAddNode.Tag = cMILALIAConnectionData;

                // イメージリストを取得
                int imageIndex = m_cImageListManager.GetIndex(cMILALIAConnectionData);
                cAddNode.ImageIndex = imageIndex;
                cAddNode.SelectedImageIndex = imageIndex;

                cParentNode.Nodes.Insert(iAddIndex, cAddNode);
                // EnsureVisible on the parent expands its ancestors and scrolls to it.
                cParentNode.EnsureVisible();
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策終了
                m_cConnectionTreeView.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// グリッドにコネクション情報を追加
        /// </summary>
        /// <param name="cMILALIAConnectionData">追加するコネクション情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗(システムエラー)時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000: DisposeObjectsBeforeLosingScope")]
        private uint AddConnectionToGrid(MILALIAConnectionData cMILALIAConnectionData)
        {
            // Inserts a row before the first row with a larger connection number, or at the end.
            // With rows 001, 004 and 009, number 005 goes to index 2, and an equal number goes
            // after the existing row. A row whose Tag is not connection data makes the comparison
            // throw, which returns SYSTEM_ERROR.
            try
            {
                // 負荷対策
                this.m_cConnectionDataGridView.SuspendLayout();

                int iAddIndex = m_cConnectionDataGridView.Rows.Count;
                // コネクションソート比較
                foreach (DataGridViewRow cRow in m_cConnectionDataGridView.Rows)
                {
                    // 追加したいコネクションが本来入る位置を求める。
                    if ((cRow.Tag as MILALIAConnectionData).usConnectionNo > cMILALIAConnectionData.usConnectionNo)
                    {
                        // 位置が探索されたのでループを抜ける
                        iAddIndex = cRow.Index;
                        break;
                    }
                }

                // 行作成
                DataGridViewRow cAddRow = new DataGridViewRow();
                // The cells are filled exactly as in CreateGridRows, so an added row looks like a
                // loaded one.
                cAddRow.CreateCells(m_cConnectionDataGridView);

                // [No.]列
                cAddRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                // [スキャンリスト種別]列
                string strScanListType;
                uint uiResult = GetScanListTypeName(cMILALIAConnectionData.eScanListType, out strScanListType);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cAddRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,strScanListType);

                // [コネクション名]列
                cAddRow.Cells[2].Value = cMILALIAConnectionData.strComment;

                // [基本機器]列
                if (cMILALIAConnectionData.cOwnerStation.bIsModule)
                {
                    cAddRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.cOwnerStation.strBasicUnitName);

                    // [モジュール]列
                    cAddRow.Cells[4].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.cOwnerStation.strUnitName);
                }
                else
                {
                    // [ユニット名]列
                    cAddRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.cOwnerStation.strUnitName);
                }

                // [IPアドレス]列
                cAddRow.Cells[5].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.cOwnerStation.cIPAddress.ToString());

                // [スロット]列
                cAddRow.Cells[6].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,cMILALIAConnectionData.cOwnerStation.strSlot);

                // 情報をTagに設定
                cAddRow.Tag = cMILALIAConnectionData;

                // グリッドに行追加
                m_cConnectionDataGridView.Rows.Insert(iAddIndex, cAddRow);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策終了
                m_cConnectionDataGridView.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// PPSグリッドにコネクション情報を追加
        /// </summary>
        /// <param name="cMILALIAConnectionData">追加するコネクション情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000: DisposeObjectsBeforeLosingScope")]
        private uint AddConnectionToPPSGrid(MILALIAConnectionData cMILALIAConnectionData)
        {
            // Same sorted insertion as AddConnectionToGrid, using the PPS grid's five columns.
            try
            {
                // 負荷対策
                this.m_cConnectionPPSDataGridView.SuspendLayout();

                int iAddIndex = m_cConnectionPPSDataGridView.Rows.Count;

                // コネクションソート比較
                foreach (DataGridViewRow cRow in m_cConnectionPPSDataGridView.Rows)
                {
                    // 追加したいコネクションが本来入る位置を求める。
                    if ((cRow.Tag as MILALIAConnectionData).usConnectionNo > cMILALIAConnectionData.usConnectionNo)
                    {
                        // 位置が探索されたのでループを抜ける
                        iAddIndex = cRow.Index;
                        break;
                    }
                }

                // 行作成
                DataGridViewRow cAddRow = new DataGridViewRow();
                cAddRow.CreateCells(m_cConnectionPPSDataGridView);

                // [No.]列
                cAddRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cMILALIAConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                // [スキャンリスト種別]列
                string strScanListTypeName;
                uint uiResult = GetScanListTypeName(cMILALIAConnectionData.eScanListType, out strScanListTypeName);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                cAddRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture,strScanListTypeName);

                // [クラス]列
                string strClassTypeName;

                uiResult = GetTransportClassType(cMILALIAConnectionData.byteClass, cMILALIAConnectionData.eScanListType, out strClassTypeName);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                cAddRow.Cells[2].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, strClassTypeName);

                // [PPS(Pk)]列
             
                string strPPS;
                // The PPS text is worked out from the connection itself; see GetPPSString.
                strPPS = GetPPSString(cMILALIAConnectionData);
                cAddRow.Cells[3].Value = strPPS;

                // [コネクション名]列
                cAddRow.Cells[4].Value = cMILALIAConnectionData.strComment;

                // 情報をTagに設定
                cAddRow.Tag = cMILALIAConnectionData;

                // グリッドに行追加
                m_cConnectionPPSDataGridView.Rows.Insert(iAddIndex, cAddRow);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // 負荷対策終了
                m_cConnectionPPSDataGridView.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 引数により、ツリーに対してグリッド情報の反映
        /// </summary>
        /// <param name="eConnectionListKind">コネクションリストの種別</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshTreeView(MILALIAConnectionListDisplayMode eConnectionListKind)
        {
            // Copies the plain grid selection into the tree. AfterSelect is unhooked while the
            // selection is set, so setting SelectedNode does not re-enter OnAfterSelectConnection,
            // and it is rehooked in finally. OnAfterSelectConnection is then called directly: on
            // the tree tab it pushes the selection back to the grid, otherwise it only updates the
            // buttons. Only GridMode is accepted; TreeMode and anything else return SYSTEM_ERROR.
            try
            {
                m_cConnectionTreeView.AfterSelect -= OnAfterSelectConnection;
                // 引数チェック
                // ツリーの場合
                if (MILALIAConnectionListDisplayMode.TreeMode == eConnectionListKind)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // グリッドの場合
                else if (MILALIAConnectionListDisplayMode.GridMode == eConnectionListKind)
                {
                    // グリッドの選択情報設定
                    if (SOLNORIAReturnCode.SUCCESS != RefreshGridToTree())
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // ツリー表示を更新する
                    OnAfterSelectConnection(this, null);

                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                m_cConnectionTreeView.AfterSelect += OnAfterSelectConnection;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 引数により、グリッドに対してコネクション情報の反映
        /// </summary>
        /// <param name="eConnectionListKind">コネクションリストの種別</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshGridView(MILALIAConnectionListDisplayMode eConnectionListKind)
        {
            // Copies another view's selection into the plain grid with the grid's SelectionChanged
            // handler unhooked, then calls OnSelectionChanged directly once, so the timer restarts
            // and the other views and buttons follow. An empty grid returns SUCCESS without doing
            // anything. TreeMode takes the tree selection and PPSGridMode the PPS grid selection;
            // GridMode itself is refused.
            try
            {
                m_cConnectionDataGridView.SelectionChanged -= OnSelectionChanged;
                if (0 != m_cConnectionDataGridView.RowCount)
                {
                    // ツリーの場合
                    if (MILALIAConnectionListDisplayMode.TreeMode == eConnectionListKind)
                    {
                        if (SOLNORIAReturnCode.SUCCESS != RefreshTreeToGrid())
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        // グリッドの表示を更新する。
                        OnSelectionChanged(this, EventArgs.Empty);

                    }
                    // グリッドの場合
                    else if (MILALIAConnectionListDisplayMode.GridMode == eConnectionListKind)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // PPSグリッドの場合
                    else if (MILALIAConnectionListDisplayMode.PPSGridMode == eConnectionListKind)
                    {
                        // PPSグリッドの選択情報設定
                        if (SOLNORIAReturnCode.SUCCESS != RefreshGridViewRelation(m_cConnectionPPSDataGridView, m_cConnectionDataGridView))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // グリッドの表示を更新する。
                        OnSelectionChanged(this, EventArgs.Empty);
                    }
                    // 上記以外の場合
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                m_cConnectionDataGridView.SelectionChanged += OnSelectionChanged;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 引数により、PPSグリッドに対してコネクション情報の反映
        /// </summary>
        /// <param name="eConnectionListKind">コネクションリストの種別</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshPPSGridView(MILALIAConnectionListDisplayMode eConnectionListKind)
        {
            // Copies the plain grid selection into the PPS grid with its handler unhooked, then
            // calls OnPPSSelectionChanged directly. That call goes back to the plain grid only on
            // the PPS tab, where OnSelectionChanged then skips the PPS grid, so the chain ends
            // after one round. Only GridMode is accepted, and an empty PPS grid is left alone.
            try
            {
                m_cConnectionPPSDataGridView.SelectionChanged -= OnPPSSelectionChanged;
                if (0 != m_cConnectionPPSDataGridView.RowCount)
                {
                    // ツリーの場合
                    if (MILALIAConnectionListDisplayMode.TreeMode == eConnectionListKind)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // グリッドの場合
                    else if (MILALIAConnectionListDisplayMode.GridMode == eConnectionListKind)
                    {
                        // グリッドの選択情報設定
                        if (SOLNORIAReturnCode.SUCCESS != RefreshGridViewRelation(m_cConnectionDataGridView, m_cConnectionPPSDataGridView))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        // PPSグリッドの表示を更新する。
                        OnPPSSelectionChanged(this, EventArgs.Empty);

                    }
                    // 上記以外の場合
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                m_cConnectionPPSDataGridView.SelectionChanged += OnPPSSelectionChanged;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ツリーに対してグリッド情報の反映
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshGridToTree()
        {
            // With exactly one selected row and a current row, the tree selects the first node
            // holding the same connection. A row without connection data, or one without a node,
            // leaves the tree selection as it was. With zero or several selected rows, the root is
            // selected.
            try
            {
                // ツリーの選択アイテムを最新化
                // グリッドでアイテムが1つ選択されている
                if ((null != m_cConnectionDataGridView.CurrentRow)
                     && (1 == m_cConnectionDataGridView.SelectedRows.Count))
                {
                    int iRow = m_cConnectionDataGridView.CurrentRow.Index;

                    List<MILALIAConnectionData> cDelConnectionList = new List<MILALIAConnectionData>();
                    cDelConnectionList.Add(m_cConnectionDataGridView.Rows[iRow].Tag as MILALIAConnectionData);
                    List<TreeNode> cTreeNodeList = null;

                    // ツリーノードを取得する
                    if (cDelConnectionList[0] != null)
                    {
                        uint uiResult = SOLNORIAReturnCode.SUCCESS;
                        // ツリーのノードリストを取得する
                        uiResult = CheckTreeNodeForConnectionData(cDelConnectionList, out cTreeNodeList);

                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        if (cTreeNodeList.Count() != 0)
                        {
                            m_cConnectionTreeView.SelectedNode = cTreeNodeList[0];
                        }
                    }
                }
                // グリッドでアイテムが1つ選択されていない
                else
                {
                    // ツリーのルートノードを取得する
                    TreeNode cMasterNode = null;
                    uint uiResult = GetMasterNode(out cMasterNode);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    m_cConnectionTreeView.SelectedNode = cMasterNode;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// グリッドに対してツリー情報の反映
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshTreeToGrid()
        {
            // A connection node selects its row, makes it current and scrolls it to the top; if no
            // row holds that connection, the grid is left as it was. Any other node, or no node,
            // clears the grid's selection and current cell.
            try
            {
                // グリッドの選択アイテムを最新化
                // ツリーでコネクションが選択されている
                if ((null != m_cConnectionTreeView.SelectedNode)
                    && (m_cConnectionTreeView.SelectedNode.Tag is MILALIAConnectionData))
                {
                    MILALIAConnectionData cConnectionSelectedData = m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData;

                    foreach (DataGridViewRow cRow in m_cConnectionDataGridView.Rows)
                    {
                        if ((MILALIAConnectionData)cRow.Tag == cConnectionSelectedData)
                        {
                            m_cConnectionDataGridView.ClearSelection();
                            m_cConnectionDataGridView.CurrentCell = m_cConnectionDataGridView[0, cRow.Index];
                            m_cConnectionDataGridView.Rows[cRow.Index].Selected = true;
                            m_cConnectionDataGridView.FirstDisplayedScrollingRowIndex = cRow.Index;
                            break;
                        }
                    }
                }
                // ツリーでコネクションが選択されていない
                else
                {
                    // カレントセルで選択がされている場合に、その色が残るのでクリアしておく
                    m_cConnectionDataGridView.ClearSelection();
                    m_cConnectionDataGridView.CurrentCell = null;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// グリッドの選択を別のグリッドへ反映
        /// </summary>
        /// <param name="dataDisplay">データ元グリッド</param>
        /// <param name="updateDisplay">反映更新グリッド</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint RefreshGridViewRelation(DataGridView dataDisplay, DataGridView updateDisplay)
        {
            // Each selected source row selects every target row holding the same connection. The
            // lowest matched index becomes the current cell and the first displayed row, and the
            // matched rows are marked selected after that. For example, matches at target rows 5
            // and 2 make row 2 current, with rows 2 and 5 selected. No match clears the target.
            // The cost is selected rows times target rows.
            try
            {
                // グリッドの選択要素を反映する
                List<int> listRowsIndexSelected = new List<int>();
                List<DataGridViewRow> listRowsSelected = new List<DataGridViewRow>();

                int iSelectedLine = dataDisplay.SelectedRows.Count;
                updateDisplay.ClearSelection();
                for (int iLine = 0; iLine < iSelectedLine; iLine++)
                {
                    MILALIAConnectionData cOrgData = dataDisplay.SelectedRows[iLine].Tag as MILALIAConnectionData;

                    for (int iUpdateLine = 0; iUpdateLine < updateDisplay.Rows.Count; iUpdateLine++)
                    {
                        DataGridViewRow cUpDateRow = updateDisplay.Rows[iUpdateLine];

                        if ((MILALIAConnectionData)cUpDateRow.Tag == cOrgData)
                        {
                            listRowsSelected.Add(cUpDateRow);
                            listRowsIndexSelected.Add(iUpdateLine);
                        }
                    }
                }
                if (0 != listRowsSelected.Count)
                {
                    updateDisplay.CurrentCell = updateDisplay[0, listRowsIndexSelected.Min()];
                    updateDisplay.FirstDisplayedScrollingRowIndex = listRowsIndexSelected.Min();
                }
                else
                {
                    updateDisplay.ClearSelection();
                    updateDisplay.CurrentCell = null;
                }

                foreach (DataGridViewRow cRowSel in listRowsSelected)
                {
                    cRowSel.Selected = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ツールバーの活性、非活性を更新する
        /// </summary>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint UpdateButtonStatus()
        {
            // Only the Add and Delete buttons exist; copy, paste and the RPI items are reached
            // through menus and keys.
            try
            {
                // コネクション編集部の操作可否を取得する
                bool bEnableAdd = false;
                bool bEnableDelete = false;
                bool bEnableCopy = false;
                bool bEnablePaste = false;
                bool bEnableTORPISelect = false;
                bool bEnableOTRPISelect = false;
                uint uiResult = GetConnectionOperateStatus(out bEnableAdd, out bEnableDelete, out bEnableCopy, out bEnablePaste , out bEnableTORPISelect, out bEnableOTRPISelect);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // コネクション対応ツールバーの活性、非活性を更新する
                m_cAddConnectionButton.Enabled = bEnableAdd;
                m_cDeleteConnectionButton.Enabled = bEnableDelete;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ツリーのコネクション情報の反映
        /// </summary>
        /// <param name="cConnectionData">情報取得コネクション情報</param>
        /// <param name="cTreeNodeList">反映対象ツリーノードリスト</param>
        /// <returns></returns>
        public uint UpdateConnectionNode(MILALIAConnectionData cConnectionData, ref List<TreeNode> cTreeNodeList)
        {
            // Works on the parent of the first node in the list. It finds the node's index (0 if
            // no child matches), then checks whether the neighbours still bracket the new number.
            // If they do, only the text and tooltip change; otherwise the node is cloned, removed
            // and reinserted at its sorted place. Example: with siblings 001, 005, 009 and 005
            // renumbered to 010, 009 is below 010, so the node moves and, with no number of 10 or
            // more left, goes to the end.
            try
            {
                // 引数チェック
                if ((null == cConnectionData)
                    || (null == cTreeNodeList))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 対象ノードを所有する親ノードの取得
                TreeNode cParentNode = cTreeNodeList[0].Parent;

                // どの位置のノードがマッチしているのか
                int iFuncMatchIndex = 0;

                for (int iCountMatchCmt = 0; iCountMatchCmt < cParentNode.Nodes.Count; iCountMatchCmt++)
                {
                    // データ値比較
                    if ((cParentNode.Nodes[iCountMatchCmt].Tag as MILALIAConnectionData) == cConnectionData)
                    {
                        // 位置確定
                        iFuncMatchIndex = iCountMatchCmt;
                        break;
                    }
                }

                //ソートをしなければならないかブーリアン値で確認
                bool bFuncIsSort = false;

                // ①先頭の場合
                if (0 == iFuncMatchIndex)
                {
                    // At the first position, sorting is needed only when a next sibling exists, is
                    // a connection and has a smaller number.
                    if ((1 != cParentNode.Nodes.Count)
                        && ((cParentNode.Nodes[iFuncMatchIndex + 1].Tag as MILALIAConnectionData) != null))
                    {
                        if (cConnectionData.usConnectionNo > (cParentNode.Nodes[iFuncMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo)
                        {
                            bFuncIsSort = true;
                        }
                    }
                }

                // ②末尾の場合
                else if ((cParentNode.Nodes.Count - 1) == iFuncMatchIndex)
                {
                    // At the last position, sorting is needed when the previous connection's
                    // number is equal or larger.
                    if (cConnectionData.usConnectionNo <= (cParentNode.Nodes[iFuncMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo)
                    {
                        bFuncIsSort = true;
                    }
                }

                // ③上にも下にも、ノードが存在する場合
                else
                {
                    // In the middle, when the next sibling is not a connection (a unit or module
                    // node), only the previous number is compared.
                    if ((cParentNode.Nodes[iFuncMatchIndex + 1].Tag as MILALIAConnectionData) != null)
                    {
                        ushort usBeforeConnectionNo = (cParentNode.Nodes[iFuncMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo;
                        ushort usAfterConnectionNo = (cParentNode.Nodes[iFuncMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo;

                        // 上にも下にも、データがある場合、ConnectionValueの値を比較して、ソートをするかを決める
                        if ((usBeforeConnectionNo >= cConnectionData.usConnectionNo)
                            || (usAfterConnectionNo < cConnectionData.usConnectionNo))
                        {
                            bFuncIsSort = true;
                        }
                    }
                    else
                    {
                        if (cConnectionData.usConnectionNo <= (cParentNode.Nodes[iFuncMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo)
                        {
                            bFuncIsSort = true;
                        }
                    }
                }

                // データ位置がそのままであれば、テキストのみ変更（ソートしない）
                if (false == bFuncIsSort)
                {
                    cParentNode.Nodes[iFuncMatchIndex].Text = string.Format(SOLNORIACultureInfo.CurrentCulture,Properties.Resources.CONNECTION_TREEITEM_CONNECTION, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture), cConnectionData.strComment);
                    cParentNode.Nodes[iFuncMatchIndex].ToolTipText = cParentNode.Nodes[iFuncMatchIndex].Text;
                }
                // データ位置があっていなければ、ソートしてから挿入
                else
                {
                    // 複製を作って挿入後削除
                    TreeNode cTempNode = (TreeNode)cTreeNodeList[0].Clone();
                    // Clone copies the node's text, Tag, images and children; the clone takes the
                    // old node's place in the sort.
                    cTreeNodeList[0].Remove();

                    // Reinsertion goes before the first child that is not a connection or has an
                    // equal or larger number. An equal number therefore lands before the existing
                    // node here, while AddConnectionToTree puts it after.
                    int iFuncSortMatchIndex = cParentNode.Nodes.Count;

                    // コネクションソート比較
                    for (int iSort = 0; iSort < cParentNode.Nodes.Count; ++iSort)
                    {
                        // データ値比較
                        MILALIAConnectionData cConnectionDataSort = (cParentNode.Nodes[iSort].Tag as MILALIAConnectionData);

                        // 配下にコネクション以外が存在する場合ループを抜けてその位置に設定する。
                        if (null == cConnectionDataSort)
                        {
                            iFuncSortMatchIndex = iSort;
                            break;
                        }
                        else if (cConnectionDataSort.usConnectionNo >= cConnectionData.usConnectionNo)
                        {
                            // 位置が探索されたのでループを抜ける
                            iFuncSortMatchIndex = iSort;
                            break;
                        }
                    }

                    // 再作成しつつ、挿入する
                    cTempNode.Text = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_TREEITEM_CONNECTION, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture), cConnectionData.strComment);
                    cTempNode.ToolTipText = cTempNode.Text;

                    cParentNode.Nodes.Insert(iFuncSortMatchIndex, cTempNode);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// グリッドのコネクション情報の反映
        /// </summary>
        /// <param name="cConnectionData">情報取得コネクション情報</param>
        /// <returns></returns>
        public uint UpdateConnectionRow(MILALIAConnectionData cConnectionData)
        {
            // Applies the same bracket test as UpdateConnectionNode to grid rows. If the number
            // still fits between its neighbours, only the number and name cells change. Otherwise
            // the row is cloned, refilled, removed and reinserted at its sorted place, then
            // selected and scrolled to the top, and that selection is copied to the PPS grid and
            // the tree. A connection with no row is treated as row 0.
            try
            {
                // 引数チェック
                if (null == cConnectionData)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }


                // 複製を作って挿入後削除
                DataGridViewRow cTempRow = null;
                int iSelectMatchIndex = 0;

                // 位置の探索
                foreach (DataGridViewRow cRow in m_cConnectionDataGridView.Rows)
                {
                    if ((cRow.Tag as MILALIAConnectionData) == cConnectionData)
                    {
                        iSelectMatchIndex = cRow.Index;
                        break;
                    }
                }

                // ソートが必要か
                bool bFuncIsSort = false;

                // ①先頭の場合
                if (0 == iSelectMatchIndex)
                {
                    // コネクションが2件以上ある場合
                    if ((1 != m_cConnectionDataGridView.Rows.Count) && cConnectionData.usConnectionNo > (m_cConnectionDataGridView.Rows[iSelectMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo)
                    {
                        bFuncIsSort = true;
                    }
                }
                // ②末尾の場合
                else if ((m_cConnectionDataGridView.Rows.Count - 1) == iSelectMatchIndex)
                {
                    if (cConnectionData.usConnectionNo <= (m_cConnectionDataGridView.Rows[iSelectMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo)
                    {
                        bFuncIsSort = true;
                    }
                }
                // ③上にも下にも、行が存在する場合
                else
                {
                    ushort usBeforeConnectionNo = (m_cConnectionDataGridView.Rows[iSelectMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo;
                    ushort usAfterConnectionNo = (m_cConnectionDataGridView.Rows[iSelectMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo;

                    // 上にも下にも、データがある場合、ConnectionValueの値を比較して、ソートをするかを決める
                    if ((usBeforeConnectionNo >= cConnectionData.usConnectionNo)
                        || (usAfterConnectionNo < cConnectionData.usConnectionNo))
                    {
                        bFuncIsSort = true;
                    }
                }

                // データ位置がそのままであれば、テキストのみ変更（ソートしない）
                if (false == bFuncIsSort)
                {
                    // In place, only cells 0 and 2 change; the owner-station columns are not
                    // touched by this update.
                    m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));
                    m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[2].Value = cConnectionData.strComment;
                }
                else
                {
                    // 複製を作って挿入後削除
                    cTempRow = (DataGridViewRow)m_cConnectionDataGridView.Rows[iSelectMatchIndex].Clone();

                    // [No.]列
                    cTempRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                    // 変わらない
                    cTempRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[1].Value.ToString());

                    // [コネクション名]列
                    cTempRow.Cells[2].Value = cConnectionData.strComment;

                    // [基本機器]列
                    if (cConnectionData.cOwnerStation.bIsModule)
                    {
                        // Cell 4 holds the module name only for module-owned connections, so it is
                        // copied only then; cells 1, 3, 5 and 6 are carried over from the old row.
                        cTempRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[3].Value.ToString());

                        // [モジュール]列
                        cTempRow.Cells[4].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[4].Value.ToString());
                    }
                    else
                    {
                        // [ユニット名]列
                        cTempRow.Cells[3].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[3].Value.ToString());
                    }

                    // [IPアドレス]列
                    cTempRow.Cells[5].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[5].Value.ToString());

                    // [スロット]列
                    cTempRow.Cells[6].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionDataGridView.Rows[iSelectMatchIndex].Cells[6].Value.ToString());

                    // The old row is disposed and removed before the insertion scan, so the scan
                    // never meets the row being moved.
                    m_cConnectionDataGridView.Rows[iSelectMatchIndex].Dispose();
                    m_cConnectionDataGridView.Rows.RemoveAt(iSelectMatchIndex);

                    // The row is inserted before the first row with an equal or larger number, or
                    // at the end.
                    int iFuncSortMatchIndex = m_cConnectionDataGridView.Rows.Count;

                    // コネクションのソート
                    foreach (DataGridViewRow cRow in m_cConnectionDataGridView.Rows)
                    {
                        if ((cRow.Tag as MILALIAConnectionData).usConnectionNo >= cConnectionData.usConnectionNo)
                        {
                            // 位置が探索されたのでループを抜ける
                            iFuncSortMatchIndex = cRow.Index;
                            break;
                        }
                    }

                    m_cConnectionDataGridView.Rows.Insert(iFuncSortMatchIndex, cTempRow);

                    //挿入した行を選択状態にする。
                    m_cConnectionDataGridView.ClearSelection();
                    // The moved row becomes the only selection and the first displayed row.
                    m_cConnectionDataGridView.CurrentCell = m_cConnectionDataGridView[0, iFuncSortMatchIndex];
                    m_cConnectionDataGridView.Rows[iFuncSortMatchIndex].Selected = true;
                    m_cConnectionDataGridView.FirstDisplayedScrollingRowIndex = iFuncSortMatchIndex;
                    // PPSグリッドに選択を反映する
                    uint uiResult = RefreshPPSGridView(MILALIAConnectionListDisplayMode.GridMode);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // ツリーに選択を反映する
                    uiResult = RefreshTreeView(MILALIAConnectionListDisplayMode.GridMode);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;

        }

        /// <summary>
        /// PPSグリッドのコネクション情報の反映
        /// </summary>
        /// <param name="cConnectionData">情報取得コネクション情報</param>
        /// <returns></returns>
        public uint UpdateConnectionPPSRow(MILALIAConnectionData cConnectionData)
        {
            // Same bracket test and move as UpdateConnectionRow, applied to the PPS grid. The
            // in-place path also refreshes cell 3, because the PPS value depends on the connection
            // settings. Selection is not changed here; when the plain grid row moves,
            // UpdateConnectionRow copies its new selection into this grid.
            try
            {
                // 引数チェック
                if (null == cConnectionData)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 複製を作って挿入後削除
                DataGridViewRow cTempRow = null;
                int iSelectMatchIndex = 0;

                // 位置の探索
                foreach (DataGridViewRow cRow in m_cConnectionPPSDataGridView.Rows)
                {
                    if ((cRow.Tag as MILALIAConnectionData) == cConnectionData)
                    {
                        iSelectMatchIndex = cRow.Index;
                        break;
                    }
                }

                // ソートが必要か
                bool bFuncIsSort = false;

                // ①先頭の場合
                if (0 == iSelectMatchIndex)
                {
                    // コネクションが2件以上ある場合
                    if ((1 != m_cConnectionPPSDataGridView.Rows.Count)
                        && (cConnectionData.usConnectionNo > (m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo))
                    {
                        bFuncIsSort = true;
                    }
                }
                // ②末尾の場合
                else if ((m_cConnectionPPSDataGridView.Rows.Count - 1) == iSelectMatchIndex)
                {
                    if (cConnectionData.usConnectionNo <= (m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo)
                    {
                        bFuncIsSort = true;
                    }
                }
                // ③上にも下にも、行が存在する場合
                else
                {
                    ushort usBeforeConnectionNo = (m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex - 1].Tag as MILALIAConnectionData).usConnectionNo;
                    ushort usAfterConnectionNo = (m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex + 1].Tag as MILALIAConnectionData).usConnectionNo;

                    // 上にも下にも、データがある場合、ConnectionValueの値を比較して、ソートをするかを決める
                    if ((usBeforeConnectionNo >= cConnectionData.usConnectionNo)
                        || (usAfterConnectionNo < cConnectionData.usConnectionNo))
                    {
                        bFuncIsSort = true;
                    }
                }


                // データ位置がそのままであれば、テキストのみ変更（ソートしない）
                if (false == bFuncIsSort)
                {
                    m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));
                    m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Cells[4].Value = cConnectionData.strComment;

                    string strPPSIndexSelect = GetPPSString(cConnectionData);
                    m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Cells[3].Value = strPPSIndexSelect;
                }
                else
                {
                    // 複製を作って挿入後削除
                    cTempRow = (DataGridViewRow)m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Clone();

                    // [No.]列
                    cTempRow.Cells[0].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, cConnectionData.usConnectionNo.ToString(CONNECTION_NO_FORMAT, SOLNORIACultureInfo.CurrentCulture));

                    // 変わらない
                    cTempRow.Cells[1].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Cells[1].Value.ToString());

                    // 変わらない
                    cTempRow.Cells[2].Value = string.Format(SOLNORIACultureInfo.CurrentCulture, m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Cells[2].Value.ToString());

                    // [PPS(Pk)]列
                    string strRefreshIndexPPS = GetPPSString(cConnectionData);
                    cTempRow.Cells[3].Value = strRefreshIndexPPS;

                    // [コネクション名]列
                    cTempRow.Cells[4].Value = cConnectionData.strComment;

                    m_cConnectionPPSDataGridView.Rows[iSelectMatchIndex].Dispose();
                    m_cConnectionPPSDataGridView.Rows.RemoveAt(iSelectMatchIndex);

                    int iFuncSortMatchIndex = m_cConnectionPPSDataGridView.Rows.Count;

                    // コネクションのソート
                    foreach (DataGridViewRow cRow in m_cConnectionPPSDataGridView.Rows)
                    {
                        if ((cRow.Tag as MILALIAConnectionData).usConnectionNo >= cConnectionData.usConnectionNo)
                        {
                            // 位置が探索されたのでループを抜ける
                            iFuncSortMatchIndex = cRow.Index;
                            break;
                        }
                    }

                    m_cConnectionPPSDataGridView.Rows.Insert(iFuncSortMatchIndex, cTempRow);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 更新ボタンが押下されたときに更新するTag情報まとめ上げ処理
        /// </summary>
        /// <returns></returns>
        public uint UpdateControlTagWhenApply()
        {
            // Re-links every view to the objects of the controller's current copy after an apply.
            // Each plain grid row and its tree nodes, then each PPS row, get the copy object with
            // the same connection number. Tree nodes are found through the old reference before
            // the row's Tag changes. First throws when a number has no match, and the catch
            // returns SYSTEM_ERROR. OnItemTick then republishes the current selection with the new
            // objects.
            try
            {
                List<MILALIAConnectionData> cUpDateConnectionList = null;
                if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.GetConnectionAllListFromCopy(out cUpDateConnectionList))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //どうしても生の参照では無くしたいので参照の張り直し作業をします
                foreach (DataGridViewRow row in m_cConnectionDataGridView.Rows)
                {
                    MILALIAConnectionData cTargetConnection = (row.Tag as MILALIAConnectionData);

                    if (null != cTargetConnection)
                    {
                        // Connection numbers are the key, so if two connections share a number,
                        // the first one in the copy list is taken for both.
                        MILALIAConnectionData cUpDateData = cUpDateConnectionList.First(copyData => copyData.usConnectionNo == cTargetConnection.usConnectionNo);
                        List<TreeNode> cTreeNodeList = null;

                        if (SOLNORIAReturnCode.SUCCESS != CheckTreeNodeForConnectionData(new List<MILALIAConnectionData> { cTargetConnection }, out cTreeNodeList))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        foreach (TreeNode cTreeNode in cTreeNodeList)
                        {
                            cTreeNode.Tag = cUpDateData;
                        }

                        row.Tag = cUpDateData;
                    }
                }

                foreach (DataGridViewRow row in m_cConnectionPPSDataGridView.Rows)
                {
                    MILALIAConnectionData cTargetConnection = (row.Tag as MILALIAConnectionData);

                    if (null != cTargetConnection)
                    {
                        MILALIAConnectionData cUpDateData = cUpDateConnectionList.First(copyData => copyData.usConnectionNo == cTargetConnection.usConnectionNo);
                        row.Tag = cUpDateData;
                    }
                }                
                // Called directly with null arguments, which it does not read; it also stops the
                // delay timer.
                OnItemTick(null,null);
            }
            catch 
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// テキストコピー処理
        /// </summary>
        private void OnConnectionTextCopy()
        {
            // 変更処理実施
            try
            {
                // Grid text copy: one list of cell strings per selected row, in row order, written
                // to the clipboard by SOLNORIAClipbordTextConverter. A non-adjacent selection shows a
                // message and copies nothing.
                bool bAbnormalRangeSelect = false;
                List<int> rowIndexList = null;

                // グリッド内での選択行が順番に選択されているかをチェック
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(m_cConnectionDataGridView, out bAbnormalRangeSelect, out rowIndexList))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (true == bAbnormalRangeSelect)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }

                // 取得した行リストを元に文字列を取得する。
                List<List<string>> dataTable;
                if (SOLNORIAReturnCode.SUCCESS != GetDataTable(rowIndexList, out dataTable))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // クリップボードに出力する。
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.SetClipbordText(dataTable))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            return;
        }

        /// <summary>
        /// PPSテキストコピー処理
        /// </summary>
        private void OnPPSConnectionTextCopy()
        {
            // 変更処理実施
            try
            {
                // Same steps as OnConnectionTextCopy, reading from the PPS grid.
                bool bAbnormalRangeSelect = false;
                List<int> rowIndexList = null;

                // グリッド内での選択行が順番に選択されているかをチェック
                if (SOLNORIAReturnCode.SUCCESS != IsAbnormalRangeSelect(m_cConnectionPPSDataGridView, out bAbnormalRangeSelect, out rowIndexList))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (true == bAbnormalRangeSelect)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }

                // 取得した行リストを元に文字列を取得する。
                List<List<string>> dataTable;
                if (SOLNORIAReturnCode.SUCCESS != GetPPSDataTable(rowIndexList, out dataTable))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // クリップボードに出力する。
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.SetClipbordText(dataTable))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            return;
        }

        /// <summary>
        /// 行が順番に選択されているかを確認する処理
        /// </summary>
        /// <param name="cDataGrid">グリッド</param>
        /// <param name="bIsAbnormal">行が順番に選択されているかの判定値</param>
        /// <param name="rowIndexList">最終的な行情報のリスト化</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint IsAbnormalRangeSelect(DataGridView cDataGrid, out bool bIsAbnormal, out List<int> rowIndexList)
        {
            // Returns the selected row indexes when they form one contiguous block. bIsAbnormal
            // starts true and becomes false only at the end of a successful check. Zero rows count
            // as abnormal, and one row uses CurrentRow's index. Several rows are sorted by index
            // and must follow each other: 3, 4, 5 gives [3, 4, 5], while 3, 5 is abnormal.
            // Abnormal results still return SUCCESS; SYSTEM_ERROR means an exception.
            bIsAbnormal = true;
            rowIndexList = null;
            try
            {
                rowIndexList = new List<int>();
                // グリッドで選択されている行数を取得
                int iSelectedCount = cDataGrid.SelectedRows.Count;

                if (0 == iSelectedCount)
                {
                    bIsAbnormal = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // グリッドで選択されている行数が1以外の場合
                else if (1 != iSelectedCount)
                {
                    int iFuncCheckRow = -1;
                    foreach (DataGridViewRow cRow in cDataGrid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
                    {
                        // 初期値-1の場合
                        if (-1 == iFuncCheckRow)
                        {
                            iFuncCheckRow = cRow.Index;
                        }
                        else
                        {
                            // 前の行の次の行でない場合
                            if (iFuncCheckRow + 1 != cRow.Index)
                            {
                                // 異常ケース
                                bIsAbnormal = true;
                                return SOLNORIAReturnCode.SUCCESS;
                            }
                            iFuncCheckRow = cRow.Index;
                        }

                        rowIndexList.Add(cRow.Index);
                    }
                }
                //1行のみの場合
                else
                {
                        // With no current row this throws, and the method returns SYSTEM_ERROR.
                        rowIndexList.Add(cDataGrid.CurrentRow.Index);
                }
                bIsAbnormal = false;
            }
            catch
            {
                bIsAbnormal = true;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// クリップボードに出力するデータテーブルを作る。
        /// </summary>
        ///  <param name="rowIndexList">対象行情報</param>
        ///  <param name="dataTable">出力対象の行情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetDataTable(List<int> rowIndexList, out List<List<string>> dataTable)
        {
            // 初期化
            dataTable = null;

            // Builds one inner list per row, in the order of rowIndexList, holding the formatted
            // value of every column by column index.
            try
            {
                dataTable = new List<List<string>>();
                foreach (int nRow in rowIndexList)
                {
                    List<string> cList = new List<string>();
                    // 列分処理する
                    for (int nCol = 0; nCol < m_cConnectionDataGridView.ColumnCount; nCol++)
                    {
                        cList.Add(m_cConnectionDataGridView[nCol, nRow].FormattedValue.ToString());
                    }
                    dataTable.Add(cList);
                }
            }
            catch
            {
                dataTable = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// クリップボードに出力するデータテーブルを作る。
        /// </summary>
        /// <param name="rowIndexList">対象行情報</param>
        /// <param name="dataTable">出力対象の行情報</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetPPSDataTable(List<int> rowIndexList, out List<List<string>> dataTable)
        {
            // 初期化
            dataTable = null;

            // Columns are read by index, so if the user dragged PPS columns into a new order, the
            // copied text still follows column index order; hidden columns would be included too.
            try
            {
                dataTable = new List<List<string>>();
                foreach (int nRow in rowIndexList)
                {
                    List<string> cList = new List<string>();
                    // 列分処理する
                    for (int nCol = 0; nCol < m_cConnectionPPSDataGridView.ColumnCount; nCol++)
                    {
                        cList.Add(m_cConnectionPPSDataGridView[nCol, nRow].FormattedValue.ToString());
                    }
                    dataTable.Add(cList);
                }
            }
            catch
            {
                dataTable = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// マスタノードの取得
        /// </summary>
        /// <param name="cMasterNode">マスターノードオブジェクト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS　
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint GetMasterNode(out TreeNode cMasterNode)
        {
            // 初期化
            cMasterNode = null;
            // A TreeView's Nodes collection holds root nodes, so Nodes[0] has no parent and the
            // loop ends at once. An empty tree throws, and the method returns SYSTEM_ERROR with a
            // null node.
            try
            {
                cMasterNode = m_cConnectionTreeView.Nodes[0];

                // ルートノードまで辿る
                while (null != cMasterNode.Parent)
                {
                    cMasterNode = cMasterNode.Parent;
                }
            }
            catch
            {
                cMasterNode = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 変更イベント発行
        /// </summary>
        /// <param name="cConnectionData">コネクション情報オブジェクト</param>
        private void PublishChangeSelectItem(MILALIAConnectionData cConnectionData)
        {
            // With no subscriber, the general error message is shown, so the owner must subscribe
            // to ChangeSelectItem before the first selection change lets the timer fire.
            try
            {
                // 前判定
                if (null == ChangeSelectItem)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // イベント引数の作成
                MILALIAConnectionChangeEventArgs evtArg = new MILALIAConnectionChangeEventArgs(cConnectionData);
                // パブリッシュ
                ChangeSelectItem(this, evtArg);
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        private void CopyConnection()
        {
            // Copies the selected tree connection. CopyForClipboard makes the copy,
            // DataContractSerializer turns it into bytes, and the bytes are stored under
            // CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION. Passing true to SetDataObject leaves
            // the data on the clipboard after the application exits. PasteConnection reverses
            // these steps.
            try
            {
                MILALIAConnectionData cCopyConnection = m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData;

                // A station or folder node is not a connection, so the general message is shown.
                if (null == cCopyConnection)
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                //コネクションのコピーを作る
                MILALIAConnectionData cClipBordConnectionData = null;
                if (SOLNORIAReturnCode.SUCCESS != cCopyConnection.CopyForClipboard(out cClipBordConnectionData))
                {
                    MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                DataObject cClipboardData = new DataObject();
                using (MemoryStream cMemory = new MemoryStream())
                {
                    // DataContractSerializerを通して、MemoryStreamに変換する。
                    new System.Runtime.Serialization.DataContractSerializer(typeof(MILALIAConnectionData)).WriteObject(cMemory, cClipBordConnectionData);

                    // ストリームの位置を先頭に戻す
                    cMemory.Position = 0L;
                    // コピー先のバッファに情報を登録する
                    byte[] byteData = cMemory.ToArray();
                    cClipboardData.SetData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION, byteData);
                }

                //クリップボードに登録する
                Clipboard.SetDataObject(cClipboardData, true);
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 貼り付け処理
        /// </summary>
        private void PasteConnection()
        {
            // Pastes one connection from the clipboard under the selected tree node. The target
            // station comes from the node: a folder gives its parent (the host station), a station
            // gives itself, and a connection gives its owner. The checks collect at most one
            // message; if one was set, it is shown and nothing is pasted. Without clipboard data
            // in the expected format, nothing happens.
            try
            {
                IDataObject iData = Clipboard.GetDataObject();

                //コネクションデータが入っていれば処理続行
                if (Clipboard.ContainsData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION))
                {
                    MILALIAConnectionData cPasteConnectionData = null;
                    // If the clipboard entry is not a byte array, the MemoryStream constructor
                    // throws and the catch shows the general message.
                    using (MemoryStream cMemory = new MemoryStream(iData.GetData(CLIPBOARD_FORMAT_CONNECTION_EDIT_CONNECTION) as byte[]))
                    {
                        // デシリアライザ経由で情報取得
                        cPasteConnectionData = new System.Runtime.Serialization.DataContractSerializer(typeof(MILALIAConnectionData)).ReadObject(cMemory) as MILALIAConnectionData;
                    }

                    //選択アイテムに応じた局データの取得
                    IMNCEIPStationAdapterForConnectionSetting cSelectedStation = null;
                    if (m_cConnectionTreeView.SelectedNode.Tag is ParamDefine.ConnectionTreeNodeType)
                    {
                        cSelectedStation = m_cConnectionTreeView.SelectedNode.Parent.Tag as IMNCEIPStationAdapterForConnectionSetting;
                    }
                    else if (m_cConnectionTreeView.SelectedNode.Tag is IMNCEIPStationAdapterForConnectionSetting)
                    {
                        cSelectedStation = m_cConnectionTreeView.SelectedNode.Tag as IMNCEIPStationAdapterForConnectionSetting;
                    }
                    else if(m_cConnectionTreeView.SelectedNode.Tag is MILALIAConnectionData)
                    {
                        cSelectedStation = (m_cConnectionTreeView.SelectedNode.Tag as MILALIAConnectionData).cOwnerStation;
                    }
                    else
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;                        
                    }

                    //最終メッセージを返す
                    MILALIAMessageViewer cMessageResult = new MILALIAMessageViewer(m_cCoreCtrl);

                    //登録対象のコネクションのチェック
                    uint uiResult = CheckPasteConnection(cSelectedStation,
                                                         cPasteConnectionData ,
                                                         cMessageResult);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        // 失敗時はメッセージを表示する
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    if (true == cMessageResult.bMessageIsRegisterd)
                    {                     
                        cMessageResult.Show(this);
                        return;                       
                    }

                    List<MILALIAConnectionData> cConnectionDatas = new List<MILALIAConnectionData>();
                    // PasteConnections takes a list, so a single-item list is passed.
                    cConnectionDatas.Add(cPasteConnectionData);
                    //コネクションリスト情報に登録
                    if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.PasteConnections(cSelectedStation,cConnectionDatas))
                    {
                        MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    else
                    {
                        //貼り付けコネクションの反映
                        uiResult = AddConnectionToGrid(cPasteConnectionData);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            // 失敗時はメッセージを表示する
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        uiResult = AddConnectionToPPSGrid(cPasteConnectionData);
                        if (SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            // 失敗時はメッセージを表示する
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        // ツリー追加
                        TreeNode cPasteParentNode = null;
                        // The tree parent is the selected node's parent for a connection node, and
                        // the selected node itself otherwise, so the pasted connection joins its
                        // siblings.
                        if (m_cConnectionTreeView.SelectedNode.Tag is MILALIAConnectionData)
                        {
                            cPasteParentNode = m_cConnectionTreeView.SelectedNode.Parent;
                        }
                        else
                        {
                            cPasteParentNode = m_cConnectionTreeView.SelectedNode;
                        }

                        TreeNode cNewTreeNode = null;
                        if (SOLNORIAReturnCode.SUCCESS != AddConnectionToTree(cPasteParentNode, cPasteConnectionData, out cNewTreeNode))
                        {
                            // 失敗時はメッセージを表示する
                            MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        // 追加したアイテムの選択
                        m_cConnectionTreeView.SelectedNode = cNewTreeNode;
                        m_cConnectionTreeView.SelectedNode.EnsureVisible();

                        // PPSの合計算出
                        UpdateSumPPS(this, EventArgs.Empty);
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 貼り付け時の登録対象コネクションのチェック
        /// </summary>
        /// <param name="cStation">対象局</param>
        /// <param name="cCheckConnection">対象コネクション</param>
        /// <param name="cMessageResult">最終的に表示するメッセージ情報オブジェクト</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint CheckPasteConnection(IMNCEIPStationAdapterForConnectionSetting cStation, MILALIAConnectionData cCheckConnection, IMNCMessageViewer cMessageResult)
        {
            // Checks, in order: the total connection count, adapter memory for Adapter
            // connections, the source device's identity against the target station, the scan list
            // type against the selected node, and the Exclusive Owner rule. The first failed check
            // sets one message and returns SUCCESS; SYSTEM_ERROR means the check itself failed.
            try
            {
                // 登録可能コネクション数かどうかをチェックする
                if (MILALIAConnectionListDataCtrl.MAX_CONNECTION_COUNT <= m_cConnectionListDataCtrl.usConnectionCountFromCopy)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060009);
                    return SOLNORIAReturnCode.SUCCESS;
                }


                // アダプタか？
                ParamDefine.MILALIAScanListType eScanListType = ParamDefine.MILALIAScanListType.ADAPTER;
                // The adapter memory rule counts what this connection would add. With limit M and
                // a current count of M minus 1, an Exclusive Owner adapter connection adds 2 and
                // is refused, while any other adds 1 and is allowed. AddConnection instead refuses
                // once the current count reaches M.
                if (eScanListType.Equals(cCheckConnection.eScanListType))
                {
                    //最大割付メモリサイズチェック
                    if (MILALIAConnectionListDataCtrl.MAX_ADAPTER_COUNT < (m_cConnectionListDataCtrl.usAdapterMemCntFromCopy + GetAdapterAddMemCnt(cCheckConnection)))
                    {
                        cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060015);
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                //コネクションのDeviceInfoチェック
                if ((cStation.cUnitCatalogData.DeviceInfo.VendCode == cCheckConnection.usVendCodeReadout)
                    && (cStation.cUnitCatalogData.DeviceInfo.ProdType == cCheckConnection.usProdTypeReadout)
                    && (cStation.cUnitCatalogData.DeviceInfo.ProdCode == cCheckConnection.usProdCodeReadout)
                    && (cStation.cUnitCatalogData.DeviceInfo.MajRev == cCheckConnection.byteMajRevReadout))
                {
                    //同一ユニットの判定をするのでOK。以下確認に進む
                }
                else
                {
                    //NG同一判定
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060011);
                    // The vendor code, product type, product code and major revision recorded on
                    // the connection must all equal the target station's device info; otherwise
                    // MSGID_00060011 is set.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // 選択アイテムのアイテム種別の取得
                ParamDefine.ConnectionTreeNodeType eTreeNodeType = ParamDefine.ConnectionTreeNodeType.MASTERSTATION;
                // The node type decides which scan list types may be pasted here. A station node
                // reports its own type, and a connection node reports the type of its owner
                // station.
                if (m_cConnectionTreeView.SelectedNode.Tag is ParamDefine.ConnectionTreeNodeType)
                {
                    eTreeNodeType = (ParamDefine.ConnectionTreeNodeType)m_cConnectionTreeView.SelectedNode.Tag;
                }
                else if (m_cConnectionTreeView.SelectedNode.Tag is IMNCEIPStationAdapterForConnectionSetting)
                {
                    eTreeNodeType = ((IMNCEIPStationAdapterForConnectionSetting)m_cConnectionTreeView.SelectedNode.Tag).eConnectionTreeNodeType;
                }
                else if (m_cConnectionTreeView.SelectedNode.Tag is MILALIAConnectionData)
                {
                    eTreeNodeType = ((MILALIAConnectionData)m_cConnectionTreeView.SelectedNode.Tag).cOwnerStation.eConnectionTreeNodeType;

                    //ホスト局のコネクションの場合は親ノードの種別を使う
                    if (eTreeNodeType == ParamDefine.ConnectionTreeNodeType.MASTERSTATION)
                    {
                        // A host station connection sits under the Adapter or Tag folder, so the
                        // folder's enum Tag gives the type.
                        eTreeNodeType = (ParamDefine.ConnectionTreeNodeType)m_cConnectionTreeView.SelectedNode.Parent.Tag;
                    }
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 選択ノードと貼り付け属性の確認処理
                bool bIsSelectCheck;
                if (SOLNORIAReturnCode.SUCCESS != CheckScanListType(cCheckConnection.eScanListType, eTreeNodeType, out bIsSelectCheck))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                if (false == bIsSelectCheck)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060011);
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The cast requires m_cCoreCtrl to be an MILALIACoreCtrl. When duplicates are
                // allowed, this check is skipped.
                if ((false == ((MILALIACoreCtrl)m_cCoreCtrl).bExclusiveOwnerDuplicate)
                    && (ParamDefine.MILALIAApplicationType.EXCLUSIVE_OWNER == cCheckConnection.byteApplicationType))
                {
                    //対象局にExclusive Ownerが存在するかを判定する。
                    bool bIsExclusiveOwner = false;
                    if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListDataCtrl.ContainsExclusiveOwnerFromCopy(cStation, out bIsExclusiveOwner))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    //Exclusive Ownerが存在すればエラーメッセージを設定する。
                    if (false != bIsExclusiveOwner)
                    {
                        cMessageResult.SetMessage(MILALIAMessageID.MSGID_00060010);
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 選択ノードと貼り付け属性の確認処理
        /// </summary>
        /// <param name="eScanListType">対象スキャンリスト</param>
        /// <param name="eTreeNodeType">対象ツリーノード種別</param>
        /// <param name="bCheckResult">確認値結果</param>
        /// <returns>成功時：SOLNORIAReturnCode.SUCCESS
        /// 失敗時：SOLNORIAReturnCode.SYSTEM_ERROR</returns>
        private uint CheckScanListType(ParamDefine.MILALIAScanListType eScanListType, ParamDefine.ConnectionTreeNodeType eTreeNodeType, out bool bCheckResult)
        {
            // 初期化
            bCheckResult = false;

            // Adapter connections fit only the Adapter folder, Tag connections only the Tag
            // folder, and Scanner connections only a local station or module node. Any other
            // pairing, including an unknown scan list type, gives false with SUCCESS.
            try
            {
                // スキャンリスト別チェック処理
                switch (eScanListType)
                {
                    case ParamDefine.MILALIAScanListType.ADAPTER:
                        // アダプターツリーノードの場合OK
                        if (ParamDefine.ConnectionTreeNodeType.ADAPTER == eTreeNodeType)
                        {
                            bCheckResult = true;
                        }
                        break;

                    case ParamDefine.MILALIAScanListType.TAG:
                        // タグツリーノードの場合OK
                        if (ParamDefine.ConnectionTreeNodeType.TAG == eTreeNodeType)
                        {
                            bCheckResult = true;
                        }
                        break;

                    case ParamDefine.MILALIAScanListType.SCANNER:
                        // スキャナ or モジュールツリーノードの場合OK
                        if ((ParamDefine.ConnectionTreeNodeType.LOCALSTAION == eTreeNodeType)
                           || (ParamDefine.ConnectionTreeNodeType.MODULE == eTreeNodeType))
                        {
                            bCheckResult = true;
                        }
                        break;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

      
        /// <summary>
        /// PPSの表示文字列を決定する。
        /// </summary>
        /// <param name="cConnection">PPS情報をもつコネクションデータ</param>
        /// <returns>小数点1桁まで切り上げられた表示文字列</returns>
        private string GetPPSString(MILALIAConnectionData cConnection)
        {
            // コネクションがScannerかつClass1の場合は値を返す
            if ((ParamDefine.MILALIAScanListType.SCANNER == cConnection.eScanListType)
                && (ParamDefine.MILALIATransportClassType.CLASS1 == cConnection.byteClass))
            {
                decimal dPPS = ((decimal)cConnection.dPPS);

                //小数第一位に切り上げる
                decimal dPPSShow = Math.Ceiling(dPPS * 10) / 10;

                // Rounded up to one decimal place: 12.34 becomes 12.4, 12.30 stays 12.3 and 0.01
                // becomes 0.1. Number formatting here uses SOLNORIANumberFormat.DefaultInfo, not the
                // culture used for other cells.
                return string.Format(SOLNORIANumberFormat.DefaultInfo, Properties.Resources.CONNECTION_PPSGRIDITEM_PPSFORMAT ,dPPSShow);
            }
            // Every other connection shows the fixed text from CONNECTION_DETAIL_UNIT_NONE instead
            // of a number.
            return string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_DETAIL_UNIT_NONE);
        }

        /// <summary>
        /// 設定しようとしているコネクションによって増えるアダプタAssemblyメモリを計算する。
        /// </summary>
        /// <param name="cCheckConnection">対象コネクション</param>
        /// <returns></returns>
        private int GetAdapterAddMemCnt(MILALIAConnectionData cCheckConnection)
        {
            // Adapter connections take one unit of adapter memory, or two when Exclusive Owner;
            // every other scan list type takes none. CheckPasteConnection adds this to the current
            // count before comparing with the limit.
            int nAddMemSize = 0;

            // アダプタか？
            if (ParamDefine.MILALIAScanListType.ADAPTER == cCheckConnection.eScanListType)
            {
                //Consume
                nAddMemSize = 1;
                // Exclusive Ownerの場合は、Produceと2つ展開される
                if (ParamDefine.MILALIAApplicationType.EXCLUSIVE_OWNER == cCheckConnection.byteApplicationType)
                {
                    nAddMemSize++;
                }
            }
            return nAddMemSize;
        }
        #endregion

    }
}
