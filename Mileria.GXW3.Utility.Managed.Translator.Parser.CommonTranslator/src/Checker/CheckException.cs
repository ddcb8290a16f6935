/*
 * Exception that can carry the checker's result set so a catcher can read the recorded messages;
 * the parameterless form leaves ResultSet null.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// チェッカ関連の例外
    /// </summary>
    [global::System.Serializable]
    public class CheckException : System.Exception
    {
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
