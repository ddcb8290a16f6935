/*
 * Looks up an operator by mnemonic and argument count, and throws
 * MilSerializerUnsupportedItemException instead of returning null when none matches.
 */
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class UserStringToMilOperatorTranslator
    {

        public MilOperatorArg Translate(string mn, int argNum)
        {
            MilOperatorArg op = Mnemonic.MnemonicToOperator(mn, argNum);
            if( op == null)
            {
                throw new MilSerializerUnsupportedItemException();
            }
            return op;
        }

    }
}
