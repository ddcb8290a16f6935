/*
 * Numbers the common parser's errors and warnings and records them through ErrorCodeBase, which
 * encodes each number with this class's fixed module and sub-category. The typed RecordError and
 * RecordWarning overloads fill in a missing message key from the enum member name, cast the code
 * to uint and hand it to the base overloads with the same arguments. The operand forms return the
 * operand they were given, so callers can report and return in one step. checkError builds a
 * throwaway instance only to reuse the same encoding when comparing a result's code.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// コンパイル時のエラーコード
    /// </summary>
    public class ErrorCode : ErrorCodeBase
    {
        /// <summary>
        ///  エラーコード
        /// </summary>
        public enum code : uint
        {
            /// <summary>
            /// Implicit members count up from the last explicit value, so ErrorSyntax is 0x0002 and
            /// ErrorOpenComment is 0x0003; inserting a member shifts every later value in its
            /// group.
            /// </summary>
            ErrorToken = 0x0001,
            ErrorSyntax,
            ErrorOpenComment,
            /// <summary>
            /// Each group starts at its own multiple of 0x10, so ErrorNumericLiteralOverflow ends
            /// up at 0x0015 and ErrorNoSupportSpec at 0x00C1.
            /// </summary>
            ErrorDecimalLiteralFormat = 0x0010,
            ErrorRealLiteralFormat,
            ErrorBaseNumberLiteralFormat,
            ErrorTimeLiteralFormat,
            ErrorStringLiteralFormat,
            ErrorNumericLiteralOverflow,            // 数値リテラルの値が範囲を超えている
            ErrorUndefinedLabel = 0x0020,
            ErrorUnknownClassLabel,
            ErrorUnknownTypeLabel,
            ErrorGlobalLabelReference,
            ErrorStructureOperand = 0x0030,
            ErrorNotFoundMember,
            ErrorMemberAccess,
            ErrorArrayOperand = 0x0040,
            ErrorArrayIndexType,
            ErrorArrayNestCount,
            ErrorBitReference = 0x0050,
            ErrorBitReferenceIndex,
            ErrorWordReference,
            ErrorWordReferenceArraySize,
            ErrorIndirectReference,
            ErrorTypeModifierDevice = 0x00C0,
            ErrorNoSupportSpec,                     // 未対応仕様による未実装

            /// <summary>
            /// Warning numbers run from 0x00D0 to 0x00D4 and go through RecordWarning, which
            /// encodes them with the warning type rather than the error type.
            /// </summary>
            WarningStringLiteralNewLine = 0x00D0,   // 文字列リテラル中の改行
            WarningUndefinedLabel,
            WarningUnknownClassLabel,
            WarningUnknownTypeLabel,
            WarningNotFoundMember,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ErrorSet">結果集合</param>
        public ErrorCode(ResultSet ErrorSet)
            : base(ErrorSet,
                   Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ModuleDef.Common,
                   Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.SubCategoryDef.CommonParser)
        {
        }

        /// <summary>
        ///  エラー登録
        /// </summary>
        ///  <param name="location">エラー発生箇所</param>
        /// <param name="code">エラーコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">エラーメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">エラーメッセージ置換文字</param>
        protected void RecordError(Location location, code code, int select, string msg = null, params string[] tokens)
        {
            // With no key given, the member name becomes the resource key, e.g. code.ErrorSyntax
            // gives "ErrorSyntax".
            if (null == msg)
            {
                msg = code.ToString();
            }
            // The uint cast selects the base overload, which encodes the number as an error and
            // adds it to the result set.
            RecordError(location, (uint)code, select, msg, tokens);
        }

        /// <summary>
        ///  エラー登録
        /// </summary>
        ///  <param name="operand">エラー発生箇所</param>
        /// <param name="code">エラーコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">エラーメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">エラーメッセージ置換文字</param>
        protected Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand RecordError(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand operand, code code, int select = 1, string msg = null, params string[] tokens)
        {
            if (null == msg)
            {
                msg = code.ToString();
            }
            // The base overload records nothing if the operand's type is already ERROR; otherwise
            // it records the error and sets the type to ERROR, so one operand yields at most one
            // error.
            return RecordError(operand, (uint)code, select, msg, tokens);
        }

        /// <summary>
        ///  警告登録
        /// </summary>
        ///  <param name="location">警告発生箇所</param>
        /// <param name="code">警告コード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">警告メッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">警告メッセージ置換文字</param>
        protected void RecordWarning(Location location, code code, int select, string msg = null, params string[] tokens)
        {
            if (null == msg)
            {
                msg = code.ToString();
            }
            // The base warning path uses the same ResultSet.RecordError call, differing only in
            // the code being encoded as a warning.
            RecordWarning(location, (uint)code, select, msg, tokens);
        }

        /// <summary>
        ///  警告登録
        /// </summary>
        ///  <param name="operand">警告発生箇所</param>
        /// <param name="code">警告コード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">警告メッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">警告メッセージ置換文字</param>
        protected Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand RecordWarning(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand operand, code code, int select = 1, string msg = null, params string[] tokens)
        {
            if (null == msg)
            {
                msg = code.ToString();
            }
            // Unlike the error form, this records even when the operand is already ERROR and
            // leaves its type unchanged.
            return RecordWarning(operand, (uint)code, select, msg, tokens);
        }



        /// <summary>
        /// エラーチェック
        ///
        /// 指定したエラーを期待したエラーか判定する。
        ///
        /// result: string
        /// errorNo : 数値
        /// 
        /// return : true  errorNoはresultが示すエラーの場合
        ///        : false errorNoはresultが示すエラーでない場合
        /// </summary>
        public static bool checkError(Mileria.GXW3.Domain.Managed.Lang.Checker.Result result, uint errorCode)
        {
            // Passing null is enough here because checkErrorCode only calls EncodeError, which
            // reads the module and sub-category but not the result set.
            ErrorCode code = new ErrorCode(null);

            // True when the result's encoded code equals errorCode encoded as an error, so pass
            // the raw enum number, not an already encoded value.
            return code.checkErrorCode(result, errorCode);
        }
    }
}
