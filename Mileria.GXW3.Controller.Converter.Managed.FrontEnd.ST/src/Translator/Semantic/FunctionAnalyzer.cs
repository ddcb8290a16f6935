/*
 * Performs semantic analysis of function and function block calls. GetFunction resolves the called
 * definition from the call operand. AnalyzeFunctionParamList rewrites the argument list into
 * FunctionParamIN, FunctionParamOUT and FunctionParamIO entries bound to the callee's parameters,
 * checks counts, duplicates and optional-parameter order, and adds EN/ENO and return-value
 * entries. DetermineFunctionType and the DetermineFunctionParamaterType overloads resolve generic
 * parameter and return types from the actual arguments, and GuaranteeFunctionCall checks the
 * finished call against its call form and the compile options. LookupParam is shared per-call
 * state: it is reset at the start of AnalyzeFunctionParamList, filled while arguments are bound,
 * and read by the optional-order check, so argument lists must be analyzed one at a time.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using M = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    /// <summary>
    ///<br>ファンクション解析クラス</br>
    ///</summary>
    internal class FunctionAnalyzer : TypeAnalyzerST
    {
        /// <summary>
        /// Read throughout the analysis: implicit-cast switches, generic return-type inheritance,
        /// the code convert service flag and the extension availability flags.
        /// </summary>
        protected CompileOption option;

        /// <summary>
        /// Created lazily on the first check that needs it in GuaranteeFunctionCall, then reused
        /// for later calls on the same analyzer.
        /// </summary>
        ProcessFbChecker processFbChecker = null;
        /// <summary>
        /// Created lazily the same way as processFbChecker, and only when user tag function blocks
        /// are disabled.
        /// </summary>
        UserTagFbChecker userTagFbChecker = null;

        /// <summary>
        /// Callee parameters already bound by name in the current argument list. It is used for
        /// duplicate detection and for the optional-parameter order check. It stays null until
        /// ResetLookupParamLabel runs, so LookupParamLabel must only be reached through
        /// AnalyzeFunctionParamList.
        /// </summary>
        List<M.Dictionary.Model.Paramater> LookupParam;

        /// <summary>
        ///<br>コンストラクタ</br>
        ///</summary>
        /// <param name="SemanticError"></param> セマンティクスエラー
        /// <param name="option"></param> コンパイルオプション
        public FunctionAnalyzer(SemanticError SemanticError, CompileOption option)
            : base(SemanticError)
        {
            this.option = option;
            processFbChecker = null;
        }

        /// <summary>
        /// A function block instance yields the definition through its data type, and a direct
        /// function reference yields it as is. Any other operand returns null.
        /// </summary>
        public Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function GetFunction(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand label)
        {
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function = null;

            if (label.Type is Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataTypeFunctionBlock)
            {
                function = (label.Type as Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataTypeFunctionBlock).Function;
            }
            else if (label is M.Model.FunctionReference)
            {
                function = (label as M.Model.FunctionReference).Function;
            }
            else
            {
                // If the label's type is already an error type, an error was reported earlier, so
                // no second "not a function block" error is added for the same operand.
                if (!SemanticError.IsErrorType(label.Type))
                {
                    SemanticError.ErrorNotFunctionBlock(label);
                }
            }

            return function;
        }

        /// <summary>
        /// Starts an empty record for each argument list, so a parameter named in one call is not
        /// counted as a duplicate in the next.
        /// </summary>
        private void ResetLookupParamLabel()
        {
            LookupParam = new List<Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Paramater>();
        }

        /// <summary>
        ///<br>ラベルをルックアップする。</br>
        ///<br>ファンクションのパラメータからラベルを解析する。</br>
        ///</summary>
        private M.Dictionary.Model.Paramater LookupParamLabel(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function func, M.Model.Identifier param)
        {
            // Resolves the written name against the callee's own parameter table, not against
            // ordinary variables.
            var label = func.Paramater.Lookup(param.Symbol);
            if (label == null)
            {
                SemanticError.ErrorNotFoundParamater(param);
                // The placeholder with ERROR type lets the caller still build a reference and
                // continue analysis. It is not recorded in LookupParam.
                label = new M.Dictionary.Model.Paramater{ Type = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.ERROR };
            }
            else if (LookupParam.Exists(p => p == label))
            {
                // A parameter named twice is reported, but the same label is still returned so the
                // entry keeps a usable reference. It is not added a second time.
                SemanticError.ErrorDuplicateParamater(param);
            }
            else
            {
                // Only first bindings are recorded. GuaranteeOptionParamater later reads this list
                // to see which In parameters were supplied.
                LookupParam.Add(label);
            }

            return label;
        }

        /// <summary>
        /// Wraps a dictionary label in a MemberReference at the given location, then nests it under
        /// the instance, so the result reads as label.member with the member's type.
        /// </summary>
        private M.Model.Operand MakeParameterReference(M.Model.Operand label, M.Dictionary.Model.Label member, M.Checker.Location location)
        {
            var member2 = new M.Model.MemberReference
            {
                Location    = location,
                Member      = member,
                Type        = member.Type,
            };

            return MakeParameterReference(label, member2);
        }

        /// <summary>
        /// The resulting MemberedReference takes its type and location from the member side, so
        /// type checks see the parameter's type rather than the instance's type.
        /// </summary>
        private M.Model.Operand MakeParameterReference(M.Model.Operand label, M.Model.Operand param)
        {
            var member = new M.Model.MemberedReference
            {
                Location    = param.Location,
                Struct      = label,
                Member      = param,
                Type        = param.Type
            };

            return member;
        }

        /// <summary>
        ///<br>ファンクションブロックのパラメータから単純式/メンバ参照を解析する。</br>
        ///<br>単純要素 X はファンクションブロックの構造体ラベルであるとみなす。</br>
        ///</summary>
        private M.Model.Operand MakeParameterReference(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function func, M.Model.Operand label, M.Model.Operand param, ref Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Paramater funcParam)
        {
            // A negated parameter is handled by rewriting its inner operand in place. The NotExpr
            // itself is kept and returned at the end, and funcParam is set by the recursive call.
            if ( param is NotExpr )
            {
              NotExpr notExpr = param as NotExpr;
              notExpr.left = MakeParameterReference( func, label, notExpr.left, ref funcParam ); 
            }
            else
            {
            if (param is M.Model.Identifier)
            {
                // Only a plain identifier goes through name lookup, so duplicate detection and the
                // LookupParam record apply to named arguments. For example, "EN := x" binds EN and
                // returns label.EN.
                funcParam = LookupParamLabel(func, param as M.Model.Identifier);
                return MakeParameterReference(label, funcParam, param.Location);
            }
            else if (param is M.Model.MemberReference)
            {
                // An already-resolved reference, such as one built by MakeFunctionParam, is only
                // nested under the instance. funcParam is null if its member is not a parameter,
                // and nothing is recorded in LookupParam.
                funcParam = (param as M.Model.MemberReference).Member as M.Dictionary.Model.Paramater;
                return MakeParameterReference(label, param);
            }
            else
            {
                // param reference 以外は処理しない。
                return param;
            }
            }

            // Reached only through the NotExpr branch, because the other branches return directly.
            return param;
        }

        /// <summary>
        /// Unwraps the label.member shape back to the dictionary label. Any other shape, such as a
        /// literal or a bare identifier, gives null.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label GetParam(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Operand operand)
        {
            var member = operand as M.Model.MemberedReference;
            if (member == null)
            {
                return null;
            }

            var memberRef = member.Member as M.Model.MemberReference;
            if (memberRef == null)
            {
                return null;
            }

            return memberRef.Member;
        }

        /// <summary>
        /// EN/ENO functions are read here with EN at parameter index 0 and ENO at index 1. The
        /// result compares the label behind the operand with that definition entry by identity.
        /// Functions without EN/ENO always give false.
        /// </summary>
        private bool isParamEnEno(M.Dictionary.Model.Function func, int i, M.Model.Operand operand)
        {
            if (!func.IsEnEno)
            {
                return false;
            }

            var member = GetParam(operand);
            return func.Paramater[i] == member;
        }

        private bool isParamEN(M.Dictionary.Model.Function func, M.Model.Operand operand)
        {
            // EN is looked up at parameter index 0.
            return isParamEnEno(func, 0, operand);
        }

        private bool isParamENO(M.Dictionary.Model.Function func, M.Model.Operand operand)
        {
            // ENO is looked up at parameter index 1.
            return isParamEnEno(func, 1, operand);
        }

        /// <summary>
        /// For "name := expr" entries the parameter sits on the left, and for output entries it
        /// sits on the right. The entry returned may be a new node, so callers must store the
        /// result back into the list.
        /// </summary>
        private M.Model.Operand AnalyzeFunctionParam(M.Dictionary.Model.Function func, M.Model.Operand label, M.Model.Operand param)
        {
            if (param is FunctionParamIN)
            {
                M.Dictionary.Model.Paramater funcParam = null;
                var inParam = param as FunctionParamIN;
                inParam.left = MakeParameterReference(func, label, inParam.left, ref funcParam);
                // #366 left と right が Reference と NestedReference で SystemGen の flag 異なる問題への対策
                inParam.left.OriginalType = inParam.left.Type;
                inParam.right.OriginalType = inParam.right.Type;
                // funcParam stays null when the left side was neither an identifier nor a member
                // reference. Such entries keep only the rewritten reference.
                if (funcParam != null)
                {
                    // in/out param paramater order への変更
                    if (funcParam.Class == M.Dictionary.Model.LabelClass.Out)
                    {
                        // An Out parameter written with the input operator is accepted with a
                        // warning and turned into an output entry. Sides are swapped so the
                        // parameter moves to the right, where output handling expects it.
                        SemanticError.WarningOutputParamaterOperator(param);
                        return new FunctionParamOUT
                        {
                            Location  = param.Location,
                            left      = inParam.right,
                            right     = inParam.left,
                            ParamaterType = funcParam.ParamaterType,
                            SkipDataTypeCheck = funcParam.SkipDataTypeCheck,//#369対応
                            IsDataTypeCheckOption = funcParam.IsDataTypeCheckOption,
                            IsInheritedParameter = funcParam.isInheritType
                        };
                    }
                    else if (funcParam.Class == M.Dictionary.Model.LabelClass.InOut)
                    {
                        // An InOut parameter becomes an IO entry with the same sides. IO entries
                        // always disable implicit casts later.
                        return new FunctionParamIO
                        {
                            Location  = param.Location,
                            left      = inParam.left,
                            right     = inParam.right,
                            ParamaterType = funcParam.ParamaterType,
                            SkipDataTypeCheck = funcParam.SkipDataTypeCheck,//#369対応
                            IsDataTypeCheckOption = funcParam.IsDataTypeCheckOption,
                            IsInheritedParameter = funcParam.isInheritType
                        };
                    }
                    else
                    {
                        // An ordinary In parameter keeps its node, and only the type-check
                        // attributes from the definition are copied onto it.
                        inParam.ParamaterType = funcParam.ParamaterType;
                        inParam.SkipDataTypeCheck = funcParam.SkipDataTypeCheck;//#369対応
                        inParam.IsDataTypeCheckOption = funcParam.IsDataTypeCheckOption;
                        inParam.IsInheritedParameter = funcParam.isInheritType;
                    }
                }
            }
            else if (param is FunctionParamOUT)
            {
                M.Dictionary.Model.Paramater funcParam = null;
                var outParam = param as FunctionParamOUT;
                // In an output entry the target variable is on the left and the callee parameter
                // is on the right, so only the right side is bound.
                outParam.right = MakeParameterReference(func, label, outParam.right, ref funcParam);
                outParam.right.OriginalType = outParam.right.Type;
                if (funcParam != null)
                {
                    if (funcParam.Class != M.Dictionary.Model.LabelClass.Out)
                    {
                        // The output operator used on a non-Out parameter is an error. The entry
                        // is still kept in the list.
                        SemanticError.ErrorOutputParamater(outParam.right);
                    }
                    else
                    {
                        outParam.ParamaterType = funcParam.ParamaterType;
                        outParam.SkipDataTypeCheck = funcParam.SkipDataTypeCheck;//#369対応
                        outParam.IsDataTypeCheckOption = funcParam.IsDataTypeCheckOption;
                        outParam.IsInheritedParameter = funcParam.isInheritType;
                    }
                }
            }

            return param;
        }

        /// <summary>
        ///<br>パラメータ式を定義して返します。</br>
        ///<br>位置はexprの位置情報が使用されます。</br>
        ///<br>コンパイラ内部で生成するため、パラメータ式に生成済みフラグをたてる。</br>
        ///</summary>
        private  M.Model.Operand MakeFunctionParam( M.Dictionary.Model.Paramater param,  M.Model.Operand expr)
        {
            // The reference is built without an instance. AnalyzeFunctionParam later meets it in
            // its MemberReference branch and nests it under the call's label.
            var paramRef = new M.Model.MemberReference
            {
                Location    = expr.Location,
                Member      = param,
                Type        = param.Type
            };

            // Out parameters get the value on the left and the parameter on the right, matching
            // the output shape. All other classes, including InOut, become input entries here, and
            // AnalyzeFunctionParam later converts InOut ones to IO.
            if (param.Class == M.Dictionary.Model.LabelClass.Out)
            {
                expr = new FunctionParamOUT
                {
                    Location    = expr.Location,
                    left        = expr,
                    right       = paramRef
                };
            }
            else
            {
                expr = new FunctionParamIN
                {
                    Location    = expr.Location,
                    left        = paramRef,
                    right       = expr
                };
            }

            return expr;
        }

        /// <summary>
        /// Input and output entries follow their own compile options. IO entries never allow an
        /// implicit cast, and any other operand kind is left untouched.
        /// </summary>
        private void SetParamaterImplicitCast( M.Model.Operand param)
        {
            if (param is FunctionParamIN)
            {
                (param as FunctionParamIN).DisableImplicitCast = !option.EnableParamaterInImplicitCast;
            }
            else if (param is FunctionParamOUT)
            {
                (param as FunctionParamOUT).DisableImplicitCast = !option.EnableParamaterOutImplicitCast;
            }
            else if (param is FunctionParamIO)
            {
                (param as FunctionParamIO).DisableImplicitCast = true;
            }
        }

        /// <summary>
        /// Walks the callee's In parameters in definition order. Every required one must have been
        /// named, and once any In parameter is skipped, buildable stays false, so naming a later
        /// optional one fails. Example: with A required and B, C optional, naming A and C fails at
        /// C, while naming A and B passes. Functions without optional parameters always pass.
        /// </summary>
        private bool GuaranteeOptionParamater( Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function func)
        {
            if ( !func.Paramater.isOption )
            {
                return true;
            }

            bool buildable = true;
            foreach ( Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Paramater param in func.Paramater )
            {
                if ( param.Class == Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.LabelClass.In )
                {
                    bool onoption = LookupParam.Exists(p => p == param);
                    if ( param.isOption )
                    {
                        if ( onoption && !buildable )
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if ( !onoption )
                        {
                            return false;
                        }
                    }
                    // Records whether this In parameter was supplied. A required one that is
                    // missing has already returned false above.
                    buildable = onoption;
                }
            }

            return true;
        }

        /// <summary>
        ///<br>ファンクションのパラメータリストを解析する。</br>
        ///<br>インプリメント参照、ジェネレート参照、パラメータ解析順序情報が付与される。</br>
        ///<br>結果を paramList に格納して返す。</br>
        ///</summary>
        public M.Model.OperandList AnalyzeFunctionParamList( Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function func,  M.Model.Operand label,  M.Model.OperandList paramList)
        {
            // Set when the first argument already has the formal "name := value" form. The list is
            // then bound by names, and optional order is checked afterwards.
            bool inOrder = false;
            ResetLookupParamLabel();
            // The positional branch runs for a non-empty positional list, or for an empty call to
            // a plain function. An empty call on a function block skips it.
            if (paramList.List.Count > 0 && paramList.List[0] is FunctionParam)
            {
                inOrder = true;  // input order
            }
            else if (paramList.List.Count > 0 || !(func is M.Dictionary.Model.FunctionBlock))
            {
                // The argument count must lie between RequiredCount and the total parameter count.
                // For example, with 5 parameters of which 2 are required, 1 or 6 arguments are
                // rejected with an error.
                if (paramList.List.Count > func.Paramater.Count || paramList.List.Count < func.Paramater.RequiredCount)
                {
                    return SemanticError.ErrorParamaterCount(paramList) as M.Model.OperandList;
                }

                // paramList の末尾 M の要素を orderByDef の末尾要素で指定された
                // 順番にソートする
                var requiredCount = func.Paramater.RequiredTailCount;

                //パラメータ定義数
                var p = func.Paramater.Count;
                //入力パラメータ数
                var m = paramList.List.Count;
                // Leading arguments bind to leading parameters in order, and the last
                // RequiredTailCount arguments bind to the last parameters. Example: p = 5, tail =
                // 1, m = 3 binds arguments 0 and 1 to parameters 0 and 1, and argument 2 to
                // parameter 4, so parameters 2 and 3 are skipped.
                for (int i = 0; i < m - requiredCount; i++)
                {
                    paramList.List[i] = MakeFunctionParam(func.Paramater[i], paramList.List[i]);
                }

                for (int j = 1; j <= requiredCount; j++)
                {
                    paramList.List[m - j] = MakeFunctionParam(func.Paramater[p - j], paramList.List[m - j]);
                }
            }

            // 入出力の型チェック
            for (int i = 0; i < paramList.List.Count; i++)
            {
                // The result is stored back because an entry may be replaced by an output or IO
                // node. The cast flag is set after replacement so the new node receives it.
                paramList.List[i] = AnalyzeFunctionParam(func, label, paramList.List[i]);
                SetParamaterImplicitCast(paramList.List[i]);
            }

            // paramater order check
            if ( inOrder && !GuaranteeOptionParamater(func) )
            {
                // Optional-order checking applies only to named lists. Positional lists were
                // already validated by the count and tail binding.
                return SemanticError.ErrorInputParamater(paramList) as M.Model.OperandList;
            }

            // EN/ENO 機能
            var isvoid = false;
            // The user's EN and ENO entries are pulled out, system-generated entries are built,
            // and everything is reinserted at the front. The final order is EN, user ENO,
            // generated ENO, optional generated output, then the remaining arguments.
            if (func.IsEnEno)
            {
                bool noReturnParam = false;
                var enoloc = paramList.Location;
                FunctionParamIN inParamEn = null;
                FunctionParamOUT outOfParamEno = null;
                // noReturnParam becomes true when the call has any user output other than ENO, or
                // any in/out entry.
                foreach ( M.Model.Operand param in paramList.List )
                {
                    var inParam = param as FunctionParamIN;
                    if ( inParam != null && isParamEN(func, inParam.left) )
                    {
                        inParamEn = inParam;
                    }

                    var outParam = param as FunctionParamOUT;
                    if ( outParam != null )
                    {
                        if ( isParamENO(func, outParam.right) )
                        {
                            outOfParamEno = outParam;
                        }
                        else
                        {
                            noReturnParam = true;
                        }
                    }

                    if ( param is FunctionParamIO )
                    {
                        noReturnParam = true;
                    }
                }

                // A supplied EN is marked for loading, and its location becomes the location of
                // all generated entries.
                if ( inParamEn != null )
                {
                    paramList.List.Remove( inParamEn );
                    inParamEn.load = true;
                    enoloc = inParamEn.Location;
                }
                else if (!(func is M.Dictionary.Model.FunctionBlock))
                {
                    // A plain function with EN/ENO must name EN, while a function block may omit
                    // it. After this error the list is returned without EN/ENO or return entries.
                    SemanticError.ErrorNoEnParamater(paramList);
                    return paramList;
                }

                if ( outOfParamEno != null )
                {
                    paramList.List.Remove( outOfParamEno );
                    outOfParamEno.load = true;
                }

                // passing on EN parameter to ENO parameter
                FunctionParamIN ENO = new FunctionParamIN
                {
                    Location            = enoloc,
                    load                = true,
                    SystemGen           = true,
                    DisableImplicitCast = true
                };

                // When parameter 1 is not named ENO and a return label exists, the generated entry
                // targets the return label instead. isvoid then makes the return entry below load
                // and sit at index 1.
                if (func.paramater[1].Name != "ENO" && null != func.ReturnLabel)
                {
                    ENO.left = MakeParameterReference(label, func.ReturnLabel, enoloc);
                    isvoid = true;
                }
                else
                {
                    ENO.left = MakeParameterReference( label, func.Paramater[1], enoloc );
                }

                //ENOパラメータの引数にENパラメータを登録
                if ( inParamEn != null )
                {
                    // With EN supplied, the value side is a BOOL placeholder. Without EN, which
                    // happens only for function blocks here, the instance's parameter 0 is read
                    // directly.
                    ENO.right = new M.Model.Nop { Type = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.BOOL };
                }
                else
                {
                    ENO.right = MakeParameterReference( label, func.Paramater[0], enoloc );
                }

                // The extra system output copies the instance's parameter 0 to a BOOL placeholder.
                // It is added when the code convert service is off, when user outputs or in/outs
                // exist, or when a return label exists that is not carrying ENO.
                if (option.applyCodeConvertService == false || noReturnParam == true || (func.ReturnLabel != null && isvoid == false) )
                {
                    FunctionParamOUT outParam = new FunctionParamOUT
                    {
                        Location        = enoloc,
                        load            = true,
                        SystemGen       = true,
                        DisableImplicitCast = true
                    };

                    outParam.left = new M.Model.Nop { Type = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType.BOOL };
                    outParam.right = MakeParameterReference(label, func.Paramater[0], enoloc);

                    paramList.List.Insert(0, outParam);
                }

                // Insertions at index 0 reverse their order, so the entries inserted last end up
                // first in the list.
                paramList.List.Insert( 0, ENO );

                if ( outOfParamEno != null )
                {
                    paramList.List.Insert( 0, outOfParamEno );
                }

                if ( inParamEn != null )
                {
                    paramList.List.Insert( 0, inParamEn );
                }
            }

            // return parameter of typed function call.
            if (func.ReturnLabel != null)
            {
                    // A typed function gets an entry that reads the instance's return label into a
                    // placeholder of the function's type.
                    FunctionParamReturn RETVAL = new FunctionParamReturn
                {
                    Location = label.Location,
                    ParamaterType = func.ReturnLabel.ParamaterType,
                    Type = func.Type
                };

                RETVAL.left = new M.Model.Nop { Type = func.Type };
                RETVAL.right = MakeParameterReference( label, func.ReturnLabel, label.Location );

                // When the return label carries ENO, the entry is loaded and placed at index 1,
                // next to the EN/ENO group. Otherwise it is appended last.
                if (isvoid)
                {
                    RETVAL.load = true;
                    paramList.List.Insert(1, RETVAL);
                }
                else
                {
                    paramList.List.Add( RETVAL );
                }
            }

            return paramList;
        }

        /// <summary>
        /// Returns the type of the first argument whose base type is determined and whose bound
        /// parameter is declared with anytype. It returns ERROR when no argument matches.
        /// </summary>
        private M.Dictionary.Model.DataType LookupParamaterType(M.Model.OperandList paramList,  M.Dictionary.Model.DataType anytype)
        {
            foreach (var param in paramList.List)
            {
                var exprParam = param as FunctionParam;
                if (exprParam.isDetermineBaseType() && GetFunctionParamaterMember(exprParam).Type == anytype)
                {
                    return param.Type;
                }
            }

            return  M.Dictionary.Model.DataType.ERROR;
        }

        /// <summary>
        /// The declared type is used unless the return label inherits its type and the option
        /// allows it. In that case the call takes the type of the first matching argument.
        /// </summary>
        public  M.Dictionary.Model.DataType DetermineFunctionType( M.Dictionary.Model.Function function,  M.Model.OperandList paramList)
        {
            if ( function.ReturnLabel == null
              || !function.ReturnLabel.isInheritType
              || !option.EnableInheritAnyTypeFunction )
            {
                return function.Type;
            }

            return LookupParamaterType( paramList,  function.Type );
        }

        public bool isDetermineTypeParamater(M.Model.Operand param)
        {
            var funcParam = param as FunctionParam;
            return funcParam != null && funcParam.isDetermineType();
        }

        /// <summary>
        /// Follows the parameter side of each entry kind to its label.member reference: left for
        /// input entries, right for output and return entries, and through negation. IO entries and
        /// any other operand kinds give null.
        /// </summary>
        public  M.Model.MemberedReference GetFunctionParamaterMemberedReference( M.Model.Operand param)
        {
            if (param is FunctionParamIN)
            {
                return GetFunctionParamaterMemberedReference((param as FunctionParamIN).left);
            }
            else if (param is FunctionParamOUT)
            {
                return GetFunctionParamaterMemberedReference((param as FunctionParamOUT).right);
            }
            else if (param is FunctionParamReturn)
            {
                return GetFunctionParamaterMemberedReference((param as FunctionParamReturn).right);
            }
            else if (param is NotExpr)
            {
                return GetFunctionParamaterMemberedReference((param as NotExpr).left);
            }
            else if (param is M.Model.MemberedReference)
            {
                return param as M.Model.MemberedReference;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reaches the inner member reference of the label.member shape and returns its label.
        /// </summary>
        public  M.Dictionary.Model.Label GetFunctionParamaterMember( M.Model.Operand param)
        {
            return (GetFunctionParamaterMemberedReference(param).Member as M.Model.MemberReference).Member;
        }

        /// <summary>
        /// Only a member still carrying the generic type is changed. Both the outer reference and
        /// the inner member reference receive the resolved type.
        /// </summary>
        public void DetermineFunctionParamaterType( M.Model.Operand param,  M.Dictionary.Model.DataType anytype,  M.Dictionary.Model.DataType type)
        {
            var memberedRef = GetFunctionParamaterMemberedReference(param);
            if (memberedRef.Member.Type == anytype)
            {
                memberedRef.Type = type;
                memberedRef.Member.Type = type;
            }
        }

        /// <summary>
        /// Applies the resolved type to every entry whose own flag marks it as needing type
        /// determination.
        /// </summary>
        public void DetermineFunctionParamaterType( M.Model.OperandList paramList,  M.Dictionary.Model.DataType anytype,  M.Dictionary.Model.DataType type)
        {
            foreach (var param in paramList.List)
            {
                var exprParam = param as FunctionParam;
                if (exprParam.isDetermineType())
                {
                    DetermineFunctionParamaterType(param, anytype, type);
                }
            }
        }

        /// <summary>
        /// Runs the base class type determination as a trial, reads the resulting left type, then
        /// restores both sides. The entry is unchanged afterwards.
        /// </summary>
        private  M.Dictionary.Model.DataType GetFunctionParamaterExprType( FunctionParam param)
        {
            var type = param.left.Type;
            var type2 = param.right.Type;
            DetermineOperandsType(param);
            var exprType = param.left.Type;
            param.left.Type = type;
            param.right.Type = type2;
            return exprType;
        }

        /// <summary>
        /// A non-negated signed literal or a hex literal typed INT, DINT or LINT maps to UINT,
        /// UDINT or ULINT respectively. Anything else gives null.
        /// </summary>
        private  M.Dictionary.Model.DataType GetUnsignedType( M.Model.Operand right,  M.Dictionary.Model.DataType type)
        {
            var literal = right as M.Model.SignedLiteral;
            if ((literal != null && !literal.Negate) || right is M.Model.HexLiteral)
            {
                if (type == M.Dictionary.Model.DataType.INT)
                {
                    return M.Dictionary.Model.DataType.UINT;
                }
                else if (type == M.Dictionary.Model.DataType.DINT)
                {
                    return M.Dictionary.Model.DataType.UDINT;
                }
                else if (type == M.Dictionary.Model.DataType.LINT)
                {
                    return M.Dictionary.Model.DataType.ULINT;
                }
            }

            return null;
        }

        private  M.Dictionary.Model.DataType GetDetermineFunctionParamaterType( M.Model.OperandList paramList,  FunctionParam param)
        {
            // The left side's type before the trial identifies which generic parameter group this
            // entry belongs to.
            var first = param.left.Type;
            var type = GetFunctionParamaterExprType( param );
            if (option.EnableParameterAnyImplicitCast)
            {
                // paramType tracks an unsigned alternative when this entry's value is an integer
                // literal, for cases where widening the signed type fails.
                var paramType = param.right as M.Model.IntNumberLiteral != null ? GetUnsignedType(param.right, type) : null;
                foreach ( var ope in paramList.List )
                {
                    var exprParam = ope as FunctionParam;
                    if ( exprParam != param && exprParam != null && exprParam.isDetermineBaseType() )
                    {
                        var firstTypeThis = exprParam.left.Type;
                        // Entries whose parameters share the same original type must share the
                        // resolved type, so their trial types are combined with GetHighType.
                        if ( first == firstTypeThis )
                        {
                            var typeThis = GetFunctionParamaterExprType( exprParam );
                            var typeNext = GetHighType ( type, typeThis );
                            if ( !SemanticError.IsErrorType(typeNext ))
                            {
                                type = typeNext;
                                if (paramType != null && exprParam.right as M.Model.IntNumberLiteral != null)
                                {
                                    // While both values are literals, their unsigned alternatives
                                    // are widened alongside the signed type.
                                    typeThis = GetUnsignedType(exprParam.right, typeThis);
                                    if (typeThis != null)
                                    {
                                        typeNext = GetHighType(paramType, typeThis);
                                        if (!SemanticError.IsErrorType(typeNext))
                                        {
                                            paramType = typeNext;
                                        }
                                    }
                                }
                            }
                            else if (paramType != null)
                            {
                                // If the signed combination is rejected, the unsigned alternative
                                // is tried. On success it replaces the type and tracking stops.
                                // For example, an INT literal with alternative UINT is tried
                                // against a UINT argument.
                                typeNext = GetHighType(paramType, typeThis);
                                if (!SemanticError.IsErrorType(typeNext))
                                {
                                    type = typeNext;
                                    paramType = null;
                                }
                            }
                        }
                    }
                }
            }

            return type;
        }

        public void DetermineFunctionParamaterType( Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Function function,  M.Model.OperandList paramList)
        {
            foreach ( var ope in paramList.List )
            {
                var param = ope as FunctionParam;
                // Each entry flagged as first of its group computes the combined type and applies
                // it to all entries of that group. After that, those entries no longer carry the
                // generic type, so later members of the group match nothing.
                if ( param.isDetermineTypeFirst() )
                {
                    var anytype = GetDetermineFunctionParamaterType( paramList, param );
                    DetermineFunctionParamaterType( paramList, param.left.Type, anytype );
                }
            }
        }

        public void GuaranteeFunctionCall( FunctionCall expr )
        {
            // Untyped call form: a call with a result value is checked for dropped results and
            // extension use, while a call without a result is checked against the function block
            // availability options.
            if( expr is NonTypeFunctionCall )
            {
                if ( expr.Type != M.Dictionary.Model.DataType.NONE )  //expr->type != none
                {
                    // Only user-written outputs count here. The generated EN/ENO outputs are
                    // SystemGen and are ignored.
                    var paramListResult = expr.Paramater.List.Exists(p =>
                                                   p is FunctionParamOUT && !(p as FunctionParamOUT).SystemGen);
                    if (!paramListResult)
                    {

                        var func = GetFunction(expr.Function);
                        // The warning is skipped when the function is unresolved or is a library
                        // function accepted by IsBuiltinFunction.
                        if (func != null && !IsBuiltinFunction(func))
                        {
                            SemanticError.WarningTypedFunctionCall(expr);
                        }
                    }

                    //拡張パラメータならretvalの参照を削除してstatementListから抜ける
                    if( expr.Function is M.Model.FunctionReference
                      && (expr.Function as M.Model.FunctionReference).Function.IsEn)
                    {
                        
                        // For a callee with IsEn set, the return entry is removed and the call
                        // becomes valueless, so DetermineOperand is not run for it.
                        expr.Paramater.List.RemoveAll(p => p is FunctionParamReturn);
                        expr.Type = M.Dictionary.Model.DataType.NONE;
                        return;
                    }

                    DetermineOperand( expr );
                    return;
                }
                else //resulttypefield->type == none
                {
                    if (!option.ProcessExtensionForTagFb)
                    {   
                        // Each category check runs independently, so one call can report the
                        // unavailable-function error more than once.
                        processFbChecker = processFbChecker ?? new ProcessFbChecker(option.RootName);
                        string fbType = getFunctionBlockType(expr);
                        if (processFbChecker.IsTagFB(fbType) && !string.IsNullOrEmpty(fbType) )
                        {
                            SemanticError.ErrorUnavailableFunction(expr);
                        }
                    }
                    if (!option.ProcessExtensionForGeneralProcessFb)
                    {   
                        processFbChecker = processFbChecker ?? new ProcessFbChecker(option.RootName);
                        string fbType = getFunctionBlockType(expr);
                        if (processFbChecker.IsGeneralProcessFB(fbType) && !string.IsNullOrEmpty(fbType) )
                        {
                            SemanticError.ErrorUnavailableFunction(expr);
                        }
                    }
                    if (!option.ProcessExtensionForTagAccessFb)
                    {   
                        processFbChecker = processFbChecker ?? new ProcessFbChecker(option.RootName);
                        string fbType = getFunctionBlockType(expr);
                        if (processFbChecker.IsTagAccessFb(fbType) && !string.IsNullOrEmpty(fbType) )
                        {
                            SemanticError.ErrorUnavailableFunction(expr);
                        }
                    }
                    if (!option.UserTagFbAvailable)
                    {
                        // The user tag check is the only one that ends the method immediately
                        // after reporting.
                        userTagFbChecker = userTagFbChecker ?? new UserTagFbChecker(option.RootName);
                        string fbType = getFunctionBlockType(expr);
                        if (userTagFbChecker.IsUserTagFB(fbType) && !string.IsNullOrEmpty(fbType))
                        {
                            SemanticError.ErrorUnavailableFunction(expr);
                            return;
                        }
                    }
                }
            }
            else
            {
                // Typed call form: a callee that produces no value cannot be used where a value is
                // expected.
                if ( expr.Type == M.Dictionary.Model.DataType.NONE )
                {
                    SemanticError.ErrorVoidFunctionCall( expr );
                }
            }
        }

        /// <summary>
        /// Functions flagged IsMlibFun are always accepted. IsSlibFun functions are accepted only
        /// when their name ends with the suffix below.
        /// </summary>
        private bool IsBuiltinFunction(M.Dictionary.Model.Function function)
        {
            //M:機能
            if (function.IsMlibFun == true)
            {
                return true;
            }

            //S:拡張機能
            //命令 ドメイン名が**_M2で終わっているものは使用可能
            string MLibaryEndSubString = "_M2";
            if (function.IsSlibFun == true && function.Name.EndsWith(MLibaryEndSubString) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives the function block's definition name only when the call goes through a label whose
        /// type is a function block type. Otherwise it gives an empty string, which the
        /// availability checks treat as no match.
        /// </summary>
        private String getFunctionBlockType(FunctionCall expr)
        {

            if( !(expr.Function is Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.LabelReference)) {
                return "";
            }
            if( !(((Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.LabelReference)expr.Function).Label.Type is Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataTypeFunctionBlock) ) {
                return "";
            }
            Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataTypeFunctionBlock functionBlockType = (Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataTypeFunctionBlock)(((Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.LabelReference)expr.Function).Label.Type);
            return functionBlockType.Function.Name;
        }
    }
}
