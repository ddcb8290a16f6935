/*
 * Shows a modal dialog whose grid has one row per device kind (bit, word, pointer, timer, counter,
 * long counter, retentive timer), where the user picks a device in the bit and word rows and types
 * start and end numbers, and the dialog keeps a count column equal to end − start + 1. The
 * constructor builds the controls and wires the grid events, then InitializeMainGrid sizes the
 * grid and loads the localized strings, then the entity accessor is connected, and the range map
 * is built last because its keys are those strings. While editing, key handlers filter characters,
 * and AfterEdit validates each typed number against the device count read through the accessor,
 * then normalizes it and recomputes the count. B and W rows are handled in hexadecimal, every
 * other row in decimal. m_szSelectBitDev and m_szSelectWordDev hold the current combo choices so
 * AfterEdit and KeyDown can tell when the device really changed. The caller shows the dialog with
 * DoModal and afterwards reads the re-assign check box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Label.DeviceBatchAssignment
{
	/// <summary>
	/// Device batch assignment dialog
    /// </summary>
	public partial class DeviceBatchAssignmentDlg : Form
	{
        private ulong m_ullElementId;

        /// <summary>
        /// Eight rows: the header row 0 plus data rows 1 to 7, the same span as GRID_ROW; the loops
        /// that run up to Rows.Count depend on this.
        /// </summary>
        private static readonly int GridRowsCount = 8; //画面グリッドの行数
        /// <summary>
        /// Six columns, one for each GRID_COL value from 0 to 5.
        /// </summary>
        private static readonly int GridColsCount = 6; //画面グリッドの列数
        /// <summary>
        /// Applied to every column except colNo.
        /// </summary>
        private static readonly int GridWidth = 100;  //画面グリッド列の幅

        /// <summary>
        /// These names are keys into mainGrid.Styles, and every style lookup in this class goes
        /// through them.
        /// </summary>
        private static readonly string LeftStyle = "TextLeft";       //文字　左揃え
        private static readonly string HeaderStyle = "TextCenter";   //タイトル　中央揃え
        private static readonly string MaskStyle = "Col_Mask";       //マスク属性
        private static readonly string ErrorStyle = "Cell_False";    //エラー属性
        private static readonly string ComboBitStyle = "ComboBit";   //ビット部：コンボボックス属性
        private static readonly string ComboWordStyle = "ComboWord"; //ワード部：コンボボックス属性

        //デバイスコンボリスト
        private string m_szSelectBitDev;
        /// <summary>
        /// The device last chosen in the word row's combo (m_szSelectBitDev holds the same for the
        /// bit row). AfterEdit compares the cell with it, so picking the same entry again keeps the
        /// typed numbers, while a different entry clears them.
        /// </summary>
        private string m_szSelectWordDev;
        /// <summary>
        /// These hold localized resource strings. Each one is used as a combo item, as cell text
        /// and as a key in m_DeviceRangeNodeIDMap, so a row's device kind is found by comparing its
        /// displayed device cell with these.
        /// </summary>
        private string m_szM_Device;
        private string m_szB_Device;
        private string m_szD_Device;
        private string m_szW_Device;
        private string m_szR_Device;
        /// <summary>
        /// The pointer row's device. Its limit is read as a single value rather than as a device
        /// range; see CheckInputString.
        /// </summary>
        private string m_szP_Device;
        private string m_szT_Device;
        private string m_szC_Device;
        private string m_szLC_Device;
        private string m_szST_Device;

        /// <summary>
        /// デバイス範囲を取得するためのメッセージＩＤ辞書
        /// </summary>
        Dictionary<string, UInt32> m_DeviceRangeNodeIDMap;

        //ダイアログ文字列リソースバンドル接続
        private StringTable m_MultiLangResource = null;
        //デバイスリスト用変数
        CellStyle ComboStyle = null;

        /// <summary>
        /// Created in the constructor and used in InitializeEntityAccessor to find the project
        /// root.
        /// </summary>
        Mileria.GXW3.Entity.Managed.EntityProvider m_EntityProvider = null;
        /// <summary>
        /// Connected to the own CPU's "DeviceSettings" entity. CheckInputString reads device counts
        /// through it.
        /// </summary>
        protected EntityAccessor m_EntityAccessor = null;        
        
		/// <summary>
		/// Constructor of this class
		/// </summary>
		public DeviceBatchAssignmentDlg()
		{
            // Must exist before InitializeEntityAccessor runs.
            m_EntityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();

            // Creates mainGrid, the buttons and the check box, and wires the grid events.
            // Everything after it touches those controls.
            InitializeComponent();

            // This also loads the device strings into the m_sz fields, which the map below uses as
            // keys.
            InitializeMainGrid();

            InitializeEntityAccessor();

            // The keys are the localized device names, so a lookup uses the displayed text of the
            // colDevice cell. The collection initializer calls Add, so the ten strings must be
            // non-null and distinct, or construction throws. P maps to a pointer setting node, not
            // to a range node.
            m_DeviceRangeNodeIDMap = new Dictionary<string, UInt32>
            {
                { m_szM_Device, NID.DevRangeM },
                { m_szB_Device, NID.DevRangeB },
                { m_szD_Device, NID.DevRangeD },
                { m_szW_Device, NID.DevRangeW },
                { m_szR_Device, NID.DevRangeR },
                { m_szT_Device, NID.DevRangeT },
                { m_szC_Device, NID.DevRangeC },
                { m_szLC_Device, NID.DevRangeLC },
                { m_szST_Device, NID.DevRangeST },
                { m_szP_Device, NID.PointerSet_GlobalPoint },
            };
        }

        /// <summary>
        /// Finds the "Project" root, takes the first descendant of the own-CPU parameter type, and
        /// connects a new accessor to that element's "DeviceSettings". It returns ConnectEntity's
        /// result. Calling it again replaces m_EntityAccessor.
        /// </summary>
        public bool InitializeEntityAccessor()
        {
            // The explicit cast throws InvalidCastException if FindRoot returns something that is
            // not an IElement.
            Mileria.GXW3.Entity.Managed.Framework.IElement root = (Mileria.GXW3.Entity.Managed.Framework.IElement)
              this.m_EntityProvider.FindRoot("Project");

            Mileria.GXW3.Entity.Managed.Framework.IElement cpu
                = root.FindFirstDescendant(ProjectInfo.Project.Types.ParameterOwnCpuInfo);

            //ダイアログメンバー変数初期化開始
            m_EntityAccessor = new EntityAccessor();
            //DB接続ID設定とpublic参照登録
            return m_EntityAccessor.ConnectEntity(cpu.Id, "DeviceSettings");
        }

        /// <summary>
        /// Binds a string table to this form and fills the device fields, the form, button and
        /// check box texts, the column captions, the row labels in colData, and the fixed device
        /// names of rows 3 to 7.
        /// </summary>
        private void DeviceBatchAssignmentDlgResourceManagerInit()
        {
            m_MultiLangResource = StringTable.CreateStringTable(this);
            //デバイスリストにはリソース値を格納しておく
            m_szM_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12015);
            // Each device name is stored as displayed. Comparisons elsewhere are against these
            // exact strings.
            m_szB_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12016);
            m_szD_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12017);
            m_szW_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12018);
            m_szR_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12019);
            m_szP_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12020);
            m_szT_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12021);
            m_szC_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12022);
            m_szLC_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12023);
            m_szST_Device = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12024);

            // The dialog title and the button and check box texts come from the same table.
            this.Text = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12000);
            this.buttonExecute.Text = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12001);
            this.buttonCancel.Text = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12002);
            this.checkBoxReAssign.Text = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12025);

            // Captions show in header row 0. They are written after Cols.Count is set, since the
            // indices must exist.
            this.mainGrid.Cols[(int)GRID_COL.colNo].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12007);
            this.mainGrid.Cols[(int)GRID_COL.colData].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12003);
            this.mainGrid.Cols[(int)GRID_COL.colDevice].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12004);
            this.mainGrid.Cols[(int)GRID_COL.colDevicePoint].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12026);
            this.mainGrid.Cols[(int)GRID_COL.colStart].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12005);
            this.mainGrid.Cols[(int)GRID_COL.colEnd].Caption = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12006);

            // Row labels go into colData, which InitializeMainGrid makes read-only.
            this.mainGrid[(int)GRID_ROW.rowBit, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12008);
            this.mainGrid[(int)GRID_ROW.rowWord, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12009);
            this.mainGrid[(int)GRID_ROW.rowPointer, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12010);
            this.mainGrid[(int)GRID_ROW.rowTimer, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12011);
            this.mainGrid[(int)GRID_ROW.rowCounter, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12012);
            this.mainGrid[(int)GRID_ROW.rowLongCounter, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12013);
            this.mainGrid[(int)GRID_ROW.rowRetentiveTimer, (int)GRID_COL.colData] = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12014);

            // Rows 3 to 7 get fixed device names and no combo. mainGrid_BeforeEdit cancels edits
            // of colDevice below the word row, so these names stay as set.
            this.mainGrid[(int)GRID_ROW.rowPointer, (int)GRID_COL.colDevice] = m_szP_Device;
            this.mainGrid[(int)GRID_ROW.rowTimer, (int)GRID_COL.colDevice] = m_szT_Device;
            this.mainGrid[(int)GRID_ROW.rowCounter, (int)GRID_COL.colDevice] = m_szC_Device;
            this.mainGrid[(int)GRID_ROW.rowLongCounter, (int)GRID_COL.colDevice] = m_szLC_Device;
            this.mainGrid[(int)GRID_ROW.rowRetentiveTimer, (int)GRID_COL.colDevice] = m_szST_Device;
        }

		/// <summary>
		/// This method initializes the grid on the main panel of the dialog
		/// </summary>
		private void InitializeMainGrid()
		{
            //画面デザイン初期化
            this.FormBorderStyle = FormBorderStyle.FixedSingle;//境界線を太くする
            // With CenterParent, ShowDialog places the dialog centred over its owner.
            this.StartPosition = FormStartPosition.CenterParent;

            //グリッド初期化
            this.mainGrid.AllowResizing = AllowResizingEnum.None;//リサイズ不可にする。
            // Setting the counts here makes every index used below valid, whatever the designer
            // left.
            this.mainGrid.Cols.Count = GridColsCount;
            this.mainGrid.Rows.Count = GridRowsCount;
            // This runs once the grid has its columns and rows (it writes their captions and
            // fixed cells), and before the combo lists, the initial selections and the range map,
            // which are all built from the strings it loads.
            DeviceBatchAssignmentDlgResourceManagerInit();
            
            //タイトルセルスタイル
            this.mainGrid.Styles.Add(HeaderStyle);
            // HeaderStyle must exist before SetGridCustomStyle and SetInitGridRow assign it.
            this.mainGrid.Styles[HeaderStyle].TextAlign = TextAlignEnum.CenterCenter;
            //文字（左寄せ）
            this.mainGrid.Styles.Add(LeftStyle);
            this.mainGrid.Styles[LeftStyle].TextAlign = TextAlignEnum.LeftCenter;

            //Gridセルスタイル設定
            SetGridCustomStyle();
            //マスクスタイル（グレー）
            SetMaskCustomStyle();
            //デバイス列は編集不可にする
            this.mainGrid.Cols[(int)GRID_COL.colData].AllowEditing = false;
            //点数列は編集不可にする
            this.mainGrid.Cols[(int)GRID_COL.colDevicePoint].AllowEditing = false;
            //コンボボックス(コイル/Bit)
            ComboStyle = this.mainGrid.Styles.Add(ComboBitStyle);
            // A string data type keeps the combo value as text, so it compares directly with the
            // m_sz device fields.
            this.mainGrid.Styles[ComboBitStyle].DataType = typeof(string);
            // FlexGrid takes "|" as the combo item separator. Only the bit row's device cell gets
            // this list, and it is set after SetMaskCustomStyle so it replaces the gray style on
            // that cell.
            this.mainGrid.Styles[ComboBitStyle].ComboList = m_szM_Device + "|" + m_szB_Device;
            this.mainGrid.SetCellStyle((int)GRID_ROW.rowBit, (int)GRID_COL.colDevice, ComboBitStyle);
            // The starting choice is M, and m_szSelectBitDev matches it, so the first AfterEdit in
            // this row only clears the numbers if the user picks B.
            this.mainGrid[(int)GRID_ROW.rowBit, (int)GRID_COL.colDevice] = m_szM_Device;
            m_szSelectBitDev = m_szM_Device;
            //コンボボックス(データレジスタ/Word)
            ComboStyle = this.mainGrid.Styles.Add(ComboWordStyle);
            this.mainGrid.Styles[ComboWordStyle].DataType = typeof(string);
            // The word row offers D, W and R. W is treated as hexadecimal and D and R as decimal.
            this.mainGrid.Styles[ComboWordStyle].ComboList = m_szD_Device + "|" + m_szW_Device + "|" + m_szR_Device;
            this.mainGrid.SetCellStyle((int)GRID_ROW.rowWord, (int)GRID_COL.colDevice, ComboWordStyle);
            // The starting choice is D, kept in step with m_szSelectWordDev.
            this.mainGrid[(int)GRID_ROW.rowWord, (int)GRID_COL.colDevice] = m_szD_Device;
            m_szSelectWordDev = m_szD_Device;
            //画面グリッド列の幅
            this.mainGrid.Cols[(int)GRID_COL.colDevice].Width = GridWidth;
            this.mainGrid.Cols[(int)GRID_COL.colStart].Width = GridWidth;
            this.mainGrid.Cols[(int)GRID_COL.colEnd].Width = GridWidth;
            this.mainGrid.Cols[(int)GRID_COL.colDevicePoint].Width = GridWidth;
            this.mainGrid.Cols[(int)GRID_COL.colData].Width = GridWidth;
            //グリッドセル値に初期値
            for (int wRowCnt = (int)GRID_ROW.rowBit; wRowCnt < this.mainGrid.Rows.Count; wRowCnt++)
            {
                // Starts at rowBit, so header row 0 is skipped.
                SetInitGridRow(wRowCnt);
            }
            //グリッド左側にボタン表示
            this.mainGrid.ShowButtons = ShowButtonsEnum.Editable;
        }

        /// <summary>
        /// this function sets the spread style of the specified index.
        /// </summary>
        /// <returns></returns>
        private void SetInitGridRow(int index)
        {
            //No.イベント名称
            CellRange cellRange = this.mainGrid.GetCellRange(index, (int)GRID_COL.colNo);
            // Writes the row index as its number, so the data rows show 1 to 7.
            this.mainGrid[index, (int)GRID_COL.colNo] = index;
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            //割り付け先(開始)
            cellRange = this.mainGrid.GetCellRange(index, (int)GRID_COL.colStart);
            // Start and end cells get LeftStyle, which is also how SetChkFalseStyle takes away a
            // red error fill from them.
            cellRange.Style = this.mainGrid.Styles[LeftStyle];

            //割り付け先(終了)
            cellRange = this.mainGrid.GetCellRange(index, (int)GRID_COL.colEnd);
            // LeftStyle is one shared style, so this sets the data type for every cell that uses
            // it.
            this.mainGrid.Styles[LeftStyle].DataType = typeof(string);
            cellRange.Style = this.mainGrid.Styles[LeftStyle];

            //割り付け先(点数)
            cellRange = this.mainGrid.GetCellRange(index, (int)GRID_COL.colDevicePoint);
            // The count cell already has MaskStyle from SetMaskCustomStyle, so this sets DataType
            // on that shared style.
            cellRange.Style.DataType = typeof(string);
            // Every call puts the count back to 0 without clearing start and end. This includes
            // the calls from SetChkFalseStyle.
            this.mainGrid[index, (int)GRID_COL.colDevicePoint] = 0;
        }

        /// <summary>
        /// this function sets the custom style of the spread.
        /// </summary>
        /// <returns></returns>
        private void SetGridCustomStyle()
        {
            // Gives all six header cells of row 0 the centred HeaderStyle. It must run after
            // HeaderStyle is added.
            CellRange cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colNo);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colData);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colDevice);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colDevicePoint);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colStart);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];

            cellRange = this.mainGrid.GetCellRange(0, (int)GRID_COL.colEnd);
            cellRange.Style = this.mainGrid.Styles[HeaderStyle];
        }

        /// <summary>
        /// this function sets the Mask style of the spread.
        /// </summary>
        /// <returns></returns>
        private void SetMaskCustomStyle()
        {
            //マスク
            this.mainGrid.Styles.Add(MaskStyle);
            // The gray mask marks cells the user does not type into. Start and end are left white.
            this.mainGrid.Styles[MaskStyle].DataType = typeof(string);
            this.mainGrid.Styles[MaskStyle].TextAlign = TextAlignEnum.LeftCenter;
            this.mainGrid.Styles[MaskStyle].BackColor = System.Drawing.Color.LightGray;
            //ビット部：コイル/Bit
            //ワード部：データレジスタ/Word
            //ポインタ：Pointer

            //マスク設定
            CellRange cellRange = this.mainGrid.GetCellRange(1, (int)GRID_COL.colData,
                                                             (int)GRID_ROW.rowRetentiveTimer, (int)GRID_COL.colDevicePoint);
            cellRange.Style = this.mainGrid.Styles[MaskStyle];
        }
        /// <summary>
        /// Resets every data row, paints the range from (row1, col1) to (row2, col2) red, moves
        /// focus to the grid and selects the range's top-left cell. The parameters come in the
        /// order rows then columns, while GetCellRange takes row1, col1, row2, col2.
        /// </summary>
        private void SetChkFalseStyle(int row1, int row2, int col1, int col2)
        {
            //グリッド(全行)色初期化
            for (int wRowCnt = (int)GRID_ROW.rowBit; wRowCnt < this.mainGrid.Rows.Count; wRowCnt++)
            {
                SetInitGridRow(wRowCnt);
            }

            //エラー色設定
            this.mainGrid.Styles.Add(ErrorStyle);
            // Only text alignment and red background are set on the error style.
            this.mainGrid.Styles[ErrorStyle].TextAlign = TextAlignEnum.LeftCenter;
            this.mainGrid.Styles[ErrorStyle].BackColor = System.Drawing.Color.Red;

            //エラー色空間設定
            CellRange cellRange = this.mainGrid.GetCellRange(row1, col1, row2, col2);
            cellRange.Style = this.mainGrid.Styles[ErrorStyle];

            //フォーカスをグリッドに持っていく
            this.mainGrid.Focus();

            //エラー箇所 選択状態を作る
            CellRange cellRangeSel = this.mainGrid.GetCellRange(row1, col1);
            // The second argument asks the grid to scroll the selected cell into view.
            this.mainGrid.Select(cellRangeSel, true);
        }

        /// <summary>
        /// 割付先編集前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            //2列目かつ、３行目以降は編集不可
            if ((int)GRID_COL.colDevice == e.Col)
            {
                // Only the bit row (1) and word row (2) may change their device. Other columns are
                // not blocked here: colData and colDevicePoint are read-only through AllowEditing,
                // and OnKeyDownChk filters typing.
                if ((int)GRID_ROW.rowWord < e.Row)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 割付先編集後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            //数値チェック
            bool bClearRow = false;

            //ビット部
            if ((int)GRID_COL.colDevice == e.Col)
            {
                //コンボボックスにてコイル<>Bitのデバイス種類が変更された場合、
                //入力値をクリアする。
                if (m_szSelectBitDev != this.mainGrid[e.Row, (int)GRID_COL.colDevice].ToString() && (int)GRID_ROW.rowBit == e.Row)
                {
                    // A different device was chosen in the bit row. Remember it and clear the
                    // numbers, since numbers typed for the old device may not fit the new one's
                    // radix or range.
                    bClearRow = true;
                    m_szSelectBitDev = this.mainGrid[e.Row, (int)GRID_COL.colDevice].ToString();
                }
                //ワード部
                //コンボボックスにてデータレジスタ<>Wordのデバイス種類が変更された場合、
                //入力値をクリアする。
                else if (m_szSelectWordDev != this.mainGrid[e.Row, (int)GRID_COL.colDevice].ToString() && (int)GRID_ROW.rowWord == e.Row)
                {
                    // The same handling for the word row, where a change between D, W and R also
                    // decides hex or decimal.
                    bClearRow = true;
                    m_szSelectWordDev = this.mainGrid[e.Row, (int)GRID_COL.colDevice].ToString();
                }
                if (bClearRow)
                {
                    // Start and end are cleared and the count is set to 0. Choosing the same
                    // device again skips this and keeps the row.
                    this.mainGrid.SetData(e.Row, (int)GRID_COL.colStart, "");
                    this.mainGrid.SetData(e.Row, (int)GRID_COL.colEnd, "");
                    this.mainGrid.SetData(e.Row, (int)GRID_COL.colDevicePoint, 0);
                }
            }
            else
            {
                // Any column other than colDevice, in practice start or end, since OnKeyDownChk
                // swallows typing in the others.
                bool bDecimal = true;
                bool bResultCheck = true;
                //行
                string szDeviceType = this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice);
                //割り付け先(開始 or 終了)
                string szInputValue = this.mainGrid.GetDataDisplay(e.Row, e.Col);

                //16進数のデバイス種類かチェック
                if (m_szB_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice) || 
                    m_szW_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice))
                {
                    // B and W numbers are checked as hexadecimal, the rest as decimal.
                    bResultCheck = this.CheckInputString(e.Row, 16, szInputValue);
                }
                else
                {
                    bResultCheck = this.CheckInputString(e.Row, 10, szInputValue);
                }

                if (!bResultCheck)
                {
                    // On failure, the Enter key action is set to None, the rejected cell is
                    // emptied and the count is recomputed. The count becomes 0 because one bound
                    // is now empty. Empty input fails with no message and ends here too.
                    this.mainGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
                    this.mainGrid.SetData(e.Row, e.Col, "");
                    this.UpdateDevicePoint(e.Row, e.Col);
                    return;
                }

                // The text already passed CheckInputString, so it parses in the radix chosen for
                // this row.
                UInt32 uNo = 0;
                if (m_szB_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice) || 
                    m_szW_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice))
                {
                    bDecimal = false;
                    uNo = StringToUInt32(szInputValue,bDecimal);
                }
                else
                {
                    uNo = StringToUInt32(szInputValue,bDecimal);
                }

                if (!bDecimal)//B,W→16進、それ以外→10進数
                {
                    // Hex values are padded to five digits. For example, "1a" typed in the B row
                    // parses to 26 and is stored as "0001A".
                    szInputValue = uNo.ToString("X5");
                    this.mainGrid[e.Row, e.Col] = szInputValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                else if (!String.IsNullOrEmpty(szInputValue) && 2 <= szInputValue.Length)
                {
                    // Leading zeros are dropped from decimal input of two or more characters, so
                    // "007" becomes "7". A lone "0" is kept by the length check.
                    this.mainGrid[e.Row, e.Col] = szInputValue.TrimStart('0');
                }

                // Runs after the cell holds its normalized text, so the count uses the final
                // value.
                this.UpdateDevicePoint(e.Row, e.Col);
            }
        }

        /// <summary>
        /// 文字列を整数に型変換
        /// </summary>
        /// <param name="szDevNo"></param>
        /// <param name="bDecimalValue"></param>
        /// <returns></returns>
        private UInt32 StringToUInt32(string szDevNo,bool bDecimalValue)
        {
            // Empty or null input gives 0. When TryParse fails, for example on text above
            // UInt32.MaxValue, it sets the out value to 0, so bad text also gives 0.
            UInt32 iNo;
            if (String.IsNullOrEmpty(szDevNo))
            {
                iNo = 0;
            }
            else
            {
                if (bDecimalValue)
                {
                    UInt32.TryParse(szDevNo, out iNo);
                }
                else
                {
                    // HexNumber takes digits with no "0x" prefix. For example, "0001F" gives 31.
                    UInt32.TryParse(szDevNo, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out iNo);
                }
            }
            return iNo;
        }
        /// <summary>
        /// 割付グリッドキー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a plain Delete matches. Shift+Delete does not.
            if (Keys.Delete == e.KeyData)
            {
                // The loops cover the whole selection, both bounds included.
                CellRange cr = this.mainGrid.Selection;

                for (int r = cr.r1; r <= cr.r2; r++)
                {
                    for (int c = cr.c1; c <= cr.c2; c++)
                    {
                        //割り付け先(開始 or 終了)
                        if ((int)GRID_COL.colStart == c || (int)GRID_COL.colEnd == c)
                        {
                            // Start and end cells are simply emptied.
                            this.mainGrid[r, c] = "";
                        }//ビット部
                        else if ((int)GRID_COL.colDevice == c && (int)GRID_ROW.rowBit == r)
                        {
                            // A bit device cell goes back to the default M only when B is
                            // selected. In that case the row's numbers are cleared too, because
                            // they were typed in hex.
                            if (m_szB_Device == m_szSelectBitDev)
                            {
                                this.mainGrid[r, c] = this.m_szM_Device;
                                this.m_szSelectBitDev = m_szM_Device;
                                this.mainGrid.SetData(r, (int)GRID_COL.colStart, "");
                                this.mainGrid.SetData(r, (int)GRID_COL.colEnd, "");
                            }
                        }//ワード部
                        else if ((int)GRID_COL.colDevice == c && (int)GRID_ROW.rowWord == r)
                        {
                            // A word device cell goes back to D when W or R is selected, and that
                            // row's start and end are cleared.
                            if (m_szR_Device == m_szSelectWordDev || m_szW_Device == m_szSelectWordDev)
                            {
                                this.mainGrid[r, c] = this.m_szD_Device;
                                this.m_szSelectWordDev = m_szD_Device;
                                this.mainGrid.SetData(r, (int)GRID_COL.colStart, "");
                                this.mainGrid.SetData(r, (int)GRID_COL.colEnd, "");
                            }
                        }

                        // Runs for every selected cell, whatever its column. Each call first sets
                        // the row's count to 0.
                        this.UpdateDevicePoint(r, c);
                    }
                }
            }
        }

        /// <summary>
        /// ★グリッドセル編集開始のイベントで呼ばれるのでコンテキストメニュー非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_StartEdit(object sender, RowColEventArgs e)
        {
            //コンテキストメニュー非表示
            this.mainGrid.Editor.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// グリッドエディタで、Altキーが押されていてもEnterが実行されるのを抑止するために使用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Marking Alt+Enter as handled keeps it from committing the edit the way Enter does.
            if (Keys.Return == e.KeyCode && e.Alt) { e.Handled = true; }
        }

        /// <summary>
        /// 数字のみ入力可能にする	
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDownChk(object sender, KeyPressEditEventArgs e)
        {
            //割り付け先(開始 or 終了)
            if (((int)GRID_COL.colStart == this.mainGrid.Col) || ((int)GRID_COL.colEnd == this.mainGrid.Col))
            {
                // The column is the grid's current column, while the device is read from the
                // edited row e.Row.
                if (m_szB_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice) || 
                    m_szW_Device == this.mainGrid.GetDataDisplay(e.Row, (int)GRID_COL.colDevice))
                {
                    // B and W rows take hex digits, all other rows decimal.
                    this.CheckHexInput(e);
                }
                else
                {
                    this.CheckDeciInput(e);
                }
            }//割り付け先(開始 or 終了)以外は入力不可
            else
            {
                // Every key press in the editors of other columns is swallowed.
                e.Handled = true;
            }
        }
        private void CheckHexInput(KeyPressEditEventArgs e)
        {
            // Allowed characters are 0 to 9, a to f, A to F and backspace. Any other character is
            // marked handled and never reaches the cell. Lowercase digits are made uppercase later
            // by AfterEdit.
            if ('0' <= e.KeyChar && '9' >= e.KeyChar)
            {
            }
            else if ('a' <= e.KeyChar && 'f' >= e.KeyChar)
            {
            }
            else if ('A' <= e.KeyChar && 'F' >= e.KeyChar)
            {
            }
            else if (e.KeyChar == '\b')
            {
            }
            else
            {
                e.Handled = true;
                return;
            }
        }
	    private void CheckDeciInput(KeyPressEditEventArgs e)
	    {
		    // Allowed characters are 0 to 9 and backspace. Anything else is swallowed.
		    if ('0' <= e.KeyChar && '9' >= e.KeyChar)
            {
            }
            else if (e.KeyChar == '\b')
            {
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// this function checks the value of the spread.
        /// </summary>
        /// <returns>OK/NG</returns>
        public Boolean CheckInputString(int wRow, ushort wRadix, string szInputString)
        {
            // Empty or whitespace text returns false with no message, so AfterEdit simply clears
            // the cell.
            if (String.IsNullOrWhiteSpace(szInputString))
            {
                return false;
            }

            bool bCheckResult = true;
            UInt32 uInputValue = 0;

            //大文字の16進数形式チェック
            if (16 == wRadix)
            {
                // The parse result is checked only after the limit is read, so text that will not
                // parse still goes through the device lookup before failing.
                bCheckResult = UInt32.TryParse(szInputString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out uInputValue);
            }
            else
            {
                bCheckResult = UInt32.TryParse(szInputString, out uInputValue);
            }

            //デバイス種類
            string szDeviceKind = this.mainGrid.GetDataDisplay(wRow, (int)GRID_COL.colDevice);

            bool bOutRange = false;
            UInt32 uMaxValue = 0;
            UInt32 uPointValue = 0;

            //ポインタの設定範囲取得
            if (m_szP_Device == szDeviceKind)
            {
                //ポインタの点数
                UInt32 uResult = m_EntityAccessor.GetEditingValue_UInteger(
                    m_DeviceRangeNodeIDMap[szDeviceKind],
                    ref uPointValue);

                // A non-zero result from the accessor returns false without a message.
                if (uResult != 0)
                {
                    return false;
                }
            }//その他はデバイス範囲の取得
            else
            {
                UInt32 u1 = 0;
                UInt32 u2 = 0;
                UInt32 u3 = 0;

                // Only the third output, the device point count, is used here.
                UInt32 uResult = m_EntityAccessor.GetEditingValue_DevRange(
                    m_DeviceRangeNodeIDMap[szDeviceKind],
                    ref u1, ref u2, ref uPointValue, ref u3);

                if (uResult != 0)
                {
                    return false;
                }
            }

            //設定値が0は不正な設定
            if (0 == uPointValue)
            {
                MessageBox.Show(string.Format(m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12103), szDeviceKind),
                                m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12101), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            //入力値の範囲チェック
            uMaxValue = uPointValue - 1;
            if (uInputValue  > uMaxValue)
            {
                bOutRange = true;
            }
            //エラー時
            if (bOutRange || !bCheckResult)
            {
                // Out-of-range input and unparsable input get the same message. Unparsable input
                // leaves uInputValue at 0, so it fails only through bCheckResult.
                string szErrMsg = "";
                //文言
                szErrMsg = m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12102);

                if (16 == wRadix)
                {
                    // The message is formatted with the device name and the maximum, in
                    // hexadecimal when the radix is 16.
                    szErrMsg = string.Format(szErrMsg,szDeviceKind, uMaxValue.ToString("X"));
                }
                else
                {
                    szErrMsg = string.Format(szErrMsg, szDeviceKind, uMaxValue.ToString());
                }

                MessageBox.Show(szErrMsg,
                    m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12101), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. CancelButton makes Esc do the same.
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        public int DoModal()
        {
            // The DialogResult enum is returned as an int, so Cancel gives 2 and OK gives 1.
            return (int)this.ShowDialog();
        }

        /// <summary>
        /// 再割付チェック状態取得
        /// </summary>
        /// <returns></returns>
        public Boolean GetCheckBoxState()
        {
            // Read this after DoModal returns. The check box keeps its state until the form is
            // disposed.
            return this.checkBoxReAssign.Checked;
        }

        /// <summary>
        /// this function updates the devicepoint of the grid.
        /// </summary>
        /// <returns></returns>
        private void UpdateDevicePoint(int wRow, int wCol)
        {
            // Zeroing the count first means every early return leaves it at 0.
            this.mainGrid[wRow, (int)GRID_COL.colDevicePoint] = 0;

            string szStart = string.Empty;
            string szEnd = string.Empty;
            szStart = this.mainGrid.GetDataDisplay(wRow, (int)GRID_COL.colStart);
            szEnd = this.mainGrid.GetDataDisplay(wRow, (int)GRID_COL.colEnd);

            //開始か終了が入力されていない場合、処理を抜ける。
            if (string.Empty == szStart || string.Empty == szEnd)
            {
                return;
            }

            //小さい番号か
            UInt32 uStart = 0;
            UInt32 uEnd = 0;
            // Both bounds are parsed in the row's radix, hexadecimal for B and W.
            if (m_szB_Device == this.mainGrid.GetDataDisplay(wRow, (int)GRID_COL.colDevice) || 
                m_szW_Device == this.mainGrid.GetDataDisplay(wRow, (int)GRID_COL.colDevice))
            {
                uStart = this.StringToUInt32(szStart, false);
                uEnd = this.StringToUInt32(szEnd, false);
            }
            else
            {
                uStart = this.StringToUInt32(szStart, true);
                uEnd = this.StringToUInt32(szEnd, true);
            }
                
            // A start above the end shows a message, empties the cell named by wCol and leaves the
            // count at 0.
            if (uStart > uEnd)
            {
                MessageBox.Show(m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12105),
                    m_MultiLangResource.GetString((int)GXW3StringID.IDS_STRI_STR12101), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.mainGrid[wRow, wCol] = "";
                return;
            }

            //占有点数の算出
            this.mainGrid[wRow, (int)GRID_COL.colDevicePoint] = (uEnd - uStart + 1).ToString();
        }
		
		#region "Member variables used internally."
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxActiveModuleSettings;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonExecute;
        /// <summary>
        /// Declared in the designer region. All of the grid's edit and key events are wired to this
        /// control in InitializeComponent.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid mainGrid;
        private System.Windows.Forms.CheckBox checkBoxReAssign;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container along with the form.
			if( disposing && components != null ) 
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;

            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Name = "DeviceBatchAssignmentDlg";
            this.groupBoxActiveModuleSettings = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonExecute = new System.Windows.Forms.Button();
            this.checkBoxReAssign = new System.Windows.Forms.CheckBox();
            this.mainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.SuspendLayout();

			this.groupBoxActiveModuleSettings.Controls.Add(this.mainGrid);
            this.groupBoxActiveModuleSettings.Location = new System.Drawing.Point(10, 10);
            this.groupBoxActiveModuleSettings.Name = "groupBoxActiveModuleSettings";
            this.groupBoxActiveModuleSettings.Size = new System.Drawing.Size(540, 190);
            this.groupBoxActiveModuleSettings.TabIndex = 1;
            this.groupBoxActiveModuleSettings.TabStop = false;

            // 
            // buttonExecute
            // 
            this.buttonExecute.Location = new System.Drawing.Point(390, 205);
            this.buttonExecute.Name = "buttonApply";
            this.buttonExecute.Size = new System.Drawing.Size(75, 26);
            this.buttonExecute.TabIndex = 3;
            this.buttonExecute.UseVisualStyleBackColor = true;
            // The Execute button's click handler is not in the first commit: the button is left unwired.
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(470, 205);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxReAssign
            // 
            this.checkBoxReAssign.AutoSize = true;
            this.checkBoxReAssign.Location = new System.Drawing.Point(10, 210);
            this.checkBoxReAssign.Name = "checkboxInitialize";
            this.checkBoxReAssign.Size = new System.Drawing.Size(80, 16);
            this.checkBoxReAssign.TabIndex = 2;
            this.checkBoxReAssign.UseVisualStyleBackColor = true;
            // 
            // mainGrid
            // 
            this.mainGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.mainGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.mainGrid.AutoGenerateColumns = false;
            this.mainGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.mainGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.Standard;
            this.mainGrid.Location = new System.Drawing.Point(18, 18);
            this.mainGrid.Margin = new System.Windows.Forms.Padding(10);
            this.mainGrid.Name = "mainGrid";
            this.mainGrid.Rows.Count = 8;
            this.mainGrid.Rows.DefaultSize = 21;
            this.mainGrid.TabIndex = 3;
            this.mainGrid.Size = new System.Drawing.Size(540, 190);
            this.mainGrid.ExtendLastCol = true;
            this.mainGrid.BeforeEdit += new RowColEventHandler(mainGrid_BeforeEdit);
            this.mainGrid.AfterEdit += new RowColEventHandler(mainGrid_AfterEdit);
            this.mainGrid.KeyPressEdit += new KeyPressEditEventHandler(OnKeyDownChk);
            this.mainGrid.KeyDown += new KeyEventHandler(mainGrid_KeyDown);
            this.mainGrid.StartEdit += new RowColEventHandler(mainGrid_StartEdit);
            this.mainGrid.KeyDownEdit += new KeyEditEventHandler(mainGrid_KeyDownEdit);
            //
            // DeviceBatchAssignmentDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxActiveModuleSettings);
            this.Controls.Add(this.buttonExecute);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxReAssign);
            this.Name = "AutoAsignForm";
            this.ClientSize = new System.Drawing.Size(560, 240);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        /// <summary>
        /// グリッドの列の項目に使用する型の値
        /// </summary>
        private enum GRID_COL
        {
            /// <summary>
            /// Column order in the grid. colDevicePoint (3) sits between the device column and
            /// start (4), and SetMaskCustomStyle's range 1 to 3 relies on this.
            /// </summary>
            colNo = 0,
            colData = 1,
            colDevice = 2,
            colDevicePoint = 3,
            colStart = 4,
            colEnd = 5
        }

        /// <summary>
        /// グリッドの行の項目に使用する型の値
        /// </summary>
        private enum GRID_ROW
        {
            /// <summary>
            /// Row 0 is the header. The data rows 1 to 7 are compared by number in BeforeEdit
            /// (above rowWord) and used as loop bounds, so their order matters.
            /// </summary>
            rowHeader = 0,
            rowBit = 1,
            rowWord = 2,
            rowPointer = 3,
            rowTimer = 4,
            rowCounter = 5,
            rowLongCounter = 6,
            rowRetentiveTimer = 7
        }
		#endregion
	}
}
