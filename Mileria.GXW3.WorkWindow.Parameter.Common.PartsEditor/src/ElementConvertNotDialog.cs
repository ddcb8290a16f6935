/*
 * Edits one packet element whose data sits in a block of devices, in one of two modes. In fixed
 * mode the user types the start device; in variable mode the user types a device that holds the
 * length, and the data block starts just after it. SetData must run first: it builds the
 * SimpleDevCommFunction helper that all device parsing and checks call, then loads the element or
 * writes defaults. Change handlers keep the word count, the derived start device and the read-only
 * end device in step, and the device fields they parse are what GetData saves. The OK handler
 * validates the input before the caller reads the results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Implements Not Convert Dialog
    /// </summary>
    public class ElementConvertNotDialog : PrtclSettingChildDialogShortcutsMenu
    {
        #region CONSTANTS
        /// <summary>
        /// Minimum data length
        /// </summary>
        private const ushort cwMIN_DATA_LENGTH = 1;
        /// <summary>
        /// Maximum data length
        /// </summary>
        private const ushort cwMAX_DATA_LENGTH = 4096;
        #endregion

        #region PRIVATE VALUES
        /// <summary>
        /// SimpleDevComm Function
        /// </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunction;
        /// <summary>
        /// Packet length
        /// </summary>
        private UInt32 m_dwPacketLength;

        /// <summary>
        /// Data length storage area device
        /// </summary>
        private STDEVICECODE_SB m_stDataLengthStorageAreaDeviceName;
        /// <summary>
        /// Data storage area start device
        /// </summary>
        private STDEVICECODE_SB m_stStartDeviceName;
        /// <summary>
        /// Element structure : not convert (only element common)
        /// </summary>
        private ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 m_stElementNotConvert;
        /// <summary>
        /// Element structure : convert (only element common)
        /// </summary>
        private ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 m_stElementConvert;
        #endregion

        #region COMPONENTS

        /// <summary>
        /// Components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// OKButton
        /// </summary>
        private Button button_OK;

        /// <summary>
        /// CancelButton
        /// </summary>
        private Button button_Cancel;

        /// <summary>
        /// Element Name Label
        /// </summary>
        private Label label_ElementName;

        /// <summary>
        /// Element Mode Label
        /// </summary>
        private Label label_ElementMode;

        /// <summary>
        /// DataLength Label
        /// </summary>
        private Label label_DataLength;

        /// <summary>
        /// Data Length Range Label
        /// </summary>
        private Label label_DataLengthRange;

        /// <summary>
        /// Convert Size Label
        /// </summary>
        private Label label_ConvertSize;

        /// <summary>
        /// Byte Swap Label
        /// </summary>
        private Label label_ByteSwap;

        /// <summary>
        /// Element Name TextBox
        /// </summary>
        private TextBox textBox_ElementName;

        /// <summary>
        /// Element Mode ComboBox
        /// </summary>
        private ComboBox comboBox_ElementMode;

        /// <summary>
        /// Data Length TextBox
        /// </summary>
        private NumericTextBox textBox_DataLength;

        /// <summary>
        /// Convert size ComboBox
        /// </summary>
        private ComboBox comboBox_ConvertSize;

        /// <summary>
        /// Byte Swap ComboBox
        /// </summary>
        private ComboBox comboBox_ByteSwap;

        /// <summary>
        /// Data storage area setting GroupBox
        /// </summary>
        private GroupBox groupBox_DataStorageAreaSetting;

        /// <summary>
        /// Data length storage area device label
        /// </summary>
        private Label label_DataLengthStorageAreaDevice;

        /// <summary>
        /// Data length storage area device TextBox
        /// </summary>
        private TextBox textBox_DataLengthStorageAreaDevice;

        /// <summary>
        /// Data length storage area device word length label
        /// </summary>
        private Label label_DataLengthStorageAreaDeviceWordLength;

        /// <summary>
        /// Data storage area start device label
        /// </summary>
        private Label label_DataStorageAreaStartDevice;

        /// <summary>
        /// Data storage area start device TextBox
        /// </summary>
        private TextBox textBox_DataStorageAreaStartDevice;

        /// <summary>
        /// Data storage area device word length label
        /// </summary>
        private Label label_DataStorageAreaDeviceWordLength;

        /// <summary>
        /// Until sign label
        /// </summary>
        private Label label_UntilSign;

        /// <summary>
        /// Data storage area end device TextBox
        /// </summary>
        private TextBox textBox_DataStorageAreaEndDevice;

        /// <summary>
        /// Available device label
        /// </summary>
        private Label label_AvailableDevice;
      
        /// <summary>
        /// Avalable range label
        /// </summary>
        private Label label_AvailableRange;
        
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Constructor
        /// </summary>
        public ElementConvertNotDialog()
        {
            // InitializeComponent must run first because InitializeControlString writes text and
            // data sources into the controls it creates.
            InitializeComponent();
            // Binds the mode and convert-size lists. The byte swap list stays unbound at this
            // point because the data length box is still empty; it is first built when SetData
            // writes a length.
            InitializeControlString();
        }
        #endregion


        #region PUBLIC FUNCTION
        /// <summary>
        /// Sets data to control
        /// </summary>
        /// <param name="stElement">Element</param>
        /// <param name="dwPacketLength">packetlength</param>
        /// <param name="bytePacketType">packettype</param>
        /// <param name="wElementNo">wElementNo</param>
        /// <param name="llElementID">ElementID</param>
        public void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt32 dwPacketLength, Byte bytePacketType, UInt16 wElementNo, UInt64 llElementID)
        {
            // The helper is created before SetConvertNotData because the control writes there
            // raise TextChanged handlers that reach UpdateDeviveValue, whose device parsing calls
            // into it. CheckElementName, the storage area check and GetData also call it, so none
            // of them may run before SetData.
            m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);
            m_SimpleDevCommFunction.CreateDeviceCodemap();
            m_SimpleDevCommFunction.GetIONo();

            // Only the two device modes this dialog edits load the element's stored values.
            // Constant and any other frame type get defaults, so an element of another kind opens
            // as a new fixed-mode element named with its element number.
            switch (stElement.byteFrameType)
            {
                case (byte)EnumSimpleDevCommElementType.Constant:
                    //Not Setting (Warning remove)
                    this.SetConvertNotData(true, stElement, wElementNo);
                    break;
                case (byte)EnumSimpleDevCommElementType.DeviceNotConvert:
                case (byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert:
                    //ConvertNotData Setting
                    this.SetConvertNotData(false, stElement, wElementNo);
                    break;
                default:
                    //ConvertNotData Setting (Warning Setting Data) 
                    this.SetConvertNotData(true, stElement, wElementNo);
                    break;
            }

            //PacketLength
            m_dwPacketLength = dwPacketLength;

            //PrtclType Setting
            string szPrtType = "";
            // An unknown packet type leaves szPrtType empty, so the title format is filled with an
            // empty string. This replaces the unformatted title set by InitializeControlString.
            switch (bytePacketType)
            {
                case (byte)EnumSimpleDevCommPrtclType.Tx:
                    //Transmission
                    szPrtType = StringResource.Instance.GetString(GXW3StringID.Text_TreeView_Tx);
                    break;
                case (byte)EnumSimpleDevCommPrtclType.Rx:
                    //Receive
                    szPrtType = StringResource.Instance.GetString(GXW3StringID.Text_TreeView_Rx);
                    break;
                default:
                    break;
            }
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.Title_PartsEditor_ElementConvertNotDialog), szPrtType);
        }


        /// <summary>
        /// Gets Data from control
        /// </summary>
        /// <param name="stElement">Element</param>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            //Element name
            stElement.szElementName = textBox_ElementName.Text;

            //Element mode
            stElement.byteFrameType = GetElementMode();

            //DataLength
            m_stElementNotConvert.wDataLength = GetDataLength();

            //ConvertSize
            m_stElementNotConvert.ucDataStorageUnit = GetConvertSize();

            //ByteSwap
            m_stElementNotConvert.ucByteSwap = Convert.ToByte(comboBox_ByteSwap.SelectedValue);

            //ElementMode->DeviceSetting
            if ((Byte)EnumSimpleDevCommElementType.DeviceNotConvert == stElement.byteFrameType)
            {
                // Fixed mode saves the start device. It was last parsed from the start box, either
                // by CheckDataStorageAreaSetting on OK or by CalcDataStorageAreaEndDev during
                // recalculation. m_stElementNotConvert has just been refreshed from the controls,
                // while m_stElementConvert is passed as SetData left it: decoded for a loaded
                // element, default for a new one.
                m_SimpleDevCommFunction.SetDeviceData(ref stElement, m_stElementNotConvert, m_stElementConvert, m_stStartDeviceName);
            }
            else if ((Byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert == stElement.byteFrameType)
            {
                // Variable mode saves the length storage device instead, and the derived start
                // device is not passed. Any other mode returns with only the name and mode written
                // into stElement.
                m_SimpleDevCommFunction.SetDeviceData(ref stElement, m_stElementNotConvert, m_stElementConvert, m_stDataLengthStorageAreaDeviceName);
            }
        }
        #endregion
        #region PRIVATE FUNCTION

        #region UI EVENTS
        /// <summary>
        /// Tap OK Button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Each check runs only while the earlier ones passed, so at most one message box
            // appears and focus lands on the first field in error.
            bool bResult = true;

            //Check element name
            if (bResult)
            {
                bResult = this.CheckElementName();
            }

            //Check data length
            if (bResult)
            {
                bResult = this.CheckDataLength();
            }

            //Check data storage area setting
            if (bResult)
            {
                // The mode is read from the combo at click time because the storage area check
                // uses a different text box and range in each mode.
                Byte byteElementMode = this.GetElementMode();
                bResult = this.CheckDataStorageAreaSetting(byteElementMode);
            }

            if (!bResult)
            {
                // The OK button carries DialogResult.OK, which would close the dialog. Resetting
                // it to None keeps the dialog open so the user can correct the focused field.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Selected index changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void comboBox_ElementMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Update
            Byte byteElementMode = this.GetElementMode();
            // UpdateMode switches the visible rows and moves the typed device text into the box
            // the new mode uses. Those text writes raise TextChanged, which recomputes the device
            // range.
            this.UpdateMode(byteElementMode);
        }
        /// <summary>
        /// Selected index changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void comboBox_ConvertSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Update
            this.UpdateDeviveValue();
        }

        /// <summary>
        /// TextBox text changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void textbox_DataLength_TextChanged(object sender, EventArgs e)
        {
            //Update
            this.UpdateDeviveValue();
            // The byte swap choices depend on the data length, so the list is rebuilt on every
            // length edit. The current entry is captured first because rebinding replaces the
            // selection.
            var byteSwap = this.comboBox_ByteSwap.SelectedItem;
            this.InitializeByteSwapComboDataSource();
            // The old entry is restored only if the rebuilt list still holds it. For example,
            // going from a length of 4 to 2 drops the two word-level swaps, so a word swap
            // selection is left to the new binding.
            if (byteSwap != null && this.comboBox_ByteSwap.Items.Contains(byteSwap))
            {
                this.comboBox_ByteSwap.SelectedItem = byteSwap;
            }
        }
        /// <summary>
        /// TextBox text changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void textbox_DataLengthStorageAreaDevice_TextChanged(object sender, EventArgs e)
        {
            //Update
            this.UpdateDeviveValue();
        }
        /// <summary>
        /// TextBox text changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void textbox_DataStorageAreaStartDevice_TextChanged(object sender, EventArgs e)
        {
            //Update
            this.UpdateDeviveValue();
        }

        #endregion //UI EVENTS

        #region UPDATE UI
        /// <summary>
        /// Gets selected element mode
        /// </summary>
        /// <returns>El.Mode</returns>
        private Byte GetElementMode()
        {
            // Fixed mode is the fallback when the selected value cannot be converted. A null
            // SelectedValue converts to 0 without throwing, so the fallback does not cover it.
            Byte byteElementMode = (Byte)EnumSimpleDevCommElementType.DeviceNotConvert;
            try
            {
                byteElementMode = Convert.ToByte(comboBox_ElementMode.SelectedValue);
            }
            catch
            {
            }
            return byteElementMode;
        }
        /// <summary>
        /// Gets selected convert size
        /// </summary>
        /// <returns>Convert size</returns>
        private Byte GetConvertSize()
        {
            // A value that cannot be converted yields 0. CalcWordLength turns any size other than
            // Byte or Word into 0 words.
            Byte byteConvertSize = 0;
            try
            {
                byteConvertSize = Convert.ToByte(comboBox_ConvertSize.SelectedValue);
            }
            catch
            {
            }
            return byteConvertSize;
        }
        /// <summary>
        /// Gets data length
        /// </summary>
        /// <returns>Data length</returns>
        private UInt16 GetDataLength()
        {
            UInt16 wDataLength = 0;

            // TryParse leaves 0 on failure, so empty, non-numeric, negative or above-65535 text
            // all read as length 0. UpdateDeviveValue treats 0 as no range to show.
            UInt16.TryParse(this.textBox_DataLength.Text, out wDataLength);

            return wDataLength;
        }

        /// <summary>
        /// Sets ConvertNot data
        /// </summary>
        /// <param name="bInitialize">Is initialize</param>
        /// <param name="stElement">Element</param>
        /// <param name="wElementNo">Element No</param>
        private void SetConvertNotData(bool bInitialize, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt16 wElementNo)
        {
            // With bInitialize set, stElement is ignored and a new element's defaults are written,
            // with the name built from the name prefix and wElementNo (element 3 gets the prefix
            // plus "3"). Otherwise the helper decodes the stored element into the two element
            // structures and a start device.
            if (bInitialize)
            {
                //set initial value
                textBox_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.Prefix_ElmementName) + wElementNo.ToString();
                this.comboBox_ElementMode.SelectedValue = (Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceNotConvert;
                // The length is written before the byte swap value because its TextChanged handler
                // rebuilds the byte swap list. Written after it, the rebuild could replace the
                // NotConvert selection.
                this.textBox_DataLength.Text = ((ushort)1).ToString();
                this.comboBox_ConvertSize.SelectedValue = (Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommConvertSize.Byte;
                this.comboBox_ByteSwap.SelectedValue = (Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommByteSwap.NotConvert;
                this.textBox_DataStorageAreaStartDevice.Text = String.Empty;

                //Update
                this.UpdateMode((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceNotConvert);
                // These direct calls bring the layout and the word count label in line with the
                // defaults even when the writes above raised no change event, for example when a
                // combo already held the same value.
                this.UpdateDeviveValue();
            }
            else
            {
                //Single No Setting
                STDEVICECODE_SB stStartDevice = new STDEVICECODE_SB();

                //Get data
                //ElementName
                textBox_ElementName.Text = stElement.szElementName;

                //ElementMode
                comboBox_ElementMode.SelectedValue = stElement.byteFrameType;
                // The layout is switched before any device text is written because UpdateMode
                // moves whatever text sits in the boxes. Writing first would let it move the
                // loaded device into the other box and clear the one just filled.
                this.UpdateMode(stElement.byteFrameType);

                //ElementMode->DeviceSetting
                if ((Byte)EnumSimpleDevCommElementType.DeviceNotConvert == stElement.byteFrameType)
                {
                    // GetDeviceData decodes the stored element into the shared structures and the
                    // start device. The length is then written before the convert size and swap
                    // value, so the list rebuilt by the length's handler already holds every entry
                    // the stored swap value may select.
                    m_SimpleDevCommFunction.GetDeviceData(stElement, ref m_stElementNotConvert, ref m_stElementConvert, ref stStartDevice);

                    //Data length
                    textBox_DataLength.Text = m_stElementNotConvert.wDataLength.ToString();

                    //Convert size
                    comboBox_ConvertSize.SelectedValue = (Byte)m_stElementNotConvert.ucDataStorageUnit;

                    //Byte swap
                    comboBox_ByteSwap.SelectedValue = (Byte)m_stElementNotConvert.ucByteSwap;

                    //Data length storage area device word length label
                    UInt32 dwWordLength = m_SimpleDevCommFunction.GetWordLength(stElement.byteFrameType, m_stElementNotConvert, m_stElementConvert);

                    //Label text
                    label_DataStorageAreaDeviceWordLength.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVNUM), dwWordLength.ToString(), StringResource.Instance.GetString(GXW3StringID.Unit_ElementConvertDialog_DeviceWordLength));

                    //Data storage area start device label
                    textBox_DataStorageAreaStartDevice.Text = m_SimpleDevCommFunction.GetDeviceString(stStartDevice);
                    // Writing the start box can re-parse its text into m_stStartDeviceName through
                    // the recalculation. The decoded device is stored last so the field holds it
                    // as loaded, ready for GetData.
                    m_stStartDeviceName = stStartDevice;
                }
                else if ((Byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert == stElement.byteFrameType)
                {
                    // Decoding works as in fixed mode, but here the device is the length storage
                    // device. The word count label shows one less than GetWordLength returns, in
                    // line with the extra word the variable-mode OK check adds for the length
                    // device at the start of the range.
                    m_SimpleDevCommFunction.GetDeviceData(stElement, ref m_stElementNotConvert, ref m_stElementConvert, ref stStartDevice);

                    //Data length
                    textBox_DataLength.Text = m_stElementNotConvert.wDataLength.ToString();

                    //Convert size
                    comboBox_ConvertSize.SelectedValue = (Byte)m_stElementNotConvert.ucDataStorageUnit;

                    //Byte swap
                    comboBox_ByteSwap.SelectedValue = (Byte)m_stElementNotConvert.ucByteSwap;

                    //Data length storage area device word length label
                    UInt32 dwWordLength = m_SimpleDevCommFunction.GetWordLength(stElement.byteFrameType, m_stElementNotConvert, m_stElementConvert);

                    //Label text
                    label_DataStorageAreaDeviceWordLength.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVNUM), (dwWordLength - 1).ToString(), StringResource.Instance.GetString(GXW3StringID.Unit_ElementConvertDialog_DeviceWordLength));

                    //Data length storage area device label
                    textBox_DataLengthStorageAreaDevice.Text = m_SimpleDevCommFunction.GetDeviceString(stStartDevice);
                    // Stored after the box write, whose recalculation parses into this same field,
                    // so the field ends up holding the decoded device.
                    m_stDataLengthStorageAreaDeviceName = stStartDevice;

                }
            }
        }

        /// <summary>
        /// Updates UI mode
        /// </summary>
        /// <param name="byteElementMode">Element mode</param>
        private void UpdateMode(Byte byteElementMode)
        {
            // Fixed mode: the user types the start device, so the length storage row is hidden and
            // the start box is editable.
            if ((byte)EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
            {
                label_DataLengthStorageAreaDevice.Visible = false;
                textBox_DataLengthStorageAreaDevice.Visible = false;
                label_DataLengthStorageAreaDeviceWordLength.Visible = false;
                textBox_DataStorageAreaStartDevice.Enabled = true;

                // Both row labels are reset on every switch because variable mode renames the
                // start row as the data storage area.
                label_DataLengthStorageAreaDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVDATALENDEV);
                label_DataStorageAreaStartDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_STADEV);

                //Move value to another textbox
                string szDevName1 = textBox_DataLengthStorageAreaDevice.Text;
                // The source box is cleared before the target is written. Each write raises
                // TextChanged, and the recalculation reads the mode from the combo, which already
                // holds the new mode.
                textBox_DataLengthStorageAreaDevice.Text = string.Empty;
                textBox_DataStorageAreaStartDevice.Text = szDevName1;

            }
            else if ((Byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
            {
                // Variable mode: the user types the length storage device and the start device is
                // derived from it, so the start box is shown disabled as an output.
                label_DataLengthStorageAreaDevice.Visible = true;
                textBox_DataLengthStorageAreaDevice.Visible = true;
                label_DataLengthStorageAreaDeviceWordLength.Visible = true;
                textBox_DataStorageAreaStartDevice.Enabled = false;

                label_DataLengthStorageAreaDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVDATALENVDEV);
                label_DataStorageAreaStartDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVDATASTAREA);

                //Move value to another textbox
                string szDevName2 = textBox_DataStorageAreaStartDevice.Text;
                // Text typed as a start device in fixed mode becomes the length storage device.
                // Its TextChanged recalculation then fills the start box with the device that
                // follows it.
                textBox_DataStorageAreaStartDevice.Text = string.Empty;
                textBox_DataLengthStorageAreaDevice.Text = szDevName2;
            }
        }

        /// <summary>
        /// Updates device value
        /// </summary>
        private void UpdateDeviveValue()
        {
            // Recomputes the word count label and the derived device boxes from the current
            // controls. It runs on every change to the length, the convert size and either device
            // box.
            Byte byteElementMode = this.GetElementMode();
            Byte byteConvertSize = this.GetConvertSize();

            // With no length, only the derived box is cleared: the end device in fixed mode, or
            // the start device in variable mode, whose own TextChanged handler then runs this
            // method again. The word count label keeps its last text.
            if (String.IsNullOrEmpty(this.textBox_DataLength.Text))
            {
                if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
                {
                    //NotConvert

                    //Update device end value
                    this.textBox_DataStorageAreaEndDevice.Text = String.Empty;
                }
                else if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
                {
                    //VariableNotConvert

                    //Update devicestart value
                    this.textBox_DataStorageAreaStartDevice.Text = String.Empty;
                }
                return;
            }

            UInt16 wDataLength = this.GetDataLength();

            // A length of 0, which is also what unparsable text reads as, is handled the same way
            // as an empty box.
            if (wDataLength == 0)
            {
                if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
                {
                    //NotConvert

                    //Update device end value
                    this.textBox_DataStorageAreaEndDevice.Text = String.Empty;
                }
                else if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
                {
                    //VariableNotConvert

                    //Update devicestart value
                    this.textBox_DataStorageAreaStartDevice.Text = String.Empty;
                }
                return;
            }

            // Example: 5 bytes in Byte size give 3 words. The label and the end device calculation
            // both use this count.
            UInt16 wWordLength = this.CalcWordLength(wDataLength, byteConvertSize);

            //Label display
            label_DataStorageAreaDeviceWordLength.Text =
                String.Format(StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVNUM), wWordLength.ToString(), StringResource.Instance.GetString(GXW3StringID.Unit_ElementConvertDialog_DeviceWordLength));


            // Fixed mode derives only the end device from the typed start. Variable mode writes
            // the start box first, so the end is computed from the freshly derived start; that
            // write also re-enters this method through the start box's TextChanged handler.
            if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
            {
                //NotConvert
                //Calculate DataStorageAreaEndDev
                this.textBox_DataStorageAreaEndDevice.Text = this.CalcDataStorageAreaEndDev(this.textBox_DataStorageAreaStartDevice.Text, wWordLength);
            }
            else if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
            {
                //VariableNotConvert
                //Calculate DataStorageAreaStartDev
                this.textBox_DataStorageAreaStartDevice.Text = this.CalcDataStorageAreaStartDev(this.textBox_DataLengthStorageAreaDevice.Text);

                //Calculate DataStorageAreaEndDev
                this.textBox_DataStorageAreaEndDevice.Text = this.CalcDataStorageAreaEndDev(this.textBox_DataStorageAreaStartDevice.Text, wWordLength);
            }

        }

        /// <summary>
        /// Calculates data storage area start device
        /// </summary>
        /// <param name="szDataLengthStorageAreaDev">Data length storage area device</param>
        /// <returns>Data storage area start device</returns>
        private string CalcDataStorageAreaStartDev(string szDataLengthStorageAreaDev)
        {
            // Returns the device after the length storage device, or empty text when the input is
            // unusable. As side effects it parses the input into
            // m_stDataLengthStorageAreaDeviceName and the result into m_stStartDeviceName, the
            // fields GetData reads.
            string szDataStorageAreaStartDev = string.Empty;

            // One word for a word device. It is raised to 16 below for a bit device, where one
            // word spans 16 bit numbers.
            UInt32 dwDevPoint = 1;

            if (m_SimpleDevCommFunction.SetDeviceString(szDataLengthStorageAreaDev, ref m_stDataLengthStorageAreaDeviceName))
            {
                // A bit device must sit on a 16-point boundary to be used as a word: number 32
                // passes, 33 yields empty text.
                if (m_stDataLengthStorageAreaDeviceName.IsBitDevice() && m_stDataLengthStorageAreaDeviceName.dwDevNo % 16 != 0)
                {
                    return string.Empty;
                }

                m_stStartDeviceName = m_stDataLengthStorageAreaDeviceName;
                if (m_stStartDeviceName.IsBitDevice())
                {
                    dwDevPoint = 16;
                }
                //Add dev no
                try
                {
                    // checked turns a wrap past UInt32.MaxValue into an exception, which is
                    // reported as empty text. Example: bit device 32 gives a start of 48, and word
                    // device 100 gives 101.
                    m_stStartDeviceName.dwDevNo = checked(m_stStartDeviceName.dwDevNo + dwDevPoint);
                }
                catch
                {
                    return string.Empty;
                }

                // Any nonzero result from the range check over the length device through the start
                // device leaves the box empty.
                if (m_SimpleDevCommFunction.CheckDeviceRange(m_stDataLengthStorageAreaDeviceName, m_stStartDeviceName) != 0)
                {
                    return string.Empty;
                }

                szDataStorageAreaStartDev = m_SimpleDevCommFunction.GetDeviceString(m_stStartDeviceName);
            }
            else
            {
                // Text that fails to parse but becomes a valid device once a digit 0 is appended,
                // for instance text still lacking its number, is echoed back in upper case instead
                // of cleared.
                if (m_SimpleDevCommFunction.IsValidDevice(szDataLengthStorageAreaDev + "0"))
                {
                    //Assign szText
                    szDataStorageAreaStartDev = szDataLengthStorageAreaDev.ToUpperInvariant();
                }
                else
                {
                    return string.Empty;
                }
            }

            return szDataStorageAreaStartDev;
        }
        /// <summary>
        /// Calculates data storage area end device
        /// </summary>
        /// <param name="szDataStorageAreaStartDev">Data storage area start device</param>
        /// <param name="dwDevPoint">Device point</param>
        /// <returns>Data storage area start device</returns>
        private string CalcDataStorageAreaEndDev(string szDataStorageAreaStartDev, UInt32 dwDevPoint)
        {
            // Returns the last device of a block of dwDevPoint words from the given start, or
            // empty text. It re-parses the start into m_stStartDeviceName, so in fixed mode each
            // recalculation also refreshes the device GetData will save.
            string szDataStorageAreaEndDev = string.Empty;


            STDEVICECODE_SB stEndDeviceName = new STDEVICECODE_SB();

            if (m_SimpleDevCommFunction.SetDeviceString(szDataStorageAreaStartDev, ref m_stStartDeviceName))
            {

                // The same 16-point alignment rule as for the start derivation: a bit start of 33
                // yields empty text.
                if (m_stStartDeviceName.IsBitDevice() && m_stStartDeviceName.dwDevNo % 16 != 0)
                {
                    return string.Empty;
                }
                //CopyDeviceCode 
                stEndDeviceName = m_stStartDeviceName;


                //Add point
                if (stEndDeviceName.IsBitDevice())
                {
                    // A bit device counts 16 bit numbers per word. Example: bit start 32 with 2
                    // words spans 32 points and ends at 63; word start 100 with 3 words ends at
                    // 102.
                    dwDevPoint = dwDevPoint * 16;
                }

                //End device no
                //Out of device
                try
                {
                    // The end is inclusive, hence the minus one. checked turns a wrap past
                    // UInt32.MaxValue into empty text.
                    stEndDeviceName.dwDevNo = checked(stEndDeviceName.dwDevNo + (dwDevPoint - 1));
                }
                catch
                {
                    return string.Empty;
                }

                //device range
                if (m_SimpleDevCommFunction.CheckDeviceRange(m_stStartDeviceName, stEndDeviceName) != 0)
                {
                    // A range the helper rejects leaves the end box empty, not partly filled.
                    return string.Empty;
                }

                //Assign szText
                szDataStorageAreaEndDev = m_SimpleDevCommFunction.GetDeviceString(stEndDeviceName);

            }
            else
            {
                // Unparsable text that becomes valid with a trailing 0 is mirrored in upper case,
                // the same as in the start derivation.
                if (m_SimpleDevCommFunction.IsValidDevice(szDataStorageAreaStartDev + "0"))
                {
                    //Assign szText
                    szDataStorageAreaEndDev = szDataStorageAreaStartDev.ToUpperInvariant();
                }
                else
                {
                    return string.Empty;
                }
            }

            return szDataStorageAreaEndDev;
        }

        /// <summary>
        /// Calculates word length
        /// </summary>
        /// <param name="wDataLength">Data length</param>
        /// <param name="ucConvertSize">Convert size</param>
        /// <returns>Word length</returns>
        private ushort CalcWordLength(UInt16 wDataLength, Byte ucConvertSize)
        {
            // Bytes are rounded up to whole words: 1 byte gives 1 word, 5 give 3, and 4096 give
            // 2048. Word size takes the length as a word count, and any other size gives 0.
            UInt16 wWordLength = 0;

            if (ucConvertSize == (Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommConvertSize.Byte)
            {
                wWordLength = (UInt16)((wDataLength + 1) / 2);
            }
            else if ((Byte)Mileria.GXW3.Utility.Managed.SimpleDevComm.EnumSimpleDevCommConvertSize.Word == ucConvertSize)
            {
                wWordLength = wDataLength;
            }

            return wWordLength;
        }
        #endregion //UPDATE UI

        #region CHECK INPUT
        /// <summary>
        /// Checks element name
        /// </summary>
        /// <returns>true : OK, false : NG</returns>
        private bool CheckElementName()
        {
            bool bResult = true;
            string szText = textBox_ElementName.Text;

            // Any nonzero code from the helper fails the check.
            UInt32 dwErrorValue = m_SimpleDevCommFunction.CheckElementName(szText);

            if (dwErrorValue != 0)
            {
                string szTitle =
                    StringResource.Instance.GetString(GXW3StringID.MessageTitle_1000);
                string szMessage = String.Empty;
                // Only the empty and illegal-character codes have messages. Any other nonzero code
                // still shows the box, with empty message text.
                switch (dwErrorValue)
                {
                    case (UInt32)EnumElementErrorCode.Empty://0x0001
                        szMessage = StringResource.Instance.GetString(GXW3StringID.MessageField_2_702);
                        break;
                    case (UInt32)EnumElementErrorCode.ControlCharOrIllegalChar://0x0002
                        szMessage = StringResource.Instance.GetString(GXW3StringID.MessageField_4_860);
                        break;

                    default:
                        break;
                }

                MessageBox.Show(
                    szMessage,
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                    );

                // Focus returns to the name so the user can correct it while the dialog stays
                // open.
                textBox_ElementName.Focus();

                bResult = false;
            }

            return bResult;
        }
        /// <summary>
        /// Checks data length range
        /// </summary>
        /// <returns>true : OK, false : NG</returns>
        private bool CheckDataLength()
        {
            ErrorValue errorValue = ErrorValue.Succeed;
            bool bResult = true;

            // Empty text fails as Empty. Text that is not a UInt16, or a value outside 1 to 4096,
            // fails as OverRange.
            String szDataLength = textBox_DataLength.Text;
            if (String.IsNullOrEmpty(szDataLength))
            {
                //DataLength is empty
                errorValue = ErrorValue.Empty;

            }
            else
            {
                UInt16 wDataLength = 0;
                if (UInt16.TryParse(szDataLength, out wDataLength))
                {
                    if (cwMIN_DATA_LENGTH > wDataLength || cwMAX_DATA_LENGTH < wDataLength)
                    {
                        //data length over range
                        errorValue = ErrorValue.OverRange;
                    }

                }
                else
                {
                    //data length over range
                    errorValue = ErrorValue.OverRange;
                }

                //Packet size over
                if (ErrorValue.Succeed == errorValue)
                {
                    // Only a length within range reaches this test, which reuses 4096 as the cap
                    // on the packet's existing length plus this element. Example: a packet length
                    // of 4000 plus 100 gives 4100 and fails as PacketSizeOver.
                    if (cwMAX_DATA_LENGTH < (m_dwPacketLength + wDataLength))
                    {
                        //MAX:4096byte
                        errorValue = ErrorValue.PacketSizeOver;
                    }

                }
            }


            // Any failure shows its message and moves focus to the length box.
            if (ErrorValue.Succeed != errorValue)
            {
                //Error output
                this.DisplayError(errorValue);

                //Setting
                textBox_DataLength.Focus();

                //Assign bResult
                bResult = false;
            }

            return bResult;

        }
        /// <summary>
        /// Checks data storage area setting
        /// </summary>
        /// <param name="byteElementMode">Element mode</param>
        /// <returns>true : OK, false : NG</returns>
        private bool CheckDataStorageAreaSetting(Byte byteElementMode)
        {
            // Returns true when the mode's device box is blank or describes a range the helper
            // accepts. Otherwise it shows the helper's message, focuses the box and returns false.
            // A code of 0 means valid, and 2 is set here when parsing or end calculation fails.
            bool bResult = true;
            UInt32 dwRet = 0;

            string szText = string.Empty;

            if ((byte)EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
            {
                szText = this.textBox_DataStorageAreaStartDevice.Text;

                // A blank start device passes without further checks, so the storage area may be
                // left unset.
                if (string.IsNullOrWhiteSpace(szText))
                {
                    return true;
                }

                // Parsing stores into m_stStartDeviceName, the field GetData passes for fixed
                // mode.
                if (!m_SimpleDevCommFunction.SetDeviceString(szText, ref m_stStartDeviceName))
                {
                    dwRet = 2;
                }

                if (dwRet == 0)
                {
                    // CheckBitDeviceUnit may rewrite szText through its ref parameter. When it
                    // returns ArrangeDeviceName, the rewritten text is put back into the box
                    // below.
                    dwRet = m_SimpleDevCommFunction.CheckBitDeviceUnit(ref szText, ref m_stStartDeviceName);
                }

                if (dwRet == 0)
                {
                     STDEVICECODE_SB stEndDeviceName = new STDEVICECODE_SB();

                    UInt16 wDataLength = this.GetDataLength();
                    Byte byteConvertSize = this.GetConvertSize();
                    UInt16 wWordLength = this.CalcWordLength(wDataLength, byteConvertSize);

                    // The block covers just the data words from the start device. A failed end
                    // calculation is reported as code 2, like a parse failure.
                    if (m_SimpleDevCommFunction.GetEndDevice(m_stStartDeviceName, wWordLength, out stEndDeviceName))
                    {
                        dwRet = m_SimpleDevCommFunction.CheckDeviceRange(m_stStartDeviceName, stEndDeviceName);
                    }
                    else
                    {
                        dwRet = 2;
                    }
                }
            }
            else if ((byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
            {

                // Variable mode checks the length storage device the user typed, not the derived
                // start box.
                szText = this.textBox_DataLengthStorageAreaDevice.Text;

                if (string.IsNullOrWhiteSpace(szText))
                {
                    return true;
                }

                if (!m_SimpleDevCommFunction.SetDeviceString(szText, ref m_stDataLengthStorageAreaDeviceName))
                {
                    dwRet = 2;
                }

                if (dwRet == 0)
                {
                    dwRet = m_SimpleDevCommFunction.CheckBitDeviceUnit(ref szText, ref m_stDataLengthStorageAreaDeviceName);
                }

                if (dwRet == 0)
                {
                    STDEVICECODE_SB stEndDeviceName = new STDEVICECODE_SB();

                    UInt16 wDataLength = this.GetDataLength();
                    Byte byteConvertSize = this.GetConvertSize();
                    UInt16 wWordLength = this.CalcWordLength(wDataLength, byteConvertSize);
                    //+1 byte
                    wWordLength++;
                    
                    // The range begins at the length storage device and covers one word more than
                    // the data. Example: 5 bytes in Byte size give 3 words, so 4 words from the
                    // length device are checked.
                    if (m_SimpleDevCommFunction.GetEndDevice(m_stDataLengthStorageAreaDeviceName, wWordLength, out stEndDeviceName))
                    {
                        dwRet = m_SimpleDevCommFunction.CheckDeviceRange(m_stDataLengthStorageAreaDeviceName, stEndDeviceName);
                    }
                    else
                    {
                        dwRet = 2;
                    }
                }
            }

            // The message box is skipped when the helper returns no text for the code, but the box
            // is still focused and the check still fails.
            if (0 != dwRet)
            {
                string szTitle = "";
                szTitle = StringResource.Instance.GetString(GXW3StringID.MessageTitle_1000);

                //get erros message
                string szMessage = "";
                szMessage = m_SimpleDevCommFunction.GetErrorMessage(dwRet, szText);

                if (!string.IsNullOrEmpty(szMessage))
                {
                    MessageBox.Show(
                        szMessage,
                        szTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                        );
                }



                // Only ArrangeDeviceName writes the helper's adjusted text back into the box;
                // other errors leave the user's text in place.
                if ((byte)EnumSimpleDevCommElementType.DeviceNotConvert == byteElementMode)
                {
                    if ((UInt32)EnumElementErrorCode.ArrangeDeviceName == dwRet)
                    {
                        textBox_DataStorageAreaStartDevice.Text = szText;
                    }

                    //focus
                    textBox_DataStorageAreaStartDevice.Focus();
                }
                else if ((byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert == byteElementMode)
                {
                    if ((UInt32)EnumElementErrorCode.ArrangeDeviceName == dwRet)
                    {
                        textBox_DataLengthStorageAreaDevice.Text = szText;
                    }

                    //focus
                    textBox_DataLengthStorageAreaDevice.Focus();
                }


                bResult = false;
            }
            return bResult;
        }
        #endregion //CHECK INPUT
        #region MESSAGE
        /// <summary>
        /// Displays error
        /// </summary>
        /// <param name="errorValue">Error value</param>
        private void DisplayError(ErrorValue errorValue)
        {
            string szTitle =
                StringResource.Instance.GetString(GXW3StringID.MessageTitle_1000);
            string szMessage = "";
            // The OverRange message is filled with the limits 1 and 4096. Succeed has no message,
            // and CheckDataLength never passes it here.
            switch (errorValue)
            {
                case ErrorValue.Empty:
                    szMessage = StringResource.Instance.GetString(GXW3StringID.MessageField_2_702);
                    break;
                case ErrorValue.OverRange:
                    szMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.MessageField_4_862), cwMIN_DATA_LENGTH.ToString(), cwMAX_DATA_LENGTH.ToString());
                    break;
                case ErrorValue.PacketSizeOver:
                    szMessage = StringResource.Instance.GetString(GXW3StringID.MessageField_4_104);
                    break;
                default:
                    break;
            }

            MessageBox.Show(
                szMessage,
                szTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
                );
        }
        #endregion //MESSAGE
        /// <summary>
        /// ByteSwap
        /// </summary>
        private void InitializeByteSwapComboDataSource()
        {
            // An empty length returns without touching the binding, so the list built for the last
            // non-empty length stays in place.
            if (String.IsNullOrEmpty(this.textBox_DataLength.Text))
            {
                return;
            }

            var byteSwapList = new Dictionary<Object, string>();
            UInt16 wDataLength = this.GetDataLength();
            // Lengths of 1 to 3 offer only the no-swap and byte-swap choices. Any other length,
            // including 0 from unparsable text, also offers the two word-level swaps.
            if (1 == wDataLength || 2 == wDataLength || 3 == wDataLength)
            {
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.NotConvert] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ChangeOrder);
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.UpDownByte] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_UpAndDownByte);
            }
            else
            {
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.NotConvert] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ChangeOrder);
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.UpDownByte] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_UpAndDownByte);
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.UpDownByteWord] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_UpperDownByteWord);
                byteSwapList[(byte)EnumSimpleDevCommByteSwap.UpDownByteWordUpDownByte] = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_UpDownWordByte);
            }

            // Each rebuild binds a new BindingSource over the Dictionary. With ValueMember Key,
            // SelectedValue yields the boxed byte key that GetData converts.
            comboBox_ByteSwap.DataSource = new BindingSource(byteSwapList, null);
            comboBox_ByteSwap.ValueMember = "Key";
            comboBox_ByteSwap.DisplayMember = "Value";
        }
        #endregion

        #region DISPOSE

        /// <summary>
        /// Releases resources
        /// </summary>
        /// <param name="disposing">Is disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Because the SelectedIndexChanged event will be performed when the Combobox is disposed, Server error occurs.
                // Therefore, it removes the following event before disposing.
                if (this.comboBox_ElementMode != null)
                {
                    this.comboBox_ElementMode.SelectedIndexChanged -= this.comboBox_ElementMode_SelectedIndexChanged;
                    var dataSource = this.comboBox_ElementMode.DataSource as BindingSource;
                    if (dataSource != null)
                    {
                        dataSource.Dispose();
                        dataSource = null;
                        this.comboBox_ElementMode.DataSource = null;
                    }
                }
                if (this.comboBox_ConvertSize != null)
                {
                    this.comboBox_ConvertSize.SelectedIndexChanged -= this.comboBox_ConvertSize_SelectedIndexChanged;
                    var dataSource = this.comboBox_ConvertSize.DataSource as BindingSource;
                    if (dataSource != null)
                    {
                        dataSource.Dispose();
                        dataSource = null;
                        this.comboBox_ConvertSize.DataSource = null;
                    }
                }
                // The byte swap combo has no SelectedIndexChanged subscription, so only its
                // current binding source is released.
                var byteSwapDataSource = this.comboBox_ByteSwap.DataSource as BindingSource;
                if (byteSwapDataSource != null)
                {
                    byteSwapDataSource.Dispose();
                    byteSwapDataSource = null;
                    this.comboBox_ByteSwap.DataSource = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region INITIALIZATION

        /// <summary>
        /// Initializes control string
        /// </summary>
        private void InitializeControlString()
        {
            // The title gets the unformatted string here. SetData replaces it with the version
            // that names the transmit or receive direction.
            this.Text = StringResource.Instance.GetString(GXW3StringID.Title_PartsEditor_ElementConvertNotDialog);
            button_OK.Text = StringResource.Instance.GetString(GXW3StringID.Button_PartsEditor_OK);
            button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.Button_PartsEditor_Cancel);
            label_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ElementName);
            label_ElementMode.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ElementMode);
            label_DataLength.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_DataLength);
            label_DataLengthRange.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_DataLengthRange);
            label_ConvertSize.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ConvertSize);
            label_ByteSwap.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ByteSwap);
            groupBox_DataStorageAreaSetting.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DATASTAREASETTING);
            label_DataLengthStorageAreaDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVDATALENDEV);
            // This label is set only here, with a count of 1, matching the single extra word the
            // variable-mode check adds for the length storage device.
            label_DataLengthStorageAreaDeviceWordLength.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVNUM), ((UInt32)1).ToString(), StringResource.Instance.GetString(GXW3StringID.Unit_ElementConvertDialog_DeviceWordLength));
            label_DataStorageAreaStartDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVDATASTAREA);
            // The data block word count label starts with the unformatted text and is filled in
            // later by UpdateDeviveValue or SetConvertNotData.
            label_DataStorageAreaDeviceWordLength.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_DEVNUM);
            label_UntilSign.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_UNTILSIGN);
            label_AvailableDevice.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_AVAILABLEDEV);
            label_AvailableRange.Text = StringResource.Instance.GetString(GXW3StringID.LABEL_ECD_AVAILABLERANGE);

            //Element mode
            var elementModeList = new Dictionary<Object, string>()
            {
                { (byte)EnumSimpleDevCommElementType.DeviceNotConvert, StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_DeviceNotConvert) },
                { (byte)EnumSimpleDevCommElementType.DeviceVariableNotConvert, StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_DeviceVariableNotConvert) },
            };
            // With ValueMember Key, SelectedValue is the boxed byte mode. The handler is attached
            // after binding, so the initial selection the data source makes does not run it.
            comboBox_ElementMode.DataSource = new BindingSource(elementModeList, null);
            comboBox_ElementMode.ValueMember = "Key";
            comboBox_ElementMode.DisplayMember = "Value";
            comboBox_ElementMode.SelectedIndexChanged += this.comboBox_ElementMode_SelectedIndexChanged;

            //Convert size
            var convertSizeList = new Dictionary<Object, string>()
            {
                { (byte)EnumSimpleDevCommConvertSize.Byte, StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ConvertSizeByte) },
                { (byte)EnumSimpleDevCommConvertSize.Word, StringResource.Instance.GetString(GXW3StringID.LABEL_PS_ECDL_ConvertSizeWord) },
            };
            // The same binding pattern as the mode list. Its handler is likewise attached after
            // binding, so the initial selection does not trigger a recalculation.
            comboBox_ConvertSize.DataSource = new BindingSource(convertSizeList, null);
            comboBox_ConvertSize.ValueMember = "Key";
            comboBox_ConvertSize.DisplayMember = "Value";
            comboBox_ConvertSize.SelectedIndexChanged += this.comboBox_ConvertSize_SelectedIndexChanged;

            //Byte swap
            this.InitializeByteSwapComboDataSource();
        }

        /// <summary>
        /// Initializes component
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ElementName = new System.Windows.Forms.Label();
            this.label_ElementMode = new System.Windows.Forms.Label();
            this.label_DataLength = new System.Windows.Forms.Label();
            this.label_DataLengthRange = new System.Windows.Forms.Label();
            this.label_ConvertSize = new System.Windows.Forms.Label();
            this.label_ByteSwap = new System.Windows.Forms.Label();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            this.comboBox_ElementMode = new System.Windows.Forms.ComboBox();
            this.textBox_DataLength = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
            this.comboBox_ConvertSize = new System.Windows.Forms.ComboBox();
            this.comboBox_ByteSwap = new System.Windows.Forms.ComboBox();
            this.groupBox_DataStorageAreaSetting = new System.Windows.Forms.GroupBox();
            this.label_DataLengthStorageAreaDevice = new System.Windows.Forms.Label();
            this.label_DataLengthStorageAreaDeviceWordLength = new System.Windows.Forms.Label();
            this.label_DataStorageAreaStartDevice = new System.Windows.Forms.Label();
            this.label_DataStorageAreaDeviceWordLength = new System.Windows.Forms.Label();
            this.label_UntilSign = new System.Windows.Forms.Label();
            this.label_AvailableDevice = new System.Windows.Forms.Label();
            this.label_AvailableRange = new System.Windows.Forms.Label();
            this.textBox_DataLengthStorageAreaDevice = new System.Windows.Forms.TextBox();
            this.textBox_DataStorageAreaStartDevice = new System.Windows.Forms.TextBox();
            this.textBox_DataStorageAreaEndDevice = new System.Windows.Forms.TextBox();
            this.groupBox_DataStorageAreaSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(350, 360);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 23);
            this.button_OK.TabIndex = 11;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_OK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(445, 360);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.button_Cancel.TabIndex = 12;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ElementName
            // 
            this.label_ElementName.Location = new System.Drawing.Point(20, 29);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(180, 20);
            this.label_ElementName.TabIndex = 13;
            this.label_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_ElementMode
            // 
            this.label_ElementMode.Location = new System.Drawing.Point(20, 55);
            this.label_ElementMode.Name = "label_ElementMode";
            this.label_ElementMode.Size = new System.Drawing.Size(180, 20);
            this.label_ElementMode.TabIndex = 15;
            this.label_ElementMode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_DataLength
            // 
            this.label_DataLength.Location = new System.Drawing.Point(20, 82);
            this.label_DataLength.Name = "label_DataLength";
            this.label_DataLength.Size = new System.Drawing.Size(180, 20);
            this.label_DataLength.TabIndex = 17;
            this.label_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_ConvertSize
            // 
            this.label_ConvertSize.Location = new System.Drawing.Point(20, 109);
            this.label_ConvertSize.Name = "label_ConvertSize";
            this.label_ConvertSize.Size = new System.Drawing.Size(180, 20);
            this.label_ConvertSize.TabIndex = 19;
            this.label_ConvertSize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_ByteSwap
            // 
            this.label_ByteSwap.Location = new System.Drawing.Point(20, 136);
            this.label_ByteSwap.Name = "label_ByteSwap";
            this.label_ByteSwap.Size = new System.Drawing.Size(180, 20);
            this.label_ByteSwap.TabIndex = 21;
            this.label_ByteSwap.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_ElementName
            // 
            this.textBox_ElementName.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ElementName.Location = new System.Drawing.Point(215, 26);
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(295, 20);
            this.textBox_ElementName.TabIndex = 14;
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_ElementName.KeyDown += OnKeyDown;
            // 
            // comboBox_ElementMode
            // 
            this.comboBox_ElementMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ElementMode.FormattingEnabled = true;
            this.comboBox_ElementMode.Location = new System.Drawing.Point(215, 52);
            this.comboBox_ElementMode.Name = "comboBox_ElementMode";
            this.comboBox_ElementMode.Size = new System.Drawing.Size(210, 20);
            this.comboBox_ElementMode.TabIndex = 16;
            this.comboBox_ElementMode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_DataLength
            // 
            this.textBox_DataLength.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataLength.Location = new System.Drawing.Point(215, 79);
            this.textBox_DataLength.Name = "textBox_DataLength";
            this.textBox_DataLength.Size = new System.Drawing.Size(210, 20);
            this.textBox_DataLength.TabIndex = 18;
            this.textBox_DataLength.MaxLength = 4;
            this.textBox_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_DataLength.KeyDown += OnKeyDown;
            this.textBox_DataLength.TextChanged += this.textbox_DataLength_TextChanged;
            // 
            // comboBox_ConvertSize
            // 
            this.comboBox_ConvertSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConvertSize.FormattingEnabled = true;
            this.comboBox_ConvertSize.Location = new System.Drawing.Point(215, 106);
            this.comboBox_ConvertSize.Name = "comboBox_ConvertSize";
            this.comboBox_ConvertSize.Size = new System.Drawing.Size(210, 20);
            this.comboBox_ConvertSize.TabIndex = 20;
            this.comboBox_ConvertSize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // comboBox_ByteSwap
            // 
            this.comboBox_ByteSwap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ByteSwap.FormattingEnabled = true;
            this.comboBox_ByteSwap.Location = new System.Drawing.Point(215, 133);
            this.comboBox_ByteSwap.Name = "comboBox_ByteSwap";
            this.comboBox_ByteSwap.Size = new System.Drawing.Size(210, 20);
            this.comboBox_ByteSwap.TabIndex = 22;
            this.comboBox_ByteSwap.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_DataLengthRange
            // 
            this.label_DataLengthRange.Location = new System.Drawing.Point(430, 84);
            this.label_DataLengthRange.Name = "label_DataLengthRange";
            this.label_DataLengthRange.Size = new System.Drawing.Size(150, 20);
            this.label_DataLengthRange.TabIndex = 23;
            this.label_DataLengthRange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // groupBox_DataStorageAreaSetting
            // 
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DataLengthStorageAreaDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.textBox_DataLengthStorageAreaDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DataLengthStorageAreaDeviceWordLength);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DataStorageAreaStartDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.textBox_DataStorageAreaStartDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_DataStorageAreaDeviceWordLength);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_UntilSign);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.textBox_DataStorageAreaEndDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_AvailableDevice);
            this.groupBox_DataStorageAreaSetting.Controls.Add(this.label_AvailableRange);
            this.groupBox_DataStorageAreaSetting.Location = new System.Drawing.Point(20, 165);
            this.groupBox_DataStorageAreaSetting.Name = "groupBox_DataStorageAreaSetting";
            this.groupBox_DataStorageAreaSetting.Size = new System.Drawing.Size(510, 170);
            this.groupBox_DataStorageAreaSetting.TabIndex = 0;
            this.groupBox_DataStorageAreaSetting.TabStop = false;
            this.groupBox_DataStorageAreaSetting.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_DataLengthStorageAreaDevice
            // 
            this.label_DataLengthStorageAreaDevice.Location = new System.Drawing.Point(20, 27);
            this.label_DataLengthStorageAreaDevice.Name = "label_DataLengthStorageAreaDevice";
            this.label_DataLengthStorageAreaDevice.Size = new System.Drawing.Size(200, 20);
            this.label_DataLengthStorageAreaDevice.TabIndex = 1;
            this.label_DataLengthStorageAreaDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_DataLengthStorageAreaDevice
            // 
            this.textBox_DataLengthStorageAreaDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataLengthStorageAreaDevice.Location = new System.Drawing.Point(250, 24);
            this.textBox_DataLengthStorageAreaDevice.MaxLength = 10;
            this.textBox_DataLengthStorageAreaDevice.Name = "textBox_DataLengthStorageAreaDevice";
            this.textBox_DataLengthStorageAreaDevice.Size = new System.Drawing.Size(108, 20);
            this.textBox_DataLengthStorageAreaDevice.TabIndex = 2;
            this.textBox_DataLengthStorageAreaDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_DataLengthStorageAreaDevice.KeyDown += OnKeyDown;
            this.textBox_DataLengthStorageAreaDevice.TextChanged += this.textbox_DataLengthStorageAreaDevice_TextChanged;
            // 
            // label_DataLengthStorageAreaDeviceWordLength
            // 
            this.label_DataLengthStorageAreaDeviceWordLength.Location = new System.Drawing.Point(365, 27);
            this.label_DataLengthStorageAreaDeviceWordLength.Name = "label_DataLengthStorageAreaDeviceWordLength";
            this.label_DataLengthStorageAreaDeviceWordLength.Size = new System.Drawing.Size(110, 20);
            this.label_DataLengthStorageAreaDeviceWordLength.TabIndex = 3;
            this.label_DataLengthStorageAreaDeviceWordLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_DataStorageAreaStartDevice
            // 
            this.label_DataStorageAreaStartDevice.Location = new System.Drawing.Point(20, 61);
            this.label_DataStorageAreaStartDevice.Name = "label_DataStorageAreaStartDevice";
            this.label_DataStorageAreaStartDevice.Size = new System.Drawing.Size(200, 20);
            this.label_DataStorageAreaStartDevice.TabIndex = 4;
            this.label_DataStorageAreaStartDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_DataStorageAreaStartDevice
            // 
            this.textBox_DataStorageAreaStartDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataStorageAreaStartDevice.Location = new System.Drawing.Point(250, 57);
            this.textBox_DataStorageAreaStartDevice.MaxLength = 10;
            this.textBox_DataStorageAreaStartDevice.Name = "textBox_DataStorageAreaStartDevice";
            this.textBox_DataStorageAreaStartDevice.Size = new System.Drawing.Size(108, 20);
            this.textBox_DataStorageAreaStartDevice.TabIndex = 5;
            this.textBox_DataStorageAreaStartDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_DataStorageAreaStartDevice.KeyDown += OnKeyDown;
            this.textBox_DataStorageAreaStartDevice.TextChanged += this.textbox_DataStorageAreaStartDevice_TextChanged;
            // 
            // label_DataStorageAreaDeviceWordLength
            // 
            this.label_DataStorageAreaDeviceWordLength.Location = new System.Drawing.Point(365, 61);
            this.label_DataStorageAreaDeviceWordLength.Name = "label_DataStorageAreaDeviceWordLength";
            this.label_DataStorageAreaDeviceWordLength.Size = new System.Drawing.Size(110, 20);
            this.label_DataStorageAreaDeviceWordLength.TabIndex = 6;
            this.label_DataStorageAreaDeviceWordLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_UntilSign
            // 
            this.label_UntilSign.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_UntilSign.Location = new System.Drawing.Point(300, 77);
            this.label_UntilSign.Name = "label_UntilSign";
            this.label_UntilSign.Size = new System.Drawing.Size(5, 10);
            this.label_UntilSign.TabIndex = 7;
            // 
            // textBox_DataStorageAreaEndDevice
            // 
            this.textBox_DataStorageAreaEndDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataStorageAreaEndDevice.Location = new System.Drawing.Point(250, 90);
            this.textBox_DataStorageAreaEndDevice.MaxLength = 10;
            this.textBox_DataStorageAreaEndDevice.Name = "textBox_DataStorageAreaEndDevice";
            this.textBox_DataStorageAreaEndDevice.ReadOnly = true;
            this.textBox_DataStorageAreaEndDevice.Enabled = false;
            this.textBox_DataStorageAreaEndDevice.Size = new System.Drawing.Size(108, 20);
            this.textBox_DataStorageAreaEndDevice.TabStop = false;
            this.textBox_DataStorageAreaEndDevice.TabIndex = 8;
            this.textBox_DataStorageAreaEndDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_AvailableDevice
            // 
            this.label_AvailableDevice.Location = new System.Drawing.Point(22, 123);
            this.label_AvailableDevice.Name = "label_AvailableDevice";
            this.label_AvailableDevice.Size = new System.Drawing.Size(400, 15);
            this.label_AvailableDevice.TabIndex = 9;
            this.label_AvailableDevice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_AvailableRange
            // 
            this.label_AvailableRange.Location = new System.Drawing.Point(22, 139);
            this.label_AvailableRange.Name = "label_AvailableRange";
            this.label_AvailableRange.Size = new System.Drawing.Size(400, 15);
            this.label_AvailableRange.TabIndex = 10;
            this.label_AvailableRange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // ElementConvertNotDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(585, 400);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_ElementName);
            this.Controls.Add(this.label_ElementMode);
            this.Controls.Add(this.label_DataLength);
            this.Controls.Add(this.label_DataLengthRange);
            this.Controls.Add(this.label_ConvertSize);
            this.Controls.Add(this.label_ByteSwap);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.comboBox_ElementMode);
            this.Controls.Add(this.textBox_DataLength);
            this.Controls.Add(this.comboBox_ConvertSize);
            this.Controls.Add(this.comboBox_ByteSwap);
            this.Controls.Add(this.groupBox_DataStorageAreaSetting);
            this.AcceptButton = this.button_OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementConvertNotDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox_DataStorageAreaSetting.ResumeLayout(false);
            this.groupBox_DataStorageAreaSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region ENUMERATORS
        /// <summary>
        /// Error type
        /// </summary>
        private enum ErrorValue
        {
            /// <summary>
            /// Succeed is 0, the starting state in CheckDataLength that means no error. The other
            /// values are only turned into messages by DisplayError.
            /// </summary>
            Succeed = 0,
            Empty,
            OverRange,
            PacketSizeOver,
        }

        #endregion
    }
    
}
