/*
 * Defines fixed byte layouts for the parameter elements of device communication packets. Each
 * struct reads its fields from a byte array with SetByteDataList and writes them back in the same
 * order with GetByteDataList. SetByteDataList returns false and changes nothing when the array is
 * shorter than the layout, and it ignores any extra bytes. Multi-byte fields go through
 * BitConverter, so they follow the machine's byte order. The 0x41/0x49 element embeds the 10-byte
 * device code layout and uses it to turn its data length into a count of device points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.Utility.Managed.SimpleDevComm {
    /// <summary>
    /// scディバイス（ビット）
    /// </summary>
    public struct STDEVICECODE_SB {

		/// <summary>デバイスコード</summary>
        public byte ucDevCode;
		/// <summary>拡張デバイスコード</summary>
        public byte ucExtCode;
		/// <summary>デバイス番号</summary>
        public uint dwDevNo;

		/// <summary>拡張デバイス番号</summary>
        public uint dwExtNo;

        /// <summary>
        /// Layout of 10 bytes: [0] device code, [1] extended code, [2..5] device number, [6..9]
        /// extended number.
        /// </summary>
        public bool SetByteDataList(byte[] ucDataList) {
            if (10 > ucDataList.Length) {
                return false;
            }

            this.ucDevCode = ucDataList[0];
            this.ucExtCode = ucDataList[1];
            this.dwDevNo = BitConverter.ToUInt32(ucDataList, 2);
            this.dwExtNo = BitConverter.ToUInt32(ucDataList, 6);

            return true;
        }

        public List<byte> GetByteDataList() {
            // Writes the same 10-byte layout that SetByteDataList reads, so the two round-trip.
            List<byte> listDbyte = new List<byte>(){ucDevCode,ucExtCode};
            listDbyte.AddRange(BitConverter.GetBytes(dwDevNo));
            listDbyte.AddRange(BitConverter.GetBytes(dwExtNo));
            return listDbyte;
        }

        public bool IsBitDevice() {
            // Returns true when ucDevCode equals any value of BitDevCode after the cast to byte.
            var ret = Enum.GetValues(typeof(BitDevCode));
            foreach (var ret2 in ret) {
                if ((byte)(BitDevCode)ret2 == ucDevCode) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 16ビット単位バイナリコード変換
    /// 要素数5バイト
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 {
        public byte ucCodeType;
        public byte ucDataLength;
        public byte ucCalculationRangeStart;
        public byte ucCalculationRangeEnd;
        public byte ucDataOrder;
        /// <summary>
        /// Layout of 5 bytes in the same order as the fields.
        /// </summary>
        public bool SetByteDataList(byte[] ucDataList) {
            if (5 > ucDataList.Length) {
                return false;
            }

            this.ucCodeType = ucDataList[0];
            this.ucDataLength = ucDataList[1];
            this.ucCalculationRangeStart = ucDataList[2];
            this.ucCalculationRangeEnd = ucDataList[3];
            this.ucDataOrder = ucDataList[4];

            return true;
        }

        public byte[] GetByteDataList() {
            byte[] arrayByte = {ucCodeType,ucDataLength,ucCalculationRangeStart,ucCalculationRangeEnd,ucDataOrder};
            return arrayByte ;
        }

		public UInt16 GetDataLength()
		{
			// The one-byte length is widened to UInt16, the return type the other elements'
			// GetDataLength methods also use.
			return ucDataLength;
		}
    }

    /// <summary>
    /// 16ビット単位BCD変換
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 {
        public byte ucCodeType;
        public byte ucDataLength;
        public byte ucDataOrder;
        public byte ucCalculationRangeStart;
        public byte ucCalculationRangeEnd;
        public byte ucDataUnit;
        /// <summary>
        /// The byte order differs from the field declaration order: [2] range start, [3] range end,
        /// [4] data order, [5] data unit.
        /// </summary>
        public bool SetByteDataList(byte[] ucDataList) {
            if (6 > ucDataList.Length) {
                return false;
            }

            this.ucCodeType = ucDataList[0];
            this.ucDataLength = ucDataList[1];
            this.ucCalculationRangeStart = ucDataList[2];
            this.ucCalculationRangeEnd = ucDataList[3];
            this.ucDataOrder = ucDataList[4];
            this.ucDataUnit = ucDataList[5];

            return true;
        }

        public byte[] GetByteDataList() {
            byte[] arrayByte = { ucCodeType, ucDataLength, ucCalculationRangeStart, ucCalculationRangeEnd, ucDataOrder, ucDataUnit };
            return arrayByte;
        }
		public UInt16 GetDataLength()
		{
			return ucDataLength;
		}
	}


    /// <summary>
    /// 浮動小数点形式（単精度／倍精度） ⇒ Bin浮動小数点形式の変換。
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 {
        public byte ucCodeType;
        public byte ucDataLength;
		public byte ucCalculationRangeStart;
        public byte ucCalculationRangeEnd;
        public byte ucComplement;
        public byte ucDataOrder;
        /// <summary>
        /// Layout of 6 bytes, with the complement byte at [4] before the data order at [5].
        /// </summary>
        public bool SetByteDataList(byte[] ucDataList) {
            if (6 > ucDataList.Length) {
                return false;
            }

            this.ucCodeType = ucDataList[0];
            this.ucDataLength = ucDataList[1];
			this.ucCalculationRangeStart = ucDataList[2];
            this.ucCalculationRangeEnd = ucDataList[3];
            this.ucComplement = ucDataList[4];
            this.ucDataOrder = ucDataList[5];

            return true;
        }

        public byte[] GetByteDataList() {
            byte[] arrayByte = { ucCodeType, ucDataLength, ucCalculationRangeStart, ucCalculationRangeEnd, ucComplement, ucDataOrder };
            return arrayByte;

        }
		public UInt16 GetDataLength()
		{
			return ucDataLength;
		}
	}



	/// <summary>
	/// BIN文字列形式 ⇒ Bin浮動小数点形式の変換 (固定小数点はBIN文字列)
	/// </summary>
	public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 {
        public byte ucCalculationRangeStart;
        public byte ucCalculationRangeEnd;
        public bool SetByteDataList(byte[] ucDataList) {
            if (2 > ucDataList.Length) {
                return false;
            }

            this.ucCalculationRangeStart = ucDataList[0];
            this.ucCalculationRangeEnd = ucDataList[1];

            return true;
        }

        public byte[] GetByteDataList() {
            byte[] arrayByte = { ucCalculationRangeStart, ucCalculationRangeEnd};
            return arrayByte;

        }
        public ushort GetDataLength() {
            // This element has no length byte, so the value is the constant 2.
            return 2;
        }
	}

    /// <summary>
    /// データ⇔文字列⇔デバイス相互変換（文字列形式）_交換情報エリアの変換
    /// 文字列を1バイト単位で交換。スワップ可能。
    /// </summary>
    public struct ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 {
		#region Public Field

		/// <summary>
		/// scディバイス（ビット）
		/// </summary>
		public STDEVICECODE_SB stDeviceName;

		/// <summary>
		/// データ長
		/// </summary>
		public UInt16 wDataLength;
		/// <summary>
		/// データ格納単位=無し（0000）
		/// </summary>
		public byte ucDataStorageUnit;
		/// <summary>
		/// true:元バイトのままで書き込む
		/// false:上位下位を入れ替えて書き込む
		/// </summary>
		public byte ucByteSwap;
		#endregion

		#region Public method

		/// <summary>
		/// 値を設定する
		/// </summary>
		/// <param name="ucDataList"></param>
		/// <returns></returns>
		public bool SetByteDataList(byte[] ucDataList) {
			// Layout of 14 bytes: [0..9] device code, [10..11] data length, [12] storage unit,
			// [13] byte swap.
			if (14 > ucDataList.Length) {
				return false;
			}
            // The result is not used; the 14-byte check above already gives it the 10 bytes it
            // needs.
            this.stDeviceName.SetByteDataList(ucDataList);
			this.wDataLength = BitConverter.ToUInt16(ucDataList, 10);
            this.ucDataStorageUnit = ucDataList[12];
            this.ucByteSwap = ucDataList[13];

			return true;
		}


		/// <summary>
		/// 値を設定したバイト配列を取得する
		/// </summary>
		/// <returns></returns>
		public byte[] GetByteDataList() {
			// Writes back the same 14-byte layout that SetByteDataList reads.
			List<byte> listByte = new List<byte>();
			listByte.AddRange(this.stDeviceName.GetByteDataList());
			listByte.AddRange(BitConverter.GetBytes(this.wDataLength));
			listByte.Add(this.ucDataStorageUnit);
			listByte.Add(this.ucByteSwap);
			return listByte.ToArray();
		}

		public  UInt32 GetUsedPoints_0x41()
		{
			UInt32 uiByteCount =0;
			// With storage unit 0, the length is halved and rounded up; otherwise it is used as it
			// is. For example, length 5 with unit 0 gives 3 words, or 48 points on a bit device.
			if (this.ucDataStorageUnit == 0 )
			{
				 // wDataLength is promoted to int before the +1, so a length of 65535 does not
				 // wrap.
				 uiByteCount = (UInt32)(wDataLength + 1 )/2;
			}
			else
			{

				 uiByteCount = (UInt32)wDataLength ;
			}
			if ( this.stDeviceName.IsBitDevice())
			{
				return ( uiByteCount * 16);
			}
			else
			{
				return uiByteCount;
			}

			
		}
		/// <summary>
		/// Same as GetUsedPoints_0x41 plus one more word. For example, length 5 with unit 0 gives 4
		/// words, or 64 points on a bit device.
		/// </summary>
		public  UInt32 GetUsedPoints_0x49()
		{
			UInt32 uiByteCount =0;
			if (this.ucDataStorageUnit == 0 )
			{
				 uiByteCount = (UInt32)(wDataLength + 1 )/2;
			}
			else
			{

				 uiByteCount = (UInt32)wDataLength ;
			}
			uiByteCount++;	//ダブルワードで保存する output値の為
			if ( this.stDeviceName.IsBitDevice())
			{
				return ( uiByteCount * 16);
			}
			else
			{
				return uiByteCount;
			}
		}



		/// <summary>
		/// Returns the raw stored length, not the halved word count that the point methods use.
		/// </summary>
		public UInt16 GetDataLength()
		{
			return wDataLength;
		}


		#endregion
	}
}
