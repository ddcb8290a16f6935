using System;

namespace Mileria.SOLNORIA.Version
{
    /// <summary>
    /// アプリケーションのバージョン情報を格納する
    /// </summary>
    /// <remarks>
    /// GXW3のバージョンを定義しておく場所
    /// 個別モジュールなどでアプリバージョン情報を追加する場合は、個別にファイルを作成して記述する
    /// </remarks>
    internal static class AppVersion
    {
        internal const string Title = "";									// 製品名のバージョン情報。不要となったので削除した。
        internal const string Company = "MELVIRIX ELECTRIC CORPORATION";	// 製品を作成した会社の名称 VSACのAssemblyCompanyAttributeをGxビルドのバージョンから参照した際に取得する情報
        internal const string Product = "EtherNet/IP Configuration";		// 製品名 VSACのAssemblyProductAttributeをGxビルドのバージョンから参照した際に取得する情報
        internal const string Copyright = "Copyright(C) 2022 MELVIRIX ELECTRIC CORPORATION";	// 著作権表示 VSACのAssemblyCopyrightAttributeをGxビルドのバージョンから参照した際に取得する情報
		/// <summary>
		/// Because these are const, every reader gets the value copied in at compile time, so a
		/// change takes effect only after the code that reads it is rebuilt.
		/// </summary>
		internal const string Version = "1.4.0.1";							// アセンブリのバージョン情報 VSACのAssemblyVersionAttributeをGxビルドのバージョンから参照した際に取得する情報。ファイルバージョン情報(FileVersion)の書式とは異なるので注意。@v.1.4[40]
		internal const string FileVersion = "1.04.0.1";						// ファイルバージョン情報 VSACのAssemblyFileVersionAttributeをGxビルドのバージョンから参照した際に取得する情報。比較するファイルバージョン情報(FileVersion)の書式とは異なるので注意。@v.1.4[40]
    }
}
