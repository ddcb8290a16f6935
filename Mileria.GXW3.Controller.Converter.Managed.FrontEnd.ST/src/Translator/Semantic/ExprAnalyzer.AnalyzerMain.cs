/*
 * Walks an ST expression tree during semantic analysis, acting as the callback object that each
 * node's AnalyzeExpr hands itself to. Each Perform overload first analyses the operand subtrees,
 * replacing every child with whatever its analysis returns, then passes the node to ExprAnalyzer,
 * which checks the operands and sets the node's type. Function calls resolve the callee through
 * the function dictionary, then through the label dictionary for function block instances.
 * FunctionAnalyzer then checks and types the parameter list and sets the call's result type. The
 * hardware info provider is fetched lazily from the service bus to test maker function names
 * against the built-in instructions of the current language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    internal class ExprAnalyzerMain : VariableAnalyzer,
        IExprProcessor
    {
        protected CompileOption option;
        protected ExprAnalyzer ExprAnalyzer;
        protected FunctionAnalyzer FunctionAnalyzer;
        private SemanticError SemanticError;
        private Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider m_hwInfoProvider;
        /// <summary>
        /// Resolved on first access and cached in m_hwInfoProvider. It throws Gxw3SystemException
        /// when the service provider supplies none, so a caller never receives null.
        /// </summary>
        internal Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HWInfoProvider
        {
            get
            {
                if (m_hwInfoProvider == null)
                {
                    new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out m_hwInfoProvider);
                    if (m_hwInfoProvider == null)
                    {
                        throw new Gxw3SystemException("IHWInfoProvider does not exist.");
                    }
                }
                return m_hwInfoProvider;
            }
        }

        #region Constructor

        /// <summary>
        /// FunctionAnalyzer is created first because ExprAnalyzer takes it as a constructor
        /// argument, so both analyzers share one instance and the same SemanticError.
        /// </summary>
        public ExprAnalyzerMain(SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries)
            : base(SemanticError, option, Dictionaries)
        {
            this.option = option;
            this.SemanticError = SemanticError;
            FunctionAnalyzer = new FunctionAnalyzer(SemanticError, option);
            ExprAnalyzer = new ExprAnalyzer(SemanticError, option, Dictionaries, FunctionAnalyzer);
        }

        #endregion

        #region Analyze - エントリーポイント

        /// <summary>
        /// The child is reassigned because analysis may return a different node, such as a folded
        /// literal or a resolved reference, rather than changing the old one.
        /// </summary>
        private void AnalyzeExpr1(Expr1 expr)
        {
            expr.left = expr.left.AnalyzeExpr(this);
        }

        private void AnalyzeExpr2(Expr2 expr)
        {
            // Left is analysed before right, so errors from the left side are reported first.
            expr.left = expr.left.AnalyzeExpr(this);
            expr.right = expr.right.AnalyzeExpr(this);
        }

        /// <summary>
        /// Each of these helpers analyses both children first, so ExprAnalyzer sees operands that
        /// already carry types when it checks the operator and sets the node's type.
        /// </summary>
        private void AnalyzeNumExpr2(Expr2 expr)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeNumExpr2(expr);
        }

        private void AnalyzeNumTimeExpr2(Expr2 expr)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeNumTimeExpr2(expr);
        }

        private void AnalyzeBitExpr2(Expr2 expr)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeBitExpr2(expr);
        }

        private void AnalyzeCompExpr2(Expr2 expr)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeCompExpr2(expr);
        }

        #endregion

        #region IExprProcessor Members


        /// <summary>
        /// Assignment uses the same two-child walk and then AnalyzeAssignmentExpr.
        /// DetermineFunctionParamaterType reuses that call to finalise parameters.
        /// </summary>
        public Operand Perform(AssignmentExpr expr, Operand[] arg)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeAssignmentExpr(expr);

            return expr;
        }

        /// <summary>
        /// Every comparison goes through AnalyzeCompExpr2 and returns the node itself, so
        /// comparison nodes are never replaced by their analysis.
        /// </summary>
        public Operand Perform(EqExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        public Operand Perform(NeExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        public Operand Perform(LeExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        public Operand Perform(LtExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        public Operand Perform(GeExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        public Operand Perform(GtExpr expr, Operand[] arg)
        {
            AnalyzeCompExpr2(expr);

            return expr;
        }

        /// <summary>
        /// AND, OR and XOR share the bit-operand path.
        /// </summary>
        public Operand Perform(AndExpr expr, Operand[] arg)
        {
            AnalyzeBitExpr2(expr);

            return expr;
        }

        public Operand Perform(OrExpr expr, Operand[] arg)
        {
            AnalyzeBitExpr2(expr);

            return expr;
        }

        public Operand Perform(XorExpr expr, Operand[] arg)
        {
            AnalyzeBitExpr2(expr);

            return expr;
        }

        /// <summary>
        /// NOT takes one operand, which is coerced with GuaranteeBitOperand. If ExprAnalyzer
        /// reports that the operand's type is still delayed, the node is flagged UndecidedType. The
        /// result type is copied from the operand.
        /// </summary>
        public Operand Perform(NotExpr expr, Operand[] arg)
        {
            AnalyzeExpr1(expr);
            expr.left = this.ExprAnalyzer.GuaranteeBitOperand(expr.left);

            if (this.ExprAnalyzer.DetermineOperandDelayed(expr.left))
            {
                expr.UndecidedType = true;
            }

            expr.Type = expr.left.Type;

            return expr;
        }

        /// <summary>
        /// Addition and subtraction accept numeric or time operands, while multiplication and
        /// division take the numeric-only path.
        /// </summary>
        public Operand Perform(AddExpr expr, Operand[] arg)
        {
            AnalyzeNumTimeExpr2(expr);

            return expr;
        }

        public Operand Perform(SubExpr expr, Operand[] arg)
        {
            AnalyzeNumTimeExpr2(expr);
            return expr;
        }

        public Operand Perform(MulExpr expr, Operand[] arg)
        {
            AnalyzeNumExpr2(expr);
            return expr;
        }

        public Operand Perform(DivExpr expr, Operand[] arg)
        {
            AnalyzeNumExpr2(expr);
            return expr;
        }

        /// <summary>
        /// MOD goes through the any-int check instead of the numeric check.
        /// </summary>
        public Operand Perform(ModExpr expr, Operand[] arg)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzeAnyIntExpr2(expr);
            return expr;
        }

        public Operand Perform(PowerExpr expr, Operand[] arg)
        {
            AnalyzeExpr2(expr);
            ExprAnalyzer.AnalyzePowerExpr(expr);
            return expr;
        }

        public Operand Perform(USubExpr expr, Operand[] arg)
        {
            // A minus in front of a signed literal is folded into the literal. Its Negate flag is
            // toggled, not set, so a literal already marked negative becomes positive again. The
            // literal takes the minus expression's location and replaces the USubExpr in the tree.
            if (expr.left is SignedLiteral)
            {
                expr.left.Location = expr.Location;
                SignedLiteral literal = expr.left as SignedLiteral;
                literal.Negate = !literal.Negate;
                return expr.left.AnalyzeExpr(this);
            }

            AnalyzeExpr1(expr);
            // Otherwise the operand must be a signed number or a time. The delayed-type check and
            // the type copy work as for NOT.
            expr.left = this.ExprAnalyzer.GuaranteeSigendNumberTimeOperand(expr.left);

            if (this.ExprAnalyzer.DetermineOperandDelayed(expr.left))
            {
                expr.UndecidedType = true;
            }

            expr.Type = expr.left.Type;

            return expr;
        }

        /// <summary>
        /// A callee written as a device spec becomes an identifier through ToIdentifier so that it
        /// can be looked up by name. Bit references are returned unchanged, and so is any operand
        /// that is not a device spec.
        /// </summary>
        private Operand ConvertDeviceToIdentifier(Operand func)
        {
            MELSECDeviceSpec mdSpec = func as MELSECDeviceSpec;
            if (mdSpec == null)
            {
                return func;
            }

            // ビット参照なら変数を変えてはいけない
            if (mdSpec.Device is BitReference)
            {
                return func;
            }

            return ToIdentifier(func, null);
        }
        /// <summary>
        /// The function dictionary is searched first and the label dictionary second. If the name
        /// is in neither, the error is reported as unavailable while parsing an SFC transition and
        /// as not found otherwise, and the identifier is returned unchanged.
        /// </summary>
        private Operand AnalyzeFunction(Identifier identifier)
        {
            // シンボルを名前とする関数情報を取得
            Function func = this.Dictionaries.FunctionManager.LookupFunction(identifier.Symbol);
            if (func != null)
            {
                // 見つかる 
                if (func.isMakerFun && -1 == GetInstructionId(identifier.Symbol))
                {
                    if (option.ParseSfcTransition)
                    {
                        SemanticError.ErrorUnavailableFunction(identifier);
                    }
                    else
                    {
                        SemanticError.ErrorNotFoundFunction(identifier);
                    }
                    return identifier;
                }
                // FEND still resolves normally, but only after a warning has been recorded.
                if (func == Dictionaries.FunctionManager.LookupFunction("FEND"))
                {
                    SemanticError.WarningUseFend(identifier);
                }
                // On success the identifier is replaced by a FunctionReference that carries the
                // function and its declared type at the identifier's location.
                return new FunctionReference(){Location = identifier.Location, Function = func, Type = func.Type};
            }

            // シンボルを名前とするファンクションブロックのインスタンス情報を取得
            Label label = this.Dictionaries.LabelManager.Lookup(identifier.Symbol);
            if (label == null)
            {
                if (option.ParseSfcTransition)
                {
                    SemanticError.ErrorUnavailableFunction(identifier); //未定義のファンクションブロック
                }
                else
                {
                    SemanticError.ErrorNotFoundFunction(identifier); //未定義のファンクションブロック
                }

                return identifier;
            }
            else
            {
                // A label of function block type is analysed as an ordinary identifier. Any other
                // label reports that it is not a function block.
                if (label.Type is DataTypeFunctionBlock)
                {
                    return identifier.AnalyzeExpr(this);
                }
                else
                {
                    SemanticError.ErrorNotFunctionBlock(identifier);
                }
            }

            return identifier;
        }

        /// <summary>
        /// After device conversion, a callee that is not an identifier is analysed as an ordinary
        /// expression.
        /// </summary>
        private Operand AnalyzeFunction(Operand func)
        {
            func = ConvertDeviceToIdentifier(func);
            if (func is Identifier)
            {
                return AnalyzeFunction(func as Identifier);
            }
            else
            {
                return func.AnalyzeExpr(this);
            }
        }

        /// <summary>
        /// Works in three passes: analyse both sides of every parameter, let FunctionAnalyzer
        /// assign types across the whole list, then finalise each parameter with the assignment
        /// rule.
        /// </summary>
        private void DetermineFunctionParamaterType(Function func, OperandList paramList)
        {
            // 呼出し時に指定されたパラメータを検査し、型を設定
            // 数値リテラルの型は、ほかの函数呼び出しの結果を見て設定するケースがあるので、
            // 引数（数値リテラル）とその値を持てるように引数をすべて検査する。
            for (int i = 0; i < paramList.List.Count; i++)
            {
                AnalyzeExpr2(paramList.List[i] as FunctionParam);
            }

            FunctionAnalyzer.DetermineFunctionParamaterType(func, paramList);

            // 数値型の引数を最終確定させる
            for (int i = 0; i < paramList.List.Count; i++)
            {
                ExprAnalyzer.AnalyzeAssignmentExpr(paramList.List[i] as FunctionParam);
            }
        }

        public Operand Perform(FunctionCall expr, Operand[] arg)
        {
            expr.Function = AnalyzeFunction(expr.Function);

            // If no Function can be obtained from the callee, the call's type becomes ERROR and
            // its parameters are not analysed.
            Function func = FunctionAnalyzer.GetFunction(expr.Function);
            if (func != null)
            {
                OperandList paramList = expr.Paramater;
                // The checked list replaces expr.Paramater, but the typing steps below work on the
                // list captured before that call. If the checked list is marked as an error,
                // SetOperandError flags the call and analysis stops here.
                expr.Paramater = FunctionAnalyzer.AnalyzeFunctionParamList(func, expr.Function, paramList);
                if (SemanticError.IsError(expr.Paramater))
                {
                    return SetOperandError(expr);
                }

                // When the result type depends on the arguments, the three-pass typing runs and
                // DetermineFunctionType sets Type. OriginalType keeps the declared type either
                // way.
                if (func.isDetermineType())
                {
                    DetermineFunctionParamaterType(func, paramList);

                    expr.OriginalType = func.Type;
                    expr.Type = FunctionAnalyzer.DetermineFunctionType(func, paramList);
                }
                else
                {
                    // Otherwise each parameter is analysed as a plain expression and replaced in
                    // place in the list.
                    for (int i = 0; i < paramList.List.Count; i++)
                    {
                        paramList.List[i] = paramList.List[i].AnalyzeExpr(this);
                    }

                    expr.OriginalType = func.Type;
                    expr.Type = func.Type;
                }

                // Runs for both branches once the call and its parameters have types.
                FunctionAnalyzer.GuaranteeFunctionCall(expr);
            }
            else
            {
                expr.Type = DataType.ERROR;
            }

            return expr;
        }

        public override void GuaranteeIndexList(OperandList index)
        {
            ExprAnalyzer.GuaranteeIndexList(index);
        }

        /// <summary>
        /// The name is upper-cased before lookup, so "mov" and "MOV" give the same id.
        /// AnalyzeFunction treats -1 as not a built-in instruction.
        /// </summary>
        private int GetInstructionId(string name)
        {
            name = name.ToUpperInvariant();
            return HWInfoProvider.CheckBuildinInstructionName(InstructionKind.NoType, GetLanguageType(), name);
        }
        /// <summary>
        /// Translating SFC while parsing a transition gives SFC_Tran_ST, translating SFC otherwise
        /// gives SFC_Step_ST, and anything else gives ST. The cast requires option to be an
        /// STFrontEndOption, or it throws InvalidCastException.
        /// </summary>
        private int GetLanguageType()
        {
            if (((STFrontEndOption)option).TranslateSFC)
            {
                if (option.ParseSfcTransition)
                {
                    return ProgramLanguageType.SFC_Tran_ST;
                }
                else
                {
                    return ProgramLanguageType.SFC_Step_ST;
                }
            }
            else
            {
                return ProgramLanguageType.ST;
            }

        }
        #endregion
    }

    /// <summary>
    /// Each helper tests one flag of the parameter's ParamaterType through
    /// ParamaterTypeTool.isType.
    /// </summary>
    internal static class ExtendFunctionParam
    {

        public static bool isType(this FunctionParam _this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType type)
        {
            return ParamaterTypeTool.isType(_this.ParamaterType, type);
        }
        public static bool isOption(this FunctionParam _this)
        {
            return isType(_this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType.FLAG_OPT);
        }
        public static bool isDetermineType(this FunctionParam _this)
        {
            return isType(_this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType.FLAG_DETERMINE_TYPE);
        }
        public static bool isDetermineTypeFirst(this FunctionParam _this)
        {
            return isType(_this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType.FLAG_DETERMINE_TYPE_FIRST);
        }
        public static bool isDetermineBaseType(this FunctionParam _this)
        {
            return isType(_this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType.FLAG_DETERMINE_BASE_TYPE);
        }
        public static bool isDetermineInheritType(this FunctionParam _this)
        {
            return isType(_this, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.ParamaterType.FLAG_DETERMINE_INHERIT_TYPE);
        }

    }
}
