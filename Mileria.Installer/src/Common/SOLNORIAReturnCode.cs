namespace Mileria.SOLNORIA.Common
{
	/// <summary>
	/// リターンコードです
	/// </summary>
	public static class SOLNORIAReturnCode
	{
		/// <summary>成功</summary>
		public static readonly uint SUCCESS                             = 0x00000000;
		/// <summary>システムエラー/異常ケースを含む</summary>
		public static readonly uint SYSTEM_ERROR                        = 0x00000001;
		/// <summary>無効アギュメント</summary>
		public static readonly uint INVALID_ARGS                        = 0x00000002;
		/// <summary>未実装</summary>
		public static readonly uint NOT_IMPLEMENTED                     = 0x00000003;

		/// <summary>データサイズが取得できない</summary>
		public static readonly uint UNSUPPORTED_PROJECT_DATA            = 0x00000004;
		/// <summary>レジストリが存在しない</summary>
		public static readonly uint REGISTRY_IS_NOT_EXIST               = 0x00000005;
		/// <summary>指定されたサイズが不正</summary>
		public static readonly uint INVALID_ICON_SIZE                   = 0x00000006;
		/// <summary>キャンセル</summary>
		public static readonly uint CANCEL                              = 0x00000007;
		/// <summary>プロファイル操作が実行中</summary>
		public static readonly uint PROFILE_OPERTION_RUNNING            = 0x00000008;
		/// <summary>上限数超え</summary>
		public static readonly uint UPPER_LIMIT_OVER                    = 0x00000009;
		/// <summary>単位/指数パラメータ形式不正エラー</summary>
		public static readonly uint UNITEXPARAM_FORMAT_ERROR            = 0x0000000A;
		/// <summary>単位/指数パラメータバージョン情報不正エラー</summary>
		public static readonly uint UNITEXPARAM_VERSION_ERROR           = 0x0000000B;
		/// <summary>指定端子配列名のパラメータが存在しない</summary>
		public static readonly uint PARSE_ERROR                         = 0x0000000C;

		/// <summary>GXW3旧版のプロジェクトが開かれようとしているエラー。</summary>
		public static readonly uint UNSUPPORTED_GXW3_OLD_VERSION		= 0x0000000D;

		/// <summary>接続処理のエラー</summary>
		public static readonly uint EASYSOCKET_CONNECTION_ERROR         = 0x0000000E;
		/// <summary>認証禁止</summary>
		public static readonly uint EASYSOCKET_AUTHENTICATION_DISABLED = 0x0000000F;
		/// <summary>認証が確立されていない</summary>
		public static readonly uint EASYSOCKET_AUTHENTICATION_NO_LOGON  = 0x00000010;
	}
}
