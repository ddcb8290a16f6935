/*
 * Serializes a simulation-device external-device communication setting, with its protocols,
 * packets and packet elements, into a flat byte list, and decodes it back. Multi-byte values use
 * BitConverter, so they follow the machine's byte order. Each device, protocol, packet and element
 * record is written as a 4-byte int body size followed by its fields. Each list is a 4-byte count
 * followed by its items, and each string is a 4-byte character count followed by two bytes per
 * UTF-16 char. Writers pass a ref byte counter that every primitive overload increases by exactly
 * the bytes it returns, and readers pass a ref offset that every primitive overload advances by
 * the bytes it consumes, reading fields in the same order the writers emit them because nothing in
 * the stream names a field.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Holds no fields; every member is static and works only on its arguments and its ref and out
    /// parameters.
    /// </summary>
    public class ByteConverter
    {
		#region シミュレーションデバイス通信設定
		/// <summary>
		/// Entry point for writing one external device; returns the size header followed by the
		/// body. iDataSize is increased by the full returned length and iProtocolCount is
		/// overwritten with the protocol count. iPacketCount and iPacketElementCount are only added
		/// to, so callers that want per-device totals must set them to zero first.
		/// </summary>
		public static List<byte> ConvertToBytes(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData,
												ref int iDataSize,
												ref int iProtocolCount,
												ref int iPacketCount,
												ref int iPacketElementCount)
		{
			// The body is built separately so its total length is known before the size header
			// that precedes it is written.
			List<byte> byteFileBodyList = new List<byte>();

			// Final result: the 4-byte size header followed by the body.
			List<byte> byteDataList = new List<byte>();

			// Counts only this device's body bytes. Nested records add their own header and body
			// to it, so it ends equal to the length of byteFileBodyList.
			int iOneDataSize = 0;

			// Field order here is the wire order, and ConvertFromBytes below reads the same fields
			// in the same sequence, so any insertion or reordering must be made in both places.
			byteFileBodyList.AddRange(ConvertToBytes(stData.wSettingNumber, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.bValidity, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteSettingMethod, ref iOneDataSize));
			// A string takes 4 + 2 × Length bytes; for example, a 3-character value adds 10 to
			// iOneDataSize.
			byteFileBodyList.AddRange(ConvertToBytes(stData.szManufacture, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.szCategory, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.szProductName, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteProductID, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.bIPAddressFormat, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.wIPAddress, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.wLocalPortNumber, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.wRemotePortNumber, ref iOneDataSize));
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteTransportProtocol, ref iOneDataSize));

			//ST_PARAM_SIM_DEV_COMM_PROTOCOL
			iProtocolCount = stData.stProtocolArray.Count;

			// Writes the protocol count, then each protocol with its own size header. This call
			// also adds each protocol's send packet and receive packets to iPacketCount, and each
			// element's data item count to iPacketElementCount.
			byteFileBodyList.AddRange(ConvertToBytes(stData.stProtocolArray, ref iOneDataSize, ref iPacketCount, ref iPacketElementCount));

			// The comment string follows the protocol list, so it is the last field of the device
			// body.
			byteFileBodyList.AddRange(ConvertToBytes(stData.szComment, ref iOneDataSize));

			// Adds the body length first; the next call adds the 4 header bytes, so iDataSize
			// grows by body + 4, matching the returned list. With a 120-byte body, iDataSize rises
			// by 124.
			iDataSize += iOneDataSize;

			// iOneDataSize is passed by value as the data, so the header holds the body length
			// only, not its own 4 bytes.
			byteDataList.AddRange(ConvertToBytes(iOneDataSize, ref iDataSize));
			// The body comes after the header, so a reader gets the body length before any field.
			byteDataList.AddRange(byteFileBodyList);

			return byteDataList;
		}

		/// <summary>
		/// Reads one external device starting at iOffset and leaves iOffset just past that record.
		/// The end position comes from the stored size header, not from how many bytes the field
		/// reads take, so any body bytes beyond the known fields are stepped over. Fields are
		/// decoded through a separate cursor, iTmpOffset, that starts at the body. Reading past the
		/// end of byteArray makes BitConverter or the array indexer throw.
		/// </summary>
		public static void ConvertFromBytes(byte[] byteArray,
											ref int iOffset,										//< データ格納先へのオフセット
											out ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData)		//< 変換したデータ
		{
			// Filled with the body length as written by the device writer, which excludes the
			// 4-byte header itself.
			int iDataSize = 0;

            //1.データサイズを4バイト読み取り、iDataSizeへ格納
			ConvertFromBytes(byteArray, ref iOffset, out iDataSize);

			//2.iTmpOffsetへオフセットの値を退避
			int iTmpOffset = iOffset;

			//3.次のオフセットを算出
			iOffset += iDataSize;

			//4.クラスをインスタンス化
			stData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

            //5.iTmpOffsetからバイト列を読み取り、変換した結果をstData.wSettingNumberに格納
            ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wSettingNumber);
			//6.有効/無効の値をstData.bValidityに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.bValidity);
			//7.設定方法の値をstData.byteSettingMethodに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteSettingMethod);
			//8.メーカーの値をstData.szManufactureに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szManufacture);
			//9.カテゴリの値をstData.szCategoryに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szCategory);
			//10.品名の値をstData.szProductNameに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szProductName);
			//11.機種IDの値をstData.byteProductIDに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteProductID);
			//12.IPアドレスの表示の値をstData.bIPAddressFormatに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.bIPAddressFormat);
			//13.IPアドレスの値をstData.wIPAddressに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wIPAddress);
			//14.ローカルポート番号の値をstData.wLocalPortNumberに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wLocalPortNumber);
			//15.リモートポート番号の値をstData.wRemotePortNumberに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wRemotePortNumber);
			//16.通信プロトコルの値をstData.byteTransportProtocolに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteTransportProtocol);
			//17.プロトコルのリストをstData.stProtocolArrayに格納
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.stProtocolArray);
            //18.備考の値をstData.szCommentに格納
            ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szComment);
		}

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    stDataList           パケットのリスト
		 * @param[in,out]iDataSize            データバイト数格納変数（加算）
		 * @param[in,out]iPacketElementCount  パケット要素のデータ数（加算）
		 * @return       変換したバイト列
		 */
		public static List<byte> ConvertToBytes(List<ST_PARAM_SIM_DEV_COMM_PACKET> stDataList,//< パケットのリスト
												ref int iDataSize,//< データバイト数格納変数（加算）
												ref int iPacketElementCount)						//< パケット要素のデータ数
		{
			// Public writer for a packet list: a 4-byte count, then each packet with its own size
			// header. An empty list yields only the 4-byte count of zero. This method changes only
			// iDataSize and iPacketElementCount and has no packet counter.
			List<byte> byteDataList = new List<byte>();

			int iCount = stDataList.Count;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (ST_PARAM_SIM_DEV_COMM_PACKET stData in stDataList)
			{
				// Each packet adds its header plus body to iDataSize, and its elements' data item
				// totals to iPacketElementCount.
				byteDataList.AddRange(ConvertToBytes(stData, ref iDataSize, ref iPacketElementCount));//< データバイト数格納変数に加算
			}

			return byteDataList;
		}

        /*
         * @brief        ConvertToBytes
         * @param[in]    iData        変換元のデータ
         * @param[in,out]iDataSize    データバイト数格納変数（加算）
         * @return       変換したバイト列
        */
        public static List<byte> ConvertToBytes(int iData,
												ref int iDataSize)
		{
			// BitConverter.GetBytes(int) returns 4 bytes in machine byte order, and the counter is
			// raised by the same 4 so it stays equal to the bytes produced. This overload also
			// writes every count and size header.
			List<byte> byteDataList = new List<byte>(BitConverter.GetBytes(iData));

			iDataSize += 4;
			
			return byteDataList;
		}

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    szData       変換元の文字列
		 * @param[in,out]iDataSize    データバイト数格納変数（加算）
		 * @return       変換したバイト列（文字数＋各文字）
		 */
		public static List<byte> ConvertToBytes(string szData,
												ref int iDataSize)
		{
			// Layout is the character count as an int, then each char as 2 bytes: "AB" becomes 4 +
			// 2 + 2 = 8 bytes and raises iDataSize by 8. szData must be non-null because
			// szData.Length is read directly.
			List<byte> byteDataList = new List<byte>();

			// Length counts UTF-16 code units, so a surrogate pair is stored as two chars and is
			// rebuilt unchanged by the reader.
			int iCount = szData.Length;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach(char cData in szData)
			{
				// Each char adds 2 to iDataSize through the private char overload.
				byteDataList.AddRange(ConvertToBytes(cData, ref iDataSize));
			}

			return byteDataList;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray    バイト配列
		 * @param[in,out]iOffset      バイト配列へのオフセット
		 * @param[out]   iData        変換したデータ
		 * @return       なし
		 */
		public static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out int iData)
		{
			// BitConverter.ToInt32 throws if fewer than 4 bytes remain at iOffset, so a truncated
			// buffer surfaces as an exception rather than a partial value.
			iData = BitConverter.ToInt32(byteArray, iOffset);

			// Advancing by 4 keeps the cursor in step with the 4 bytes the int writer produced.
			iOffset += 4;
		}

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    intDataList   変換元のリスト
		 * @param[in,out]iDataSize     データバイト数格納変数（加算）
		 * @return       変換したバイト列
		 */
		public static List<byte> ConvertToBytes(List<int> intDataList, ref int iDataSize)
		{
			// Same count-then-items layout as the other list writers: [1, 2] becomes 4 + 4 + 4 =
			// 12 bytes.
			List<byte> byteDataList = new List<byte>();

			int iCount = intDataList.Count;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (int iData in intDataList)
			{
				byteDataList.AddRange(ConvertToBytes(iData, ref iDataSize));
			}

			return byteDataList;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray    バイト配列
		 * @param[in]    iDataCount   読み取る要素数
		 * @param[in,out]iOffset      バイト配列へのオフセット
		 * @param[out]   intDataList  変換したリスト
		 */
		public static void ConvertFromBytes(byte[] byteArray,
												int iDataCount,
												ref int iOffset,
												out List<int> intDataList)
		{
			// The number of items read comes from iDataCount. The stored count is read only to
			// move the cursor past its 4 bytes, so iDataCount must match how many ints follow.
			intDataList = new List<int>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			// Each pass consumes 4 bytes, so this loop advances iOffset by 4 × iDataCount.
			for (int i = 0; i < iDataCount; i++)
			{
				int iData = 0;

				ConvertFromBytes(byteArray, ref iOffset, out iData);

				intDataList.Add(iData);
			}
		}
		#endregion

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    cData        変換元のデータ
		 * @param[in,out]iDataSize    データバイト数格納変数（加算）
		 * @return       変換したバイト列
		 */
		private static List<byte> ConvertToBytes(char cData,
												ref int iDataSize)
		{
			// GetBytes(char) yields the 2-byte UTF-16 code unit, and the counter is raised by 2 to
			// match.
			List<byte> byteDataList = new List<byte>(BitConverter.GetBytes(cData));

			iDataSize += 2;

			return byteDataList;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray    バイト配列
		 * @param[in,out]iOffset      バイト配列へのオフセット
		 * @param[out]   cData        変換したデータ
		 * @return       なし
		 */
		private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out char cData)
		{
			// Reads one 2-byte UTF-16 code unit, the inverse of the char writer.
			cData = BitConverter.ToChar(byteArray, iOffset);

			iOffset += 2;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray    バイト配列
		 * @param[in,out]iOffset      バイト配列へのオフセット
		 * @param[out]   szData       変換した文字列
		 * @return       なし
		 */
		private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out string szData)
		{
			int	iCount = 0;

			// The leading count is in chars, not bytes, so the loop below consumes 2 × iCount
			// bytes after these 4.
			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			szData = "";
			StringBuilder szStr = new StringBuilder();

			for (int i = 0; i < iCount; i++)
			{
				char cData = '\0';

				ConvertFromBytes(byteArray, ref iOffset, out cData);

				szStr.Append(cData);
			}
			// A count of zero skips the loop and yields a zero-length string, consuming only the 4
			// count bytes.
			szData = szStr.ToString();
		}

        /*
        * @brief        ConvertToBytes
        * @param[in]    dwData       変換元のデータ
        * @param[in,out]iDataSize    データバイト数格納変数（加算）
        * @return       変換したバイト列
        */
        private static List<byte> ConvertToBytes(uint dwData,
												ref int iDataSize)
		{
			// Produces a 4-byte uint in machine byte order, and the counter rises by the same 4.
			List<byte> byteDataList = new List<byte>(BitConverter.GetBytes(dwData));

			iDataSize += 4;

			return byteDataList;
		}

		/*
        * @brief        ConvertFromBytes
        * @param[in]    byteArray    バイト配列
        * @param[in,out]iOffset      バイト配列へのオフセット
        * @param[out]   dwData       変換したデータ
        * @return       なし
        */
		private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out uint dwData)
		{
			// Inverse of the uint writer; BitConverter throws if fewer than 4 bytes remain.
			dwData = BitConverter.ToUInt32(byteArray, iOffset);

			iOffset += 4;
		}

        /*
         * @brief        ConvertToBytes
         * @param[in]    wData        変換元のデータ
         * @param[in,out]iDataSize    データバイト数格納変数（加算）
         * @return       変換したバイト列
         */
        private static List<byte> ConvertToBytes(ushort wData,
												ref int iDataSize)
		{
			// Produces a 2-byte ushort, and the counter rises by 2.
			List<byte> byteDataList = new List<byte>(BitConverter.GetBytes(wData));

			iDataSize += 2;

			return byteDataList;
		}

        /*
        * @brief        ConvertFromBytes
        * @param[in]    byteArray    バイト配列
        * @param[in,out]iOffset      バイト配列へのオフセット
        * @param[out]   wData        変換したデータ
        * @return       なし
        */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out ushort wData)
		{
			// The cursor must sit exactly where the matching writer put this value, since nothing
			// in the stream marks field boundaries.
			wData = BitConverter.ToUInt16(byteArray, iOffset);

			iOffset += 2;
		}

		#region シミュレーションデバイス通信設定
        /*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray    バイト配列
         * @param[in,out]iOffset      バイト配列へのオフセット
         * @param[out]   stDataList   変換したパケットのリスト
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out List<ST_PARAM_SIM_DEV_COMM_PACKET> stDataList)
		{
			// Reads a 4-byte count, then that many packets. Each packet read advances iOffset by 4
			// plus the body size in its header.
			stDataList = new List<ST_PARAM_SIM_DEV_COMM_PACKET>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			// A zero count leaves the list empty and consumes only the count.
			for (int i = 0; i < iCount; i++)
			{
				ST_PARAM_SIM_DEV_COMM_PACKET stData;

				ConvertFromBytes(byteArray, ref iOffset, out stData);

				stDataList.Add(stData);
			}
		}

        /*
         * @brief        ConvertToBytes
         * @param[in]    stDataList           パケット要素のリスト
         * @param[in,out]iDataSize            データバイト数格納変数（加算）
         * @param[in,out]iPacketElementCount  パケット要素のデータ数（加算）
         * @return       変換したバイト列
         */
        private static List<byte> ConvertToBytes(List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> stDataList,
												ref int iDataSize,
												ref int iPacketElementCount)
		{
			// Element list writer: a count, then each element with its own size header. Each
			// element also adds its data item count to iPacketElementCount.
			List<byte> byteDataList = new List<byte>();

			int iCount = stDataList.Count;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stData in stDataList)
			{
				byteDataList.AddRange(ConvertToBytes(stData, ref iDataSize, ref iPacketElementCount));
			}

			return byteDataList;
		}

        /*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray    バイト配列
         * @param[in,out]iOffset      バイト配列へのオフセット
         * @param[out]   stDataList   変換したパケット要素のリスト
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> stDataList)
		{
			// Mirror of the element list writer; the list is empty when the stored count is zero.
			stDataList = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			for (int i = 0; i < iCount; i++)
			{
				ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stData;

				ConvertFromBytes(byteArray, ref iOffset, out stData);

				stDataList.Add(stData);
			}
		}

        /*
         * @brief        ConvertToBytes
         * @param[in]    stDataList           プロトコルのリスト
         * @param[in,out]iDataSize            データバイト数格納変数（加算）
         * @param[in,out]iPacketCount         パケット数（加算）
         * @param[in,out]iPacketElementCount  パケット要素のデータ数（加算）
         * @return       変換したバイト列
        */
        private static List<byte> ConvertToBytes(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stDataList,
												ref int iDataSize,
												ref int iPacketCount,
												ref int iPacketElementCount)
		{
			// Protocol list writer. The packet totals are added by each protocol's own writer, not
			// by this loop.
			List<byte> byteDataList = new List<byte>();

			int iCount = stDataList.Count;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL stData in stDataList)
			{
				byteDataList.AddRange(ConvertToBytes(stData, ref iDataSize, ref iPacketCount, ref iPacketElementCount));
			}

			return byteDataList;
		}

        /*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray    バイト配列
         * @param[in,out]iOffset      バイト配列へのオフセット
         * @param[out]   stDataList   変換したプロトコルのリスト
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stDataList)
		{
			// Mirror of the protocol list writer. Each protocol read moves iOffset past its record
			// using its size header.
			stDataList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			for (int i = 0; i < iCount; i++)
			{
				ST_PARAM_SIM_DEV_COMM_PROTOCOL stData;

				ConvertFromBytes(byteArray, ref iOffset, out stData);

				stDataList.Add(stData);
			}
		}
		#endregion

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    byteDataList  変換元のリスト
		 * @param[in,out]iDataSize     データバイト数格納変数（加算）
		 * @return       変換したバイト列
		 */
		private static List<byte> ConvertToBytes(List<byte> byteDataList,
												ref int iDataSize)
		{
			// Writes a count followed by one byte per item, so a 3-item list takes 4 + 3 = 7
			// bytes.
			List<byte> dataList = new List<byte>();

			int iCount = byteDataList.Count;

			dataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (byte byteData in byteDataList)
			{
				dataList.AddRange(ConvertToBytes(byteData, ref iDataSize));
			}

			return dataList;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray      バイト配列
		 * @param[in,out]iOffset        バイト配列へのオフセット
		 * @param[out]   byteDataList   変換したリスト
		 * @return       なし
		 */
		private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out List<byte> byteDataList)
		{
			// Reads the stored count, then that many single bytes; an index past the end of
			// byteArray throws IndexOutOfRangeException.
			byteDataList = new List<byte>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			for (int i = 0; i < iCount; i++)
			{
				byte byteData;

				ConvertFromBytes(byteArray, ref iOffset, out byteData);

				byteDataList.Add(byteData);
			}
		}

		/*
		 * @brief        ConvertToBytes
		 * @param[in]    wDataList      変換元のリスト
		 * @param[in,out]iDataSize      データバイト数格納変数（加算）
		 * @return       変換したバイト列
		 */
		private static List<byte> ConvertToBytes(List<ushort> wDataList,
												ref int iDataSize)
		{
			// ushort list layout is a count, then 2 bytes per item; two items take 4 + 2 + 2 = 8
			// bytes.
			List<byte> byteDataList = new List<byte>();

			int iCount = wDataList.Count;

			byteDataList.AddRange(ConvertToBytes(iCount, ref iDataSize));

			foreach (ushort wData in wDataList)
			{
				byteDataList.AddRange(ConvertToBytes(wData, ref iDataSize));
			}

			return byteDataList;
		}

		/*
		 * @brief        ConvertFromBytes
		 * @param[in]    byteArray      バイト配列
		 * @param[in,out]iOffset        バイト配列へのオフセット
		 * @param[out]   wDataList      変換したリスト
		 * @return       なし
		 */
		private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out List<ushort> wDataList)
		{
			// Mirror of the ushort list writer; it reads the stored count and then 2 bytes per
			// item.
			wDataList = new List<ushort>();

			int iCount = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iCount);

			for (int i = 0; i < iCount; i++)
			{
				ushort wData;

				ConvertFromBytes(byteArray, ref iOffset, out wData);

				wDataList.Add(wData);
			}
		}

		#region ST_PARAM_EDEVICE
		/*
        * @brief        ConvertToBytes
        * @param[in]    stData          変換元のデータ
        * @param[in,out]iDataSize       データバイト数格納変数（加算）
        * @return       変換したバイト列
        */
        private static List<byte> ConvertToBytes(ST_PARAM_EDEVICE stData,
												ref int iDataSize)
		{
			// Writes the four fields back to back with no size header or count, so the reader
			// below must consume exactly the same fields in the same order. Each field's width
			// depends on the overload its type selects.
			List<byte> byteDataList = new List<byte>();

			byteDataList.AddRange(ConvertToBytes(stData.ucDevCode, ref iDataSize));
			byteDataList.AddRange(ConvertToBytes(stData.ucExtCode, ref iDataSize));
			byteDataList.AddRange(ConvertToBytes(stData.dwDevNo, ref iDataSize));		//< デバイス番号
			byteDataList.AddRange(ConvertToBytes(stData.dwExtNo, ref iDataSize));

			return byteDataList;
		}

		/*
        * @brief        ConvertFromBytes
        * @param[in]    byteArray        バイト配列
        * @param[in,out]iOffset          バイト配列へのオフセット
        * @param[out]   stData           変換したデータ
        * @return       なし
        */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out ST_PARAM_EDEVICE stData)
		{
			// Fields are read directly from iOffset, with no size header to skip by, unlike the
			// simulation records.
			stData = new ST_PARAM_EDEVICE();

			ConvertFromBytes(byteArray, ref iOffset, out stData.ucDevCode);
			ConvertFromBytes(byteArray, ref iOffset, out stData.ucExtCode);
			ConvertFromBytes(byteArray, ref iOffset, out stData.dwDevNo);
			ConvertFromBytes(byteArray, ref iOffset, out stData.dwExtNo);
		}
		#endregion
		#region シュミレーションデバイス通信設定
        /*
        * @brief        ConvertToBytes
        * @param[in]    stData                パケット
        * @param[in,out]iDataSize             データバイト数格納変数（加算）
        * @param[in,out]iPacketElementCount   パケット要素のデータ数（加算）
        * @return       変換したバイト列（データサイズ＋本体）
        */
        private static List<byte> ConvertToBytes(ST_PARAM_SIM_DEV_COMM_PACKET stData,
												ref int iDataSize,
												ref int iPacketElementCount)
		{
			// Packet layout is a 4-byte body size, then the packet type, the name and the element
			// list.
			List<byte> byteDataList = new List<byte>();
			List<byte> byteFileBodyList = new List<byte>();

			// Local body counter. This packet's header and body are added to the caller's counter
			// only at the end.
			int iOneDataSize = 0;

			/* パケットタイプ			*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.bytePacketType, ref iOneDataSize));
			/* パケット名称				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.szPacketName, ref iOneDataSize));
			/* パケット要素				*/

			byteFileBodyList.AddRange(ConvertToBytes(stData.stElementArray, ref iOneDataSize, ref iPacketElementCount));

			// The body length is added first and the 4-byte header by the next call, so the
			// caller's counter grows by exactly the returned length.
			iDataSize += iOneDataSize;

			byteDataList.AddRange(ConvertToBytes(iOneDataSize, ref iDataSize));
			byteDataList.AddRange(byteFileBodyList);

			return byteDataList;
		}

		/*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray           バイト配列
         * @param[in,out]iOffset             バイト配列へのオフセット
         * @param[out]   stData              変換したパケット
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out ST_PARAM_SIM_DEV_COMM_PACKET stData)
		{
			// The header value is the body length only, since the header's own 4 bytes are
			// consumed by this read.
			int iDataSize = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iDataSize);

			// Fields are decoded through iTmpOffset while iOffset jumps past the body. For a
			// 30-byte body whose header is at offset 100, the fields start at 104 and iOffset ends
			// at 134.
			int iTmpOffset = iOffset;

			iOffset += iDataSize;

			stData = new ST_PARAM_SIM_DEV_COMM_PACKET();

			/* パケットタイプ			*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.bytePacketType);
			/* パケット名称				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szPacketName);
			/* パケット要素				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.stElementArray);
		}
		#endregion
		#region シュミレーションデバイス通信設定
        /*
         * @brief        ConvertToBytes
         * @param[in]    stData                パケット要素
         * @param[in,out]iDataSize             データバイト数格納変数（加算）
         * @param[in,out]iPacketElementCount   パケット要素のデータ数（加算）
         * @return       変換したバイト列（データサイズ＋本体）
         */
        private static List<byte> ConvertToBytes(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stData,
												ref int iDataSize,
												ref int iPacketElementCount)
		{
			// Element layout is a 4-byte body size, then the frame type, the element name and the
			// data list.
			int iOneDataSize = 0;

			List<byte> byteDataList = new List<byte>();
			List<byte> byteFileBodyList = new List<byte>();

			/* フレームタイプ			*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteFrameType, ref iOneDataSize));
			/* フレーム要素名称			*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.szElementName, ref iOneDataSize));
			/* フレームデータ			*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteDataArray, ref iOneDataSize));
			// Adds the number of data items in this element, not 1 per element: two elements
			// holding 5 and 3 items add 8.
			iPacketElementCount += stData.byteDataArray.Count;

			iDataSize += iOneDataSize;

			byteDataList.AddRange(ConvertToBytes(iOneDataSize, ref iDataSize));								
			byteDataList.AddRange(byteFileBodyList);

			return byteDataList;
		}

        /*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray     バイト配列
         * @param[in,out]iOffset       バイト配列へのオフセット
         * @param[out]   stData        変換したパケット要素
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stData)
		{
			// Uses the same skip-by-header scheme as the packet reader, so iOffset ends past the
			// body whatever the field reads consume.
			int iDataSize = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iDataSize);

			int iTmpOffset = iOffset;

			iOffset += iDataSize;

			stData = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT();

			/* フレームタイプ			*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteFrameType);
			/* フレーム要素名称			*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szElementName);
			/* フレームデータ			*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteDataArray);
		}
		#endregion
		#region シュミレーションデバイス通信設定
        /*
        * @brief        ConvertToBytes
        * @param[in]    stData                プロトコル
        * @param[in,out]iDataSize             データバイト数格納変数（加算）
        * @param[in,out]iPacketCount          パケット数（加算）
        * @param[in,out]iPacketElementCount   パケット要素のデータ数（加算）
        * @return       変換したバイト列（データサイズ＋本体）
        */
        private static List<byte> ConvertToBytes(ST_PARAM_SIM_DEV_COMM_PROTOCOL stData,
												ref int iDataSize,
												ref int iPacketCount,
												ref int iPacketElementCount)

		{
			// Protocol layout is a 4-byte body size, then the scalar settings, one send packet and
			// a receive packet list, in that order.
			List<byte> byteDataList = new List<byte>();
			List<byte> byteFileBodyList = new List<byte>();

			int iOneDataSize = 0;

			/* 通信プロトコル番号				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wProtocolNo, ref iOneDataSize));
			/* 通信プロトコル名称				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.szProtocolName, ref iOneDataSize));
			/* 動作トリガ				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteTrigger, ref iOneDataSize));
			/* インターバル				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wInterval, ref iOneDataSize));
			/* 伝送制御様式				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.byteCommunicationType, ref iOneDataSize));
			/* 受信照合時の解除設定				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.stReceiveComparisonResult, ref iOneDataSize));
			/* 受信タイムアウト時間				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wTimeout, ref iOneDataSize));
			/* リトライ回数				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wRetryTimes, ref iOneDataSize));
			/* エラー時の監視時間				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wMonitoringTimeAtError, ref iOneDataSize));
			/* 受信バッファのクリア				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.bClearReceiveBuffer, ref iOneDataSize));
			/* 送信リトライ間隔				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wSendRetryInterval, ref iOneDataSize));
			/* 送信  発信元  からの受信待ち時間				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wSendWaitTime, ref iOneDataSize));
			/* 送信  発信元  からの受信タイムアウト時間				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.wSendTimeout, ref iOneDataSize));

			/* 送信パケット					*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.stSendPacket, ref iOneDataSize, ref iPacketElementCount));
			// The single send packet counts as one packet.
			iPacketCount += 1;

			/* 受信パケット				*/
			byteFileBodyList.AddRange(ConvertToBytes(stData.stReceivePacketArray, ref iOneDataSize, ref iPacketElementCount));
			// Together with the send packet, a protocol with 2 receive packets adds 3 to
			// iPacketCount.
			iPacketCount += stData.stReceivePacketArray.Count;

			iDataSize += iOneDataSize;

			// The header carries only the body length, while the caller's counter gets the body
			// length plus 4.
			byteDataList.AddRange(ConvertToBytes(iOneDataSize, ref iDataSize));
			byteDataList.AddRange(byteFileBodyList);

			return byteDataList;
		}

		/*
         * @brief        ConvertFromBytes
         * @param[in]    byteArray      バイト配列
         * @param[in,out]iOffset        バイト配列へのオフセット
         * @param[out]   stData         変換したプロトコル
         * @return       なし
         */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out ST_PARAM_SIM_DEV_COMM_PROTOCOL stData)
		{
			// Reads fields in the exact order of the protocol writer; iOffset moves past the whole
			// record by the size header.
			int iDataSize = 0;

			ConvertFromBytes(byteArray, ref iOffset, out iDataSize);

			int iTmpOffset = iOffset;

			iOffset += iDataSize;

			stData = new ST_PARAM_SIM_DEV_COMM_PROTOCOL();
 
			/* 通信プロトコル番号				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wProtocolNo);
			/* 通信プロトコル名称				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.szProtocolName);
			/* 動作トリガ				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteTrigger);
			/* インターバル				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wInterval);
			/* 伝送制御様式				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.byteCommunicationType);
			/* 受信照合時の解除設定				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.stReceiveComparisonResult);
			/* 受信タイムアウト時間				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wTimeout);
			/* リトライ回数				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wRetryTimes);
			/* エラー時の監視時間				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wMonitoringTimeAtError);
			/* 受信バッファのクリア				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.bClearReceiveBuffer);
			/* 送信リトライ間隔				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wSendRetryInterval);
			/* 送信  発信元  からの受信待ち時間				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wSendWaitTime);
			/* 送信  発信元  からの受信タイムアウト時間				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.wSendTimeout);
			/* 送信パケット				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.stSendPacket);
			/* 受信パケット				*/
			ConvertFromBytes(byteArray, ref iTmpOffset, out stData.stReceivePacketArray);
		}
		#endregion

		#region Common

		#region bool
		/*
        * @brief        ConvertToBytes
		*				byte列に変換する
        * @param[in]    bData            変換元のデータ
        * @param[in,out]iDataSize        データバイト数格納変数（加算）
        * @return       変換したバイト列
        */
        private static List<byte> ConvertToBytes(bool bData,
												ref int iDataSize)
		{
			// GetBytes(bool) returns one byte, 1 for true and 0 for false, so the counter rises by
			// 1.
			List<byte> byteDataList = new List<byte>(BitConverter.GetBytes(bData));

			iDataSize += 1;

			return byteDataList;
		}

		/*
        * @brief        ConvertFromBytes
		*				byte列から変換する
        * @param[in]    byteArray     変換するバイト列
        * @param[in,out]iOffset       バイト配列へのオフセット
        * @param[out]   bData         変換したデータ
        * @return       なし
        */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out bool bData)
		{
			// ToBoolean treats any nonzero byte as true.
			bData = BitConverter.ToBoolean(byteArray, iOffset);

			iOffset += 1;
		}
		#endregion
		#region byte
		/*
        * @brief        ConvertToBytes
		*				byte列に変換する
        * @param[in]    byteData         変換元のデータ
        * @param[in,out]iDataSize        データバイト数格納変数（加算）
        * @return       変換したバイト列
        */
        private static List<byte> ConvertToBytes(byte byteData,
												ref int iDataSize)
		{
			// The byte is copied unchanged, with no conversion.
			List<byte> byteDataList = new List<byte>();

			byteDataList.Add(byteData);

			iDataSize += 1;

			return byteDataList;
		}

		/*
        * @brief        ConvertFromBytes
		*				byte列から変換する
        * @param[in]    byteArray        変換するバイト列
        * @param[in,out]iOffset          バイト配列へのオフセット
        * @param[out]   byteData         変換したデータ
        * @return       なし
        */
        private static void ConvertFromBytes(byte[] byteArray,
												ref int iOffset,
												out byte byteData)
		{
			// Direct indexing throws IndexOutOfRangeException if iOffset is past the end of
			// byteArray.
			byteData = byteArray[iOffset];

			iOffset += 1;
		}
		#endregion

		#endregion

	}
}
