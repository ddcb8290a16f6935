/*
 * Declares an abstract, serializable TranslatorException subtype that passes its error code to the
 * base class. It also declares a ladder serializer exception that always raises it with
 * LadderSerializerErrorCode.InvalidFormat.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    [Serializable]
    public abstract class TranslatorInvalidFormatException : TranslatorException
    {
        public TranslatorInvalidFormatException(uint errorCode) : base(errorCode) { }
    }

    [Serializable]
    public class LadderSerializerInvalidFormatException : TranslatorInvalidFormatException
    {
        public LadderSerializerInvalidFormatException() : base(LadderSerializerErrorCode.InvalidFormat) { }
    }
}
