/*
 * Compares two ST expression trees for structural equality. Compare calls op1.Perform with this
 * comparator as the processor and op2 as the only argument. Double dispatch then reaches the
 * Perform overload for op1's concrete node type. Each overload asks the base OperandComp helper
 * for op2 as the same node type, and a null answer means FALSE. Otherwise it compares the children
 * recursively through the same extension method. Results are the base class's TRUE/FALSE operands,
 * and the extension turns them into a bool by reference equality with TRUE.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Comparator;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model.Comparator
{
    static class OperandExtention
    {
        /// <summary>
        /// Any result other than the TRUE instance counts as false, including a null result.
        /// </summary>
        public static bool Compare(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            Operand result = _this.Perform(tx, arg);
            return (result == OperandComparator.TRUE);
        }
    }

    class OperandComparator : global::Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Comparator.OperandComparator, IExprProcessor
    {
        public bool Compare(Operand op1, Operand op2)
        {
            return OperandExtention.Compare(op1, this, op2);
        }

        /// <summary>
        /// One-operand node: only the left child is compared, after the node types match.
        /// </summary>
        protected Operand ExprComp(Expr1 expr1, Operand expr2)
        {
            Expr1 val1 = OperandComp<Expr1>(expr1, expr2);
            if (val1 == null) return FALSE;

            if (!expr1.left.Compare(this, val1.left)) return FALSE;

            return TRUE;
        }

        /// <summary>
        /// Compares left before right and stops at the first mismatch, so the right subtrees are
        /// not visited when the left ones differ.
        /// </summary>
        protected Operand ExprComp(Expr2 expr1, Operand expr2)
        {
            Expr2 val1 = OperandComp<Expr2>(expr1, expr2);
            if (val1 == null) return FALSE;

            if (!expr1.left.Compare(this, val1.left)) return FALSE;
            if (!expr1.right.Compare(this, val1.right)) return FALSE;

            return TRUE;
        }

        /// <summary>
        /// arg must hold the other operand at index 0. An empty arg array throws instead of
        /// returning FALSE.
        /// </summary>
        public virtual Operand Perform(AssignmentExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }

        /// <summary>
        /// Overload resolution on the node's base class picks the one-child or two-child ExprComp.
        /// NotExpr derives from Expr1, so only its single operand is compared.
        /// </summary>
        public virtual Operand Perform(EqExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(NeExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(LeExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(LtExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(GeExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(GtExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(AndExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(OrExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(XorExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(NotExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }

        public virtual Operand Perform(AddExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(SubExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(MulExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(DivExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(ModExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(PowerExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }
        public virtual Operand Perform(USubExpr expr, Operand[] arg) { return ExprComp(expr, arg[0]); }

        /// <summary>
        /// The callee operand must match before the parameter lists are compared by the base
        /// OperandListComp. The Assignment field takes no part in the comparison.
        /// </summary>
        public virtual Operand Perform(FunctionCall expr, Operand[] arg)
        {
            FunctionCall val1 = OperandComp<FunctionCall>(expr, arg[0]);
            if (val1 == null) return FALSE;

            if (!expr.Function.Compare(this, val1.Function)) return FALSE;

            return OperandListComp(expr.Paramater, val1.Paramater);
        }
    }
}
