/*
 * Exception hierarchy for the translators: each level passes a uint error code up to
 * CommonException, the parameterless TranslatorException uses 0, and the two MiscSerializer leaf
 * types fix the code to UnsupportedItem or InvalidFormat from MiscSerializerErrorCode.
 */
using System;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    [global::System.Serializable]
    public class TranslatorException : Domain.Managed.CommonException {
        public TranslatorException() : base(0) { }
        public TranslatorException(uint errorCode) : base(errorCode) {}
    }

    public class MiscSerializerException : TranslatorException {
        public MiscSerializerException(uint errorCode) : base(errorCode) { }
    }

    /// <summary>
    /// Thrown for unknown node names or constant symbols.
    /// </summary>
    public class MiscSerializerUnsupportedItemException : MiscSerializerException {
        public MiscSerializerUnsupportedItemException() : base((uint)MiscSerializerErrorCode.UnsupportedItem) { }
    }
    public class MiscSerializerInvalidFormatException : MiscSerializerException {
        public MiscSerializerInvalidFormatException() : base((uint)MiscSerializerErrorCode.InvalidFormat) { }
    }

}
