/*
 * Edits which modules occupy the simulator's CPU row and twelve slot rows, loading the layout from
 * a UTF-16 text file under the local application data folder and writing it back on OK. The type
 * column shares one list of model names. When a cell starts editing, a BindingSource filter
 * narrows that list by row position using IsCPUMountable, IsUnitMountable and findFinalCPU. When
 * editing ends, the cell returns to the full table and fixgrid relabels the slot column. The host
 * PLC is a single read-only text box cell, _host, located by reference: swapLine moves that cell
 * object itself, while other rows only exchange values.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Threading;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace EnvSetting
{
    /// <summary>
    /// シミュレータ環境設定ダイアログ
    /// </summary>
    public partial class SimEnvSettingDialog : Form
    {
        /// <summary>
        /// Number of slot rows added below the CPU row, so the grid has 13 rows in all.
        /// </summary>
        private const int _slot_max = 12;
        /// <summary>
        /// Highest row index that findFinalCPU and datagrid_clear scan for a CPU, so rows 0 to 3
        /// can hold CPUs.
        /// </summary>
        private const int _cpuslot_max = 3;

        private string _type;
        private CultureInfo _culture;

        /// <summary>
        /// Full choice list; _bind views the same rows through a DataView so it can be filtered
        /// without touching this table.
        /// </summary>
        private DataTable _alldata;
        private BindingSource _bind;
        /// <summary>
        /// The host PLC cell; code finds it by reference comparison (==), not by its text.
        /// </summary>
        private DataGridViewTextBoxCell _host;
        private ResourceManager _resource;

        private static string _evnorix_path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MELVIRIX\\GXSimulator3\\";
        /// <summary>
        /// Receives the path of the last saved layout file, or "none".
        /// </summary>
        private static string _esf_path = _evnorix_path + "SimEnvSetting.esf";
        private static string _def_path = _evnorix_path + "defsysconfig.ses";

        private static string _none = "none";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimEnvSettingDialog(UnitType type, CultureInfo culture)
        {
            // The host model name; it prefixes the localized host label and is written to the file
            // only as the token "HostPLC".
            _type = type.ToString();
            _culture = culture;
            // スレッドカルチャを設定
            Thread.CurrentThread.CurrentCulture = _culture;
            // Set before the ResourceManager and InitializeComponent so localized strings and
            // resources follow the requested culture.
            Thread.CurrentThread.CurrentUICulture = _culture;
            // リソース設定
            _resource = new ResourceManager(GetType());
            InitializeComponent();

            CancelButton = button_Cancel;
            // コンボボックス初期化
            _alldata = new DataTable();
            _alldata.Columns.Add("type");
            // The empty entry lets a slot be cleared.
            _alldata.Rows.Add("");
            _alldata.Rows.Add(UnitType.RD77MS2.ToString());
            _alldata.Rows.Add(UnitType.RD77MS4.ToString());
            _alldata.Rows.Add(UnitType.RD77MS8.ToString());
            _alldata.Rows.Add(UnitType.RD77MS16.ToString());
            _alldata.Rows.Add(_resource.GetString("OtherPLC"));
            _bind = new BindingSource();
            _bind.DataSource = new DataView(_alldata);
            // The column binds to the unfiltered table so every stored value stays a valid item;
            // only the cell being edited switches to _bind.
            dgUnitType.DataSource = _alldata;
            dgUnitType.ValueMember = "type";
            // データグリッドビュー初期化
            datagrid.Rows.Add("CPU", "");
            for (int i = 0; i < _slot_max; i++)
            {
                datagrid.Rows.Add(i.ToString(), "");
            }
            _host = new DataGridViewTextBoxCell();
            _host.Value = _type + _resource.GetString("HostPLC");
            // Replaces the combo cell in row 0 with a plain text cell, so the host row cannot be
            // chosen from the list.
            datagrid[dgUnitType.Index, 0] = _host;
            LockCellReadOnly(_host);
            // ファイル読み込み
            try
            {
                // Any failure while reading, such as a file with fewer lines than rows, is caught
                // so the dialog still opens.
                LoadFile(_def_path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ボタン[OK]のクリックハンドラ
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // If saving throws, the catch leaves the dialog open with no result set.
            try
            {
                SaveFile(_def_path);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ボタン[キャンセル]のクリックハンドラ
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ボタン[規定値]のクリックハンドラ
        /// </summary>
        private void button_default_Click(object sender, EventArgs e)
        {
            datagrid_clear();
        }

        /// <summary>
        /// データグリッドのマウスクリックイベントハンドラ
        /// </summary>
        private void datagrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Starts editing on a single click instead of waiting for a second click.
            datagrid.BeginEdit(true);
        }

        /// <summary>
        /// データグリッドの値変更開始イベントハンドラ
        /// </summary>
        private void datagrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Read-only cells, including _host, keep their unfiltered source.
            if (e.ColumnIndex == dgUnitType.Index && !datagrid.CurrentCell.ReadOnly)
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)datagrid[e.ColumnIndex, e.RowIndex];
                cell.DataSource = _bind;
                int row = datagrid.CurrentCellAddress.Y;
                string filter;
                // Rows above the last CPU row, and row 0, may only hold CPUs. For example, with
                // CPUs in rows 0 and 1, findFinalCPU returns 1: row 0 is limited to CPUs, while
                // row 1 also offers blank and, if allowed, RD77MS.
                if (row < findFinalCPU() || row == 0)
                {
                    // CPUに対して
                    filter = "type LIKE '*CPU*'";
                }
                else
                {
                    // iQ-R Unitに対して
                    filter = "type = ''";
                    // Conditions are appended to the blank entry, so clearing a slot is always
                    // offered.
                    if (IsCPUMountable(row))
                    {
                        filter += "OR type LIKE '*CPU*'";
                    }
                    if (IsUnitMountable(row))
                    {
                        filter += "OR type LIKE 'RD77MS*'";
                    }
                }
                _bind.Filter = filter;
            }
        }

        /// <summary>
        /// データグリッドの値変更後のイベントハンドラ
        /// </summary>
        private void datagrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgUnitType.Index)
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)datagrid[e.ColumnIndex, e.RowIndex];
                // Switches back to the full table before the filter is removed, so the chosen
                // value stays valid in the cell's source.
                cell.DataSource = _alldata;
                _bind.RemoveFilter();
                // A CPU added or removed changes where the CPU block ends, so slot labels are
                // recomputed.
                fixgrid();
            }
        }

        private void datagrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!datagrid.IsCurrentCellDirty)
            {
                return;
            }
            if (datagrid.CurrentCellAddress.X != dgUnitType.Index)
            {
                return;
            }
            // Commits a combo choice as soon as it is picked, which raises CellEndEdit and runs
            // fixgrid.
            datagrid.EndEdit();
        }

        private void button_MoveUp_Click(object sender, EventArgs e)
        {
            int row = datagrid.CurrentCellAddress.Y;
            if (row == 0)
            {
                return;
            }
            // Only the type column moves; the current cell follows only when swapLine accepted the
            // move.
            if (swapLine(row, row - 1))
            {
                datagrid.CurrentCell = datagrid[datagrid.CurrentCellAddress.X, row - 1];
            }
        }

        private void button_MoveDown_Click(object sender, EventArgs e)
        {
            int row = datagrid.CurrentCellAddress.Y;
            if (row == datagrid.RowCount - 1)
            {
                return;
            }
            if (swapLine(row, row + 1))
            {
                datagrid.CurrentCell = datagrid[datagrid.CurrentCellAddress.X, row + 1];
            }
        }

        /// <summary>
        /// 本体PLCを0行目に移動し、それ以外の行を初期化する。
        /// 本体PLCが見つからない場合はスルー。
        /// </summary>
        private void datagrid_clear()
        {
            for (int i = 0; i <= _cpuslot_max; i++)
            {
                // Puts _host back in row 0 first, so the loop below clears every other row without
                // touching it.
                if (datagrid[dgUnitType.Index, i] == _host)
                {
                    swapLine(0, i);
                }
            }
            for (int i = 1; i < datagrid.RowCount; i++)
            {
                // Row i is labelled i - 1; for example, row 1 becomes slot "0".
                datagrid[dgSlot.Index, i].Value = (i - 1).ToString();
                datagrid[dgUnitType.Index, i].Value = "";
                UnlockCellReadOnly(datagrid[dgUnitType.Index, i]);
            }
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        private void LoadFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            // Stays -1 unless some line carries the token "HostPLC".
            int host_line = -1;
            string[,] line = new string[datagrid.ColumnCount, datagrid.RowCount];
            // Reads one line per grid row in the same UTF-16 encoding SaveFile writes.
            using (StreamReader sr = new StreamReader(path, Encoding.Unicode))
            {
                for (int i = 0; i < datagrid.RowCount; i++)
                {
                    string[] parts = sr.ReadLine().Split(',');
                    line[dgSlot.Index, i] = parts[dgSlot.Index];
                    // Stored tokens are turned back into localized display text.
                    if (parts[dgUnitType.Index].Equals("HostPLC"))
                    {
                        host_line = i;
                        line[dgUnitType.Index, i] = _type + _resource.GetString("HostPLC");
                    }
                    else if (parts[dgUnitType.Index].Equals("OtherPLC"))
                    {
                        line[dgUnitType.Index, i] = _resource.GetString("OtherPLC");
                    }
                    else
                    {
                        line[dgUnitType.Index, i] = parts[dgUnitType.Index];
                    }
                }
                // A file without a host line is ignored and the grid keeps its current contents.
                if (host_line < 0)
                {
                    return;
                }
            }
            datagrid_clear();
            fixgrid();
            // Row 0 still holds _host, so the file's host entry is written into row 0 and row 0's
            // entry goes to host_line; swapLine then moves _host to host_line. If host_line is 0,
            // both rows are the same and swapLine returns at once.
            for (int i = 0; i < datagrid.RowCount; i++)
            {
                if (i == 0)
                {
                    datagrid[dgSlot.Index, 0].Value = line[dgSlot.Index, host_line];
                    datagrid[dgUnitType.Index, 0].Value = line[dgUnitType.Index, host_line];
                    continue;
                }
                if (i == host_line)
                {
                    datagrid[dgSlot.Index, host_line].Value = line[dgSlot.Index, 0];
                    datagrid[dgUnitType.Index, host_line].Value = line[dgUnitType.Index, 0];
                    continue;
                }
                datagrid[dgSlot.Index, i].Value = line[dgSlot.Index, i];
                datagrid[dgUnitType.Index, i].Value = line[dgUnitType.Index, i];
            }
            swapLine(0, host_line);
            fixgrid();
        }

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        private void SaveFile(string path)
        {
            // The pointer file in the same folder records which layout file was saved; an empty
            // path is recorded as "none".
            Directory.CreateDirectory(_evnorix_path);
            using (StreamWriter sw = new StreamWriter(_esf_path, false, Encoding.Unicode))
            {
                if (string.IsNullOrEmpty(path))
                {
                    sw.Write(_none);
                }
                else
                {
                    sw.Write(path);
                }
            }
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.Unicode))
            {
                StringBuilder line = new StringBuilder();
                for (int i = 0; i < datagrid.RowCount; i++)
                {
                    // Each row is written as "slot,type". _host becomes "HostPLC", any other CPU
                    // becomes "OtherPLC", and other values are stored as shown, so LoadFile can
                    // re-localize the tokens.
                    line.AppendFormat("{0},{1}\n",
                        datagrid[dgSlot.Index, i].Value,
                        datagrid[dgUnitType.Index, i] != _host
                            ? (IsCPU((string)datagrid[dgUnitType.Index, i].Value)
                                ? "OtherPLC"
                                : datagrid[dgUnitType.Index, i].Value)
                            : "HostPLC");
                }
                sw.Write(line);
            }
        }

        /// <summary>
        /// 文字列typeがCPU型名かどうか返す
        /// </summary>
        bool IsCPU(string type)
        {
            // Matches an R followed anywhere later by CPU. A null value counts as not a CPU.
            return Regex.Match(type ?? "", @"R.*CPU").Success;
        }

        /// <summary>
        /// 文字列typeがユニット型名かどうか返す
        /// </summary>
        bool IsUnit(string type)
        {
            // True when the value contains RD77MS followed by at least one digit.
            return Regex.Match(type ?? "", @"RD77MS\d+").Success;
        }

        /// <summary>
        /// 指定位置にCPUをマウントできるかを返す
        /// </summary>
        bool IsCPUMountable(int row)
        {
            // Index 4 and beyond is outside the rows findFinalCPU scans.
            if (row >= 4)
            {
                return false;
            }
            for (int i = 0; i < row; i++)
            {
                // Column 1 is the type column, following the order the columns were added. Every
                // row above must already hold a non-unit entry, so CPUs can only be added directly
                // below existing ones.
                string type = (string)datagrid[1, i].Value;
                if (string.IsNullOrEmpty(type) || IsUnit(type))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定位置にユニットをマウントできるかを返す
        /// </summary>
        bool IsUnitMountable(int row)
        {
            if (row == 0)
            {
                return false;
            }
            // Rows above the last CPU belong to the CPU block.
            if (row < findFinalCPU())
            {
                return false;
            }
            // Only one RD77MS unit may exist in the whole grid, not counting the row being edited.
            for (int i = 0; i < datagrid.RowCount; i++)
            {
                if (i == row)
                {
                    continue;
                }
                if (IsUnit((string)datagrid[dgUnitType.Index, i].Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// a行目とb行目のType列を入れ替える
        /// </summary>
        bool swapLine(int a, int b)
        {
            if (a == b)
            {
                return true;
            }
            int i = dgUnitType.Index;
            // Two CPU rows may swap. When one of them is _host, the cell objects move instead of
            // values, so _host keeps its identity and read-only lock.
            if (IsCPU((string)datagrid[i, a].Value) && IsCPU((string)datagrid[i, b].Value))
            {
                // CPU行の入れ替え
                if (datagrid[i, a] == _host)
                {
                    // a行目は本体PLC
                    DataGridViewCell cell = datagrid[i, b];
                    // A placeholder detaches the other cell from row b before it is placed in row
                    // a, so no cell object sits in two rows at once.
                    datagrid[i, b] = new DataGridViewTextBoxCell();
                    datagrid[i, a] = cell;
                    datagrid[i, b] = _host;

                    UnlockCellReadOnly(datagrid[i, a]);
                    LockCellReadOnly(datagrid[i, b]);
                }
                else if (datagrid[i, b] == _host)
                {
                    // b行目は本体PLC
                    DataGridViewCell cell = datagrid[i, a];
                    datagrid[i, a] = new DataGridViewTextBoxCell();
                    datagrid[i, b] = cell;
                    datagrid[i, a] = _host;

                    UnlockCellReadOnly(datagrid[i, b]);
                    LockCellReadOnly(datagrid[i, a]);
                }
                else
                {
                    // どちらも本体PLCではないときは値をスワップする
                    object value = datagrid[i, a].Value;
                    // For two non-host CPUs only the values are exchanged, and each cell keeps its
                    // read-only state.
                    datagrid[i, a].Value = datagrid[i, b].Value;
                    datagrid[i, b].Value = value;
                }
            }
            else if (IsUnit((string)datagrid[i, a].Value) && !IsCPU((string)datagrid[i, b].Value))
            {
                // ユニット行の入れ替え
                object value = datagrid[i, a].Value;
                datagrid[i, a].Value = datagrid[i, b].Value;
                datagrid[i, b].Value = value;
            }
            else
            {
                // CPUとユニットが混在しているときは入れ替えは認めない
                return false;
            }
            return true;
        }

        /// <summary>
        /// グリッドのスロット番号を再設定
        /// </summary>
        private void fixgrid()
        {
            // Rows 0 to num are labelled CPU and later rows get i - 1. With num = 1, rows 0 and 1
            // show "CPU", row 2 shows "1" and row 3 shows "2". If no CPU is found, num is -1 and
            // row 0 shows "-1".
            int num = findFinalCPU();
            for (int i = 0; i <= num; i++)
            {
                datagrid[dgSlot.Index, i].Value = "CPU";
            }
            for (int i = num + 1; i < datagrid.RowCount; i++)
            {
                datagrid[dgSlot.Index, i].Value = (i - 1).ToString();
            }
        }

        /// <summary>
        /// セルを読み取り専用にロックする
        /// バックカラーはグレーにする
        /// </summary>
        private void LockCellReadOnly(DataGridViewCell cell)
        {
            cell.ReadOnly = true;
            cell.Style.BackColor = Color.LightGray;
        }

        /// <summary>
        /// セルの読み取り専用ロックを解除する
        /// バックカラーは白にする
        /// </summary>
        private void UnlockCellReadOnly(DataGridViewCell cell)
        {
            // Only cells that were locked are recoloured, so other cells keep their current back
            // colour.
            if (cell.ReadOnly)
            {
                cell.ReadOnly = false;
                cell.Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 最終行=CPUスロット群の終点の行を返す
        /// </summary>
        private int findFinalCPU()
        {
            int row = _cpuslot_max;
            // Scans upward from row 3 and returns the lowest row in that range that holds a CPU,
            // or -1 when none does.
            while (row >= 0 && !IsCPU((string)datagrid[1, row].Value))
            {
                row--;
            }
            return row;
        }
    }
}
