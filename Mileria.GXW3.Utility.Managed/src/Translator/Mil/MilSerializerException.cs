using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// 翻訳失敗：サポートされていない MIL項目
    /// </summary>
    public class MilSerializerUnsupportedItemException : TranslatorUnsupportedItemException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MilSerializerUnsupportedItemException() : 
            base(Mileria.GXW3.Domain.Managed.Lang.Checker.MilSerializerErrorCode.UnsupportedItem)
        {
            // 空
        }
    }

    /// <summary>
    /// 翻訳失敗：MILのフォーマットが不正
    /// </summary>
    public class MilSerializerInvalidFormatException : TranslatorInvalidFormatException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MilSerializerInvalidFormatException() : 
            base(Mileria.GXW3.Domain.Managed.Lang.Checker.MilSerializerErrorCode.InvalidFormat)
        {
            // 空
        }
    }

}
