/*
 * Holds one unit's 100-word operation area, turns its bulk-save mode word into display text, and
 * writes the file storing trigger and the mode back to the unit. The static ReadBufferMemory reads
 * every unit's area in one block. Each instance copies its own slice at offset index × 100, and
 * the write methods address that same slice through address + offset.
 */
using Recording.BusinessLogicLayer.ModelData;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.Properties;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>録画操作領域</summary>
	internal class RecordingOperationArea : BufferMemory
	{
		#region 定数
#region バッファメモリの場所情報
		/// <summary>録画ユニットのバッファメモリアドレス(操作領域)</summary>
		internal const uint		ADDRESS					= 4000;

		/// <summary>録画ユニットのバッファメモリデータサイズ(1ユニット)</summary>
		internal const uint		DATA_SIZE				= 100;

		/// <summary>ビットOnの値</summary>
		private const int		BIT_ON					= 1;

#region バッファメモリ
#pragma warning disable  1591 // 省略。内容はフィールドの指す場所の通り。
		private enum BufferMemoryName
		{
			/// <summary>ファイル記録トリガ(システムからのトリガ)</summary>
			FileStoringTriggerForSystem	= 0,

			/// <summary>録画一括保存モード</summary>
			RecordingBufferAllStoreMode			= 1,

			/// <summary>付加データ1</summary>
			AdditionalData1_low		= 2,
			AdditionalData1_high	= 3,

			/// <summary>付加データ2</summary>
			AdditionalData2_low		= 4,
			AdditionalData2_high	= 5,

			/// <summary>開始トリガ</summary>
			StartTrigger			= 6,

			/// <summary>ファイル記録トリガ</summary>
			FileStoringTrigger		= 7,
		}
#pragma warning restore 1591
#endregion
#endregion

#region RecordingOperationで使用する表示文字列
		/// <summary>録画一括保存モード</summary>
		internal enum RecordingBufferAllSaveMode
		{
			/// <summary>Off</summary>
			Off			= 0,

			/// <summary>On</summary>
			On			= 1,
		}

		/// <summary>録画一括保存モードを表示文字列化して返却します。</summary>
		internal	string	Mode
		{
			get
			{
				// The raw word selects the text: 0 gives UI_00000034, 1 gives UI_00000035, and any
				// other value gives UI_00000013.
				switch ((RecordingBufferAllSaveMode)(int)rawData[(int)BufferMemoryName.RecordingBufferAllStoreMode] )
				{
				case RecordingBufferAllSaveMode.Off:
					return UIResources.UI_00000034;
				case RecordingBufferAllSaveMode.On:
					return UIResources.UI_00000035;

				default:
					return UIResources.UI_00000013;
				}
			}
		}
#endregion
		#endregion

		/// <summary>コンストラクター</summary>
		/// <param name="index">ユニットの番号</param>
		public	RecordingOperationArea(uint index)
			: base(ADDRESS, DATA_SIZE * index, DATA_SIZE)
		{
		}

#region 操作メソッド
		/// <summary>ファイル記録を実行します。</summary>
		internal	bool	ExecuteFileStoring()
		{
			// Writes 1 to word 0 of this unit's slice; for example, unit 1 writes to 4000 + 100 =
			// 4100. rawData is not changed here.
			return CommunicationAccessor.WriteBufferMemory( GetDeviceString( address + offset ), new ulong[]{1} );
		}

		/// <summary>モード変更を実行します。</summary>
		/// <param name="writeValue">モード</param>
		internal	bool	ChangeMode(ulong writeValue)
		{
			// Word 1 of the slice is the bulk-save mode word, the same word Mode reads.
			bool	isSucceed	= CommunicationAccessor.WriteBufferMemory( GetDeviceString( address + offset + 1 ), new ulong[]{writeValue} );

			if( isSucceed )
			{
				// The cache is updated only after a successful write, so Mode shows the new value
				// before the next read, and a failed write leaves the old value in place.
				rawData[1]	= writeValue;
			}
			return	isSucceed;
		}
#endregion

#region 読み取りメソッド
		/// <summary>録画操作領域を取得します</summary>
		/// <param name="count">録画ユニットの数</param>
		/// <param name="buffer">取得したバッファメモリのデータ</param>
		/// <returns>取得できたら:true, できなかったら:false</returns>
		internal	static	bool ReadBufferMemory(int count, out ulong[] buffer)
		{
			// One read covers all units: count 3 reads 300 words from 4000, and each instance's
			// Update then takes its own slice by offset.
			return	CommunicationAccessor.ReadBufferMemory( GetDeviceString( ADDRESS ),
															( DATA_SIZE * (uint)count ),
															out buffer );
		}
		#endregion
	}
}
