/*
 * Stores the input values for one global device unit: a device code, a begin number, a device
 * point, a second point value used for calculation, and an error flag. A copy constructor
 * duplicates all five fields. All other members are plain get/set properties with no checks.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// グローバルデバイスユニットの入力値格納の構造体
    /// </summary>
    public class GlobalDevEdittingData
    {
        private uint				m_dwDeviceCode;					/// デバイスコード
		private uint				m_dwDevBeginNo;					/// 開始番号
		private uint				m_dwDevPoint;					/// デバイスポイント
		/// <summary>
		/// This value is exposed as DispDevPointForCalc and is stored apart from m_dwDevPoint, so
		/// changing one does not change the other.
		/// </summary>
		private uint				m_dwDevPointForCalc;			/// デバイスポイント

		/// <summary>
		/// The flag is only stored here; nothing in this class sets it on its own.
		/// </summary>
		private bool				m_bError;						/// エラー

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GlobalDevEdittingData()
        {
            m_dwDeviceCode = (uint)0;			
		    m_dwDevBeginNo = (uint)0;				
		    m_dwDevPoint = (uint)0;			
		    m_dwDevPointForCalc = (uint)0;	
		    m_bError = false;						
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public GlobalDevEdittingData(GlobalDevEdittingData src)
        {
            // Every field is a uint or a bool, so this field-by-field copy shares nothing with
            // src. Later edits to either object do not affect the other. A null src throws
            // NullReferenceException here.
            m_dwDeviceCode = src.m_dwDeviceCode;
            m_dwDevBeginNo = src.m_dwDevBeginNo;
            m_dwDevPoint = src.m_dwDevPoint;
            m_dwDevPointForCalc = src.m_dwDevPointForCalc;
            m_bError = src.m_bError;
        }

        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint DeviceCode
        {
            get
            {
                return m_dwDeviceCode;
            }
            set
            {
                 m_dwDeviceCode = value;
            }
        }

        /// <summary>
        /// 開始番号
        /// </summary>
        public uint DevBeginNo
        {
            get
            {
                 return m_dwDevBeginNo;
            }
            set
            {
                m_dwDevBeginNo = value;
            }
        }

        /// <summary>
        /// デバイスポイント
        /// </summary>
        public uint DevPoint
        {
            get
            {
                return m_dwDevPoint;
            }
            set
            {
                m_dwDevPoint = value;
            }
        }

        /// <summary>
        /// デバイスポイント
        /// </summary>
        public uint DispDevPointForCalc
        {
            // The property name DispDevPointForCalc differs from its field name, so search for
            // both when tracing uses.
            get
            {
                return m_dwDevPointForCalc;
            }
            set
            {
                m_dwDevPointForCalc = value;
            }
        }

        /// <summary>
        /// エラー
        /// </summary>
        public bool Error
        {
            get
            {
                return m_bError;
            }
            set
            {
                m_bError = value;
            }
        }
    }
}
