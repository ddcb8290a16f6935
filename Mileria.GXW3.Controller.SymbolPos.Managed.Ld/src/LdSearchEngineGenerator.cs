/*
 * Creates LD string-search engines: each Generate call returns a new LdSearchEngine. One overload
 * copies the read-replace-all setting from a find/replace option into the engine. The generator
 * keeps no state apart from its fixed version values, so the engines it returns share nothing
 * through it.
 */
namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
    using Mileria.GXW3.ServiceBus.Managed;

    /// <summary>
    /// LD検索文字列検出エンジン作成クラス
    /// </summary>
    public class LdSearchEngineGenerator : IStringSearchEngineGenerator
    {
        #region IVersionable メンバー

        /// <summary>
        /// インスタンスバージョン
        /// </summary>
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }

        /// <summary>
        /// 最小アプリケーションバージョン
        /// </summary>
        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// 最大アプリケーションバージョン
        /// </summary>
        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// インスタンスバージョン
        /// </summary>
        protected Version _instVersion = new Version( 1, 0, 100, 0 );

        /// <summary>
        /// 最小アプリケーションバージョン
        /// </summary>
        protected Version _minAppVersion = new Version( -1, -1, -1, -1 );

        /// <summary>
        /// 最大アプリケーションバージョン
        /// </summary>
        protected Version _maxAppVersion = new Version( -1, -1, -1, -1 );

        #endregion

        #region IStringSearchEngine メンバー

        /// <summary>
        /// 文字列検索エンジンクラス生成
        /// </summary>
        /// <returns>文字列検索エンジンクラス</returns>
        public IStringSearchEngine Generate()
        {
            return new LdSearchEngine();
        }

        /// <summary>
        /// 置換オプションで初期化したLD文字列検索文字列検出エンジンクラスを返却する
        /// </summary>
        /// <param name="replaceOption">置換オプション設定</param>
        /// <returns>置換オプションで初期化したLD文字列検索文字列検出エンジンクラス</returns>
        public IStringSearchEngine Generate(FindReplaceLangOption replaceOption)
        {
            // Only ReadReplaceAll is taken from the option, and a null option throws
            // NullReferenceException here.
            return new LdSearchEngine()
            {
                // 読出置換対応の為、置換すべて有無を適用する
                ReadReplaceAll = replaceOption.ReadReplaceAll
            };
        }
        #endregion
    }
}
