/*
 * Performs semantic analysis on a parsed ST statement tree, acting as the visitor that each
 * statement calls back into through AnalyzeStatement. Each statement is rewritten in place, and
 * its Perform overload returns the node that takes its slot. Expressions are passed back into the
 * same object through Analyze and handled by the inherited expression analyzer. CASE and FOR are
 * lowered into explicit comparisons, conditions and increments over temporaries that come from the
 * shared TempManager. A loop-nesting counter decides whether EXIT and CONTINUE are placed
 * correctly, and with SFC transition parsing enabled, assignments and TRAN calls are reshaped into
 * transition assignments.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    /// <summary>
    /// One instance serves both as statement processor and operand processor, so the same object is
    /// handed to statement nodes and expression nodes; callers must store the returned node,
    /// because it may replace the one passed in.
    /// </summary>
    internal class StatementAnalyzer : ExprAnalyzerMain, IStatementProcessor, IOperandProcessor
    {
        #region メンバ変数

        /// <summary>
        /// The same error reporter the base class receives, kept here for the loop-placement, SFC
        /// assignment and CASE selector errors raised in this class.
        /// </summary>
        private SemanticError SemanticError;

        /// <summary>
        /// Number of FOR, WHILE or REPEAT bodies currently being analyzed; zero means the current
        /// statement is outside any loop. Only AnalyzeLoopBlock changes it.
        /// </summary>
        private int LoopNestCount;

        #endregion

        #region パブリックメソッド

        public StatementAnalyzer(SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries)
            : base(SemanticError, option, Dictionaries)
        {
            this.SemanticError = SemanticError;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// The result can differ from the input (for example an error operand), so every caller
        /// assigns it back.
        /// </summary>
        private Operand AnalyzeExpr(Operand expr)
        {
            return expr.Analyze(this);
        }

        /// <summary>
        /// Turns a CASE label into a boolean test on temp, recursing into lists and folding them
        /// left with OR; labels 1, 3..5 become (temp = 1) OR ((3 &lt;= temp) AND (temp &lt;= 5)).
        /// </summary>
        private Operand MakeCaseLabelExpr(Operand label, Operand temp)
        {
            if (label is OperandList)
            {
                Operand outLabel = null;

                foreach (Operand innerLabel in ((OperandList)label).List)
                {
                    Operand tmpLabel = MakeCaseLabelExpr(innerLabel, temp);
                    // The first label is taken as is, so no OR with an empty side is built.
                    if (outLabel == null)
                    {
                        outLabel = tmpLabel;
                    }
                    else
                    {
                        outLabel = new OrExpr()
                            {
                                left = outLabel,
                                right = tmpLabel,
                                Location = Location.Add(outLabel.Location, tmpLabel.Location)
                            };
                    }
                }

                return outLabel;
            }
            else if (label is CaseLabel)
            {
                CaseLabel caseLabel = label as CaseLabel;

                // Both bounds are analyzed and stored back before GuaranteeCaseLabel examines the
                // range.
                caseLabel.left = AnalyzeExpr(caseLabel.left);
                caseLabel.right = AnalyzeExpr(caseLabel.right);
                ExprAnalyzer.GuaranteeCaseLabel(caseLabel);
                // Both ends are inclusive: lo..hi becomes lo <= temp AND temp <= hi, with each
                // comparison located at its own bound.
                return new AndExpr()
                {
                    Location = Location.Add(caseLabel.left.Location, caseLabel.right.Location),
                    left = new LeExpr()
                            {
                                left = caseLabel.left,
                                right = temp,
                                Location = caseLabel.left.Location
                            },
                    right = new LeExpr()
                            {
                                right = caseLabel.right,
                                left = temp,
                                Location = caseLabel.right.Location
                            }
                };
            }
            else if (label is IntLiteral)
            {
                // The literal is compared without analysis here; the caller analyzes the whole
                // generated label expression afterwards.
                return new EqExpr()
                {
                    left = temp,
                    right = label,
                    Location = label.Location
                };
            }
            else if (label is Identifier)
            {
                // An identifier must resolve to a constant; the guarantee call reports E0003712
                // otherwise, and its result replaces the label.
                label = AnalyzeExpr(label);
                //case文にシンボル出現 (E0003712)
                label = ExprAnalyzer.GuaranteeCaseLabelConst(label);
                return new EqExpr()
                {
                    left = temp,
                    right = label,
                    Location = label.Location
                };
            }
            // Any other label kind, like an empty label list, yields null.
            return null;
        }

        /// <summary>
        /// Allocates a permanent temporary of the given type and wraps it in a LabelReference; an
        /// ERROR type falls back to INT so a temp can still be created after an earlier type error.
        /// </summary>
        private Operand MakeTemp(DataType type, Location Location)
        {
            if (type == DataType.ERROR)
            {
                type = DataType.INT;
            }

            Label label = Dictionaries.TempManager.CreatePermanentTemp(type);

            return new LabelReference()
                {
                    Label = label,
                    Type = label.Type,
                    Location = Location
                };
        }
        /// <summary>
        /// Returns a temporary to the TempManager only when reuse optimization is on; anything that
        /// is not a LabelReference to a TempLabel, such as a literal TO or BY, is ignored, so FOR
        /// analysis can pass its operands without checking them.
        /// </summary>
        private void FreeTemp(Operand ope)
        {
            //---最適化オプションがオンでなければ中止
            if (!option.isOptimizeReuseTemp)
            {
                return;
            }
            LabelReference refOpe = ope as LabelReference;
            if (refOpe == null)
            {
                return;
            }

            TempManager.TempLabel tempOpeLabel = refOpe.Label as TempManager.TempLabel;
            if (tempOpeLabel == null)
            {
                return;
            }

            tempOpeLabel.Free();
        }

        /// <summary>
        /// Case文ラベル比較変数作成
        /// (直接シンボル値を取得しない)
        /// </summary>
        /// <param name="type">変数型</param>
        /// <param name="Location">生成位置</param>
        /// <returns>生成変数</returns>
        private Operand MakeCaseTemp(DataType type, Location Location)
        {
            if (type == DataType.ERROR)
            {
                type = DataType.INT;
            }

            // Uses CreateCaseTemp instead of CreatePermanentTemp, and unlike the FOR temporaries
            // this one is never passed to FreeTemp.
            Label label = Dictionaries.TempManager.CreateCaseTemp(type);

            return new LabelReference()
                {
                    Label = label,
                    Type = label.Type,
                    Location = Location
                };
        }

        /// <summary>
        /// The body counts as one nesting level while it is analyzed, so EXIT or CONTINUE inside it
        /// sees a nonzero count; nested loops raise the count further.
        /// </summary>
        private Statement AnalyzeLoopBlock(Statement block)
        {
            ++LoopNestCount;
            Statement ret = block.AnalyzeStatement(this);
            --LoopNestCount;

            return ret;
        }

        private Statement AnalyzeBlock(Statement block)
        {
            return block.AnalyzeStatement(this);
        }

        /// <summary>
        /// ループ内かどうかチェック
        /// </summary>
        /// <param name="statement">ステートメント</param>
        private void GuaranteeLoopBlock(Statement statement)
        {
            // Only reports the error; the statement itself is kept.
            if (LoopNestCount == 0)
            {
                SemanticError.ErrorLoopBlock(statement);
            }
        }

        /// <summary>
        /// SFC遷移部の代入文変換
        /// </summary>
        /// <param name="statement">遷移部代入文</param>
        private void GuaranteeSfcAssignmentStatement(AssignmentStatement statement)
        {
            //新規代入文
            AssignmentExpr assignment = statement.Expr as AssignmentExpr;

            //ロードフラグを立てる
            assignment.load = true;

            // A left side that is already Nop is left alone. Otherwise only an identifier matching
            // option.SfcTransitionName, compared after upper-casing both in the current culture,
            // becomes a BOOL Nop target; any other left side is reported and replaced.
            if (!(assignment.left is Nop))
            {
                Identifier identifier;
                if ((assignment.left is Identifier) &&
                    (((identifier = assignment.left as Identifier).Symbol.ToUpper(GXW3CultureInfo.CurrentCulture)) ==
                        option.SfcTransitionName.ToUpper(GXW3CultureInfo.CurrentCulture)))
                {
                    //SFC遷移文
                    assignment.left = new Nop();
                    // The type is set on the new Nop right after creation, because it starts
                    // untyped.
                    assignment.left.Type = DataType.BOOL;
                }
                else
                {
                    //無効な遷移式
                    assignment.left = SemanticError.ErrorAssignOperand(assignment.left);
                }
            }
        }

        /// <summary>
        /// An analyzed call that is already an error operand is returned unchanged; any other call
        /// is rewritten into an assignment.
        /// </summary>
        private Operand ConvertTranAssignmentStatement(CallStatement statement)
        {
            //左辺に代入文なし
            if (SemanticError.IsError(statement.Expr))
            {
                return statement;
            }

            return MakeTranAssignmentStatement(statement);
        }

        private Operand MakeTranAssignmentStatement(CallStatement statement)
        {
            // Takes the right side of the call's first parameter, cast to FunctionParamIN, as the
            // transition value.
            FunctionParamIN param = ((statement.Expr as FunctionCall).Paramater as OperandListBase<Operand>).List[0] as FunctionParamIN;
            //左辺のないTRAN関数は現モジュール関数呼び出しではないはず
            Operand orgRight = param.right;
            Operand analyzedRight = MakeTranAssignmentExpr(orgRight);

            //代入文生成
            AssignmentStatement assignment = new AssignmentStatement();
            assignment.Expr = analyzedRight;
            //Cppにて統行を取得する場合、仮引数の行数を使用するため、号機引数と同様に位置を合わせておく
            assignment.Expr.Location = statement.Location;
            assignment.Location = statement.Location;
            return assignment;
        }

        /// <summary>
        /// Builds the same shape GuaranteeSfcAssignmentStatement produces: a loaded assignment
        /// whose Nop target and result take the value's type.
        /// </summary>
        private Operand MakeTranAssignmentExpr(Operand right)
        {
            AssignmentExpr ret = new AssignmentExpr();
            ret.load = true;
            ret.left = new Nop();
            ret.right = right;
            ret.left.Type = right.Type;
            ret.Type = right.Type;

            return ret;
        }

        #region Array Codegeneration Temporary Additions

        /// <summary>
        /// 新仕様オペランドが式オペランドかどうか判定
        ///  LabelReference、IntLiteral以外は完全式
        /// </summary>
        /// <param name="ope">新仕様オペランド</param>
        /// <returns>判定結果</returns>
        private static bool isExpr(Operand ope)
        {
            // Only LabelReference and IntLiteral count as simple; the FOR analysis captures every
            // other operand in a temporary.
            if (ope is LabelReference)
            {
                return false;
            }
            else if (ope is IntLiteral)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #endregion

        #region IStatementProcessor メンバ

        /// <summary>
        /// Elements are analyzed in order and replaced in place, so the list keeps its count.
        /// </summary>
        public Operand Perform(StatementList list, Operand[] arg)
        {
            //文列
            for (int i = 0; i < list.List.Count; i++)
            {
                list.List[i] = list.List[i].AnalyzeStatement(this);
            }
            return list;
        }

        public Operand Perform(AssignmentStatement statement, Operand[] arg)
        {
            // The SFC check runs before analysis, so the left side is already a Nop or an error
            // operand when the expression is analyzed.
            if (option.ParseSfcTransition)
            {
                //SFC遷移部の代入文
                GuaranteeSfcAssignmentStatement(statement);
            }

            //代入文
            statement.Expr = AnalyzeExpr(statement.Expr);
            return statement;
        }

        public Operand Perform(CallStatement statement, Operand[] arg)
        {
            //関数呼び出し
            statement.Expr = AnalyzeExpr(statement.Expr);

            // The call is analyzed first, so the TRAN conversion can test it for an error.
            if (option.ParseSfcTransition)
            {
                //TRAN関数
                return ConvertTranAssignmentStatement(statement);
            }
            else
            {
                return statement;
            }
        }

        /// <summary>
        /// The condition is analyzed, checked (E0003645) and determined before either branch; Then
        /// and Else are analyzed unconditionally, so both must hold a node.
        /// </summary>
        public Operand Perform(IfStatement statement, Operand[] arg)
        {
            statement.Condition = AnalyzeExpr(statement.Condition);

            //IF条件式 (E0003645)
            ExprAnalyzer.GuaranteeContitionOperand(statement.Condition);

            //オペランド確定
            ExprAnalyzer.DetermineOperand(statement.Condition);

            statement.Then = statement.Then.AnalyzeStatement(this);

            statement.Else = statement.Else.AnalyzeStatement(this);

            return statement;
        }

        /// <summary>
        /// Follows the same order as IF: condition, then Then, then the chained Else.
        /// </summary>
        public Operand Perform(ElseIfStatement statement, Operand[] arg)
        {
            statement.Condition = AnalyzeExpr(statement.Condition);
            ExprAnalyzer.GuaranteeContitionOperand(statement.Condition);
            ExprAnalyzer.DetermineOperand(statement.Condition);

            statement.Then = statement.Then.AnalyzeStatement(this);

            statement.Else = statement.Else.AnalyzeStatement(this);

            return statement;
        }

        public Operand Perform(ElseStatement statement, Operand[] arg)
        {
            statement.Else = statement.Else.AnalyzeStatement(this);
            return statement;
        }

        /// <summary>
        /// The selector must be an integer; it is assigned once to a case temporary, and every
        /// label compares against that temp. For CASE x OF 1: ... 2..4: ..., the labels become temp
        /// = 1 and 2 &lt;= temp AND temp &lt;= 4.
        /// </summary>
        public Operand Perform(CaseStatement statement, Operand[] arg)
        {
            statement.Expr = AnalyzeExpr(statement.Expr);
            statement.Expr = ExprAnalyzer.GuaranteeIntOperand(statement.Expr,
                new ErrorCodeBase.ErrorOperand(SemanticError.ErrorCaseOperandType));
            ExprAnalyzer.DetermineOperand(statement.Expr);

            Operand temp = MakeCaseTemp(statement.Expr.Type, statement.Expr.Location);
            statement.Expr = new AssignmentExpr()
            {
                left = temp,
                right = statement.Expr,
                Type = statement.Expr.Type,
                Location = statement.Expr.Location
            };

            // Elements are built into comparisons and then analyzed as a whole so the generated
            // operators get types; Perform(CaseElement) is therefore not used for them here.
            foreach (CaseElement element in (statement.Elements as StatementList).List)
            {
                element.Label = MakeCaseLabelExpr(element.Label, temp);
                element.Label = AnalyzeExpr(element.Label);

                element.Block = element.Block.AnalyzeStatement(this);
            }

            statement.Else = statement.Else.AnalyzeStatement(this);
            return statement;
        }

        /// <summary>
        /// Returns the element unchanged; its label and block are handled by
        /// Perform(CaseStatement).
        /// </summary>
        public Operand Perform(CaseElement statement, Operand[] arg)
        {
            return statement;
        }

        public Operand Perform(CaseElse statement, Operand[] arg)
        {
            statement.Block = statement.Block.AnalyzeStatement(this);
            return statement;
        }

        public Operand Perform(ForStatement statement, Operand[] arg)
        {
            // A missing BY defaults to the literal 1, located at TO.
            if (statement.By == null)
            {
                //BYのデフォルト値は1
                statement.By = new IntLiteral() { Symbol = "1", Location = statement.To.Location };
            }

            //初期化部を解析し、カウンタ構築を行う
            statement.Init = AnalyzeExpr(statement.Init);
            //初期化部の左辺(変数かどうか保証されている)
            Operand counter = (statement.Init as AssignmentExpr).left;

            // TO and BY are analyzed and checked against the counter's type, which comes from the
            // left side of the analyzed initializer.
            statement.To = ExprAnalyzer.GuaranteeForParam(AnalyzeExpr(statement.To), counter.Type);
            statement.By = ExprAnalyzer.GuaranteeForParam(AnalyzeExpr(statement.By), counter.Type);

            // Non-null only when BY is an integer literal, whose sign is then known at compile
            // time.
            IntLiteral by = statement.By as IntLiteral;
            Operand to = statement.To;
            // A TO that is not simple is captured in a temporary by an assignment, and the loop
            // condition reads the temp instead of the original expression.
            if (isExpr(to))
            {
                to = MakeTemp(statement.To.Type, statement.To.Location);
                statement.To = new AssignmentExpr()
                {
                    left = to,
                    right = statement.To,
                    Type = to.Type,
                    Location = to.Location
                };
            }

            Operand N = statement.By;
            if (isExpr(N))
            {
                N = MakeTemp(statement.By.Type, statement.By.Location);
                statement.By = new AssignmentExpr()
                {
                    left = N,
                    right = statement.By,
                    Type = N.Type,
                    Location = N.Location
                };
            }

            Operand cond = null;

            // A literal BY that is not negated gives counter <= TO, and a negated one gives
            // counter >= TO. A non-literal BY yields (0 < N AND counter <= TO) OR (0 >= N AND
            // counter >= TO), so the step's sign at run time picks the test; FOR i := 10 TO 1 BY
            // -2 gives i >= 1.
            if (by == null || (by.Negate == false))
            {
                //カウンタ <= TO
                cond = new LeExpr() { left = counter, right = to, Location = to.Location };
                if (by == null)
                {
                    //0 < By and カウンタ <= TO
                    cond = new AndExpr()
                    {
                        left = new LtExpr() { left = new IntLiteral() { Symbol = "0", Location = N.Location }, right = N, Location = N.Location },
                        right = cond,
                        Location = cond.Location
                    };
                }
            }

            if (by == null || by.Negate)
            {
                //カウンタ >= TO
                Operand left = cond;
                cond = new GeExpr() { left = counter, right = to, Location = to.Location };

                if (by == null)
                {
                    //0 >= By and カウンタ >= TO
                    cond = new AndExpr()
                    {
                        left = new GeExpr() { left = new IntLiteral() { Symbol = "0", Location = N.Location }, right = N, Location = N.Location },
                        right = cond,
                        Location = cond.Location
                    };
                }
                if (left != null)
                {
                    cond = new OrExpr() { left = left, right = cond, Location = cond.Location };
                }
            }


            statement.Cond = cond;
            // The increment is counter := counter + N, where N is the literal, label reference or
            // temp holding BY.
            statement.Inc = new AssignmentExpr()
                    {
                        left = counter,
                        right = new AddExpr()
                        {
                            left = counter,
                            right = N,
                            Location = N.Location
                        },
                        Location = N.Location
                    };

            // The generated condition and increment are analyzed like user-written expressions.
            statement.Cond = statement.Cond.Analyze(this);
            statement.Inc = statement.Inc.Analyze(this);
            statement.Block = AnalyzeLoopBlock(statement.Block);

            // Temporaries are released only after the body has been analyzed; these calls do
            // nothing for simple operands or when reuse optimization is off.
            FreeTemp(to);
            FreeTemp(N);

            return statement;
        }

        /// <summary>
        /// The condition is analyzed and checked before the body, as with IF.
        /// </summary>
        public Operand Perform(WhileStatement statement, Operand[] arg)
        {
            statement.Condition = AnalyzeExpr(statement.Condition);
            ExprAnalyzer.GuaranteeContitionOperand(statement.Condition);
            ExprAnalyzer.DetermineOperand(statement.Condition);

            statement.Block = AnalyzeLoopBlock(statement.Block);
            return statement;
        }

        public Operand Perform(RepeatStatement statement, Operand[] arg)
        {
            // The body is analyzed before the UNTIL condition, following REPEAT's order.
            statement.Block = AnalyzeLoopBlock(statement.Block);

            statement.Condition = AnalyzeExpr(statement.Condition);
            ExprAnalyzer.GuaranteeContitionOperand(statement.Condition);
            ExprAnalyzer.DetermineOperand(statement.Condition);

            return statement;
        }

        public Operand Perform(ExitStatement statement, Operand[] arg)
        {
            // EXIT is valid only inside a loop body; outside one an error is reported and the node
            // is kept.
            GuaranteeLoopBlock(statement);
            return statement;
        }

        public Operand Perform(ContinueStatement statement, Operand[] arg)
        {
            // CONTINUE is always reported as unsupported and is also checked for loop placement.
            ErrorNoSupportSpec(statement);
            GuaranteeLoopBlock(statement);
            return statement;
        }

        /// <summary>
        /// RETURN passes through unchanged.
        /// </summary>
        public Operand Perform(ReturnStatment statement, Operand[] arg)
        {
            return statement;
        }

        #endregion
    }

}
