using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// チェッカ関連の例外
    /// </summary>
    [global::System.Serializable]
    public class CheckException : Exception
    {
        /// <summary>
        /// This holds the results gathered before the throw. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        public IResultSet ResultSet;

        public CheckException()
        {
        }
        public CheckException(IResultSet resultSet)
        {
            ResultSet = resultSet;
        }
    }
}
