using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public partial class MilToListTranslator
    {
        /// <summary>
        /// The list text of one MIL command (operator, then its operands in argTextList), as the
        /// program comparers (Comparers.Diagram, FBD, Ladder) compare and show it.
        /// </summary>
        public string TextFromMilCommand(MilCommand mil, VariableToUserStringTranslator v2s, EntityLabelDatabase labelDB,
                                         List<string> argTextList, string rootName)
        {
            return TextFromMilCommand(mil, v2s, new UserStringToVariableTranslator(labelDB), labelDB, argTextList, rootName, null);
        }
    }
}
