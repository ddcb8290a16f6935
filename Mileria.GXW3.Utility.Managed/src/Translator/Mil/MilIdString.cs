using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// Mil 中間表現を、スクリーニング文字列に変換したもの用の定数群
    /// </summary>
    public class MilIdString
    {
        /// <summary>
        /// ノード名
        /// </summary>
        public class ObjName
        {
            /// <summary>
            /// MIL の列
            /// </summary>
            public const string MilSequence = "ms";

            /// <summary>
            /// Mil の命令項目
            /// </summary>
            public const string MilCommand = "mc";

            /// <summary>
            /// Mil の注釈項目
            /// </summary>
            public const string MilAnnotation = "ma";

            /// <summary>
            /// キー値付き文字列
            /// </summary>
            public const string Prop = "p";
        }

        /// <summary>
        /// プロパティ名
        /// </summary>
        public class PropName
        {
            /// <summary>
            /// あらゆる要素
            /// </summary>
            public const string Elements = "el";

            /// <summary>
            /// 演算子
            /// </summary>
            public const string Operator = "op";

            /// <summary>
            /// 引数群
            /// </summary>
            public const string Args = "as";

            /// <summary>
            /// キー
            /// </summary>
            public const string Key = "k";

            /// <summary>
            /// 値
            /// </summary>
            public const string Value = "v";

            /// <summary>
            /// プロパティ値
            /// </summary>
            public const string Props = "ps";
        }

        /// <summary>
        /// プロパティ値
        /// </summary>
        public class PropValue
        {
        }

    }
}
