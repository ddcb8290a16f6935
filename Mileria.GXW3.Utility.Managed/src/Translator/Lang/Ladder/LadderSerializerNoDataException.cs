/*
 * Declares a serializable abstract TranslatorException subtype taking an error code. It also
 * declares a ladder serializer exception whose constructor fixes that code to
 * LadderSerializerErrorCode.NoData.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    [Serializable]
    public abstract class TranslatorNoDataException : TranslatorException
    {
        public TranslatorNoDataException(uint errorCode) : base(errorCode) { }
    }

    [Serializable]
    public class LadderSerializerNoDataException : TranslatorNoDataException
    {
        public LadderSerializerNoDataException() : base(LadderSerializerErrorCode.NoData) { }
    }
}
