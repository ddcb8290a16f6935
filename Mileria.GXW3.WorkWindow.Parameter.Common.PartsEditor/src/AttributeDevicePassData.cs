/*
 * Carries one attribute device between callers during device parameter calculation. It extends
 * DeviceRangeData, which supplies the code, point, radix and lot point that the AttributeDevice
 * constructor reads. It adds a unit, a point unit and three flags, each as a plain get/set
 * property with no checks.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスパラメータの計算時にやり取りする属性デバイスの情報クラス
    /// </summary>
    public class AttributeDevicePassData : DeviceRangeData
    {
        // 属性デバイス情報
        private ushort m_unit; 
        private ushort m_pointUnit;
        /// <summary>
        /// These flags are public fields as well as being behind the properties, so either form can
        /// change them.
        /// </summary>
        public bool m_isReflectDevice;
        public bool m_isFileRegister;
        public bool m_haveBitDevice;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AttributeDevicePassData()
            : base()
        {
            // The body is empty, so the added fields start at the language defaults of 0 and
            // false.
            ;
        }

        /// <summary>
        /// 単位
        /// </summary>
        public ushort Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                m_unit = value;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public ushort PointUnit
        {
            // PointUnit has its own backing field, separate from m_unit, so setting Unit leaves
            // PointUnit unchanged and the other way round.
            get
            {
                return m_pointUnit;
            }
            set
            {
                m_pointUnit = value;
            }
        }

        /// <summary>
        /// リフレッシュ属性情報
        /// </summary>
        public bool IsReflectDevice
        {
            get
            {
                return m_isReflectDevice;
            }
            set
            {
                m_isReflectDevice = value;
            }
        }

        /// <summary>
        /// ファイルレジスタ属性情報
        /// </summary>
        public bool IsFileRegister
        {
            get
            {
                return m_isFileRegister;
            }
            set
            {
                m_isFileRegister = value;
            }
        }

        /// <summary>
        /// BITデバイスつきワードデバイス属性情報
        /// </summary>
        public bool HaveBitDevice
        {
            get
            {
                return m_haveBitDevice;
            }
            set
            {
                m_haveBitDevice = value;
            }
        }
    }
}
