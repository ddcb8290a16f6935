// Written for the simple-CPU serial communication dialog (302): the partner setting dialog its
// target cells open (double-click or cell button). The partner kind comes from the window's
// partner list; channel, area code and the two options are numbers checked against the ranges
// DataItemInfo checks pasted targets with.
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Modal editor for one partner setting that works on a private copy. The caller's
    /// CommTargetSetting is only read, and the result is read back through GetCommTargetSetting
    /// after the dialog closes.
    /// </summary>
    internal class ComDstSettingDialog : Form
    {
        private readonly ST_WNDINFO m_wndInfo;
        /// <summary>
        /// Filled from orgTarget in the constructor and overwritten only by OnOk once the input
        /// passes its check. Cancel, or a rejected OK, leaves it equal to the original.
        /// </summary>
        private readonly CommTargetSetting m_setting = new CommTargetSetting();
        private readonly ComboBox m_unitKind = new ComboBox();
        private readonly ComboBox m_channel = new ComboBox();
        private readonly NumericUpDown m_areaCode = new NumericUpDown();
        private readonly NumericUpDown m_option1 = new NumericUpDown();
        private readonly NumericUpDown m_option2 = new NumericUpDown();

        public ComDstSettingDialog(CommTargetSetting orgTarget, ST_WNDINFO wndInfo)
        {
            m_wndInfo = wndInfo;
            m_setting.Initialize(orgTarget);

            Text = StringRes.GetString(GXW3StringID.ID_ITEM_TGTUNIT);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 210);

            m_unitKind.DropDownStyle = ComboBoxStyle.DropDownList;
            m_unitKind.Items.Add(StringRes.GetString(GXW3StringID.IDD_SPECIALSETTING_TARGET_NONE));
            // Combo item 0 is the "none" text, and partner i of CommTarget becomes item i + 1.
            // OnOk relies on this order to map an index back to a partner. A kind not found in the
            // list, such as None or Host, leaves the selection at 0. With the list Setup builds,
            // ModbusRtu (2) matches at i = 1, so item 2 is selected.
            int selected = 0;
            for (int i = 0; i < wndInfo.CommTarget.Count; i++)
            {
                m_unitKind.Items.Add(wndInfo.CommTarget[i].TargetName);
                if (wndInfo.CommTarget[i].TargetUnitKind == orgTarget.UnitKind)
                {
                    selected = i + 1;
                }
            }
            m_unitKind.SelectedIndex = selected;

            m_channel.DropDownStyle = ComboBoxStyle.DropDownList;
            m_channel.Items.AddRange(new object[] { "CH" + SimpleCPUExt.PORT1, "CH" + SimpleCPUExt.PORT2 });
            // Any channel other than PORT2, including 0 for "no partner", shows as the first item.
            // OnOk stores the selected index + 1.
            m_channel.SelectedIndex = (orgTarget.ChannelNo == SimpleCPUExt.PORT2) ? 1 : 0;

            // All partner kinds start with the wider station-number range. The narrower Modbus
            // range is only enforced when OK is pressed.
            SetRange(m_areaCode, MinMaxValue.AreaCodeForSolnodexAnS, orgTarget.AreaCode);
            SetRange(m_option1, MinMaxValue.Option1, orgTarget.Option1);
            SetRange(m_option2, MinMaxValue.Option2, orgTarget.Option2);

            AddRow(0, "Partner", m_unitKind);
            AddRow(1, "Channel", m_channel);
            AddRow(2, "Area code", m_areaCode);
            AddRow(3, "Option 1", m_option1);
            AddRow(4, "Option 2", m_option2);

            // Because this button has DialogResult.OK, the form closes after Click has run. OnOk
            // stops the close by setting DialogResult back to None.
            Button ok = new Button { Text = StringRes.GetString(GXW3StringID.ID_BTN_OK), DialogResult = DialogResult.OK, Location = new Point(140, 175) };
            Button cancel = new Button { Text = StringRes.GetString(GXW3StringID.ID_BTN_CANCEL), DialogResult = DialogResult.Cancel, Location = new Point(230, 175) };
            ok.Click += OnOk;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The partner as chosen (the original one until OK).</summary>
        public CommTargetSetting GetCommTargetSetting
        {
            get { return m_setting; }
        }

        /// <summary>
        /// Minimum and Maximum are set before Value, and the value is clamped, because
        /// NumericUpDown throws when Value lies outside its range. For example, a stored Option1 of
        /// 70000 shows as 65535.
        /// </summary>
        private static void SetRange(NumericUpDown box, ValueRange<uint> range, uint value)
        {
            box.Minimum = range.Min;
            box.Maximum = range.Max;
            box.Value = Math.Min(Math.Max(value, range.Min), range.Max);
        }

        /// <summary>
        /// Rows are 31 pixels apart, and each label sits 3 pixels lower than its input so the texts
        /// line up. Row 4 ends near y = 136, above the buttons at y = 175.
        /// </summary>
        private void AddRow(int row, string caption, Control input)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, 15 + row * 31), AutoSize = true });
            input.Location = new Point(120, 12 + row * 31);
            input.Width = 185;
            Controls.Add(input);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Index 0 means no partner. Any other index is shifted down by one to reach the
            // CommTarget entry added in the constructor.
            uint unitKind = (0 == m_unitKind.SelectedIndex) ? TargetUnitKind.None
                : m_wndInfo.CommTarget[m_unitKind.SelectedIndex - 1].TargetUnitKind;
            // Without a partner, the channel and both options are stored as 0, but the area code
            // is kept as typed.
            uint channel = (TargetUnitKind.None == unitKind) ? 0 : (uint)(m_channel.SelectedIndex + 1);
            uint areaCode = (uint)m_areaCode.Value;
            uint option1 = (TargetUnitKind.None == unitKind) ? 0 : (uint)m_option1.Value;
            uint option2 = (TargetUnitKind.None == unitKind) ? 0 : (uint)m_option2.Value;

            // The spin box can hold values up to the station-number maximum, so a Modbus address
            // above 247 is caught here. Setting DialogResult to None keeps the dialog open, and
            // m_setting stays unchanged.
            if (TargetUnitKind.IsModbus(unitKind) && !MinMaxValue.AreaCodeForModbus.Valid(areaCode))
            {
                MessageBox.Show(this, StringRes.GetString(GXW3StringID.SID_CPU_RANGE_OVER_VAL),
                                StringRes.GetString(GXW3StringID.SID_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return;
            }
            // Reached only when the input passed the check, so only an accepted OK changes the
            // result.
            m_setting.Initialize(channel, areaCode, unitKind, option1, option2);
        }
    }
}
