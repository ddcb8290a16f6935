/*
 * Holds a device entry with extra attribute data: a unit and three flags (reflect device, file
 * register, has bit device) on top of the inherited name, code, start number, point, radix and lot
 * point. The second constructor fills it from an AttributeDevicePassData. It first creates a
 * device analyzer, then asks DeviceCode2NameNoRevFileReg to turn the device code into a name. If a
 * name comes back, the values from the pass data are copied in. If not, every field is reset to
 * empty, zero or false, and the point is set to uint.MaxValue.
 */
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 属性デバイスを扱うデータクラス
    /// </summary>
    public class AttributeDevice : Device
    {
        // 属性デバイス情報
        private ushort m_Unit;
        /// <summary>
        /// These three flags are public fields and are also exposed by the properties below, so
        /// writing either form changes the same value.
        /// </summary>
        public bool m_IsReflectDevice;
        public bool m_IsFileRegister;
        public bool m_HaveBitDevice;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AttributeDevice()
            : base()
        {
            // The base constructor runs first; these lines only reset the fields that this class
            // adds.
            this.m_Unit = 0;
            this.m_IsReflectDevice = false;
            this.m_IsFileRegister = false;
            this.m_HaveBitDevice = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rangeData">属性デバイス入力枠のデータクラス</param>
        public AttributeDevice( AttributeDevicePassData rangeData )
        {
            // デバイス名を取得
            string strDevName;
            // Both stay 0 in this constructor, so the name lookup always uses extension code 0 and
            // the stored start number is always 0.
            uint dwExtCode = (uint)0;
            uint dwStartNo = (uint)0;

            // This is assigned before the lookup because DeviceCode2NameNoRevFileReg calls
            // m_deviceAnalyzer.
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            // デバイス名を取得
            if (DeviceCode2NameNoRevFileReg(rangeData.DeviceCode,
                                            dwExtCode,
                                            out strDevName) == true)
            {

                this.m_Name                  = strDevName;
                this.m_Code                  = rangeData.DeviceCode;
                this.m_ExtCode               = dwExtCode;
                this.m_StartNo               = dwStartNo;
                // Only device code 0x28 ignores the given point. For example, DeviceCode 0x28 with
                // DevicePoint 1024 stores uint.MaxValue, while any other code stores 1024.
                this.m_Point                 = (m_Code == (uint)0x28)? uint.MaxValue: rangeData.DevicePoint;
                this.m_Radix                 = rangeData.Radix;
                this.m_LotPoint              = rangeData.LotPoint;
                this.m_Unit                  = rangeData.Unit;
                this.m_IsReflectDevice       = rangeData.IsReflectDevice;
                this.m_IsFileRegister        = rangeData.IsFileRegister;
                this.m_HaveBitDevice         = rangeData.HaveBitDevice;
            }
            else
            {
                // This branch runs when DeviceCode is 0 or the analyzer returns a null or empty
                // string. The unit and flags from rangeData are then dropped, and the point gets
                // the same uint.MaxValue used for code 0x28.
                this.m_Name                  = "";
                this.m_Code                  = (uint)0;
                this.m_ExtCode               = (uint)0;
                this.m_StartNo               = (uint)0;
                this.m_Point                 = uint.MaxValue;
                this.m_Radix                 = 0;
                this.m_LotPoint              = 0;
                this.m_Unit                  = 0;
                this.m_IsReflectDevice       = false;
                this.m_IsFileRegister        = false;
                this.m_HaveBitDevice         = false;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public ushort Unit
        {
            get
            {
                return m_Unit;
            }
            set
            {
                m_Unit = value;
            }
        }

        /// <summary>
        /// The three bool properties pass values straight through to the public fields, with no
        /// checks.
        /// </summary>
        public bool IsReflectDevice
        {
            get
            {
                return m_IsReflectDevice;
            }
            set
            {
                m_IsReflectDevice = value;
            }
        }

        public bool IsFileRegister
        {
            get
            {
                return m_IsFileRegister;
            }
            set
            {
                m_IsFileRegister = value;
            }
        }

        public bool HaveBitDevice
        {
            get
            {
                return m_HaveBitDevice;
            }
            set
            {
                m_HaveBitDevice = value;
            }
        }


        /// <summary>
        /// デバイスコードからデバイス名を取得
        /// </summary>
        protected bool DeviceCode2NameNoRevFileReg(uint devCode,
                                                   uint extCode,
                                                   out string name )
        {
            // A devCode of 0 skips the analyzer call and returns false with name "".
            bool bRtn = false;
            name = "";

            if ((devCode != (uint)0))
            {
                string	strTemp;

                // Both codes are cast to byte, so only the low 8 bits reach the analyzer; for
                // example, 0x128 is looked up as 0x28. The other arguments are fixed at zero or
                // false.
                strTemp = ( m_deviceAnalyzer.GetDeviceString((byte)devCode,
                                                                    (byte)extCode,
                                                                    0, 
                                                                    (uint)0, 
                                                                    false, 
                                                                    (byte)0));

                if ( ! (string.IsNullOrEmpty( strTemp ) ) )
                {
                    // The last character of the analyzer string is removed; for example, "ABC"
                    // becomes "AB". A one-character result still returns true, but with name "".
                    name = strTemp.Substring(0,strTemp.Length-1);
                    bRtn = true;
                }
            } 

            return (bRtn);
        }
    }
}
