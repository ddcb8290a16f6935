/*
 * Holds a device's memory image as a list of 16-bit words, together with a DeviceSet, a word count
 * (MemSize) and a bit count (BitSize). The string constructor parses text of the form
 * "device_size[.bits]". ToByteArray flattens the words into bytes in the machine's byte order.
 * FromByteArray replaces or overwrites the words from bytes, and FromShiftedByteArray merges bytes
 * in at a bit offset through a mask. Both From methods finish by setting MemSize to the word
 * count. UndoRedoPoint groups a name, a description and a list of UndoRedoData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Has no members; it only gives UndoRedoPoint's list an element type.
    /// </summary>
    public class UndoRedoData
    {
    }

    public class UndoRedoPoint
    {
        private string m_szName;
        public string Name
        {
            get { return m_szName; }
            set { m_szName = value; }
        }

        /// <summary>
        /// Null until assigned, since UndoRedoPoint has no constructor that creates it.
        /// </summary>
        private List<UndoRedoData> m_oUndoRedoData;
        public List<UndoRedoData> UndoRedoDataList
        {
            get { return m_oUndoRedoData; }
            set { m_oUndoRedoData = value; }
        }

        private string m_szDescription;
        public string Description
        {
            get { return m_szDescription; }
            set { m_szDescription = value; }
        }
    }

    #region UndoRedoData MC管理

    public class DeviceMemoryData
    {
        private DeviceSet m_oDeviceSet;
        public DeviceSet Device
        {
            get { return m_oDeviceSet; }
            set { m_oDeviceSet = value; }
        }

        private uint m_ulMemSize;
        public uint MemSize
        {
            get { return m_ulMemSize; }
            set { m_ulMemSize = value; }
        }

        private uint m_ulBitSize;
        public uint BitSize
        {
            get { return m_ulBitSize; }
            set { m_ulBitSize = value; }
        }

        /// <summary>
        /// Starts as an empty list, so ToByteArray on a new instance returns an empty array.
        /// </summary>
        private List<UInt16> m_oMemData = new List<UInt16>();
        public List<UInt16> MemData
        {
            get { return m_oMemData; }
            set { m_oMemData = value; }
        }

        #region ctor

        /// <summary>
        /// For "dev_32.16", the text before '_' goes to DeviceSet, 32 goes to MemSize and 16 goes
        /// to BitSize. Text without '_' trips the Debug.Assert and then throws
        /// IndexOutOfRangeException at [1]. Text with extra '_' parts trips the Debug.Assert and
        /// uses only the first two parts.
        /// </summary>
        public DeviceMemoryData(string szValue)
        {
            // boResult is always true, so each comparison below just tests whether TryParse
            // succeeded.
            bool boResult = true;               // 関数結果

            // アンダースコアでデバイスとサイズを分ける
            char[] cSeparator = new char[] { '_' };
            string[] szDeviceSizeArry = szValue.Split(cSeparator);
            Debug.Assert(szDeviceSizeArry.Length == 2);
            m_oDeviceSet = new DeviceSet(szDeviceSizeArry[0]);

            // ドットでサイズとビットサイズを分ける
            char[] cSeparatorSemi = new char[] { '.' };
            string[] szSizeParamArry = szDeviceSizeArry[1].Split(cSeparatorSemi);
            uint ulMemSize = 0;
            // If the size text is not a valid uint, MemSize keeps its default of 0 instead of
            // throwing.
            if (boResult == uint.TryParse(szSizeParamArry[0], out ulMemSize))
            {
                m_ulMemSize = ulMemSize;
            }
            // The ".bits" part is optional; without it BitSize stays 0.
            if (1 < szSizeParamArry.Length)
            {
                uint ulBitSize = 0;
                if (boResult == uint.TryParse(szSizeParamArry[1], out ulBitSize))
                {
                    m_ulBitSize = ulBitSize;
                }
            }
        }

        /// <summary>
        /// ctor
        /// </summary>
        public DeviceMemoryData()
        {
        }

        #endregion


        /// <summary>
        /// U2の配列を Byte配列に変換する
        /// </summary>
        /// <returns>生成した Byte配列</returns>
        public byte[] ToByteArray()
        {
            // Two bytes per word, so 3 words give a 6-byte array.
            byte[] arrByte = new byte[m_oMemData.Count * 2];

            int i = 0;
            while (i < m_oMemData.Count)
            {
                // BitConverter uses the machine's byte order; on little-endian hardware the word
                // 0x1234 becomes the bytes 0x34 then 0x12.
                byte[] arrWork = BitConverter.GetBytes(m_oMemData[i]);
                int iWorkIndex = (i * 2);
                arrByte[iWorkIndex] = arrWork[0];
                arrByte[iWorkIndex + 1] = arrWork[1];
                i++;
            }

            return arrByte;
        }

        /// <summary>
        /// Byte配列を U2の配列に変換する
        /// </summary>
        /// <param name="byteArray">Byte配列</param>
        /// <param name="overWrite">TRUE=設定アレイを上書き、FALSE=アレイをクリアすること</param>
        public void FromByteArray(byte[] byteArray, [MarshalAs(UnmanagedType.U1)] bool overWrite)
        {
            // Overwrite mode writes into existing words in place: bytes i and i+1 become word i/2,
            // and words past the array keep their old values. The list must already hold at least
            // Length/2 words, or the indexer throws. An odd-length array makes the last ToUInt16
            // call throw ArgumentException.
            if (overWrite == true)
            {
                if (byteArray != null)
                {
                    int i = 0;
                    while (i < byteArray.Length)
                    {
                        m_oMemData[i >> 1] = BitConverter.ToUInt16(byteArray, i);
                        i += 2;
                    }
                }
            }
            else
            {
                // Replace mode clears the list first; with a null array the list stays empty and
                // MemSize ends at 0.
                m_oMemData.Clear();
                if (byteArray != null)
                {
                    int i = 0;
                    while (i < byteArray.Length)
                    {
                        UInt16 val = BitConverter.ToUInt16(byteArray, i);
                        m_oMemData.Add(val);
                        i += 2;
                    }

                    // 指定サイズまで0埋めします
                    int iIndex = (int)m_oMemData.Count;
                    while (iIndex < (int)m_ulMemSize)
                    {
                        m_oMemData.Add((UInt16)0);
                        iIndex++;
                    }
                }
            }
            // MemSize is set to the word count whichever branch ran.
            m_ulMemSize = (uint)m_oMemData.Count;
        }

        /// <summary>
        /// Byte配列をWの配列に変換して、 指定されたビット位置へ配置する
        /// </summary>
        /// <param name="byteArray">Byte配列</param>
        /// <param name="shiftCnt">配置開始指定位置</param>
        public void FromShiftedByteArray(byte[] byteArray, int shiftCnt)
        {
            // Treats the words as a bit stream and writes byteArray into it starting shiftCnt bits
            // in. A parallel mask (0xFF for each data byte) marks which bits get replaced, and
            // bits outside the mask keep their old values.
            if (null != byteArray)
            {
                List<byte> arrByte = new List<byte>(byteArray);
                List<byte> arrMask = new List<byte>();

                int i = 0;
                while (i < arrByte.Count)
                {
                    arrMask.Add(0xFF);
                    i++;
                }

                if (8 <= shiftCnt)
                {
                    // For a shiftCnt of 8 or more, one zero byte is added at the front of both
                    // data and mask, moving them 8 bits up, and one zero byte is added at the end;
                    // only shiftCnt % 8 bits are shifted after this.
                    arrByte.Insert(0, 0);
                    arrMask.Insert(0, 0);
                    arrByte.Add(0);
                    arrMask.Add(0);
                }
                // Pads data and mask with zero bytes up to the list's byte size. The merge loop
                // then covers the data's words, and a zero mask leaves those words unchanged.
                i = arrByte.Count;
                while (i < m_oMemData.Count * 2)
                {
                    arrByte.Add(0);
                    arrMask.Add(0);
                    i++;
                }

                shiftCnt = shiftCnt % 8;
                if (0 < shiftCnt)
                {
                    // Walks from the highest byte down, so each byte picks up the top bits of the
                    // byte below it before that byte is shifted itself. With shiftCnt 3 and data
                    // {0xFF, 0x00}, the bytes become {0xF8, 0x07}, which is the word 0x07F8, bits
                    // 3 to 10.
                    i = arrByte.Count - 1;
                    int j = i - 1;
                    while (0 <= i)
                    {
                        arrByte[i] = (byte)(arrByte[i] << shiftCnt);
                        arrMask[i] = (byte)(arrMask[i] << shiftCnt);
                        // Byte 0 has no lower neighbour, so its low shiftCnt bits stay 0.
                        if (0 != i)
                        {
                            int iShift = 8 - shiftCnt;
                            byte byShiftedVal = (byte)(arrByte[j] >> iShift);
                            arrByte[i] = (byte)(arrByte[i] | byShiftedVal);
                            byte byShiftedMask = (byte)(arrMask[j] >> iShift);
                            arrMask[i] = (byte)(arrMask[i] | byShiftedMask);
                        }
                        i--;
                        j--;
                    }
                }

                byte[] arrayOrData = arrByte.ToArray();
                byte[] arrayMask = arrMask.ToArray();

                // Each word first has its mask bits cleared and then the shifted data ORed in.
                // With word 0xFFFF, mask 0x07F8 and data 0x0000 the result is 0xF807. The list
                // must hold at least half as many words as the padded arrays have bytes, and that
                // length must be even, or the indexer or ToUInt16 throws.
                i = 0;
                while (i < arrayOrData.Length)
                {
                    UInt16 usData = m_oMemData[i >> 1];
                    UInt16 usMask = BitConverter.ToUInt16(arrayMask, i);
                    UInt16 usOldDataMask = (ushort) (~usMask & usData);
                    m_oMemData[i >> 1] = usOldDataMask;

                    UInt16 usNewData = (ushort) (m_oMemData[i >> 1] | BitConverter.ToUInt16(arrayOrData, i));
                    m_oMemData[i >> 1] = usNewData;
                    i += 2;
                }
            }
            // This method never adds words, so this line only keeps MemSize equal to the word
            // count; a null array does nothing else.
            m_ulMemSize = (uint)m_oMemData.Count;
        }
    }


    #endregion
}
