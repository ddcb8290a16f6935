// The condition data edit dialog that the condition data editor (ConditionDataEditorFXV) opens for one
// row, which the first commit does not hold; written from the editor's calls. Its item table pairs each
// target (1 D, 2 MDh, 3 MDd, 4 MDb, 5 SM) with the operation codes the editor reads and writes (1 to 8
// for targets 1 to 4, 16 to 224 for target 5); the texts are this tool's string IDs (operator labels by
// operation, identifier labels by target and SM operation, guidance by operation, monitor and control
// signals), and the values each operation carries are the ones the editor packs (Param1 to Param4).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using StringID = Mileria.GXW3.WorkWindow.Parameter.ConditionDataEditorFXV.StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class ConditionDataEditDialogFXV : Form
    {
        /// <summary>Operations 7 and 8 (OIndex 6 and 7) choose Param1 from the signal lists.</summary>
        private const int OIndexMonitor = 6;
        private const int OIndexControl = 7;

        /// <summary>
        /// Built once by the static constructor and shared by every dialog: 32 rows for targets 1
        /// to 4 with operations 1 to 8, then 14 rows for target 5 with operations 16, 32, … 224.
        /// The instance constructor groups rows in this order, so the order decides how the combo
        /// boxes list them.
        /// </summary>
        public static ItemInfomation[] itemInfoTbl;
        /// <summary>
        /// SigId is the 1-based position in the list, so the entry with SigId n sits at index n -
        /// 1.
        /// </summary>
        public static MoniCtrlComboItem[] comboMonitorItems;
        public static MoniCtrlComboItem[] comboControlItems;

        public string TopXY { get; set; }
        public string UnitName { get; set; }
        public ConditionParam Condition { get; set; }
        public int ChannelAxis { get; set; }
        public int ActivateAxis { get; set; }

        private readonly ComboBox opeCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly ComboBox itemCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly ComboBox signalCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        /// <summary>
        /// Indexes 0 to 3 stand for Param1 to Param4 throughout the dialog.
        /// </summary>
        private readonly Label[] paramLabels = new Label[4];
        private readonly TextBox[] paramBoxes = new TextBox[4];
        private readonly Label guidanceLabel = new Label { AutoSize = false, Width = 420, Height = 40 };
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        /// <summary>
        /// Holds one entry per distinct operator label, in the same order as opeCombo's items.
        /// After FillItems runs, the selected entry's Items list lines up index for index with
        /// itemCombo.
        /// </summary>
        private readonly List<OpeComboItem> opeItems = new List<OpeComboItem>();

        static ConditionDataEditDialogFXV()
        {
            StringResource sr = StringResource.Instance;
            List<ItemInfomation> items = new List<ItemInfomation>();
            for (ushort target = 1; target <= 4; target++)
            {
                for (ushort ope = 1; ope <= 8; ope++)
                {
                    items.Add(NewItem(sr, target, ope, target));
                }
            }
            // The identifier is 5 + ope / 16 - 1. For example, ope 16 gives 5, ope 32 gives 6 and
            // ope 224 gives 18. So SM rows use identifier labels 5 to 18, while targets 1 to 4 use
            // labels 1 to 4.
            for (ushort ope = 16; ope <= 224; ope += 16)
            {
                items.Add(NewItem(sr, 5, ope, 5 + ope / 16 - 1));
            }
            itemInfoTbl = items.ToArray();
            comboMonitorItems = Signals(sr, StringID.IDS_MONITOR_DATA1, StringID.IDS_MONITOR_DATA22);
            comboControlItems = Signals(sr, StringID.IDS_CONTROL_DATA1, StringID.IDS_CONTROL_DATA21);
        }

        /// <summary>How many of Param1 to Param4 the operation carries, as the editor packs them.</summary>
        private static int ParamCount(int ope)
        {
            // For example, operation 6 fills all four boxes, operation 112 fills three, and any
            // code not listed, such as 7 or 16, fills only Param1.
            switch (ope)
            {
                case 6: return 4;
                case 5: case 112: case 176: case 208: case 224: return 3;
                case 1: case 2: case 3: case 4: case 48: case 80: case 96: case 144: case 160: case 192: return 2;
                default: return 1;
            }
        }

        /// <summary>0 to 7 for operations 1 to 8, 8 for the SM operations, as the editor indexes rows.</summary>
        private static int OIndexOf(int ope)
        {
            // Operation 5 gives 4 and operation 16 gives 8. Every SM operation shares index 8, and
            // with it the same operator label and guidance text.
            return (1 <= ope && ope <= 8) ? ope - 1 : 8;
        }

        private static int IIndexOf(ItemInfomation item)
        {
            // For SM rows this is ope / 16 - 1, so 48 gives 2. Targets 2 and 4 give 1, and targets
            // 1 and 3 give 0. SignalsOf uses 0 to pick the monitor list and anything else to pick
            // the control list.
            switch (item.Target)
            {
                case 5: return item.OpeId / 16 - 1;
                case 2: case 4: return 1;
                default: return 0;
            }
        }

        private static ItemInfomation NewItem(StringResource sr, ushort target, ushort ope, int identifier)
        {
            int oIndex = OIndexOf(ope);
            int count = ParamCount(ope);
            Range range = new Range { Min = 0, Max = 0xFFFF };
            // Builds a format string with one placeholder per value. With count 3 it is the
            // identifier text followed by " {0}, {1}, {2}".
            string content = sr.GetString(StringID.IDS_LABELIDENTIFIER1 + (identifier - 1)) + " {0}";
            for (int i = 1; i < count; i++)
            {
                content += ", {" + i + "}";
            }
            // Labels and ranges for values past the count are null together. ShowItem hides a box
            // whose label is null, so every visible box has a range for OkButton_Click to check.
            // The operator label comes from IDS_LABELOPE1 + oIndex, so rows with the same oIndex
            // share one label.
            return new ItemInfomation(
                sr.GetString(StringID.IDS_LABELOPE1 + oIndex),
                sr.GetString(StringID.IDS_LABELIDENTIFIER1 + (identifier - 1)),
                sr.GetString(StringID.IDS_LABELA1),
                1 < count ? sr.GetString(StringID.IDS_LABELA2) : null,
                2 < count ? sr.GetString(StringID.IDS_LABELA3) : null,
                3 < count ? sr.GetString(StringID.IDS_LABELA4) : null,
                "", "", "",
                (int)ItemInfomation.Type.NUMERIC,
                range, 1 < count ? range : null, 2 < count ? range : null, 3 < count ? range : null,
                0, target, ope, content,
                sr.GetString(StringID.IDS_GUIDANCE1 + oIndex), "", "");
        }

        private static MoniCtrlComboItem[] Signals(StringResource sr, GXW3StringID first, GXW3StringID last)
        {
            List<MoniCtrlComboItem> list = new List<MoniCtrlComboItem>();
            // Takes every string ID from first to last inclusive, stepping the enum value by one.
            for (GXW3StringID id = first; id <= last; id++)
            {
                list.Add(new MoniCtrlComboItem { DispItem = sr.GetString(id), SigId = (ushort)(list.Count + 1), DispSetting = new List<bool>() });
            }
            return list.ToArray();
        }

        public ConditionDataEditDialogFXV()
        {
            StringResource sr = StringResource.Instance;
            this.Text = sr.GetString(StringID.IDS_CONDITIONDATAEDITDIALOGTITLE);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(460, 300);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = sr.GetString(StringID.IDS_COMBOLABEL1), AutoSize = true });
            panel.Controls.Add(opeCombo);
            panel.Controls.Add(new Label { Text = sr.GetString(StringID.IDS_COMBOLABEL2), AutoSize = true });
            panel.Controls.Add(itemCombo);
            panel.Controls.Add(signalCombo);
            for (int i = 0; i < 4; i++)
            {
                FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                paramLabels[i] = new Label { Width = 120 };
                paramBoxes[i] = new TextBox { Width = 120 };
                row.Controls.Add(paramLabels[i]);
                row.Controls.Add(paramBoxes[i]);
                panel.Controls.Add(row);
            }
            panel.Controls.Add(guidanceLabel);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            okButton.Text = sr.GetString(StringID.IDS_OKBUTTONLABEL);
            cancelButton.Text = sr.GetString(StringID.IDS_CANCELBUTTONLABEL);
            // Only Cancel carries a fixed DialogResult. OK sets the result in its click handler,
            // after the values pass validation.
            cancelButton.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            panel.Controls.Add(buttons);
            this.Controls.Add(panel);
            this.CancelButton = cancelButton;

            // Groups rows by operator label text. Each of operations 1 to 8 collects its four
            // target rows, and all 14 SM rows collect under the single label for index 8.
            foreach (ItemInfomation item in itemInfoTbl)
            {
                OpeComboItem ope = opeItems.Find(o => o.Label == item.Operater);
                if (ope == null)
                {
                    ope = new OpeComboItem { Label = item.Operater, Items = new List<ItemInfomation>() };
                    opeItems.Add(ope);
                    opeCombo.Items.Add(ope.Label);
                }
                ope.AddItem(item);
            }
            // The handlers are attached after the combos are filled. Setting
            // opeCombo.SelectedIndex later runs FillItems, which selects item 0 and so runs
            // ShowItem.
            opeCombo.SelectedIndexChanged += (s, e) => FillItems();
            itemCombo.SelectedIndexChanged += (s, e) => ShowItem();
            okButton.Click += OkButton_Click;
        }

        private ItemInfomation SelectedItem
        {
            get
            {
                // Returns null while either combo has no selection.
                if (opeCombo.SelectedIndex < 0 || itemCombo.SelectedIndex < 0) return null;
                return opeItems[opeCombo.SelectedIndex].Items[itemCombo.SelectedIndex];
            }
        }

        /// <summary>Shows the condition handed in: its operation, item and values (the first operation when empty).</summary>
        public void ResetControls()
        {
            // With no condition, or one without ItemInfo, the first operation and its first item
            // are shown. The boxes keep whatever text they already have.
            if (Condition == null) Condition = new ConditionParam();
            ItemInfomation current = Condition.ItemInfo;
            // FindIndex gives -1 when the item is in no group, and Math.Max turns that into the
            // first operation.
            int opeIndex = current == null ? 0 : opeItems.FindIndex(o => o.Items.Contains(current));
            opeCombo.SelectedIndex = Math.Max(opeIndex, 0);
            if (current != null)
            {
                // Setting this index runs ShowItem, which resets the signal combo to its first
                // entry. That is why the signal is chosen after this line.
                itemCombo.SelectedIndex = opeItems[opeCombo.SelectedIndex].Items.IndexOf(current);
                // All four values are written, including ones whose boxes ShowItem hides.
                long[] values = { Condition.Param1, Condition.Param2, Condition.Param3, Condition.Param4 };
                for (int i = 0; i < 4; i++) paramBoxes[i].Text = values[i].ToString();
                MoniCtrlComboItem[] signals = SignalsOf(current);
                // Selects the signal whose SigId equals Param1, falling back to the first entry
                // when none matches.
                if (signals != null) signalCombo.SelectedIndex = Math.Max(Array.FindIndex(signals, m => m.SigId == Condition.Param1), 0);
            }
        }

        /// <summary>
        /// Returns a list only for OIndex 6 and 7, that is, operations 7 and 8 of targets 1 to 4.
        /// For example, operation 7 on target 2 gets the control list and operation 8 on target 1
        /// gets the monitor list. SM rows have OIndex 8 and get null.
        /// </summary>
        private static MoniCtrlComboItem[] SignalsOf(ItemInfomation item)
        {
            int oIndex = OIndexOf(item.OpeId);
            if (OIndexMonitor != oIndex && OIndexControl != oIndex) return null;
            return IIndexOf(item) == 0 ? comboMonitorItems : comboControlItems;
        }

        private void FillItems()
        {
            // Clearing sets SelectedIndex to -1, so the assignment of 0 below always raises
            // SelectedIndexChanged and refreshes the boxes, even when 0 was selected before.
            itemCombo.Items.Clear();
            // Adds identifiers in group order, so itemCombo's index can index the group's Items
            // directly in SelectedItem.
            foreach (ItemInfomation item in opeItems[opeCombo.SelectedIndex].Items) itemCombo.Items.Add(item.Identifier);
            itemCombo.SelectedIndex = 0;
        }

        private void ShowItem()
        {
            ItemInfomation item = SelectedItem;
            string[] labels = { item.Label1, item.Label2, item.Label3, item.Label4 };
            MoniCtrlComboItem[] signals = SignalsOf(item);
            signalCombo.Items.Clear();
            signalCombo.Visible = signals != null;
            if (signals != null)
            {
                foreach (MoniCtrlComboItem m in signals) signalCombo.Items.Add(m.DispItem);
                signalCombo.SelectedIndex = 0;
            }
            for (int i = 0; i < 4; i++)
            {
                // A box is shown when its label is set. Param1's box is hidden when a signal list
                // supplies that value instead.
                bool used = labels[i] != null && !(i == 0 && signals != null);
                paramLabels[i].Visible = paramBoxes[i].Visible = used;
                paramLabels[i].Text = labels[i];
            }
            guidanceLabel.Text = item.Guidance1;
        }

        /// <summary>Takes the values into the condition; a value not a number or out of its range keeps the dialog open.</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            ItemInfomation item = SelectedItem;
            Range[] ranges = { item.Range1, item.Range2, item.Range3, item.Range4 };
            long[] values = new long[4];
            for (int i = 0; i < 4; i++)
            {
                // Hidden boxes are not parsed and leave their value at 0.
                if (!paramBoxes[i].Visible) continue;
                // Empty text, text that is not a number, and numbers outside 0 to 0xFFFF are
                // rejected. For example, "70000" and "-1" both show the message and return focus
                // to that box.
                if (!long.TryParse(paramBoxes[i].Text, out values[i]) || values[i] < ranges[i].Min || values[i] > ranges[i].Max)
                {
                    MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_MSG01), StringResource.Instance.GetString(StringID.IDS_MESSAGEDIALOGTITLE), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    paramBoxes[i].Focus();
                    return;
                }
            }
            MoniCtrlComboItem[] signals = SignalsOf(item);
            // The chosen signal's SigId becomes Param1, replacing the 0 left by the skipped box.
            if (signals != null) values[0] = signals[signalCombo.SelectedIndex].SigId;

            // Builds a new ConditionParam rather than changing the one passed in. OIndex and
            // IIndex are worked out again from the chosen row.
            ConditionParam condition = new ConditionParam
            {
                ItemInfo = item,
                OIndex = OIndexOf(item.OpeId),
                IIndex = IIndexOf(item),
                Param1 = values[0], Param2 = values[1], Param3 = values[2], Param4 = values[3],
            };
            // The caller reads the result from Condition after the dialog closes with OK.
            Condition = condition;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
