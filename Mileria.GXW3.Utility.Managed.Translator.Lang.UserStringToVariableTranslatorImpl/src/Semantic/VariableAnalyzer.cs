/*
 * Runs the semantic pass for a single variable expression. The analyzer walks the parsed operand,
 * then uses a TypeAnalyzer to settle its type, optionally steered by a requested variable type,
 * and finally casts any literal to the settled type. Entry is through AnalyzeProgram or
 * AnalyzeVariable, which call back into this analyzer through the operand's Perform; the Analyze
 * and AnalyzeExpr extensions are thin aliases for that call. Errors go to the language-specific
 * SemanticError, which is also handed to the base VariableAnalyzer.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using SemanticError = Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Checker.SemanticError;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Semantic
{
    /// <summary>
    /// 独自のオペランドを静的解析するための拡張メソッドを提供。
    /// </summary>
    static class OperandExtention
    {
        /// <summary>
        /// Operandの静的分析用拡張メソッド
        /// </summary>
        public static Operand Analyze(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            // Identical to AnalyzeExpr: both forward straight to Perform with the same processor
            // and arguments.
            return _this.Perform(tx, arg);
        }

        /// <summary>
        /// Operandの静的分析用拡張メソッド
        /// </summary>
        public static Operand AnalyzeExpr(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg);
        }
    }

    /// <summary>
    /// 変数文字列向け静的解析器
    /// </summary>
    class SemanticAnalyzer : Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic.VariableAnalyzer, ICompileVariableProcessor, IOperandProcessor
    {
        /// <summary>
        /// Same instance the base constructor receives, kept here under the derived type.
        /// </summary>
        private SemanticError SemanticError;
        /// <summary>
        /// Created once per analyzer and reused for every variable it analyzes.
        /// </summary>
        private TypeAnalyzer TypeAnalyzer;

        /// <summary>
        /// 変数文字列向け静的解析器
        /// </summary>
        /// <param name="ErrorSet">エラーハンドラ</param>
        /// <param name="option">コンパイルオプション</param>
        /// <param name="Dictionaries">ディレクトリ列</param>
        public SemanticAnalyzer(ResultSet ErrorSet, CompileOption option, Dictionaries Dictionaries)
            : this(new SemanticError(ErrorSet), option, Dictionaries)
        {

        }
        /// <summary>
        /// 変数文字列向け静的解析器
        /// </summary>
        /// <param name="SemanticError">エラーハンドラ</param>
        /// <param name="option">コンパイルオプション</param>
        /// <param name="Dictionaries">ディレクトリ列</param>
        public SemanticAnalyzer(SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries)
            : base(SemanticError, option, Dictionaries)
        {
            this.SemanticError = SemanticError;
            // 型解析器の生成
            TypeAnalyzer = new TypeAnalyzer();
        }

        /// <summary>
        /// 未定義の属性オペランドに対して属性を与える
        /// </summary>
        /// <param name="program">プログラムのルート</param>
        /// <returns>属性解析後</returns>
        public Operand AnalyzeProgram(Operand program)
        {
            return program.Analyze(this);
        }


        /// <summary>
        /// 未定義の属性オペランドに対して属性を与える
        /// </summary>
        /// <param name="program">プログラムのルート</param>
        /// <param name="vt">変数の型指示</param>
        /// <returns>属性解析後</returns>
        public Operand AnalyzeVariable(Operand program, VariableType vt)
        {
            // Wraps the requested type in a bare operand so it can travel in the argument array;
            // when ConvertSimpleType yields null, the Perform step that reads arg[0] skips the
            // type hint.
            Operand operand = new Operand();
            operand.Type = DataTypeManager.ConvertSimpleType(vt);
            return program.Analyze(this, operand);
        }

        // ------------------ ICompileVariableProcessorの実装 -----------------




        /// <summary>
        /// 静的解析の始まり
        /// </summary>
        /// <param name="variable">変数</param>
        /// <param name="arg">型srcが入る</param>
        /// <returns>走査後のvariable</returns>
        public Operand Perform(CompileVariable variable, Operand[] arg)
        {
            // Stays null unless a usable type hint arrives, and it decides whether the literal
            // cast at the end runs.
            DataType src = null; // キャストの起点
            // 変数オペランドの解析
            variable.Variable = variable.Variable.AnalyzeExpr(this);

            // 型指示があれば変数の型を決める
            if (arg.Length > 0 && null != arg[0].Type)
            {
                // The requested type is applied to the variable first, so the general
                // DetermineOperand call below starts from that hint.
                src = arg[0].Type;
                TypeAnalyzer.DetermineTypeOperand(variable.Variable, src);
            }

            // 正しい順路で型決定
            TypeAnalyzer.DetermineOperand(variable.Variable);


            if (null != src)
            {
                // A fresh operand holding the requested type goes through the same determination,
                // now against the variable's settled type, and the type this yields is what
                // ConstCast applies to the variable's literal.
                Operand src_op = new Operand() { Type = src };
                TypeAnalyzer.DetermineTypeOperand(src_op, variable.Variable.Type);
                TypeAnalyzer.DetermineOperand(src_op);
                // リテラルをキャストする
                LiteralAnalyzer.ConstCast(variable.Variable, src_op.Type);
            }

            return variable;
        }
    }
}
