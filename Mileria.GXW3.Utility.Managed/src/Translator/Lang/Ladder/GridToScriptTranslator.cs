/*
 * Produces a script string for a ladder block grid by prefixing the output of a
 * GridToIdStringTranslator with a version tag. The tag is read from CurrentVersionPrefix on each
 * call and defaults to "V1:", while the body always comes from the same translator, built from the
 * constructor's context.
 */
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class GridToScriptTranslator
	{
        public const string PrefixVersion1 = "V1:";
        public const string PrefixVersion2 = "V2:";

        public GridToScriptTranslator(TranslatorContext context)
		{
			Context = context;
		}

        public string Translate(LadderBlockGrid grid)
        {
            var elementPointerString = g2sV1.Translate(grid);

            return CurrentVersionPrefix + elementPointerString;
        }

        TranslatorContext Context { get; set; }

        public string CurrentVersionPrefix = PrefixVersion1;

        GridToIdStringTranslator _g2sV1;
        /// <summary>
        /// Created on first use, then reused.
        /// </summary>
        GridToIdStringTranslator g2sV1 { get { return _g2sV1 = _g2sV1 ?? new GridToIdStringTranslator(Context); } }
    }
}
