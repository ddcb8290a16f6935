/*
 * Acts as the factory the search framework calls to create ST search engines, and reports version
 * data through three properties. Both Generate overloads return a new StSearchEngine each time.
 */
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    public class StSearchEngineGenerator : IStringSearchEngineGenerator
    {
        protected Version _instVersion     = new Version(1, 0, 100,  0);
        protected Version _minAppVersion   = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion   = new Version(-1, -1, -1, -1);

        #region IStringSearchEngineGenerator member

        public Version InstanceVersion
        {
            get { return _instVersion;}
        }

        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// Generate 文字列探索関連 IFIndExecutor を生成する
        /// </summary>
        /// <returns>IFIndExecutor of string</returns>
        public IStringSearchEngine Generate()
        {
           return new StSearchEngine();
        }

        /// <summary>
        /// replaceOption is not used; the result is the same as from the parameterless Generate.
        /// </summary>
        public IStringSearchEngine Generate(FindReplaceLangOption replaceOption)
        {
            return new StSearchEngine();
        }
        #endregion IStringSearchEngineGenerator member
    }
}
