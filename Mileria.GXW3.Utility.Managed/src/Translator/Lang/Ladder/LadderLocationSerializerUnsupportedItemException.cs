/*
 * Signals an unsupported ladder location item by passing the UnsupportedItem error code to the
 * base exception.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	[Serializable]
	public class LadderLocationSerializerUnsupportedItemException : TranslatorUnsupportedItemException
	{
		public LadderLocationSerializerUnsupportedItemException() 
            : base(Mileria.GXW3.Domain.Managed.Lang.Checker.LadderLocationSerializerErrorCode.UnsupportedItem)
		{
		}
	}
}
