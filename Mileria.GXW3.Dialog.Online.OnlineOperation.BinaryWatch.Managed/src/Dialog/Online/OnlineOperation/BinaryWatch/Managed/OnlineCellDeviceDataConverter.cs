/*
 * Pads short memory reads for an online cell before they are turned into display text.
 * ByteArrayToNumber first asks CheckMemoryDataToCellValue how many bytes the mapper's current
 * DataType needs. If the array falls short, it is grown with zero bytes, and the base converter
 * then produces the string. OnlineMapper exposes the inherited Mapper cast to
 * OnlineCellDeviceMapper.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// OnlineCellDeviceDataConverter
    /// </summary>
    public class OnlineCellDeviceDataConverter : CellDeviceDataConverter
    {
        /// <summary>
        /// 表示形式に必要なバイト数を満たしているか確認する
        /// </summary>
        /// <param name="byteArray"> バイト数列 </param>
        /// <returns> </returns>
        protected bool CheckMemoryDataToCellValue(byte[] byteArray, ref int missingByteNum)
        {
            // Reset first so that a true return always leaves the out count at zero.
            missingByteNum = 0;

            //  Convertで実施している処理は 大抵 4 byte である、８ byteの場合は別途対応する
            int needByte = new Dictionary<ushort, int>
                    {
                        { (ushort)0, 2 },
                        { (ushort)1, 2 },
                        { (ushort)2, 4 },
                        { (ushort)3, 4 },
                        { (ushort)10, 8 },
                        { (ushort)11, 8 },
                        { (ushort)4, 4 },
                        { (ushort)5, 8 },
                    }[Mapper.DisplayType.DataType];
            // Example: DataType 3 needs 4 bytes, so a 3-byte array gives missingByteNum 1 and
            // false.
            if (needByte > byteArray.Length)
            {
                missingByteNum = needByte - byteArray.Length;
                return false;
            }
            return true;
        }

        protected override string ByteArrayToNumber(byte[] byteArray, int bitOffset)
        {
            int missingByteNum = 0;
            if (!CheckMemoryDataToCellValue(byteArray, ref missingByteNum))
            {
                if (missingByteNum > 0)
                {
                    int originalByteArrayLength = byteArray.Length;
                    // Array.Resize fills the added slots with zero, so a 3-byte input for a 4-byte
                    // type reaches the base conversion as those 3 bytes plus a trailing 0.
                    Array.Resize(ref byteArray, (originalByteArrayLength + missingByteNum));
                }
                // 足りない場合は何も返さない
                else
                {
                    return string.Empty;
                }
            }

            return base.ByteArrayToNumber(byteArray, bitOffset);
        }

        public OnlineCellDeviceMapper OnlineMapper
        {
            get { return (OnlineCellDeviceMapper)Mapper; }
        }
    }
}
