/*
 * A MemoryStream with an extra Read overload. Each step reads two stream bytes into buffer at
 * index i and stores them as a little-endian ushort at bufferResult[i]. i advances by 2 while i <
 * count - 1, so an odd count (e.g. 5) reads only indices 0 and 2.
 */
using System;
using System.IO;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// メモリストリームデータ
    /// </summary>
    public class MemoryStreamData : MemoryStream
    {
        public void Read(byte[] buffer, ushort[] bufferResult, int offset, int count)
        {
            // パラメータチェック
            if (buffer.Length < (offset + count))
            {
                throw new ArgumentException();
            }

            for (int i = 0; i < (count - 1); i += 2)
            {
                // Read
                this.Read(buffer, i, 2);
                // 取得
                bufferResult[i] = buffer[i];
                // The byte at i is the low byte and the byte at i + 1 the high byte; for example,
                // bytes 0x34 and 0x12 give 0x1234.
                bufferResult[i] |= (ushort)(buffer[i + 1] << 8);
            }
        }
    }
}
