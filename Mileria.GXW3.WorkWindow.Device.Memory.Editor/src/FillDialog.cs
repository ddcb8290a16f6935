/*
 * Shows a modal dialog that writes one value into every word of a device range in offline memory.
 * The caller first runs InitializeSetting, which loads localized texts and an optional preselected
 * range, and sets the mapper's device count and bit width from the first device. On OK,
 * CnvToDeviceInfo checks the range text and CreateMemoryData parses the value and builds memory
 * blocks. buttonOK_Click then asks for confirmation on large fills and hands the blocks to the
 * data adapter. The converter's Mapper is shared with the caller, so its count and bit width are
 * saved at setup and restored on FormClosed, and its HexType is swapped only while parsing.
 */
namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;

    public class FillDialog : Form
    {
        private OfflineController m_controller;
        /// <summary>
        /// Owned by the caller; this dialog changes its Mapper settings and must restore them.
        /// </summary>
        private CellDeviceDataConverter m_converter;
        private DeviceInfo m_firstDeviceInfo;
        private DeviceInfo m_lastDeviceInfo;
        /// <summary>
        /// Radix picked in the combo box; it is pushed into the mapper only for the span of
        /// CreateMemoryData.
        /// </summary>
        private ushort m_hexType;
        /// <summary>
        /// m_deviceCount and m_deviceBitCount hold the mapper's values from before the dialog
        /// changed them, so FormClosed can write them back.
        /// </summary>
        private int m_deviceCount;
        private uint m_deviceBitCount;
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textMemoryData;
        private ComboBox comboHexType;
        private GroupBox groupRange;
        private TextBox textLastDevice;
        private Label separator;
        private TextBox textFirstDevice;
        private GroupBox groupValue;

        public FillDialog()
        {
            // Defaults to Cancel so that closing by any path other than a successful OK reports
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before the dialog is shown. If firstDeviceInfo is not null, lastDeviceInfo must
        /// not be null either, because its Device is compared at once.
        /// </summary>
        public bool InitializeSetting(OfflineController controller, CellDeviceDataConverter converter, DeviceInfo firstDeviceInfo, DeviceInfo lastDeviceInfo)
        {
            bool ret = false;

            this.m_controller = controller;
            FontSizeAdjustment.ChangeFontInControl(this, controller.DataAdapter.GetFontName());
            this.m_converter = converter;

            // Saved before any override below, since FormClosed restores exactly these two values.
            this.m_deviceCount = this.m_converter.Mapper.DeviceCount;
            this.m_deviceBitCount = this.m_converter.Mapper.DeviceBitCount;

            this.m_firstDeviceInfo = firstDeviceInfo;
            this.m_lastDeviceInfo = lastDeviceInfo;
            // With no preselected range, both range boxes stay empty and the mapper keeps its
            // counts until CnvToDeviceInfo succeeds.
            if (this.m_firstDeviceInfo != null)
            {
                this.m_converter.Mapper.DeviceCount = this.m_firstDeviceInfo.Count;
                this.m_converter.Mapper.DeviceBitCount = (uint)this.m_firstDeviceInfo.Device.BitWidth;
                this.textFirstDevice.Text = this.m_firstDeviceInfo.DeviceString;
                // A range over different devices fills both boxes and focuses the value. A single
                // selected device leaves the last box empty and focuses it, so the user types the
                // end of the range.
                if (!this.m_firstDeviceInfo.Device.Equals(this.m_lastDeviceInfo.Device))
                {
                    this.textLastDevice.Text = this.m_lastDeviceInfo.DeviceString;
                    this.ActiveControl = this.textMemoryData;
                }
                else
                {
                    this.ActiveControl = this.textLastDevice;
                }
            }

            this.Text = controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_TITLE);
            this.buttonOK.Text = controller.DataAdapter.GetString(StringID.IDS_COMMON_BUTTON_OK);
            this.buttonCancel.Text = controller.DataAdapter.GetString(StringID.IDS_COMMON_BUTTON_CANCEL);
            this.comboHexType.Items.Clear();
            this.comboHexType.Items.AddRange(new object[] { 
										  controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_RADIO_DECIMAL), 
										  controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_RADIO_HEX)});

            this.groupRange.Text = controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_GROUP_RANGE);
            this.separator.Text = controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_SEPARATOR);
            this.groupValue.Text = controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_FILL_DLG_GROUP_VALUE);

            // Setting SelectedIndex after clearing the items raises SelectedIndexChanged, and the
            // handler sets m_hexType. The next line then copies the mapper's own HexType, so a
            // value other than decimal or hex is kept as it is.
            this.comboHexType.SelectedIndex = DisplayTypeData.HexType16 == this.m_converter.Mapper.DisplayType.HexType ? 1 : 0;
            this.m_hexType = this.m_converter.Mapper.DisplayType.HexType;
            // The fill value starts at zero.
            this.textMemoryData.Text = "0";

            return ret;
        }

        /// <summary>
        /// Each step returns early on failure with its own message, leaving the dialog open for
        /// correction. Nothing is written until range, value and block list all succeed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!this.CnvToDeviceInfo())
            {
                return;
            }

            List<DeviceMemoryData> memDataList = this.CreateMemoryData();
            if (memDataList == null)
            {
                return;
            }

            // Adds up the words of all blocks. If the total is above LimitPasteWordsForConfirm,
            // the user is warned that the fill cannot be undone, with No as the default. Answering
            // Yes writes with undo disabled, and answering No keeps the dialog open.
            bool enableUndo = true;
            ulong memMapSize = 0;
            foreach (DeviceMemoryData mem in memDataList)
            {
                memMapSize += mem.MemSize;
            }

            if ((ulong)(long)OfflineCellDeviceMapper.LimitPasteWordsForConfirm < memMapSize)
            {
                if (DialogResult.Yes != MessageBox.Show(
                    this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_NOUNDO_FILL),
                    this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2))
                {
                    return;
                }
                enableUndo = false;
            }

            this.m_controller.DataAdapter.SetValue(memDataList, SetValueType.Fill, enableUndo);

            // Setting OK before Close lets ShowDialog return OK. FormClosed still restores the
            // mapper.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true without parsing again when both boxes still show the stored device strings.
        /// Otherwise both texts are parsed, and each must name a writable device. They must share a
        /// code set, and the first number may not exceed the last. On success the stored range is
        /// replaced and the mapper count and bit width are taken from the new first device.
        /// </summary>
        protected virtual bool CnvToDeviceInfo()
        {
            bool ret = false;

            if (this.m_firstDeviceInfo != null &&
                this.m_lastDeviceInfo != null &&
                this.textFirstDevice.Text == this.m_firstDeviceInfo.DeviceString &&
                this.textLastDevice.Text == this.m_lastDeviceInfo.DeviceString)
            {
                return true;
            }

            DeviceInfo firstDev = null;
            DeviceInfo lastDev = null;

            if (!this.m_controller.DataAdapter.GetDeviceInfo(this.textFirstDevice.Text, out firstDev) ||
                firstDev.IsReadonly)
            {
                MessageBox.Show(
                    this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_INVALID_VALUE_FIRSTDEVICE),
                    this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.textFirstDevice.SelectAll();
                this.textFirstDevice.Focus();
            }
            else if (!this.m_controller.DataAdapter.GetDeviceInfo(this.textLastDevice.Text, out lastDev) ||
                     lastDev.IsReadonly)
            {
                MessageBox.Show(
                    this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_INVALID_VALUE_LASTDEVICE),
                    this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.textLastDevice.SelectAll();
                this.textLastDevice.Focus();
            }
            else if (!firstDev.Device.CodeSet.Equals(lastDev.Device.CodeSet))
            {
                MessageBox.Show(
                    this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_DEVICE_CODE_RANGE),
                    this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.textFirstDevice.SelectAll();
                this.textFirstDevice.Focus();
            }
            else if (firstDev.Device.NoSet.DevNo > lastDev.Device.NoSet.DevNo)
            {
                MessageBox.Show(
                    this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_DEVICE_NOSET_RANGE),
                    this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.textFirstDevice.SelectAll();
                this.textFirstDevice.Focus();
            }
            else
            {
                this.m_firstDeviceInfo = firstDev;
                this.m_lastDeviceInfo = lastDev;
                this.m_converter.Mapper.DeviceCount = this.m_firstDeviceInfo.Count;
                this.m_converter.Mapper.DeviceBitCount = (uint)this.m_firstDeviceInfo.Device.BitWidth;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Puts the dialog's radix into the mapper's display type. The finally block restores the
        /// old HexType on every exit, including the early null returns and any exception.
        /// </summary>
        protected virtual List<DeviceMemoryData> CreateMemoryData()
        {
            ushort orgHexType = this.m_converter.Mapper.DisplayType.HexType;
            this.m_converter.Mapper.DisplayType.HexType = this.m_hexType;
            try
            {
                DeviceNoSet firstNo = this.m_converter.Mapper.CnvToWordDeviceNo(this.m_firstDeviceInfo.Device.NoSet);
                DeviceNoSet lastNo = this.m_converter.Mapper.CnvToWordDeviceNo(this.m_lastDeviceInfo.Device.NoSet);
                OfflineDataAdapter adapter = this.m_controller.DataAdapter as OfflineDataAdapter;
                uint val = 0;

                try
                {
                    // An empty value box is treated as "0".
                    string valStr = string.IsNullOrEmpty(this.textMemoryData.Text) ? "0" : this.textMemoryData.Text;
                    // Widths 1 and 16 parse as short and width 32 as int, using the mapper's
                    // NumberStyle. Any other width leaves val at 0. TryParse returns false both
                    // for bad text and for numbers too large for the type, so both show the format
                    // message, which also lists the valid range.
                    switch (this.m_firstDeviceInfo.Device.BitWidth)
                    {
                        case 1:
                        case 16:
                            short sVal;
                            if (!short.TryParse(valStr, this.m_converter.Mapper.NumberStyle, null, out sVal))
                            {
                                throw new FormatException();
                            }
                            else if (1 == this.m_firstDeviceInfo.Device.BitWidth &&
                                     0 != sVal &&
                                     1 != sVal)
                            {
                                throw new OverflowException();
                            }
                            // The cast sign-extends, so "-1" on a 16-bit device gives val
                            // 0xFFFFFFFF. The adapter receives that value together with the bit
                            // width.
                            val = (uint)sVal;
                            break;
                        case 32:
                            int iVal;
                            if (!int.TryParse(valStr, this.m_converter.Mapper.NumberStyle, null, out iVal))
                            {
                                throw new FormatException();
                            }
                            val = (uint)iVal;
                            break;
                    }
                }
                catch (FormatException)
                {
                    MessageBox.Show(
                        MakeErrorMessage(this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_INVALID_VALUE_FORMAT)),
                        this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    this.textMemoryData.SelectAll();
                    this.textMemoryData.Focus();
                    return null;
                }
                catch (OverflowException)
                {
                    MessageBox.Show(
                       MakeErrorMessage(this.m_controller.DataAdapter.GetString(GXW3StringID.IDS_DMEDITOR_MSGBOX_INVALID_VALUE_RANGE)),
                       this.m_controller.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    this.textMemoryData.SelectAll();
                    this.textMemoryData.Focus();
                    return null;
                }

                // The split and the fill need the offline mapper. Any other mapper yields null
                // with no message, and the OK handler then does nothing.
                OfflineCellDeviceMapper mapper = this.m_converter.Mapper as OfflineCellDeviceMapper;
                if (mapper == null)
                {
                    return null;
                }

                // The checked range is split into sub-ranges. Each one is turned into word numbers
                // and filled with the same value, using the first device's code set and the
                // mapper's current bit width.
                List<Tuple<DeviceInfo, DeviceInfo>> devicePartList = mapper.SplitDeviceRange(this.m_firstDeviceInfo, this.m_lastDeviceInfo);
                List<DeviceMemoryData> memDataList = new List<DeviceMemoryData>();
                foreach (Tuple<DeviceInfo, DeviceInfo> devicePart in devicePartList)
                {
                    firstNo = mapper.CnvToWordDeviceNo(devicePart.Item1.Device.NoSet);
                    lastNo = mapper.CnvToWordDeviceNo(devicePart.Item2.Device.NoSet);
                    memDataList.AddRange(adapter.CreateDeviceMemoryDataForFill(
                        this.m_firstDeviceInfo.Device.CodeSet,
                        (int)mapper.DeviceBitCount,
                        firstNo,
                        lastNo,
                        val
                        ));
                }

                return memDataList;
            }
            finally
            {
                this.m_converter.Mapper.DisplayType.HexType = orgHexType;
            }
        }

        /// <summary>
        /// Fills the template's {0} and {1} with the lowest and highest value allowed for the first
        /// device's width. For 16 bits with NumberStyles.Integer this gives -32768 and 32767. With
        /// any other style it gives 0 and FFFF. For 32 bits in hex it gives 0 and FFFFFFFF, and for
        /// widths not listed both are empty.
        /// </summary>
        private string MakeErrorMessage(string template)
        {
            string minValue = "";
            string maxValue = "";
            switch (this.m_firstDeviceInfo.Device.BitWidth)
            {
                case 1:
                    minValue = "0";
                    maxValue = "1";
                    break;
                case 16:
                    if (System.Globalization.NumberStyles.Integer == this.m_converter.Mapper.NumberStyle)
                    {
                        short sMin = Int16.MinValue;
                        minValue = sMin.ToString();
                        short val = Int16.MaxValue;
                        maxValue = val.ToString();
                    }
                    else
                    {
                        ushort usMin = UInt16.MinValue;
                        minValue = usMin.ToString("X");
                        ushort usMax = UInt16.MaxValue;
                        maxValue = usMax.ToString("X");
                    }
                    break;
                case 32:
                    if (System.Globalization.NumberStyles.Integer == this.m_converter.Mapper.NumberStyle)
                    {
                        minValue = Int32.MinValue.ToString();
                        maxValue = Int32.MaxValue.ToString();
                    }
                    else
                    {
                        minValue = UInt32.MinValue.ToString("X");
                        maxValue = UInt32.MaxValue.ToString("X");
                    }
                    break;
            }

            return string.Format(template, minValue, maxValue);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Index 0 maps to decimal and any other index to hex. The value takes effect at the next
        /// parse, not right away.
        /// </summary>
        private void comboHexType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_hexType = this.comboHexType.SelectedIndex == 0 ?
                (ushort)DisplayTypeData.HexType10 : (ushort)DisplayTypeData.HexType16;
        }

        /// <summary>
        /// Runs after both OK and Cancel, so the caller's mapper always gets back its own count and
        /// bit width.
        /// </summary>
        private void FillDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_converter.Mapper.DeviceCount = this.m_deviceCount;
            this.m_converter.Mapper.DeviceBitCount = this.m_deviceBitCount;
        }

        /// <summary>
        /// Disposes the designer container and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton sends Enter through the full OK validation and
        /// CancelButton maps Escape to Cancel. No captions are set here because InitializeSetting
        /// supplies the localized texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textMemoryData = new System.Windows.Forms.TextBox();
            this.comboHexType = new System.Windows.Forms.ComboBox();
            this.groupRange = new System.Windows.Forms.GroupBox();
            this.textLastDevice = new System.Windows.Forms.TextBox();
            this.separator = new System.Windows.Forms.Label();
            this.textFirstDevice = new System.Windows.Forms.TextBox();
            this.groupValue = new System.Windows.Forms.GroupBox();
            this.groupRange.SuspendLayout();
            this.groupValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(261, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(261, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textMemoryData
            // 
            this.textMemoryData.Location = new System.Drawing.Point(91, 18);
            this.textMemoryData.Name = "textMemoryData";
            this.textMemoryData.Size = new System.Drawing.Size(59, 19);
            this.textMemoryData.TabIndex = 0;
            this.textMemoryData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboHexType
            // 
            this.comboHexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHexType.FormattingEnabled = true;
            this.comboHexType.Location = new System.Drawing.Point(156, 18);
            this.comboHexType.Name = "comboHexType";
            this.comboHexType.Size = new System.Drawing.Size(81, 20);
            this.comboHexType.TabIndex = 1;
            this.comboHexType.SelectedIndexChanged += new System.EventHandler(this.comboHexType_SelectedIndexChanged);
            // 
            // groupRange
            // 
            this.groupRange.Controls.Add(this.textLastDevice);
            this.groupRange.Controls.Add(this.separator);
            this.groupRange.Controls.Add(this.textFirstDevice);
            this.groupRange.Location = new System.Drawing.Point(12, 12);
            this.groupRange.Name = "groupRange";
            this.groupRange.Size = new System.Drawing.Size(243, 48);
            this.groupRange.TabIndex = 0;
            this.groupRange.TabStop = false;
            // 
            // textLastDevice
            // 
            this.textLastDevice.Location = new System.Drawing.Point(133, 18);
            this.textLastDevice.Name = "textLastDevice";
            this.textLastDevice.Size = new System.Drawing.Size(104, 19);
            this.textLastDevice.TabIndex = 2;
            // 
            // separator
            // 
            this.separator.AutoSize = true;
            this.separator.Location = new System.Drawing.Point(116, 21);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(11, 12);
            this.separator.TabIndex = 1;
            // 
            // textFirstDevice
            // 
            this.textFirstDevice.Location = new System.Drawing.Point(6, 18);
            this.textFirstDevice.Name = "textFirstDevice";
            this.textFirstDevice.Size = new System.Drawing.Size(104, 19);
            this.textFirstDevice.TabIndex = 0;
            // 
            // groupValue
            // 
            this.groupValue.Controls.Add(this.textMemoryData);
            this.groupValue.Controls.Add(this.comboHexType);
            this.groupValue.Location = new System.Drawing.Point(12, 67);
            this.groupValue.Name = "groupValue";
            this.groupValue.Size = new System.Drawing.Size(243, 48);
            this.groupValue.TabIndex = 1;
            this.groupValue.TabStop = false;
            // 
            // FillDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(348, 131);
            this.Controls.Add(this.groupValue);
            this.Controls.Add(this.groupRange);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FillDialog_FormClosed);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FillDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupRange.ResumeLayout(false);
            this.groupRange.PerformLayout();
            this.groupValue.ResumeLayout(false);
            this.groupValue.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
