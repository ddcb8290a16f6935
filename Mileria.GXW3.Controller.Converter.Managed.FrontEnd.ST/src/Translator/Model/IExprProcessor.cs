/*
 * Declares one handler per expression node type on top of IOperandProcessor, each receiving the
 * node plus an operand array and returning an Operand.
 */
using CommonNodes = global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model {
    internal interface IExprProcessor : CommonNodes.IOperandProcessor {
        /// <summary>
        /// Each node type has its own overload, so the compile-time type of the argument chooses
        /// the handler. A new expression node type needs an overload here, and every implementer
        /// must then add it.
        /// </summary>
        CommonNodes.Operand Perform(AssignmentExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(EqExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(NeExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(LeExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(LtExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(GeExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(GtExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(AndExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(OrExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(XorExpr expr, CommonNodes.Operand[] arg);
        /// <summary>
        /// NotExpr is declared alongside AndExpr, OrExpr and XorExpr. Likewise USubExpr has an
        /// overload of its own next to SubExpr, so an implementer writes a separate handler for
        /// each.
        /// </summary>
        CommonNodes.Operand Perform(NotExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(AddExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(SubExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(MulExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(DivExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(ModExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(PowerExpr expr, CommonNodes.Operand[] arg);
        CommonNodes.Operand Perform(USubExpr expr, CommonNodes.Operand[] arg);

        /// <summary>
        /// FunctionCall stands apart from the operator-style nodes above, yet it is handed the same
        /// operand array form as they are.
        /// </summary>
        CommonNodes.Operand Perform(FunctionCall expr, CommonNodes.Operand[] arg);
    }
}
