using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// ST関連の実検索・置換エンジンのファクトリクラス
    /// </summary>
    public class IstSearchEngineGenerator : IStringSearchEngineGenerator, IService, IVersionable
    {
        #region Public

        #region IVersionable Members

        /// <summary>
        /// インスタンスのバージョン
        /// </summary>
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }

        /// <summary>
        /// This instance can support the minimum application version.
        /// </summary>
        /// <value><para>-1, <c>-1</c>, <c>-1</c>, <c>-1</c> is recommended for this version.</para></value>
        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// This instance can support the maximum application version.
        /// </summary>
        /// <value><para>-1, <c>-1</c>, <c>-1</c>, <c>-1</c> is recommended for this version.</para></value>
        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion

        #region IStringSearchEngineGenerator メンバ
        /// <summary>
        /// IStringSearchEngineの生成
        /// </summary>
        /// <returns>
        /// 生成したインスタンス
        /// </returns>
        public IStringSearchEngine Generate()
        {
            // Every call returns a new engine; ST blocks need no per-call setup.
            return new IstSearchEngine();
        }

        /// <summary>
        /// IStringSearchEngineの生成
        /// </summary>
        /// <param name="replaceOption">検索・置換検索オプション</param>
        /// <returns>
        /// 生成したインスタンス
        /// </returns>
        public IStringSearchEngine Generate(FindReplaceLangOption replaceOption)
        {
            // The option is not used here; the engine is the same as from the parameterless
            // overload.
            return new IstSearchEngine();
        }
        #endregion
        #endregion

        #region Protected

        /// <summary>
        /// バージョン
        /// </summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);

        /// <summary>
        /// Minimum Application Version
        /// </summary>
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);

        /// <summary>
        /// Maximum Application Version
        /// </summary>
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);
        #endregion
    }
}
