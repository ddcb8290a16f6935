/*
 * Abstract base for unsupported-item exceptions; it only forwards a numeric error code to
 * TranslatorException.
 */
using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	[Serializable]
    public abstract class TranslatorUnsupportedItemException : TranslatorException
    {
		public TranslatorUnsupportedItemException(uint errorCode)
			: base(errorCode)
        {
        }
    }
}
