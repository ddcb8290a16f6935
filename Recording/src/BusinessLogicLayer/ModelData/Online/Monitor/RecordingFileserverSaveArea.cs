/*
 * Holds one unit's file server save area, a text of up to 160 words, and reports the folder path
 * it contains and whether the last save path has changed. ReadBufferMemory fetches a single unit's
 * block, and an instance copies it from offset 0 through the inherited Update.
 */
using Recording.BusinessLogicLayer.ModelData;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.Properties;

namespace Recording.BusinessLogicLayer.ModelData.Online.Monitor
{
	/// <summary>ファイルサーバ保存エリア</summary>
	internal class RecordingFileserverSaveArea : BufferMemory
	{
		#region バッファメモリの場所情報
		/// <summary>録画ユニットのバッファメモリアドレス(ファイルサーバ保存エリア)</summary>
		internal const uint		ADDRESS				= 9000;

		/// <summary>録画ユニットのバッファメモリデータサイズ(1ユニット)</summary>
		internal const uint		DATA_SIZE		= 400;
		/// <summary>録画ユニットのバッファメモリデータサイズ(取得時)</summary>
		internal const uint		READ_SIZE			= 160;

#region バッファメモリ
#pragma warning disable  1591 // 省略。内容はフィールドの指す場所の通り。
		private enum BufferMemoryName
		{
			/// <summary>設定保存先格納領域</summary>
			SettingFolderPath_start = 0,
			SettingFolderPath_end	= 159,
		}
#pragma warning restore 1591
#endregion
		#endregion

		/// <summary>直近のファイル保存先フォルダパス(ファイルサーバ)</summary>
		public string	LastSavePath{	get; private set;	}

		/// <summary>ファイルサーバと直近の保存先フォルダ名のパスを返却します</summary>
		internal string	FileserverPath
		{
			get
			{
				string	fileserver	= string.Empty;

				// Joins one character per word from word 0 onward until the first zero word, or
				// until word 159 is reached. If the very first word is zero, the placeholder
				// UI_00000013 is returned instead of an empty string.
				for (int	i = (int)BufferMemoryName.SettingFolderPath_start; i <= (int)BufferMemoryName.SettingFolderPath_end; i++)
				{
					string	dir	= WordToStringForMultiByte(i);

					// null文字(終端)が来た場合でさらに、保存先情報未取得のとき
					if (string.IsNullOrEmpty(dir))
					{
						if (!string.IsNullOrEmpty(fileserver))
						{
							// 何か取得できていれば
							break;
						}
						else
						{
							// 未取得なら
							fileserver	= UIResources.UI_00000013;
							break;
						}
					}
					else
					{
						// 文字取得
						fileserver	= fileserver + dir;
					}
				}

				return	fileserver;
			}
		}

		/// <summary>コンストラクター</summary>
		public	RecordingFileserverSaveArea()
			: base(ADDRESS, 0, READ_SIZE)
		{
			LastSavePath	= string.Empty;
		}

#region 変更判定関係
		
		/// <summary>
		/// 直近のファイル保存先フォルダパス(ファイルサーバ)が変更されたかを判定します。
		/// </summary>
		/// <param name="lastSavePath">判定対象の直近のファイル保存先フォルダパス</param>
		/// <returns>変更されていれば true 、されていなければ false 。</returns>
		public	bool	IsChangeLastSavePath( string lastSavePath )
		{
			// Stores the new path whenever it differs, so a given path reports true only on the
			// first call that sees it and false on later calls.
			if( LastSavePath != lastSavePath )
			{
				LastSavePath	= lastSavePath;

				return	true;
			}

			return	false;
		}
		#endregion

		#region 読み取りメソッド
/// <summary>
///  ファイルサーバ保存エリアのバッファメモリの内容を取得します
/// </summary>
/// <param name="index">取得する録画ユニットのインデックス</param>
/// <param name="buffer">取得したバッファメモリのデータ</param>
/// <returns>取得できたら:true, できなかったら:false</returns>
internal	static	bool ReadBufferMemory(int index, out ulong[] buffer)
{
	// Each unit's block is DATA_SIZE words apart, but only READ_SIZE words are read: index 2 reads
	// 160 words starting at 9000 + 2 × 400 = 9800.
	return	CommunicationAccessor.ReadBufferMemory( GetDeviceString( ADDRESS + ( (uint)index * DATA_SIZE ) ), READ_SIZE, out buffer );
}
#endregion
	}
}
