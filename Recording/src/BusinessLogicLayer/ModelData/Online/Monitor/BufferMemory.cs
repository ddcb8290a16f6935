/*
 * Keeps a local copy of one slice of a unit's buffer memory, held as 16-bit words stored in
 * ulongs, and turns those words into numbers, flags and text for the derived area classes. A
 * derived class passes its base address, the word offset of its slice within a larger read buffer,
 * and the slice length. Update then copies that slice out of a buffer read through
 * CommunicationAccessor. The static GetDeviceString helpers build the device strings that those
 * reads and writes address. The formatting helpers only read rawData, so they see zeros until the
 * first Update.
 */
using Recording.BusinessLogicLayer.Function.Online;
using Recording.DataAccessLayer.ExternalCommunication;
using System;
using System.Globalization;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>バッファメモリのデータ(abstract)</summary>
	abstract internal class BufferMemory
	{
		#region 定数
		/// <summary>1ビット目を取るためのオフセットビット</summary>
		private const int	BIT_OFF				= 0;
		#endregion

		#region フィールド
		/// <summary>取得するバッファメモリの先頭アドレス</summary>
		protected uint	address;
		/// <summary>取得するバッファメモリの取得位置</summary>
		protected uint	offset;
		/// <summary>取得するバッファメモリの領域数</summary>
		private readonly uint	size;
		/// <summary>バッファメモリの生の値リスト</summary>
		protected ulong[]	rawData;
		#endregion

		#region 定数
		#region ビット関係
		/// <summary>1語は16ビット</summary>
		private const int	WORD_LENGTH		= 16;
		/// <summary>1バイトは8ビット</summary>
		private const int	BYTE_LENGTH		= 8;

		/// <summary>ビットマスクの閾値(1バイト単位) (ビットごとに確認)</summary>
		private const byte	MASK_VALUE		= byte.MaxValue;

		/// <summary>ビットマスクの閾値(2バイト単位) (ビットごとに確認)</summary>
		private const ushort	MASK_VALUE_MULTIBYTE		= ushort.MaxValue;	
		#endregion
		#endregion

		/// <summary>2バイトごとに配列へ格納する形でコンストラクターを作成します</summary>
		/// <param name="address">バッファメモリのアドレス</param>
		/// <param name="offset">バッファメモリの取得位置</param>
		/// <param name="size">領域数</param>
		/// <remarks>領域はバイト単位ではなく語単位</remarks>
		public	BufferMemory(uint address, uint offset, uint size)
		{
			this.address	= address;
			this.offset		= offset;
			this.size		= size;

			// Allocated at the slice length so every index below size is valid before the first
			// Update; a new array starts with every entry at zero.
			rawData		= new ulong[size];
		}

		/// <summary>バッファメモリからデータを受け取る形で、データを更新します</summary>
		/// <param name="data">バッファメモリのデータ</param>
		internal void	Update(ulong[] data)
		{
			// Copies size words starting at offset in data, so data must hold at least offset +
			// size elements or Array.Copy throws; for example, offset 100 and size 100 copy
			// data[100] through data[199] into rawData[0] through rawData[99].
			Array.Copy( data, offset, rawData, 0, size );
		}

#region 他クラスで使用する静的メソッド
		/// <summary>UnitNo.(全体)のデバイス文字列を取得します</summary>
		/// <param name="address">デバイス文字列生成アドレス</param>
		/// <returns>UnitNo.(全体)のデバイス文字列</returns>
		protected	static	string	GetDeviceString(uint address)
		{
			// The IO number is divided by the 16-bit word length and written in hex, while the
			// address stays decimal: IONumber 32 with address 4000 gives U2\G4000.
			string	ioNumber	= ((CommunicationAccessor.Setting as PlatformConnectSetting).IONumber / WORD_LENGTH).ToString( "X", CultureInfo.InvariantCulture );
			return	string.Format( CultureInfo.InvariantCulture, @"U{0}\G{1}", ioNumber, address );
		}

		/// <summary>UnitNo.(CntNo.単位)のデバイス文字列を取得します</summary>
		/// <param name="address">デバイス文字列生成アドレス</param>
		/// <param name="IONumber">IONumber</param>
		/// <returns>デバイス文字列</returns>
		protected	static	string	GetDeviceString(uint address, int IONumber)
		{
			// 1語は16ビット長なので、IONumberを割っています
			string	ioNumber	= ( IONumber / WORD_LENGTH ).ToString( "X", CultureInfo.InvariantCulture );
			// Same format as the overload above, but it uses the caller's IO number instead of the
			// one in the connection setting.
			return	string.Format( CultureInfo.InvariantCulture, @"U{0}\G{1}", ioNumber, address );
		}
#endregion

#region データ部分を取得するメソッド
		/// <summary>指定バッファメモリからの数値で、X,XXX.XXX form の形式にします</summary>
		/// <param name="ms">ミリ秒のバッファメモリ場所</param>
		/// <param name="us">マイクロ秒のバッファメモリ場所</param>
		/// <returns>X,XXX.XXX form の時間データ</returns>
		protected	string	WordToMilliSecondString(int ms, int us)
		{
			// Whole thousands in the microsecond word carry into the milliseconds, and the
			// remainder becomes a three-digit fraction: ms word 5 and us word 1234 give 6 and 234,
			// so the result is 6.234.
			ulong	milliSecond	= rawData[ms] + (rawData[us] / 1000);
			ulong	microSecond	= rawData[us] % 1000;
			return	milliSecond.ToString(CultureInfo.InvariantCulture)
				  + '.' + string.Format(CultureInfo.InvariantCulture, "{0:000}", microSecond);
		}

		/// <summary>指定バッファメモリの上位語と下位語から2語の数値を取得します</summary>
		/// <param name="high">バッファメモリ上位の場所</param>
		/// <param name="low">バッファメモリ下位の場所</param>
		/// <returns>2語の数値</returns>
		protected	ulong	WordToDWord(int high, int low)
		{
			// The high word is shifted up 16 bits and the low word is added, so high 0x0001 and
			// low 0x0002 give 0x10002 (65538); the pair only combines cleanly while each stored
			// word is below 0x10000.
			return ( rawData[high] << WORD_LENGTH ) + rawData[low];
		}

		/// <summary>指定バッファメモリからの数値の10進数文字列を取得します</summary>
		/// <param name="high">バッファメモリ上位の場所</param>
		/// <param name="low">バッファメモリ下位の場所</param>
		/// <returns>10進数文字列</returns>
		protected	string	WordToDWordDecString(int high, int low)
		{
			return WordToDWord(high, low).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>指定バッファメモリからの数値の16進数文字列を取得します</summary>
		/// <param name="index">バッファメモリの場所</param>
		/// <returns>16進数文字列</returns>
		protected	string	WordToHexString(int index)
		{
			// Pads to at least four hex digits, so 0x1F prints as 001F.
			return rawData[index].ToString( "X4", CultureInfo.InvariantCulture );
		}

		/// <summary>指定バッファメモリからの数値を文字列化し返却します</summary>
		/// <param name="index">バッファメモリの場所</param>
		/// <returns>文字列化した値</returns>
		protected	string	WordToString(int index)
		{
			// A zero word marks the end of the text and yields an empty string, which
			// WordsToString treats as the terminator.
			if (rawData[index] == 0)
			{
				return	string.Empty;
			}

			string	val = string.Empty;
			// The low byte becomes the first character and the high byte the second, one character
			// per byte value.
			val += ((char)Convert.ToInt32(rawData[index] &	MASK_VALUE)).ToString();

			// A zero high byte means the text ended halfway through this word, so only one
			// character is returned.
			if (rawData[index] >> BYTE_LENGTH != 0)
			{
				val += ((char)Convert.ToInt32((rawData[index] >> BYTE_LENGTH) & MASK_VALUE)).ToString();
			}
			return	val;
		}

		/// <summary>バッファメモリから取得した値を文字列にして連結して返却します</summary>
		/// <param name="index">バッファメモリの場所</param>
		/// <param name="maxWords">取得する文字が始まるバッファメモリの数</param>
		/// <returns>文字列化されたデータ</returns>
		protected	string	WordsToString(int index, int maxWords)
		{
			// Reads up to maxWords consecutive words at two characters each and stops after the
			// first word that gave fewer than two characters, which is a zero word or a word with
			// a zero high byte.
			var	word	= new System.Text.StringBuilder(maxWords * 2);
			for (int	i =0; i < maxWords; i++)
			{
				string	tmp	= WordToString(index + i);

				word.Append(tmp);
				if (tmp.Length < 2)
				{
					// 文字の終端に達した場合
					break;	
				}
			}
			return	word.ToString();
		}

		/// <summary>データがOn(0以外)か否か判定して返却します</summary>
		/// <param name="index">バッファメモリの場所</param>
		/// <returns>データがOn(0以外)のとき:true,　Off(0)のとき:false</returns>
		protected	bool	WordToBool(int index)
		{
			return	0UL != rawData[index];
		}

		/// <summary>バッファメモリから取得した値を文字列にして返却します(マルチバイト文字用)</summary>
		/// <param name="index">バッファメモリの場所</param>
		/// <returns>文字列化されたデータ</returns>
		protected	string	WordToStringForMultiByte(int index)
		{
			// Unlike WordToString, each word here holds a single 16-bit character, and a zero word
			// ends the text.
			if (0UL == rawData[index])
			{
				// 文字の終端に達した場合
				return	string.Empty;	
			}

			string	val = string.Empty;
			// Keeps the low 16 bits as one UTF-16 code unit.
			val += ((char)Convert.ToInt32(rawData[index] &	MASK_VALUE_MULTIBYTE)).ToString();

			return	val;
		}
#endregion
	}
}
