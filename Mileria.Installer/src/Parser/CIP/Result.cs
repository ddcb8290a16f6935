namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// 登録マネージャAPIの結果を表します
	/// </summary>
	public enum Result : uint
	{
		/// <summary>成功</summary>
		Success = 0x00000000,
		/// <summary>定義ファイルが既に登録済みです。</summary>
		EDSFileExistError,
		/// <summary>定義ファイルが存在しません。</summary>
		EDSFileNotExistError,
		/// <summary>定義ファイルの解析エラー</summary>
		EDSFileParseError,
		/// <summary>定義ファイルの読込みエラー。</summary>
		EDSFileReadError,
		/// <summary>登録ファイルエラー。機器プロファイルの登録ファイル内に機器登録IDに該当するディレクトリが存在しません。</summary>
		ManagedDirectoryError,
		/// <summary>登録ファイル内の読込みエラー。機器プロファイルの登録ファイル読み込みに失敗しました。</summary>
		ManagedFileReadError,
		/// <summary>登録ファイル内の書込みエラー。機器プロファイルの登録ファイルの書き込みに失敗しました。</summary>
		ManagedFileWriteError,
		/// <summary>機器登録IDが最大数を超えています。</summary>
		EntryNumOutOfRangeError = 0x00010000,
		/// <summary>Paramsエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorParamN,
		/// <summary>ProxyParamsエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxyParamN,
		/// <summary>ProxiedParamsエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxiedParamN,
		/// <summary>Enumエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorEnumN,
		/// <summary>ProxyEnumエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxyEnumN,
		/// <summary>ProxiedEnumエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxiedEnumN,
		/// <summary>Fixedエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorFixedN,
		/// <summary>ConstructedParamエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorConstructedParamN,
		/// <summary>ProxyConstructedParamエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxyConstructedParamN,
		/// <summary>ProxiedConstructedParamエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxiedConstructedParamN,
		/// <summary>Rangesエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorRangesN,
		/// <summary>ProxyRangesエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxyRangesN,
		/// <summary>ProxiedRangesエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxiedRangesN,
		/// <summary>Groupエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorGroupN,
		/// <summary>TSpecエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorTSpecN,
		/// <summary>Connectionエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorConnectionN,
		/// <summary>ProxyConnectエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxyConnectN,
		/// <summary>ProxiedConnectエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorProxiedConnectN,
		/// <summary>Rackエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorRackN,
		/// <summary>Classエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorClassN,
		/// <summary>Assemエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorAssemN,
		/// <summary>AssemExaエントリ番号が最大数を超えています。</summary>
		EntryNumOutOfRangeErrorAssemExaN,
		/// <summary>システムエラー</summary>
		SystemError = 0xFFFFFFFF,
	}
}
