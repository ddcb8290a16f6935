/*
 * Stores device names and their values for batched random device access, with one name list and
 * one value list for each size code: 1 for Bit, 2 for Word, 4 for DWord and 8 for QWord.
 * RegisterDevice appends names and, for writes, their values. RegisterReadValue appends values
 * that were read back. GetValue copies a run of stored values out as raw bytes. GetValue indexes
 * the value list, so a position from RegisterDevice finds the right value only when values were
 * added in the same order as names.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    //ランダムデバイス格納変数
    public class ST_RANDOMDEVICE
    {
        /// <summary>
        /// Each name list is chosen by the size code passed to RegisterDevice, and its indexes are
        /// the positions that RegisterDevice returns.
        /// </summary>
        public List<string> lstBitDeviceName;
        public List<string> lstWordDeviceName;
        public List<string> lstDWordDeviceName;
        public List<string> lstQWordDeviceName;//DWordExtendedなどを想定

        /// <summary>
        /// Bit values are kept as one ushort per device, so GetValue reads two bytes for each Bit
        /// device.
        /// </summary>
        public List<ushort> lstBitDeviceValue;
        public List<ushort> lstWordDeviceValue;
        public List<UInt32> lstDWordDeviceValue;
        public List<UInt64> lstQWordDeviceValue;
        public ST_RANDOMDEVICE()
        {
            lstBitDeviceName = new List<string>();
            lstWordDeviceName = new List<string>();
            lstDWordDeviceName = new List<string>();
            lstQWordDeviceName = new List<string>();

            lstBitDeviceValue = new List<ushort>();
            lstWordDeviceValue = new List<ushort>();
            lstDWordDeviceValue = new List<UInt32>();
            lstQWordDeviceValue = new List<UInt64>();
        }

        /// <summary>
        /// register a device (and its write value)
        /// </summary>
        /// <param name="iRegisterDest">Bit/Word/DWord/QWord</param>
        /// <param name="szDeviceName">device name</param>
        /// <returns>registered position</returns>
        public int RegisterDevice(int iRegisterDest, string szDeviceName, bool bWrite, UInt64 ulValue = 0)
        {
            // Stays 0 for any size code other than 1, 2, 4 or 8, in which case nothing is stored
            // and the result looks the same as the first slot of a list.
            int iPos = 0;
            
            //call register function
            if (1 == iRegisterDest)
            {
                // The count before Add is the zero-based index of the new name, so the third Word
                // device registered gets 2.
                iPos = lstBitDeviceName.Count;
                lstBitDeviceName.Add(szDeviceName);
                if (bWrite == true)
                {
                    // The cast keeps only the low 16 bits, so 0x12345 is stored as 0x2345.
                    lstBitDeviceValue.Add((ushort)ulValue);
                }
            }
            else if (2 == iRegisterDest)
            {
                iPos = lstWordDeviceName.Count;
                lstWordDeviceName.Add(szDeviceName);
                if (bWrite == true)
                {
                    lstWordDeviceValue.Add((ushort)ulValue);
                }
            }
            else if (4 == iRegisterDest)
            {
                iPos = lstDWordDeviceName.Count;
                lstDWordDeviceName.Add(szDeviceName);
                if (bWrite == true)
                {
                    // Only the low 32 bits of ulValue are kept.
                    lstDWordDeviceValue.Add((UInt32)ulValue);
                }
            }
            else if (8 == iRegisterDest)
            {
                iPos = lstQWordDeviceName.Count;
                lstQWordDeviceName.Add(szDeviceName);
                if (bWrite == true)
                {
                    lstQWordDeviceValue.Add(ulValue);
                }
            }

            return iPos;
        }
        
        /// <summary>
        /// ランダムデバイスで読んだ値を格納する
        /// </summary>
        public void RegisterReadValue(ushort[] BitValue, ushort[] WordValue
            , uint[] DWordValue, UInt64[] QWordValue)
        {
            if (null != BitValue)
            {
                // Values are appended after any values already stored, not put in place of them.
                lstBitDeviceValue.AddRange(BitValue);
            }
            if (null != WordValue)
            {
                lstWordDeviceValue.AddRange(WordValue);
            }
            if (null != DWordValue)
            {
                lstDWordDeviceValue.AddRange(DWordValue);
            }
            if (null != QWordValue)
            {
                lstQWordDeviceValue.AddRange(QWordValue);
            }
        }

        /// <summary>
        /// ランダムデバイスデータを取得する
        /// </summary>
        public bool GetValue(int iRegisterPos, int iIndex, int DeviceNum, out byte[] Value)
        {
            bool ret = true;
            Value = null;
            int iUnit = 0;//device size
            Array src = null;//get from
            int iSrcAry = 0;//start position
            int iDestLen = 0;
            // Rejects 0 and anything above 8 at once, while 3, 5, 6, 7 and negative codes are
            // rejected by the null check below.
            if ((0 == iRegisterPos) || (8 < iRegisterPos))
            {
                return false;
            }

            //設定
            if (1 == iRegisterPos)
            {
                iUnit = sizeof(ushort);
                // ToArray takes a snapshot as a primitive array, which Buffer.BlockCopy needs.
                src = lstBitDeviceValue.ToArray();
            }
            else if (2 == iRegisterPos)
            {
                iUnit = sizeof(ushort);
                src = lstWordDeviceValue.ToArray();
            }
            else if (4 == iRegisterPos)
            {
                iUnit = sizeof(UInt32);
                src = lstDWordDeviceValue.ToArray();
            }
            else if (8 == iRegisterPos)
            {
                iUnit = sizeof(UInt64);
                src = lstQWordDeviceValue.ToArray();
            }

            if (null == src)
            {
                return false;
            }
            //Arrayから取り出し
            iSrcAry = iIndex * iUnit;
            // For a DWord read with iIndex 2 and DeviceNum 3, the copy starts at byte 8 and takes
            // 12 bytes.
            iDestLen = DeviceNum * iUnit;
            Value = new byte[iDestLen];
            // The bytes come out in the machine's byte order, and BlockCopy throws if the range
            // runs past the end of the stored values.
            Buffer.BlockCopy(src, iSrcAry, Value, 0, iDestLen);
            return ret;
        }
    }
}
