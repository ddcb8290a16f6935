using ActiproSoftware.Text.Parsing.LLParser.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// A terminal of STGrammar: on a match it feeds the token to the active observers
    /// (STGrammar.SuccessCallbackDefault); when the token is missing it reports the syntax error
    /// for its id (STGrammar.ErrorCallbackDefault).
    /// </summary>
    internal class STTerminal : Terminal
    {
        internal STTerminal(int id, string key) : base(id, key)
        {
            this.SuccessCallback = STGrammar.SuccessCallbackDefault;
            this.ErrorCallback = state => STGrammar.ErrorCallbackDefault(state, id);
        }
    }
}
