/*
 * Defines the short string tokens that make up a variable ID string, split into three nested
 * groups: object kinds (ObjName), property keys (PropName) and property values (PropValue). The
 * groups hold only constants, so code that builds or reads an ID refers to these names rather than
 * repeating the literal letters. Some keys share text: Base and Block are both "b", Address and
 * Array are both "a", and Modifier and Member are both "m". A key's meaning therefore depends on
 * which object kind it appears with. Some tokens differ from others only by letter case, such as
 * "M" against "m" and "B" against "b", so comparisons must respect case.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// 変数IDを表す文字列
    /// </summary>
    public class VariableIdString
    {
        /// <summary>
        /// オブジェクト名
        /// </summary>
        public class ObjName
        {
            /// <summary>
            /// デバイス変数
            /// </summary>
            public const string Device = "d";
            /// <summary>
            /// 定数変数
            /// </summary>
            public const string Const = "c";
            /// <summary>
            /// 変更変数
            /// </summary>
            public const string ModifiedVariable = "M";
            /// <summary>
            /// BLOCK変数
            /// </summary>
            public const string BlockVariable = "B";
            /// <summary>
            /// 参照ラベル変数
            /// </summary>
            public const string Label = "l";
            /// <summary>
            /// 未定義ラベル変数
            /// </summary>
            public const string UndefinedLabel = "ul";
            /// <summary>
            /// 擬似ラベル
            /// </summary>
            public const string PseudoLabel = "pl";
            /// <summary>
            /// テンポラリラベル
            /// </summary>
            public const string TempLabel = "tl";
            /// <summary>
            /// 配列要素
            /// </summary>
            public const string ArrayMember = "A";
            /// <summary>
            /// インスタンス要素
            /// </summary>
            public const string InstanceMember = "I";
            /// <summary>
            /// 要素ID変数
            /// </summary>
            public const string ElementId = "e";
            /// <summary>
            /// 安全オペランド
            /// </summary>
            public const string SafetyDevice = "sd";
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ObjName() { }
        }

        /// <summary>
        /// プロパティ名
        /// </summary>
        public class PropName
        {
            /// <summary>
            /// デバイスシンボル
            /// </summary>
            public const string DeviceSymbol = "s";
            /// <summary>
            /// アドレス
            /// </summary>
            public const string Address = "a";
            /// <summary>
            /// スコープ
            /// </summary>
            public const string Scope = "sc";
            /// <summary>
            /// 値
            /// </summary>
            public const string Value = "v";
            /// <summary>
            /// 元
            /// </summary>
            public const string Base = "b";
            /// <summary>
            /// 修飾子
            /// </summary>
            public const string Modifier = "m";
            /// <summary>
            /// ﾌﾞﾛｯｸ番号
            /// </summary>
            public const string Block = "b";
            /// <summary>
            /// ｴﾝﾄﾘ₋
            /// </summary>
            public const string Entry = "e";
            /// <summary>
            /// 変更ID
            /// </summary>
            public const string Id = "id";
            /// <summary>
            /// 名前
            /// </summary>
            public const string Name = "n";
            /// <summary>
            /// 配列
            /// </summary>
            public const string Array = "a";
            /// <summary>
            /// インデックスリスト
            /// </summary>
            public const string Indices = "i";
            /// <summary>
            /// メンバ
            /// </summary>
            public const string Member = "m";
            /// <summary>
            /// テキスト
            /// </summary>
            public const string Text = "t";
            /// <summary>
            /// 変数型
            /// </summary>
            public const string VariableType = "vt";
            /// <summary>
            /// 符号属性
            /// </summary>
            public const string Sign = "si";
            /// <summary>
            /// ラベルの種類
            /// </summary>
            public const string LabelType = "lt";
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PropName() { }
        }

        /// <summary>
        /// Holds tokens that appear as property values, not as keys or object kinds. Some of them
        /// match tokens in the other groups: Local is "l", the same text as ObjName.Label, and
        /// Signed is "s", the same text as PropName.DeviceSymbol. Code that reads an ID must
        /// therefore know whether it is at an object name, a key or a value before it reads such a
        /// token. Safety and Hybrid are two-letter tokens, so a value cannot be assumed to be one
        /// character long. Nothing in this group ties a value to the key it belongs with.
        /// </summary>
        public class PropValue
        {
            /// <summary>
            /// ローカル
            /// </summary>
            public const string Local = "l";
            /// <summary>
            /// 符号
            /// </summary>
            public const string Signed = "s";
            /// <summary>
            /// 符号なし
            /// </summary>
            public const string Unsigned = "u";
            /// <summary>
            /// セーフティラベル
            /// </summary>
            public const string Safety = "sa";
            /// <summary>
            /// ハイブリッド値(信号・システムライト双方に対応しているデバイス)
            /// </summary>
            public const string Hybrid = "hy";
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PropValue() { }
        }
    }
}
