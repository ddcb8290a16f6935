/*
 * Makes the shared semantic error manager serve the variable-string translator: four lookup
 * failures (undefined label, unknown class label, unknown type label, member not found) are
 * recorded under warning codes, but the operand they return is still marked as an error node. All
 * four overrides pass their warning code to one private helper, so they share the same
 * record-then-mark path.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Checker
{
    /// <summary>
    /// [LANG.SetVariable]文字列解析器のエラーマネジャー
    /// </summary>
    class SemanticError : Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.SemanticError
    {
        /// <summary>
        /// [LANG.SetVariable]文字列解析器のエラーマネジャーのコンストラクタ
        /// </summary>
        /// <param name="ErrorSet">エラーの記録先</param>
        public SemanticError(ResultSet ErrorSet) : base(ErrorSet) { }

        /// <summary>
        /// Shared path for the four overrides: records the given warning code through the base
        /// class, then sets DataType.ERROR on the resulting operand so later type steps see it as
        /// failed.
        /// </summary>
        private Operand RecordWarningAndSetError(Operand operand, ErrorCode.code code)
        {
            // The operand returned by RecordWarning replaces the argument, so the ERROR type goes
            // on whatever node the base hands back, which need not be the one passed in.
            operand = RecordWarning(operand, code);
            operand.Type = DataType.ERROR;
            return operand;
        }

        /// <summary>
        /// 親クラスの同名関数を上書き
        /// </summary>
        /// <param name="operand">参照</param>
        /// <returns>構文木に埋め込むエラーノード(オペランド)</returns>
        public override Operand ErrorUndefinedLabel(Operand operand){
            return RecordWarningAndSetError(operand, ErrorCode.code.WarningUndefinedLabel);
        }


        /// <summary>
        /// 親クラスの同名関数を上書き
        /// </summary>
        /// <param name="operand">参照</param>
        /// <returns>構文木に埋め込むエラーノード(オペランド)</returns>
        public override Operand ErrorUnknownClassLabel(Operand operand) {
            return RecordWarningAndSetError(operand, ErrorCode.code.WarningUnknownClassLabel);
        }

        /// <summary>
        /// 親クラスの同名関数を上書き
        /// </summary>
        /// <param name="operand">参照</param>
        /// <returns>構文木に埋め込むエラーノード(オペランド)</returns>
        public override Operand ErrorUnknownTypeLabel(Operand operand) {
            return RecordWarningAndSetError(operand, ErrorCode.code.WarningUnknownTypeLabel);
        }

        /// <summary>
        /// 親クラスの同名関数を上書き
        /// </summary>
        /// <param name="operand">参照</param>
        /// <returns>構文木に埋め込むエラーノード(オペランド)</returns>
        public override Operand ErrorNotFoundMember(Operand operand)
        {
            return RecordWarningAndSetError(operand, ErrorCode.code.WarningNotFoundMember);
        }
    }
}
