/*
 * Computes a table-driven CRC-32 with the reflected polynomial 0xEDB88320, starting from 0 and
 * applying no final XOR. Each instance builds its own 256-entry table in the constructor.
 * CalculateUexFileCrc runs the loop over the first dataSize bytes and then reverses the 32 bits of
 * the result.
 */
namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    public class UexCrc
    {
        private static readonly int _charBit = 8;
        private static readonly uint _crcPolyLittleEndian = 0xEDB88320;
        private uint[] _crcTableLittleEndian = new uint[256];

        public UexCrc()
        {
            _MakeCrc32Table_LittleEndian();
        }

        /// <summary>
        /// UEX CRC値を計算します。
        /// </summary>
        /// <param name="dataBuf">CRC算出データ</param>
        /// <param name="dataSize">CRC算出データのbyte数</param>
        /// <returns>CRC値</returns>
        public uint CalculateUexFileCrc(byte[] dataBuf, long dataSize)
        {
            uint srcCrcData = CalculateCrc32_LittleEndian(dataBuf, dataSize);
            return BitMirrorReverse(srcCrcData);
        }

        /// <summary>
        /// CRC-32の算出（リトルエンディアン）
        /// CRCポリノミアルは 0xEDB88320
        /// </summary>
        /// <param name="dataBuf">CRC算出データ</param>
        /// <param name="dataSize">CRC算出データのbyte数</param>
        /// <returns>算出結果</returns>
        public uint CalculateCrc32_LittleEndian(byte[] dataBuf, long dataSize)
        {
            // The running value starts at 0, so dataSize 0 gives 0, and the bit reversal keeps it
            // 0.
            return _CalculateCrc32_LittleEndian(0x00000000, dataBuf, dataSize);
        }

        /// <summary>
        /// bit mirror 変換
        /// List< bit7, ...,  bit1, bit0> --> List< bit0, bit1, ..., bit(MSB-1), bit(MSB)>
        /// </summary>
        /// <param name="srcCrcData">変換前データ</param>
        /// <returns>変換結果</returns>
        public uint BitMirrorReverse(uint srcCrcData)
        {
            uint dstCrcData = 0x00000000;
            // Each pass shifts the earlier bits up and moves the source's lowest remaining bit
            // into bit 0. After 32 passes, 0x00000001 becomes 0x80000000 and 0x0000000F becomes
            // 0xF0000000.
            for (long i = 0x00; i < 32; i++)
            {
                dstCrcData <<= 0x01;                // 最初は DUMMY
                dstCrcData |= (srcCrcData & 0x01);  // END の予定
                srcCrcData >>= 0x01;                // 最初は START の予定
            }

            return dstCrcData;
        }

        private void _MakeCrc32Table_LittleEndian()
        {
            uint crc;
            for (uint n = 0x00000000; n < 0x00000100; n++)                   // n はすべてのテーブル項目数
            {
                // Each entry is its byte value shifted right eight times, XORing in the polynomial
                // whenever the bit shifted out is 1. Entry 0 stays 0, and entry 128 ends as
                // 0xEDB88320 because only its last step shifts out a 1.
                crc = n;
                for (uint k = 0x00; k < _charBit; k++)                       // k は各 bit 成分
                {
                    if ((crc & 0x00000001) == 0x00000001)                     // crc & 0x00000001 == 1 なら
                    {
                        crc = _crcPolyLittleEndian ^ (crc >> 1);
                    }
                    else
                    {
                        crc >>= 0x01;
                    }
                }

                _crcTableLittleEndian[n] = crc;
            }
        }

        private uint _CalculateCrc32_LittleEndian(uint initialCrcValue, byte[] dataBuf, long dataSize)
        {
            uint crc = initialCrcValue;
            for (int i = 0x00; i < dataSize; i++)
            {
                // The running CRC's low byte XORed with the next data byte picks a table entry,
                // which is then XORed with the CRC shifted down one byte. If dataSize exceeds
                // dataBuf.Length, the indexer throws IndexOutOfRangeException.
                crc = _crcTableLittleEndian[((int)crc ^ dataBuf[i]) & 0x000000FF] ^ (crc >> _charBit);
            }

            return crc;
        }
    }
}
