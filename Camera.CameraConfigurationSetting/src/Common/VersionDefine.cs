namespace Camera.CameraConfigurationSetting.Common
{
	/// <summary>
	/// バージョン情報定義
	/// </summary>
	internal class VersionDefine
	{
		/// <summary>
		/// 会社名
		/// </summary>
		public const string	COMPANY_NAME = "MELVIRIX ELECTRIC CORPORATION";

		/// <summary>
		/// リリース年
		/// </summary>
		public const string RELEASE_YEAR = "2023";

		/// <summary>
		/// 著作権
		/// </summary>
		public const string ASSEMBLY_COPYRIGHT = "COPYRIGHT(C) 2023 MELVIRIX ELECTRIC CORPORATION";

		/// <summary>
		/// 製品名
		/// </summary>
		public const string ASSEMBLY_PRODUCT = "ELVIVIA GX Works3";

		/// <summary>
		/// アセンブリバージョン
		/// </summary>
		public const string ASSEMBLY_VERSION =		"1.095.0.1";

		/// <summary>
		/// ファイルバージョン
		/// </summary>
		public const string ASSEMBLY_FILE_VERSION = "1.095.0.1";

		// 各国語

		/// <summary>
		/// 有効な製品カルチャ
		/// </summary>
		public static readonly string[] SUPPORTED_CULTURES = { "ja-JP", "en-US" , "zh-CN" };

		/// <summary>
		/// 既定の製品カルチャ
		/// </summary>
		public const string DEFAULT_CULTURE = "en-US";

	}
}
