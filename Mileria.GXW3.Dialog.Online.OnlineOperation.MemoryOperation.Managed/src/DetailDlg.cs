/*
 * Shows how one selected PLC memory is used, as a tree grid of stored items and, for some memory
 * types, a doughnut chart of sizes. Initialize must run first: it fetches the item list through
 * MemoryOperationControl, renames parameter rows, folds safety-parameter sizes into their base
 * rows, and hands the list to the static externalData source. The grid reads that source in
 * virtual mode through its query and save handlers. GraphViewUpdate builds the chart from
 * per-folder totals, choosing slices by CPU series and memory index, and reruns whenever either
 * unit radio button becomes checked; it reads UsedDataSize on each draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Globalization = Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// メモリ詳細表示ダイアログの画面を取り扱うクラスを定義
    /// </summary>
    public partial class DetailDlg : Form
    {
        /// <summary>
        /// リソース格納ファイル格納パス（ベース）
        /// </summary>
        private readonly string m_imagePathBase = string.Join(System.IO.Path.DirectorySeparatorChar.ToString(), new[] { "", "Recipe", "Online", "MemoryOperation", "" }); // \Recipe\Online\MemoryOperation\ in the platform's separators (the picture loader maps no paths)

        /// <summary>SYSTEM.PRM文字列保存バッファ </summary>
        private const string ParamFileName_System = "SYSTEM.PRM";
        /// <summary>CPU.PRM文字列保存バッファ </summary>
        private const string ParamFileName_Cpu = "CPU.PRM";
        /// <summary>UNIT.PRM文字列保存バッファ </summary>
        private const string ParamFileName_Unit = "UNIT.PRM";
        /// <summary>UEX　文字列保存バッファ </summary>
        private const string ParamFileName_Unitex = "UEX";
        /// <summary>MEMCARD.PRM文字列保存バッファ </summary>
        private const string ParamFileName_Memcard = "MEMCARD.PRM";
        /// <summary>SYSTEM.PRM文字列保存バッファ(安全機能分) </summary>
        private const string ParamFileName_SafetySystem = "SYSTEM.SPR";
        /// <summary>CPU.PRM文字列保存バッファ(安全機能分）</summary>
        private const string ParamFileName_SafetyCpu = "CPU.SPR";
        /// <summary>UNIT.PRM文字列保存バッファ(安全機能分) </summary>
        private const string ParamFileName_SafetyUnit = "UNIT.SPR";
        /// <summary>UEX　文字列保存バッファ(安全機能分) </summary>
        private const string ParamFileName_SafetyUnitex = ".SPR";

        //List.No初期設定値(-1:存在しません。)
        private const int InitListNum = -1;

        //UEXの接頭辞の長さ
        private const int PrefixLen_Unitex = 3;

        //.prmが付く前の長さ
        private const int ParamFileNameLen_Unitex = 12;

        /// <summary>
        /// Null until Initialize stores it; every string lookup, size query and chart draw in this
        /// class goes through it.
        /// </summary>
        private MemoryOperationControl m_MemoryOperationCtl = null;

        /// <summary>
        /// Memory index chosen by the caller; GraphViewUpdate compares it with 0 to 3 to pick chart
        /// slices and passes it to GetLocalMemoryData to get the capacity.
        /// </summary>
        private int m_iSelectMemoryIndex = 0;

        /// <summary>
        /// Folder kinds stored as int in MemoryDetailDlgData.folderType; ConvDetailDataForParam
        /// renames only rows whose folderType equals IndexParameter, and GraphViewUpdate asks for
        /// one size total per value.
        /// </summary>
        public enum EnumFolderData
        {
            /// <summary>プログラムフォルダ</summary>
            IndexProgram = 0,

            /// <summary>パラメータフォルダ</summary>
            IndexParameter,

            /// <summary>デバイスコメントフォルダ</summary>
            IndexDeviceComment,

            /// <summary>デバイス初期値フォルダ</summary>
            IndexDeviceInit,

            /// <summary>シンボリック変数フォルダ</summary>
            IndexGlobeLabel,

            /// <summary>外部ファイルレジスタフォルダ</summary>
            IndexFileRegister,

            /// <summary>イベント履歴フォルダ</summary>
            IndexEventHistory,

            /// <summary>ローカルデバイスフォルダ</summary>
            IndexLocalDevice,

            /// <summary>ファイルデバイスフォルダ</summary>
            IndexDeviceData,

            /// <summary>PCユーザデータフォルダ</summary>
            IndexPCUserData,

            /// <summary>ラベル初期値フォルダ</summary>
            IndexLabelInit,

            /// <summary>グローバルラベル設定フォルダ</summary>
            IndexGlobalAssign,

            /// <summary>ロギング情報フォルダ</summary>
            IndexLoggingData,

            /// <summary>リモートパスワード設定フォルダ</summary>
            IndexRemotePassword,

            /// <summary>メモリダンプ設定フォルダ</summary>
            IndexMemoryDumpSetting,

            /// <summary>メモリダンプフォルダ</summary>
            IndexMemoryDump,

            /// <summary>使用データサイズフォルダ</summary>
            IndexUsedData,

            /// <summary>拡張ファイルレジスタフォルダ</summary>
            IndexExFileRegister,

            /// <summary>レシピ設定</summary>
            IndexRecordingSetting,

            /// <summary>ネットワークラベルフォルダ</summary>
            IndexNetworkLabel
        }

        /// <summary>
        /// PLCメモリの格納データ種別
        /// </summary>
        public enum EnumStoringData
        {
            /// <summary>シーケンス</summary>
            IndexSequenceProgram = 0,

            /// <summary>標準</summary>
            IndexFBProgram,

            /// <summary>システム</summary>
            IndexSystemParam,

            /// <summary>CPU設定</summary>
            IndexCPUParam,

            /// <summary>ユニットの基本設定</summary>
            IndexUnitBaseParam,

            /// <summary>ユニットの拡張設定</summary>
            IndexUnitExtendParam,

            /// <summary>メモリカード設定</summary>
            IndexMemoryCardParam,

            /// <summary>デバイスコメント</summary>
            IndexDeviceComment,

            /// <summary>デバイスの初期値</summary>
            IndexDeviceInitValue,

            /// <summary>グローバル設定ファイル</summary>
            IndexGlobalSetFile,

            /// <summary>ファイルレジスタ</summary>
            IndexFileRegster,

            /// <summary>イベント履歴</summary>
            IndexEventHistory,

            /// <summary>ローカルデバイス</summary>
            IndexLocalDevice,

            /// <summary>デバイスストレージ</summary>
            IndexDeviceStorage,

            /// <summary>PCユーザデータ</summary>
            IndexPCUserData,

            /// <summary>ラベル初期値ファイル</summary>
            IndexLabelInitFile,

            /// <summary>グローバルラベル設定ファイル</summary>
            IndexGlobalAssignFile,

            /// <summary>ロギング共通ファイル</summary>
            IndexLoggingCommonFile,

            /// <summary>ロギングファイル</summary>
            IndexLoggingFile,

            /// <summary>リモートパスワード設定ファイル</summary>
            IndexRemotePasswordFile,

            /// <summary>メモリダンプ設定ファイル</summary>
            IndexMemoryDumpSettingFile,

            /// <summary>メモリダンプファイル</summary>
            IndexMemoryDumpFile,

            /// <summary>使用データサイズ</summary>
            IndexUsedData,

            /// <summary>拡張ファイルレジスタ</summary>
            IndexExFileRegister,

            /// <summary>レシピ設定</summary>
            IndexRecordingSetting,

            /// <summary>ネットワークラベル</summary>
            IndexNetworkLabel,

            /// <summary>
            /// Its value, 26, equals the number of storage kinds above because they count up from
            /// 0.
            /// </summary>
            IndexMax
        }

        /// <summary>
        /// One row of the detail list. Being a struct, it is copied on every read from a List, so
        /// edits in ConvDetailDataForParam and addSafetyDetailDataSize change a local copy and then
        /// put it back at the same index.
        /// </summary>
        public struct MemoryDetailDlgData
        {
            /// <summary>
            /// Holds an EnumFolderData value as int; compared with
            /// (int)EnumFolderData.IndexParameter when renaming parameter rows.
            /// </summary>
            public int folderType;
            public int dataType;
            /// <summary>
            /// Text shown in the grid; it may contain half-width or full-width spaces and tabs,
            /// which TrimSpaces removes only for the comparison, while renamed rows receive a new
            /// string from the string table.
            /// </summary>
            public string itemName;
            /// <summary>
            /// Size as text; addSafetyDetailDataSize parses it with float.Parse in the project's
            /// default number format, so it must be a plain number in that format.
            /// </summary>
            public string dataSize;
            /// <summary>
            /// Integer size kept in step with dataSize; addSafetyDetailDataSize adds to both.
            /// </summary>
            public int dataSizeInt;
            public int indentLevel;
        }

        /// <summary>
        /// Static data source that all grid handlers read; InitializeGrid replaces it, so it holds
        /// the source built by the latest call from any instance.
        /// </summary>
        public static CollapsibleDataSource externalData;

        /// <summary>
        /// Tree-view list the controller derives from the original list; ConvDetailDataForParam
        /// edits it in place, after which it feeds externalData and the chart's per-folder totals.
        /// </summary>
        public List<MemoryDetailDlgData> m_MemoryDetailData = null;

        /// <summary>
        /// Raw list from GetDetailDataList; a null result makes Initialize return false.
        /// </summary>
        public List<MemoryDetailDlgData> m_MemoryDetailDataOrg = null;

        /// <summary>
        /// Expand-button images in index order 0 minus, 1 plus, 2 nochild; a tree cell's ImageIndex
        /// picks one, and GridSaveCellInfo stores it back as the row's ExpandState.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// 総使用データサイズ
        /// </summary>
        public ulong UsedDataSize { get; set; }

        /// <summary>
        /// Builds the designer controls and adjusts grid behaviour; data and texts arrive later
        /// through Initialize.
        /// </summary>
        public DetailDlg()
        {
            InitializeComponent();

            //// スクロールバーのちらつき対策
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;

            // Replaces the grid's controller options with exactly this flag set; editing stays
            // blocked because GridCurrentCellStartEditing cancels every edit start.
            this.gridControl1.ControllerOptions = GridControllerOptions.ClickCells
                                                | GridControllerOptions.DragSelectRowOrColumn
                                                | GridControllerOptions.OleDropTarget
                                                | GridControllerOptions.ResizeCells
                                                | GridControllerOptions.SelectCells
                                                | GridControllerOptions.ExcelLikeSelection;
        }

        /// <summary>
        /// Sets title and label texts, loads the list and builds the grid, then lays out or draws
        /// the chart by memory type. Returns false only when the controller gives no detail list,
        /// in which case only the texts have been set; otherwise returns true.
        /// </summary>
        public bool Initialize(MemoryOperationControl memoryOperationCtl, int iSelectMemoryIndex)
        {
            // Stored first because every later step, GraphViewUpdate included, reads these two
            // fields.
            m_MemoryOperationCtl = memoryOperationCtl;
            m_iSelectMemoryIndex = iSelectMemoryIndex;

            //ダイアログタイトル設定
            this.Text = m_MemoryOperationCtl.GetSelectMemoryString(iSelectMemoryIndex)
                + m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_APPNAME_MEMORYOPERATION);

            //ラベル表示文字列を設定
            this.ViewSettingGroupBox.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_5);
            // All texts come from the controller's string table, so the dialog follows whatever
            // language that table supplies.
            this.ByteRadioButton.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_6);
            this.PercentRadioButton.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_7);
            this.MemoryGraphlabel.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_31);
            this.MemoryDetaillabel.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_8);
            this.SumTotalNameLabel.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_9);
            this.CloseBtn.Text = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_C_RM_RES_CLOSE);

            //表示データ リスト取得
            m_MemoryDetailDataOrg = m_MemoryOperationCtl.GetDetailDataList(iSelectMemoryIndex);
            // A null list stops setup here, leaving the grid without a data source and the chart
            // without series.
            if (m_MemoryDetailDataOrg == null)
            {
                return false;
            }

            //ツリー表示用 表示データリスト取得
            m_MemoryDetailData = m_MemoryOperationCtl.GetDetailDataListForTreeView(iSelectMemoryIndex, m_MemoryDetailDataOrg);

            //グリッドの展開ボタン初期化
            string imagePath = m_MemoryOperationCtl.GetInstallPath() + m_imagePathBase;
            // Built here rather than in the designer; the size makes each expand image 20 by 20
            // pixels.
            imageList1 = new System.Windows.Forms.ImageList();
            imageList1.ImageSize = new Size(20, 20);

            // The add order fixes the image indexes used as expand states: minus is 0, plus 1,
            // nochild 2. Color.White is passed as the transparent colour, and a missing file makes
            // the Bitmap constructor throw out of Initialize.
            Bitmap cImage = new Bitmap(imagePath + @"minus.bmp");
            imageList1.Images.Add(cImage, Color.White);
            cImage = new Bitmap(imagePath + @"plus.bmp");
            imageList1.Images.Add(cImage, Color.White);
            cImage = new Bitmap(imagePath + @"nochild.bmp");
            imageList1.Images.Add(cImage, Color.White);

            //グリッドのレイアウト初期化
            InitializeGrid();

            //以下の場合はグラフ表示を行わないため、画面レイアウトを変更する
            //・MRAMメモリの場合
            IHWInfoProvider hardInfo;
            // The out parameter receives the hardware-info service; memType is its memory-type
            // support value for the install class.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hardInfo);
            // Only two memory-type values change the screen: MRAM hides the chart and compacts the
            // layout, SRAM draws the chart; any other value keeps the designer layout with no
            // chart series added.
            int memType = hardInfo.GetSupportInfo((uint)CLASS_TYPE.CT_INSTALL, (uint)SUPPORT_INDEX.SI_MemoryType);

            if (memType == (int)EnumMemoryType.MEMORY_TYPE_MRAM)
            {
                //サイズを変更
                this.ClientSize = new System.Drawing.Size(414, 310);

                //メモリ使用状況、グラフ部品をOFF
                this.groupBox1.Visible = false;
                // The memory-usage caption, its rule line and the total panel are hidden together
                // with the chart they describe.
                this.MemoryGraphlabel.Visible = false;
                this.panel1.Visible = false;

                //表示倍率部品をOFFに
                this.ViewSettingGroupBox.Visible = false;

                //グラフ表示をOFFに
                this.MemoryDetailChart.Visible = false;

                //指定座標移動（一覧表示系)
                this.MemoryDetaillabel.Location = new System.Drawing.Point(12, 9);
                this.groupBox2.Location = new System.Drawing.Point(132, 15);
                this.CloseBtn.Location = new System.Drawing.Point(320, 284);
                // The grid lands at y 45, below the moved caption at y 9 and its rule at y 15;
                // with its designer height of 211 it ends at 256, so the close button at y 284
                // sits under it inside the 310-pixel client area.
                this.gridControl1.Location = new System.Drawing.Point(12, 45);
            }
            else if (memType == (int)EnumMemoryType.MEMORY_TYPE_SRAM)
            {
                //グラフ描画
                GraphViewUpdate();
            }
            else
            {
                //無し
            }

            //メッセージ付きコントロールにフォント設定を反映
            m_MemoryOperationCtl.SetFont(this);
            return true;
        }

        /// <summary>
        /// Registers the tree cell type, converts the rows, wraps them in externalData and connects
        /// the virtual-mode handlers; each call attaches the handlers again, and Initialize calls
        /// it once.
        /// </summary>
        public void InitializeGrid()
        {
            // "TreeCell" is the name GridQueryCellInfo assigns to column 1 data cells, so it must
            // be registered before the grid queries any cell.
            this.gridControl1.CellModels.Add("TreeCell", new TreeCellModel(this.gridControl1.Model));
            // Tree cells draw their expand button from this list by ImageIndex, so imageList1 must
            // already be filled, as Initialize ensures.
            this.gridControl1.TableStyle.ImageList = imageList1;

            // Runs before the data source is built so the source receives the renamed rows and the
            // merged safety sizes.
            ConvDetailDataForParam();

            // Sized to the current row count, which ConvDetailDataForParam may have lowered by
            // removing merged safety rows.
            externalData = new CollapsibleDataSource(m_MemoryDetailData.Count);
            externalData.InitDetailDataSet(m_MemoryDetailData);

            // Drops cached cell data so the grid asks its handlers again.
            this.gridControl1.ResetVolatileData();

            // From here the grid takes its row count and cell contents from externalData instead
            // of its own storage, and tree-node changes come back through SaveCellInfo.
            this.gridControl1.QueryCellInfo += new GridQueryCellInfoEventHandler(this.GridQueryCellInfo);
            this.gridControl1.QueryRowCount += new GridRowColCountEventHandler(this.GridQueryRowCount);
            this.gridControl1.SaveCellInfo += new GridSaveCellInfoEventHandler(this.GridSaveCellInfo);
            // Widths 273 and 127 override the designer's 200 and 150; column 0 keeps its designer
            // width of 0, hiding it.
            this.gridControl1.ColWidths[1] = 273;
            this.gridControl1.ColWidths[2] = 127;
            this.gridControl1.ResetVolatileData();

            // Applies the rows' expand states before the first paint, the same call
            // GridSaveCellInfo makes after each change.
            externalData.CollapseData();

            gridControl1.Refresh();
        }

        /// <summary>
        /// 詳細表示ダイアログ用リストのパラメータファイル名を表示名に変換し、安全機能パラメータのサイズを集計する
        /// </summary>
        private void ConvDetailDataForParam()
        {
            //リスト番号を保持
            int systemNum = InitListNum;//システム
            // InitListNum (-1) marks a row not found; addSafetyDetailDataSize skips any pair whose
            // base or safety index is still -1.
            int safetySystemNum = InitListNum;//システム(安全機能)
            int cpuNum = InitListNum;//CPU
            int safetyCpuNum = InitListNum;//CPU(安全機能)

            string itemprm = "";
            // The row count does not change inside this loop, so every index recorded here stays
            // valid until the merges after it.
            for (int ii = 0; ii < m_MemoryDetailData.Count; ii++)
            {
                // Blanks are stripped anywhere before comparing, so " CPU.PRM " or "CPU .PRM" both
                // match CPU.PRM.
                itemprm = TrimSpaces(m_MemoryDetailData[ii].itemName);

                // Rows made only of blanks keep their text and are never matched.
                if (itemprm.Length == 0)
                {
                    continue;
                }

                // A copy of the struct; changes reach the list only through the RemoveAt and
                // Insert pair.
                MemoryDetailDlgData rowDataSet = m_MemoryDetailData[ii];
                // Only parameter-folder rows are renamed; the same file name in another folder
                // keeps its text.
                if ((int)EnumFolderData.IndexParameter == rowDataSet.folderType)
                {
                    if (ParamFileName_System == itemprm)
                    {
                        //システムパラメータの場合
                        rowDataSet.itemName = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_28);
                        // RemoveAt then Insert at the same index replaces the element, leaving the
                        // count and all recorded indexes unchanged.
                        m_MemoryDetailData.RemoveAt(ii);
                        m_MemoryDetailData.Insert(ii, rowDataSet);
                        // Base row that the SYSTEM.SPR size is merged into after the loop.
                        systemNum = ii;
                    }
                    else
                        if (ParamFileName_Cpu == itemprm)
                        {
                            //CPUパラメータの場合
                            rowDataSet.itemName = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_29);
                            m_MemoryDetailData.RemoveAt(ii);
                            m_MemoryDetailData.Insert(ii, rowDataSet);
                            // Base row that the CPU.SPR size is merged into after the loop.
                            cpuNum = ii;
                        }
                        else
                            if (ParamFileName_Unit == itemprm)
                            {
                                //モジュールパラメータの場合、
                                rowDataSet.itemName = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_30);
                                m_MemoryDetailData.RemoveAt(ii);
                                m_MemoryDetailData.Insert(ii, rowDataSet);
                            }
                            else
                                if (PrefixLen_Unitex <= itemprm.Length && ParamFileName_Unitex == itemprm.Substring(0, PrefixLen_Unitex) && ParamFileNameLen_Unitex == itemprm.Length)
                                {
                                    //拡張モジュールパラメータの場合。
                                    if (itemprm.EndsWith(ParamFileName_SafetyUnitex))
                                    {
                                        //UEX-xxx.SPRを「UEX　管理番号附番表示」に変更
                                        string str = itemprm.Replace(ParamFileName_SafetyUnitex, "");
                                        // Example: "UEX00001.SPR" passes the 3-character prefix
                                        // test and the 12-character length test; removing ".SPR"
                                        // leaves "UEX00001" for the format string.
                                        rowDataSet.itemName = string.Format(m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_45), str);
                                    }
                                    else
                                    {
                                        //UEX-xxx.PRMを「UEX　管理番号附番表示」に変更
                                        string itemUnit = itemprm.Replace(".PRM", "");
                                        // Any other 12-character UEX name loses ".PRM" where
                                        // present, so "UEX00001.PRM" gives "UEX00001"; a name
                                        // without ".PRM" is formatted whole.
                                        rowDataSet.itemName = string.Format(m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_32), itemUnit);
                                    }
                                    m_MemoryDetailData.RemoveAt(ii);
                                    m_MemoryDetailData.Insert(ii, rowDataSet);
                                }
                                else
                                    if (ParamFileName_Memcard == itemprm)
                                    {
                                        //メモリカードパラメータの場合
                                        rowDataSet.itemName = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_33);
                                        m_MemoryDetailData.RemoveAt(ii);
                                        m_MemoryDetailData.Insert(ii, rowDataSet);
                                    } 
                                    else 
                                    if (ParamFileName_SafetySystem == itemprm)
                                    {
                                        //システムパラメータ(安全機能)の場合
                                        safetySystemNum = ii;
                                    }
                                    else
                                        if (ParamFileName_SafetyCpu == itemprm)
                                        {
                                            //CPUパラメータ(安全機能)の場合
                                            safetyCpuNum = ii;
                                        }
                                        else
                                            if (ParamFileName_SafetyUnit == itemprm)
                                            {
                                                //モジュールパラメータの場合、
                                                rowDataSet.itemName = m_MemoryOperationCtl.GetString(GXW3StringID.GXW3_DONLINE_MEMORYOPE_44);
                                                m_MemoryDetailData.RemoveAt(ii);
                                                m_MemoryDetailData.Insert(ii, rowDataSet);
                                            }
                }
            }
            // SYSTEM.SPR and CPU.SPR keep their names in the loop and are merged here. The pair
            // with the larger safety index goes first, so removing that row cannot shift the
            // smaller safety index used by the second merge. Example: SYSTEM.SPR at 5 and CPU.SPR
            // at 7; the CPU merge removes row 7, and row 5 still holds SYSTEM.SPR for the system
            // merge.
            if(safetySystemNum < safetyCpuNum)
            {
                addSafetyDetailDataSize(cpuNum, safetyCpuNum);
                addSafetyDetailDataSize(systemNum, safetySystemNum);
            }
            else {
                addSafetyDetailDataSize(systemNum, safetySystemNum);
                addSafetyDetailDataSize(cpuNum, safetyCpuNum);
            }
        }

        /// <summary>
        /// Adds the size of row addListNum to row baseListNum, both as int and as text, then
        /// removes row addListNum so the list shrinks by one; a -1 index in either argument makes
        /// it return without change.
        /// </summary>
        private void addSafetyDetailDataSize(int baseListNum, int addListNum) {

            if(baseListNum < 0 || addListNum < 0) {
                return;
            }
            if(m_MemoryDetailData.Count < baseListNum || m_MemoryDetailData.Count < addListNum) {
                return;
            }
            MemoryDetailDlgData baseRowDataSet = m_MemoryDetailData[baseListNum];
            MemoryDetailDlgData addRowDataSet = m_MemoryDetailData[addListNum];
            baseRowDataSet.dataSizeInt += addRowDataSet.dataSizeInt;
            // Both texts are parsed and summed as float in the project's default number format, so
            // "1024" and "512" give "1536"; text not in that format makes float.Parse throw.
            baseRowDataSet.dataSize = (float.Parse(baseRowDataSet.dataSize, Globalization.NumberFormat.DefaultInfo) + float.Parse(addRowDataSet.dataSize, Globalization.NumberFormat.DefaultInfo)).ToString(Globalization.NumberFormat.DefaultInfo);
            m_MemoryDetailData.RemoveAt(baseListNum);
            // When addListNum is below baseListNum, the removal that follows moves the merged row
            // to index baseListNum - 1.
            m_MemoryDetailData.Insert(baseListNum, baseRowDataSet);
            m_MemoryDetailData.RemoveAt(addListNum);
        }
        /// <summary>
        /// 半角/全角スペース/タブを除去して返す
        /// </summary>
        private String TrimSpaces(String value)
        {
            // Removes every half-width space, full-width space and tab anywhere in the text, not
            // only at the ends; a null value throws on the first Replace.
            return value
                .Replace(" ", "")
                .Replace("　", "")
                .Replace("\t", "");
        }

        /// <summary>
        /// グラフ描画
        /// </summary>
        private void GraphViewUpdate()
        {
            //各フォルダ構成要素のデータサイズを取得
            ulong ProgramSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexProgram);
            // These totals are read from m_MemoryDetailData after ConvDetailDataForParam, so
            // merged safety sizes are part of the list the controller reads.
            ulong ParameterSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexParameter);
            ulong DevCommentSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexDeviceComment);
            ulong DevInitValSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexDeviceInit);
            ulong DevSetFileSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexGlobeLabel);
            ulong FileRegiSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexFileRegister);
            ulong EvtHistoryData = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexEventHistory);
            ulong LocalDevSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexLocalDevice);
            ulong DevStoSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexDeviceData);
            ulong BuildInUserSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexPCUserData);
            ulong LabelInitSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexLabelInit);
            ulong GlobalAssignSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexGlobalAssign);
            ulong LoggingFileSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexLoggingData);
            ulong ReoteSetSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexRemotePassword);
            ulong MemDumpSetSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexMemoryDumpSetting);
            ulong MemDumpSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexMemoryDump);
            ulong RecipeSetSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexRecordingSetting);
            ulong NetworLabelSetSize = m_MemoryOperationCtl.GetDetailDataSize(m_MemoryDetailData, EnumFolderData.IndexNetworkLabel);
            //PLCメモリ最大容量
            ulong MaxMemoryCapacity = m_MemoryOperationCtl.GetLocalMemoryData(m_iSelectMemoryIndex).MaxCapacity;
            //「GX Works3で管理」を除く、各フォルダ構成要素の合計サイズ
            ulong TotalSize = (ulong)0;

            //使用状況(空き容量)
            ulong EmptySize = MaxMemoryCapacity;

            // Clearing first makes each redraw, such as after a radio toggle, replace the slices
            // instead of adding a second ring.
            this.MemoryDetailChart.Series.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series newSeries
                = new System.Windows.Forms.DataVisualization.Charting.Series();
            // "ChartArea1" and the "Legend1" below must match the names the designer gives the
            // chart area and legend.
            newSeries.ChartArea = "ChartArea1";

            //円グラフ
            newSeries.ChartType = SeriesChartType.Doughnut;
            //データ系列に順序に注目したポイントを設定(この順序で円グラフが描かれる)
            newSeries.Legend = "Legend1";
            newSeries.Name = "Series1";

            //回転角度で0度へ
            newSeries.CustomProperties = "PieStartAngle=270";

            // For M2GSeries, indexes 0 and 1 each have their own slice set; for other series only
            // index 1 does; indexes 2 and 3 are handled below for every series. Any other index
            // gets only the remainder and free-space slices.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries())
            {
                if (0 == m_iSelectMemoryIndex)
                {
                    //プログラム
                    newSeries.Points.Add(GetChartPoint(ProgramSize, MaxMemoryCapacity, Color.Red,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_13));
                    // Every slice's size is also added to TotalSize, which later decides the
                    // remainder and free-space slices.
                    TotalSize += ProgramSize;
                    //パラメータ
                    newSeries.Points.Add(GetChartPoint(ParameterSize, MaxMemoryCapacity, Color.Orange,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_16));
                    TotalSize += ParameterSize;
                    //デバイス初期値
                    newSeries.Points.Add(GetChartPoint(DevInitValSize, MaxMemoryCapacity, Color.LightGreen,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_22));
                    TotalSize += DevInitValSize;
                    //ラベル設定ファイル
                    newSeries.Points.Add(GetChartPoint(DevSetFileSize, MaxMemoryCapacity, Color.Purple,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_23));
                    TotalSize += DevSetFileSize;
                    //ラベル初期値
                    newSeries.Points.Add(GetChartPoint(LabelInitSize, MaxMemoryCapacity, Color.Brown,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_38));
                    TotalSize += LabelInitSize;
                    //ネットワークラベル
                    newSeries.Points.Add(GetChartPoint(NetworLabelSetSize, MaxMemoryCapacity, Color.Brown,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_72));
                    TotalSize += NetworLabelSetSize;
                }
                else if (1 == m_iSelectMemoryIndex)
                {
                    //パラメータ
                    newSeries.Points.Add(GetChartPoint(ParameterSize, MaxMemoryCapacity, Color.Orange,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_16));
                    TotalSize += ParameterSize;
                    //デバイスコメント
                    newSeries.Points.Add(GetChartPoint(DevCommentSize, MaxMemoryCapacity, Color.Green,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_21));
                    TotalSize += DevCommentSize;
                    //イベント履歴ファイル
                    newSeries.Points.Add(GetChartPoint(EvtHistoryData, MaxMemoryCapacity, Color.Pink,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_25));
                    TotalSize += EvtHistoryData;
                    //ロギング情報
                    newSeries.Points.Add(GetChartPoint(LoggingFileSize, MaxMemoryCapacity, Color.MediumOrchid,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_40));
                    TotalSize += LoggingFileSize;
                    //PCユーザデータ
                    newSeries.Points.Add(GetChartPoint(BuildInUserSize, MaxMemoryCapacity, Color.Blue,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_28));
                    TotalSize += BuildInUserSize;
                } 
            } else {
                if (1 == m_iSelectMemoryIndex)
                {
                    //プログラム
                    newSeries.Points.Add(GetChartPoint(ProgramSize, MaxMemoryCapacity, Color.Red,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_13));
                    TotalSize += ProgramSize;
                    //パラメータ
                    newSeries.Points.Add(GetChartPoint(ParameterSize, MaxMemoryCapacity, Color.Orange,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_16));
                    TotalSize += ParameterSize;
                    //デバイスコメント
                    newSeries.Points.Add(GetChartPoint(DevCommentSize, MaxMemoryCapacity, Color.Green,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_21));
                    TotalSize += DevCommentSize;
                    //デバイス初期値
                    newSeries.Points.Add(GetChartPoint(DevInitValSize, MaxMemoryCapacity, Color.LightGreen,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_22));
                    TotalSize += DevInitValSize;
                    //ラベル設定ファイル
                    newSeries.Points.Add(GetChartPoint(DevSetFileSize, MaxMemoryCapacity, Color.Purple,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_23));
                    TotalSize += DevSetFileSize;
                    //イベント履歴ファイル
                    newSeries.Points.Add(GetChartPoint(EvtHistoryData, MaxMemoryCapacity, Color.Pink,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_25));
                    TotalSize += EvtHistoryData;
                    //ラベル初期値
                    newSeries.Points.Add(GetChartPoint(LabelInitSize, MaxMemoryCapacity, Color.Brown,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_38));
                    TotalSize += LabelInitSize;
                    //ロギング情報
                    newSeries.Points.Add(GetChartPoint(LoggingFileSize, MaxMemoryCapacity, Color.MediumOrchid,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_40));
                    TotalSize += LoggingFileSize;
                    //リモートパスワード設定
                    newSeries.Points.Add(GetChartPoint(ReoteSetSize, MaxMemoryCapacity, Color.PeachPuff,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_43));
                    TotalSize += ReoteSetSize;
                    //MemoryDump設定
                    newSeries.Points.Add(GetChartPoint(MemDumpSetSize, MaxMemoryCapacity, Color.Aquamarine,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_39));
                    TotalSize += MemDumpSetSize;
                    //レシピ設定
                    newSeries.Points.Add(GetChartPoint(RecipeSetSize, MaxMemoryCapacity, Color.Azure,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_48));
                    TotalSize += RecipeSetSize;
                    //PCユーザデータ
                    newSeries.Points.Add(GetChartPoint(BuildInUserSize, MaxMemoryCapacity, Color.Blue,
                                                  GXW3StringID.GXW3_DONLINE_MEMORYOPE_28));
                    TotalSize += BuildInUserSize;
                }
            }

            // Index 2 shows only the file-register slice before the remainder and free space;
            // index 3 shows a fixed set including memory dump.
            if (2 == m_iSelectMemoryIndex)
            {
                //拡張ファイルレジスタ
                newSeries.Points.Add(GetChartPoint(FileRegiSize, MaxMemoryCapacity, Color.Yellow,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_24));
                TotalSize += FileRegiSize;
            }
            else if (3 == m_iSelectMemoryIndex)
            {
                //プログラム
                newSeries.Points.Add(GetChartPoint(ProgramSize, MaxMemoryCapacity, Color.Red,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_13));
                TotalSize += ProgramSize;

                //パラメータ
                newSeries.Points.Add(GetChartPoint(ParameterSize, MaxMemoryCapacity, Color.Orange,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_16));
                TotalSize += ParameterSize;

                //デバイスコメント
                newSeries.Points.Add(GetChartPoint(DevCommentSize, MaxMemoryCapacity, Color.Green,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_21));
                TotalSize += DevCommentSize;

                //デバイス初期値
                newSeries.Points.Add(GetChartPoint(DevInitValSize, MaxMemoryCapacity, Color.LightGreen,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_22));
                TotalSize += DevInitValSize;

                //ラベル設定ファイル
                newSeries.Points.Add(GetChartPoint(DevSetFileSize, MaxMemoryCapacity, Color.Purple,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_23));
                TotalSize += DevSetFileSize;

                //ラベル初期値
                newSeries.Points.Add(GetChartPoint(LabelInitSize, MaxMemoryCapacity, Color.Brown,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_38));
                TotalSize += LabelInitSize;

                //ロギング情報
                newSeries.Points.Add(GetChartPoint(LoggingFileSize, MaxMemoryCapacity, Color.MediumOrchid,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_40));
                TotalSize += LoggingFileSize;

                //リモートパスワード設定
                newSeries.Points.Add(GetChartPoint(ReoteSetSize, MaxMemoryCapacity, Color.PeachPuff,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_43));
                TotalSize += ReoteSetSize;

                //メモリダンプ
                newSeries.Points.Add(GetChartPoint(MemDumpSize, MaxMemoryCapacity, Color.Aqua,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_41));
                TotalSize += MemDumpSize;

                //レシピ設定
                newSeries.Points.Add(GetChartPoint(RecipeSetSize, MaxMemoryCapacity, Color.Azure,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_48));
                TotalSize += RecipeSetSize;

                //PCユーザデータ
                newSeries.Points.Add(GetChartPoint(BuildInUserSize, MaxMemoryCapacity, Color.Blue,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_28));
                TotalSize += BuildInUserSize;
            }

            //GX Works3で管理フォルダのサイズ
            ulong GxworksOwnerSize = 0;
            // Guards the unsigned subtraction: UsedDataSize 800 with TotalSize 600 gives a
            // remainder of 200; if UsedDataSize is not larger, the remainder stays 0 instead of
            // wrapping.
            if (UsedDataSize > TotalSize)
            {
                GxworksOwnerSize = UsedDataSize - TotalSize;
            }

            //GX Works3で管理
            if(0 < GxworksOwnerSize)
            {
                // Shown only when non-zero, and added to TotalSize so the free space excludes it.
                newSeries.Points.Add(GetChartPoint(GxworksOwnerSize, MaxMemoryCapacity, Color.Gray,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_27));
                TotalSize += GxworksOwnerSize;
            }
            
            //空き容量
            if (MaxMemoryCapacity < TotalSize)
            {
                // Clamps at 0 so an overfull total, for example 1200 against a capacity of 1000,
                // does not wrap the unsigned difference.
                EmptySize = (ulong)0;
            }
            else
            {
                EmptySize = MaxMemoryCapacity - TotalSize;
            }
            // The free-space slice is added even at 0, so the legend always lists it; while
            // TotalSize does not exceed capacity, the slice percentages sum to 100.
            newSeries.Points.Add(GetChartPoint(EmptySize, MaxMemoryCapacity, Color.White,
                                              GXW3StringID.GXW3_DONLINE_MEMORYOPE_26));

            //データ系列をグラフに追加
            this.MemoryDetailChart.Series.Add(newSeries);

            //下部合計値ラベルデータ作成
            if (this.ByteRadioButton.Checked)
            {
                // Byte mode shows the total in KB; percent mode shows it as a share of capacity.
                SumTotalLabel.Text = GetStringByte(TotalSize, true);
            }
            else
            {
                double ParcentTotalSize = 0;
                if (MaxMemoryCapacity != 0)
                {
                    // Example: 300 of 1200 bytes gives 25, which rounds to 25 and prints as "25%";
                    // a capacity of 0 leaves it at 0.
                    ParcentTotalSize = ((double)TotalSize) / ((double)MaxMemoryCapacity) * 100;

                }
                SumTotalLabel.Text = GetStringParcent((decimal)(Math.Round(ParcentTotalSize, 2, MidpointRounding.AwayFromZero)), true);
            }
        }

        /// <summary>
        /// 表示用値取得
        /// </summary>
        /// <param name="UseCapacity">使用可能容量</param>
        /// <param name="TotalCapacity">合計</param>
        /// <param name="colorFore">描画色</param>
        /// <param name="idString">文字列表示ID</param>
        private DataPoint GetChartPoint(ulong UseCapacity, ulong TotalCapacity, Color colorFore, GXW3StringID idString)
        {
            // A capacity of 0 leaves the share at 0 instead of dividing by zero.
            double ParcentSize = 0;
            if (TotalCapacity != 0)
            {
                // Example: 256 of 1024 bytes gives 25.0, the slice's Y value.
                ParcentSize = ((double)UseCapacity) / ((double)TotalCapacity) * 100;
            }

            //グラフにポイント(ＸＹ値)を追加
            DataPoint point = new DataPoint(0, ParcentSize);
            // Color.Empty would keep the chart's default palette colour; every call in
            // GraphViewUpdate passes a named colour.
            if (Color.Empty != colorFore)
            {
                point.Color = colorFore;
            }
            // No text is drawn on the slice; names and values appear only in the legend text set
            // below.
            point.Label = string.Empty;

            // The legend text uses the unit selected at this moment, so switching units needs a
            // full redraw, which the radio handlers do.
            if (this.ByteRadioButton.Checked)
            {
                point.LegendText = m_MemoryOperationCtl.GetString(idString)
                                    + "　"
                                    + GetStringByte(UseCapacity, true);
            }
            else
            {
                // A full-width space joins name and value; the share is rounded to two places half
                // away from zero, so a third of capacity prints "33.33%".
                point.LegendText = m_MemoryOperationCtl.GetString(idString)
                                 + "　"
                                 + GetStringParcent((decimal)(Math.Round(ParcentSize, 2, MidpointRounding.AwayFromZero)), true);
            }

            return point;
        }

        /// <summary>
        /// バイトからKiloByteへ変換し、バイトフォーマットへ変換して返す
        /// </summary>
        private string GetStringByte(ulong iData, bool bForceOut = false)
        {
            // Zero without bForceOut gives an empty string; every call here passes true, so zero
            // prints "0.00KB".
            string strData = "";

            if ((0 < iData) || bForceOut)
            {
                double dKB = (iData);
                dKB = dKB / 1024; 	//バイト・・・キロバイト
                double keta = Math.Pow(10, 2);
                // Truncates to two decimals rather than rounding: 1023 bytes is 0.999 KB and
                // prints "0.99KB", while 1536 bytes prints "1.50KB".
                dKB = Math.Floor(dKB * keta) / keta;
                strData = dKB.ToString("F2", Globalization.NumberFormat.DefaultInfo) + "KB";
            }

            return strData;
        }

        /// <summary>
        /// パーセント表示フォーマットへ変換して返す
        /// </summary>
        private string GetStringParcent(decimal iData, bool bForceOut = false)
        {
            string strData = "";

            // Same empty-or-forced rule as GetStringByte; the decimal prints only the digits it
            // holds, so 25 prints "25%" and 33.33 prints "33.33%".
            if ((0 < iData) || bForceOut)
            {
                strData = iData.ToString(Globalization.NumberFormat.DefaultInfo) + "%";
            }

            return strData;
        }

        /// <summary>
        /// 閉じるボタン押下時処理
        /// </summary>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Exceptions are caught and shown through MemoryOperationMessage, as in every handler
            // here except the key and edit handlers.
            try
            {
                this.Close();
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// パーセント表示ラジオボタン押下時処理
        /// </summary>
        private void PercentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching units raises CheckedChanged on both buttons, once for the one cleared
                // and once for the one set; the Checked test lets only the newly set button
                // redraw, so each switch draws once.
                if (PercentRadioButton.Checked)
                {
                    GraphViewUpdate();
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// バイト表示ラジオボタン押下時処理
        /// </summary>
        private void ByteRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of PercentRadioButton_CheckedChanged for byte display.
                if (ByteRadioButton.Checked)
                {
                    GraphViewUpdate();
                }
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 詳細表示ダイアログ 表示時処理
        /// </summary>
        private void DetailDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Focus starts on the close button instead of the grid.
                this.ActiveControl = CloseBtn;
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// グリッドコントロールのツリーノードの状態が変化
        /// </summary>
        private void GridSaveCellInfo(object sender,  GridSaveCellInfoEventArgs e)
        {
            try
            {
                // Rows outside the source are ignored, and only column 1, the tree column, carries
                // node state.
                int nRowIndex = e.RowIndex;	//クリックしたセルの行

                //データ無し
                if ((nRowIndex < 0) || (nRowIndex >= externalData.RowCount) )
                {
                    return;
                }

                //フォルダ名セル以外を選択した場合
                if (1 != e.ColIndex)
                {
                    return;
                }

                // The tree cell reports its button state as ImageIndex (0 minus, 1 plus, 2
                // nochild) and its indent as Tag; both are stored in the row, then CollapseData
                // runs as in InitializeGrid. The (int) unboxing throws if Tag holds no int, and
                // the catch below shows the error.
                externalData[nRowIndex].ExpandState = e.Style.ImageIndex;
                externalData[nRowIndex].IndentLevel = (int)e.Style.Tag;
                externalData.CollapseData();

                //デフォルトの処理を実行しない
                e.Handled = true;

            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// グリッドコントロールの行数が変更
        /// </summary>
        private void GridQueryRowCount(object sender, GridRowColCountEventArgs e)
        {
            // Example: RowCount 5 gives e.Count 4, grid rows 1 to 4 below header row 0.
            try
            {
                //行数は実データ行数 - ヘッダ行数(1行)に一致
                e.Count = externalData.RowCount - 1;
                // Handled stops the grid from using its own row count.
                e.Handled = true;
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// グリッドコントロールクエリーセル
        /// </summary>
        private void GridQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            try
            {
                // Grid column 1 maps to data column 0, so hidden grid column 0 gets nothing; grid
                // rows map directly to source rows, row 0 being the header.
                int nColIndex = e.ColIndex - 1;
                int nRowIndex = e.RowIndex;

                // リストの範囲外の場合は処理を抜ける
                if ((nRowIndex < 0) || (nRowIndex >= externalData.RowCount)
                    || (nColIndex < 0) || (nColIndex >= externalData.ColCount))
                {
                    return;
                }

                // ヘッダ部の場合
                if (e.RowIndex == 0)
                {
                    // ヘッダの表示
                    e.Style.CellValue = externalData[nRowIndex].Items[nColIndex];
                }
                else
                {
                    // 1カラム目の場合はツリーノードを描画し、表示を初期化する
                    if (1 == e.ColIndex)
                    {
                        // Only column 1 of data rows is a tree cell; its Tag and ImageIndex carry
                        // indent and expand state, which GridSaveCellInfo reads back when they
                        // change.
                        e.Style.CellType = "TreeCell";
                        e.Style.Tag = externalData[nRowIndex].IndentLevel;
                        e.Style.ImageIndex = externalData[nRowIndex].ExpandState;
                    }

                    // セルの表示
                    e.Style.CellValue = externalData[nRowIndex].Items[nColIndex];
                }

                // デフォルトの処理を実行しない
                e.Handled = true;
            }
            catch (System.Exception ex)
            {
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Tab and Shift+Tab leave the grid for the close button and the byte button. Shift+Left or
        /// Shift+Right on column 1 works the tree node, passing true for Right and false for Left.
        /// Other keys, and arrows without Shift, keep the grid's default handling.
        /// </summary>
        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            bool bShiftKey = (e.Modifiers & Keys.Shift) != 0;

            switch (e.KeyCode)
            {
                case Keys.Tab:
                    {
                        if (bShiftKey == true)
                        {
                            ByteRadioButton.Focus();
                        }
                        else
                        {
                            CloseBtn.Focus();
                        }
                    }
                    break;
                case Keys.Right:
                case Keys.Left:
                    {
                        int rowIdx = this.gridControl1.CurrentCell.RowIndex;
                        int colIdx = this.gridControl1.CurrentCell.ColIndex;
                        // シフトキーが押されていない場合は処理を抜ける
                        if( bShiftKey == false)
                        {
                            break;
                        }
                        
                        if( colIdx == 1)
                        {
                            // The cast gives null when the current cell is not a tree cell; then
                            // no node is clicked, but the key is still marked handled.
                            TreeCellRenderer renderer = this.gridControl1.CurrentCellRenderer as TreeCellRenderer;
                            if( renderer != null)
                            {
                                renderer.ClickTreeNode( rowIdx, colIdx, Keys.Right == e.KeyCode );
                            }
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Cancels every edit start, so no cell text can be changed.
        /// </summary>
        private void GridCurrentCellStartEditing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
