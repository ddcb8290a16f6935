/*
 * Declares a serializable abstract TranslatorException subtype that only forwards an error code.
 * It also declares a concrete ladder serializer exception whose parameterless constructor always
 * supplies LadderSerializerErrorCode.GlobalLabelReference.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    [Serializable]
    public abstract class TranslatorGlobalLabelReferenceException : TranslatorException
    {
        public TranslatorGlobalLabelReferenceException(uint errorCode) : base(errorCode) { }
    }

    [Serializable]
    public class LadderSerializerGlobalLabelReferenceException : TranslatorGlobalLabelReferenceException
    {
        public LadderSerializerGlobalLabelReferenceException() : base(LadderSerializerErrorCode.GlobalLabelReference) { }
    }
}
