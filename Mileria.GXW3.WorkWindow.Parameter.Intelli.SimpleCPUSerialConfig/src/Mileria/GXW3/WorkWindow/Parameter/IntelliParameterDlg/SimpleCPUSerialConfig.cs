/*
 * Edits a serial unit's parameter set in a dialog. Initialize parses a string-keyed dictionary (a
 * unit name, a common wait time and 512 prefixed binary-text parameter slots) into a SerialConfig,
 * hands it to a DataItemController, and lays out one 28-column C1FlexGrid row per item under three
 * fixed header rows. Cell edits, pastes, Delete or cut, default restores and communication-target
 * dialog results all go through the item objects; the EdittingData records they return are bundled
 * into one OperationData per action and pushed onto an UndoRedoController. After each change
 * UpdateForm repaints only the affected grid rows and colours cells by error, read-only or default
 * state, while a filter combo and checkbox hide rows by communication target. OK validates every
 * item, applies the edits and rebuilds the output dictionary that GetOutputData returns; a nesting
 * counter keeps grid redraw suspended across nested update calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig;
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Implements ISpecialToolDialog. Initialize must return true before the form is shown.
    /// GetOutputData returns a copy of the input dictionary until OK replaces it with freshly
    /// serialized values.
    /// </summary>
    public class SimpleCPUSerialConfig : Form, ISpecialToolDialog
    {
        //ユニット名を検索するためのプレフィックス文字
        private const string DATA_PREFIX = "[BINARY_DATA]";

        //共通設定を除いた、パラメータ情報開始位置
        private const int PARAMETER_KEY_START_NO = 4;

        /// <summary>
        /// Unit name read from the input. It is compared with three string-table entries to pick
        /// m_serialUnit, which keeps its default value when none of them match.
        /// </summary>
        private string m_unitName;
        private SerialUnitType m_serialUnit;
        /// <summary>
        /// Header and parameter list built by AnalysisInputData. It is read once, by
        /// BuildItemInfoArray during InitializeDialog; later edits live in the item controller, not
        /// here.
        /// </summary>
        private SerialConfig m_serialConfig;
        /// <summary>
        /// Result handed back through GetOutputData. Initialize sets it to a copy of the input, and
        /// SetOutputDic replaces it wholesale when OK succeeds.
        /// </summary>
        private Dictionary<string, List<string>> m_outputDic;

        /// <summary>
        /// Undo and redo history. Each user action registers one OperationData, so one undo step
        /// reverts a whole paste, clear or default restore.
        /// </summary>
        private UndoRedoController m_undoInfoCtrl;

        /// <summary>
        /// Holds one DataItemInfo per data row. An item's index is stored in its grid row's
        /// UserData, and the item keeps its grid row index in DispRow; every handler uses this
        /// two-way link.
        /// </summary>
        private DataItemController m_itemController;

        /// <summary>
        /// True only while InitializeDialog runs. It makes FlexGrid_AfterSelChange return early, so
        /// selection changes caused by building the grid neither bold a row header nor rewrite the
        /// description.
        /// </summary>
        private bool m_bInitialUpdate;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls. Only the outermost Begin and the matching
        /// last End reach the grid itself.
        /// </summary>
        private int m_iSuspendCount;

        /// <summary>
        /// True while the filter combo's list is open, so commits made while scrolling the list do
        /// not refilter; DropDownClosed filters once instead.
        /// </summary>
        private bool m_bFilterComboDropDown;

        /// <summary>
        /// Menu items are kept as fields so menu_Opening and menu_Closing can toggle them and
        /// Dispose can release them.
        /// </summary>
        private ToolStripMenuItem m_menuUndo;
        private ToolStripMenuItem m_menuRedo;
        private ToolStripMenuItem m_menuCut;
        private ToolStripMenuItem m_menuCopy;
        private ToolStripMenuItem m_menuPaste;

        private IContainer components;
        /// <summary>
        /// Grid with three fixed header rows set in InitializeComponent. Data rows are appended in
        /// item order after them, so item n sits at grid row n + 3; DoFilter relies on that offset.
        /// </summary>
        private C1FlexGridEx FlexGrid;
        private TableLayoutPanel tableLayoutPanel;
        private Label LabelSetting;
        private SplitContainer SplitContainer1;
        private Panel HeadPanel;
        private GroupBox GroupBox;
        private Label CommStartWaitTime;
        private CommStartWaitTimeTextBox CommStartWaitTimeValue;
        private Label CommStartWaitTimeRange;
        private GroupBox Filter_GroupBox;
        private ComboBox Filter_ComboBox;
        private CheckBox FilterType_CheckBox;
        private Label LabelDescription;
        private TextBox Description;
        private Panel ButtonPanel1;
        private Button Default;
        private Button Check;
        private Label border;
        private Panel ButtonPanel2;
        private Button Cancel;
        private Button OK;

        /// <summary>
        /// Last text written to the description box. UpdateDescription compares against it to skip
        /// redundant writes, and the wait-time text box updates it as well.
        /// </summary>
        private string m_szPreDescription = string.Empty;


        /// <summary>
        /// Creates the two controllers only. Nothing is loaded until Initialize is called with the
        /// input dictionary.
        /// </summary>
        public SimpleCPUSerialConfig()
        {
            InitializeComponent();
            StringRes.New(this);

            m_undoInfoCtrl = new UndoRedoController();
            m_itemController = new DataItemController();

            m_bFilterComboDropDown = false;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        private bool InitializeDialog()
        {
            bool bResult = true;

            // Opens the outermost redraw suspension, so the grid repaints once, when the finally
            // block closes it. For example, the counter goes to 1 here, to 2 inside BuildForm and
            // back to 1, to 2 inside UpdateForm and back to 1, and reaches 0 at the finally, where
            // EndUpdate actually runs.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;

            try
            {
                // Resets the controller and builds one item per parameter from the unit type and
                // config parsed earlier. Any exception from here to the end of the try block is
                // reported by the catch below.
                m_itemController.Initialize();
                m_itemController.BuildItemInfoArray(m_serialUnit, m_serialConfig);

                // BuildForm must run before UpdateForm, because UpdateForm only visits grid rows
                // whose UserData BuildForm has set.
                BuildForm();
                UpdateForm();

                // Shows the controller's wait-time value, which BuildItemInfoArray derived from
                // the parsed header.
                CommStartWaitTimeValue.Text = m_itemController.CommStartWaitTimeValue.ToString();

                //こちら先に書かないとfilterの項目がリセットされる
                InitializeFilterList();

                //通信先のラベルを更新
                Filter_ComboBox.SelectedItem = StringRes.GetString(GXW3StringID.ID_TARGETS);

                // Auto-sizes all 28 columns first; the fixed widths set next then override four of
                // them.
                for (int i = 0; i < 28; i++)
                {
                    FlexGrid.AutoSizeCol(i);
                }

                //上記の自動幅では必要な長さが取れず、実際のセルに入力された際に見きれてしまう

                //通信先機器を見切れない長さに設定
                FlexGrid.Cols[4].Width = 200;
                //デバイス先頭を見切れない長さに設定
                FlexGrid.Cols[6].Width = 200;
                //単位換算値を見切れない長さに設定
                FlexGrid.Cols[7].Width = 80;
                //通信先でのデバイス先頭を見きれない長さに設定
                FlexGrid.Cols[27].Width = 200;

                //表示文字列取得
                Text = StringRes.GetString(GXW3StringID.ID_TITLE);

                LabelSetting.Text = StringRes.GetString(GXW3StringID.ID_SETTING_ITEM);
                LabelDescription.Text = StringRes.GetString(GXW3StringID.ID_DESCRIPTION);

                Check.Text = StringRes.GetString(GXW3StringID.ID_BTN_CHECK);
                Default.Text = StringRes.GetString(GXW3StringID.ID_BTN_DEFAULT);
                OK.Text = StringRes.GetString(GXW3StringID.ID_BTN_OK);
                Cancel.Text = StringRes.GetString(GXW3StringID.ID_BTN_CANCEL);
            }
            catch
            {
                // Any exception during building is reported with a generic initialization-failure
                // message, and Initialize then returns false.
                string szCaption = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTITLE);
                string szTextMessage = StringRes.GetString(GXW3StringID.ID_ERROR_INITIALIZEFAIL);
                MessageBox.Show(szTextMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                bResult = false;
            }
            finally
            {
                // Runs on success and on failure, so the flag never stays set and the suspension
                // counter returns to its value before this method.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return bResult;
        }

        /// <summary>
        /// 画面構築
        /// </summary>
        private void BuildForm()
        {
            // Nested inside the suspension opened by InitializeDialog, so only the counter moves
            // here.
            FlexGrid_BeginUpdate();

            try
            {
                // Gives the form an empty legacy context menu; the grid's own right-click menu is
                // the ContextMenuStrip built in BuildFlexGridMenu.
                ContextMenu = new ContextMenu();
                BuildFlexGridMenu();
                // The column count of 28 must match the loops below and in InitializeDialog, the
                // header layout in BuildFlexGrid and the column numbers used by the handlers.
                FlexGrid.Cols.Count = 28;
                BuildFlexGrid();

                // Appends one row per item in item order. For example, the first item gets
                // UserData 0 and DispRow 3, because rows 0 to 2 are the fixed header rows.
                for (int nDispRow = 0; nDispRow < m_itemController.Count; nDispRow++)
                {
                    Row flxRow = FlexGrid.AddItem(string.Empty);
                    flxRow.UserData = nDispRow;

                    DataItemInfo itemInfo = m_itemController[nDispRow];
                    itemInfo.DispRow = flxRow.Index;
                    CellStyle itemStyle;

                    for (int nCol = 0; nCol < 28; nCol++)
                    {
                        // Each cell gets its own new unnamed style, so later per-cell ComboList
                        // and colour changes in UpdateFlexGridRow and SetCellStyle affect only
                        // that cell.
                        itemStyle = FlexGrid.Styles.Add(string.Empty);

                        // The item's input type for the column sets alignment and any combo list.
                        // Types 0 and 10 write the value now, and type 9 writes the fixed
                        // other-station caption on a masked background; the rest stay blank until
                        // UpdateForm fills them.
                        switch (itemInfo.GetInputType(nCol))
                        {
                            case 0: //スイッチ入力（動的表示（文字列入力（バイナリ入力における））
                                {
                                    itemStyle.DataType = typeof(string);
                                    itemStyle.TextAlign = TextAlignEnum.CenterCenter;
                                    string szData = string.Empty;
                                    szData = itemInfo.GetValueString(nCol);
                                    FlexGrid[itemInfo.DispRow, nCol] = szData;
                                    break;
                                }
                            case 1: //文字列選択
                                {
                                    itemStyle.ComboList = itemInfo.GetComboSelection(nCol);
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 2: //コンボボックス
                                {
                                    itemStyle.ComboList = itemInfo.GetComboSelection(nCol);
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 3: //スイッチ入力
                                {
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.RightCenter;
                                    break;
                                }
                            case 10:  //固定値
                                {
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    string szTmp = string.Empty;
                                    szTmp = itemInfo.GetValueString(nCol);
                                    FlexGrid[itemInfo.DispRow, nCol] = szTmp;
                                    break;
                                }
                            case 5: //動的表示（コンボリスト（ASCIIコード入力において））
                                {
                                    itemStyle.ComboList = itemInfo.GetComboSelection(nCol);
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 9: //静的表示（他局の処理データ）
                                {
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.CenterCenter;
                                    itemStyle.BackColor = ColorDefine.BackColor_Mask;
                                    FlexGrid[itemInfo.DispRow, nCol] = StringRes.GetString(GXW3StringID.ID_LIST_DATA_OF_OTHER_STATION);
                                    break;
                                }
                            case 7: //コンボボックス（単位変換の単位）
                                {
                                    itemStyle.ComboList = itemInfo.GetComboSelection(nCol);
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 8: //コンボボックス（メッセージ監視方式）：ブロック指定では使わない
                                {
                                    itemStyle.ComboList = itemInfo.GetComboSelection(nCol);
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 4: //動的表示（コンボボックス（通信先機器における））
                                {
                                    // A ComboList of "..." makes C1FlexGrid draw an ellipsis
                                    // button in the cell. Its click raises CellButtonClick, which
                                    // opens the communication-target dialog through
                                    // ShowCommDestSettingDialog.
                                    itemStyle.ComboList = "...";
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.LeftCenter;
                                    break;
                                }
                            case 6: //編集箇所
                                {
                                    itemStyle.DataType = typeof(String);
                                    itemStyle.TextAlign = TextAlignEnum.RightCenter;
                                    break;
                                }
                            // An unrecognised input type gets a bare style, with no data type,
                            // alignment or list.
                            default:
                                break;
                        }

                        // The style is stored on the cell even for the default case, so each data
                        // cell owns a distinct style object.
                        FlexGrid.SetCellStyle(flxRow.Index, nCol, itemStyle);
                    }

                    // StyleNew creates a row-level style if none exists; it adds a border to both
                    // sides of every cell in the row.
                    flxRow.StyleNew.Border.Direction = BorderDirEnum.Both;
                    flxRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        private void BuildFlexGridMenu()
        {
            // Icons are loaded from resources embedded in this assembly, so each name string must
            // match an embedded resource name exactly.
            Assembly myAssembly = typeof(SimpleCPUSerialConfig).Assembly;

            //Undo
            m_menuUndo = new ToolStripMenuItem();
            m_menuUndo.Text = StringRes.GetString(GXW3StringID.ID_MENU_UNDO);
            m_menuUndo.Image = new Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.Resources.Undo.bmp"));
            // Fuchsia pixels in the bitmaps are drawn as transparent.
            m_menuUndo.ImageTransparentColor = Color.Fuchsia;
            m_menuUndo.ShortcutKeys = Keys.Control | Keys.Z;
            // Only the shortcut text is hidden; the key combination stays assigned to the item.
            m_menuUndo.ShowShortcutKeys = false;
            m_menuUndo.Click += new EventHandler(MenuUndo_Click);

            //Redo
            m_menuRedo = new ToolStripMenuItem();
            m_menuRedo.Text = StringRes.GetString(GXW3StringID.ID_MENU_REDO);
            m_menuRedo.Image = new Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.Resources.Redo.bmp"));
            m_menuRedo.ImageTransparentColor = Color.Fuchsia;
            m_menuRedo.ShortcutKeys = Keys.Control | Keys.Y;
            m_menuRedo.ShowShortcutKeys = false;
            m_menuRedo.Click += new EventHandler(MenuRedo_Click);

            //Cut
            m_menuCut = new ToolStripMenuItem();
            m_menuCut.Text = StringRes.GetString(GXW3StringID.ID_MENU_CUT);
            m_menuCut.Image = new Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.Resources.Cut.bmp"));
            m_menuCut.ImageTransparentColor = Color.Fuchsia;
            m_menuCut.ShortcutKeys = Keys.Control | Keys.X;
            m_menuCut.ShowShortcutKeys = false;
            m_menuCut.Click += new EventHandler(MenuCut_Click);

            //Copy
            m_menuCopy = new ToolStripMenuItem();
            m_menuCopy.Text = StringRes.GetString(GXW3StringID.ID_MENU_COPY);
            m_menuCopy.Image = new Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.Resources.Copy.bmp"));
            m_menuCopy.ImageTransparentColor = Color.Fuchsia;
            m_menuCopy.ShortcutKeys = Keys.Control | Keys.C;
            m_menuCopy.ShowShortcutKeys = false;
            m_menuCopy.Click += new EventHandler(MenuCopy_Click);

            //Paste
            m_menuPaste = new ToolStripMenuItem();
            m_menuPaste.Text = StringRes.GetString(GXW3StringID.ID_MENU_PASTE);
            m_menuPaste.Image = new Bitmap(myAssembly.GetManifestResourceStream("Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig.Resources.Paste.bmp"));
            m_menuPaste.ImageTransparentColor = Color.Fuchsia;
            m_menuPaste.ShortcutKeys = Keys.Control | Keys.V;
            m_menuPaste.ShowShortcutKeys = false;
            m_menuPaste.Click += new EventHandler(MenuPaste_Click);

            // Menu order is undo, redo, a separator, cut, copy, paste, a separator, then the
            // assignment-method submenu appended below.
            List<ToolStripItem> toolStrip = new List<ToolStripItem>()
            {
                m_menuUndo,
                m_menuRedo,
                new ToolStripSeparator(),
                m_menuCut,
                m_menuCopy,
                m_menuPaste,
                new ToolStripSeparator(),
            };

            // Submenu whose Items[0] is the last-position option and Items[1] the
            // arbitrary-position option. DevAssignMethod_DropDownOpening depends on that order,
            // and it overwrites the initial Checked values below each time the submenu opens.
            ToolStripMenuItem methodMenu = new ToolStripMenuItem();
            methodMenu.Text = StringRes.GetString(GXW3StringID.ID_DEV_ASSIGN_METHOD);       //デバイス割り付け方法
            methodMenu.DropDownOpening += DevAssignMethod_DropDownOpening;

            ToolStripMenuItem methodLastMenu = new ToolStripMenuItem();
            methodLastMenu.Text = StringRes.GetString(GXW3StringID.ID_DEV_ASSIGN_METHOD_LAST);
            methodLastMenu.Checked = true;
            methodLastMenu.Click += DevAssignMethodLast_Click;
            methodMenu.DropDownItems.Add(methodLastMenu);

            ToolStripMenuItem methodPoint = new ToolStripMenuItem();
            methodPoint.Text = StringRes.GetString(GXW3StringID.ID_DEV_ASSIGN_METHOD_POINT);
            methodPoint.Checked = false;
            methodPoint.Click += DevAssignMethodPoint_Click;
            methodMenu.DropDownItems.Add(methodPoint);

            toolStrip.Add(methodMenu);

            // Opening disables items whose action is not possible right now; Closing turns them
            // all back on.
            ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(menu_Opening);
            contextMenuStrip1.Closing += new ToolStripDropDownClosingEventHandler(menu_Closing);

            contextMenuStrip1.Items.AddRange(toolStrip.ToArray());

            // The menu is attached to the grid only, so right-clicks elsewhere in the form do not
            // show it.
            FlexGrid.ContextMenuStrip = contextMenuStrip1;
        }

        /// <summary>
        /// FlexGridの固定部初期化処理
        /// </summary>
        private void BuildFlexGrid()
        {
            // Custom merging joins only the ranges added to MergedRanges by FlexGridMergeHeader;
            // other cells never merge by content.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            //画面固定部分情報表示

            //通信開始待ち時間
            GroupBox.Text = StringRes.GetString(GXW3StringID.ID_COMMON);
            CommStartWaitTime.Text = StringRes.GetString(GXW3StringID.ID_COMMON);
            CommStartWaitTimeRange.Text = StringRes.GetString(GXW3StringID.ID_COMM_START_WAIT_TIME_RANGE);

            //項目のFilter
            Filter_GroupBox.Text = StringRes.GetString(GXW3StringID.ID_FILTER);
            FilterType_CheckBox.Text = StringRes.GetString(GXW3StringID.ID_FILTER_TYPE);

            // Builds the three-row header. For example, (0,8,0,15) spans one caption over columns
            // 8 to 15 in the top row; rows 1 and 2 then subdivide it: column 8 spans both rows, 9
            // to 11 share a row-1 caption and split in row 2, column 12 spans both, and 13 to 15
            // share and split. Columns 16 to 23 repeat the pattern, while columns 0 to 3, 7 and 24
            // to 27 span all three rows.
            FlexGridMergeHeader(0, 0, 2, 0, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMMUNICATION_DEVICE));
            FlexGridMergeHeader(0, 1, 2, 1, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_TASK_TYPE));
            FlexGridMergeHeader(0, 2, 2, 3, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_TARGET_OWN_STATION));
            FlexGridMergeHeader(0, 4, 1, 6, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_TARGET));
            FlexGridMergeHeader(2, 4, 2, 4, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_NUMBER));
            FlexGridMergeHeader(2, 5, 2, 5, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_DATA_OF_OTHER_STATION));
            FlexGridMergeHeader(2, 6, 2, 6, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_DEVICE_SETTING));
            FlexGridMergeHeader(0, 7, 2, 7, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_END_CODE));
            FlexGridMergeHeader(0, 8, 0, 15, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_SEVENTH_CHAPTER));
            FlexGridMergeHeader(1, 8, 2, 8, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_PROCESSING_CLASSIFICATION));
            FlexGridMergeHeader(1, 9, 1, 11, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_NUMBER));
            FlexGridMergeHeader(2, 9, 2, 9, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_SEND_NOTIFY));
            FlexGridMergeHeader(2, 10, 2, 10, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_OWN_STATION));
            FlexGridMergeHeader(2, 11, 2, 11, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_SETTING_VALUE));
            FlexGridMergeHeader(1, 12, 2, 12, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_DATA_OF_OTHER_STATION));
            FlexGridMergeHeader(1, 13, 1, 15, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_DEVICE_SETTING));
            FlexGridMergeHeader(2, 13, 2, 13, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_SEND_NOTIFY));
            FlexGridMergeHeader(2, 14, 2, 14, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_OWN_STATION));
            FlexGridMergeHeader(2, 15, 2, 15, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_SETTING_VALUE));
            FlexGridMergeHeader(0, 16, 0, 23, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_EIGHTH_CHAPTER));
            FlexGridMergeHeader(1, 16, 2, 16, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_PROCESSING_CLASSIFICATION));
            FlexGridMergeHeader(1, 17, 1, 19, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_NUMBER));
            FlexGridMergeHeader(2, 17, 2, 17, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_SEND_NOTIFY));
            FlexGridMergeHeader(2, 18, 2, 18, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_OWN_STATION));
            FlexGridMergeHeader(2, 19, 2, 19, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_SETTING_VALUE));
            FlexGridMergeHeader(1, 20, 2, 20, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_DATA_OF_OTHER_STATION));
            FlexGridMergeHeader(1, 21, 1, 23, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_DEVICE_SETTING));
            FlexGridMergeHeader(2, 21, 2, 21, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_COMM_SEND_NOTIFY));
            FlexGridMergeHeader(2, 22, 2, 22, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LIST_OWN_STATION));
            FlexGridMergeHeader(2, 23, 2, 23, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_STATION_SETTING_VALUE));
            FlexGridMergeHeader(0, 24, 2, 24, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_DECELERATE_RECEIVE_TIME));
            FlexGridMergeHeader(0, 25, 2, 25, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_SEND_RETRY_TIMES));
            FlexGridMergeHeader(0, 26, 2, 26, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_LINE_ESTABLISHMENT_WAIT_TIME));
            FlexGridMergeHeader(0, 27, 2, 27, TextAlignEnum.CenterCenter, StringRes.GetString(GXW3StringID.ID_DEVICE_HEAD));
        }

        /// <summary>
        /// FlexGridセル結合処理
        /// </summary>
        /// <param name="iRow1"></param>
        /// <param name="iCol1"></param>
        /// <param name="iRow2"></param>
        /// <param name="iCol2"></param>
        /// <param name="textAlign"></param>
        /// <param name="szCaption"></param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2,  //範囲
            TextAlignEnum textAlign, string szCaption)       //設定値
        {
            // Takes the rectangular range, puts the caption into it and sets its alignment, then
            // registers it so Custom merging draws it as one cell.
            CellRange rngFlxArea = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);   //結合範囲
            rngFlxArea.Data = szCaption;
            rngFlxArea.StyleNew.TextAlign = textAlign;      //文字の配置

            FlexGrid.MergedRanges.Add(rngFlxArea);          //結合
        }

        /// <summary>
        /// フィルタリスト必要項目作成
        /// </summary>
        private void InitializeFilterList()
        {
            //リストに表示する候補となる[通信先機器]-[通信先]を辞書型へ

            Dictionary<uint, List<CommTargetSetting>> targetCandidateDic = new Dictionary<uint, List<CommTargetSetting>>();

            // Groups every item's communication target by unit kind, skipping kind 0. Duplicate
            // targets are kept here; duplicates are removed later by comparing display labels.
            for (int index = 0; index < m_itemController.Count; index++)
            {
                if (m_itemController[index].GetCommTarget.UnitKind == 0)
                {
                    continue;
                }

                if (!targetCandidateDic.ContainsKey(m_itemController[index].GetCommTarget.UnitKind))
                {
                    targetCandidateDic[m_itemController[index].GetCommTarget.UnitKind] = new List<CommTargetSetting>();
                }

                targetCandidateDic[m_itemController[index].GetCommTarget.UnitKind].Add(m_itemController[index].GetCommTarget);
            }

            // Rebuilds the list from scratch; the first entry is always the "all targets" string,
            // which DisplayAll selects through index 0.
            Filter_ComboBox.Items.Clear();

            Filter_ComboBox.Items.Add(StringRes.GetString(GXW3StringID.ID_TARGETS));

            //通信先機器の種類ごとに通信先設定から名称を取得し
            //リストに追加する
            foreach (ST_WNDINFO_COMM_TARGET wndCommTarget in m_itemController[0].WndInfo.CommTarget)
            {
                // Kinds are visited in the order they appear in the first item's window info, so
                // that order decides the grouping in the list; kinds with no item are skipped.
                if (!targetCandidateDic.ContainsKey(wndCommTarget.TargetUnitKind))
                {
                    continue;
                }

                // Sorts by unit kind, then by channel. Only when both kind and channel match and
                // the kind is Modbus is the area code compared. For example, two Modbus targets on
                // channel 1 with area codes 3 and 1 sort as 1, then 3.
                targetCandidateDic[wndCommTarget.TargetUnitKind].Sort((CommTargetSetting src, CommTargetSetting dst) =>
                {
                    if (src.UnitKind == dst.UnitKind)
                    {
                        // Modbusの場合、チャンネルが同じならエリアコード順にソート
                        if ((src.ChannelNo == dst.ChannelNo) && TargetUnitKind.IsModbus(src.UnitKind))
                        {
                            return src.AreaCode.CompareTo(dst.AreaCode);
                        }
                        else
                        {
                            return src.ChannelNo.CompareTo(dst.ChannelNo);
                        }
                    }
                    else
                    {
                        return src.UnitKind.CompareTo(dst.UnitKind);
                    }
                });

                foreach (CommTargetSetting targetStg in targetCandidateDic[wndCommTarget.TargetUnitKind])
                {
                    // The label comes from the target's display string. A label already in the
                    // list is not added again, so several items with the same target show up once.
                    string szLabelName = targetStg.GetDisplayString(m_itemController[0].WndInfo);

                    if (!Filter_ComboBox.Items.Contains(szLabelName))
                    {
                        Filter_ComboBox.Items.Add(szLabelName);
                    }
                }
            }

            // Widens the drop-down list so the longest label fits.
            AutoSetFilterComboDropdownWidth();
        }

        /// <summary>
        /// 入力データ解析
        /// </summary>
        /// <param name="inputDicData"></param>
        /// <returns></returns>
        private bool AnalysisInputData(Dictionary<string, List<string>> inputDicData)
        {
            //ユニット名
            string szName = "";
            // The select-unit key must exist with at least one value, or the whole parse fails.
            if (!GetValueFromDictionary(inputDicData, GXW3StringID.ID_SELECT_UNIT, ref szName))
            {
                return false;
            }

            // Reads the unit name straight into the field; a missing or empty key aborts the
            // parse.
            if (!GetValueFromDictionary(inputDicData, GXW3StringID.ID_UNIT_NAME, ref m_unitName))
            {
                return false;
            }

            // Maps the name to a unit type by comparing it with three string-table entries in
            // turn; with no match, m_serialUnit is left unchanged.
            if (StringRes.GetString(GXW3StringID.ID_SIO_UNIT_01) == m_unitName)
            {
                //シリアルカード RJ71C24
                m_serialUnit = SerialUnitType.RJ71C24;
            }
            else if (StringRes.GetString(GXW3StringID.ID_SIO_UNIT_02) == m_unitName)
            {
                //シリアルカード RJ71C24-R2
                m_serialUnit = SerialUnitType.RJ71C24R2;
            }
            else if (StringRes.GetString(GXW3StringID.ID_SIO_UNIT_03) == m_unitName)
            {
                //シリアルカード RJ71C24-R4
                m_serialUnit = SerialUnitType.RJ71C24R4;
            }

            //共通値：通信開始待ち時間
            string szCommStartWaitTime = string.Empty;
            // The wait-time key must be present, although its value may be empty.
            if (!GetValueFromDictionary(inputDicData, GXW3StringID.ID_KEY_COMM_WAIT_TIME, ref szCommStartWaitTime))
            {
                return false;
            }

            ST_SERIAL_CONFIG_HEADER info;
            info = new ST_SERIAL_CONFIG_HEADER();

            // A non-blank value is parsed. An empty value shows an invalid-data message and fails.
            // A whitespace-only value matches neither branch, so the header keeps its zero wait
            // time.
            if (!string.IsNullOrWhiteSpace(szCommStartWaitTime))
            {
                // Parses into a 16-bit unsigned field, so only whole numbers from 0 to 65535 pass;
                // for example "70000" or "-1" makes the parse return false, with no message.
                if (!UInt16.TryParse(szCommStartWaitTime, out info.CommWaitTime))
                {
                    return false;
                }
            }
            else if(string.IsNullOrEmpty(szCommStartWaitTime))
            {
                string szCaption = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTITLE);
                string szTextMessage = StringRes.GetString(GXW3StringID.ID_ERROR_DATAIS_INVALID);
                MessageBox.Show(szTextMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }


            //シリアルパラメータ部の解析
            List<ST_PARAMETER_ITEM> paramList = new List<ST_PARAMETER_ITEM>();

            // Parameter keys are the string-table prefix followed by a number.
            string szPrefix = StringRes.GetString(GXW3StringID.ID_PREFIX_SERIAL);

            int no = PARAMETER_KEY_START_NO;

            // Reads exactly 512 keys, prefix+4 through prefix+515. Every key must exist, and a
            // missing one aborts the whole parse, but a blank value just means that slot has no
            // parameter. For example, with no slot filled, paramList stays empty and
            // ParameterCount is 0.
            for (int i = 0; i < 512; i++)
            {
                //パラメータ情報識別IDを作成
                string key = szPrefix + no.ToString();
                string parameterString = string.Empty;

                if (!GetValueFromDictionary(inputDicData, key, ref parameterString))
                {
                    return false;
                }

                //パラメータは無い場合もあるので、入力が空なら処理を抜ける
                if (!string.IsNullOrWhiteSpace(parameterString))
                {
                    // Drops the first DATA_PREFIX.Length characters, then converts the remaining
                    // text to bytes and those bytes to a parameter structure. This reverses the
                    // encoding that SetOutputDic writes.
                    parameterString = parameterString.Substring(DATA_PREFIX.Length);
                    byte[] binaryData = SerialConfigSerializer.StringToBinary(parameterString);
                    ST_PARAMETER_ITEM item = SerialConfigSerializer.BinaryToStructure<ST_PARAMETER_ITEM>(binaryData);
                    paramList.Add(item);
                }

                no++;
            }

            // At most 512 entries can be added, so the count always fits the 16-bit field.
            info.ParameterCount = (UInt16)paramList.Count;

            // The config is only replaced once every key has been read, so an early false return
            // leaves the previous config in place.
            m_serialConfig = new SerialConfig();

            m_serialConfig.Header = info;
            m_serialConfig.Parameters = paramList;

            return true;
        }

        /// <summary>
        /// 辞書形データから(文字列データ)の取得
        /// </summary>
        /// <param name="inputDicData"></param>
        /// <param name="keyNameId"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        private bool GetValueFromDictionary(Dictionary<string, List<string>> inputDicData, GXW3StringID keyNameId, ref string keyValue)
        {
            // Resolves the string ID to the actual key text through the string table, then looks
            // it up.
            string keyName = StringRes.GetString(keyNameId);
            return GetValueFromDictionary(inputDicData, keyName, ref keyValue);
        }

        /// <summary>
        /// 辞書形データから(文字列データ)の取得
        /// </summary>
        /// <param name="inputDicData"></param>
        /// <param name="keyName"></param>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        private bool GetValueFromDictionary(Dictionary<string, List<string>> inputDicData, string keyName, ref string keyValue)
        {
            // A missing key or an empty list returns false and leaves keyValue unchanged.
            if (!inputDicData.ContainsKey(keyName))
            {
                return false;
            }

            List<string> value = inputDicData[keyName];

            if (0 == value.Count)
            {
                return false;
            }

            // Joins all the list's strings with no separator; for example ["12", "3"] yields
            // "123".
            keyValue = string.Join("", value);

            return true;
        }

        /// <summary>
        /// FlexGrid更新開始
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // The first call, or any call while the counter is zero or below, suspends grid redraw
            // and sets the counter to 1; nested calls only increment it.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                ++m_iSuspendCount;
            }
        }

        /// <summary>
        /// FlexGrid更新終了
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Nested calls only decrement. The call that brings the counter from 1 resets it to 0
            // and resumes grid redraw.
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        #region ISpecialToolDialog メンバ

        /// <summary>
        /// パラメータ設定時の初期化処理
        /// </summary>
        /// <param name="inDictData">入力データ</param>
        /// <returns>初期化処理結果</returns>
        public bool Initialize(Dictionary<string, List<string>> inDictData)
        {
            // The wait cursor is shown for parsing and building, and the finally block restores it
            // on every return path.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Parsing must come first, because InitializeDialog builds the items from
                // m_serialUnit and m_serialConfig.
                if (!AnalysisInputData(inDictData))
                {
                    return false;
                }

                if (!InitializeDialog())
                {
                    return false;
                }

                // A new dictionary with the same keys and the same list objects as the input.
                // GetOutputData returns it if OK is never pressed.
                m_outputDic = new Dictionary<string, List<string>>(inDictData);

                return true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// ダイアログ終了後の出力情報
        /// </summary>
        /// <returns>出力情報</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns whatever m_outputDic holds: the input copy after Initialize, or the rebuilt
            // dictionary after OK.
            return m_outputDic;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Terminate()
        {
            //独自の終了処理は記載しない。<APIで終了処理をまとめて行う為、記載しなくて良い>
        }

        /// <summary>
        /// m_outputDicにデータをセットする
        /// </summary>
        private void SetOutputDic()
        {
            // Only items whose IsSetting flag is true become parameters; the rest contribute
            // nothing to the output.
            List<DataItemInfo> _dataItemInfo = m_itemController.Where(x => x.IsSetting == true).ToList();

            ST_SERIAL_CONFIG_HEADER header;
            header = new ST_SERIAL_CONFIG_HEADER();

            // The wait time is kept in the controller, not in the items, so it is copied into the
            // header separately.
            header.CommWaitTime = (UInt16)m_itemController.CommStartWaitTimeValue;    //共通設定まわり _dataItemInfoに含めないアイテム
            header.ParameterCount = (UInt16)_dataItemInfo.Count;

            List<ST_PARAMETER_ITEM> parameter = _dataItemInfo.Select(x => x.ConvertToParameter()).ToList();

            SerialConfig dataList = new SerialConfig();

            dataList.Header = header;
            dataList.Parameters = parameter;

            // The output is rebuilt from scratch with one wait-time key plus 512 parameter keys,
            // 513 entries in all, whatever the item count.
            m_outputDic = new Dictionary<string, List<string>>();

            string keyName = StringRes.GetString(GXW3StringID.ID_OUT_KEY_COMM_WAIT_TIME);

            m_outputDic.Add(keyName, new List<string> { dataList.Header.CommWaitTime.ToString() });

            string szPrefix = StringRes.GetString(GXW3StringID.ID_OUT_PREFIX_SERIAL);

            int no = PARAMETER_KEY_START_NO;
            // The loop counter is the setting number (1 to 512), while the key numbers start at
            // PARAMETER_KEY_START_NO. For example, SettingNo 1 is written under prefix+"4" and
            // SettingNo 512 under prefix+"515", matching the 512 keys AnalysisInputData reads; a
            // number with no parameter gets an empty string.
            for(int i = 1; i <= 512; i++)
            {
                //パラメータ情報識別IDを作成
                string key = szPrefix + no.ToString();
                string szData = string.Empty;

                // FirstOrDefault on a struct sequence returns a default-valued structure when
                // nothing matches, and IsEmpty decides whether anything is written. If two
                // parameters share a setting number, only the first one is output.
                ST_PARAMETER_ITEM parameterItem = dataList.Parameters.FirstOrDefault(x => x.SettingNo == i);

                if (!parameterItem.IsEmpty)
                {
                    //一旦バイナリ化してそれを文字列に変更して送っている
                    //パラメータはバイナリ情報が無くても良い
                    byte[] binaryData = SerialConfigSerializer.StructureToBinary(parameterItem);
                    // Adds the prefix in front of the text form of the structure's bytes;
                    // AnalysisInputData strips it by length when reading.
                    szData = DATA_PREFIX + SerialConfigSerializer.BinaryToString(binaryData);
                }

                m_outputDic.Add(key, new List<string> { szData });

                no++;
            }
        }

        #endregion

        /// <summary>
        /// フォームを閉じようとするとき
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The event argument is required, because its CloseReason and Cancel are used below.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Only user-initiated closes are checked for unsaved changes; closes for other
            // reasons, such as system shutdown, skip the prompt.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                //表示項目に更新がないか
                if (m_itemController.IsModified())
                {
                    string szTextMessage = string.Format(StringRes.GetString(GXW3StringID.ID_ERROR_ISNOTSAVE), StringRes.GetString(GXW3StringID.ID_TITLE));
                    string szTextTitle = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTITLE);

                    // No is the default button. Answering No cancels the close; Yes lets the form
                    // close without saving the edits.
                    if (DialogResult.No == MessageBox.Show(szTextMessage, szTextTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                    {
                        e.Cancel = true;
                    }
                }
            }

            // The base handler runs after the prompt, so it sees the Cancel value set above.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 通信開始待ち時間テキストボックスにフォーカスが合ったら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CommStartWaitTimeTextBox_GotFocus(object sender, EventArgs args)
        {
            // Both are set, so a later UpdateDescription treats this wait-time text as the current
            // description and rewrites the box when a grid row is chosen.
            Description.Text = m_itemController.CommStartWaitTimeDescription;
            m_szPreDescription = m_itemController.CommStartWaitTimeDescription;
        }

        /// <summary>
        /// 通信開始待ち時間テキストボックスでEnterキーが入力されたら入力チェック/反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommStartWaitTimeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter applies the check at once, without waiting for focus to leave. The controller
            // validates and stores the value and may rewrite the string, and the box then shows
            // that returned string.
            if (Keys.Return == e.KeyCode)
            {
                string szCommStartWaitTimeValue = CommStartWaitTimeValue.Text;
                m_itemController.CheckAndSetCommStartWaitTime(ref szCommStartWaitTimeValue);

                // The Validated handler is detached around the text assignment and reattached
                // after it, so the set of handlers is the same before and after.
                CommStartWaitTimeValue.Validated -= new EventHandler(CommStartWaitTimeTextBox_Validated);
                CommStartWaitTimeValue.Text = szCommStartWaitTimeValue;
                CommStartWaitTimeValue.Validated += new EventHandler(CommStartWaitTimeTextBox_Validated);
            }
        }

        /// <summary>
        /// 通信開始待ち時間テキストボックスのフォーカスが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommStartWaitTimeTextBox_Validated(object sender, EventArgs e)
        {
            // The same check and store runs when focus leaves the box, and the box shows the
            // string the controller returns.
            string szCommStartWaitTimeValue = CommStartWaitTimeValue.Text;
            m_itemController.CheckAndSetCommStartWaitTime(ref szCommStartWaitTimeValue);
            CommStartWaitTimeValue.Text = szCommStartWaitTimeValue;
        }

        /// <summary>
        /// コンボボックスがドロップダウンしたとき、リストを作り直す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filter_ComboBox_DropDown(object sender, EventArgs e)
        {
            // The flag makes SelectionChangeCommitted ignore moves made inside the open list;
            // DropDownClosed applies the filter once.
            m_bFilterComboDropDown = true;

            string szSelectItem = string.Empty;

            if (Filter_ComboBox.SelectedItem != null)
            {
                szSelectItem = Filter_ComboBox.SelectedItem.ToString();
            }

            // The list is rebuilt on every opening because edits can change the items' targets.
            // The previous selection is then restored by its text.
            InitializeFilterList();

            Filter_ComboBox.SelectedItem = szSelectItem;
        }

        /// <summary>
        /// ドロップダウンが終了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filter_ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list clears the flag and filters with whatever selection is now current.
            m_bFilterComboDropDown = false;

            DoFilter();
        }

        /// <summary>
        /// 項目の更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filter_ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Rebuilds the list before the key is handled, so keyboard moves through a closed
            // combo step through current labels.
            string szSelectItem = string.Empty;

            if (Filter_ComboBox.SelectedItem != null)
            {
                szSelectItem = Filter_ComboBox.SelectedItem.ToString();
            }

            InitializeFilterList();

            Filter_ComboBox.SelectedItem = szSelectItem;
        }

        /// <summary>
        /// ドロップダウンいずれかのアイテムが選択確定された時へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filter_ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A commit made while the list is closed, for example with the arrow keys, filters
            // immediately; commits made inside an open list wait for DropDownClosed.
            if (!m_bFilterComboDropDown)
            {
                DoFilter();
            }
        }

        /// <summary>
        /// チェックボックスの状態が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterType_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox refilters with the current combo selection.
            DoFilter();
        }

        //チェック
        private void CheckButton_Click(object sender, EventArgs e)
        {
            // Shows the no-error result only when CheckAll passes; on failure CheckAll has already
            // selected the offending cell.
            if (CheckAll())
            {
                ST_CHECKRESULT errInfo = ErrorMessageHelper.MakeUIError(InputErrorCode.NoError, 0, 0);
                ErrorMessageHelper.ShowErrorMessage(errInfo);
            }
        }

        //全てのチェックを行う
        private bool CheckAll()
        {
            List<ST_CHECKRESULT> errorMessages;
            // The controller checks every item and collects the errors; only the first one is used
            // to move the cursor.
            bool bCheckResult = m_itemController.CheckAllEditValue(out errorMessages);

            if (!bCheckResult)
            {
                ST_CHECKRESULT errInfo = errorMessages.First();

                // The error identifies an item by DataIndex. The matching item's grid row and the
                // error's column are selected, and the grid gets focus.
                DataItemInfo itemInfo = m_itemController.FirstOrDefault(x => x.DataIndex == errInfo.DataIndex);

                if (null != itemInfo)
                {
                    FlexGrid.Select(itemInfo.DispRow, errInfo.ColIndex);
                    FlexGrid.Focus();
                }
            }

            if (!bCheckResult)
            {
                // After a failure the filter is cleared, so the row just selected is not left
                // hidden.
                DisplayAll();
            }

            // A full repaint after the check shows error colours on every row, not just the
            // selected one.
            UpdateForm();

            return bCheckResult;
        }

        //デフォルトに戻す
        private void Default_Click(object sender, EventArgs e)
        {
            string szCaption = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTITLE);
            string szTextMessage = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTEXT_RESTORE);

            // No is the default button, so pressing Enter on the prompt keeps the current values.
            if (DialogResult.No == MessageBox.Show(szTextMessage, szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            OperationData operationData = new OperationData();
            // RestoreDefaultValue fills operationData with every change, and the whole restore is
            // registered as one undo step.
            if (RestoreDefaultValue(ref operationData))
            {
                RegistOperationData(operationData);
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The order is validate, apply, then serialize into m_outputDic. A failed check
            // returns before anything is applied, and the dialog stays open.
            bool bCheckResult = CheckAll();

            if (!bCheckResult)
            {
                return;
            }

            m_itemController.ApplyEditValue();

            SetOutputDic();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Close still runs OnFormClosing, so unsaved changes trigger the confirmation prompt
            // and can cancel the close.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// セルのボタンがクリックされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Cell buttons exist only on input-type-4 cells (the "..." combo list), and the checks
            // in ShowCommDestSettingDialog filter the rest.
            ShowCommDestSettingDialog(e.Row, e.Col);
        }

        private void ShowCommDestSettingDialog(int iRow, int iCol)
        {
            // Gives up on header cells or rows without item data, then on read-only columns, then
            // on any column other than 4 or 6, the two communication-target columns.
            if (!IsValidityCell(iRow, iCol))
            {
                return;
            }

            //このDataItemがどの種類の情報なのか
            DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[iRow].UserData];

            if (itemInfo.IsReadOnlyCol(iCol))
            {
                return;
            }

            if (iCol != 6 && iCol != 4 )
            {
                return;
            }

            // The item's current target and window info seed the dialog; the dialog is disposed by
            // the using block whatever the result.
            CommTargetSetting orgTarget = itemInfo.GetCommTarget;         //通信先情報

            using (ComDstSettingDialog dialog = new ComDstSettingDialog(orgTarget, itemInfo.WndInfo))
            {
                if (DialogResult.OK == dialog.ShowDialog(this))             //親 → 子
                {
                    CommTargetSetting targetSetting = dialog.GetCommTargetSetting;
                    // SetCommTarget returns one record per affected cell; only records whose value
                    // changed are recorded, and nothing is registered if none changed.
                    List<EdittingData> editList = itemInfo.SetCommTarget(targetSetting);
                    OperationData operationInfo = new OperationData();
                    operationInfo.EditorControl = this;

                    foreach (EdittingData editingData in editList)
                    {
                        if (editingData.IsEditting())
                        {
                            // Undo、Redoの為に操作を記録
                            operationInfo.AddData(editingData);
                        }
                    }

                    if (0 < operationInfo.Count)
                    {
                        RegistOperationData(operationInfo);
                    }
                }
            }

            // Runs after the dialog closes with either result, so the row and description are
            // refreshed even on cancel.
            List<int> list = new List<int>();
            list.Add(iRow);
            UpdateForm(list);

            UpdateDescription((int)FlexGrid.Rows[iRow].UserData);
        }

        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A double-click anywhere is hit-tested; clicks on headers or on columns other
                // than 4 or 6 are stopped by the checks in ShowCommDestSettingDialog.
                HitTestInfo hitTest = FlexGrid.HitTest(e.X, e.Y);

                ShowCommDestSettingDialog(hitTest.Row, hitTest.Column);
            }
        }

        /// <summary>
        /// Filedが編集モードに入る直前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Header cells and rows without item data are left to the grid's default behaviour.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[e.Row].UserData];

            // Read-only columns cancel the edit, so the editor never opens on them.
            if (itemInfo.IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }

            if (FlexGrid.Editor != null)
            {
                // Gives the in-cell editor an empty context menu, so right-clicking inside an edit
                // shows nothing.
                FlexGrid.Editor.ContextMenu = new ContextMenu();                 //右クリックメニュー選択不可
            }

            // Restores Enter-moves-across for each new edit; FlexGrid_ValidateEdit sets it to None
            // after a rejected value so Enter does not move off that cell.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// Filedが編集された後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // Repaints only the edited row, whose colours and dependent cells may change after
            // SetValueString.
            List<int> list = new List<int>();
            list.Add(e.Row);
            UpdateForm(list);

            // Columns 1, 4 and 6 can change the item's unit kind, which selects the description
            // text, so only those refresh it.
            if (e.Col == 1 || e.Col == 4 || e.Col == 6)
            {
                UpdateDescription((int)FlexGrid.Rows[e.Row].UserData);
            }
        }

        /// <summary>
        /// Filedが編集モードから外れる前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving edit mode refreshes the row the same way as a finished edit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// Filedが選択される前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // The old range must be inside the grid before its row is touched.
            if (0 > e.OldRange.TopRow || 0 > e.OldRange.LeftCol
                || e.OldRange.TopRow + 1 > FlexGrid.Rows.Count
                || e.OldRange.LeftCol + 1 > FlexGrid.Cols.Count)
            {
                //旧位置がデータ領域外の場合は処理不要
                return;
            }

            // Row 0 is skipped; for other rows the fixed-cell style font returns to regular,
            // undoing the bold italic set in FlexGrid_AfterSelChange.
            if (0 < e.OldRange.TopRow)
            {
                //太字表示解除
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Filedが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Out-of-range selections and any selection made while the grid is being built do
            // nothing.
            if (0 > e.NewRange.TopRow || 0 > e.NewRange.LeftCol
                || e.NewRange.TopRow + 1 > FlexGrid.Rows.Count
                || e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count
                || m_bInitialUpdate)
            {
                //新位置がデータ領域外の場合は処理不要
                return;
            }

            // The selected row's fixed cells get bold italic, marking the current row in the row
            // header.
            if (0 < e.NewRange.TopRow)
            {
                //太字表示
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Italic | FontStyle.Bold);
            }

            // Only a single-row selection updates the description; a multi-row selection keeps the
            // previous text.
            if (e.NewRange.TopRow == e.NewRange.BottomRow)
            {
                //単一行選択
                if (FlexGrid.Rows[e.NewRange.TopRow].UserData == null)
                {
                    //行データ無し
                    return;
                }

                UpdateDescription((int)FlexGrid.Rows[e.NewRange.TopRow].UserData);
            }
        }

        /// <summary>
        /// Filedの値が編集モードから外れた直後（Validation用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Validation is skipped while the form is hidden.
            if (this.Visible != true)
            {
                //なぜか表示も何もされてない状態で呼ばれる可能性がある
                return;
            }

            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[e.Row].UserData];

            // The editor's text is validated and, if accepted, stored before the grid commits it.
            string szValue = FlexGrid.Editor.Text;

            // The controller checks the text for this item and column and may rewrite szValue; the
            // true flag is the one edit validation passes, while DoPaste passes false.
            bool bSuccess = m_itemController.CheckAndChangeInputString((int)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szValue);
            if (!bSuccess)
            {
                // After a rejected value Enter no longer moves across, so the cursor stays on the
                // bad cell; FlexGrid_StartEdit restores the setting for the next edit.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // Stores the accepted value; only changed cells are recorded, and nothing is
            // registered when the value did not change.
            List<EdittingData> editInfoList = itemInfo.SetValueString(szValue, e.Col);

            OperationData operationInfo = new OperationData();
            operationInfo.EditorControl = this;

            foreach (EdittingData editInfo in editInfoList)
            {
                if (editInfo.IsEditting())
                {
                    // Undo、Redoの為に操作を記録
                    operationInfo.AddData(editInfo);
                }
            }

            if (0 < operationInfo.Count)
            {
                RegistOperationData(operationInfo);
            }
        }

        /// <summary>
        /// 手操作での入力フィールドの制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // Backspace and Enter always pass, so editing and committing work in every column.
            if ('\b' == e.KeyChar || '\r' == e.KeyChar)
            {
                //バックスペース/エンター
                return;
            }

            DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[e.Row].UserData];

            // Character filtering applies only to cells of input types 3 and 6; other types accept
            // any key.
            if (3 == itemInfo.GetInputType(e.Col) || 6 == itemInfo.GetInputType(e.Col))
            {
                // The item's radix for the column sets the allowed characters. For example, with
                // radix 8 an '8' is rejected, and with any radix other than 10 or 8 the hex set
                // applies, so 'c' and 'C' are both accepted.
                if (10 == itemInfo.GetRadix(e.Col))
                {
                    //10で0～9
                    if ('0' > e.KeyChar || '9' < e.KeyChar)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (8 == itemInfo.GetRadix(e.Col))
                {
                    //8で0～7
                    if ('0' > e.KeyChar || '7' < e.KeyChar)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    //16で0～9, A～F, a～f
                    if ('0' > e.KeyChar || '9' < e.KeyChar)
                    {
                        if ('a' > e.KeyChar || 'f' < e.KeyChar)
                        {
                            if ('A' > e.KeyChar || 'F' < e.KeyChar)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete restores the selected cells to their defaults as one undoable step.
            if (Keys.Delete == e.KeyCode)
            {
                ClearCellRange();
            }
        }

        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Shows the description of the item under the grid's cursor cell when the grid gets
            // focus.
            UpdateDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);
        }

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Opening(object sender, CancelEventArgs e)
        {
            // Each item's Enabled state reflects the current undo history and grid focus at the
            // moment the menu opens.
            m_menuUndo.Enabled = CanUndo();
            m_menuRedo.Enabled = CanRedo();
            m_menuCut.Enabled = CanCut();
            m_menuCopy.Enabled = CanCopy();
            m_menuPaste.Enabled = CanPaste();
        }

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Closing(object sender, CancelEventArgs e)
        {
            // All items are turned back on once the menu closes, so none stays disabled between
            // openings; DoCopy, DoCut and DoPaste check focus again themselves.
            m_menuUndo.Enabled = true;
            m_menuRedo.Enabled = true;
            m_menuCut.Enabled = true;
            m_menuCopy.Enabled = true;
            m_menuPaste.Enabled = true;
        }

        /// <summary>
        /// Undo処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuUndo_Click(object sender, EventArgs e)
        {
            DoUndo();
        }

        /// <summary>
        /// Redo処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuRedo_Click(object sender, EventArgs e)
        {
            DoRedo();
        }

        /// <summary>
        /// Cut処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuCut_Click(object sender, EventArgs e)
        {
            DoCut();
        }

        /// <summary>
        /// Copy処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuCopy_Click(object sender, EventArgs e)
        {
            DoCopy();
        }

        /// <summary>
        /// Paste処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuPaste_Click(object sender, EventArgs e)
        {
            DoPaste();
        }

        /// <summary>
        /// デバイス割り当て方法ドロップダウン表示直前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevAssignMethod_DropDownOpening(object sender, EventArgs e)
        {
            // Sender is the parent submenu. Items[0] (last position) is checked when AssignMethod
            // is 1, and Items[1] (arbitrary position) when it is 0.
            ToolStripMenuItem parentItem = (ToolStripMenuItem)sender;

            ((ToolStripMenuItem)parentItem.DropDown.Items[0]).Checked = (1 == m_itemController.AssignMethod);
            ((ToolStripMenuItem)parentItem.DropDown.Items[1]).Checked = (0 == m_itemController.AssignMethod);
        }

        /// <summary>
        /// デバイス割り当て方法：末尾指定時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevAssignMethodLast_Click(object sender, EventArgs e)
        {
            // Switching the method repaints every row whose IsDefaultValue(-1) is false, because
            // the displayed values can depend on the method; rows where it is true are skipped.
            m_itemController.AssignMethod = 1;

            List<int> list = new List<int>();

            for (int i = 0; i < m_itemController.Count; i++)
            {
                if (m_itemController[i].IsDefaultValue(-1))
                {
                    continue;
                }

                list.Add(m_itemController[i].DispRow);
            }

            UpdateForm(list);
        }

        /// <summary>
        /// デバイス割り当て方法：任意指定時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevAssignMethodPoint_Click(object sender, EventArgs e)
        {
            // Same as the last-position option but with AssignMethod 0, repainting the same set of
            // rows.
            m_itemController.AssignMethod = 0;

            List<int> list = new List<int>();

            for (int i = 0; i < m_itemController.Count; i++)
            {
                if (m_itemController[i].IsDefaultValue(-1))
                {
                    continue;
                }

                list.Add(m_itemController[i].DispRow);
            }

            UpdateForm(list);
        }

        /// <summary>
        /// Undoが可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool CanUndo()
        {
            return m_undoInfoCtrl.CanUndo();
        }

        /// <summary>
        /// Undo処理
        /// </summary>
        private void DoUndo()
        {
            OperationData operationInfo = null;
            // Undo hands back the operation through the ref argument; when it stays null,
            // RestoreEditOperation returns without doing anything.
            m_undoInfoCtrl.Undo(ref operationInfo);

            RestoreEditOperation(operationInfo);
        }

        /// <summary>
        /// Redoが可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool CanRedo()
        {
            return m_undoInfoCtrl.CanRedo();
        }

        /// <summary>
        /// Redo処理
        /// </summary>
        private void DoRedo()
        {
            OperationData operationInfo = null;
            // Redo hands back the operation the same way and replays it forward.
            m_undoInfoCtrl.Redo(ref operationInfo);

            RestoreEditOperation(operationInfo);
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        private void DoCopy()
        {
            // Copy needs grid focus, so copying from the wait-time box or the filter combo is left
            // to those controls.
            if (!CanCopy())
            {
                //コピー不可
                return;
            }

            // 矩形領域から一行ごとに文字列を作る
            string szCpText = string.Empty;

            CellRange range = FlexGrid.Selection;
            // Builds text with columns separated by tabs and each row ending in "\r". For example,
            // a two-by-two selection holding a, b, c and d yields "a\tb\rc\td\r".
            for (int r = range.r1; r <= range.r2; r++)
            {
                // Rows hidden by the filter are skipped, so only the visible rows of the selection
                // are copied.
                if (!FlexGrid.Rows[r].Visible)
                {//フィルタで非表示にしている情報はコピー対象としない
                    continue;
                }

                for (int c = range.c1; c <= range.c2; c++)
                {
                    DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[r].UserData];

                    // Target columns copy the item's unconverted target string, which DoPaste
                    // parses back with ConvertCommTargetPasteString; other columns use the item's
                    // clipboard form of the value.
                    if (6 == c || 4 == c)
                    {
                        // 通信先機器：変換前文字列を取得
                        szCpText += itemInfo.GetCommTargetString();
                    }
                    else
                    {
                        // クリップボードコピー時の文字列取得
                        szCpText += itemInfo.GetClipString(c);
                    }

                    if (range.c2 != c)
                    {
                        szCpText += "\t";
                    }
                }

                szCpText += "\r";
            }

            // クリップボードにコピーする
            try
            {
                // A clipboard failure is ignored, and the copy silently does nothing.
                Clipboard.SetDataObject(szCpText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// コピーが可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool CanCopy()
        {
            // Copy, cut and paste are enabled only while the grid itself has focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 切り取り処理
        /// </summary>
        private void DoCut()
        {
            if (!CanCut())
            {
                //切り取り不可
                return;
            }

            // Cut copies first and then clears, so the clipboard holds the old values and the
            // clear is the undoable part.
            DoCopy();
            ClearCellRange();
        }

        /// <summary>
        /// 切り取りが可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool CanCut()
        {
            return FlexGrid.Focused;
        }

        private void DoPaste()
        {
            if (!CanPaste())
            {
                //貼り付け不可
                return;
            }

            // クリップボードデータ
            string szPastText = string.Empty;
            // Reads the clipboard through the shared helper; no text, or any failure, ends the
            // paste silently.
            try
            {
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    //コピーデータなし
                    return;
                }

                szPastText = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            OperationData operationInfo = new OperationData();
            operationInfo.EditorControl = this;

            // 表示位置(行)と実際の行index番号を対応させる辞書
            Dictionary<int, int> dispToIndexRow = new Dictionary<int, int>();

            // 実際の行index番号と表示位置(行)を対応させる辞書
            Dictionary<int, int> indexToDispRow = new Dictionary<int, int>();

            // Numbers the visible grid rows 0, 1, 2 and so on, header rows included. For example,
            // with rows 0 to 2 as headers, row 3 hidden and row 4 visible, row 4 gets display
            // position 3. Paste positions are counted in display positions, so hidden rows are
            // jumped over.
            int dispRowIndex = 0;
            foreach (Row flxRow in FlexGrid.Rows)
            {
                if (!flxRow.Visible)
                {
                    continue;
                }

                dispToIndexRow.Add(dispRowIndex, flxRow.Index);
                indexToDispRow.Add(flxRow.Index, dispRowIndex);
                dispRowIndex++;
            }

            // A selected row that is visible becomes its display position; a hidden one keeps its
            // grid index unchanged.
            int iStartIndexRow = FlexGrid.Selection.r1;

            if (indexToDispRow.ContainsKey(iStartIndexRow))
            {
                iStartIndexRow = indexToDispRow[iStartIndexRow];
            }

            int iEndIndexRow = FlexGrid.Selection.r2;

            if (indexToDispRow.ContainsKey(iEndIndexRow))
            {
                iEndIndexRow = indexToDispRow[iEndIndexRow];
            }

            List<PasteData> pastePos = new List<PasteData>();

            // Points hold the column in X and the display row in Y, the form the shared
            // paste-range calculation receives.
            Point ptStart = new Point(FlexGrid.Selection.c1, iStartIndexRow);
            Point ptEnd = new Point(FlexGrid.Selection.c2, iEndIndexRow);

            // クリップボードの内容がペーストされた時のセルと格納文字列を生成
            CommonFunction.CalcPasteRange(szPastText, ptStart, ptEnd, ref pastePos);

            // Cells that fail conversion set this flag and are skipped, while the rest of the
            // paste still applies.
            bool bErrorCheckData = false;
            List<int> rowList = new List<int>();

            foreach (PasteData paste in pastePos)
            {
                // A paste position past the last visible row stops the loop, so the paste never
                // runs off the bottom of the visible rows.
                if (paste.Row >= dispToIndexRow.Count)
                {///表示範囲を超えて貼り付けはしない
                    break;
                }

                DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[dispToIndexRow[paste.Row]].UserData];

                // Read-only cells are skipped without counting as an error.
                if (itemInfo.IsReadOnlyCol(paste.Col))
                {
                    continue;
                }

                string szValue = paste.PasteString;
                List<EdittingData> editInfoList = new List<EdittingData>();

                // Target columns parse the pasted text into a target setting; other columns go
                // through the same validation as typed edits, with the flag set to false.
                if (6 == paste.Col || 4 == paste.Col)
                {
                    // 通信先設定
                    CommTargetSetting setting = new CommTargetSetting();
                    if (!m_itemController.ConvertCommTargetPasteString(szValue, (int)FlexGrid.Rows[dispToIndexRow[paste.Row]].UserData, ref setting))
                    {
                        bErrorCheckData = true;
                        continue;
                    }

                    editInfoList = itemInfo.SetCommTarget(setting);
                    rowList.Add(dispToIndexRow[paste.Row]);
                }
                else
                {
                    // 通信先設定以外
                    bool bSuccess = m_itemController.CheckAndChangeInputString((int)FlexGrid.Rows[dispToIndexRow[paste.Row]].UserData, paste.Col, false, ref szValue);
                    // A rejected value marks the error and leaves this cell unchanged.
                    if (!bSuccess)
                    {
                        bErrorCheckData = true;
                        continue;
                    }

                    editInfoList = itemInfo.SetValueString(szValue, paste.Col);
                    rowList.Add(dispToIndexRow[paste.Row]);
                }

                foreach (EdittingData editInfo in editInfoList)
                {
                    if (editInfo.IsEditting())
                    {
                        // Undo、Redoの為に操作を記録
                        operationInfo.AddData(editInfo);
                    }
                }
            }

            // One message is shown after the loop, however many cells failed.
            if (bErrorCheckData)
            {
                string szCaption = StringRes.GetString(GXW3StringID.ID_MESSAGEBOXTITLE);
                string szTextMessage = StringRes.GetString(GXW3StringID.ID_ERROR_INVALID_CHANGED_COPYDATA);
                MessageBox.Show(szTextMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The refresh and the single undo registration happen only when at least one cell
            // actually changed.
            if (0 < operationInfo.Count)
            {
                UpdateForm(rowList);
                UpdateDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);
                RegistOperationData(operationInfo);
            }
        }

        /// <summary>
        /// ペーストが可能かどうか
        /// </summary>
        /// <returns></returns>
        private bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// アンドゥ／リドゥの復元
        /// </summary>
        /// <param name="operation"></param>
        private void RestoreEditOperation(OperationData operation)
        {
            if (null == operation)
            {
                return;
            }

            // An open editor is committed before the restore, so its pending text cannot overwrite
            // restored values afterwards.
            if (FlexGrid.Editor != null)
            {
                FlexGrid.FinishEditing(true);
            }

            List<int> rowlist = new List<int>();

            // Undo replays the records in reverse order, and redo replays them forward. For
            // example, if one operation records a cell going from A to B and then from B to C,
            // undo restores B and then A, so the cell ends at A.
            if (operation.IsUndo)
            {
                for (int i = operation.Count - 1; i >= 0; i--)
                {
                    EdittingData editInfo = operation[i];

                    DoRestoreEditOperation(operation, editInfo);
                    rowlist.Add(operation[i].Row);
                }
            }
            else
            {
                foreach (EdittingData editInfo in operation)
                {
                    DoRestoreEditOperation(operation, editInfo);
                    rowlist.Add(editInfo.Row);
                }
            }

            UpdateForm(rowlist);

            if (0 < operation.Count)
            {
                // Selects the rectangle from the first record's cell to the last record's cell, so
                // the user sees where the restore happened.
                FlexGrid.Select(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
                UpdateDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);
            }
        }

        private void DoRestoreEditOperation(OperationData operation, EdittingData EditInfo)
        {
            DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[EditInfo.Row].UserData];

            // Records without list data restore a string value for the cell; records with list
            // data restore a target setting.
            if (null == EditInfo.BeforeListData)
            {
                // 文字列として取得
                itemInfo.RestoreEditValue(EditInfo.GetPasteString(operation.IsUndo), EditInfo.Col);
            }
            else
            {
                // 通信先設定：リストとして取得
                List<object> itemList = EditInfo.GetPasteList(operation.IsUndo);
                CommTargetSetting targetInfo = null;

                // The list must hold exactly one CommTargetSetting; anything else leaves the item
                // unchanged.
                if (itemList.Count == 1)
                {
                    object ListItem = itemList[0];
                    targetInfo = ListItem as CommTargetSetting;
                }
                else
                {
                    return;
                }

                if (null == targetInfo)
                {
                    return;
                }

                // 取得した設定を戻す
                itemInfo.RestoreEditCommTarget(targetInfo.ChannelNo, targetInfo.AreaCode, targetInfo.UnitKind, targetInfo.Option1, targetInfo.Option2);
            }
        }

        /// <summary>
        /// OperationDataをオペレーションに登録する
        /// </summary>
        /// <param name="OperationData">セル操作情報(取り消せる操作になる)</param>
        private void RegistOperationData(OperationData OperationData)
        {
            // Adds the operation to the undo history as one step.
            m_undoInfoCtrl.AddOperationData( OperationData);
        }

        /// <summary>
        /// 説明テキストボックスの更新
        /// </summary>
        private void UpdateDescription(int iRow)
        {
            // The index is an item index, not a grid row; anything outside the item range is
            // ignored.
            if ((m_itemController.Count <= iRow) || (0 > iRow))
            {
                //iRowの値が不正です
                return;
            }

            DataItemInfo dataItemInfo = m_itemController[iRow];

            // The description is chosen by the item's unit kind, so a target change can change the
            // text.
            uint usDataType = dataItemInfo.GetCommTarget.UnitKind;
            string szDescription = dataItemInfo.GetDescription(usDataType);

            // The text box is written only when the text differs from the last one shown.
            if (m_szPreDescription != szDescription)
            {
                //説明文が異なる場合は説明を更新する <表示項目>
                Description.Text = szDescription;
                m_szPreDescription = szDescription;
            }
        }

        /// <summary>
        /// フィルタ処理
        /// </summary>
        private void DoFilter()
        {
            // When checked, rows whose target unit kind is 0 are hidden.
            bool bFilterType = FilterType_CheckBox.Checked;

            FlexGrid_BeginUpdate();

            try
            {
                string szDefaultfilter = StringRes.GetString(GXW3StringID.ID_TARGETS);
                int iIndex = -1;

                // When nothing is selected but the list has entries, the "all targets" entry is
                // selected and only rows with unit kind 0 are shown or hidden; other rows keep
                // their current visibility, and the method returns.
                if ((null == Filter_ComboBox.SelectedItem) && (Filter_ComboBox.Items.Count > 0))
                {
                    Filter_ComboBox.SelectedItem = szDefaultfilter;

                    for (iIndex = 0; iIndex < m_itemController.Count; iIndex++)
                    {
                        if (m_itemController[iIndex].GetCommTarget.UnitKind == 0)
                        {
                            if (true == bFilterType)
                            {
                                // Item i sits at grid row i + 3, after the three fixed header rows
                                // added by BuildForm.
                                FlexGrid.Rows[iIndex + 3].Visible = false;
                            }
                            else
                            {
                                FlexGrid.Rows[iIndex + 3].Visible = true;
                            }
                        }
                    }

                    return;
                }

                // An empty list leaves all rows as they are.
                if (Filter_ComboBox.SelectedItem == null)
                {
                    return;
                }

                string szSelectitem = Filter_ComboBox.SelectedItem.ToString();

                for (iIndex = 0; iIndex < m_itemController.Count; iIndex++)
                {
                    // With "all targets" selected, every row with a target is shown. With a
                    // specific label, only rows whose display string equals the label are shown.
                    // In both cases rows with unit kind 0 follow the checkbox. For example,
                    // selecting one label with the checkbox cleared shows the matching rows plus
                    // every kind-0 row.
                    if (szDefaultfilter == szSelectitem)
                    {
                        if (m_itemController[iIndex].GetCommTarget.UnitKind == 0)
                        {
                            if (true == bFilterType)
                            {
                                FlexGrid.Rows[iIndex + 3].Visible = false;
                            }
                            else
                            {
                                FlexGrid.Rows[iIndex + 3].Visible = true;
                            }
                        }
                        else
                        {
                            FlexGrid.Rows[iIndex + 3].Visible = true;
                        }
                    }
                    else if (m_itemController[iIndex].GetCommTarget.UnitKind == 0)
                    {
                        if (true == bFilterType)
                        {
                            FlexGrid.Rows[iIndex + 3].Visible = false;
                        }
                        else
                        {
                            FlexGrid.Rows[iIndex + 3].Visible = true;
                        }
                    }
                    else
                    {
                        string szLabelName = m_itemController[iIndex].GetCommTarget.GetDisplayString(m_itemController[0].WndInfo);

                        if (szSelectitem == szLabelName)
                        {
                            FlexGrid.Rows[iIndex + 3].Visible = true;
                        }
                        else
                        {
                            FlexGrid.Rows[iIndex + 3].Visible = false;
                        }
                    }
                }
            }
            finally
            {
                // The finally block closes the suspension even after an early return.
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// すべてのセルを表示する
        /// </summary>
        private void DisplayAll()
        {
            // Clearing the checkbox raises CheckedChanged, which refilters. Setting SelectedIndex
            // in code does not raise SelectionChangeCommitted, so DoFilter is called explicitly
            // when the index changes.
            FilterType_CheckBox.Checked = false;

            // Index 0 is the "all targets" entry, so after this every row with a target is
            // visible.
            if (Filter_ComboBox.SelectedIndex > 0)
            {
                Filter_ComboBox.SelectedIndex = 0;
                DoFilter();
            }
        }

        /// <summary>
        /// 選択されたセルをデフォルト値に戻す
        /// </summary>
        private void ClearCellRange()
        {
            OperationData operationInfo = new OperationData();
            operationInfo.EditorControl = this;

            List<int> rowlist = new List<int>();

            CellRange range = FlexGrid.Selection;

            // Visible selected rows get their selected columns, c1 through c2, restored to
            // defaults; hidden rows keep their values.
            for (int r = range.r1; r <= range.r2; r++)
            {
                if (FlexGrid.Rows[r].Visible)
                {
                    DataItemInfo itemInfo = m_itemController[(int)FlexGrid.Rows[r].UserData];
                    List<EdittingData> editInfoList = itemInfo.RestoreDefaultValue_Range(range.c1, range.c2);

                    foreach (EdittingData editInfo in editInfoList)
                    {
                        if (editInfo.IsEditting())
                        {
                            // Undo、Redoの為に操作を記録
                            operationInfo.AddData(editInfo);
                        }
                    }

                    // Every visible row is queued for repaint, even if none of its cells changed.
                    rowlist.Add(r);
                }
            }

            // Nothing is repainted or registered unless at least one cell actually changed.
            if (0 < operationInfo.Count)
            {
                UpdateForm(rowlist);
                RegistOperationData(operationInfo);
                UpdateDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);
            }
        }

        /// <summary>
        /// 有効な入力箇所のチェック
        /// </summary>
        /// <param name="iRow">選択行</param>
        /// <param name="iCol">選択列</param>
        /// <returns></returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // Fixed header rows and fixed columns are never data cells.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {
                //固定行になってないか
                return false;
            }

            // Rows without UserData are not item rows and are never edited.
            if (FlexGrid.Rows[iRow].UserData == null)
            {
                //行データなし（コメント行）
                return false;
            }

            return true;
        }


        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="rowList">更新する行のリスト</param>
        private void UpdateForm(List<int> rowList = null)
        {
            FlexGrid_BeginUpdate();

            try
            {
                // A null list repaints every item row. Otherwise the list holds grid row indices,
                // compared with each row's Index, not item indices.
                if (rowList == null)
                {
                    // 変更箇所指定無しの場合は全行更新
                    foreach (Row flxRow in FlexGrid.Rows)
                    {
                        if (flxRow.UserData != null)
                        {
                            UpdateFlexGridRow((int)flxRow.UserData);
                        }
                    }
                }
                else
                {
                    // 変更箇所指定ありの場合はその行のみを更新
                    foreach (Row flxRow in FlexGrid.Rows)
                    {
                        if (flxRow.UserData != null && rowList.Contains(flxRow.Index))
                        {
                            UpdateFlexGridRow((int)flxRow.UserData);
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="iRowID">対象行</param>
        private void UpdateFlexGridRow(int iRowID)
        {
            // Columns 9, 13, 17, 21 and 7 get their combo lists re-read from the item before the
            // values are written, so each repaint offers the item's current choices.
            DataItemInfo itemInfo = m_itemController[iRowID];

            // 取得したデータを表の指定した場所に張り付け
            CellStyle itemStyle = FlexGrid.GetCellStyle(itemInfo.DispRow, 9);

            if (null != itemStyle)
            {
                itemStyle.ComboList = itemInfo.GetComboSelection(9);
                FlexGrid.SetCellStyle(itemInfo.DispRow, 9, itemStyle);
            }

            itemStyle = FlexGrid.GetCellStyle(itemInfo.DispRow, 13);

            if (null != itemStyle)
            {
                itemStyle.ComboList = itemInfo.GetComboSelection(13);
                FlexGrid.SetCellStyle(itemInfo.DispRow, 13, itemStyle);
            }

            itemStyle = FlexGrid.GetCellStyle(itemInfo.DispRow, 17);

            if (null != itemStyle)
            {
                itemStyle.ComboList = itemInfo.GetComboSelection(17);
                FlexGrid.SetCellStyle(itemInfo.DispRow, 17, itemStyle);
            }

            itemStyle = FlexGrid.GetCellStyle(itemInfo.DispRow, 21);

            if (null != itemStyle)
            {
                itemStyle.ComboList = itemInfo.GetComboSelection(21);
                FlexGrid.SetCellStyle(itemInfo.DispRow, 21, itemStyle);
            }

            itemStyle = FlexGrid.GetCellStyle(itemInfo.DispRow, 7);

            if (null != itemStyle)
            {
                    itemStyle.ComboList = itemInfo.GetComboSelection(7);
                    FlexGrid.SetCellStyle(itemInfo.DispRow, 7, itemStyle);
            }

            // Repaints colour and value for every data column except 0, 5, 12 and 20; those keep
            // what BuildForm wrote.
            UpdateFlexGridCell(itemInfo, 1);
            UpdateFlexGridCell(itemInfo, 2);
            UpdateFlexGridCell(itemInfo, 3);
            UpdateFlexGridCell(itemInfo, 4);
            UpdateFlexGridCell(itemInfo, 6);
            UpdateFlexGridCell(itemInfo, 7);
            UpdateFlexGridCell(itemInfo, 8);
            UpdateFlexGridCell(itemInfo, 9);
            UpdateFlexGridCell(itemInfo, 10);
            UpdateFlexGridCell(itemInfo, 11);
            UpdateFlexGridCell(itemInfo, 13);
            UpdateFlexGridCell(itemInfo, 14);
            UpdateFlexGridCell(itemInfo, 15);
            UpdateFlexGridCell(itemInfo, 16);
            UpdateFlexGridCell(itemInfo, 17);
            UpdateFlexGridCell(itemInfo, 18);
            UpdateFlexGridCell(itemInfo, 19);
            UpdateFlexGridCell(itemInfo, 21);
            UpdateFlexGridCell(itemInfo, 22);
            UpdateFlexGridCell(itemInfo, 23);
            UpdateFlexGridCell(itemInfo, 24);
            UpdateFlexGridCell(itemInfo, 25);
            UpdateFlexGridCell(itemInfo, 26);
            UpdateFlexGridCell(itemInfo, 27);
        }

        /// <summary>
        /// セルの更新
        /// </summary>
        /// <param name="itemInfo">行</param>
        /// <param name="iCol">列</param>
        private void UpdateFlexGridCell(DataItemInfo itemInfo, int iCol)
        {
            ushort wCellType = 0;

            // The first matching state wins: error, then read-only, then default, then normal. For
            // example, a read-only cell that is also in error gets type 3.
            if (itemInfo.IsError(iCol))
            {
                wCellType = 3;
            }
            else if (itemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = 4;
            }
            else if (itemInfo.IsDefaultValue(iCol))
            {
                wCellType = 1;
            }

            // 表示色指定
            SetCellStyle(itemInfo.DispRow, iCol, wCellType);

            // 表示値
            string szValue = string.Empty;
            szValue = itemInfo.GetValueString(iCol);
            FlexGrid[itemInfo.DispRow, iCol] = szValue;
        }

        /// <summary>
        /// セルの書式設定
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <param name="wCellType">セルの種類</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            //色付けを行うセルのスタイルを取得する。
            CellStyle itemStyle = FlexGrid.GetCellStyle(iRow, iCol);

            if (null == itemStyle)
            {
                return;
            }

            // An unknown cell type leaves both colours at their empty defaults.
            Color fcolor = new Color();
            Color acolor = new Color();

            switch (wCellType)
            {
                case 0: //通常表示
                    fcolor = ColorDefine.ForeColor_Black;
                    acolor = ColorDefine.BackColor_Default;
                    break;
                case 1: //デフォルト値
                    fcolor = ColorDefine.ForeColor_Default;
                    acolor = ColorDefine.BackColor_Default;
                    break;
                case 3: //エラー
                    fcolor = ColorDefine.ForeColor_Error;
                    acolor = ColorDefine.BackColor_Error;
                    break;
                case 4: //読み取り専用
                    fcolor = ColorDefine.ForeColor_Black;
                    acolor = ColorDefine.BackColor_Mask;
                    break;
                default:
                    break;
            }

            // セルの文字色や背景色が前回の状態と異なるものならば書式を更新する
            if (itemStyle.ForeColor != fcolor || itemStyle.BackColor != acolor)
            {
                itemStyle.ForeColor = fcolor;
                itemStyle.BackColor = acolor;

                // 対象セルへの格納
                FlexGrid.SetCellStyle(iRow, iCol, itemStyle);
            }
        }

        /// <summary>
        /// ドロップダウンの文字の長さに合わせてコンボボックスの幅を調整する
        /// </summary>
        private void AutoSetFilterComboDropdownWidth()
        {
            // Starts from the combo's own width, so the drop-down is never narrower than the box.
            // For example, with a 220-pixel box and a 300-pixel longest label, the drop-down width
            // becomes 300.
            int w, maxw = Filter_ComboBox.Width;
            Font font = Filter_ComboBox.Font;

            foreach (string item in Filter_ComboBox.Items)
            {
                // 項目名の幅をコンボボックスのFontで計測
                w = TextRenderer.MeasureText(item, font).Width;

                // 最大幅を更新
                maxw = Math.Max(maxw, w);
            }

            Filter_ComboBox.DropDownWidth = maxw;
        }

        /// <summary>
        /// アイテムのデフォルトの値を指定
        /// </summary>
        /// <param name="operationData">操作情報</param>
        /// <returns></returns>
        private bool RestoreDefaultValue(ref OperationData operationData)
        {
            // The controller resets every item and appends each resulting change to operationData.
            m_itemController.RestoreDefaultValue(ref operationData);

            //通信開始待ち時間
            string szCommStartWaitTime = 0.ToString();
            // Resets the wait time to "0" through the same check used for typed input, and the box
            // shows the string the check returns.
            m_itemController.CheckAndSetCommStartWaitTime(ref szCommStartWaitTime);
            CommStartWaitTimeValue.Text = szCommStartWaitTime;

            // Clears the filter so every restored row is visible, repaints all rows, then
            // refreshes the description for the cursor row.
            DisplayAll();
            UpdateForm();
            UpdateDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData);

            // Always reports success, so Default_Click registers the operation whenever the user
            // confirms.
            return true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The menu items are created in code rather than added to components, so each one is
            // disposed here on its own.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_menuUndo != null)
                {
                    m_menuUndo.Dispose();
                }

                if (m_menuRedo != null)
                {
                    m_menuRedo.Dispose();
                }

                if (m_menuCopy != null)
                {
                    m_menuCopy.Dispose();
                }

                if (m_menuCut != null)
                {
                    m_menuCut.Dispose();
                }

                if (m_menuPaste != null)
                {
                    m_menuPaste.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows.Fixed = 3 creates the three header rows the whole class counts on, and every grid,
        /// combo, checkbox and button event is wired here. The wait-time box accepts at most 3
        /// characters. CancelButton = Cancel makes Esc click Cancel, which still goes through the
        /// unsaved-changes prompt in OnFormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            FlexGrid = new C1FlexGridEx();
            tableLayoutPanel = new TableLayoutPanel();
            SplitContainer1 = new SplitContainer();
            HeadPanel = new Panel();
            GroupBox = new GroupBox();
            CommStartWaitTime = new Label();
            CommStartWaitTimeValue = new CommStartWaitTimeTextBox();
            CommStartWaitTimeRange = new Label();
            Filter_GroupBox = new GroupBox();
            Filter_ComboBox = new ComboBox();
            FilterType_CheckBox = new CheckBox();
            LabelSetting = new Label();
            Description = new TextBox();
            LabelDescription = new Label();
            ButtonPanel1 = new Panel();
            Default = new Button();
            Check = new Button();
            border = new Label();
            ButtonPanel2 = new Panel();
            Cancel = new Button();
            OK = new Button();
            ((ISupportInitialize)FlexGrid).BeginInit();
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)SplitContainer1).BeginInit();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            HeadPanel.SuspendLayout();
            GroupBox.SuspendLayout();
            Filter_GroupBox.SuspendLayout();
            ButtonPanel1.SuspendLayout();
            ButtonPanel2.SuspendLayout();
            SuspendLayout();
            //
            // FlexGrid
            //
            FlexGrid.Dock = DockStyle.Fill;
            FlexGrid.AllowDragging = AllowDraggingEnum.None;
            FlexGrid.AllowSorting = AllowSortingEnum.None;
            FlexGrid.AutoGenerateColumns = false;
            FlexGrid.ColumnInfo = "44,1,0,0,0,90,Columns:";
            FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            FlexGrid.EditOptions = EditFlags.MultiCheck | EditFlags.CycleOnDoubleClick | EditFlags.UseNumericEditor | EditFlags.ExitOnLeftRightKeys | EditFlags.EditOnRequest;
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            FlexGrid.Name = "FlexGrid";
            FlexGrid.Rows.Count = 3;
            FlexGrid.Rows.DefaultSize = 18;
            FlexGrid.Rows.Fixed = 3;
            FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            FlexGrid.TabIndex = 10;
            FlexGrid.Tree.Column = 0;
            FlexGrid.Tree.Style = TreeStyleFlags.SimpleLeaf;
            FlexGrid.BeforeSelChange += new RangeEventHandler(FlexGrid_BeforeSelChange);
            FlexGrid.AfterSelChange += new RangeEventHandler(FlexGrid_AfterSelChange);
            FlexGrid.StartEdit += new RowColEventHandler(FlexGrid_StartEdit);
            FlexGrid.AfterEdit += new RowColEventHandler(FlexGrid_AfterEdit);
            FlexGrid.LeaveEdit += new RowColEventHandler(FlexGrid_LeaveEdit);
            FlexGrid.CellButtonClick += new RowColEventHandler(FlexGrid_CellButtonClick);
            FlexGrid.ValidateEdit += new ValidateEditEventHandler(FlexGrid_ValidateEdit);
            FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(FlexGrid_KeyPressEdit);
            FlexGrid.KeyUp += new KeyEventHandler(FlexGrid_KeyUp);
            FlexGrid.MouseDoubleClick += new MouseEventHandler(FlexGrid_MouseDoubleClick);
            FlexGrid.GotFocus += new EventHandler(FlexGrid_GotFocus);
            //
            // tableLayoutPanel
            //
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(SplitContainer1, 0, 0);
            tableLayoutPanel.Controls.Add(ButtonPanel1, 0, 1);
            tableLayoutPanel.Controls.Add(ButtonPanel2, 0, 2);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(8, 8);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel.Size = new Size(992, 545);
            tableLayoutPanel.TabIndex = 1;
            //
            // SplitContainer1
            //
            SplitContainer1.Dock = DockStyle.Fill;
            SplitContainer1.FixedPanel = FixedPanel.Panel2;
            SplitContainer1.Location = new Point(0, 0);
            SplitContainer1.Margin = new Padding(0);
            SplitContainer1.Name = "SplitContainer1";
            SplitContainer1.Orientation = Orientation.Horizontal;
            SplitContainer1.Panel1.Controls.Add(FlexGrid);
            SplitContainer1.Panel1.Controls.Add(HeadPanel);
            SplitContainer1.Panel1.Controls.Add(LabelSetting);
            SplitContainer1.Panel2.Controls.Add(Description);
            SplitContainer1.Panel2.Controls.Add(LabelDescription);
            SplitContainer1.Size = new Size(992, 468);
            SplitContainer1.SplitterDistance = 345;
            SplitContainer1.TabIndex = 1;
            SplitContainer1.TabStop = false;
            //
            // HeadPanel
            //
            HeadPanel.BorderStyle = BorderStyle.FixedSingle;
            HeadPanel.Controls.Add(GroupBox);
            HeadPanel.Controls.Add(Filter_GroupBox);
            HeadPanel.Dock = DockStyle.Top;
            HeadPanel.Location = new Point(0, 19);
            HeadPanel.Name = "HeadPanel";
            HeadPanel.Size = new Size(992, 70);
            HeadPanel.TabIndex = 0;
            //
            // GroupBox
            //
            GroupBox.Controls.Add(CommStartWaitTime);
            GroupBox.Controls.Add(CommStartWaitTimeValue);
            GroupBox.Controls.Add(CommStartWaitTimeRange);
            GroupBox.Location = new Point(10, 10);
            GroupBox.Name = "GroupBox";
            GroupBox.Size = new Size(320, 44);
            GroupBox.TabIndex = 4;
            GroupBox.TabStop = false;
            GroupBox.Text = "GroupBox";
            //
            // CommStartWaitTime
            //
            CommStartWaitTime.Location = new Point(16, 15);
            CommStartWaitTime.Name = "CommStartWaitTime";
            CommStartWaitTime.Size = new Size(110, 25);
            CommStartWaitTime.TabIndex = 5;
            CommStartWaitTime.Text = "CommStartWaitTime";
            CommStartWaitTime.TextAlign = ContentAlignment.MiddleLeft;
            //
            // CommStartWaitTimeValue
            //
            CommStartWaitTimeValue.Location = new Point(128, 16);
            CommStartWaitTimeValue.MaxLength = 3;
            CommStartWaitTimeValue.Name = "CommStartWaitTimeValue";
            CommStartWaitTimeValue.Size = new Size(90, 19);
            CommStartWaitTimeValue.TabIndex = 6;
            CommStartWaitTimeValue.TextAlign = HorizontalAlignment.Right;
            CommStartWaitTimeValue.GotFocus += new EventHandler(CommStartWaitTimeTextBox_GotFocus);
            CommStartWaitTimeValue.KeyUp += new KeyEventHandler(CommStartWaitTimeTextBox_KeyUp);
            CommStartWaitTimeValue.Validated += new EventHandler(CommStartWaitTimeTextBox_Validated);
            //
            // CommStartWaitTimeRange
            //
            CommStartWaitTimeRange.Location = new Point(220, 15);
            CommStartWaitTimeRange.Name = "CommStartWaitTimeRange";
            CommStartWaitTimeRange.Size = new Size(98, 25);
            CommStartWaitTimeRange.TabIndex = 7;
            CommStartWaitTimeRange.Text = "CommStartWaitTime";
            CommStartWaitTimeRange.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Filter_GroupBox
            //
            Filter_GroupBox.AutoSize = true;
            Filter_GroupBox.Controls.Add(Filter_ComboBox);
            Filter_GroupBox.Controls.Add(FilterType_CheckBox);
            Filter_GroupBox.Location = new Point(340, 10);
            Filter_GroupBox.Name = "Filter_GroupBox";
            Filter_GroupBox.Size = new Size(400, 53);
            Filter_GroupBox.TabIndex = 8;
            Filter_GroupBox.TabStop = false;
            Filter_GroupBox.Text = "Filter_GroupBox";
            //
            // Filter_ComboBox
            //
            Filter_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Filter_ComboBox.FormattingEnabled = true;
            Filter_ComboBox.Location = new Point(10, 15);
            Filter_ComboBox.Name = "Filter_ComboBox";
            Filter_ComboBox.Size = new Size(220, 20);
            Filter_ComboBox.TabIndex = 9;
            Filter_ComboBox.DropDown += new EventHandler(Filter_ComboBox_DropDown);
            Filter_ComboBox.SelectionChangeCommitted += new EventHandler(Filter_ComboBox_SelectionChangeCommitted);
            Filter_ComboBox.DropDownClosed += new EventHandler(Filter_ComboBox_DropDownClosed);
            Filter_ComboBox.KeyDown += new KeyEventHandler(Filter_ComboBox_KeyDown);
            //
            // FilterType_CheckBox
            //
            FilterType_CheckBox.AutoSize = true;
            FilterType_CheckBox.Location = new Point(240, 15);
            FilterType_CheckBox.Name = "FilterType_CheckBox";
            FilterType_CheckBox.Size = new Size(76, 16);
            FilterType_CheckBox.TabIndex = 10;
            FilterType_CheckBox.Text = "FilterType";
            FilterType_CheckBox.CheckedChanged += new EventHandler(FilterType_CheckBox_CheckedChanged);
            //
            // LabelSetting
            //
            LabelSetting.BackColor = Color.FromArgb(51, 153, 255);
            LabelSetting.Dock = DockStyle.Top;
            LabelSetting.ForeColor = Color.White;
            LabelSetting.Location = new Point(0, 0);
            LabelSetting.Name = "LabelSetting";
            LabelSetting.Size = new Size(992, 19);
            LabelSetting.TabIndex = 0;
            LabelSetting.Text = "設定項目";
            LabelSetting.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Description
            //
            Description.Dock = DockStyle.Fill;
            Description.Location = new Point(0, 19);
            Description.Margin = new Padding(0);
            Description.MaxLength = int.MaxValue;
            Description.Multiline = true;
            Description.Name = "Description";
            Description.ReadOnly = true;
            Description.ScrollBars = ScrollBars.Vertical;
            Description.Size = new Size(992, 100);
            Description.TabIndex = 1;
            //
            // LabelDescription
            //
            LabelDescription.BackColor = Color.FromArgb(51, 153, 255);
            LabelDescription.Dock = DockStyle.Top;
            LabelDescription.ForeColor = Color.White;
            LabelDescription.Location = new Point(0, 0);
            LabelDescription.Name = "LabelDescription";
            LabelDescription.Size = new Size(992, 19);
            LabelDescription.TabIndex = 0;
            LabelDescription.Text = "説明";
            LabelDescription.TextAlign = ContentAlignment.MiddleLeft;
            //
            // ButtonPanel1
            //
            ButtonPanel1.Controls.Add(Default);
            ButtonPanel1.Controls.Add(Check);
            ButtonPanel1.Controls.Add(border);
            ButtonPanel1.Dock = DockStyle.Fill;
            ButtonPanel1.Location = new Point(0, 468);
            ButtonPanel1.Margin = new Padding(0);
            ButtonPanel1.Name = "ButtonPanel1";
            ButtonPanel1.Padding = new Padding(0, 0, 0, 2);
            ButtonPanel1.Size = new Size(992, 45);
            ButtonPanel1.TabIndex = 2;
            //
            // Default
            //
            Default.Location = new Point(139, 5);
            Default.Name = "Default";
            Default.Size = new Size(197, 33);
            Default.TabIndex = 1;
            Default.Text = "デフォルトに戻す(&U)";
            Default.UseVisualStyleBackColor = true;
            Default.Click += new EventHandler(Default_Click);
            //
            // Check
            //
            Check.Location = new Point(3, 5);
            Check.Name = "Check";
            Check.Size = new Size(130, 33);
            Check.TabIndex = 0;
            Check.Text = "チェック(&K)";
            Check.UseVisualStyleBackColor = true;
            Check.Click += new EventHandler(CheckButton_Click);
            //
            // border
            //
            border.BorderStyle = BorderStyle.Fixed3D;
            border.Dock = DockStyle.Bottom;
            border.Location = new Point(0, 43);
            border.Name = "border";
            border.Size = new Size(992, 2);
            border.TabIndex = 1;
            //
            // ButtonPanel2
            //
            ButtonPanel2.Controls.Add(Cancel);
            ButtonPanel2.Controls.Add(OK);
            ButtonPanel2.Dock = DockStyle.Fill;
            ButtonPanel2.Location = new Point(0, 513);
            ButtonPanel2.Margin = new Padding(0);
            ButtonPanel2.Name = "ButtonPanel2";
            ButtonPanel2.Size = new Size(992, 32);
            ButtonPanel2.TabIndex = 3;
            //
            // Cancel
            //
            Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Cancel.Location = new Point(859, 3);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(130, 25);
            Cancel.TabIndex = 1;
            Cancel.Text = "キャンセル";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new EventHandler(CancelButton_Click);
            //
            // OK
            //
            OK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            OK.Location = new Point(723, 3);
            OK.Name = "OK";
            OK.Size = new Size(130, 25);
            OK.TabIndex = 0;
            OK.Text = "OK";
            OK.UseVisualStyleBackColor = true;
            OK.Click += new EventHandler(OkButton_Click);
            //
            // SimpleCPUSerialConfig
            //
            CancelButton = Cancel;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 561);
            Controls.Add(tableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(1024, 600);
            Name = "SimpleCPUSerialConfig";
            Padding = new Padding(8);
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ((ISupportInitialize)FlexGrid).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            SplitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)SplitContainer1).EndInit();
            SplitContainer1.ResumeLayout(false);
            HeadPanel.ResumeLayout(false);
            HeadPanel.PerformLayout();
            GroupBox.ResumeLayout(false);
            GroupBox.PerformLayout();
            Filter_GroupBox.ResumeLayout(false);
            Filter_GroupBox.PerformLayout();
            ButtonPanel1.ResumeLayout(false);
            ButtonPanel2.ResumeLayout(false);
            ResumeLayout(false);
            ShowInTaskbar = false;
        }
    }
}
