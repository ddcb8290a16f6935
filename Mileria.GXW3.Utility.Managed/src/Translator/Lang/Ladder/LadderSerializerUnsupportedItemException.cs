/*
 * Declares a serializable ladder serializer exception that always passes
 * LadderSerializerErrorCode.UnsupportedItem to TranslatorUnsupportedItemException;
 * OperatorTranslator throws it for values it can't spell.
 */
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    [Serializable]
    public class LadderSerializerUnsupportedItemException : TranslatorUnsupportedItemException
    {
        public LadderSerializerUnsupportedItemException() : base(LadderSerializerErrorCode.UnsupportedItem) { }
    }
}
