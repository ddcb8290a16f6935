/*
 * Holds one unit's 100-word setting area and exposes its storing period and its save location. The
 * static ReadBufferMemory reads the setting areas of all units starting at 3200. Each instance's
 * Update copies its own 100-word slice at offset index × 100, which must happen before these
 * properties give real values.
 */
using Recording.BusinessLogicLayer.Function.Online;
using System.Globalization;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>録画設定領域</summary>
	internal class RecordingSettingArea : BufferMemory
	{
		#region 定数
		#region バッファメモリの場所情報
		/// <summary>録画ユニットのバッファメモリアドレス(設定領域)</summary>
		internal const uint	ADDRESS			= 3200;

		/// <summary>録画ユニットのバッファメモリデータサイズ(1ユニット)</summary>
		internal const uint	DATA_SIZE		= 100;

		#region バッファメモリ
#pragma warning disable  1591 // 省略。内容はフィールドの指す場所の通り。
		/// <summary>
		/// Word indices within one unit's 100-word slice; two-word values put the low word at the
		/// lower index.
		/// </summary>
		private enum BufferMemoryName
		{
			/// <summary>容量</summary>
			Capacity	= 0,

			/// <summary>記録期間</summary>
			StoringPeriod_low	= 1,
			StoringPeriod_high	= 2,

			/// <summary>記録設定</summary>
			StoringSetting		= 3,

			/// <summary>開始トリガ指定</summary>
			TriggerDesignation	= 4,

			/// <summary>開始トリガ条件</summary>
			TriggerCondition	= 5,

			/// <summary>ファイル記録指定</summary>
			StoringDesignation	= 6,

			/// <summary>記録完了後待ち時間</summary>
			WaitTime_low		= 7,
			WaitTime_high		= 8,

			/// <summary>ファイル記録条件</summary>
			StoringCondition	= 9,

			/// <summary>保存場所</summary>
			SaveLocation		= 10,
		};
#pragma warning restore 1591
#endregion
		#endregion
		#endregion

		#region SaveLocationで使用する表示文字列
		/// <summary>保存場所の表示内容</summary>
		internal enum RecordingSaveLocation
		{
			/// <summary>SDメモリーカード</summary>
			SDMemoryCard	= 0,

			/// <summary>FileServer</summary>
			FileServer		= 1,
		}
		#endregion

		/// <summary>録画期間</summary>
		internal ulong	StoringPeriod{		get{	return	WordToDWord(
			  (int)BufferMemoryName.StoringPeriod_high,
			  (int)BufferMemoryName.StoringPeriod_low);		}		}
	
		/// <summary>録画期間を文字列にして返却します</summary>
		internal	string	StoringPeriodString
		{
			get
			{
				// The period is the two-word value with word 2 as the high word and word 1 as the
				// low word, written in decimal: words 1 = 0x0010 and 2 = 0x0001 give 65552.
				return	StoringPeriod.ToString(CultureInfo.InvariantCulture);
			}
		}

		#region 状態の判定メソッド
		/// <summary>保存場所が「SDメモリーカード」かを判定します</summary>
		/// <returns>SDメモリーカード:true, それ以外:false</returns>
		internal	bool	IsSaveLocationToSDMemoryCard()
		{
			// Only a raw value of 0 counts as SD memory card and only 1 counts as file server, so
			// any other value makes both checks false.
			return	(int)RecordingSaveLocation.SDMemoryCard == (int)rawData[(int)BufferMemoryName.SaveLocation];
		}

		/// <summary>保存場所が「FileServer」かを判定します</summary>
		/// <returns>FileServer:true, それ以外:false</returns>
		internal	bool	IsSaveLocationToFileServer()
		{
			return	(int)RecordingSaveLocation.FileServer == (int)rawData[(int)BufferMemoryName.SaveLocation];
		}
		#endregion

		/// <summary>コンストラクター</summary>
		/// <param name="index">ユニットの番号</param>
		public	RecordingSettingArea(uint index)
			: base(ADDRESS, DATA_SIZE * index, DATA_SIZE)
		{
		}

		#region 読み取りメソッド
		/// <summary>
		/// 録画設定を取得します
		/// </summary>
		/// <param name="count">録画ユニットの数</param>
		/// <param name="buffer">取得したバッファメモリのデータ</param>
		/// <returns>取得できたら:true, できなかったら:false</returns>
		internal	static	bool ReadBufferMemory(int count, out ulong[] buffer)
		{
			// Reads count × 100 words, so 4 units read 400 words from 3200; the whole result is
			// passed to each instance, which takes its slice by offset.
			return	CommunicationAccessor.ReadBufferMemory( GetDeviceString( ADDRESS ),
															( DATA_SIZE * (uint)count ),
															out buffer );
		}
		#endregion
	}
}
