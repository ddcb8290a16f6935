/*
 * Walks statements and optimizes in place every child expression and nested statement they hold,
 * then returns the same statement object. Expressions go through OptimizeExpr and nested bodies
 * through OptimizeStatement; each calls the child's Perform with this processor, so the recursion
 * follows the node types. After all statements of a list are done, Optimize may apply the
 * assignment peephole pass to that list, depending on the compile options.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    class StatementOptimizer : ExprOptimizer, IStatementProcessor
    {
        public void Optimize(StatementList statement)
        {
            // 代入文のPeepholeのみ設定しだいにする
            if (option.isOptimizePeepholeAssignment)
            {
                OptimizeAssignmentStatement.Optimize(statement);
            }
        }

        public Operand Perform(StatementList list, Operand[] arg)
        {
            foreach (var i in list.List)
                i.OptimizeStatement(this);
            // Runs after the loop, so the peephole pass sees statements whose expressions are
            // already optimized.
            Optimize(list);
            return list;
        }

        /// <summary>
        /// Only the expression is optimized; the statement node stays and is returned.
        /// </summary>
        public Operand Perform(AssignmentStatement statement, Operand[] arg)
        {
            statement.Expr.OptimizeExpr(this);
            return statement;
        }

        public Operand Perform(CallStatement statement, Operand[] arg)
        {
            statement.Expr.OptimizeExpr(this);
            return statement;
        }

        /// <summary>
        /// Shared by IfStatement and ElseIfStatement: the condition is optimized first, then the
        /// Then branch and the Else branch.
        /// </summary>
        public void OptimizeIfBody(IfBody statement)
        {
            statement.Condition.OptimizeExpr(this);
            statement.Then.OptimizeStatement(this);
            statement.Else.OptimizeStatement(this);
        }

        public Operand Perform(IfStatement statement, Operand[] arg)
        {
            OptimizeIfBody(statement);
            return statement;
        }

        public Operand Perform(ElseIfStatement statement, Operand[] arg)
        {
            OptimizeIfBody(statement);
            return statement;
        }

        /// <summary>
        /// Only the Else part is visited, because this node has no condition.
        /// </summary>
        public Operand Perform(ElseStatement statement, Operand[] arg)
        {
            statement.Else.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(CaseStatement statement, Operand[] arg)
        {
            statement.Expr.OptimizeExpr(this);
            statement.Elements.OptimizeStatement(this);
            statement.Else.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(CaseElement statement, Operand[] arg)
        {
            statement.Label.OptimizeExpr(this);
            statement.Block.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(CaseElse statement, Operand[] arg)
        {
            statement.Block.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(ForStatement statement, Operand[] arg)
        {
            // Each of the five loop expressions is optimized on its own before the body.
            statement.Init.OptimizeExpr(this);
            statement.Inc.OptimizeExpr(this);
            statement.To.OptimizeExpr(this);
            statement.By.OptimizeExpr(this);
            statement.Cond.OptimizeExpr(this);
            statement.Block.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(WhileStatement statement, Operand[] arg)
        {
            statement.Condition.OptimizeExpr(this);
            statement.Block.OptimizeStatement(this);
            return statement;
        }

        public Operand Perform(RepeatStatement statement, Operand[] arg)
        {
            statement.Block.OptimizeStatement(this);
            statement.Condition.OptimizeExpr(this);
            return statement;
        }

        /// <summary>
        /// Exit, Continue and Return hold nothing that is visited here, so they come back as they
        /// are.
        /// </summary>
        public Operand Perform(ExitStatement statement, Operand[] arg)
        {
            return statement;
        }

        public Operand Perform(ContinueStatement statement, Operand[] arg)
        {
            return statement;
        }

        public Operand Perform(ReturnStatment statement, Operand[] arg)
        {
            return statement;
        }

    }
}
