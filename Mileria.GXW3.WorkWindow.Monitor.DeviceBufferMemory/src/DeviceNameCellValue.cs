using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Class for cell value in Device Name column
    /// デバイス名称列のセルに設定する値のクラス
    /// </summary>
    internal class DeviceNameCellValue
    {
        /// <summary>
        /// Bit count
        /// ビットカウント
        /// </summary>
        public int bitCount = 1;

		/// <summary>
		/// Whether to show device name
		/// デバイス名を表示するか
		/// </summary>
		public bool IsDeviceName = true;
        /// <summary>
        /// Device name
        /// デバイス名
        /// </summary>
        public string deviceText;
        /// <summary>
        /// Device No.
        /// デバイス番号
        /// </summary>
        public DeviceNoSet m_noSet;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bitCount">Bit count
        ///                        ビットカウント</param>
        /// <param name="deviceText">Device name
        ///                          デバイス名</param>
        /// <param name="noSet">Device No.
        ///                     デバイス番号</param>
		/// <param name="isDeviceName">
		/// true...Display device name.
		/// false...Display device no.
		/// </param>
		public DeviceNameCellValue(int bitCount, string deviceText, DeviceNoSet noSet, bool isDeviceName)
        {
            // The only constructor sets every field, so the field initialisers (bit count 1, show
            // name true) are always overwritten by the arguments.
            this.bitCount = bitCount;
            this.deviceText = deviceText;
            this.m_noSet = noSet;
			this.IsDeviceName = isDeviceName;
        }

        /// <summary>
        /// Get bit count
        /// ビットカウントの取得
        /// </summary>
        public int BitCount
        {
            get
            {
                return bitCount;
            }
            set
            {
                this.bitCount = value;
            }
        }

        /// <summary>
        /// Get device name
        /// デバイス名称の取得
        /// </summary>
        public string DeviceText
        {
            get
            {
                return deviceText;
            }
            set
            {
                this.deviceText = value;
            }
        }

        /// <summary>
        /// Get device No.
        /// デバイス番号の取得
        /// </summary>
        public DeviceNoSet NoSet
        {
            get
            {
                return m_noSet;
            }
            set
            {
                this.m_noSet = value;
            }
        }

        /// <summary>
        /// Get device address
        /// デバイス番号の取得
        /// </summary>
        public uint Address
        {
            get
            {
                // Only the low part of the device number is returned as the address.
                return m_noSet.DevNoLow;
            }
        }

        /// <summary>
        /// Get bit address
        /// ビット番号の取得
        /// </summary>
        public byte BitAddress
        {
            get
            {
                // The bit number comes straight from the stored number set.
                return m_noSet.BitNo;
            }
        }

		/// <summary>
		/// デバイス名(またはデバイス番号)の表示文字列に変換する
		/// 行ヘッダーセルにデバイス名を表示するときなど必要。
		/// </summary>
		/// <returns>デバイス名、またはデバイス番号</returns>
		public override string ToString()
		{
			// The grid shows ToString in the device name column and row header, so this flag
			// decides between the name text and the number.
			if (IsDeviceName)
			{
				return this.deviceText;
			}
			else
			{
				// DevNo is shown here, while Address returns DevNoLow, so the displayed number and
				// the address come from different members of the set.
				return this.m_noSet.DevNo.ToString();
			}
		}
    }
}
