/*
 * Declares one handler per statement node type, from StatementList down to single statements. Each
 * handler takes the node and an operand array and returns an Operand.
 */
using CommonNodes = global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model {
    internal interface IStatementProcessor : CommonNodes.IOperandProcessor {
        CommonNodes.Operand Perform(StatementList statementList, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(AssignmentStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(CallStatement statement, CommonNodes.Operand[] arg);
        /// <summary>
        /// IfStatement, ElseIfStatement and ElseStatement have separate overloads, so an
        /// implementer receives each branch node under its own type.
        /// </summary>
        CommonNodes.Operand Perform(IfStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ElseIfStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ElseStatement statement, CommonNodes.Operand[] arg);
        /// <summary>
        /// CaseElement and CaseElse likewise get handlers of their own, apart from CaseStatement.
        /// </summary>
        CommonNodes.Operand Perform(CaseStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(CaseElement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(CaseElse statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ForStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(WhileStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(RepeatStatement statement, CommonNodes.Operand[] arg);
        /// <summary>
        /// The exit, continue and return nodes each have their own overload, just as the loop nodes
        /// above do.
        /// </summary>
        CommonNodes.Operand Perform(ExitStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ContinueStatement statement, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ReturnStatment statement, CommonNodes.Operand[] arg);
    }
}
