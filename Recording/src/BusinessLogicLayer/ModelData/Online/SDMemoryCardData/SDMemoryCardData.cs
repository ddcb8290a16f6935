/*
 * Reads four words from a device's buffer memory through the SD memory card communication accessor
 * and derives the card's total and free sizes from them. UpdateSDMemoryCardData fetches the words,
 * sets the validity flag from the read result and, on success, passes them to Update. TotalSize
 * and FreeSize pair a high and low entry through WordToDWord and divide by 1024.
 */
using System.Globalization;

using Recording.BusinessLogicLayer.Controller.Online.SDMemoryCard;
using Recording.BusinessLogicLayer.ModelData.Online.Monitor;
using Recording.DataAccessLayer.ExternalCommunication;

namespace Recording.BusinessLogicLayer.ModelData.Online.SDMemoryCardData {
    internal class SDMemoryCardData : BufferMemory {
        private const uint Address = 21;
        private const uint Offset = 0;
        private const uint DataSize = 4;

        private const uint KbMbConversionSize = 1024;

        /// <summary>
        /// The values 0 to 3 are the word indices handed to WordToDWord, so reordering members
        /// changes which words each size reads.
        /// </summary>
        private enum BufferMemoryName : int {
            TotalSizeLow,
            TotalSizeHigh,
            FreeSizeLow,
            FreeSizeHigh,
        }

        internal bool SDMemoryCardDataValid { get; private set; } = false;

        internal ulong TotalSize {
            // Integer division truncates, so a combined value of 2047 gives 1.
            get { return WordToDWord((int)BufferMemoryName.TotalSizeHigh, (int)BufferMemoryName.TotalSizeLow) / KbMbConversionSize; }
        }
        internal ulong FreeSize {
            get { return WordToDWord((int)BufferMemoryName.FreeSizeHigh, (int)BufferMemoryName.FreeSizeLow) / KbMbConversionSize; }
        }

        public SDMemoryCardData() : base(Address, Offset, DataSize) { }

        internal bool UpdateSDMemoryCardData() {
            ulong[] buffer;

            // On a failed read, Update is skipped and the flag is cleared.
            if (!ReadBufferMemory(out buffer)) {
                SDMemoryCardDataValid = false;
                return false;
            }

            SDMemoryCardDataValid = true;
            Update(buffer);

            return true;
        }

        internal void SetInvalid() {
            SDMemoryCardDataValid = false;
        }

        static private bool ReadBufferMemory(out ulong[] buffer) {
            return SDMemoryCardCommunicationAccessor.ReadBufferMemory(GetSDMemoryCardDeviceString(Address), DataSize, out buffer);
        }

        static private string GetSDMemoryCardDeviceString(uint address) {
            // IONumber 992 divided by 16 gives 62, formatted as "3E", so address 21 yields
            // "U3E\G21".
            string ioNumber = ((SDMemoryCardCommunicationAccessor.Setting as PlatformConnectSetting).IONumber / 16).ToString("X", CultureInfo.InvariantCulture);
            return string.Format(CultureInfo.InvariantCulture, "U{0}\\G{1}", ioNumber, address);
        }
    }
}
