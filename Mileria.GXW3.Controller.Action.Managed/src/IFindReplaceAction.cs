using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// ファンクションIFindReplaceActionの定義です。
    /// </summary>
	/// <remarks>
	/// 検索、置換のファンクションです。
	/// デバイス、文字列、命令、AB置換、オールデバイス置換ビューの表示を行います。
	/// また、検索情報の設定も行います。
	/// </remarks>
    public interface IFindReplaceAction : IService, IVersionable
    {
        /// <summary>
        /// デバイス、文字列、命令の検索置換ビューの表示。
        /// </summary>
		/// <param name="pageType">ページ種別</param>
		/// <param name="searchInfo">検索文字列</param>
		/// <param name="symbolType">検索ラダー種別</param>
		/// <remarks>
		/// 検索情報を設定して、ビューを表示します。
		/// PageTypeクラスを参照してください。
		/// SymbolTypeクラスを参照してください。</remarks>
        void ShowFindReplace(Int32 pageType, List<System.String> searchInfo, Int32 symbolType);
        /// <summary>
        /// デバイス、文字列、命令の検索置換ビューの表示。
		/// また、検索の即時実行を行います。
        /// </summary>
		/// <param name="pageType">ページ種別</param>
		/// <param name="searchInfo">検索文字列</param>
		/// <param name="symbolType">検索ラダー種別</param>
		/// <remarks>
		/// 検索情報を設定して、ビューを表示し、検索を即時実行します。
		/// PageTypeクラスを参照してください。
		/// SymbolTypeクラスを参照してください。
		/// </remarks>
        void ShowAndSearchFindReplace(Int32 pageType, List<System.String> searchInfo, Int32 symbolType);
    }
}
