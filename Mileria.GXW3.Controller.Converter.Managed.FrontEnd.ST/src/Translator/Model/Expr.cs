/*
 * Defines the expression nodes the ST translator builds: one-operand nodes keep it in left,
 * two-operand nodes keep left and right, and each concrete node overrides Perform to hand itself
 * to an IExprProcessor. Because tx.Perform(this, arg) is compiled inside each concrete class,
 * overload resolution picks the processor method for that exact node type, which gives double
 * dispatch with no type tests. Comparison nodes and And/Or nodes can also build their opposite
 * through InverseExpr, which the NOT optimizer depends on.
 */
using System;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model
{
    class Expr : OperandEx<IExprProcessor>
    {
        public bool UndecidedType = false;
    }

    class Expr1 : Expr
    {
        public Operand left = null;
        /// <summary>
        /// Exposes only left, so a processor walking Childs sees exactly one operand.
        /// </summary>
        public override Operand[] Childs()
        {
            return ToChilds(left);
        }
    }

    class Expr2 : Expr
    {
        public Operand left = null;
        public Operand right = null;

        /// <summary>
        /// Swaps the operands in place but keeps the operator, so for an operator that is not
        /// symmetric the meaning of the node changes unless the caller also changes the operator.
        /// </summary>
        public void SwitchOperand()
        {
            var tmp = left;
            left = right;
            right = tmp;
        }

        /// <summary>
        /// Returns the node with the negated operator, or null when there is none; arithmetic nodes
        /// and XorExpr keep this null result, so callers must check it.
        /// </summary>
        public virtual Expr InverseExpr()
        {
            return null;
        }

        public override Operand[] Childs()
        {
            return ToChilds(left, right);
        }       
    }

    class ArithmeticExpr2 : Expr2
    {
    }

    class CompareExpr : Expr2
    {
    }

    class CompareExprBase<T> : CompareExpr 
        where T : Expr2, new()
    {
        /// <summary>
        /// Builds a new T that shares this node's Type, Location and operand objects in the same
        /// order, so only the operator flips: a &lt; b becomes a &gt;= b, not b &gt;= a. The
        /// operands are shared rather than copied, so later in-place edits to them show up in both
        /// nodes.
        /// </summary>
        public override Expr InverseExpr()
        {
            var rc = new T();
            rc.Type = Type;
            rc.left = left;
            rc.right = right;
            rc.Location = Location;
            return rc;
        }
    }

    class LogicalExpr2 : Expr2
    {
    }

    class LogicalExpr2Base<T> : LogicalExpr2
        where T : Expr2, new()
    {
        /// <summary>
        /// Swaps only the operator, And to Or or Or to And, and keeps the same operands; on its own
        /// this is not a negation, so the caller still has to negate both operands, as
        /// OptimeizeOperataerAndOr does.
        /// </summary>
        public override Expr InverseExpr()
        {
            var rc = new T();
            rc.Type = Type;
            rc.left = left;
            rc.right = right;
            rc.Location = Location;
            return rc;
        }
    }

    class AssignmentExpr : Expr2
    {
        public bool load = false;
        public bool SystemGen = false;
        public bool DisableImplicitCast = false;
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// The type argument names the opposite operator, and OrExpr and AndExpr name each other, so
    /// InverseExpr maps back and forth between them.
    /// </summary>
    class OrExpr : LogicalExpr2Base<AndExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Derives from LogicalExpr2 directly, so InverseExpr returns null and negating this node takes
    /// its own path.
    /// </summary>
    class XorExpr : LogicalExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class AndExpr : LogicalExpr2Base<OrExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// The type arguments pair Eq with Ne, Lt with Ge and Le with Gt in both directions, so
    /// applying InverseExpr twice gives back the original operator.
    /// </summary>
    class EqExpr : CompareExprBase<NeExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class NeExpr : CompareExprBase<EqExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class LtExpr : CompareExprBase<GeExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class LeExpr : CompareExprBase<GtExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class GtExpr : CompareExprBase<LeExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class GeExpr : CompareExprBase<LtExpr>
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class AddExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class SubExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class MulExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class DivExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class ModExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class PowerExpr : ArithmeticExpr2
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    class USubExpr : Expr1
    {
        public override Operand Perform(IExprProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }
}
