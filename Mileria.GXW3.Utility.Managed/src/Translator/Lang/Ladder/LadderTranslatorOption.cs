/*
 * Ladder translator options, adding nothing to the members of CommonTranslatorOption.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class LadderTranslatorOption : CommonTranslatorOption
    {
    }
}
