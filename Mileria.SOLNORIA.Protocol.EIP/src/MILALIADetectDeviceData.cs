/*
 * Parses one fixed 44-byte device record into the IP address, vendor code, product type, product
 * code, major revision and unit name. The constructor rejects null or wrongly sized input with
 * ArgumentException, then reads each field at a fixed offset in sequence.
 */
using System;
using System.Net;
using System.Text;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    public class MILALIADetectDeviceData
    {
        public static readonly int DETECT_DEVICE_DATA_SIZE = 44;

        #region Properties
        /// <summary>
        /// IPアドレス
        /// </summary>
        public IPAddress cIPAddress { get; set; }
        /// <summary>
        /// ベンダーコード
        /// </summary>
        public UInt16 usVendCode { get; set; }
        /// <summary>
        /// 機器種別
        /// </summary>
        public UInt16 usProdType { get; set; }
        /// <summary>
        /// プロダクトコード
        /// </summary>
        public UInt16 usProdCode { get; set; }
        /// <summary>
        /// メジャーリビジョン
        /// </summary>
        public Byte byteMajRev { get; set; }
        /// <summary>
        /// ユニット名
        /// </summary>
        public String strUnitName { get; set; }
        #endregion

        public MILALIADetectDeviceData(byte[] value)
        {
            if (value == null ||
                MILALIADetectDeviceData.DETECT_DEVICE_DATA_SIZE != value.Length)
            {
                throw new ArgumentException("DETECT_DEVICE_DATA_SIZE != value.Length");
            }

            int iIndex = 0;

            byte[] byteData = new byte[4];
            Buffer.BlockCopy(value, iIndex, byteData, 0, byteData.Length);
            this.cIPAddress = new IPAddress(byteData);
            iIndex += byteData.Length;

            // BitConverter reads in the machine's byte order, which is little-endian on the usual
            // .NET platforms.
            this.usVendCode = BitConverter.ToUInt16(value, iIndex);
            iIndex += 2;
            this.usProdType = BitConverter.ToUInt16(value, iIndex);
            iIndex += 2;
            this.usProdCode = BitConverter.ToUInt16(value, iIndex);
            iIndex += 2;
            this.byteMajRev = value[iIndex];
            // Advances two bytes past the one-byte revision, so byte 11 is skipped. The offsets
            // are IP 0–3, vendor 4–5, type 6–7, product 8–9, revision 10 and name 12–43, which
            // totals 44.
            iIndex += 2;

            byte[] bytes = new byte[32];
            Buffer.BlockCopy(value, iIndex, bytes, 0, bytes.Length);
            // Non-ASCII bytes decode as '?'. Trailing NUL padding of the 32-byte field is removed,
            // but NULs inside the name remain.
            this.strUnitName = Encoding.ASCII.GetString(bytes);
            this.strUnitName = this.strUnitName.TrimEnd('\0');
        }
    }
}
