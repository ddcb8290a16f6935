/*
 * Both exceptions come from the id-string reader: one for an unrecognised root name and one for a
 * from or length value that is not an integer. Each passes its own
 * StringLocationSerializerErrorCode to the base exception.
 */
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    public class StringLocationSerializerUnsupportedItemException : TranslatorUnsupportedItemException
    {
        public StringLocationSerializerUnsupportedItemException()
            : base(StringLocationSerializerErrorCode.UnsupportedItem)
        {
        }
    }

    public class StringLocationSerializerInvalidFormatException : TranslatorUnsupportedItemException
    {
        public StringLocationSerializerInvalidFormatException()
            : base(StringLocationSerializerErrorCode.InvalidFormat)
        {
        }
    }
}
