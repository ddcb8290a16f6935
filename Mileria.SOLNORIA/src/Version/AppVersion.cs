#pragma warning disable 1591

namespace Mileria.SOLNORIA.Version
{
    /// <summary>
    /// Assembly属性にセットされた情報をアクセスするヘルパークラスです。
    /// </summary>
    internal static class AppVersion
    {
        /// <summary>
        /// タイトルを取得します。
        /// </summary>
        internal const string Title = "PLCエンジニアリングソフトウェア共通 システム an EtherNet/IP Configuration";

        /// <summary>
        /// 会社情報を取得します。
        /// </summary>
        internal const string Company = "SAMPLE AUTOMATION LTD";

        /// <summary>
        /// 製品情報を取得します。
        /// </summary>
        internal const string Product = "EtherNet/IP Configuration";

        /// <summary>
        /// Copyrightを取得します。
        /// </summary>
        internal const string Copyright = "Copyright(C) 2022 SAMPLE AUTOMATION LTD";

        /// <summary>
        /// アセンブリのバージョンを示すバージョン番号を取得します。
        /// </summary>
        internal const string Version = "1.4.0.1";

        /// <summary>
        /// ファイルのバージョンを取得します。
        /// Win32のファイル リソースにあるファイルのバージョンを検索します。
        /// 要求された情報が見つからない場合は、アセンブリのバージョンになります。
        /// </summary>
        internal const string FileVersion = "1.04.0.1";
    }
}
#pragma warning restore 1591
