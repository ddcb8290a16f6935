/*
 * Holds a unit's network settings block, 14 entries starting at address 47. Update fills rawData
 * from that address, either with the default device string or with one built for a given I/O
 * number, and IPAddress renders the leading entries as text.
 */
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.Function.Online;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
    internal class UnitNetworkSettingArea : BufferMemory
    {
        #region Definition
        /// <summary>
        /// バッファメモリアドレスです。
        /// </summary>
        internal const uint Address = 47;

        /// <summary>
        /// バッファメモリデータサイズです。
        /// </summary>
        internal const uint DataSize = 14;

        /// <summary>
        /// バッファメモリ要素名の列挙です。
        /// </summary>
        private enum BufferMemoryName
        {
            IPAddressString = 0,
            IPAddress = 8,
            SubnetMask = 10,
            DefaultGateway = 12,
        }
        #endregion

        #region Property

        internal string IPAddress
        {
            get
            {
                // Passes index 0 (IPAddressString) and index 8 (IPAddress) to WordsToString. The
                // SubnetMask and DefaultGateway indices are not read by any property here.
                return WordsToString((int)BufferMemoryName.IPAddressString, (int)BufferMemoryName.IPAddress);
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public UnitNetworkSettingArea() :
            base(Address, DataSize, DataSize)
        {

        }

        /// <summary>
        /// バッファメモリの値を更新します。
        /// </summary>
        internal bool Update()
        {
            string device = BufferMemory.GetDeviceString(Address);

            // The out argument writes straight into rawData, so the call replaces the array that
            // IPAddress reads.
            return CommunicationAccessor.ReadBufferMemory(device, DataSize, out this.rawData);
        }

        /// <summary>
        /// バッファメモリの値を更新します。
        /// </summary>
        internal bool Update(int IONumber)
        {
            string device = BufferMemory.GetDeviceString(Address, IONumber);

            // Identical to Update(), except that the device string is built with the given I/O
            // number.
            return CommunicationAccessor.ReadBufferMemory(device, DataSize, out this.rawData);
        }
        #endregion
    }
}
