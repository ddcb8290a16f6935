/*
 * A one-line WinForms dialog that takes a number typed by the user and writes it to one device
 * through OnlineController's OnlineDataAdapter. InitializeSetting must run first: it reads the
 * pane's display type, may replace the device's NoSet bit spec, and builds the caption. Clicking
 * OK, or calling WriteDeviceDirect, runs WriteDevice. WriteDevice asks CreateDZDeviceData for a
 * request holding the device name, a device type from a display-type table or from timer/counter
 * rules, and the text parsed into 16-bit words. A parse failure throws Gxw3ApplicationException,
 * which CreateDZDeviceData catches and reports in a message box, so nothing is sent.
 */
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.InputText
{
    public class InputTextDialog : Form
    {
        /// <summary>
        /// Set by InitializeSetting; every later step calls through its OnlineDataAdapter, so using
        /// the dialog before that call fails on null.
        /// </summary>
        OnlineController m_controller;
        /// <summary>
        /// Supplies the pane number for the display-type lookup and the current column, where
        /// column 1 selects the contact rather than the current value.
        /// </summary>
        MemoryPaneControl m_active;
        DeviceMemoryData m_memoryData;
        /// <summary>
        /// Filled by InitializeSetting and read later by GetWriteDeviceType, so the request uses
        /// the display type in force when the dialog was set up.
        /// </summary>
        DisplayTypeData m_DisplayTypeData;

        protected CellDeviceDataConverter Converter = new OnlineCellDeviceDataConverter();
        /// <summary>
        /// Device kind, IsTCDevice and IsLocal here decide the bit spec, the caption suffix, the
        /// device type and the device name form.
        /// </summary>
        protected DeviceInfo m_deviceInfo; 

        private System.ComponentModel.IContainer components = null;
        private TextBox DialogBox;
        private ButtonEx buttonOK;
        private ButtonEx buttonCancel;

        public InputTextDialog()
        {
            // Preset so that closing by any route other than OK reports Cancel.
            DialogResult = DialogResult.Cancel;
            InitializeComponent();
        }

        public void InitializeSetting(OnlineController controller, DeviceMemoryData memoryData, DeviceInfo deviceInfo, MemoryPaneControl active)
        {
            m_controller = controller;
            m_memoryData = memoryData;
            m_deviceInfo = deviceInfo;
            m_active = active;


            // The display type comes back through the out parameter straight into the field.
            m_controller.OnlineDataAdapter.GetDisplayType(active.PaneNo, out m_DisplayTypeData);
            if (DisplayTypeData.DispTypeBits == m_DisplayTypeData.DispType)
            {
                // In bits display, a 1-bit-wide device gets bit spec 1 and any wider device gets
                // 0; the NoSet on the passed memoryData is replaced, keeping its DevNo.
                byte bitSpec = (byte)((1 == memoryData.Device.BitWidth) ? 1 : 0);
                DeviceNoSet devNoset = new DeviceNoSet(memoryData.Device.NoSet.DevNo, bitSpec);
                memoryData.Device.NoSet = devNoset;
            }
            // Runs after the bits check, so for these three kinds bit spec 0 wins even if the
            // block above set 1.
            if ((DeviceKind.DeviceKindLongTimer == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongCounter == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongRetentiveTimer == m_deviceInfo.DeviceKind))
            {
                byte bitSpec = 0;    // 32bitタイマ、長時間カウンタは32bit指定とする
                DeviceNoSet devNoset = new DeviceNoSet(memoryData.Device.NoSet.DevNo, bitSpec);
                memoryData.Device.NoSet = devNoset;
            }


            // Caption is the resource string followed by the device string in brackets; the device
            // string is taken after the NoSet changes above.
            Text = m_controller.OnlineDataAdapter.GetString(GXW3StringID.IDS_ONLINEEDIT_C);
            Text += "[";
            Text += m_controller.OnlineDataAdapter.GetDeviceString(m_memoryData.Device);
            Text += "]"; 

            if (m_deviceInfo.IsTCDevice)
            {
                Text += (0x0001 == m_active.GetCurrentCol())
                    ? m_controller.OnlineDataAdapter.GetString(GXW3StringID.IDS_DEVMON_X0001_2X)	//「接点」
                    : m_controller.OnlineDataAdapter.GetString(GXW3StringID.IDS_DEVMON_X0001_2Y);	//「現在値」
            }

        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            WriteDevice();
            // WriteDevice reports its own failures by message box, so the dialog closes with OK
            // after any attempt.
            DialogResult = DialogResult.OK;
            Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            // The result stays Cancel as set in the constructor.
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees each key before the text box. Digits, '.', '-' and
        /// control characters pass; every other character is swallowed. Text that arrives by other
        /// means, such as WriteDeviceDirect, is checked only by the parsers.
        /// </summary>
        private void InputTextDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (('0' > e.KeyChar) || ('9' < e.KeyChar))
            {
                if (('.' != e.KeyChar) && ('-' != e.KeyChar))
                {
                    if (!char.IsControl(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

#region デバイスモニタで値を入力して更新
        /// <summary>
        /// デバイス一括モニタで値を入力して更新する時に、呼び出される処理
        /// </summary>
        /// <param name="sDeviceData">デバイスー括モニタで入力した文字列</param>
        public void WriteDeviceDirect(string sDeviceData)
        {
            // Reuses the same write path without showing the dialog; InitializeSetting must have
            // been called on this instance.
            DialogBox.Text = sDeviceData;
            WriteDevice();
        }
#endregion

        private void WriteDevice()
        {
#region デバイス値書込み要求データ設定（ZAV_DEVICE_VALUE_WRITE_REQ_t）
            // Null means either no device type matched, with no message shown, or the text failed
            // to parse, with a message already shown.
            DZDeviceData deviceWriteData = CreateDZDeviceData();
            if (null == deviceWriteData)
            {
                return;
            }
#endregion
            
            // A false result from the adapter shows the same message as a parse failure.
            if (!m_controller.OnlineDataAdapter.WriteDevice(deviceWriteData))
            {
                MessageBox.Show(m_controller.OnlineDataAdapter.GetString(GXW3StringID.IDS_ONLINEEDIT_D),
                    m_controller.OnlineDataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// デバイス値書込み要求データ設定
        /// </summary>
        /// <returns></returns>
        private DZDeviceData CreateDZDeviceData()
        {
            // Written unchanged into wDevNameType on every request.
            const int NETWORK_NO = 0x02;

            try
            {
#region デバイス値書込み要求データ設定（ZAV_DEVICE_VALUE_WRITE_REQ_t）
                DZDeviceData deviceWriteData = new DZDeviceData();

                //[設定データ]デバイス値書込み要求。デバイス名の設定。
                string devName = m_controller.OnlineDataAdapter.GetDeviceString(m_memoryData.Device);
                // The name may be rewritten in place according to whether the device is local.
                m_controller.GetLocalDeviceMonitorName(m_deviceInfo.IsLocal, ref devName);
                deviceWriteData.bstrDevName = devName;

                //[設定データ]デバイス値書込み要求。書込みデバイスタイプの設定。
                deviceWriteData.wDevNameType = (ushort)(NETWORK_NO);

                //[設定データ]デバイス値書込み要求。書込みデバイス名の設定。
                ushort deviceType;
                ushort exDeviceType;
                GetWriteDeviceType(out deviceType, out exDeviceType);
                // ushort.MaxValue is the no-match marker from the table lookup; the write is
                // dropped silently. The timer/counter path never returns it.
                if (ushort.MaxValue == deviceType)
                {
                    return null;
                }
                deviceWriteData.wDeviceType = deviceType;
                deviceWriteData.wExDeviceType = exDeviceType;

                //[設定データ]デバイス値書込み要求。書込み値の設定。
                GetWriteValue(deviceWriteData);

                return deviceWriteData;
#endregion
            }
            catch (Gxw3ApplicationException)
            {
                MessageBox.Show(m_controller.OnlineDataAdapter.GetString(GXW3StringID.IDS_ONLINEEDIT_D),
                    m_controller.OnlineDataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return null;
        }

        /// <summary>
        /// One row of the display-type lookup. DataType byte.MaxValue acts as a wildcard that
        /// matches any data type; ExDeviceType is 0 in every row.
        /// </summary>
        private struct ST_DeviceTypeMap
        {
            public ushort DispType;
            public ushort DataType;
            public ushort DeviceType;
            public ushort ExDeviceType;
            public ST_DeviceTypeMap(ushort wDisp, ushort wData, ushort wDevice, ushort wExDevice)
            {
                DispType = wDisp;
                DataType = wData;
                DeviceType = wDevice;
                ExDeviceType = wExDevice;
            }
        }

        /// <summary>
        /// デバイス値書込み要求。書込みデバイスタイプの作成
        /// </summary>
        /// <param name="wDeviceType"></param>
        /// <param name="wExDeviceType"></param>
        private void GetWriteDeviceType(out ushort wDeviceType, out ushort wExDeviceType)
        {
            // Both outputs start at ushort.MaxValue, so a display type with no row tells the
            // caller to abort.
            wDeviceType = ushort.MaxValue;
            wExDeviceType = ushort.MaxValue;

            if (m_deviceInfo.IsTCDevice)
            {
                // Timers and counters skip the table entirely; their type depends on device kind
                // and column.
                GetWriteDeviceType_TCDevice(out wDeviceType, out wExDeviceType);
                return;
            }

            // Bit display types match on display type alone. Word display also needs the data
            // type; both 64-bit integer rows map to UNDEFINED, which GetWriteValue writes as four
            // words parsed with long.TryParse.
            var listMap = new List<ST_DeviceTypeMap>()
            {
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeSingleBit, 
                        byte.MaxValue, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_BOOL, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeBitWord,
                        byte.MaxValue,
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_BOOL,
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeBits,
                        byte.MaxValue,
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_INT,
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataType16Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_INT, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataTypeU16Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_WORD, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataType32Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_DINT, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataTypeU32Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_DWORD, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataType64Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_UNDEFINED, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataTypeU64Bit, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_UNDEFINED, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord,
                        DisplayTypeData.DataType32Real, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_REAL, 
                        ushort.MinValue),
                new ST_DeviceTypeMap(DisplayTypeData.DispTypeWord, 
                        DisplayTypeData.DataType64Real, 
                        Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_LREAL, 
                        ushort.MinValue),
            };

            // The first matching row wins. Example: DispTypeWord with DataType32Bit skips the bit
            // rows and the 16-bit rows, matches the DINT row, and returns DINT with ex type 0.
            foreach (var map in listMap)
            {
                // ビット型チェック
                if (map.DispType == m_DisplayTypeData.DispType)
                {
                    // データ型もチェック
                    if ((byte.MaxValue == map.DataType) ||
                        (map.DataType == m_DisplayTypeData.DataType))
                    {
                        wDeviceType = map.DeviceType;
                        wExDeviceType = map.ExDeviceType;
                        return;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// デバイス値書込み。書込みデバイスタイプの作成（タイマ／カウンタ／LCS／LCC)
        /// </summary>
        /// <param name="wDeviceType"></param>
        /// <param name="wExDeviceType"></param>
        private void GetWriteDeviceType_TCDevice(out ushort wDeviceType, out ushort wExDeviceType)
        {
            // Both default to 0, so a T/C device kind not listed below is sent with device type 0.
            wDeviceType = 0;
            wExDeviceType = 0;

            if ((DeviceKind.DeviceKindCounter == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongCounter == m_deviceInfo.DeviceKind))
            {
                wDeviceType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_COUNTER;
            }
            else if ((DeviceKind.DeviceKindTimer == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongTimer == m_deviceInfo.DeviceKind))
            {
                wDeviceType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_TIMER;
            }
            else if ((DeviceKind.DeviceKindRetentiveTimer == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongRetentiveTimer == m_deviceInfo.DeviceKind))
            {
                wDeviceType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_RETENTIVETIMER;
            }

            // Column 1 means the contact for every timer/counter kind, long or not, and its value
            // is later written as a bool.
            if (0x0001 == m_active.GetCurrentCol())
            {
                wExDeviceType = ZAJ_TIMERTYPE_CONT;
                return;
            }
            // Example: a long counter with a column other than 1 gives COUNTER and ex type 4,
            // which GetWriteValue turns into a two-word int.
            if ((DeviceKind.DeviceKindLongCounter == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongTimer == m_deviceInfo.DeviceKind) ||
                (DeviceKind.DeviceKindLongRetentiveTimer == m_deviceInfo.DeviceKind))
            {
                wExDeviceType = ZAJ_TIMERTYPE_LC_CUR_DEVDATA;
                return;
            }
            wExDeviceType = ZAJ_TIMERTYPE_CUR_DEVDATA;
        }
        /// <summary>
        /// These codes go into wExDeviceType and are read back in GetWriteValue to choose the value
        /// format.
        /// </summary>
        private const ushort ZAJ_TIMERTYPE_CONT         = 1;    // 接点
        private const ushort ZAJ_TIMERTYPE_CUR_DEVDATA  = 3;    // 現在値
        private const ushort ZAJ_TIMERTYPE_LC_CUR_DEVDATA = 4;    // 長時間カウンタ、長時間タイマの現在値


        /// <summary>
        /// デバイス値書込み要求。書込み値の作成
        /// </summary>
        /// <param name="deviceWriteData"></param>
        private void GetWriteValue(DZDeviceData deviceWriteData)
        {
            // Maps each device type to its size in 16-bit words and its parser. Every type the
            // display-type table can yield has a row here.
            var listWrite = new List<ST_WriteValueArray>()
            {
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_BOOL, 1, this.GetWriteValueArray_bool),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_INT, 1, this.GetWriteValueArray_short),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_DINT, 2, this.GetWriteValueArray_int),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_UNDEFINED, 4, this.GetWriteValueArray_long),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_WORD, 1, this.GetWriteValueArray_ushort),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_DWORD, 2, this.GetWriteValueArray_uint),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_REAL, 2, this.GetWriteValueArray_float),
                new ST_WriteValueArray(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_LREAL, 4, this.GetWriteValueArray_double),
            };

            // Timer/counter device types have no row in the table, so for them the ex type picks
            // the format: contact becomes bool, current value becomes short, long current value
            // becomes int.
            ushort deviceWriteType = deviceWriteData.wDeviceType;
            if (m_deviceInfo.IsTCDevice)
            {
                if (ZAJ_TIMERTYPE_CONT == deviceWriteData.wExDeviceType)
                {
                    deviceWriteType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_BOOL;
                }
                else if (ZAJ_TIMERTYPE_CUR_DEVDATA == deviceWriteData.wExDeviceType)
                {
                    deviceWriteType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_INT;
                }
                else if (ZAJ_TIMERTYPE_LC_CUR_DEVDATA == deviceWriteData.wExDeviceType)
                {
                    deviceWriteType = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.Defined.DZDEF_DAB_COMP_DATATYPE_DINT;
                }
            }

            string szWriteValue = DialogBox.Text.ToString();
            byte[] writeValueArray = null;
            // Reset first, so a type with no row leaves the size at 0 and the copy loop below
            // writes nothing.
            deviceWriteData.lValueSize = 0;

            foreach (var value in listWrite)
            {
                if (value.DeviceType == deviceWriteType)
                {
                    deviceWriteData.lValueSize = value.ValueSize;
                    // The parser may throw Gxw3ApplicationException; it passes through to
                    // CreateDZDeviceData, which shows the message.
                    writeValueArray = value.func(szWriteValue);
                    break;
                }
            }
            // Splits the parsed bytes into words in platform byte order, the same order GetBytes
            // used. Example on little-endian: DINT "100000" is 0x000186A0, bytes A0 86 01 00,
            // giving words 0x86A0 then 0x0001. This relies on wValueList already holding at least
            // lValueSize entries.
            for (int i = 0; i < deviceWriteData.lValueSize; ++i)
            {
                deviceWriteData.wValueList[i] = System.BitConverter.ToUInt16(writeValueArray, i * 2);
            }

        }

        /// <summary>
        /// ValueSize counts 16-bit words, not bytes: 1 for bool, short and ushort, 2 for int, uint
        /// and float, 4 for long and double.
        /// </summary>
        private struct ST_WriteValueArray
        {
            public ushort DeviceType;
            public int ValueSize;
            public WriteValueArray func;
            public ST_WriteValueArray(ushort wDevice, int iSize, WriteValueArray func)
            {
                DeviceType = wDevice;
                ValueSize = iSize;
                this.func = func;
            }
        }
        /// <summary>
        /// Each parser returns the value's BitConverter bytes, which must number at least twice the
        /// row's word count.
        /// </summary>
        private delegate byte[] WriteValueArray(string szWriteValue);


        private byte[] GetWriteValueArray_bool(string szWriteValue)
        {
            // Only the exact strings "0" and "1" are accepted, so " 1" or "01" throw. The value is
            // then sent as a one-word short.
            if (("0" != szWriteValue) && ("1" != szWriteValue))
            {
                throw new Gxw3ApplicationException();
            }
            return GetWriteValueArray_short(szWriteValue);
        }

        private byte[] GetWriteValueArray_short(string szWriteValue)
        {
            short writeValue;

            // short.TryParse with default styles and current culture rejects anything outside
            // -32768..32767, for example "40000", and also rejects fractions.
            if (!short.TryParse(szWriteValue, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_ushort(string szWriteValue)
        {
            ushort writeValue;

            // A minus sign or any value above 65535 fails, even though the key filter lets '-'
            // through.
            if (!ushort.TryParse(szWriteValue, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_int(string szWriteValue)
        {
            int writeValue;

            // Range is that of a 32-bit signed int; a fraction such as "1.5" fails.
            if (!int.TryParse(szWriteValue, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_uint(string szWriteValue)
        {
            uint writeValue;

            // Accepts 0..4294967295; negative text fails.
            if (!uint.TryParse(szWriteValue, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_long(string szWriteValue)
        {
            long writeValue;

            // Used for both 64-bit display rows, so the range is that of a signed 64-bit long.
            if (!long.TryParse(szWriteValue, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_float(string szWriteValue)
        {
            float writeValue;

            // NumberStyles.Float allows a sign, a decimal point and an exponent, and the
            // separators come from NumberFormat.DefaultInfo rather than the current culture.
            if (!float.TryParse(szWriteValue, NumberStyles.Float, NumberFormat.DefaultInfo, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        private byte[] GetWriteValueArray_double(string szWriteValue)
        {
            double writeValue;

            // Same parsing rules as float but to double, giving the eight bytes sent as four
            // words.
            if (!double.TryParse(szWriteValue, NumberStyles.Float, NumberFormat.DefaultInfo, out writeValue))
            {
                throw new Gxw3ApplicationException();
            }
            var array = BitConverter.GetBytes(writeValue);
            return array;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview makes the KeyPress filter work for the text box. AcceptButton lets Enter
        /// click OK, and CancelButton lets Esc click Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.DialogBox = new TextBox();
            this.buttonOK = new ButtonEx();
            this.buttonCancel = new ButtonEx();
            this.SuspendLayout();
            // 
            // DialogBox
            // 
            this.DialogBox.Location = new Point(1, 1);
            this.DialogBox.Name = "DialogBox";
            this.DialogBox.Size = new Size(219, 19);
            this.DialogBox.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.ForeColor = SystemColors.ControlText;
            this.buttonOK.Location = new Point(221, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(59, 20);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ForeColor = SystemColors.ControlText;
            this.buttonCancel.Location = new Point(280, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(64, 20);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // InputTextDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(344, 21);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.DialogBox);
            this.Cursor = Cursors.Default;
            this.ForeColor = SystemColors.ActiveCaptionText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputTextDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPress += new KeyPressEventHandler(this.InputTextDialog_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
