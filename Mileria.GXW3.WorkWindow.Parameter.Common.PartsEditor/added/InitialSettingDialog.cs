// Missing from this assembly's files: the initial setting dialog the initial setting editor
// (InitialSettingItemContorller) opens on its working copy of the settings and prints from: one
// entry per station, each a list of procedures (execute flag, operating condition on a device,
// execution condition, the device written and the data written). The dialog edits the procedures
// of the station chosen from the stations the editor found; OK keeps the edits in the list it was
// given, Cancel leaves the list as it was. The print rows are three header rows (the grid's
// merged headings) and one row per procedure: number, station, the eight procedure values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InitialSettingDialog : Form
    {
        private static readonly string[] s_ProcedureColumns =
        {
            "Execute", "ActionCondition", "ConditionDevice", "ConditionDeviceNo",
            "ExecuteCondition", "WriteDevice", "WriteDeviceNo", "WriteData",
        };

        private readonly ComboBox StationCombo = new ComboBox();
        private readonly DataGridView ProcedureGrid = new DataGridView();
        private readonly Button OK = new Button();
        private readonly Button Cancel = new Button();
        private List<ST_PARAM_INITIALSETTING> m_Settings;
        private ST_PARAM_INITIALSETTING m_Current;

        public InitialSettingDialog()
        {
            StationCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            StationCombo.Location = new Point(12, 12);
            StationCombo.Size = new Size(160, 21);
            StationCombo.SelectedIndexChanged += (s, e) => ShowStation((uint)StationCombo.SelectedItem);

            ProcedureGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProcedureGrid.Location = new Point(12, 40);
            ProcedureGrid.Size = new Size(676, 300);
            ProcedureGrid.AllowUserToAddRows = true;
            foreach (string column in s_ProcedureColumns)
            {
                ProcedureGrid.Columns.Add(column, column);
            }

            OK.Anchor = Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OK.Location = new Point(522, 350);
            Cancel.Location = new Point(613, 350);
            OK.Size = Cancel.Size = new Size(75, 23);
            OK.Text = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            Cancel.DialogResult = DialogResult.Cancel;
            OK.Click += (s, e) =>
            {
                if (KeepStation())
                {
                    DialogResult = DialogResult.OK;
                }
            };

            ClientSize = new Size(700, 385);
            Controls.AddRange(new Control[] { StationCombo, ProcedureGrid, OK, Cancel });
            AcceptButton = OK;
            CancelButton = Cancel;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Edits the procedures of the given stations in the list; OK keeps them there.</summary>
        public DialogResult ShowInitialSettingDialog(ref List<ST_PARAM_INITIALSETTING> settings, ulong llElementID, uint dwIOLAddress, Control parentControl, List<uint> stationNoList)
        {
            m_Settings = settings;
            StationCombo.Items.Clear();
            foreach (uint stationNo in stationNoList)
            {
                StationCombo.Items.Add(stationNo);
            }
            if (0 < StationCombo.Items.Count)
            {
                StationCombo.SelectedIndex = 0;
            }
            return ShowDialog(parentControl == null ? null : parentControl.FindForm());
        }

        /// <summary>The print rows of the settings; false when there is no procedure to print.</summary>
        public bool GetInitialSettingDataForPrint(List<ST_PARAM_INITIALSETTING> settings, List<List<string>> rows)
        {
            for (int header = 0; header < 3; header++)
            {
                List<string> row = new List<string> { "No", "Station" };
                row.AddRange(s_ProcedureColumns);
                rows.Add(row);
            }
            int number = 0;
            foreach (ST_PARAM_INITIALSETTING setting in settings)
            {
                foreach (ST_PARAM_PROCEDURE procedure in setting.stProcedureList)
                {
                    List<string> row = new List<string> { (++number).ToString(CultureInfo.InvariantCulture), setting.dwStationNo.ToString(CultureInfo.InvariantCulture) };
                    foreach (uint value in Values(procedure))
                    {
                        row.Add(value.ToString(CultureInfo.InvariantCulture));
                    }
                    rows.Add(row);
                }
            }
            return 0 < number;
        }

        private static uint[] Values(ST_PARAM_PROCEDURE p)
        {
            return new[] { p.wExecuteFlag, p.wActionCondition, p.wConditionDevice, p.dwConditionDeviceNo, p.wExecuteCondion, p.wWriteDevice, p.dwWriteDeviceNo, p.dwWriteData };
        }

        /// <summary>Shows the procedures of a station, keeping the ones shown before; a station without an entry gets one.</summary>
        private void ShowStation(uint stationNo)
        {
            if (!KeepStation())
            {
                return;
            }
            m_Current = m_Settings.Find(s => s.dwStationNo == stationNo);
            if (m_Current == null)
            {
                m_Current = new ST_PARAM_INITIALSETTING { dwStationNo = stationNo };
                m_Settings.Add(m_Current);
            }
            ProcedureGrid.Rows.Clear();
            foreach (ST_PARAM_PROCEDURE procedure in m_Current.stProcedureList)
            {
                ProcedureGrid.Rows.Add(Array.ConvertAll(Values(procedure), v => (object)v.ToString(CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>Writes the grid back to the station shown; false (with a message) when a value is no number.</summary>
        private bool KeepStation()
        {
            if (m_Current == null)
            {
                return true;
            }
            List<ST_PARAM_PROCEDURE> procedures = new List<ST_PARAM_PROCEDURE>();
            foreach (DataGridViewRow row in ProcedureGrid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                uint[] values = new uint[s_ProcedureColumns.Length];
                for (int col = 0; col < values.Length; col++)
                {
                    string text = Convert.ToString(row.Cells[col].Value, CultureInfo.InvariantCulture);
                    if (!uint.TryParse(string.IsNullOrEmpty(text) ? "0" : text, NumberStyles.Integer, CultureInfo.InvariantCulture, out values[col]))
                    {
                        ProcedureGrid.CurrentCell = row.Cells[col];
                        MessageBox.Show(this, s_ProcedureColumns[col], Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                procedures.Add(new ST_PARAM_PROCEDURE
                {
                    wExecuteFlag = values[0], wActionCondition = values[1], wConditionDevice = values[2], dwConditionDeviceNo = values[3],
                    wExecuteCondion = values[4], wWriteDevice = values[5], dwWriteDeviceNo = values[6], dwWriteData = values[7],
                });
            }
            m_Current.stProcedureList = procedures;
            return true;
        }
    }
}
