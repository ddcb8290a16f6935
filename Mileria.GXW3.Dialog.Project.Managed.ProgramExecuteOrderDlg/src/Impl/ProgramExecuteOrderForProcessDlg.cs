using System;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Standard.Managed;

using Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Properties;

using IPrgPou = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>
    /// Extends the base order dialog with interval and phase columns and a timing chart; the
    /// readonly label strings and header color are filled by the constructor, and the option values
    /// and extra columns by Initialize, which Load and the table setup rely on.
    /// </summary>
    public class ProgramExecuteOrderForProcessDlg : ProgramExecuteOrderDlg, IProgramExecuteOrderForProcessDlg
    {
        #region 定数

        /// <summary>制御対象を描画しないようにする</summary>
        private const int WM_SETREDRAW = 0x0B;

        /// <summary>データグリッドビューのDataTable 列名(実行間隔)</summary>
        private const string DATATABLE_COLUMN_EXECUTIONINTERVAL = "dtColumnExecutionInterval";

        /// <summary>データグリッドビューのDataTable 列名(フェーズ)</summary>
        private const string DATATABLE_COLUMN_PHASE = "dtColumnPhase";

        /// <summary>データグリッドビューの列(実行間隔)</summary>
        private const int DATACOL_EXECUTIONINTERVAL = 3;

        /// <summary>データグリッドビューの列(フェーズ)</summary>
        private const int DATACOL_PHASE = 4;

        /// <summary>先頭行からの総計の列番号</summary>
        private const int DATACOL_TOTAL = 4;

        /// <summary>先頭行からの実行順序の列番号</summary>
        private const int DATACOL_FIRST_EXECUTIONTIMING = 6;

        /// <summary>データグリッドビューの行(番号)</summary>
        private const int DATAROW_HEADER_NO = 0;

        /// <summary>データグリッドビューの行(実行間隔(高速設定)</summary>
        private const int DATAROW_HEADER_HIGH = 1;

        /// <summary>データグリッドビューの行(実行間隔(中速設定)</summary>
        private const int DATAROW_HEADER_NORMAL = 2;

        /// <summary>データグリッドビューの行(実行間隔(低速設定)</summary>
        private const int DATAROW_HEADER_LOW = 3;

        /// <summary>データグリッドビューの行(名前)</summary>
        private const int DATAROW_HEADER_NAME = 4;

        /// <summary>データグリッドビューの行(プログラム)</summary>
        private const int DATAROW_FIRST_EXECUTION_ORDER = 5;

        /// <summary>データグリッドビューのヘッダー行の数</summary>
        private const int HEADER_ROW_COUNT = 5;

        /// <summary>実行間隔の列の幅</summary>
        private const int EXECUTIONINTERVAL_CLOUMNS_WIDTH = 118;

        /// <summary>フェーズの列の幅</summary>
        private const int PHASE_COLUMNS_WIDTH = 60;

        /// <summary>実行周期の列の幅</summary>
        private const int EXECUTIONTIMING_COLUMNS_WIDTH = 37;

        /// <summary>ヘッダーの背景色</summary>
        private readonly System.Drawing.Color COLOR_HEADER;
        #endregion

        #region メンバー変数
        /// <summary>値なしの表示文字列</summary>
        private const string NO_VALUE = "-";

        /// <summary>
        /// Marker for header rows 1 to 3 at the cycles each speed runs in; the arrow image drawn
        /// over it, not this text, is what the user sees there.
        /// </summary>
        private const string EXECUTIONTIMING_HEADER = " ";

        /// <summary>
        /// Mark for the cycles in which a program row runs; CalculationTotal counts cells whose
        /// text equals this value, and the middle and low updates erase any non-empty cell that is
        /// not a run cycle.
        /// </summary>
        private const string PROGRAM_EXECUTIONTIMING = "*";

        /// <summary>セルのコントロール更新を行うデリゲート</summary>
        private delegate void EventDelegate(int rowIndex);

        /// <summary>数値の入力情報更新を行うデリゲート</summary>
        private event EventDelegate UpdateCellControlEvent;

        #region プログラムプロパティの色定義
        /// <summary>高速設定背景色</summary>
        private readonly Color COLOR_HIGH = Color.FromArgb(255, 153, 0);
        /// <summary>中速設定背景色</summary>
        private readonly Color COLOR_MEDIUM = Color.FromArgb(0, 255, 0);
        /// <summary>低速設定背景色</summary>
        private readonly Color COLOR_LOW = Color.FromArgb(0, 255, 255);
        /// <summary>シミュレーション実行時のマスク背景色</summary>
        private readonly Color COLOR_MASK = Color.FromArgb(192, 192, 192);
        /// <summary>エラー背景色</summary>
        private readonly Color COLOR_ERROR = Color.FromArgb(255, 0, 0);
        #endregion

        /// <summary>
        /// Short speed names from the string table; NewRow writes them into the interval column,
        /// the combo box offers them, and UpdateExecuteTiming, CheckPhaseValue and
        /// UpdateToProgPouProperty map a row back to its speed by comparing the cell text with
        /// these exact strings.
        /// </summary>
        private readonly string HIGH_SPEED;
        private readonly string NORMAL_SPEED;
        private readonly string LOW_SPEED;
        /// <summary>
        /// Label for rows that run every scan; it fills the interval column but never matches one
        /// of the three speeds, so such rows fall to the masked, read-only case.
        /// </summary>
        private readonly string SCAN;


        /// <summary>不正オーダー値がある</summary>
        private bool IsUnsetExecuteOrder = false;

        /// <summary>プログレス</summary>
        private Progress m_progress = null;
        /// <summary>プログラム数の件数の境界</summary>
        private const int PROGRAM_COUNT_BOUNDARY = 200;

        #region オプション設定値
        /// <summary>高速設定値</summary>
        private int m_highSettingValue = 0;

        /// <summary>中速設定値</summary>
        private int m_normalSettingValue = 0;

        /// <summary>低速設定値</summary>
        private int m_lowSettingValue = 0;

        /// <summary>実行指定周期</summary>
        private int m_executeCount = 0;
        #endregion オプション設定値

        #region 実行間隔表示テキスト
        /// <summary>高速文字列</summary>
        private string m_highExecute = string.Empty;
        /// <summary>中速文字列</summary>
        private string m_normalExecute = string.Empty;
        /// <summary>低速文字列</summary>
        private string m_lowExecute = string.Empty;
        #endregion

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// Runs before Initialize; readonly fields can be assigned only here, so the label strings
        /// and the header color are captured once per dialog instance.
        /// </summary>
        public ProgramExecuteOrderForProcessDlg()
        {
            // Returns early in the designer, so the string table and the grid style are not read
            // there. The readonly fields then keep their defaults.
            if (this.DesignMode) return;

            // Read through the static string table, so they follow the language it serves at
            // construction time; ChangeCulture does not refresh them.
            this.HIGH_SPEED = StringTable.GetString(GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_HIGH_SPEED_SHORT);
            this.NORMAL_SPEED = StringTable.GetString(GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_NORMAL_SPEED_SHORT);
            this.LOW_SPEED = StringTable.GetString(GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_LOW_SPEED_SHORT);
            this.SCAN = StringTable.GetString(GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_SCAN_SHORT);

            // Column 5 holds the program object itself; ColumnsSetting hides it, SelectCells and
            // GetRangeSelectionBaseIndex skip it, and row-level methods read it back with "as
            // IPrgPou" to tell program rows from header and total rows.
            this.DATACOL_PRGPOU = 5;

            // The header color is captured from the grid's column-header style. Header rows, the
            // total row and the painted overlay then match the hidden built-in header.
            this.COLOR_HEADER = dgvProgramExecuteOrder.ColumnHeadersDefaultCellStyle.BackColor;

            // デリゲート実行状態変数を初期化
            UpdateCellControlEvent = new EventDelegate(this.UpdatePhaseCellControl);
            // Delegates are called in the order they were added. The phase cell is rebuilt first,
            // then the interval cell, for each row passed to UpdateCellControlEvent.
            UpdateCellControlEvent +=
              new EventDelegate(this.UpdateExecutionIntervalCellControl);
        }

        /// <summary>初期化</summary>
        /// <returns>初期化結果が正常な場合はtrueを返す</returns>
        public bool Initialize(ulong elementID)
        {
            // Any exception during setup is caught below and turned into a false result, so the
            // caller sees only the boolean.
            try
            {
                this.ElementID = elementID;
                // Both out values start at 0, the value that the check below reads as no saved
                // size.
                int processOutputWidth = 0;
                int processOutputHeight = 0;

                // The stored size is read from the user settings element; if finding that element
                // throws, the catch turns it into false.
                GetUserProgramExecuteOrderDlgElement().GetProgramExecuteOrderForProcessDlgSize(
                    out processOutputWidth,
                    out processOutputHeight);
                // A width or height of 0 means no size has been saved yet, so the designer size is
                // kept.
                if (0 != (processOutputWidth * processOutputHeight))
                {
                    // Applied before the grid is bound, so the first layout already uses the saved
                    // size.
                    this.Width = processOutputWidth;
                    this.Height = processOutputHeight;
                }

                // All three settings must be nonzero, because later code uses them as column
                // steps, phase upper limits and divisors.
                if (!GetExecuteInterval(ref m_highSettingValue, ref m_normalSettingValue, ref m_lowSettingValue))
                {
                    // Returning here leaves the table without columns; the fields keep whatever
                    // values GetExecuteInterval wrote before it rejected them.
                    return false;
                }
                // Label for the high-speed header row, drawn by PaintFixedCell; with a 100 ms
                // setting the text ends in "(100ms)".
                m_highExecute = StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_HIGH_SPEED) + "(" + m_highSettingValue.ToString() + "ms)";
                // The middle and low settings are multipliers of the high-speed period, so their
                // labels show the product. Example: high 100 ms and middle 3 give "(300ms)".
                m_normalExecute = StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_NORMAL_SPEED) + "(" + (m_normalSettingValue * m_highSettingValue).ToString() + "ms)";
                // Example: high 100 and low 10 give "(1000ms)".
                m_lowExecute = StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_LOW_SPEED) + "(" + (m_lowSettingValue * m_highSettingValue).ToString() + "ms)";
                // The chart is as wide as the least common multiple of the middle and low
                // multipliers, so both patterns finish a whole number of repeats. With middle 3
                // and low 5 there are 15 columns.
                m_executeCount = GetCalculateLCM(m_normalSettingValue, m_lowSettingValue);
                // A count of 0 means one of the multipliers was invalid or the multiple
                // overflowed. The dialog then refuses to initialize instead of building an empty
                // chart.
                if (0 >= m_executeCount)
                {
                    return false;
                }

                // 列を持つテーブルクラスを作成
                this.DataTable.Columns.Add(DATATABLE_COLUMN_ORDER, System.Type.GetType("System.String"));
                // Table columns must be added in this order because the code addresses them by
                // index as well as by name: 0 order, 1 icon, 2 name, 3 interval, 4 phase, 5
                // program object, and from 6 on the timing columns, so each table index equals the
                // grid column index bound to it.
                this.DataTable.Columns.Add(DATATABLE_COLUMN_ICON, typeof(Bitmap));
                this.DataTable.Columns.Add(DATATABLE_COLUMN_NAME, System.Type.GetType("System.String"));
                // Interval and phase are kept as text so "-" and "Scan" fit in the same columns;
                // code that needs the phase as a number parses it with int.TryParse.
                this.DataTable.Columns.Add(DATATABLE_COLUMN_EXECUTIONINTERVAL, System.Type.GetType("System.String"));
                this.DataTable.Columns.Add(DATATABLE_COLUMN_PHASE, System.Type.GetType("System.String"));
                // Typed as Object so header and total rows can hold an empty string here while
                // program rows hold the IPrgPou.
                this.DataTable.Columns.Add(DATATABLE_COLUMN_PRGPOU, System.Type.GetType("System.Object"));

                // 実行タイミングの列を作成
                CreateExecuteTimingColumns();

                // Starts unmodified with OK disabled; CellParsing and the reset handler switch
                // both when something actually changes.
                this.m_modifiedData = ModifiedData.NO_MODIFIED;
                this.buttonOK.Enabled = false;

                // ヘッダ行数設定
                ((ProgramExecuteOrderForProcessDataGridView)this.dgvProgramExecuteOrder).HeaderRowCount = HEADER_ROW_COUNT;
            }
            catch
            {
                // Returns false without undoing anything; columns added before the failure stay in
                // the table.
                return false;
            }
            return true;
        }

        /// <summary>実行間隔設定取得</summary>
        private bool GetExecuteInterval(ref int highSettingValue, ref int normalSettingValue, ref int lowSettingValue)
        {
            // The provider is disposed when the using block ends, after the three settings have
            // been copied out as plain integers.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                if (null == entityProvider) return false;

                // The common options are the "Common" child of the option folder element named
                // "Project"; a missing element at either step gives false with the ref values
                // untouched.
                IElement projectElement = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder, "Project");
                if (null == projectElement) return false;

                ICommonOption commonOption = projectElement.FindChild("Common") as ICommonOption;
                if (null == commonOption) return false;

                // The high value is a period in milliseconds, while middle and low are multipliers
                // of it, as the label text built in Initialize shows.
                highSettingValue = this.GetCycleHighSpeedOfProgExecute(commonOption);
                normalSettingValue = this.GetCycleMiddleSpeedOfProgExecute(commonOption);
                lowSettingValue = this.GetCycleLowSpeedOfProgExecute(commonOption);
                // A 0 here comes from an unmatched enum value, or from a string-table entry that
                // int.TryParse could not read. Either one stops initialization.
                if ((highSettingValue.Equals(0))
                 || (normalSettingValue.Equals(0))
                 || (lowSettingValue.Equals(0)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>指定された共通オプション情報から高速プログラム実行周期の設定値を取得する</summary>
        private int GetCycleHighSpeedOfProgExecute(ICommonOption option)
        {
            // Starts at 0, which GetExecuteInterval treats as invalid, so a null option or an enum
            // value not listed below rejects the settings.
            int settingValue = 0;
            if (null == option) return settingValue;

            switch (option.CycleHighSpeed)
            {
                // Each listed enum value maps to a fixed period in milliseconds.
                case Cycle_High_Speed.Cycle_High_Speed_Value_50MS:
                    {
                        settingValue = 50;
                        break;
                    }
                case Cycle_High_Speed.Cycle_High_Speed_Value_100MS:
                    {
                        settingValue = 100;
                        break;
                    }
                case Cycle_High_Speed.Cycle_High_Speed_Value_200MS:
                    {
                        // The _20 setting maps to 200 through this constant, which is also the row
                        // count above which the progress bar is shown.
                        settingValue = PROGRAM_COUNT_BOUNDARY;
                        break;
                    }
            }
            return settingValue;
        }

        /// <summary>指定された共通オプション情報から中速プログラム実行周期の設定値を取得する</summary>
        private int GetCycleMiddleSpeedOfProgExecute(ICommonOption option)
        {
            // Same start value as the high-speed lookup: 0 means invalid.
            int settingValue = 0;
            if (null == option) return settingValue;
            // An enum value outside the cases leaves this empty string, which int.TryParse cannot
            // read, so the result is 0.
            string settingString = string.Empty;
            switch (option.CycleMiddleSpeed)
            {
                case Cycle_Middle_Speed.Cycle_Middle_Speed_Value_2:
                    {
                        // The multiplier is taken from number text in the string table, so the
                        // value used is whatever that entry parses to.
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER2);
                        break;
                    }
                case Cycle_Middle_Speed.Cycle_Middle_Speed_Value_3:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER3);
                        break;
                    }
                case Cycle_Middle_Speed.Cycle_Middle_Speed_Value_4:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER4);
                        break;
                    }
                case Cycle_Middle_Speed.Cycle_Middle_Speed_Value_5:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER5);
                        break;
                    }
            }
            // If the value does not parse, settingValue stays 0, and GetExecuteInterval rejects
            // that.
            int.TryParse(settingString, out settingValue);
            return settingValue;
        }

        /// <summary>指定された共通オプション情報から低速プログラム実行周期の設定値を取得する</summary>
        private int GetCycleLowSpeedOfProgExecute(ICommonOption option)
        {
            // Works like the middle-speed lookup, with five possible multipliers instead of four.
            int settingValue = 0;
            if (null == option) return settingValue;
            string settingString = string.Empty;
            switch (option.CycleLowSpeed)
            {
                case Cycle_Low_Speed.Cycle_Low_Speed_Value_5:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER5);
                        break;
                    }
                case Cycle_Low_Speed.Cycle_Low_Speed_Value_10:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER10);
                        break;
                    }
                case Cycle_Low_Speed.Cycle_Low_Speed_Value_20:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER20);
                        break;
                    }
                case Cycle_Low_Speed.Cycle_Low_Speed_Value_25:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER25);
                        break;
                    }
                case Cycle_Low_Speed.Cycle_Low_Speed_Value_50:
                    {
                        settingString = StringTable.GetString((GXW3StringID)StringID.IDS_OPT_CHILD_NUMBER50);
                        break;
                    }
            }
            // An unmatched enum reaches here with an empty string and yields 0, as in the
            // middle-speed lookup.
            int.TryParse(settingString, out settingValue);
            return settingValue;
        }


        /// <summary>画面表示に利用する文字列を現在の言語に応じた内容に変更する</summary>
        protected override void ChangeCulture()
        {
            // The string table scoped to this dialog type is disposed at the end of the block; the
            // font is changed before any text is assigned.
            using (StringTable stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<ProgramExecuteOrderForProcessDlg>(this))
            {
                // フォントサイズも調整
                FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());

                // ダイアログタイトル取得
                this.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_TITLE);

                // ボタンテキスト取得
                this.buttonOK.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_OK);
                this.buttonCancel.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_CANCEL);
                this.buttonMoveUp.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_MOVE_UP);
                this.buttonMoveDown.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_MOVE_DOWN);
                this.buttonResetOrder.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_ORDER_RESET);
                this.buttonMoveSpecify.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_MOVE_SPECIFY);

                // ラベルテキスト取得
                this.dgvProgramExecuteOrder.Columns[0].HeaderCell.Value = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_ORDER);
                // Grid column headers are hidden (ColumnHeadersVisible is false), so these header
                // texts are not what the user sees; PaintFixedCell draws the visible captions on
                // row 4 from the static string table.
                this.dgvProgramExecuteOrder.Columns[2].HeaderCell.Value = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_COL_NANE);
                this.labelTitle.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_MAIN_PROGRAM);
                this.labelOrder.Text = stringTable.GetString(GXW3StringID.IDS_COMMON_PROGRAM_EXECUTION_ORDER);
                this.labelExplanation.Text = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_MESSAGE);
                this.m_confirmClosingMessage = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_CLOSING_MESSAGE);
                this.m_changeProgramFileMessage = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_CHANGE_NOTICE);
                // Shown by the reset handler's Yes/No prompt.
                this.m_confirmResetOrder = stringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_RESETORDER);
                // The title comes from the shared common table rather than from the dialog-scoped
                // one opened above.
                this.m_messageBoxTitle = StringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            }
        }

        /// <summary>ロード時のイベントハンドラ</summary>
        protected override void ProgramExecuteOrderDlg_Load(object sender, EventArgs e)
        {
            // Any exception while loading is swallowed, and the finally block then removes the
            // progress display, refocuses the grid and moves the current cell to the first
            // program's interval cell.
            try
            {
                // With auto generation off, the grid shows only the designer columns and the
                // timing columns added in CreateExecuteTimingColumns, each bound to a table column
                // through DataPropertyName.
                this.dgvProgramExecuteOrder.AutoGenerateColumns = false;
                // The six designer columns are bound by name to the six fixed table columns
                // created in Initialize.
                this.dgvProgramExecuteOrder.Columns[0].DataPropertyName = DATATABLE_COLUMN_ORDER;
                this.dgvProgramExecuteOrder.Columns[1].DataPropertyName = DATATABLE_COLUMN_ICON;
                this.dgvProgramExecuteOrder.Columns[2].DataPropertyName = DATATABLE_COLUMN_NAME;
                this.dgvProgramExecuteOrder.Columns[3].DataPropertyName = DATATABLE_COLUMN_EXECUTIONINTERVAL;
                this.dgvProgramExecuteOrder.Columns[4].DataPropertyName = DATATABLE_COLUMN_PHASE;
                this.dgvProgramExecuteOrder.Columns[DATACOL_PRGPOU].DataPropertyName = DATATABLE_COLUMN_PRGPOU;
                this.m_toolTipCmbMainFile = new ToolTip();
                LocalSetMainFileListForComboBox();
                this.buttonOK.Enabled = false;

                // 不正オーダー設定が全て設定がされているか確認
                if (null != m_programFile)
                {
                    ExecuteOrderStorage executeOrderStorage = null;
                    // Without stored order data for the file, the method leaves before binding;
                    // the finally block still runs.
                    if (!this.m_executeOrderDictionary.TryGetValue(m_programFile, out executeOrderStorage))
                    {
                        return;
                    }
                    // The stored orders count as unset only when every entry is 0. An empty list
                    // also gives true, since 0 equals 0. When unset, NewRow numbers rows 1, 2, 3
                    // and so on instead of using the stored order.
                    IsUnsetExecuteOrder = executeOrderStorage.CurrentExecuteOrders.Count(
                       (pou) => { return null != pou && pou.ProgramExecuteOrder.Equals(0); })
                      == executeOrderStorage.CurrentExecuteOrders.Count;

                    // プログレスバー表示
                    if (PROGRAM_COUNT_BOUNDARY < executeOrderStorage.CurrentExecuteOrders.Count)
                    {
                        if (null == this.m_progress)
                        {
                            this.m_progress = new Progress();
                        }
                        // The wait cursor and the indeterminate progress show only for more than
                        // 200 programs; both are reset in the finally block.
                        this.Cursor = Cursors.WaitCursor;
                        this.m_progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.INDETERMINATE, StringTable.GetString(GXW3StringID.IDS_COMMON_MSG_NOW_BUILDING));
                    }

                    // 各行を現在の順番(ユーザ操作なし、ソートされているデータ)にしたがって、DataTableにAdd
                    this.CreateDataSourceTable(executeOrderStorage.CurrentExecuteOrders);
                }
                // Binding comes before ExecutionOrderTableSetting, because that method indexes
                // grid rows and cells that exist only after binding.
                this.dgvProgramExecuteOrder.DataSource = this.DataTable;
                // Adds header rows, timing marks, the total row and the editable cells to the rows
                // bound just before.
                this.ExecutionOrderTableSetting();

                return;
            }
            catch
            {
                #region 異常系 終了処理
                // The dialog then opens with whatever rows and columns were set up before the
                // failure.
                return;
                #endregion
            }
            finally
            {
                // プログレスバー削除
                this.Cursor = Cursors.Default;
                // Disposed and cleared, so a later load builds a new progress object.
                if (null != this.m_progress)
                {
                    m_progress.Dispose();
                    m_progress = null;
                }

                // ダイアログが表示されたらバックのキー操作を受け付けるダイアログにフォーカスを当てる
                this.Activate();

                // The grid takes focus right after activation, so the key handling in
                // dgvProgramExecuteOrder_KeyDown applies at once.
                this.dgvProgramExecuteOrder.Focus();

                // 実行間隔の先頭にカーソルを移動する
                dgvProgramExecuteOrder.CurrentCell = dgvProgramExecuteOrder[3, DATAROW_FIRST_EXECUTION_ORDER];
            }
        }


        /// <summary>
        /// DataTableに行追加<br />
        /// プログラム実行オーダーの内容をDataTableに展開する
        /// </summary>
        private void CreateDataSourceTable(List<IPrgPou> prgPouList)
        {
            // Counts from 0 and increments before use, so the first program gets 1; NewRow uses it
            // only when the stored orders are all unset.
            int order = 0;
            foreach (IPrgPou prgPou in prgPouList)
            {
                order++;
                // NewRow reads IsUnsetExecuteOrder, which the Load handler sets before calling
                // this method.
                DataTable.Rows.Add(this.NewRow(order, prgPou));
            }
        }

        /// <summary>
        /// 新しい行を取得<br />
        /// ※プログラムファイル切り替え時に使用<br />
        /// ※戻り値の伝達情報列は設定されていない
        /// </summary>
        /// <returns>新しい行</returns>
        private DataRow NewRow(int order, IPrgPou prgPou)
        {
            // Languages other than LD, ST and FBD keep the not-supported icon.
            DataRow newRow = DataTable.NewRow();
            Icon icon = Resources.IconNotSupported;
            // Safety programs get the safety variant of the same language icon.
            bool isSafety = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyPrgPou.Equals(prgPou.Type);
            if (POU_LANG_TYPE.LD == prgPou.LangType)
            {
                icon = isSafety ? Resources.IconSafetyLadder : Resources.IconLadder;
            }
            else if (POU_LANG_TYPE.ST == prgPou.LangType)
            {
                icon = isSafety ? Resources.IconSafetyST : Resources.IconST;
            }
            else if (POU_LANG_TYPE.FBD == prgPou.LangType)
            {
                icon = isSafety ? Resources.IconSafetyFBD : Resources.IconFBD;
            }
            // When the orders are unset, the running index is used; otherwise the order stored on
            // the program is used.
            newRow[DATATABLE_COLUMN_ORDER] = this.IsUnsetExecuteOrder ?
                order : prgPou.ProgramExecuteOrder;
            newRow[DATATABLE_COLUMN_ICON] = SetPouColumnData(icon);
            newRow[DATATABLE_COLUMN_NAME] = prgPou.Name;
            // A program whose function mode has both the SystemData and Instrumentation bits runs
            // every scan, and gets a fixed "Scan" label with no phase. Only FBD programs without
            // both bits get an editable interval and phase. All others show "-" in both columns.
            uint CPUFunctionMode = FunctionMode.SystemData | FunctionMode.Instrumentation;
            // Both bits must be present; example: a mode with only the SystemData bit gives a
            // masked value that differs from the pair, so an FBD program with it still gets an
            // editable interval and phase.
            uint functionMode = prgPou.GetFunctionMode();
            if (POU_LANG_TYPE.FBD == prgPou.LangType && CPUFunctionMode != (functionMode & CPUFunctionMode))
            {
                // An interval outside High, Normal and Low leaves this cell unassigned, which
                // later reads as an empty string, so the row then matches none of the three
                // speeds.
                switch (prgPou.GetExecutionInterval())
                {
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ExecutionIntervalType.High:
                        {
                            newRow[DATATABLE_COLUMN_EXECUTIONINTERVAL] = HIGH_SPEED;
                            break;
                        }
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ExecutionIntervalType.Normal:
                        {
                            newRow[DATATABLE_COLUMN_EXECUTIONINTERVAL] = NORMAL_SPEED;
                            break;
                        }
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ExecutionIntervalType.Low:
                        {
                            newRow[DATATABLE_COLUMN_EXECUTIONINTERVAL] = LOW_SPEED;
                            break;
                        }
                }
                // The phase number is stored as text in the string column and parsed back by the
                // timing, checking and saving code.
                newRow[DATATABLE_COLUMN_PHASE] = prgPou.GetPhase();
            }
            else if (CPUFunctionMode == (functionMode & CPUFunctionMode))
            {
                newRow[DATATABLE_COLUMN_PHASE] = NO_VALUE;
                newRow[DATATABLE_COLUMN_EXECUTIONINTERVAL] = SCAN;
            }
            else
            {
                newRow[DATATABLE_COLUMN_PHASE] = NO_VALUE;
                newRow[DATATABLE_COLUMN_EXECUTIONINTERVAL] = NO_VALUE;
            }
            // The program object rides along in the hidden column so later code can reach the
            // program from any row.
            newRow[DATATABLE_COLUMN_PRGPOU] = prgPou;
            return newRow;
        }

        /// <summary>
        /// 実行タイミングの列を作成<br />
        /// ※初期化時に使用
        /// </summary>
        private void CreateExecuteTimingColumns()
        {
            // Timing columns are named "1" to m_executeCount. Each one is added both to the table
            // and to the grid, bound by that name, because AutoGenerateColumns is off.
            for (int columns = 1; columns <= m_executeCount; columns++)
            {
                // Example: with 15 cycles the table gets columns "1" to "15" at indices 6 to 20,
                // matching the grid columns added in the same pass.
                DataTable.Columns.Add(columns.ToString(), System.Type.GetType("System.String"));

                // Read-only text columns: the timing cells are filled by code and never typed
                // into.
                dgvProgramExecuteOrder.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Width = EXECUTIONTIMING_COLUMNS_WIDTH,
                    DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter },
                    ReadOnly = true,
                    DataPropertyName = columns.ToString(),
                    Resizable = DataGridViewTriState.False
                });
            }
        }

        /// <summary>
        /// ヘッダー行を追加<br />
        /// ※プログラム実行オーダーの先頭の前に行う<br />
        /// </summary>
        private void AddHeaderRows()
        {
            // Each new row is inserted at index 0. After the loop there are HEADER_ROW_COUNT blank
            // rows above the program rows, and the program rows start at
            // DATAROW_FIRST_EXECUTION_ORDER.
            for (int i = 0; i < HEADER_ROW_COUNT; i++)
            {
                // Header rows leave the interval and timing cells unassigned; HeaderDraw fills
                // timing cells afterwards, and the empty string in the program column makes
                // row-level code skip these rows.
                DataRow newRow = DataTable.NewRow();
                newRow[DATATABLE_COLUMN_ORDER] = string.Empty;
                newRow[DATATABLE_COLUMN_ICON] = SetPouColumnData(Resources.IconNotSupported);
                newRow[DATATABLE_COLUMN_NAME] = string.Empty;
                newRow[DATATABLE_COLUMN_PHASE] = string.Empty;
                newRow[DATATABLE_COLUMN_PRGPOU] = string.Empty;
                // All five rows are alike, so inserting each at index 0 matters only in that they
                // end up above every program row.
                DataTable.Rows.InsertAt(newRow, 0);
            }
        }

        /// <summary>
        /// 総計行を追加する
        /// ※最終行の後ろにまとめて追加する
        /// </summary>
        private void AddTotalRow()
        {
            // ヘッダー行が存在することが条件
            if (HEADER_ROW_COUNT > this.dgvProgramExecuteOrder.Rows.Count)
            {
                return;
            }

            DataRow newRow = DataTable.NewRow();
            newRow[DATATABLE_COLUMN_ORDER] = string.Empty;
            newRow[DATATABLE_COLUMN_ICON] = SetPouColumnData(Resources.IconNotSupported);
            newRow[DATATABLE_COLUMN_NAME] = string.Empty;
            newRow[DATATABLE_COLUMN_PHASE] = string.Empty;
            newRow[DATATABLE_COLUMN_PRGPOU] = string.Empty;
            // Appending to the bound table adds the grid row too, so the new row's grid index is
            // Rows.Count - 1 right after this.
            DataTable.Rows.Add(newRow);

            // Right alignment for the per-cycle counts written by CalculationTotal.
            dgvProgramExecuteOrder.Rows[dgvProgramExecuteOrder.Rows.Count - 1].DefaultCellStyle.
                Alignment = DataGridViewContentAlignment.MiddleRight;
            var rowIndex = dgvProgramExecuteOrder.Rows.Count - 1;
            // Every cell of the total row is painted in the header color, so it reads as a footer
            // and not as a program row.
            foreach (DataGridViewCell elem in dgvProgramExecuteOrder.Rows[rowIndex].Cells)
            {
                elem.Style.BackColor = this.COLOR_HEADER;
            }
            // The "Total" label goes into column index 4, which is also the phase column, just to
            // the left of the timing columns.
            this.DataTable.Rows[rowIndex][DATACOL_TOTAL] = StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_TOTAL);
        }

        /// <summary>選択行を削除</summary>
        private void RemoveRow(int startRow, int endRow = -1)
        {
            // When endRow is -1, only startRow is removed.
            endRow = endRow.Equals(-1) ? (startRow) : (endRow);
            // A reversed range does nothing; an endRow of -1 has already been turned into a
            // one-row range.
            if ((startRow > endRow) || (DataTable.Rows.Count < endRow))
            {
                return;
            }
            // 該当行を削除
            for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
            {
                // Always deletes at startRow: the rows after it move up after each delete, so this
                // removes the range startRow..endRow.
                DataTable.Rows[startRow].Delete();
            }
        }


        /// <summary>再描画でタイミング表示を削除する対策</summary>
        protected void dgvProgramExecuteOrder_Paint(object sender, PaintEventArgs e)
        {
            // Called on every grid paint so the merged header block is drawn again after the grid
            // redraws its cells.
            PaintFixedCell(e);
        }


        /// <summary>プログラム実行オーダーの固定行描画</summary>
        private void PaintFixedCell(PaintEventArgs e)
        {
            // Paints over the finished grid: a merged block at the left of rows 0 to 3, one merged
            // caption per header row across the interval and phase columns, and the column
            // captions on row 4. Rows 0 to 4 and columns 0 to 4 are frozen by RowsSetting and
            // ColumnsSetting, so these cells stay on screen while the grid scrolls.
            DataGridView dgv = dgvProgramExecuteOrder;
            // GDIオブジェクトを作成
            Font headerFont = dgv.ColumnHeadersDefaultCellStyle.Font;
            // Font and colors come from the hidden column-header style, so the drawn captions look
            // like built-in headers.
            Color headerFontColor = dgv.ColumnHeadersDefaultCellStyle.ForeColor;
            TextFormatFlags textFormatFlags = TextFormatFlags.VerticalCenter;
            // 実行間隔列のサイズ計算
            Rectangle rect = dgv.GetCellDisplayRectangle(0, 0, true);
            rect.Width += dgv.Columns[1].Width + dgv.Columns[2].Width;

            for (int i = 0; i < 4; i++)
            {
                rect.Height += dgv.Rows[i].Height;
            }
            DrawCell(e, COLOR_HEADER, rect);

            // 実行間隔列の描画
            string[] columns = new string[] { string.Empty, m_highExecute, m_normalExecute, m_lowExecute };
            // Each interval label is drawn across columns 3 and 4 on rows 0 to 3, so the interval
            // and phase columns share one caption per speed.
            for (int i = 0; i <= 3; i++)
            {
                // Index i picks the caption: row 0 gets an empty one, and rows 1 to 3 get the
                // high, middle and low labels from Initialize, matching the row colors HeaderDraw
                // sets.
                rect = dgv.GetCellDisplayRectangle(DATACOL_EXECUTIONINTERVAL, i, true);
                rect.Width += dgv.Columns[DATACOL_PHASE].Width;
                DrawCell(e, COLOR_HEADER, rect);
                DrawText(e, rect, headerFont, headerFontColor, columns[i], textFormatFlags);
            }

            // 順番背景色
            rect = dgv.GetCellDisplayRectangle(0, DATAROW_HEADER_NAME, true);
            // Row 4 carries the captions of the fixed columns: order, program name over the icon
            // and name columns, interval and phase.
            DrawCell(e, COLOR_HEADER, rect);
            DrawText(e, rect, headerFont, headerFontColor, StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_ORDER), textFormatFlags);

            // プログラム名背景色
            rect = dgv.GetCellDisplayRectangle(1, DATAROW_HEADER_NAME, true);
            // Icon and name share one caption, matching the missing border CellPainting gives
            // column 1.
            rect.Width += dgv.Columns[2].Width;
            DrawCell(e, COLOR_HEADER, rect);
            DrawText(e, rect, headerFont, headerFontColor, StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_COL_NANE), textFormatFlags);

            // 実行間隔背景色
            rect = dgv.GetCellDisplayRectangle(DATACOL_EXECUTIONINTERVAL, DATAROW_HEADER_NAME, true);
            DrawCell(e, COLOR_HEADER, rect);
            DrawText(e, rect, headerFont, headerFontColor, StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_EXECUTION_INTERVAL), textFormatFlags);

            // フェーズ背景色
            rect = dgv.GetCellDisplayRectangle(DATACOL_PHASE, DATAROW_HEADER_NAME, true);
            DrawCell(e, COLOR_HEADER, rect);
            DrawText(e, rect, headerFont, headerFontColor, StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_SETTING_EXECUTION_PHASE), textFormatFlags);
        }

        /// <summary>指定したRectangleのサイズに色を描くメソッド</summary>
        private void DrawCell(PaintEventArgs e, Color SolidBrushColor, Rectangle rect)
        {
            // Shifting by one pixel up and left puts the frame on the grid lines at the cell's top
            // and left edges.
            DataGridView dgv = dgvProgramExecuteOrder;
            // セルの左上を少し左上にもっていく
            rect.X -= 1;
            rect.Y -= 1;

            // The brush and pen are created on every paint and are not disposed here.
            SolidBrush brush = new SolidBrush(SolidBrushColor);

            // 描画
            e.Graphics.FillRectangle(brush, rect);

            // グリッド線の色で枠線を描画
            Pen gridPen = new Pen(dgv.GridColor);
            // The frame uses the grid's line color, so the filled block keeps visible cell
            // borders.
            e.Graphics.DrawRectangle(gridPen, rect);
        }

        /// <summary>指定したRectangeのサイズに文字を描くメソッド</summary>
        private void DrawText(PaintEventArgs e, Rectangle rect, Font textFont, Color textColor, string text, TextFormatFlags textFormatFlags)
        {
            TextRenderer.DrawText(e.Graphics, text, textFont, rect, textColor, textFormatFlags);
        }

        /// <summary>プログラム実行オーダーのセル描画</summary>
        protected void dgvProgramExecuteOrder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 1 has no right border, so the icon and the program name look like one cell.
            if (1 == e.ColumnIndex)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            }
            else if (DATACOL_FIRST_EXECUTIONTIMING <= e.ColumnIndex
                && (1 <= e.RowIndex) && (4 >= e.RowIndex))
            {
                // 実行タイミングのセルには矢印を描画する
                if (e.ColumnIndex >= dgvProgramExecuteOrder.ColumnCount
                    || null == dgvProgramExecuteOrder[e.ColumnIndex, e.RowIndex].Value
                    || !string.IsNullOrEmpty(dgvProgramExecuteOrder[e.ColumnIndex, e.RowIndex].Value.ToString()))
                {
                    // Reached for timing cells in rows 1 to 4 that hold text, such as the space
                    // HeaderDraw writes; row 1 has one at every cycle, rows 2 and 3 only at their
                    // step positions, and row 4 has none.
                    DataGridViewPaintParts paintParts =
                        e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                    // The middle and low rows have no right border on arrow cells, so an arrow and
                    // the blank cells after it read as one span up to the next arrow.
                    if ((DATAROW_HEADER_LOW == e.RowIndex) || (DATAROW_HEADER_NORMAL == e.RowIndex))
                    {
                        e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    e.Paint(e.ClipBounds, paintParts);

                    // The arrow is drawn from a copy, so the transparency change affects only the
                    // copy, which the using block disposes.
                    using (Bitmap bitmap = new Bitmap(Resources.IconArrow))
                    {
                        bitmap.MakeTransparent(Color.Fuchsia);
                        // Stretched to the cell bounds, so the arrow scales with the timing column
                        // width.
                        e.Graphics.DrawImage(bitmap, e.CellBounds);
                    }

                    // The content is painted after the arrow without the focus rectangle, so the
                    // arrow sits under the text and no focus frame is shown.
                    DataGridViewPaintParts contentPaintParts =
                        e.PaintParts & ~paintParts & ~DataGridViewPaintParts.Focus;
                    e.Paint(e.ClipBounds, contentPaintParts);
                    // Handled stops the grid from painting the cell again over the arrow.
                    e.Handled = true;
                    return;
                }
                // 実行タイミングでないセルの場合
                else
                {
                    // 右に隣接するセルも実行タイミングでない場合は、境界線を描画しない
                    if ((e.ColumnIndex < dgvProgramExecuteOrder.ColumnCount - 1)
                        && string.IsNullOrEmpty(dgvProgramExecuteOrder[e.ColumnIndex + 1, e.RowIndex].Value.ToString()))
                    {
                        e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    }
                    // Example with middle 3: cycles 2 and 3 are blank; cycle 2 loses its right
                    // border because cycle 3 is blank, cycle 3 keeps it because cycle 4 has a
                    // mark, and both lose their left border, so each stretch from one arrow to the
                    // next draws as one box.
                    e.AdvancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
            else if ((e.ColumnIndex < DATACOL_PHASE) && e.RowIndex == dgvProgramExecuteOrder.RowCount - 1)
            {
                // In the total row, columns 0 to 3 lose their right border, so the area left of
                // the "Total" label reads as one block.
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            }

            // The focus rectangle is always removed from normal cells as well.
            DataGridViewPaintParts newPaintParts = e.PaintParts & ~DataGridViewPaintParts.Focus;
            e.Paint(e.ClipBounds, newPaintParts);
            e.Handled = true;
        }

        /// <summary>実行周期の表頭の塗りつぶし</summary>
        private void HeaderDraw()
        {
            // Fills header rows 0 to 3. Row 0 and the high row mark every column, the middle row
            // every m_normalSettingValue columns, and the low row every m_lowSettingValue columns,
            // starting at the first column. Example: middle 3 marks columns 1, 4, 7, and so on.
            for (int i = 0; i <= DATAROW_HEADER_LOW; i++)
            {
                int interval = this.GetExecutionTimingInterval(i);
                if (1 <= interval)
                {
                    int intervalCall = 0;
                    while (intervalCall < m_executeCount)
                    {
                        if (i.Equals(DATAROW_HEADER_NO))
                        {
                            // Row 0 holds the cycle numbers 1..m_executeCount. The other header
                            // rows get a single space, which is non-empty, so CellPainting draws
                            // an arrow there.
                            DataTable.Rows[i][DATACOL_FIRST_EXECUTIONTIMING + intervalCall] = (intervalCall + 1).ToString();
                            dgvProgramExecuteOrder[i, DATAROW_HEADER_NO].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        else
                        {
                            // Example with low 5 and 15 cycles: intervalCall takes 0, 5 and 10, so
                            // columns 6, 11 and 16, which are cycles 1, 6 and 11, get the marker.
                            this.DataTable.Rows[i][DATACOL_FIRST_EXECUTIONTIMING + intervalCall] = EXECUTIONTIMING_HEADER;
                        }
                        intervalCall += interval;
                    }
                }
            }
            // These are row-level defaults; styles set on single cells later, such as the colors
            // of timing cells in program rows, take precedence over them.
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NO].DefaultCellStyle.BackColor = COLOR_HEADER;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_HIGH].DefaultCellStyle.BackColor = COLOR_HIGH;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NORMAL].DefaultCellStyle.BackColor = COLOR_MEDIUM;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_LOW].DefaultCellStyle.BackColor = COLOR_LOW;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NAME].DefaultCellStyle.BackColor = COLOR_HEADER;
        }

        /// <summary>
        /// 指定行の実行タイミング情報を取得
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>行番号に対する実行タイミング情報</returns>
        private int GetExecutionTimingInterval(int rowIndex)
        {
            // 番号行および高速行
            if (rowIndex.Equals(DATAROW_HEADER_NO) || rowIndex.Equals(DATAROW_HEADER_HIGH))
            {
                return 1;
            }
            if (rowIndex.Equals(DATAROW_HEADER_NORMAL))
            {
                return m_normalSettingValue;
            }
            if (rowIndex.Equals(DATAROW_HEADER_LOW))
            {
                return m_lowSettingValue;
            }
            // Returns -1 for any other row, and HeaderDraw skips rows whose step is below 1.
            return -1;
        }

        /// <summary>
        /// 上移動ボタンハンドラ
        /// </summary>
        protected override void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Collects the row index of every selected cell, with repeats for rows that have
            // several selected cells; Contains, Min and Max below are not affected by the repeats.
            var currentSelectRows = dgvProgramExecuteOrder.SelectedCells.Cast<DataGridViewCell>()
                .Select(cell => cell.RowIndex).ToList();
            // The block cannot move above the first program row, because the header rows are above
            // it.
            if (currentSelectRows.Contains(DATAROW_FIRST_EXECUTION_ORDER))
            {
                return;
            }

            // The whole rows are selected first, because the base handler moves the selected rows.
            this.ChangeSelectionModeToFullRows(currentSelectRows);

            base.buttonMoveUp_Click(sender, e);

            // After the move each row sits one index higher. The timing and cell controls at the
            // new positions are rebuilt, since the custom cells stay where they are while the data
            // moves.
            int beginSelectRowIndex = currentSelectRows.Max() - 1;
            // Example: rows 7 and 8 move up to 6 and 7, so MoveRowSetting gets 6 and 7 and
            // rebuilds and selects those two rows.
            int endSelectRowIndex = currentSelectRows.Min() - 1;
            MoveRowSetting(endSelectRowIndex, beginSelectRowIndex);
        }

        /// <summary>
        /// 下移動ボタンハンドラ
        /// </summary>
        protected override void buttonMoveDown_Click(object sender, EventArgs e)
        {
            var currentSelectRows = dgvProgramExecuteOrder.SelectedCells.Cast<DataGridViewCell>()
                .Select(cell => cell.RowIndex).ToList();

            // Rows.Count - 2 is the last program row, because the total row is always last.
            if (currentSelectRows.Contains(dgvProgramExecuteOrder.Rows.Count - 2))
            {
                return;
            }

            this.ChangeSelectionModeToFullRows(currentSelectRows);

            base.buttonMoveDown_Click(sender, e);

            // Example: rows 7 and 8 move down to 8 and 9, which are then rebuilt and selected.
            int beginSelectRowIndex = currentSelectRows.Min() + 1;
            int endSelectRowIndex = currentSelectRows.Max() + 1;

            this.MoveRowSetting(beginSelectRowIndex, endSelectRowIndex);
        }

        #region 再描画設定
        /// <summary>
        /// Reading control.Handle creates the window handle if it does not exist yet; HandleRef
        /// keeps the control from being collected during the native call.
        /// </summary>
        public static void StopControlUpdate(Control control)
        {
            // A wParam of 0 turns off redrawing of the control. A wParam of 1 turns it back on,
            // and Invalidate is then needed because turning redraw back on does not repaint by
            // itself.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        public static void RestartControlUpdate(Control control)
        {
            // Undoes StopControlUpdate for the same control.
            SendMessage(new HandleRef(control, control.Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            control.Invalidate();
        }

        // Windows APIのDLLインポート
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);
        #endregion 再描画設定

        /// <summary>
        /// 任意位置指定ボタンハンドラ
        /// </summary>
        protected override void buttonMoveSpecify_Click(object sender, EventArgs e)
        {
            // The finally block resets the cursor on every exit, including the early return when
            // the destination dialog is cancelled.
            try
            {
                var currentSelectRows = dgvProgramExecuteOrder.SelectedCells.Cast<DataGridViewCell>()
                    .Select(row => row.RowIndex).ToList();

                // 移動先の選択候補の行インデックスを取得
                int firstSelectPrgPouRow = (!dgvProgramExecuteOrder.SelectedCells.Count.Equals(0))
                    ? (currentSelectRows.Min() - DATAROW_FIRST_EXECUTION_ORDER) : (-1);

                // Only rows that hold a program object are passed on, so header and total rows
                // never reach the destination dialog.
                var prgPouList = DataTable.Rows.Cast<DataRow>()
                    .Where(row => row[DATACOL_PRGPOU] is ICompilableData)
                    .Select(row => row[DATACOL_PRGPOU]).Cast<ICompilableData>().ToList();

                // Names of the moved programs, kept so their rows can be found and reselected
                // after the reorder.
                var modifyDataList = new List<string>();
                List<int> rowIndexList;

                // The destination dialog is disposed when the block ends; its move indices are
                // read before that.
                using (SpecifyDestinationDlg specifyDlg = new SpecifyDestinationDlg())
                {
                    // This table is scoped to the base dialog type, not to this class as in
                    // ChangeCulture.
                    using (StringTable stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<ProgramExecuteOrderDlg>(this))
                    {
                        // 初期化
                        if (!specifyDlg.Initialize(stringTable, prgPouList, firstSelectPrgPouRow) || !specifyDlg.ShowDialog().Equals(DialogResult.OK))
                        {
                            // A failed initialize or any result other than OK leaves the grid
                            // unchanged.
                            return;
                        }
                    }
                    this.Cursor = Cursors.WaitCursor;
                    // 移動前行の保存
                    for (int i = specifyDlg.MoveFromFrontIndex; i <= specifyDlg.MoveFromEndIndex; i++)
                    {
                        // The indices are positions in prgPouList, which holds program rows only,
                        // so index 0 is the first program.
                        modifyDataList.Add(prgPouList[i].Name);
                    }

                    // ヘッダー・総計行を削除
                    RemoveRow(DATAROW_HEADER_NO, DATAROW_HEADER_NAME);
                    // Evaluated after the header rows are gone, so RowCount - 1 is still the total
                    // row; the remaining rows then start at index 0, in line with the indices
                    // MoveSpecifyData receives.
                    RemoveRow(dgvProgramExecuteOrder.RowCount - 1);
                    // Runs on a table that holds only program rows, so its indices are program
                    // positions.
                    MoveSpecifyData(specifyDlg.MoveFromFrontIndex, specifyDlg.MoveFromEndIndex, specifyDlg.MoveToIndex);
                }

                // Rebuilds the header and total rows, timing marks and cell controls around the
                // reordered rows.
                this.ExecutionOrderTableSetting();
                // Renumbering needs the header rows back, since it starts at row 5 and stops
                // before the total row.
                this.LocalUpdateDataGridExcuteOrder();

                rowIndexList = new List<int>();

                dgvProgramExecuteOrder.ClearSelection();
                for (int rowIndex = 0;
                    rowIndex < dgvProgramExecuteOrder.RowCount; rowIndex++)
                {
                    // Column 2 holds the program name; header and total rows hold an empty string
                    // there.
                    if (dgvProgramExecuteOrder[2, rowIndex].Value != null && modifyDataList.Contains(dgvProgramExecuteOrder[2, rowIndex].Value.ToString()))
                    {
                        rowIndexList.Add(rowIndex);
                    }
                }

                // 「移動した先頭」行にカーソルを移動する
                if (!rowIndexList.Count.Equals(0))
                {
                    // The cursor goes to the first moved row, and the loop after it selects every
                    // moved row.
                    dgvProgramExecuteOrder.CurrentCell = dgvProgramExecuteOrder[2, rowIndexList.Min()];
                }
                rowIndexList.ForEach((rowIndex) =>
                {
                    dgvProgramExecuteOrder[2, rowIndex].Selected = true;
                });
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>任意位置に移動処理</summary>
        private void MoveSpecifyData(int moveFromFront, int moveFromEnd, int moveTo)
        {
            // Moving the first item to position 0 changes nothing.
            if ((0 == moveTo) && (0 == moveFromFront))
            {
                return;
            }

            // 移動対象データインデックスを作成
            List<int> moveTargetIndexes = new List<int>();
            // Builds the contiguous list of source indices; example: front 1 and end 3 give 1, 2
            // and 3.
            for (int i = moveFromFront; i <= moveFromEnd; i++)
            {
                moveTargetIndexes.Add(i);
            }

            // When the target is after the source, the target index is reduced by one before
            // LocalMoveDataValue is called.
            var movedTargetIndexBackward = moveFromFront < moveTo;
            if (movedTargetIndexBackward)
            {
                // Example: moving indices 1 and 2 to target 5 passes 4 to LocalMoveDataValue.
                moveTo--;
            }

            // リストでデータを更新する
            LocalMoveDataValue(moveTargetIndexes, movedTargetIndexBackward, moveTo);

            // 移動後のセルを再表示するために、行インデックスを求める
            var rowIndex = 0;
            var currentIndex = 0;
            
            if (movedTargetIndexBackward)
            {
                // Example: a backward move of 1 and 2 gives 3, taken from the last index; a
                // forward move of 4 and 5 also gives 3, taken from the first index.
                rowIndex = moveTargetIndexes.Last() + 1;
                currentIndex = rowIndex;
            }
            else
            {
                rowIndex = moveTargetIndexes.First() - 1;
                currentIndex = rowIndex;
            }

            LocalAfterMoveDisplayUpdate(rowIndex, currentIndex);
        }

        /// <summary>
        /// 全てリセットボタンハンドラ
        /// </summary>
        protected override void buttonResetOrder_Click(object sender, EventArgs e)
        {
            // ユーザ確認
            if (DialogResult.No == MessageBox.Show(this.m_confirmResetOrder, m_messageBoxTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                // Answering No keeps the order and the modified state as they are.
                return;
            }

            // A reset always counts as a change, even if the order was already sorted.
            this.m_modifiedData = ModifiedData.ORDER_MODIFIED;
            this.buttonOK.Enabled = true;

            // ヘッダ、totalを削除
            this.RemoveRow(DATAROW_HEADER_NO, DATAROW_HEADER_NAME);
            // Removed after the header rows, so RowCount - 1 still points at the total row.
            this.RemoveRow(dgvProgramExecuteOrder.RowCount - 1);

            // Sorting by name makes a new table, so the grid is bound to it again and the header,
            // total and cell controls are rebuilt.
            DataView view = this.DataTable.DefaultView;
            // Sorting is by the name text, so the comparison follows the table's Locale and
            // CaseSensitive settings.
            view.Sort = DATATABLE_COLUMN_NAME;
            // ToTable copies the rows into a new table in sorted order with the same columns, so
            // the grid's DataPropertyName bindings still match.
            this.DataTable = view.ToTable();
            this.dgvProgramExecuteOrder.DataSource = this.DataTable;
            this.ExecutionOrderTableSetting();

            // The order numbers follow the new name order, with 1 for the first program row.
            this.LocalUpdateDataGridExcuteOrder();
            this.dgvProgramExecuteOrder.CurrentCell = this.dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, DATAROW_FIRST_EXECUTION_ORDER];
        }


        /// <summary>OKボタンハンドラ<br /></summary>
        /// <remarks>
        /// ボタンを押下したときの処理を追加
        /// <br />
        /// (値のチェック、パラメータの格納、編集モードの終了処理など)
        /// </remarks>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            List<int> errorList = new List<int>();
            // Phase values are checked before anything is saved. The message shows the middle and
            // low limits, and the rows that fail are colored red.
            if (!CheckPhaseValue(ref errorList) && (0 < errorList.Count))
            {
                // High speed's limit of 1 is not part of this message.
                MessageBox.Show(string.Format(StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_CANT_SETTING), m_normalSettingValue,
                    m_lowSettingValue), m_messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                foreach (int rowIndex in errorList)
                {
                    // Only up-down phase cells are recolored; a row whose phase cell is plain text
                    // keeps its color.
                    DataGridViewNumericUpDownCell numericUpDownCell = dgvProgramExecuteOrder[4, rowIndex] as DataGridViewNumericUpDownCell;
                    if (null != numericUpDownCell)
                    {
                        numericUpDownCell.BackColor = this.COLOR_ERROR;
                    }
                }
                // Refresh repaints at once, so the red cells show before focus returns to the
                // grid.
                dgvProgramExecuteOrder.Refresh();
                dgvProgramExecuteOrder.Focus();
                // Focus goes to the phase cell of the first failing row, and the dialog stays
                // open.
                dgvProgramExecuteOrder.CurrentCell = dgvProgramExecuteOrder[4, errorList.Min()];
                return;
            }
            // ヘッダー・総計行を削除
            this.RemoveRow(DATAROW_HEADER_NO, DATAROW_HEADER_NAME);
            // The table then holds program rows only when the base OK handler and
            // UpdateToProgPouProperty run; the header and total rows are not restored here.
            this.RemoveRow(dgvProgramExecuteOrder.RowCount - 1);

            base.buttonOK_Click(sender, e);
            // Runs after the base handler and reads the program objects from the stripped table,
            // starting at row 0.
            UpdateToProgPouProperty();
        }

        /// <summary>実行間隔、フェーズをプログラムPOUのプロパティに反映</summary>
        private void UpdateToProgPouProperty()
        {
            // Rows that are not programs, that are locked, or that show "-" or "Scan" are skipped.
            // A program is written only when its interval or phase differs, and then its modify
            // date is updated too.
            for (int rowIndex = 0; rowIndex < DataTable.Rows.Count; rowIndex++)
            {
                // A row without a program object gives null here and is skipped.
                IPrgPou programPOU = DataTable.Rows[rowIndex][DATACOL_PRGPOU] as IPrgPou;
                ITreeViewData treeViewData = this.GetTreeViewElement(programPOU) as ITreeViewData;
                if ((null != programPOU) && (null != treeViewData) && !programPOU.GetSecurityLockStateFlag())
                {
                    // Column 3 is the interval text; the speed is found by exact match with the
                    // short labels.
                    string strExecutionInterval = DataTable.Rows[rowIndex][3].ToString();
                    int executionInterval = 0;
                    if (strExecutionInterval == this.HIGH_SPEED)
                    {
                        executionInterval = (int)(ExecutionIntervalType.High);
                    }
                    else if (strExecutionInterval == this.NORMAL_SPEED)
                    {
                        executionInterval = (int)(ExecutionIntervalType.Normal);
                    }
                    else if (strExecutionInterval == this.LOW_SPEED)
                    {
                        executionInterval = (int)(ExecutionIntervalType.Low);
                    }
                    else
                    {
                        // "-", "Scan" and empty interval texts end up here and leave the program
                        // unchanged.
                        continue;
                    }

                    string strPhase = DataTable.Rows[rowIndex][4].ToString();
                    int phase = 0;
                    // A phase that does not parse skips the write for this program.
                    if (!executionInterval.Equals(0) && int.TryParse(strPhase, out phase))
                    {
                        // The interval is written as the enum's number in text form, and the phase
                        // as the text taken from the table.
                        if ((programPOU.GetExecutionInterval() != (ExecutionIntervalType)executionInterval) ||
                            (programPOU.GetPhase() != phase))
                        {
                            // 実行間隔
                            treeViewData.SetProperty(StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL, executionInterval.ToString());

                            // フェーズ
                            treeViewData.SetProperty(StringID.IDS_COMMON_PROP_PHASE, strPhase);

                            // プロパティ変更日時取得
                            treeViewData.UpdateModifyDate();
                        }
                    }
                }
            }
        }
        
        #region "イベント制御"　セルを押下したら編集状態に切り替える
        /// <summary>実行間隔セルをクリックした時にドロップダウンを開く</summary>
        private void dgvProgramExecuteOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // A single click on an editable interval combo box starts editing and opens the list,
            // so it needs no second click.
            if (DATACOL_EXECUTIONINTERVAL == e.ColumnIndex && dataGridView[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCellEx
                && (false == dataGridView[e.ColumnIndex, e.RowIndex].ReadOnly))
            {
                // BeginEdit(true) selects the cell text; the list is then opened through the
                // editing control, which exists only after BeginEdit.
                dgvProgramExecuteOrder.BeginEdit(true);
                ((DataGridViewComboBoxEditingControl)dgvProgramExecuteOrder.EditingControl).DroppedDown = true;
            }
        }
        #endregion

        /// <summary>プログラム実行オーダーのキー操作</summary>
        private void dgvProgramExecuteOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // 編集操作前
            DataGridView dgv = dgvProgramExecuteOrder;
            int currentColumnIndex = dgv.CurrentCell.ColumnIndex;
            int rowCount = dgv.RowCount;
            int currentRowIndex = dgv.CurrentCell.RowIndex;

            // データ行数が無い場合は、フォーカスを移動し終了
            if (6 >= rowCount)
            {
                // Six rows are the five header rows plus the total row, so a count of 6 or less
                // means there are no programs to move through.
                buttonCancel.Focus();
                e.Handled = true;
                return;
            }

            // 操作可能なセル以外にフォーカスを当てないようにする
            if (DATAROW_HEADER_NAME >= currentRowIndex)
            {
                // A current cell in a header row is moved down to the first program row, and the
                // key itself is consumed.
                dgvProgramExecuteOrder.CurrentCell = dgv[currentColumnIndex, 5];
                e.Handled = true;
            }
            if ((rowCount - 1) <= currentRowIndex)
            {
                // A current cell on the total row is moved up to the last program row.
                dgvProgramExecuteOrder.CurrentCell = dgv[currentColumnIndex, rowCount - 2];
                e.Handled = true;
            }

            // 実行間隔ComboBoxの制御
            if (3 == currentColumnIndex)
            {
                // When either check above has set e.Handled, the column handlers and
                // MoveFocusOnCell return at once, so the key only relocates the cell.
                MoveFocusOnExecutionInterval(e);
                if (e.Handled) { return; }
            }

            // フェーズのNumericUpDown制御
            if (4 == currentColumnIndex)
            {
                MoveFocusOnPhase(e);
                if (e.Handled) { return; }
            }

            // その他のセルの制御
            MoveFocusOnCell(e);
        }

        /// <summary>実行間隔セル上でのキー操作</summary>
        private void MoveFocusOnExecutionInterval(KeyEventArgs e)
        {
            // 他の処理でキー操作が行われていればリターン
            if (e.Handled) { return; }

            DataGridView dgv = dgvProgramExecuteOrder;
            if (e.Shift)
            {
                if (Keys.Tab == e.KeyCode)
                {
                    // 先頭行では、キャンセルボタンにフォーカスを当てる
                    if (DATAROW_FIRST_EXECUTION_ORDER == dgv.CurrentCell.RowIndex)
                    {
                        // Shift+Tab on the first program row leaves the grid for the Cancel
                        // button.
                        buttonCancel.Focus();
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Shift+Tab elsewhere goes to the phase cell of the row above; example:
                        // from row 7's interval to row 6's phase.
                        dgv.CurrentCell = dgv[DATACOL_PHASE, dgv.CurrentCell.RowIndex - 1];
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                if ((Keys.Tab == e.KeyCode) || (Keys.Return == e.KeyCode))
                {
                    // Tab or Enter goes to the phase cell of the same row, and MoveFocusOnPhase
                    // continues to the next row's interval.
                    dgv.CurrentCell = dgv[DATACOL_PHASE, dgv.CurrentCell.RowIndex];
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>フェーズセル上のキー操作</summary>
        private void MoveFocusOnPhase(KeyEventArgs e)
        {
            // 他の処理でキー操作が行われていればリターン
            if (e.Handled) { return; }

            DataGridView dgv = dgvProgramExecuteOrder;

            // 実行間隔のComboBoxにフォーカスを当てる
            if (e.Shift)
            {
                if (Keys.Tab == e.KeyCode)
                {
                    dgv.CurrentCell = dgv[DATACOL_EXECUTIONINTERVAL, dgv.CurrentCell.RowIndex];
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((Keys.Tab == e.KeyCode) || (Keys.Return == e.KeyCode))
                {
                    // On the last program row, Tab moves to the Up button and Enter stays where it
                    // is.
                    if ((dgv.RowCount - 2) == dgv.CurrentCell.RowIndex)
                    {
                        if (Keys.Tab == e.KeyCode)
                        {
                            buttonMoveUp.Focus();
                        }
                        e.Handled = true;
                        return;
                    }

                    // Example: Tab on row 7's phase moves to row 8's interval, so tabbing cycles
                    // interval, phase, next interval.
                    dgv.CurrentCell = dgv[DATACOL_EXECUTIONINTERVAL, dgv.CurrentCell.RowIndex + 1];
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>その他のセル上のキー操作</summary>
        private void MoveFocusOnCell(KeyEventArgs e)
        {
            // 他の処理でキー操作が行われていればリターン
            if (e.Handled) { return; }

            DataGridView dgv = dgvProgramExecuteOrder;

            int colCount = dgv.ColumnCount;
            int currentColumnIndex = dgv.CurrentCell.ColumnIndex;
            int rowCount = dgv.RowCount;
            int currentRowIndex = dgv.CurrentCell.RowIndex;

            // On the bottom-right cell, Tab moves to the Up button and Enter stays in place, so
            // neither wraps around or moves into the total row.
            if ((currentRowIndex == rowCount - 2) && (currentColumnIndex == colCount - 1))
            {
                // Masking with 0xFFFF drops the modifier bits and leaves the key code, which is
                // compared with the Tab and Enter codes.
                if (((((int)e.KeyData & 0xFFFF) == 9) && !e.Shift)
                    || (((int)e.KeyData & 0xFFFF) == 13))
                {
                    if (((int)e.KeyData & 0xFFFF) == 9)
                    {
                        buttonMoveUp.Focus();
                    }
                    e.Handled = true;
                    return;
                }
            }

            // 「プログラム実行オーダー」の先頭からシフトキーを押しながらタブキーで戻る場合、
            // 「キャンセル」に戻るように処理を行う
            if ((DATAROW_FIRST_EXECUTION_ORDER == currentRowIndex) &&
                (DATAROW_HEADER_NO == currentColumnIndex) &&
                (((((int)e.KeyData & 0xFFFF) == 9)) && e.Shift))
            {
                buttonCancel.Focus();
                e.Handled = true;
                return;
            }

            if ((e.KeyData & Keys.KeyCode) == Keys.Up)
            {
                // 最上行の処理
                if (DATAROW_FIRST_EXECUTION_ORDER == dgvProgramExecuteOrder.CurrentRow.Index)
                {
                    // Up on the first program row is swallowed, so the cursor does not enter the
                    // header rows by this key.
                    e.Handled = true;
                    return;
                }
            }
            if ((e.KeyData & Keys.KeyCode) == Keys.Down)
            {
                // 最終行の処理
                if (dgvProgramExecuteOrder.CurrentRow.Index == rowCount - 2)
                {
                    // Down on the last program row is swallowed, keeping the total row out of
                    // reach by this key.
                    e.Handled = true;
                    return;
                }
            }

            // セルの最終行までスクロールダウン
            if ((e.KeyData & Keys.KeyCode) == Keys.Next && !e.Shift) // Page Down
            {
                // Page Down jumps straight to the last program row in the same column.
                dgv.CurrentCell = dgv[currentColumnIndex, rowCount - 2];
                e.Handled = true;
                return;
            }
            // セルの先頭までスクロールアップ
            if ((e.KeyData & Keys.KeyCode) == Keys.Prior && !e.Shift) // Page Up
            {
                // Page Up jumps straight to the first program row in the same column.
                dgv.CurrentCell = dgv[currentColumnIndex, DATAROW_FIRST_EXECUTION_ORDER];
                e.Handled = true;
                return;
            }

            // Ctrl+Home, End, PageUp, PageDown, Up and Down are limited to the program rows.
            if (e.Control && !e.Shift)
            {
                switch (e.KeyData & Keys.KeyCode)
                {
                    case Keys.Home:
                        // Ctrl+Home goes to column 1 of the first program row, and Ctrl+End to the
                        // last column of the last program row.
                        dgv.CurrentCell = dgv[1, DATAROW_FIRST_EXECUTION_ORDER];
                        e.Handled = true;
                        break;
                    case Keys.End:
                        dgv.CurrentCell = dgv[colCount - 1, rowCount - 2];
                        e.Handled = true;
                        break;
                    case Keys.Prior:
                    case Keys.Up:
                        dgv.CurrentCell = dgv[currentColumnIndex, DATAROW_FIRST_EXECUTION_ORDER];
                        e.Handled = true;
                        break;
                    case Keys.Next:
                    case Keys.Down:
                        dgv.CurrentCell = dgv[currentColumnIndex, rowCount - 2];
                        e.Handled = true;
                        break;
                    case Keys.A:
                        // CurrentCell is cleared first so the anchor resets at the first program
                        // cell. The anchor update is then suppressed while the current cell jumps
                        // to the last one, and row 5 to RowCount - 2 is selected.
                        dgv.CurrentCell = null;
                        dgv.CurrentCell = dgv[0, DATAROW_FIRST_EXECUTION_ORDER];
                        ((ProgramExecuteOrderForProcessDataGridView)dgv).SuppressUpdateAnchorCell = true;
                        dgv.CurrentCell = dgv[colCount - 1, rowCount - 2];
                        ((ProgramExecuteOrderForProcessDataGridView)dgv).SuppressUpdateAnchorCell = false;
                        // Selects every program cell except those in the hidden object column.
                        SelectCells(5, 0, rowCount - 2, colCount - 1);
                        e.Handled = true;
                        break;
                }
            }

            if (e.Control && e.Shift)
            {
                // 範囲選択の基準行を取得
                int rowIndexForRangeSelectionBase = 0;

                // 範囲選択の基準列を取得
                int columnIndexForRangeSelectionBase = 0;
                // The base is the selection corner opposite the current cell.
                GetRangeSelectionBaseIndex(ref rowIndexForRangeSelectionBase, ref columnIndexForRangeSelectionBase);

                // 最大列、最小列を特定
                var currentSelectColumns = dgvProgramExecuteOrder.SelectedCells.Cast<DataGridViewCell>()
                    .Select(cell => cell.ColumnIndex).ToList();

                ((ProgramExecuteOrderForProcessDataGridView)dgv).SuppressUpdateAnchorCell = true;
                // The anchor is held while the current cell jumps, so the extended selection keeps
                // the base corner found above.
                switch (e.KeyData & Keys.KeyCode)
                {
                    case Keys.Home:
                        dgv.CurrentCell = dgv[1, DATAROW_FIRST_EXECUTION_ORDER];
                        // Selection runs from column 1 of the first program row to the base
                        // corner.
                        SelectCells(DATAROW_FIRST_EXECUTION_ORDER, 1, rowIndexForRangeSelectionBase, columnIndexForRangeSelectionBase);
                        e.Handled = true;
                        break;
                    case Keys.End:
                        dgv.CurrentCell = dgv[colCount - 1, rowCount - 2];
                        SelectCells(rowIndexForRangeSelectionBase, columnIndexForRangeSelectionBase, rowCount - 2, colCount - 1);
                        e.Handled = true;
                        break;
                    case Keys.Prior:
                    case Keys.Up:
                        dgv.CurrentCell = dgv[currentColumnIndex, DATAROW_FIRST_EXECUTION_ORDER];
                        // Keeps the column span of the current selection and stretches its rows up
                        // to the first program row.
                        SelectCells(DATAROW_FIRST_EXECUTION_ORDER, currentSelectColumns.Min(), rowIndexForRangeSelectionBase, currentSelectColumns.Max());
                        e.Handled = true;
                        break;
                    case Keys.Next:
                    case Keys.Down:
                        dgv.CurrentCell = dgv[currentColumnIndex, rowCount - 2];
                        // Same as above, stretching down to the last program row.
                        SelectCells(rowIndexForRangeSelectionBase, currentSelectColumns.Min(), rowCount - 2, currentSelectColumns.Max());
                        e.Handled = true;
                        break;
                }
                ((ProgramExecuteOrderForProcessDataGridView)dgv).SuppressUpdateAnchorCell = false;
            }
        }

        /// <summary>
        /// 範囲選択の基点を取得
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="columnIndex">列番号</param>
        protected void GetRangeSelectionBaseIndex(ref int rowIndex, ref int columnIndex)
        {
            // Column 5 holds the hidden program object and is left out.
            List<int> currentSelectRowIndex = new List<int>();
            List<int> currentSelectColumnIndex = new List<int>();
            foreach (DataGridViewCell cell in dgvProgramExecuteOrder.SelectedCells)
            {
                // 非表示列は除く
                if (5 != cell.ColumnIndex)
                {
                    currentSelectRowIndex.Add(cell.RowIndex);
                    currentSelectColumnIndex.Add(cell.ColumnIndex);
                }
            }

            // アンカーのセルを取得
            int currentCellColumnIndex = dgvProgramExecuteOrder.CurrentCell.ColumnIndex;
            int currentCellRowIndex = dgvProgramExecuteOrder.CurrentCell.RowIndex;

            // 基準行を取得
            if (currentSelectRowIndex.Max() == currentCellRowIndex)
            {
                // Example: rows 6 to 9 selected with the current cell on row 9 give a base row of
                // 6, and with it on row 6 the base is 9; a current cell strictly inside the range
                // leaves the ref value as passed in.
                rowIndex = currentSelectRowIndex.Min();
            }
            else if (currentSelectRowIndex.Min() == currentCellRowIndex)
            {
                rowIndex = currentSelectRowIndex.Max();
            }

            // 基準列を取得
            if (currentSelectColumnIndex.Max() == currentCellColumnIndex)
            {
                // Columns follow the same rule as rows.
                columnIndex = currentSelectColumnIndex.Min();
            }
            else if (currentSelectColumnIndex.Min() == currentCellColumnIndex)
            {
                columnIndex = currentSelectColumnIndex.Max();
            }
        }

        /// <summary>セルを選択</summary>
        /// <param name="startRowIndex">開始行</param>
        /// <param name="startColIndex">開始列</param>
        /// <param name="endRowIndex">終了行</param>
        /// <param name="endColIndex">終了列</param>
        protected void SelectCells(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            DataGridView dgv = dgvProgramExecuteOrder;
            // Ranges must be given top-left first; reversed ones select nothing.
            if ((startRowIndex > endRowIndex) || (startColIndex > endColIndex))
            {
                return;
            }

            // 列が範囲外ならリターンして、
            // 行がヘッダ行または範囲外の場合もリターン
            if ((-1 >= startColIndex) || (dgv.ColumnCount <= endColIndex))
            {
                return;
            }
            // A range starting in a header row selects nothing.
            if ((startRowIndex <= DATAROW_HEADER_NAME) || (endRowIndex > dgvProgramExecuteOrder.RowCount))
            {
                return;
            }
            for (int i = startColIndex; i <= endColIndex; i++)
            {
                // The hidden program column is left unselected.
                if (i != 5)
                {
                    for (int j = startRowIndex; j <= endRowIndex; j++)
                    {
                        dgv[i, j].Selected = true;
                    }
                }
            }
        }

        /// <summary>セルの値を一時的にパースする</summary>
        /// <remarks>parseイベントはEscapeで編集前に復帰させても、パースされる</remarks>
        /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.windows.forms.datagridviewcellparsingeventargs.aspx" />
        protected void dgvProgramExecuteOrder_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // A bound cell that was never assigned holds DBNull, whose ToString gives an empty
            // string.
            string currentValue = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            string editValue = e.Value.ToString();

            // 編集前と値が変わってなければリターン
            if (currentValue.Equals(editValue))
            {
                // Setting ParsingApplied keeps e.Value as it is, without the grid's own
                // conversion.
                e.ParsingApplied = true;
                return;
            }

            // Any real change to an interval or phase marks the order as modified and enables OK.
            this.m_modifiedData = ModifiedData.ORDER_MODIFIED;
            this.buttonOK.Enabled = true;

            // 実行間隔編集時
            if (DATACOL_EXECUTIONINTERVAL == e.ColumnIndex)
            {
                this.ExecutionIntervalCellParsing(sender, e);
            }

            // フェーズ編集時
            if (DATACOL_PHASE == e.ColumnIndex)
            {
                this.PhaseCellParsing(sender, e);
            }
        }

        /// <summary>実行間隔コンボボックスのパース処理</summary>
        protected void ExecutionIntervalCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridViewComboBoxCellEx comboBoxCell = dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, e.RowIndex] as DataGridViewComboBoxCellEx;
            if (null == comboBoxCell)
            {
                // Rows without a combo box, such as "-" and "Scan" rows, need no further handling.
                return;
            }

            // 編集後の値を表示
            comboBoxCell.DisplayMember = comboBoxCell.Value.ToString();

            // 編集セルの数値チェック
            DataGridViewNumericUpDownCell numericUpDownCell = dgvProgramExecuteOrder[DATACOL_PHASE, e.RowIndex] as DataGridViewNumericUpDownCell;
            if (null == numericUpDownCell)
            {
                // コントロール未作成
                e.ParsingApplied = true;
                return;
            }

            // コントロールにパースする
            DataGridView dgv = (DataGridView)sender;
            int phaseValue = 0;
            // A phase that is not a number, such as "-", stops here; the chosen interval is still
            // accepted.
            if (!Int32.TryParse(dgv.Rows[e.RowIndex].Cells[DATACOL_PHASE].Value.ToString(), out phaseValue))
            {
                e.ParsingApplied = true;
                return;
            }

            // 上限値を設定する
            string item = e.Value.ToString();
            // High speed fixes the phase at 1, writes "1" to the table and makes the phase cell
            // read-only.
            if (HIGH_SPEED == item)
            {
                // Example: switching to high speed sets the phase to "1" in the table and locks
                // the cell; CheckPhaseValue also rejects any other phase for high speed.
                numericUpDownCell.UpLimit = 1;
                numericUpDownCell.BackColor = this.COLOR_MASK;

                // O3013673修正 -- Start
                DataTable.Rows[e.RowIndex][DATACOL_PHASE] = numericUpDownCell.UpLimit.ToString();
                dgvProgramExecuteOrder[DATACOL_PHASE, e.RowIndex].ReadOnly = true;
                // O3013673修正 -- End
            }
            else if (NORMAL_SPEED == item)
            {
                // Example: with middle 3 and a current phase of 5, the limit becomes 3 and the
                // table phase is set to "3"; a phase of 2 stays 2.
                numericUpDownCell.UpLimit = m_normalSettingValue;
                numericUpDownCell.BackColor = Color.White;
                // A phase above the new middle-speed limit is clamped to that limit in the table.
                if (numericUpDownCell.UpLimit < phaseValue)
                {
                    numericUpDownCell.Value = numericUpDownCell.DownLimit;
                    DataTable.Rows[e.RowIndex][DATACOL_PHASE] = numericUpDownCell.UpLimit.ToString();
                }
                dgvProgramExecuteOrder[DATACOL_PHASE, e.RowIndex].ReadOnly = false;
            }
            else if (LOW_SPEED == item)
            {
                // Example: with low 5 and a phase of 7, the table phase becomes "5".
                numericUpDownCell.UpLimit = m_lowSettingValue;
                numericUpDownCell.BackColor = Color.White;
                // A phase above the low-speed limit is clamped to that limit.
                if (numericUpDownCell.UpLimit < phaseValue)
                {
                    DataTable.Rows[e.RowIndex][DATACOL_PHASE] = numericUpDownCell.UpLimit.ToString();
                }

                // O3013673修正 -- Start (3013129と同様に他の行（-以外）から低速を設定しても、実行間隔が旧設定のまま変わらなかったことへの対応)
                dgvProgramExecuteOrder[DATACOL_PHASE, e.RowIndex].ReadOnly = false;
                // O3013673修正 -- End
            }
            // The chosen label is stored as the cell value, and CellEndEdit then redraws the row's
            // marks from it.
            e.ParsingApplied = true;
        }

        /// <summary>フェーズコントロールのパース処理</summary>
        protected void PhaseCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridViewNumericUpDownCell numericUpDownCell = dgvProgramExecuteOrder[DATACOL_PHASE, e.RowIndex] as DataGridViewNumericUpDownCell;
            // コントロールには格納しない
            if (null == numericUpDownCell)
            {
                return;
            }

            DataGridView dgv = (DataGridView)sender;
            int currentValue = 0;
            int editValue = 0;

            //実数にパースできない場合は、コントロールに値を格納しない
            if (!Int32.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out currentValue) ||
                !Int32.TryParse(e.Value.ToString(), out editValue))
            {
                // Without ParsingApplied set, the grid falls back to its own parsing of the typed
                // value.
                return;
            }

            int upeerLimit = numericUpDownCell.UpLimit;
            int downLimit = numericUpDownCell.DownLimit;

            // 設定値の範囲内の場合
            if ((editValue <= upeerLimit) && (editValue >= downLimit))
            {
                // Example: with limits 1 to 5, typing 3 is accepted and the cell color goes back
                // to white.
                numericUpDownCell.BackColor = System.Drawing.Color.White;
                e.ParsingApplied = true;
                return;
            }

            // 設定値の範囲外の場合
            MessageBox.Show(string.Format(StringTable.GetString(GXW3StringID.IDS_PROGRAMEXECUTEORDER_CANT_SETTING), m_normalSettingValue,
                    m_lowSettingValue), m_messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // O3013129修正（入力した値(範囲外)が反映された状態に対して差分がないと上下限を含む範囲内に書き換わることへの対応）
            if (currentValue <= upeerLimit)
            {
                // The message shows the middle and low multipliers whatever the row's own speed
                // is. Example with a limit of 3: old value 2 and typed 7 give 2; an old value of 5
                // left over from a lowered limit and typed 9 give 3; the same old 5 with a typed 0
                // gives the lower limit.
                e.Value = currentValue.ToString(); // 変更前の値が設定値の範囲内の場合はそのままリテラルを代入する
            }
            else if (editValue > upeerLimit)
            {
                e.Value = upeerLimit.ToString(); // 上限値を超えて入力した場合は最上限値をテキストボックスへ表示する
            }
            else if (editValue < downLimit)
            {
                e.Value = downLimit.ToString(); // 下限未満を値を入力した場合は最下限値をテキストボックスへ表示する
            }

            // The cell color is reset whichever value was kept.
            numericUpDownCell.BackColor = System.Drawing.Color.White;
            e.ParsingApplied = true;
        }

        /// <summary>セルの値を編集した時のイベント</summary>
        protected void dgvProgramExecuteOrder_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダー行と総計行の場合は処理を行わない
            if ((DATAROW_HEADER_NAME >= e.RowIndex) || (e.RowIndex.Equals((dgvProgramExecuteOrder.RowCount - 1))))
            {
                // Rows 0 to 4 and the last row stop here; for a program row the method then
                // redraws the timing marks from the new interval and phase, ends the pending row
                // edit and recounts the total row.
                return;
            }

            // 実行タイミングを計算
            UpdateExecuteTiming(e.RowIndex);

            // 更新した行の編集を確定する
            DataTable.Rows[e.RowIndex].EndEdit();

            // 総計を計算
            CalculationTotal();
        }

        /// <summary>上へボタンでのフォーカス制御</summary>
        private void buttonMoveUp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // 「上へ」フォーカスが当たったときにShift+Tabで逆方向にタブ移動ができるように制御
            if (e.KeyCode == Keys.Tab)
            {
                if (e.Shift)
                {
                    // Shift+Tab from the Up button returns to the grid.
                    dgvProgramExecuteOrder.Focus();
                }
                else
                {
                    // SelectNextControl moves forward among tab stops, including nested controls,
                    // and wraps around at the end.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                // Tab is marked as an input key so this handler decides where it goes: Shift+Tab
                // goes back to the grid, and Tab goes to the next control.
                e.IsInputKey = true;
            }
        }

#region セル選択
        /// <summary>
        /// セルマウスダウンイベントハンドラ<br />
        /// 右クリックを押した時にそのセルを選択する<br />
        /// </summary>
        protected override void dgvProgramExecuteOrder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }

            // ヘッダー以外を右クリックした場合は右クリックしたセルを選択
            if ((0 <= e.ColumnIndex)
                && (DATAROW_HEADER_NAME < e.RowIndex))
            {
                // Any row after row 4, the total row included, is selected on right-click; a
                // right-click on a header row keeps the current selection.
                dgvProgramExecuteOrder.ClearSelection();
                dgvProgramExecuteOrder[e.ColumnIndex, e.RowIndex].Selected = true;
                dgvProgramExecuteOrder.CurrentCell = dgvProgramExecuteOrder[e.ColumnIndex, e.RowIndex];
            }
        }
#endregion

        /// <summary>turn on eventhandler to go into edit mode <br /></summary>
        protected void dgvProgramExecuteOrder_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                if (((DataGridView)sender).CurrentCell.ColumnIndex == DATACOL_EXECUTIONINTERVAL)
                {
                    DataGridViewComboBoxEditingControl comboBoxColumn = (DataGridViewComboBoxEditingControl)e.Control;

                    // The editing control is reused between cells. Removing the handler before
                    // adding it keeps it from being attached more than once.
                    comboBoxColumn.SelectionChangeCommitted -= new EventHandler(this.dataGridViewComboBox_SelectionChangeCommitted);
                    comboBoxColumn.SelectionChangeCommitted += new EventHandler(this.dataGridViewComboBox_SelectionChangeCommitted);
                }
            }
            else
            {
                // Only the phase column gets the up-down button handling from the grid class.
                if ((e.Control is DataGridViewNumericUpDownEditingControl)
                    && (((DataGridView)sender).CurrentCell.ColumnIndex == DATACOL_PHASE))
                {
                    ((ProgramExecuteOrderForProcessDataGridView)dgvProgramExecuteOrder).SetUpDownButtonEvent();
                }
            }
        }

        /// <summary>
        /// 実行間隔コンボボックスの選択確定時に編集を確定する
        /// </summary>
        protected void dataGridViewComboBox_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // A choice made while the list is open is committed at once, so parsing and the timing
            // update run without leaving the cell.
            if ((sender as DataGridViewComboBoxEditingControl).DroppedDown)
            {
                // A choice made with the list closed is not committed here; it waits until the
                // cell is left.
                this.dgvProgramExecuteOrder.NotifyCurrentCellDirty(true);
                this.dgvProgramExecuteOrder.EndEdit();
            }
        }

        /// <summary>プログラム行の実行順序の番号を振り直す</summary>
        protected override void LocalUpdateDataGridExcuteOrder()
        {
            int order = 1;
            // The order numbers run 1..n over the program rows, skipping the header rows and the
            // last, total row.
            for (int rowIndex = DATAROW_FIRST_EXECUTION_ORDER; rowIndex < dgvProgramExecuteOrder.RowCount - 1; rowIndex++)
            {
                // Example: three programs at rows 5 to 7 get 1, 2 and 3, and the total row at 8 is
                // skipped.
                DataTable.Rows[rowIndex][0] = order;
                order++;
            }
        }

        /// <summary>データグリッドビューの行の実行タイミングを更新する</summary>
        /// <param name="rowIndex">行</param>
        private void UpdateExecuteTiming(int rowIndex)
        {
            // 実行間隔を取得
            string strExecutionInterval = DataTable.Rows[rowIndex][3].ToString();
            // The speed is found by matching the text in column 3, not by asking the program
            // object.
            if (strExecutionInterval == this.HIGH_SPEED)
            {
                this.UpdateExecuteTimingToHigh(rowIndex);
            }
            else if (strExecutionInterval == this.NORMAL_SPEED)
            {
                this.UpdateExecuteTimingToNormal(rowIndex);
            }
            else if (strExecutionInterval == this.LOW_SPEED)
            {
                this.UpdateExecuteTimingToLow(rowIndex);
            }
            else
            {
                // 高速・中速・低速のいずれでもない場合
                this.UpdateExecuteTimingToOther(rowIndex);
            }
        }

        /// <summary>実行間隔の行の更新(高速)</summary>
        private void UpdateExecuteTimingToHigh(int rowIndex)
        {
            // High speed runs every cycle, so every timing column of the row gets the mark and the
            // high color.
            for (int columns = DATACOL_FIRST_EXECUTIONTIMING; columns < dgvProgramExecuteOrder.Columns.Count; columns++)
            {
                DataTable.Rows[rowIndex][columns] = PROGRAM_EXECUTIONTIMING;
                dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = COLOR_HIGH;
            }
        }

        /// <summary>実行間隔の行の更新(中速)</summary>
        private void UpdateExecuteTimingToNormal(int rowIndex)
        {
            int phase = 0;
            // Column 1 is cycle 1, and the count goes back to 0 after m_normalSettingValue.
            // Example: middle 3 and phase 2 mark columns 2, 5, 8, and so on. A phase of 0 or a
            // phase that does not parse leaves the row unchanged.
            if (int.TryParse(DataTable.Rows[rowIndex][DATACOL_PHASE].ToString(), out phase) && (phase != 0))
            {
                // フェーズから実行間隔を算出
                int columnPhase = 0;
                for (int columns = DATACOL_FIRST_EXECUTIONTIMING; columns < dgvProgramExecuteOrder.Columns.Count; columns++)
                {
                    columnPhase++;
                    if (phase == columnPhase)
                    {
                        DataTable.Rows[rowIndex][columns] = PROGRAM_EXECUTIONTIMING;
                        dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = COLOR_MEDIUM;
                    }
                    else if (!string.IsNullOrEmpty(DataTable.Rows[rowIndex][columns].ToString()))
                    {
                        // Only cells that hold something are cleared, so never-filled cells stay
                        // unassigned.
                        DataTable.Rows[rowIndex][columns] = string.Empty;
                        dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = Color.White;
                    }
                    if (m_normalSettingValue == columnPhase)
                    {
                        columnPhase = 0;
                    }
                }
            }
        }

        /// <summary>実行間隔の行の更新(低速)</summary>
        private void UpdateExecuteTimingToLow(int rowIndex)
        {
            int phase = 0;
            // This works like the middle-speed case, with the count going back to 0 after
            // m_lowSettingValue. Example: low 5 and phase 1 mark columns 1, 6, 11, and so on.
            if (int.TryParse(DataTable.Rows[rowIndex][DATACOL_PHASE].ToString(), out phase) && (phase != 0))
            {
                // フェーズから実行間隔を算出
                int columnPhase = 0;
                for (int columns = DATACOL_FIRST_EXECUTIONTIMING; columns < dgvProgramExecuteOrder.Columns.Count; columns++)
                {
                    columnPhase++;
                    // Example: low 5 with phase 5 marks cycles 5, 10 and 15.
                    if (phase == columnPhase)
                    {
                        DataTable.Rows[rowIndex][columns] = PROGRAM_EXECUTIONTIMING;
                        dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = COLOR_LOW;
                    }
                    else if (!string.IsNullOrEmpty(DataTable.Rows[rowIndex][columns].ToString()))
                    {
                        DataTable.Rows[rowIndex][columns] = string.Empty;
                        dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = Color.White;
                    }
                    if (m_lowSettingValue == columnPhase)
                    {
                        columnPhase = 0;
                    }
                }
            }
        }

        /// <summary>実行間隔の行の更新(それ以外)</summary>
        private void UpdateExecuteTimingToOther(int rowIndex)
        {
            // プログラム行かどうか
            if (rowIndex <= DATAROW_HEADER_NAME)
            {
                return;
            }

            // 「-」「スキャン」の場合
            for (int columns = DATACOL_FIRST_EXECUTIONTIMING - 1; columns < dgvProgramExecuteOrder.Columns.Count; columns++)
            {
                // Starts at column 5, one before the first timing column, and sets every cell from
                // there to the end to the mask color and read-only.
                dgvProgramExecuteOrder[columns, rowIndex].Style.BackColor = COLOR_MASK;
                dgvProgramExecuteOrder[columns, rowIndex].ReadOnly = true;
            }
        }

        /// <summary>実行間隔の行の更新(総計)</summary>
        private void CalculationTotal()
        {
            for (int columns = DATACOL_FIRST_EXECUTIONTIMING; columns < dgvProgramExecuteOrder.Columns.Count; columns++)
            {
                int calc = 0;
                // Counts the "*" cells in each timing column over the program rows and writes the
                // count into the total row.
                for (int rows = DATAROW_FIRST_EXECUTION_ORDER; rows < dgvProgramExecuteOrder.Rows.Count - 1; rows++)
                {
                    // Compares the grid value as text, so a cell that was never assigned reads as
                    // empty and is not counted.
                    if (PROGRAM_EXECUTIONTIMING == dgvProgramExecuteOrder[columns, rows].Value.ToString())
                    {
                        calc++;
                    }
                }
                // Example: three rows marked in cycle 1 put "3" into that column of the total row.
                DataTable.Rows[dgvProgramExecuteOrder.Rows.Count - 1][columns] = calc.ToString();
            }
        }

        /// <summary>データグリッドビューの実行間隔のコントロールに値を設定</summary>
        /// <param name="rowIndex">コントロールを作成する行</param>
        private void UpdateExecutionIntervalCellControl(int rowIndex)
        {
            IPrgPou programPOU = DataTable.Rows[rowIndex][DATACOL_PRGPOU] as IPrgPou;
            if (null == programPOU)
            {
                return;
            }
            string cellValue = DataTable.Rows[rowIndex][DATACOL_EXECUTIONINTERVAL].ToString();
            // A combo box is made only for editable intervals. Rows showing "-" or "Scan" stay
            // read-only text.
            if (NO_VALUE != cellValue && cellValue != StringTable.GetString(GXW3StringID.IDS_COMMON_PROP_EXECUTION_INTERVAL_SCAN_SHORT))
            {
                // The text cell in column 3 is replaced by a combo box cell for this row only.
                DataGridViewComboBoxCellEx combo = new DataGridViewComboBoxCellEx();
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                combo.FlatStyle = FlatStyle.Flat;

                combo.Items.AddRange(new object[] { 
                    HIGH_SPEED, 
                    NORMAL_SPEED, 
                    LOW_SPEED});

                // The existing style is carried over, so colors set earlier on the cell stay.
                combo.Style = dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].Style;

                dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex] = combo;
                ((DataGridViewComboBoxCellEx)(dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex])).DisplayMember = cellValue;
                ((DataGridViewComboBoxCellEx)(dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex])).Value = cellValue;
                // Editable unless the security lock check below turns it back to read-only.
                dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].ReadOnly = false;

                // セキュリティのロック状態を取得
                if (programPOU.GetSecurityLockStateFlag())
                {
                    dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].ReadOnly = true;
                    dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].Style.BackColor = COLOR_MASK;
                }
            }
            else
            {
                // "-" and "Scan" rows stay plain read-only text in the mask color.
                dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].ReadOnly = true;
                dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].Style.BackColor = COLOR_MASK;
            }

        }

        /// <summary>データグリッドビューのフェーズのコントロールに値を設定</summary>
        /// <param name="rowIndex">コントロールを作成する行</param>
        private void UpdatePhaseCellControl(int rowIndex)
        {
            IPrgPou programPOU = DataTable.Rows[rowIndex][DATACOL_PRGPOU] as IPrgPou;
            if (null == programPOU)
            {
                return;
            }
            // The interval text decides the limits of the new phase cell.
            string cellValue = DataTable.Rows[rowIndex][3].ToString();
            if (DataTable.Rows[rowIndex][DATACOL_PHASE].ToString() != NO_VALUE)
            {
                // NumericUpDown設定
                DataGridViewNumericUpDownCell numeric = new DataGridViewNumericUpDownCell();
                // The phase text cell is replaced by an up-down cell for rows whose phase is not
                // "-".
                dgvProgramExecuteOrder.Rows[rowIndex].Cells[DATACOL_PHASE] = numeric;

                // High speed gives a fixed phase of 1 in a read-only cell. Middle and low allow
                // phases from 1 up to their multiplier.
                if (HIGH_SPEED == cellValue)
                {
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).UpLimit = 1;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).DownLimit = 1;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).BackColor = COLOR_MASK;
                    // Example: a high-speed row gets limits 1 to 1, so its phase cannot change.
                    dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].ReadOnly = true;
                }
                else if (NORMAL_SPEED == cellValue)
                {
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).UpLimit = m_normalSettingValue;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).DownLimit = 1;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).BackColor = Color.White;
                    // Example: middle 3 allows phases 1 to 3.
                    dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].ReadOnly = false;
                }
                else if (LOW_SPEED == cellValue)
                {
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).UpLimit = m_lowSettingValue;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).DownLimit = 1;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).BackColor = Color.White;
                    dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].ReadOnly = false;
                }

                // セキュリティのロック状態を取得
                if (programPOU.GetSecurityLockStateFlag())
                {
                    dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].ReadOnly = true;
                    ((DataGridViewNumericUpDownCell)dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex]).BackColor = COLOR_MASK;
                }
            }
            else
            {
                dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].ReadOnly = true;
                dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].Style.BackColor = COLOR_MASK;
            }
        }

        /// <summary>プログラム実行オーダーの表示設定</summary>
        private void ExecutionOrderTableSetting()
        {
            // ヘッダーの行追加
            this.AddHeaderRows();

            // ヘッダの塗りつぶし
            this.HeaderDraw();

            // プログラム行の実行タイミングを計算
            for (int rowIndex = DATAROW_FIRST_EXECUTION_ORDER; rowIndex < dgvProgramExecuteOrder.Rows.Count; rowIndex++)
            {
                // Runs before the total row exists, so the loop covers exactly the program rows.
                this.UpdateExecuteTiming(rowIndex);
            }

            // 総計行の追加
            this.AddTotalRow();

            // 総計の計算
            this.CalculationTotal();

            // 実行間隔のコントロールに値を設定
            for (int rowIndex = DATAROW_FIRST_EXECUTION_ORDER; rowIndex < dgvProgramExecuteOrder.Rows.Count - 1; rowIndex++)
            {
                // Runs the phase and interval cell builders for each program row, now stopping
                // before the total row.
                this.UpdateCellControlEvent(rowIndex);
            }

            // 行列の設定
            this.RowsAndColumnsSetting();
        }

        /// <summary>行列の設定</summary>
        private void RowsAndColumnsSetting()
        {
            this.RowsSetting();
            this.ColumnsSetting();
        }

        /// <summary>行の設定</summary>
        private void RowsSetting()
        {
            // Header rows are made read-only so no edit can start in them.
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NO].ReadOnly = true;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_HIGH].ReadOnly = true;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NORMAL].ReadOnly = true;
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NAME].ReadOnly = true;
            // Freezing the name row keeps the header rows in view while scrolling.
            dgvProgramExecuteOrder.Rows[DATAROW_HEADER_NAME].Frozen = true;
            // The total row is read-only; its counts come from CalculationTotal.
            dgvProgramExecuteOrder.Rows[dgvProgramExecuteOrder.RowCount - 1].ReadOnly = true;
        }

        /// <summary>列の設定</summary>
        private void ColumnsSetting()
        {
            // 通番列のリサイズを可能にする
            dgvProgramExecuteOrder.Columns[0].Resizable = DataGridViewTriState.True;

            // 実行間隔の列幅
            dgvProgramExecuteOrder.Columns[DATACOL_EXECUTIONINTERVAL].MinimumWidth = EXECUTIONINTERVAL_CLOUMNS_WIDTH;
            dgvProgramExecuteOrder.Columns[DATACOL_EXECUTIONINTERVAL].Width = EXECUTIONINTERVAL_CLOUMNS_WIDTH;
            dgvProgramExecuteOrder.Columns[DATACOL_EXECUTIONINTERVAL].Resizable = DataGridViewTriState.True;

            // フェーズの列幅
            dgvProgramExecuteOrder.Columns[DATACOL_PHASE].MinimumWidth = PHASE_COLUMNS_WIDTH;
            dgvProgramExecuteOrder.Columns[DATACOL_PHASE].Width = PHASE_COLUMNS_WIDTH;
            dgvProgramExecuteOrder.Columns[DATACOL_PHASE].Resizable = DataGridViewTriState.True;
            // Freezing the phase column also freezes every column to its left, so order, icon,
            // name, interval and phase stay in view while the timing columns scroll.
            dgvProgramExecuteOrder.Columns[DATACOL_PHASE].Frozen = true;

            // プログラムPOUの列(非表示)
            dgvProgramExecuteOrder.Columns[DATACOL_PRGPOU].Visible = false;
        }

        /// <summary>移動後の行設定</summary>
        private void MoveRowSetting(int beginSelectRowIndex, int endSelectRowIndex)
        {
            // Selection goes back to cell mode after ChangeSelectionModeToFullRows. The last row
            // in the loop becomes the current cell.
            dgvProgramExecuteOrder.SelectionMode = DataGridViewSelectionMode.CellSelect;

            for (int rowIndex = beginSelectRowIndex; rowIndex <= endSelectRowIndex; rowIndex++)
            {
                this.UpdateExecuteTiming(rowIndex);
                this.UpdateCellControlEvent(rowIndex);
                // Each rebuilt row is selected through its name cell.
                dgvProgramExecuteOrder[2, rowIndex].Selected = true;

                // カレント行を移動
                dgvProgramExecuteOrder.CurrentCell = dgvProgramExecuteOrder[2, rowIndex];
            }
        }

        /// <summary>RemoveProcessProgramFilesオーバーライド</summary>
        protected override List<IElement> RemoveProcessProgramFiles(List<IElement> programFileElements)
        {
            // The list is returned unchanged, so the process program files stay in the list.
            return programFileElements;
        }

        /// <summary>2つの整数の最小公倍数を求める</summary>
        private int GetCalculateLCM(int n1, int n2)
        {
            // Returns the least common multiple of two positive integers, which sets how many
            // timing columns the chart has. A zero or negative input gives 0, and the caller
            // treats 0 as a failed setup. Example: 3 and 5 give 15, so the chart repeats every 15
            // high-speed cycles.
            if ((n1 <= 0) || (n2 <= 0)) { return 0; }

            int calc = 0;   //返すべき値を保持する変数
            try
            {
                // The XOR swap puts the larger value in n1, so the loop steps through multiples of
                // the larger number and needs fewer passes.
                if (n1 < n2)
                {
                    // Example: 3 and 5 become n1 = 5 and n2 = 3 after the three XOR steps.
                    n1 = n1 ^ n2;
                    n2 = n2 ^ n1;
                    n1 = n1 ^ n2;
                }

                // Example: 5 and 3 give 5 % 3 = 2 and 10 % 3 = 1, then 15 % 3 = 0, so wk ends at 3
                // and the result is 15.
                int wk = 1;
                // Tries n1, 2·n1, 3·n1 and so on until one divides by n2. Example: n1=10 and n2=4
                // give 10%4=2, then 20%4=0, so the result is 20.
                while ((checked(n1 * wk) % n2) != 0)    // 余りが0になるまでループ
                {
                    wk = checked(wk + 1);    // インクリメント
                }
                // Checked arithmetic turns an int overflow into an OverflowException. The catch
                // returns 0 for it, so an overflowing result can never come back as a wrong
                // positive count.
                calc = checked(n1 * wk); // 最小公倍数をセット
            }
            catch (OverflowException)
            {
                //int オーバーフローエラー
                return 0;
            }

            return calc;    //最小公倍数を返す
        }

        /// <summary>異なる行が選択された場合に行単位の選択に切り替える</summary>
        private void ChangeSelectionModeToFullRows(List<int> iSelectRows)
        {
            // Rows are reselected from the saved index list after the mode switch, so every row
            // with a selected cell is fully selected for the base move.
            dgvProgramExecuteOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (var index in iSelectRows)
            {
                dgvProgramExecuteOrder.Rows[index].Selected = true;
            }
        }

        /// <summary>数値の値をチェックする</summary>
        private bool CheckPhaseValue(ref List<int> errorRowIndexList)
        {
            // Cleared first, so the list holds only the failures of this pass.
            errorRowIndexList.Clear();
            // Runs with the header and total rows in place, covering grid rows 5 to RowCount - 2.
            for (int rowIndex = DATAROW_FIRST_EXECUTION_ORDER; rowIndex < dgvProgramExecuteOrder.RowCount - 1; rowIndex++)
            {
                IPrgPou programPOU = DataTable.Rows[rowIndex][DATACOL_PRGPOU] as IPrgPou;

                int phase = 0;
                // Locked programs and rows whose phase does not parse, such as "-", are not
                // checked.
                if ((null != programPOU) && !programPOU.GetSecurityLockStateFlag())
                {
                    // The phase is read from the grid cell, not from the table row.
                    if (Int32.TryParse(dgvProgramExecuteOrder[DATACOL_PHASE, rowIndex].Value.ToString(), out phase))
                    {
                        // A zero or negative phase fails for any speed.
                        if (0 >= phase)
                        {
                            errorRowIndexList.Add(rowIndex);
                        }
                        else
                        {
                            string strExecutionInterval = dgvProgramExecuteOrder[DATACOL_EXECUTIONINTERVAL, rowIndex].Value.ToString();
                            if ((strExecutionInterval == this.HIGH_SPEED) && (1 != phase))
                            {
                                errorRowIndexList.Add(rowIndex);
                                continue;
                            }
                            // Example: middle 3 with phase 4 fails, while phase 3 passes.
                            if ((strExecutionInterval == this.NORMAL_SPEED) && (m_normalSettingValue < phase))
                            {
                                errorRowIndexList.Add(rowIndex);
                                continue;
                            }
                            if ((strExecutionInterval == this.LOW_SPEED) && (m_lowSettingValue < phase))
                            {
                                errorRowIndexList.Add(rowIndex);
                                continue;
                            }
                        }
                    }
                }
            }
            if (0 < errorRowIndexList.Count)
            {
                return false;
            }
            return true;
        }

        /// <summary>指定されたプロジェクトツリーノードに対応するツリービューのIElementを返す</summary>
        private IElement GetTreeViewElement(IElement projectElement)
        {
            if (null == projectElement) return null;
            EntityProvider provider = new EntityProvider();
            if (null == provider) return null;
            // The bridge maps a project element id to its tree view element id; a missing bridge
            // gives null, and the caller then skips the program.
            IProjectAndTreeViewBridge bridge = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
            if (null == bridge) return null;
            return provider.FindElement(bridge.GetTreeViewElementId(projectElement.Id));
        }

        /// <summary>ユーザ設定プログラム実行オーダーダイアログエンティティ取得</summary>
        private Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg.IProgramExecuteOrderDlg GetUserProgramExecuteOrderDlgElement()
        {
            // The dialog settings are found under the root named "User"; both reading and saving
            // the size go through this lookup.
            IElement root = new EntityProvider().FindRoot("User");
            return root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg.Types.ProgramExecuteOrderDlg) as Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg.IProgramExecuteOrderDlg;
        }

        /// <summary>ダイアログ終了時イベントハンドラ</summary>
        protected override void ProgramExecuteOrderDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog size is saved on every close, and Initialize uses it the next time.
            GetUserProgramExecuteOrderDlgElement().SetProgramExecuteOrderForProcessDlgSize(this.Width, this.Height);
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, and the check avoids disposing a
            // missing container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not components existed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>デザイナー サポートに必要なメソッドです。</summary>
        protected override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramExecuteOrderDlg));
            System.Windows.Forms.DataGridViewCellStyle columnOrderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnIconCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnProgramNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle textBoxColumn1CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle textBoxColumn2CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.dgvProgramExecuteOrder = new ProgramExecuteOrderForProcessDataGridView();
            this.buttonResetOrder = new System.Windows.Forms.Button();
            this.cmbMainFile = new System.Windows.Forms.ComboBox();
            this.labelOrder = new System.Windows.Forms.Label();
            this.labelBoarder = new System.Windows.Forms.Label();
            this.buttonMoveSpecify = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramExecuteOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Location = new System.Drawing.Point(596, 465);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Location = new System.Drawing.Point(708, 465);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            this.buttonMoveUp.Location = new System.Drawing.Point(663, 104);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            this.buttonMoveDown.Location = new System.Drawing.Point(663, 137);
            // 
            // labelExplanation
            // 
            resources.ApplyResources(this.labelExplanation, "labelExplanation");
            this.labelExplanation.Name = "labelExplanation";
            // 
            // dgvProgramExecuteOrder
            // 
            this.dgvProgramExecuteOrder.AllowDrop = true;
            this.dgvProgramExecuteOrder.AllowUserToAddRows = false;
            this.dgvProgramExecuteOrder.AllowUserToDeleteRows = false;
            this.dgvProgramExecuteOrder.AllowUserToResizeRows = false;
            this.dgvProgramExecuteOrder.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dgvProgramExecuteOrder, "dgvProgramExecuteOrder");
            this.dgvProgramExecuteOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvProgramExecuteOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgramExecuteOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnOrder,
                this.ColumnIcon,
                this.ColumnProgramName,
                new System.Windows.Forms.DataGridViewTextBoxColumn(),
                new System.Windows.Forms.DataGridViewTextBoxColumn(),
                new System.Windows.Forms.DataGridViewTextBoxColumn()});
            this.dgvProgramExecuteOrder.EnableHeadersVisualStyles = false;
            this.dgvProgramExecuteOrder.Name = "dgvProgramExecuteOrder";
            this.dgvProgramExecuteOrder.ColumnHeadersVisible = false;
            this.dgvProgramExecuteOrder.RowHeadersVisible = false;
            this.dgvProgramExecuteOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProgramExecuteOrder.RowTemplate.Height = 20;
            this.dgvProgramExecuteOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProgramExecuteOrder.StandardTab = false;
            this.dgvProgramExecuteOrder.VirtualMode = true;
            this.dgvProgramExecuteOrder.Size = new System.Drawing.Size(this.dgvProgramExecuteOrder.Size.Width + 170, 344);
            // 
            // buttonResetOrder
            // 
            resources.ApplyResources(this.buttonResetOrder, "buttonResetOrder");
            this.buttonResetOrder.Name = "buttonResetOrder";
            this.buttonResetOrder.UseVisualStyleBackColor = true;
            this.buttonResetOrder.Click += new System.EventHandler(this.buttonResetOrder_Click);
            this.buttonResetOrder.Location = new System.Drawing.Point(663, 221);
            // 
            // cmbMainFile
            // 
            this.cmbMainFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainFile.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMainFile, "cmbMainFile");
            this.cmbMainFile.Name = "cmbMainFile";
            this.cmbMainFile.Enabled = false;
            // 
            // labelOrder
            // 
            resources.ApplyResources(this.labelOrder, "labelOrder");
            this.labelOrder.Name = "labelOrder";
            // 
            // labelBoarder
            // 
            resources.ApplyResources(this.labelBoarder, "labelBoarder");
            this.labelBoarder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBoarder.Name = "labelBoarder";
            this.labelBoarder.Size = new System.Drawing.Size(this.labelBoarder.Size.Width + 171, this.labelBoarder.Size.Height);
            // 
            // buttonMoveSpecify
            // 
            resources.ApplyResources(this.buttonMoveSpecify, "buttonMoveSpecify");
            this.buttonMoveSpecify.Name = "buttonMoveSpecify";
            this.buttonMoveSpecify.UseVisualStyleBackColor = true;
            this.buttonMoveSpecify.Click += new System.EventHandler(this.buttonMoveSpecify_Click);
            this.buttonMoveSpecify.Location = new System.Drawing.Point(663, 188);
            // 
            // dataGridViewTextBoxColumn1
            // 
            textBoxColumn1CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            textBoxColumn1CellStyle.BackColor = System.Drawing.Color.White;
            textBoxColumn1CellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = textBoxColumn1CellStyle;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            textBoxColumn2CellStyle.SelectionForeColor = System.Drawing.Color.Black;
            textBoxColumn2CellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = textBoxColumn2CellStyle;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 32;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOrder
            // 
            columnOrderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnOrderCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            columnOrderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            columnOrderCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnOrder.DefaultCellStyle = columnOrderCellStyle;
            this.ColumnOrder.Frozen = true;
            resources.ApplyResources(this.ColumnOrder, "ColumnOrder");
            this.ColumnOrder.Name = "ColumnOrder";
            this.ColumnOrder.ReadOnly = true;
            this.ColumnOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnOrder.MinimumWidth = 65;
            // 
            // ColumnIcon
            // 
            this.ColumnIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            columnIconCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnIconCellStyle.BackColor = System.Drawing.Color.White;
            columnIconCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnIcon.DefaultCellStyle = columnIconCellStyle;
            resources.ApplyResources(this.ColumnIcon, "ColumnIcon");
            this.ColumnIcon.Name = "ColumnIcon";
            this.ColumnIcon.ReadOnly = true;
            this.ColumnIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnProgramName
            // 
            columnProgramNameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnProgramNameCellStyle.BackColor = System.Drawing.Color.White;
            columnProgramNameCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnProgramName.DefaultCellStyle = columnProgramNameCellStyle;
            resources.ApplyResources(this.ColumnProgramName, "ColumnProgramName");
            this.ColumnProgramName.Name = "ColumnProgramName";
            this.ColumnProgramName.ReadOnly = true;
            this.ColumnProgramName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProgramExecuteOrderForProcessDlg
            // 
            this.AcceptButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelBoarder);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.cmbMainFile);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.dgvProgramExecuteOrder);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMoveSpecify);
            this.Controls.Add(this.buttonResetOrder);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramExecuteOrderDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgramExecuteOrderDlg_FormClosing);
            this.Load += new System.EventHandler(this.ProgramExecuteOrderDlg_Load);
            this.MinimumSize = new System.Drawing.Size(this.Size.Width + 171, this.Size.Height - 10);
            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 10);
            this.buttonMoveUp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonMoveUp_PreviewKeyDown);
            this.dgvProgramExecuteOrder.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvProgramExecuteOrder_Paint);
            this.dgvProgramExecuteOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvProgramExecuteOrder_MouseDown);
            this.dgvProgramExecuteOrder.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProgramExecuteOrder_CellMouseDown);
            this.dgvProgramExecuteOrder.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvProgramExecuteOrder_CellPainting);
            this.dgvProgramExecuteOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProgramExecuteOrder_KeyDown);
            this.dgvProgramExecuteOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProgramExecuteOrder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProgramExecuteOrder_CellClick);
            this.dgvProgramExecuteOrder.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvProgramExecuteOrder_CellParsing);
            this.dgvProgramExecuteOrder.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProgramExecuteOrder_CellEndEdit);
            this.dgvProgramExecuteOrder.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProgramExecuteOrder_EditingControlShowing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramExecuteOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
