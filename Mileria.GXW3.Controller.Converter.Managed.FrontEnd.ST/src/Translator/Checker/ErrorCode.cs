/*
 * Records ST front-end diagnostics into a shared ResultSet, filed under the ST editor module and
 * front-end subcategory. ErrorCode wraps the base recorders so callers pass a member of its
 * numeric enum, and the member's name stands in for any message not given. SemanticError adds one
 * public method per diagnostic; each picks a code, sometimes builds type-name tokens from the
 * operand, and returns the operand the base recorder gives back. Enum members without explicit
 * values number on from the one before them, so their order fixes the codes written to the
 * results.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Domain.Managed.Lang;
using ResultSet = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker
{
    /// <summary>
    /// 汎用エラー／ワーニングコード定義
    /// </summary>
    /// <remarks>
    /// 2計算機のエラーコードと意味が異なる場合は、
    /// ここに定義するのではなくて、継承クラス、
    /// または通訳各部にコードを定義すること。
    /// </remarks>
    public class ErrorCode : ErrorCodeBase
    {
        /// <summary>
        /// Fixes the module and subcategory for every record this instance makes; ErrorSet is the
        /// collection those records are added to.
        /// </summary>
        public ErrorCode(ResultSet ErrorSet)
            : base(ErrorSet, Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ModuleDef.StEditor, Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.SubCategoryDef.StEditorFrontEnd)
        {
        }

        /// <summary>
        /// エラーを記録する
        /// </summary>
        /// <param name="operand">対象オペランド</param>
        /// <param name="code">エラーコード</param>
        /// <param name="select">選択番号</param>
        /// <param name="msg">メッセージ（null の場合はコード名）</param>
        /// <param name="tokens">メッセージ埋め込み文字列</param>
        /// <returns>再作成したオペランド</returns>
        protected Operand RecordError(Operand operand, ErrorCode.code code, int select = 1, string msg = null, params string[] tokens)
        {
            // A null message is replaced by the enum member's name; for example,
            // code.ErrorCaseLabelConst yields the text "ErrorCaseLabelConst".
            if (msg == null)
            {
                msg = code.ToString();
            }
            // The enum is cast to its numeric value, so ErrorParamaterCount reaches the base as
            // 0x60; select, message and tokens are passed on unchanged, and the base's operand is
            // returned.
            return base.RecordError(operand, (uint)code, select, msg, tokens);
        }

        /// <summary>
        /// ワーニングを記録する
        /// </summary>
        /// <param name="operand">対象オペランド</param>
        /// <param name="code">ワーニングコード</param>
        /// <param name="select">選択番号</param>
        /// <param name="msg">メッセージ（null の場合はコード名）</param>
        /// <param name="tokens">メッセージ埋め込み文字列</param>
        /// <returns>再作成したオペランド</returns>
        protected Operand RecordWarning(Operand operand, ErrorCode.code code, int select = 1, string msg = null, params string[] tokens)
        {
            // Uses the same defaulting as RecordError: a missing message becomes the code's name
            // before the warning is stored.
            if (msg == null)
            {
                msg = code.ToString();
            }
            // Warnings go through the base's separate warning recorder, but they use the same
            // numeric code space as errors.
            return base.RecordWarning(operand, (uint)code, select, msg, tokens);
        }

        /// <summary>
        /// 計算機のエラーコード
        /// </summary>
        public enum code
        {
            // エラーコード

            ErrorReferenceOperand = 0x10,   /// <summary>参照可能なオペランドではありません</summary>
            /// <summary>
            /// Codes are grouped by high nibble. Unassigned members count up from here:
            /// ErrorSignedNumberOperand is 0x21, ErrorRealOperand 0x22, and
            /// ErrorSignedNumberTimeOperand 0x26. Inserting or reordering members shifts every code
            /// after them.
            /// </summary>
            ErrorNumberOperand = 0x20,          /// <summary>数値/ビット列データではありません</summary>
            ErrorSignedNumberOperand,           /// <summary>符号付き数値データではありません</summary>
            ErrorRealOperand,                   /// <summary>実数データではありません</summary>
            ErrorBitOperand,                    /// <summary>ビット列データではありません</summary>
            ErrorCompOperand,                   /// <summary>比較可能なデータではありません</summary>
            ErrorNumberTimeOperand,             /// <summary>数値/ビット列/時間データではありません</summary>
            ErrorSignedNumberTimeOperand,       /// <summary>符号付き数値/時間データではありません</summary>

            ErrorOperandTypeMismatch = 0x30,///<summary>オペランドのデータ型が一致しません</summary>

            ErrorConditionType = 0x40,      /// <summary>ビットデータではありません</summary>

                /// <summary>
                /// 0x50 and 0x51 are explicit, so the next member, ErrorUnavailableFunction,
                /// becomes 0x52.
                /// </summary>
                ErrorNotFoundFunction = 0x50,   /// <summary>ファンクションが見つかりません</summary>
                ErrorNotFunctionBlock = 0x51,   /// <summary>ファンクションブロックではありません</summary>
                ErrorUnavailableFunction           /// <summary>呼出し不可能なファンクションです</summary>

            , ErrorParamaterCount = 0x60,    /// <summary>引数の個数が合いません</summary>
            /// <summary>
            /// Counting on from 0x60, this group runs from 0x61 here to
            /// ErrorParamaterTypeMismatchInherited at 0x68.
            /// </summary>
            ErrorParamaterTypeMismatch,        /// <summary>引数のデータ型が一致しません</summary>
            ErrorNotFoundParamater,            /// <summary>引数が見つかりません</summary>
            ErrorDuplicateParamater,           /// <summary>引数が重複しています</summary>
            ErrorOutputParamater,              /// <summary>出力引数の指定方法が誤っています</summary>
            ErrorInputParamater,               /// <summary>入力引数の指定方法が誤っています</summary>
            ErrorNoEnParamater,                /// <summary>ENを持たない命令です</summary>
            ErrorParamaterTypeMismatchOption,    /// <summary>ENOオプションがついた引数のデータ型が一致しません</summary>
            ErrorParamaterTypeMismatchInherited, /// <summary>(E)N(O)が使用できない引数の型が一致しません</summary>

                ErrorTypedFunctionCall = 0x70,  /// <summary>有効値を持つファンクションコール文ではありません</summary>
                /// <summary>
                /// Takes 0x71, one past ErrorTypedFunctionCall.
                /// </summary>
                ErrorVoidFunctionCall           /// <summary>有効値を持たないファンクションコールの参照です</summary>

            , ErrorAssignOperand = 0x80,    /// <summary>代入オペレータの左辺値が誤っています</summary>
            /// <summary>
            /// Takes 0x81.
            /// </summary>
            ErrorAssignTypeMismatch,           /// <summary>代入オペレータの辺のデータ型が一致しません</summary>

            ErrorForControleVariable = 0x90,       /// <summary>For文の制御変数が誤っています</summary>
            /// <summary>
            /// ErrorForControleVariableType is 0x91 and ErrorForParamaterTypeMismatch is 0x92.
            /// </summary>
            ErrorForControleVariableType,          /// <summary>For文の制御変数のデータ型が誤っています</summary>
            ErrorForParamaterTypeMismatch,        /// <summary>For文の初期設定式、最終値のデータ型が一致しません</summary>


            ErrorCaseOperandType = 0xA0,    /// <summary>CASE文の式のデータ型が誤っています</summary>
            /// <summary>
            /// ErrorCaseLabelRange is 0xA1 and ErrorCaseLabelConst is 0xA2.
            /// </summary>
            ErrorCaseLabelRange,               /// <summary>CASE文のラベルとCASE文式のデータ型が一致しないか、範囲を超えています</summary>
            ErrorCaseLabelConst,               /// <summary>CASE文のラベルが定数式ではありません</summary>

                ErrorLoopBlock = 0xB0,             /// <summary>繰り返し文以外のブロックでCONTINUE/EXITを使用しています</summary>

            ErrorNoSupportType = 0xC0,      /// <summary>データタイプが未対応のタイプです</summary>

            // ワーニングコード

                WarningOutputParamaterOperator = 0xD0,  /// <summary>出力引数に代入出来るオペランドを指定して下さい</summary>
            /// <summary>
            /// The warning codes continue from 0xD0: WarningUseFend 0xD1, WarningTypedFunctionCall
            /// 0xD2, WarningArithmeticOutOfRange 0xD3, WarningImplicitCast 0xD4. SemanticError
            /// records these through RecordWarning.
            /// </summary>
            WarningUseFend,                         /// <summary>制御系命令では、#RETURN()の使用を推奨します</summary>
            WarningTypedFunctionCall,               /// <summary>プログラム内でのファンクションコールの使用を推奨します</summary>
            WarningArithmeticOutOfRange,         /// <summary>演算中にデータが溢れる可能性があります</summary>
            WarningImplicitCast                   /// <summary>オペランドの暗黙の型変換が行われます</summary>

        }
    }

    /// <summary>
    /// Each method records exactly one diagnostic with select 1 and returns the operand from the
    /// base recorder; the method chosen decides the numeric code and any message tokens.
    /// </summary>
    public class SemanticError : ErrorCode
    {
        /// <summary>
        /// A checker from the common translator that is reachable through this object. The
        /// constructor builds it on the same ResultSet, so its diagnostics collect alongside these.
        /// </summary>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.SemanticError common;

        public SemanticError(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.ResultSet ErrorSet)
            : base(ErrorSet)
        {
            // Gets the same ErrorSet that the base constructor received, so both checkers write to
            // one result collection.
            common = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.SemanticError(ErrorSet);
        }

        /// <summary>
        /// ファンクションが見つかりません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNotFoundFunction(Operand operand)
        {
            // Recorded as code 0x50 with the default message.
            return RecordError(operand, code.ErrorNotFoundFunction);
        }

        /// <summary>
        /// ファンクションブロックではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNotFunctionBlock(Operand operand)
        {
            return RecordError(operand, code.ErrorNotFunctionBlock);
        }

        /// <summary>
        /// 呼出し不可能なファンクションです
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorUnavailableFunction(Operand operand)
        {
            return RecordError(operand, code.ErrorUnavailableFunction);
        }

        /// <summary>
        /// 引数の個数が合いません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorParamaterCount(Operand operand)
        {
            // Recorded as 0x60 without tokens, so the message cannot name the expected or actual
            // count.
            return RecordError(operand, code.ErrorParamaterCount);
        }

        /// <summary>
        /// 引数が見つかりません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNotFoundParamater(Operand operand)
        {
            return RecordError(operand, code.ErrorNotFoundParamater);
        }

        /// <summary>
        /// 引数が重複しています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorDuplicateParamater(Operand operand)
        {
            return RecordError(operand, code.ErrorDuplicateParamater);
        }

        /// <summary>
        /// 出力引数の指定方法が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorOutputParamater(Operand operand)
        {
            return RecordError(operand, code.ErrorOutputParamater);
        }

        /// <summary>
        /// 入力引数の指定方法が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorInputParamater(Operand operand)
        {
            return RecordError(operand, code.ErrorInputParamater);
        }

        /// <summary>
        /// 出力引数に代入出来るオペランドを指定して下さい
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand WarningOutputParamaterOperator(Operand operand)
        {
            // Recorded as a warning under 0xD0, not as an error.
            return RecordWarning(operand, code.WarningOutputParamaterOperator);
        }

        /// <summary>
        /// 有効値を持つファンクションコール文ではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorTypedFunctionCall(Operand operand)
        {
            // 0x70 marks a typed call used where a statement is expected; the opposite case,
            // ErrorVoidFunctionCall, is 0x71.
            return RecordError(operand, code.ErrorTypedFunctionCall);
        }

        /// <summary>
        /// プログラム内でのファンクションコールの使用を推奨します
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand WarningTypedFunctionCall(Operand operand)
        {
            // Recorded as a warning under 0xD2.
            return RecordWarning(operand, code.WarningTypedFunctionCall);
        }

        /// <summary>
        /// 有効値を持たないファンクションコールです
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorVoidFunctionCall(Operand operand)
        {
            return RecordError(operand, code.ErrorVoidFunctionCall);
        }

        /// <summary>
        /// ENを持たない命令です
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNoEnParamater(Operand operand)
        {
            return RecordError(operand, code.ErrorNoEnParamater);
        }

        /// <summary>
        /// 制御系命令では、#RETURN()の使用を推奨します
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand WarningUseFend(Operand operand)
        {
            // Recorded as a warning under 0xD1.
            return RecordWarning(operand, code.WarningUseFend);
        }

        /// <summary>
        /// CASE文の式のデータ型が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorCaseOperandType(Operand operand)
        {
            return RecordError(operand, code.ErrorCaseOperandType);
        }

        /// <summary>
        /// CASE文のラベルとCASE文式のデータ型が一致しないか、範囲を超えています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorCaseLabelRange(Operand operand)
        {
            return RecordError(operand, code.ErrorCaseLabelRange);
        }

        /// <summary>
        /// CASE文のラベルが定数式ではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorCaseLabelConst(Operand operand)
        {
            return RecordError(operand, code.ErrorCaseLabelConst);
        }

        /// <summary>
        /// For文の制御変数が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorForControleVariable(Operand operand)
        {
            // Also used by ErrorAssignOperand when the bad assignment is a ForAssignment.
            return RecordError(operand, code.ErrorForControleVariable);
        }

        /// <summary>
        /// For文の制御変数のデータ型が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorForControleVariableType(Operand operand)
        {
            return RecordError(operand, code.ErrorForControleVariableType);
        }

        /// <summary>
        /// 数値/ビット列データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNumberOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorNumberOperand);
        }

        /// <summary>
        /// 数値/ビット列/時間データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNumberTimeOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorNumberTimeOperand);
        }

        /// <summary>
        /// ビット列データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorBitOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorBitOperand);
        }

        /// <summary>
        /// 実数データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorRealOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorRealOperand);
        }

        /// <summary>
        /// ビットデータではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorConditionType(Operand operand)
        {
            // Code 0x40 is used for conditions that are not bit data.
            return RecordError(operand, code.ErrorConditionType);
        }

        /// <summary>
        /// オペランドのデータ型が一致しません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorOperandTypeMismatch(Operand operand)
        {
            // Precondition: the operand must be an Expr2 with both sides set, because eq is
            // dereferenced below without a check.
            Expr2 eq = operand as Expr2;

            // UW-N変換分を戻したデータ型文字列を取得する。

            string right = (eq.right.OriginalType is DataTypeANY) ? DataType.GetDataTypeName(eq.right.OriginalType) : DataType.GetDataTypeName(eq.right.Type);
            // Each side is named by its OriginalType when that is a DataTypeANY and by Type
            // otherwise, so a generic operand is reported as it was declared.
            string left = (eq.left.OriginalType is DataTypeANY) ? DataType.GetDataTypeName(eq.left.OriginalType) : DataType.GetDataTypeName(eq.left.Type);

            // Tokens are left then right, in that order, for the message placeholders.
            return RecordError(operand, code.ErrorOperandTypeMismatch, 1, null, left, right);
        }

        /// <summary>
        /// Type指定のオペランドの型が対象オペランドにキャスト出来ない
        /// </summary>
        /// <param name="operand">対象オペランド</param>
        /// <param name="type">現在の型</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorCastOperandTypeMismatch(Operand operand, DataType type)
        {
            // UW-N変換分を戻したデータ型文字列を取得する。
            string original = (operand.OriginalType is DataTypeANY) ? DataType.GetDataTypeName(operand.OriginalType) : DataType.GetDataTypeName(operand.Type);
            // Reuses code 0x30. The first token is the operand's own type name, chosen by the same
            // DataTypeANY rule, and the second is the requested type.
            return RecordError(operand, code.ErrorOperandTypeMismatch, 1, null, original, DataType.GetDataTypeName(type));
        }

        /// <summary>
        /// 参照可能なオペランドではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorReferenceOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorReferenceOperand);
        }

        /// <summary>
        /// 代入オペレータの演算子が誤っています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorAssignOperand(Operand operand)
        {
            // A ForAssignment with a bad target is reported as a wrong FOR control variable (0x90)
            // rather than a wrong assignment target (0x80).
            if (operand is ForAssignment)
                return RecordError(operand, code.ErrorForControleVariable);

            return RecordError(operand, code.ErrorAssignOperand);
        }

        /// <summary>
        /// 代入オペレータの辺のデータ型が一致しません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorAssignTypeMismatch(Operand operand)
        {
            // Precondition: the operand must be an AssignmentExpr with both sides set. When the
            // right side is a FunctionCall, its Function must be a FunctionReference.
            AssignmentExpr eq = operand as AssignmentExpr;

            // UW-N変換分を戻したデータ型文字列を取得する。
            string right = (eq.right.OriginalType is DataTypeANY) ? DataType.GetDataTypeName(eq.right.OriginalType) : DataType.GetDataTypeName(eq.right.Type);
            string left = (eq.left.OriginalType is DataTypeANY) ? DataType.GetDataTypeName(eq.left.OriginalType) : DataType.GetDataTypeName(eq.left.Type);

            // Inherited(E)N(O)引数かどうかの判定をおこなう。
            bool isInheritedParameter = false;
            // Only a function call on the right side can mark the assignment as inherited. The
            // flag comes from the called function's IsInherited.
            if (eq.right is FunctionCall)
                isInheritedParameter = ((eq.right as FunctionCall).Function as FunctionReference).Function.IsInherited;

            // The checks run in a fixed order: function parameters first, then FOR assignments,
            // then inherited calls, then the general case. The first match decides the code.
            if (operand is FunctionParam)
            {
                // An OUT parameter's value flows from the call back to its left side, so source
                // and destination swap. With left type A and right type B, an OUT parameter gives
                // tokens A, B; any other parameter gives B, A.
                String dest = (operand is FunctionParamOUT) ? right : left; // CCL語での出力(OUT)の左辺を抽出
                String src = (operand is FunctionParamOUT) ? left : right; // CCL語での出力(OUT)の右辺を抽出

                //Inherited(E)N(O)引数かどうかの判定
                if ((operand as FunctionParam).IsInheritedParameter || isInheritedParameter)
                    return RecordError(operand, code.ErrorParamaterTypeMismatchInherited);
                // An inherited (E)N(O) parameter, flagged on the parameter or on the call, has
                // already returned 0x68 without tokens. Only otherwise does this option flag
                // choose between 0x67 and 0x61, both with source then destination.
                if ((operand as FunctionParam).IsDataTypeCheckOption)
                    return RecordError(operand, code.ErrorParamaterTypeMismatchOption, 1, null, src, dest);
                else
                    return RecordError(operand, code.ErrorParamaterTypeMismatch, 1, null, src, dest);
            }
            else if (operand is ForAssignment)
                return RecordError(operand, code.ErrorForParamaterTypeMismatch);
            //Inherited(E)N(O)引数かどうかの判定
            else if (isInheritedParameter)
                return RecordError(operand, code.ErrorParamaterTypeMismatchInherited);

            // In the general case the tokens are right then left, the reverse of
            // ErrorOperandTypeMismatch.
            return RecordError(operand, code.ErrorAssignTypeMismatch, 1, null, right, left);
        }

        /// <summary>
        /// For文の初期設定式、最終値のデータ型が一致しません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorForParamaterTypeMismatch(Operand operand)
        {
            // Unlike the ForAssignment path in ErrorAssignTypeMismatch, callers reach the same
            // 0x92 code here directly.
            return RecordError(operand, code.ErrorForParamaterTypeMismatch);
        }

        /// <summary>
        /// 符号付き数値データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorSignedNumberOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorSignedNumberOperand);
        }

        /// <summary>
        /// 符号付き数値/時間データではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorSignedNumberTimeOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorSignedNumberTimeOperand);
        }

        /// <summary>
        /// 比較可能なデータではありません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorCompOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorCompOperand);
        }

        /// <summary>
        /// 演算中にデータが溢れる可能性があります
        /// </summary>
        /// <param name="operand">音源</param>
        /// <param name="type">音源の型</param>
        /// <returns>再作成したオペランド</returns>
        public Operand WarningArithmeticOutOfRange(Operand operand, DataType type)
        {
            // Only an ArithmeticExpr2 can carry this warning. Any other operand comes back
            // unchanged and nothing is recorded.
            ArithmeticExpr2 arithmetic = operand as ArithmeticExpr2;
            if (arithmetic == null)
            {
                return operand;
            }
            // Tokens are the expression's current type, then the given type, both formatted by
            // DataTypeManager.ToString.
            string[] tokens = { ToDataTypeString(arithmetic.Type), ToDataTypeString(type)};
            return RecordWarning(arithmetic, code.WarningArithmeticOutOfRange, 1, null, tokens);
        }

        /// <summary>
        /// Formats the type with DataTypeManager.ToString, unlike ToDataTypeMessageString, which
        /// maps the type through a variable type first.
        /// </summary>
        private string ToDataTypeString(DataType type)
        {
            return DataTypeManager.ToString(type);
        }

        /// <summary>
        /// 暗黙の型変換が行われる
        /// </summary>
        /// <param name="operand">音源</param>
        /// <param name="type">音源の型</param>
        /// <returns>再作成したオペランド</returns>
        public Operand WarningImplicitCast(Operand operand, DataType type)
        {
            // Any operand is accepted. Tokens are its current type, then the target type, each
            // turned into message text by ToDataTypeMessageString.
            string[] tokens = { ToDataTypeMessageString(operand.Type), ToDataTypeMessageString(type) };
            return RecordWarning(operand, code.WarningImplicitCast, 1, null, tokens);
        }

        /// <summary>
        /// Converts in two steps: the data type is mapped to a variable type, and
        /// VariableTypeHelper supplies that type's message string.
        /// </summary>
        private string ToDataTypeMessageString(DataType type)
        {
            return VariableTypeHelper.ToMessageString(DataTypeManager.ToVariableType(type));
        }

        /// <summary>
        /// ループブロック以外で、EXIT/CONTINUEを使用しています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorLoopBlock(Operand operand)
        {
            // Recorded as code 0xB0.
            return RecordError(operand, code.ErrorLoopBlock);
        }

        /// <summary>
        /// ポインタ型オペランドは指定出来ません
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorDataTypePointer(Operand operand)
        {
            // Pointer operands share the unsupported-type code 0xC0, so their records look the
            // same as those from ErrorNoSupportType.
            return ErrorNoSupportType(operand);
        }

        /// <summary>
        /// 未対応のデータ型のオペランドが指定されています
        /// </summary>
        /// <param name="operand">音源</param>
        /// <returns>再作成したオペランド</returns>
        public Operand ErrorNoSupportType(Operand operand)
        {
            return RecordError(operand, code.ErrorNoSupportType);
        }
    }
}
