// Missing from this assembly's files: the boot file setting's data type chooser, opened by
// BootFileSettingDialog (cell button or double-click on the data type column) on one row of the
// list it edits. It lists the item info's kinds; an expansion unit or protocol data pointer kind
// takes a unit ("IO number:unit name", the form the grid shows), a kind with a fixed data name
// takes that name. OK writes the row; Cancel leaves it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class AddClassDialog : Form
    {
        private readonly List<ST_PARAM_BOOTFILE_SETTING> m_BootFileList;
        private readonly BootFileSettingItemInfo m_ItemInfo;
        private readonly int m_iIndex;
        private ListBox KindList;
        private ComboBox UnitCombo;
        private Button OK;
        private Button Cancel;

        public AddClassDialog(ref List<ST_PARAM_BOOTFILE_SETTING> bootFileList, BootFileSettingItemInfo itemInfo, int iIndex)
        {
            m_BootFileList = bootFileList;
            m_ItemInfo = itemInfo;
            m_iIndex = iIndex;
            InitializeComponent();

            foreach (string kindName in m_ItemInfo.KindNameList)
            {
                KindList.Items.Add(kindName);
            }
            int current = m_ItemInfo.ConvKindToTreeItem(m_BootFileList[m_iIndex].dwDataType);
            KindList.SelectedIndex = (current < KindList.Items.Count) ? current : -1;
        }

        private void InitializeComponent()
        {
            this.KindList = new ListBox();
            this.UnitCombo = new ComboBox();
            this.OK = new Button();
            this.Cancel = new Button();
            this.SuspendLayout();

            this.KindList.Location = new Point(12, 12);
            this.KindList.Size = new Size(260, 160);
            this.KindList.SelectedIndexChanged += new EventHandler(this.KindList_SelectedIndexChanged);
            this.KindList.DoubleClick += new EventHandler(this.OK_Click);

            this.UnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UnitCombo.Location = new Point(12, 180);
            this.UnitCombo.Size = new Size(260, 21);

            this.OK.Location = new Point(116, 212);
            this.OK.Size = new Size(75, 23);
            this.OK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_OK);
            this.OK.Click += new EventHandler(this.OK_Click);

            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(197, 212);
            this.Cancel.Size = new Size(75, 23);
            this.Cancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_CANCEL);

            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(284, 247);
            this.Controls.Add(this.KindList);
            this.Controls.Add(this.UnitCombo);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // The caption of the grid's data type column.
            this.Text = StringResource.Instance.GetString(GXW3StringID.eDSID_Start + 70002);
            this.ResumeLayout(false);
        }

        /// <summary>The kind of the selected list row (0xFF: none).</summary>
        private uint SelectedKind
        {
            get { return (KindList.SelectedIndex < 0) ? 0xFFu : m_ItemInfo.ConvTreeItemToKind((uint)KindList.SelectedIndex); }
        }

        private void KindList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitCombo.Items.Clear();
            List<KeyValuePair<uint, string>> units = null;
            if ((uint)KindIndex.ExUnitParameter == SelectedKind)
            {
                units = m_ItemInfo.GetExUnitList();
            }
            else if ((uint)KindIndex.ProtocolParameter == SelectedKind)
            {
                units = m_ItemInfo.GetProtocolUnitList();
            }

            UnitCombo.Enabled = (units != null);
            if (units == null)
            {
                return;
            }
            foreach (KeyValuePair<uint, string> unit in units)
            {
                UnitCombo.Items.Add(unit.Key.ToString("X4") + ":" + unit.Value);
            }
            // The row's own unit stays selected when its kind is shown again.
            int current = UnitCombo.Items.IndexOf(m_BootFileList[m_iIndex].szFileName);
            UnitCombo.SelectedIndex = (0 <= current) ? current : ((0 < UnitCombo.Items.Count) ? 0 : -1);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            uint kind = SelectedKind;
            // A unit kind needs a unit: without one nothing is chosen yet.
            if (0xFF == kind || (UnitCombo.Enabled && null == UnitCombo.SelectedItem))
            {
                return;
            }

            ST_PARAM_BOOTFILE_SETTING row = m_BootFileList[m_iIndex];
            if (UnitCombo.Enabled)
            {
                row.szFileName = (string)UnitCombo.SelectedItem;
            }
            else if (Enum.IsDefined(typeof(enuBOOTFILE_DATA_TYPE), kind))
            {
                // A fixed kind is stored under its data name.
                row.szFileName = m_ItemInfo.DataNameList[KindList.SelectedIndex];
            }
            else if (row.dwDataType != kind)
            {
                // A new kind starts with no file name.
                row.szFileName = string.Empty;
            }
            row.dwDataType = kind;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
