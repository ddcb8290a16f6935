/*
 * Lets the user pick a memory pane's display format through six drop-down lists, where each list's
 * item order matches one of the static value arrays so that an item's index maps to the stored
 * ushort. InitializeSetting must run first: it fills the captions and items, chooses the points
 * values by the device's bit width and adds the buttons. OnShown then selects the items matching
 * DisplayType. The OK button's click copies the selected values back into that same DisplayType
 * object before the dialog closes. m_pointValues is shared between the filling step and both the
 * showing and storing steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using IDS = Mileria.GXW3.WorkWindow.Device.Memory.StringID;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The display format dialog of a memory pane (not in the first commit; its texts are the
    /// IDS_MEMORY_DISPLAYTYPEDIALOG_* strings): the pane calls InitializeSetting with its adapter and
    /// device, sets DisplayType, shows the dialog and stores DisplayType when it returns OK. The
    /// points list offers the bit multiples for a bit device and the word multiples otherwise.
    /// </summary>
    public class DisplayTypeDialog : Form
    {
        /// <summary>
        /// All six lists are drop-down-only, so SelectedIndex is either -1 or a valid item index
        /// and no typed text needs parsing.
        /// </summary>
        private readonly ComboBox m_dispType = NewCombo();
        private readonly ComboBox m_dataType = NewCombo();
        private readonly ComboBox m_hexType = NewCombo();
        private readonly ComboBox m_bitOrder = NewCombo();
        private readonly ComboBox m_points = NewCombo();
        private readonly ComboBox m_textType = NewCombo();

        // The values each list offers, in the order of its items.
        private static readonly ushort[] DispTypes = { DisplayTypeData.DispTypeSingleBit, DisplayTypeData.DispTypeBitWord, DisplayTypeData.DispTypeBits, DisplayTypeData.DispTypeWord };
        /// <summary>
        /// The order must match the eight captions added to m_dataType in InitializeSetting; index
        /// 2, for example, stores DataType32Bit.
        /// </summary>
        private static readonly ushort[] DataTypes = { DisplayTypeData.DataType16Bit, DisplayTypeData.DataTypeU16Bit, DisplayTypeData.DataType32Bit, DisplayTypeData.DataTypeU32Bit, DisplayTypeData.DataType64Bit, DisplayTypeData.DataTypeU64Bit, DisplayTypeData.DataType32Real, DisplayTypeData.DataType64Real };
        private static readonly ushort[] HexTypes = { DisplayTypeData.HexType16, DisplayTypeData.HexType10 };
        private static readonly ushort[] BitOrders = { DisplayTypeData.BitOrderTypeF0, DisplayTypeData.BitOrderType0F };
        /// <summary>
        /// Exactly one of the bit and word points arrays backs m_points, and it is chosen together
        /// with its captions in InitializeSetting.
        /// </summary>
        private static readonly ushort[] BitPoints = { DisplayTypeData.PointsBitWord16, DisplayTypeData.PointsBitWord10 };
        private static readonly ushort[] WordPoints = { DisplayTypeData.PointsWordMulti1, DisplayTypeData.PointsWordMulti8, DisplayTypeData.PointsWordMulti10 };
        private static readonly ushort[] TextTypes = { DisplayTypeData.TextTypeUnicode, DisplayTypeData.TextTypeString };

        /// <summary>
        /// Null until InitializeSetting runs; Str then returns empty texts.
        /// </summary>
        private Func<GXW3StringID, string> m_getString;
        /// <summary>
        /// Defaults to the word multiples so OnShown and Store still index a valid array when no
        /// bit device was given.
        /// </summary>
        private ushort[] m_pointValues = WordPoints;

        /// <summary>The format the dialog shows; on OK it holds the user's choice.</summary>
        public DisplayTypeData DisplayType { get; set; }

        public DisplayTypeDialog()
        {
            // Starts with a fresh format so OnShown has values to show even if the caller never
            // sets DisplayType.
            DisplayType = new DisplayTypeData();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 260);
        }

        /// <summary>Fills the dialog's texts and lists for <paramref name="deviceInfo"/>'s device.</summary>
        public void InitializeSetting(MemoryDataAdapter dataAdapter, DeviceInfo deviceInfo)
        {
            // A null adapter becomes a null text source, which leaves every caption and item empty
            // rather than throwing.
            InitializeSetting(dataAdapter == null ? null : new Func<GXW3StringID, string>(dataAdapter.GetString), deviceInfo);
        }

        /// <summary>The same with the texts from <paramref name="getString"/> (the device/buffer memory monitor's (031) adapter).</summary>
        public void InitializeSetting(Func<GXW3StringID, string> getString, DeviceInfo deviceInfo)
        {
            m_getString = getString;
            // Only a device with a bit width of exactly 1 counts as a bit device; a missing
            // DeviceInfo or Device falls back to the word points.
            bool bitDevice = deviceInfo != null && deviceInfo.Device != null && 1 == deviceInfo.Device.BitWidth;
            // Must be chosen alongside the points row's captions, because the row's item order and
            // this array's order have to agree for Show and Store to map indexes correctly.
            m_pointValues = bitDevice ? BitPoints : WordPoints;

            Text = Str(IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE);
            AddRow(0, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE, m_dispType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD);
            AddRow(1, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE, m_dataType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL);
            AddRow(2, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE, m_hexType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10);
            AddRow(3, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER, m_bitOrder, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F);
            if (bitDevice)
            {
                AddRow(4, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS, m_points, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_16, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_10);
            }
            else
            {
                AddRow(4, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS, m_points, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_1, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_8, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_10);
            }
            AddRow(5, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE, m_textType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(204, 224), Width = 80 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(290, 224), Width = 80 };
            // Store runs on the click, before the form closes with DialogResult.OK; Cancel never
            // calls it, so DisplayType keeps the values it had.
            ok.Click += (s, e) => Store();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // The data type applies to the word display only.
            m_dispType.SelectedIndexChanged += (s, e) => m_dataType.Enabled = Selected(m_dispType, DispTypes) == DisplayTypeData.DispTypeWord;
        }

        protected override void OnShown(EventArgs e)
        {
            // Selecting here rather than in InitializeSetting means a DisplayType assigned after
            // InitializeSetting but before showing is still reflected.
            Show(m_dispType, DispTypes, DisplayType.DispType);
            Show(m_dataType, DataTypes, DisplayType.DataType);
            Show(m_hexType, HexTypes, DisplayType.HexType);
            Show(m_bitOrder, BitOrders, DisplayType.BitOrderType);
            Show(m_points, m_pointValues, DisplayType.Points);
            Show(m_textType, TextTypes, DisplayType.TextType);
            // Sets the enable state from the stored value itself, which also covers an empty list
            // where Show selects nothing and the change handler never fires.
            m_dataType.Enabled = DisplayType.DispType == DisplayTypeData.DispTypeWord;
            base.OnShown(e);
        }

        /// <summary>Takes the lists' choices into DisplayType.</summary>
        private void Store()
        {
            DisplayType.DispType = Selected(m_dispType, DispTypes);
            // The data type is stored even while its list is disabled, so a non-word display keeps
            // whatever item that list shows.
            DisplayType.DataType = Selected(m_dataType, DataTypes);
            DisplayType.HexType = Selected(m_hexType, HexTypes);
            DisplayType.BitOrderType = Selected(m_bitOrder, BitOrders);
            DisplayType.Points = Selected(m_points, m_pointValues);
            DisplayType.TextType = Selected(m_textType, TextTypes);
        }

        private static ComboBox NewCombo()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 190 };
        }

        private string Str(GXW3StringID id)
        {
            return m_getString == null ? string.Empty : m_getString(id);
        }

        private void AddRow(int row, GXW3StringID caption, ComboBox box, params GXW3StringID[] items)
        {
            // Rows are 34 pixels apart and the label sits 3 pixels lower than its list so the
            // texts line up; row 5, for example, puts the label at y 185 and the list at y 182,
            // above the buttons at y 224.
            Controls.Add(new Label { Text = Str(caption), Location = new Point(12, 15 + row * 34), Width = 170 });
            box.Location = new Point(180, 12 + row * 34);
            foreach (GXW3StringID id in items)
            {
                box.Items.Add(Str(id));
            }
            Controls.Add(box);
        }

        private static void Show(ComboBox box, ushort[] values, ushort value)
        {
            if (box.Items.Count > 0)
            {
                // IndexOf gives -1 for a value not in the array, and the clamp turns that into the
                // first item; the upper clamp keeps the index valid when the array is longer than
                // the list.
                box.SelectedIndex = Math.Max(0, Math.Min(box.Items.Count - 1, Array.IndexOf(values, value)));
            }
        }

        private static ushort Selected(ComboBox box, ushort[] values)
        {
            // An unselected list (-1) maps to the first value, so Store never indexes outside the
            // array.
            return values[Math.Max(0, Math.Min(values.Length - 1, box.SelectedIndex))];
        }
    }
}
