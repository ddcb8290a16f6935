/*
 * Bit flags describing a function parameter's typing: whether its type is decided from it,
 * inherited from a parent or fixed, and whether it comes first or is optional. Composite members
 * are ORs of single bits, e.g. DetermineBaseType is 0x01 | 0x04 = 0x05, so test a single flag with
 * & rather than ==.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model
{
    /// <summary>
    /// パラメータの性質
    /// </summary>
    public enum ParamaterType
    {
          /// <summary>
          /// None is 0, so (value &amp; None) is always 0; test for no flags by comparing value ==
          /// None.
          /// </summary>
          None = 0x00
        , DetermineType = 0x01              // baseType, inheritTypeの性質を決定
        , InheritType = 0x02                // 型が親を継承しており、一意な型では無い
        , BaseType = 0x04                   // 型が親を持たず、一意な型である。
        , First = 0x08                      // 先頭パラメータにつけ、型と関数名の対応で常に型を記述
        , Option = 0x10                     // オプションパラメータであることの設定。
        , DetermineTypeFirst = DetermineType | First
        , DetermineBaseType = DetermineType | BaseType
        , DetermineInheritType = DetermineType | InheritType
        , DetermineOptType = DetermineType | Option
        , InheritOptType = InheritType | Option
        , InheritableType = 0x20            // set on parameters whose type others inherit (FunctionManager)
    }
}
