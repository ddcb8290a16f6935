/*
 * Exceptions for ST location serialization, each passing its own StLocationSerializerErrorCode to
 * the TranslatorUnsupportedItemException base.
 */
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.St
{
  /// <summary>
  /// 有意义的资料不足
  /// </summary>
  public class StLocationSerializerUnsupportedItemException : TranslatorUnsupportedItemException
  {
    public StLocationSerializerUnsupportedItemException()
      : base(StLocationSerializerErrorCode.UnsupportedItem) { }
  }

  /// <summary>
  /// Shares a base type with the unsupported-item exception, so a handler for
  /// TranslatorUnsupportedItemException also catches this one, which differs only by the
  /// InvalidFormat code.
  /// </summary>
  public class StLocationSerializerInvalidFormatException : TranslatorUnsupportedItemException
  {
    public StLocationSerializerInvalidFormatException()
      : base(StLocationSerializerErrorCode.InvalidFormat) { }
  }
}
