/*
 * Checks whether source text begins with the head of a CASE list by parsing it from the
 * ParseCaseElement start symbol.
 */
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST
{
    internal class LookAheadParser : MainParser
    {
        public LookAheadParser(CompileOption Option)
            : base(Option)
        {
        }

        public bool IsHeadTokenCaseList(string analysisTarget)
        {
            bool result = false;

            LALRParser.ReduceHandler Prule = delegate(LALRParser parser, ReduceEventArgs args)
            {
                if (args.Rule.Lhs.Id == (int)SymbolConstants.SYMBOL_CaseListStatmentHead)
                {
                    result = true;
                    args.Continue = false;
                }
            };

            // A fresh ResultSet keeps errors from this trial parse out of the caller's results.
            // The reduce handler stops the parse at the first CaseListStatmentHead reduction and
            // is detached once Parse returns.
            this.Error = new ResultSet();
            this.parser.OnReduce += Prule;
            Parse(analysisTarget, SymbolConstants.SYMBOL_ParseCaseElement);
            this.parser.OnReduce -= Prule;

            return result;
        }
    }
}
