/*
 * Edits a DisplayTypeBinaryData value through six drop-down lists, each paired with a ushort array
 * that maps an item's position to the code stored for it. InitializeSetting builds the labels,
 * lists and buttons. OnShown then selects, in each list, the item matching the current DisplayType
 * field. The OK button's Click runs Store, which writes each selection back through the same
 * arrays. The data type list is enabled only while the display type is DATATYPE, both when the
 * dialog is shown and whenever the display type changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using IDS = Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The display format dialog of the memory pane (not in the first commit; its texts are the
    /// IDS_MEMORY_DISPLAYTYPEDIALOG_* strings): the caller copies the grid's format into DisplayType
    /// after InitializeSetting, shows the dialog and reads DisplayType back when it returns OK.
    /// </summary>
    public class DisplayTypeDialog : Form
    {
        /// <summary>
        /// Each list is a fixed drop-down made by NewCombo. AddRow adds its items in the same order
        /// as the matching value array below, and Show and Selected depend on that shared order.
        /// </summary>
        private readonly ComboBox m_dispType = NewCombo();
        private readonly ComboBox m_dataType = NewCombo();
        private readonly ComboBox m_hexType = NewCombo();
        private readonly ComboBox m_bitOrder = NewCombo();
        private readonly ComboBox m_points = NewCombo();
        private readonly ComboBox m_textType = NewCombo();

        // The values each list offers, in the order of its items.
        private static readonly ushort[] DispTypes = { DisplayTypeBinaryData.BIT, DisplayTypeBinaryData.SBIT, DisplayTypeBinaryData.BIT4, DisplayTypeBinaryData.DATATYPE };
        private static readonly ushort[] DataTypes = { DisplayTypeBinaryData.INT16, DisplayTypeBinaryData.UINT16, DisplayTypeBinaryData.INT32, DisplayTypeBinaryData.UINT32, DisplayTypeBinaryData.INT64, DisplayTypeBinaryData.UINT64, DisplayTypeBinaryData.FLOAT, DisplayTypeBinaryData.DOUBLE };
        private static readonly ushort[] HexTypes = { DisplayTypeBinaryData.HEXADECIMAL, DisplayTypeBinaryData.DECIMAL };
        private static readonly ushort[] BitOrders = { DisplayTypeBinaryData.MSB, DisplayTypeBinaryData.LSB };
        /// <summary>
        /// The Points enum members are cast to ushort so that this array can be searched and
        /// indexed like the others.
        /// </summary>
        private static readonly ushort[] PointCounts = { (ushort)DisplayTypeBinary.Points.PointsMultiWord1, (ushort)DisplayTypeBinary.Points.PointsMultiWord4 };
        private static readonly ushort[] TextTypes = { DisplayTypeBinaryData.UNICODE, DisplayTypeBinaryData.ASCII };

        /// <summary>The format the dialog shows; on OK it holds the user's choice.</summary>
        public DisplayTypeBinaryData DisplayType { get; private set; }

        public DisplayTypeDialog()
        {
            // DisplayType is never null, even if the caller shows the dialog without setting
            // anything in it first.
            DisplayType = new DisplayTypeBinaryData();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The fixed client area fits six rows, the last starting at y = 182, and the buttons
            // at y = 224.
            ClientSize = new Size(360, 260);
        }

        /// <summary>Fills the dialog's texts and lists.</summary>
        public void InitializeSetting()
        {
            Text = Str(IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE);
            // This must run before the dialog is shown. OnShown sets SelectedIndex to at least 0
            // on every list, and that throws on a list with no items. Each row's item IDs are
            // given in the order of its value array.
            AddRow(0, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE, m_dispType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD);
            AddRow(1, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE, m_dataType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL);
            AddRow(2, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE, m_hexType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10);
            AddRow(3, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER, m_bitOrder, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F);
            AddRow(4, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS, m_points, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_MULTI_WORD_1, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_MULTI_WORD_4);
            AddRow(5, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE, m_textType, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE, IDS.IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING);

            // DialogResult on each button closes the modal dialog with that result when the button
            // is clicked.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(184, 224), Width = 80 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(270, 224), Width = 80 };
            // Store runs in the OK Click handler before ShowDialog returns OK, so the caller finds
            // the new values. Cancel never calls Store, so DisplayType keeps what the caller put
            // there.
            ok.Click += (s, e) => Store();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // The handler is attached after the items exist. It also fires when OnShown sets the
            // display type index, and after that it tracks every change the user makes.
            m_dispType.SelectedIndexChanged += (s, e) => m_dataType.Enabled = Selected(m_dispType, DispTypes) == DisplayTypeBinaryData.DATATYPE;
        }

        protected override void OnShown(EventArgs e)
        {
            // Each stored value is looked up in its array, and a value that is not there selects
            // the first item. For example, a HexType equal to neither HEXADECIMAL nor DECIMAL
            // shows HEXADECIMAL, and Store writes HEXADECIMAL back on OK.
            Show(m_dispType, DispTypes, DisplayType.DispType);
            Show(m_dataType, DataTypes, DisplayType.DataType);
            Show(m_hexType, HexTypes, DisplayType.HexType);
            Show(m_bitOrder, BitOrders, DisplayType.BitOrderType);
            Show(m_points, PointCounts, DisplayType.Points);
            Show(m_textType, TextTypes, DisplayType.TextType);
            // This is set again from the stored value. It gives the same result as the handler,
            // because both compare against DATATYPE.
            m_dataType.Enabled = DisplayType.DispType == DisplayTypeBinaryData.DATATYPE;
            base.OnShown(e);
        }

        /// <summary>Takes the lists' choices into DisplayType.</summary>
        private void Store()
        {
            DisplayType.DispType = Selected(m_dispType, DispTypes);
            // A disabled data type list still holds the item it shows, so DataType is written back
            // with that item even when the display type is not DATATYPE.
            DisplayType.DataType = Selected(m_dataType, DataTypes);
            DisplayType.HexType = Selected(m_hexType, HexTypes);
            DisplayType.BitOrderType = Selected(m_bitOrder, BitOrders);
            DisplayType.Points = Selected(m_points, PointCounts);
            DisplayType.TextType = Selected(m_textType, TextTypes);
        }

        private static ComboBox NewCombo()
        {
            // DropDownList prevents typed text, so once an index is set the user can only pick one
            // of the added items.
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        }

        private static string Str(GXW3StringID id)
        {
            return BinaryWatchMsg.Instance.GetString(id);
        }

        private void AddRow(int row, GXW3StringID caption, ComboBox box, params GXW3StringID[] items)
        {
            // Rows are 34 pixels apart, and each label sits 3 pixels below its list so the texts
            // line up. For example, row 2 puts the label at y = 83 and the list at y = 80.
            Controls.Add(new Label { Text = Str(caption), Location = new Point(12, 15 + row * 34), Width = 150 });
            box.Location = new Point(170, 12 + row * 34);
            foreach (GXW3StringID id in items)
            {
                box.Items.Add(Str(id));
            }
            Controls.Add(box);
        }

        private static void Show(ComboBox box, ushort[] values, ushort value)
        {
            // Array.IndexOf gives -1 for a value that is not in the array, and Math.Max turns that
            // into 0, the first item.
            box.SelectedIndex = Math.Max(0, Array.IndexOf(values, value));
        }

        private static ushort Selected(ComboBox box, ushort[] values)
        {
            // SelectedIndex is -1 when nothing is selected. Math.Max maps that to the first array
            // entry, so the array is never indexed below 0.
            return values[Math.Max(0, box.SelectedIndex)];
        }
    }
}
