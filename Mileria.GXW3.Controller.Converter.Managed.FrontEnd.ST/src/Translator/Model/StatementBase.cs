/*
 * Statement node types of the ST syntax tree. Each class that overrides Perform sends itself to
 * the matching IStatementProcessor overload. Statement, IfBody, CaseLabel and EmptyStatement do
 * not override Perform here. Childs lists a node's sub-operands in a fixed order for generic
 * traversal. That order is what visitors depend on, so reordering a Childs array changes the walk
 * order. Node fields are public and are filled in by whoever builds the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model
{
    class Statement : OperandEx<IStatementProcessor>
    {
    }

    class StatementList : Statement
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
        /// <summary>
        /// Holds the statements in source order; a new list starts empty.
        /// </summary>
        public List<Statement> List = new List<Statement>();

        /// <summary>
        /// Copies the list into a new array in its current order, without going through ToChilds;
        /// an empty list gives an empty array.
        /// </summary>
        public override Operand[] Childs() { Operand[] t = List.ToArray(); return t; }
    }

    class AssignmentStatement : Statement
    {
        public Operand Expr;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { this.Expr }); }
    }

    /// <summary>
    /// Shared by IfStatement and ElseIfStatement. Children are visited as Condition, Then, Else.
    /// </summary>
    class IfBody : Statement
    {
        public Operand Condition;
        public Statement Then, Else;
        public override Operand[] Childs() { return ToChilds(new Operand[] { Condition, Then, Else }); }
    }

    class IfStatement : IfBody
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class ElseIfStatement : IfBody
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class ElseStatement : Statement
    {
        public Statement Else;
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Else }); }
    }

    /// <summary>
    /// Children order is selector expression, then Elements, then Else.
    /// </summary>
    class CaseStatement : Statement
    {
        public Operand Expr;
        public Statement Elements, Else;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { this.Expr, Elements, Else }); }
    }

    class CaseElement : Statement
    {
        public Operand Label;
        public Statement Block;
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Label, Block }); }
    }

    /// <summary>
    /// Holds two operands exposed as left then right. It has no Perform override of its own.
    /// </summary>
    class CaseLabel : Statement
    {
        public Operand left, right;

        public override Operand[] Childs() { return ToChilds(new Operand[] { left, right }); }
    }

    class CaseElse : Statement
    {
        public Statement Block;
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Block }); }
    }

    /// <summary>
    /// Children follow the declared order Init, To, By, Cond, Inc and then Block.
    /// </summary>
    class ForStatement : Statement
    {
        public Operand Init, To, By, Cond, Inc;
        public Statement Block;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Init, To, By, Cond, Inc, Block }); }
    }

    class WhileStatement : Statement
    {
        public Operand Condition;
        public Statement Block;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Condition, Block }); }
    }

    /// <summary>
    /// The body comes before the condition in Childs, matching REPEAT's run-then-test order.
    /// </summary>
    class RepeatStatement : Statement
    {
        public Statement Block;
        public Operand Condition;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }

        public override Operand[] Childs() { return ToChilds(new Operand[] { Block, Condition }); }
    }

    /// <summary>
    /// EXIT, CONTINUE and RETURN carry no operands; their meaning is left entirely to the processor
    /// overload.
    /// </summary>
    class ExitStatement : Statement
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class ContinueStatement : Statement
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    class ReturnStatment : Statement
    {
        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    /// <summary>
    /// Childs is not overridden here, so Expr is not listed through this class's own child array.
    /// </summary>
    class CallStatement : Statement
    {
        public Operand Expr;

        public override Operand Perform(IStatementProcessor tx, Operand[] arg) { return tx.Perform(this, arg); }
    }

    /// <summary>
    /// Has no members and no Perform override.
    /// </summary>
    class EmptyStatement : Statement
    {
    }
}
