// The connection setting dialog that Program.Main opens: on connect it lists the CPUs of the
// simulator's systems (ConvertSysInfo), marks the systems whose units match the own unit
// configuration (--config: "base,power1,power2,slot0,slot1,..." where a slot is "[*]code[-CPUn]"
// and '*' marks the own CPU), and on OK attaches the project to the chosen CPU and gives its
// system and CPU numbers; on disconnect it removes the project name from that CPU.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using EVNORIX3ConnectionSetting.Properties;
using EVNORIX3SystemConfig;
using Sim3Host;

namespace EVNORIX3ConnectionSetting
{
    public class EVNORIX3ConnectionSettingDlg : Form
    {
        private readonly int _ownPlcSlot;
        private readonly string _unitConfig;
        private readonly CultureInfo _culture;
        private readonly string _project;
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();
        private List<SystemData> _systems = new List<SystemData>();

        /// <summary>Chosen system number (also the one given on disconnect).</summary>
        public uint SysNo { get; private set; }

        /// <summary>Chosen CPU number (also the one given on disconnect).</summary>
        public uint CpuNo { get; private set; }

        /// <param name="parentHandle">Window of the calling program, 0 for none.</param>
        public EVNORIX3ConnectionSettingDlg(int ownPlcSlot, string unitConfigFilePath, CultureInfo culture, string gxssProject, int parentHandle)
        {
            _ownPlcSlot = ownPlcSlot;
            _unitConfig = File.Exists(unitConfigFilePath) ? File.ReadAllLines(unitConfigFilePath)[0] : unitConfigFilePath;
            _culture = culture;
            _project = gxssProject;
            Resources.Culture = culture;
            Text = Resources.DialogTitle;
            ClientSize = new Size(760, 300);
            StartPosition = FormStartPosition.CenterScreen;
            _grid.SetBounds(8, 8, 744, 248);
            _grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _grid.AllowUserToAddRows = false;
            _grid.ReadOnly = true;
            _grid.MultiSelect = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string name in Enum.GetNames(typeof(ColNum)))
            {
                _grid.Columns.Add(name, name);
            }
            _ok.Text = "OK";
            _ok.SetBounds(596, 266, 75, 25);
            _ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _ok.Click += ok_Click;
            _cancel.Text = "Cancel";
            _cancel.SetBounds(677, 266, 75, 25);
            _cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancel.DialogResult = DialogResult.Cancel;
            CancelButton = _cancel;
            AcceptButton = _ok;
            Controls.AddRange(new Control[] { _grid, _ok, _cancel });
        }

        /// <summary>For disconnect: the CPU whose project is to be removed.</summary>
        public EVNORIX3ConnectionSettingDlg(int sysNo, int cpuNo)
        {
            SysNo = (uint)sysNo;
            CpuNo = (uint)cpuNo;
        }

        /// <summary>Reads the simulator's systems into the grid; false (after telling why) when there is none.</summary>
        public bool initialize()
        {
            try
            {
                _systems = new ConvertSysInfo(_culture).getSysInfoList();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.FailedReadSystemInfo, Resources.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (_systems.Count == 0)
            {
                MessageBox.Show(Resources.NotExistSimulatorMessage, Resources.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string[] own = _unitConfig.Split(',');
            int select = -1;
            foreach (SystemData sys in _systems)
            {
                sys.SysMatchFlg = Matches(sys, own);
                for (byte phs = 0; sys.SystemInfo[phs] != null; phs++)
                {
                    EVNORIX3UnitInfo unit = sys.SystemInfo[phs];
                    string message;
                    if (!sys.SysMatchFlg)
                    {
                        message = Resources.NotMatchSystem;
                    }
                    else if (unit.CPU == 0)
                    {
                        message = unit.Code == 0 ? Resources.BlunkSlot : Resources.OccupiedSlot;
                    }
                    else if (SimulatorHost.GetCpu(sys.SystemNo, unit.CPU) != null && SimulatorHost.GetCpu(sys.SystemNo, unit.CPU).ProjectName.Length != 0)
                    {
                        message = Resources.ConnectedCPU;
                    }
                    else
                    {
                        message = phs == _ownPlcSlot ? Resources.OwnCPU : "";
                    }
                    int row = _grid.Rows.Add(string.Format("SYS{0}:{1}", sys.SystemNo, unit.Name), message, sys.SystemNo,
                                             sys.SysMatchFlg, unit.Code.ToString("X4"), unit.ExCode.ToString("X4"), unit.Series, phs, unit.CPU);
                    if (select < 0 && sys.SysMatchFlg && phs == _ownPlcSlot && unit.CPU != 0)
                    {
                        select = row;
                    }
                }
            }
            if (select >= 0)
            {
                // Selected once shown: a grid not yet shown drops its current cell.
                Shown += delegate { _grid.CurrentCell = _grid[0, select]; };
            }
            return true;
        }

        /// <summary>A system matches when its first base holds the own configuration's base and slot units.</summary>
        private static bool Matches(SystemData sys, string[] own)
        {
            if (sys.IsBaseLess || own.Length < (int)InfoType.SlotInfo)
            {
                return false;
            }
            EVNORIX3BaseInfo b = sys.SystemInfoBaseType.get_Base(0);
            if (b.BaseUnit == null || own[(int)InfoType.BaseInfo].Length < 2
                || Convert.ToUInt16(own[(int)InfoType.BaseInfo].Substring(1), 16) != b.BaseUnit.Code)
            {
                return false;
            }
            for (int slot = 0; (int)InfoType.SlotInfo + slot < own.Length || b[(byte)slot] != null; slot++)
            {
                string entry = (int)InfoType.SlotInfo + slot < own.Length ? own[(int)InfoType.SlotInfo + slot].TrimStart('*') : "";
                int dash = entry.IndexOf('-');
                ushort code = entry.Length == 0 ? (ushort)0 : Convert.ToUInt16(dash < 0 ? entry : entry.Substring(0, dash), 16);
                ushort simCode = b[(byte)slot] == null ? (ushort)0 : b[(byte)slot].Code;
                if (code != simCode)
                {
                    return false;
                }
            }
            return true;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = _grid.CurrentRow;
            if (row == null || !(bool)row.Cells[(int)ColNum.IsSystemMatch].Value)
            {
                MessageBox.Show(Resources.NotMatchSystemInfoMessage, Resources.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SimCpu cpu = SimulatorHost.GetCpu(Convert.ToInt32(row.Cells[(int)ColNum.SystemNo].Value), Convert.ToInt32(row.Cells[(int)ColNum.CpuNo].Value));
            if (cpu == null)
            {
                MessageBox.Show(Resources.TerminatedSimulatorMessage, Resources.DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cpu.ProjectName = _project;
            SimulatorHost.Save();
            SysNo = Convert.ToUInt32(row.Cells[(int)ColNum.SystemNo].Value);
            CpuNo = Convert.ToUInt32(row.Cells[(int)ColNum.CpuNo].Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Removes the project name from the CPU; false when the simulator has no such CPU.</summary>
        public bool deleteProjectName()
        {
            SimCpu cpu = SimulatorHost.GetCpu((int)SysNo, (int)CpuNo);
            if (cpu == null)
            {
                return false;
            }
            cpu.ProjectName = "";
            SimulatorHost.Save();
            return true;
        }
    }
}
