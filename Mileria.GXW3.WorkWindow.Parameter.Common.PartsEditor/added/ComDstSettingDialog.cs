// Missing from this assembly's files: the communication target dialog the simple CPU
// communication editor (SimpleCPUCommunicationController) opens on a row's target or host cell.
// It edits one target: the target kind (the window information's target list; none = no target),
// its IP address (in the editor's radix), the protocol, the target's and the host's port numbers.
// OK takes the values only when the address is a whole address and the port lies in one of the
// ranges given for that kind (CommTargetPortRange); the option is handed back as it came.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ComDstSettingDialog : Form
    {
        private readonly ST_PARAM_WNDINFO_SIMPLECPUCOMM m_stWndInfo;
        private readonly BaseNumber m_Radix;
        private readonly SimpleCPUCommunicateTarget m_Target = new SimpleCPUCommunicateTarget();
        private readonly ComboBox m_cmbTarget = new ComboBox();
        private readonly TextBox m_txtIPAddress = new TextBox();
        private readonly ComboBox m_cmbProtocol = new ComboBox();
        private readonly NumericUpDown m_numPortNo = new NumericUpDown();
        private readonly NumericUpDown m_numHostPortNo = new NumericUpDown();
        private readonly Label m_lblError = new Label();
        private readonly Button OK = new Button();
        private readonly Button Cancel = new Button();

        /// <summary>The port ranges of each target kind; a kind not listed takes any port.</summary>
        public Dictionary<uint, List<Tuple<uint, uint>>> CommTargetPortRange { get; set; } = new Dictionary<uint, List<Tuple<uint, uint>>>();

        /// <summary>The target as OK took it (the given one until then).</summary>
        public SimpleCPUCommunicateTarget GetCommTargetSetting
        {
            get { return m_Target; }
        }

        public ComDstSettingDialog(SimpleCPUCommunicateTarget orgTarget, BaseNumber radix, ST_PARAM_WNDINFO_SIMPLECPUCOMM stWndInfo, uint dwSimCPUType)
        {
            m_stWndInfo = stWndInfo;
            m_Radix = radix;
            m_Target.Initialize(orgTarget.UnitKind, orgTarget.IPAddressValue, orgTarget.ProtocolType, orgTarget.PortNo, orgTarget.HostPortNo, orgTarget.Option);

            string[] labels = { "CommunicationTarget", "IPAddress", "Protocol", "PortNo", "HostPortNo" };
            Control[] inputs = { m_cmbTarget, m_txtIPAddress, m_cmbProtocol, m_numPortNo, m_numHostPortNo };
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                inputs[i].Location = new Point(140, 12 + i * 30);
                inputs[i].Width = 200;
                Controls.Add(inputs[i]);
            }
            m_cmbTarget.DropDownStyle = m_cmbProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmbTarget.Items.Add(StringResource.Instance.GetString(SimpleCpuValue.SID_TARGET_NOT_CONNECT));
            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in stWndInfo.stCommTarget ?? new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET>())
            {
                m_cmbTarget.Items.Add(target.szTargetName);
            }
            m_cmbProtocol.Items.AddRange(new object[] { "TCP", "UDP" });
            m_numPortNo.Maximum = m_numHostPortNo.Maximum = ushort.MaxValue;

            int targetIndex = stWndInfo.stCommTarget == null ? -1 : stWndInfo.stCommTarget.FindIndex(t => t.dwTargetID == orgTarget.UnitKind);
            m_cmbTarget.SelectedIndex = targetIndex + 1;
            m_txtIPAddress.Text = new IPAddress(IPAddress.TypeNomal, orgTarget.IPAddressValue).ToString(radix);
            m_cmbProtocol.SelectedIndex = orgTarget.ProtocolType == SimCPUProtocolType.UDP ? 1 : 0;
            m_numPortNo.Value = Math.Min(orgTarget.PortNo, ushort.MaxValue);
            m_numHostPortNo.Value = Math.Min(orgTarget.HostPortNo, ushort.MaxValue);

            m_lblError.Location = new Point(12, 165);
            m_lblError.AutoSize = true;
            m_lblError.ForeColor = Color.Red;
            OK.Location = new Point(184, 195);
            Cancel.Location = new Point(265, 195);
            OK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_CANCEL);
            Cancel.DialogResult = DialogResult.Cancel;
            OK.Click += OK_Click;
            Controls.AddRange(new Control[] { m_lblError, OK, Cancel });

            Text = "CommunicationTargetSetting";
            ClientSize = new Size(352, 230);
            AcceptButton = OK;
            CancelButton = Cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Takes the values into GetCommTargetSetting when they hold; false (and the reason
        /// shown) when not.</summary>
        public bool ApplySetting()
        {
            uint dwUnitKind = 0 < m_cmbTarget.SelectedIndex ? m_stWndInfo.stCommTarget[m_cmbTarget.SelectedIndex - 1].dwTargetID : 0;
            IPAddress ipAddress = IPAddress.Parse(m_txtIPAddress.Text, m_Radix);
            if (0 != dwUnitKind && (null == ipAddress || !ipAddress.CheckOctetValue()))
            {
                m_lblError.Text = "IPAddress";
                return false;
            }
            uint dwPortNo = (uint)m_numPortNo.Value;
            List<Tuple<uint, uint>> ranges;
            if (0 != dwUnitKind && CommTargetPortRange != null && CommTargetPortRange.TryGetValue(dwUnitKind, out ranges)
                && !ranges.Exists(range => range.Item1 <= dwPortNo && dwPortNo <= range.Item2))
            {
                m_lblError.Text = "PortNo";
                return false;
            }
            m_Target.Initialize(dwUnitKind, 0 == dwUnitKind || null == ipAddress ? 0 : ipAddress.ToUInt32(),
                (uint)(1 == m_cmbProtocol.SelectedIndex ? SimCPUProtocolType.UDP : SimCPUProtocolType.TCP),
                dwPortNo, (uint)m_numHostPortNo.Value, m_Target.Option);
            return true;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (ApplySetting())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
