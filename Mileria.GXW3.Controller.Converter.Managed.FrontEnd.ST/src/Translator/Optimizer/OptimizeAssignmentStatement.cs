/*
 * Finds an assignment that copies a value straight back, such as b := a directly after a := b, and
 * blanks the later statement's expression. Optimize scans the statement list once and keeps the
 * last eligible assignment as target. Any other statement, or an assignment whose operands fail
 * CheckAssignmentOperand, clears target, so only adjacent statements are matched. Operands are
 * matched with one shared OperandComparator. Only non-BOOL, non-bit references of the kinds
 * accepted in CheckAssignmentOperand, and literals, qualify.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model.Comparator;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Optimizer
{
    /// <summary>
    /// 冗長な代入文の最適化を行う
    /// </summary>
    class OptimizeAssignmentStatement
    {
        /// <summary>
        /// One instance serves every call; it is used only through Compare, whose result decides
        /// whether two operands match.
        /// </summary>
        private static OperandComparator operandComparator = new OperandComparator();

        // 最適化を実行する
        public static void Optimize(StatementList list)
        {
            // target is left unchanged when a redundant statement is found, so a run keeps
            // matching. For a := b; b := a; b := a, both later statements are blanked. A blanked
            // statement is never itself taken as target.
            AssignmentStatement target = null;
            foreach(var stmt in list.List)
            {
                var statement = stmt as AssignmentStatement;
                if (statement == null)
                {
                    // AssignmentStatement 以外は, target をクリアしておく
                    target = null;
                }
                else if (CheckRedundantAssignmentStatement(target, statement))
                {
                    // 冗長な代入文なら、式を null にして無視されるようにする
                    statement.Expr = null;
                }
                else if (CheckTargetAssignmentStatement(statement))
                {
                    // 次の文の比較対象となる代入文だったら、これを次の比較対象とする
                    target = statement;
                }
                else
                {
                    // その他の代入文は、 target をクリアしておく
                    target = null;
                }
            }
        }

        // 比較対象となる代入文かどうか
        static bool CheckTargetAssignmentStatement(AssignmentStatement statement)
        {
            var expr = statement.Expr as AssignmentExpr;
            if (expr == null)
            {
                return false;
            }
            return CheckAssignmentOperand(expr.left) && CheckAssignmentOperand(expr.right);
        }

        // 冗長な代入かどうか
        static bool CheckRedundantAssignmentStatement(AssignmentStatement target, AssignmentStatement statement)
        {
            if (target == null)
            {
                return false;
            }
            // oldExpr needs no null check, because target is only ever set after
            // CheckTargetAssignmentStatement has confirmed an AssignmentExpr.
            var oldExpr = target.Expr as AssignmentExpr;
            var expr = statement.Expr as AssignmentExpr;
            if (expr == null)
            {
                return false;
            }
            // This is a match only when the sides are crossed: target's left equals the
            // statement's right and target's right equals its left. The statement's own operands
            // are not checked for eligibility; they only need to compare equal to target's.
            if (operandComparator.Compare(oldExpr.left, expr.right) == false)
            {
                return false;
            }
            if (operandComparator.Compare(oldExpr.right, expr.left) == false)
            {
                return false;
            }
            return true;
        }

        // オペランドが最適化に適しているかどうか
        static bool CheckAssignmentOperand(Operand ope)
        {
            // These two exclusions run before the kind tests, so a BOOL or bit operand is rejected
            // whatever its kind.
            if (ope.Type.IsBOOL)
            {
                // bool 型のデバイスは対象外(Bit 単位)
                return false;
            }
            if (ope is BitReference)
            {
                // Word 単位のデバイスのみ
                return false;
            }
            // These kinds are accepted outright. DeviceReference, IndexedReference and
            // MemberedReference go on to an overload with further checks, and a kind not listed
            // here is rejected.
            if (ope is IndirectReference)
            {
                return true;
            }
            if (ope is DeviceReference)
            {
                return CheckAssignmentOperand(ope as DeviceReference);
            }
            if (ope is WordReference)
            {
                return true;
            }
            if (ope is IndexReference)
            {
                return true;
            }
            if (ope is UnitReference)
            {
                return true;
            }
            if (ope is LabelReference)
            {
                return true;
            }
            if (ope is IndexedReference)
            {
                return CheckAssignmentOperand(ope as IndexedReference);
            }
            if (ope is MemberedReference)
            {
                return CheckAssignmentOperand(ope as MemberedReference);
            }
            if (ope is MemberReference)
            {
                return true;
            }
            if (ope is Literal)
            {
                return true;
            }
            return false;
        }

        // オペランドが最適化に適しているかどうか
        static bool CheckAssignmentOperand(IndexedReference ope)
        {
            // インデックスがリテラルか?
            foreach (var index in ope.IndexList.List)
            {
                // One non-literal index, as in a[i], rejects the whole operand. a[2] passes if the
                // array reference itself is eligible.
                if ((index is Literal)==false)
                {
                    return false;
                }
            }
            return CheckAssignmentOperand(ope.Array);
        }

        // オペランドが最適化に適しているかどうか
        static bool CheckAssignmentOperand(MemberedReference ope)
        {
            // Both the structure part and the member part have to pass.
            return CheckAssignmentOperand(ope.Struct) && CheckAssignmentOperand(ope.Member);
        }

        // オペランドが最適化に適しているかどうか
        static bool CheckAssignmentOperand(DeviceReference ope)
        {
            // Devices with symbol F, RefA or RefB are never eligible; every other device symbol
            // is.
            switch (ope.Device.Symbol)
            {
                case GXW3.Domain.Managed.Lang.DeviceSymbol.F:
                case GXW3.Domain.Managed.Lang.DeviceSymbol.RefA:
                case GXW3.Domain.Managed.Lang.DeviceSymbol.RefB:
                    return false;
            }
            return true;
        }
    }
}
