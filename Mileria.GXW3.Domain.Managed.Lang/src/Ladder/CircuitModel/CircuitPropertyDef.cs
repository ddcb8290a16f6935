/*
 * Defines string property keys and storage-type property values, and converts the storage-type
 * values to and from CommentStorageType. The two conversions are inverses for the two known
 * values: "i" maps to Ittai and back to "i", and "s" maps to Shuhen and back to "s".
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    /// <summary>
    /// プロパティの定義
    /// </summary>
    public class CircuitPropertyDef
    {
        /// <summary>
        /// プロパティキーの定義：注記テキスト
        /// </summary>
        public const string NoteTextPropertyKey = "note";
        /// <summary>
        /// プロパティキーの定義：注記テキストの種類
        /// </summary>
        public const string NoteStorageTypePropertyKey = "noteType";
        /// <summary>
        /// プロパティキーの定義：ポインタ変数
        /// </summary>
        public const string PointerTextPropertyKey = "__pointer";
        /// <summary>
        /// プロパティキーの定義：PI文テキスト
        /// </summary>
        public const string PIStatementTextPropertyKey = "piStatementText";
        /// <summary>
        /// プロパティキーの定義：PI文の種類
        /// </summary>
        public const string PIStatementStorageTypePropertyKey = "piStatementStorageType";

        /// <summary>
        /// プロパティ値の定義：一体
        /// </summary>
        public const string IttaiStorageTypePropertyeValue = "i";
        /// <summary>
        /// プロパティ値の定義：周辺
        /// </summary>
        public const string ShuhenStorageTypePropertyeValue = "s";

        /// <summary>
        /// 指定されたプロパティの種類をCommentStorageType形式の値に変換する
        /// </summary>
        /// <param name="p">プロパティの種類</param>
        /// <returns>CommentStorageType形式の値</returns>
        public static CommentStorageType ToCommentStorageType(String p) 
        {
            // Any other string gives CommentStorageType.None, including null and differently cased
            // text such as "I".
            switch (p)
            {
                case IttaiStorageTypePropertyeValue:
                    return CommentStorageType.Ittai;
                case ShuhenStorageTypePropertyeValue:
                    return CommentStorageType.Shuhen;
                default:
                    return CommentStorageType.None;
            }
        }

        /// <summary>
        /// 指定されたCommentStorageType形式の値をプロパティ値の形式に変換する
        /// </summary>
        /// <param name="type">CommentStorageType形式の値</param>
        /// <returns>プロパティ値 or null</returns>
        public static string FromCommentStorageType(CommentStorageType type)
        {
            // None and every other value return null rather than a string, so no property value
            // exists for them.
            switch (type)
            {
                case CommentStorageType.Ittai:
                    return IttaiStorageTypePropertyeValue;
                case CommentStorageType.Shuhen:
                    return ShuhenStorageTypePropertyeValue;
                default:
                    return null;
            }
        }
    }
}
