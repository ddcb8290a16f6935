/*
 * Signals a ladder location string in an invalid format by passing the InvalidFormat error code to
 * the base exception.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	[Serializable]
	public class LadderLocationSerializerInvalidFormatException : TranslatorUnsupportedItemException
	{
		public LadderLocationSerializerInvalidFormatException()
			: base(Mileria.GXW3.Domain.Managed.Lang.Checker.LadderLocationSerializerErrorCode.InvalidFormat)
		{
		}
	}
}
