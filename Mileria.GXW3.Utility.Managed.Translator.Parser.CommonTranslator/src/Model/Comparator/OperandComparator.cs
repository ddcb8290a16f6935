/*
 * Decides whether two parsed operand trees are structurally equal. Each Perform overload handles
 * one operand kind, with the visited operand as the left side and arg[0] as the right side. Each
 * typed overload first uses OperandComp to require the same exact runtime type and an equal Type
 * on both sides. It then compares its own fields and hands child operands to
 * OperandExtention.Compare together with this comparator. Results are the shared TRUE and FALSE
 * instances rather than bool, and a comparison stops at its first mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Comparator
{
    /// <summary>
    /// 被演算子の比較クラス
    /// </summary>
    public class OperandComparator : IReferenceProcessor, IOperandProcessor, IModifierProcessor, ILiteralProcessor, ISyntaxProcessor
    {
        /// <summary>
        /// Result markers returned by the comparisons. Both are plain new Operand instances, so
        /// only reference identity tells a match from a mismatch, and callers must compare against
        /// these exact objects.
        /// </summary>
        public static Operand TRUE = new Operand();
        public static Operand FALSE = new Operand();

        /// <summary>
        /// boolを返す
        /// </summary>
        /// <param name="ans"></param>
        /// <returns></returns>
        protected Operand RETURN(bool ans)
        {
            // Maps a bool onto the shared markers: false gives FALSE, true gives TRUE.
            if (ans == false)
            {
                return FALSE;
            }
            return TRUE;
        }

        /// <summary>
        /// Returns op2 cast to T when it has exactly the same runtime type as op1 and an equal
        /// Type, otherwise null. A derived class never matches its base class here. GetType is
        /// called on op2, so callers must pass a non-null arg[0] as well as an arg array with at
        /// least one element.
        /// </summary>
        protected T OperandComp<T>(T op1, Operand op2) where T : Operand
        {
            if (!op1.GetType().Equals(op2.GetType()))
                return null;
            if (!op1.Type.Equals(op2.Type))
                return null;

            // The runtime types already match and op1 is a T, so this cast succeeds and does not
            // yield null here.
            return op2 as T;
        }

        /// <summary>
        /// Lists match only if they have equal length and pairwise equal elements in the same
        /// order, and two empty lists give TRUE. For example, [a, b] against [a, c] passes index 0
        /// and returns FALSE at index 1.
        /// </summary>
        protected Operand OperandListComp(OperandList op1, OperandList op2)
        {
            if (op1.List.Count != op2.List.Count)
                return FALSE;
            for (int c = 0; c < op1.List.Count; c++)
            {
                if (!OperandExtention.Compare(op1.List[c], this, new Operand[] { op2.List[c] }))
                    return FALSE;
            }
            return TRUE;
        }

        /// <summary>
        /// Shared check for two-child syntax nodes. The left children are compared first, and the
        /// right children are only compared if the left ones matched.
        /// </summary>
        protected Operand OperandCompReference2<T>(T op1, Operand op2) where T : SyntaxReference2
        {
            var op = OperandComp<T>(op1, op2);
            if (op == null)
                return FALSE;
            if (!OperandExtention.Compare(op1.left, this, new Operand[] { op.left }))
                return FALSE;
            if (!OperandExtention.Compare(op1.right, this, new Operand[] { op.right }))
                return FALSE;

            return TRUE;
        }

        #region IOperandProcessor メンバ
        /// <summary>
        /// 表現を評価します
        /// </summary>
        /// <param name="operand">基底演算子</param>
        /// <param name="arg">比較対象</param>
        /// <returns>評価結果</returns>
        public virtual Operand Perform(Operand operand, Operand[] arg)
        {
            // Fallback for operand kinds without a dedicated overload. It ignores arg and returns
            // the visited operand itself rather than TRUE or FALSE.
            return operand;
        }
        #endregion

        #region IReferenceProcessor メンバ
        public virtual Operand Perform(IntLiteral literal, Operand[] arg)
        {
            // Every typed overload starts this way: a kind or Type mismatch with arg[0] gives
            // FALSE before any field is read.
            var op1 = OperandComp<IntLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            if (literal.Value != op1.Value)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(RealLiteral literal, Operand[] arg)
        {
            var op1 = OperandComp<RealLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            // Values are compared with their type's != operator, so only exact equality counts as
            // a match.
            if (literal.Value != op1.Value)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(HexLiteral literal, Operand[] arg)
        {
            var op1 = OperandComp<HexLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            if (literal.Value != op1.Value)
                return FALSE;

            return TRUE;

        }

        public virtual Operand Perform(StringLiteral literal, Operand[] arg)
        {
            var op1 = OperandComp<StringLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            // Only the String property is compared; the Type was already checked by OperandComp.
            if (literal.String != op1.String)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(TimeLiteral literal, Operand[] arg)
        {
            var op1 = OperandComp<TimeLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            if (literal.Value != op1.Value)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(LogicalLiteral literal, Operand[] arg)
        {
            var op1 = OperandComp<LogicalLiteral>(literal, arg[0]);
            if (op1 == null)
                return FALSE;

            if (literal.Value != op1.Value)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(LabelReference reference, Operand[] arg)
        {
            var op1 = OperandComp<LabelReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // Labels must be the very same object, so two distinct label objects with identical
            // contents still give FALSE.
            if (Object.ReferenceEquals(reference.Label, op1.Label) == false)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(DeviceReference reference, Operand[] arg)
        {
            var op1 = OperandComp<DeviceReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // The device is matched by identity, while the address below is compared structurally
            // through OperandExtention.Compare.
            if (Object.ReferenceEquals(reference.Device, op1.Device) == false)
                return FALSE;

            if (!OperandExtention.Compare(reference.Address, this, new Operand[] { op1.Address }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(BitReference reference, Operand[] arg)
        {
            var op1 = OperandComp<BitReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // Bit is checked before Variable, and a mismatch in either one gives FALSE.
            if (!OperandExtention.Compare(reference.Bit, this, new Operand[] { op1.Bit }))
                return FALSE;

            if (!OperandExtention.Compare(reference.Variable, this, new Operand[] { op1.Variable }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(WordReference reference, Operand[] arg)
        {
            var op1 = OperandComp<WordReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            if (!OperandExtention.Compare(reference.Variable, this, new Operand[] { op1.Variable }))
                return FALSE;

            return TRUE;

        }

        public virtual Operand Perform(IndirectReference reference, Operand[] arg)
        {
            var op1 = OperandComp<IndirectReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // Only the wrapped device operand is compared; nothing else on an indirect reference
            // is examined.
            if (!OperandExtention.Compare(reference.Device, this, new Operand[] { op1.Device }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(IndexReference reference, Operand[] arg)
        {
            var op1 = OperandComp<IndexReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // The device is compared first and the index second, both structurally.
            if (!OperandExtention.Compare(reference.Device, this, new Operand[] { op1.Device }))
                return FALSE;

            if (!OperandExtention.Compare(reference.Index, this, new Operand[] { op1.Index }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(UnitReference reference, Operand[] arg)
        {
            var op1 = OperandComp<UnitReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // The device and the unit must both match structurally.
            if (!OperandExtention.Compare(reference.Device, this, new Operand[] { op1.Device }))
                return FALSE;

            if (!OperandExtention.Compare(reference.Unit, this, new Operand[] { op1.Unit }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(MemberReference reference, Operand[] arg)
        {
            var op1 = OperandComp<MemberReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // Members are matched by object identity, not by contents.
            if (Object.ReferenceEquals(reference.Member, op1.Member) == false)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(FunctionReference reference, Operand[] arg)
        {
            var op1 = OperandComp<FunctionReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // Functions are matched by object identity, not by contents.
            if (Object.ReferenceEquals(reference.Function, op1.Function) == false)
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(IndexedReference reference, Operand[] arg)
        {
            var op1 = OperandComp<IndexedReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            if (!OperandExtention.Compare(reference.Array, this, new Operand[] { op1.Array }))
                return FALSE;

            // The index list result is returned directly, so TRUE needs the array and every index,
            // in order, to match.
            return OperandListComp(reference.IndexList, op1.IndexList);
        }

        public virtual Operand Perform(MemberedReference reference, Operand[] arg)
        {
            var op1 = OperandComp<MemberedReference>(reference, arg[0]);
            if (op1 == null)
                return FALSE;

            // The struct side is compared before the member side, so a struct mismatch skips the
            // member comparison.
            if (!OperandExtention.Compare(reference.Struct, this, new Operand[] { op1.Struct }))
                return FALSE;

            if (!OperandExtention.Compare(reference.Member, this, new Operand[] { op1.Member }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(Identifier identifier, Operand[] arg)
        {
            var op1 = OperandComp<Identifier>(identifier, arg[0]);
            if (op1 == null)
                return FALSE;

            // Symbols are compared with !=, which here is the only content check on an identifier.
            if (identifier.Symbol != op1.Symbol)
                return FALSE;

            return TRUE;
        }
        #endregion
        public virtual Operand Perform(MELSECDeviceSpec device, Operand[] arg)
        {
            var op1 = OperandComp<MELSECDeviceSpec>(device, arg[0]);
            if (op1 == null)
                return FALSE;

            // Only the inner Device operand decides equality for this spec.
            if (!OperandExtention.Compare(device.Device, this, new Operand[] { op1.Device }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(DeviceSpec device, Operand[] arg)
        {
            var op1 = OperandComp<DeviceSpec>(device, arg[0]);
            if (op1 == null)
                return FALSE;

            // The device name and then the address must both match structurally.
            if (!OperandExtention.Compare(device.DeviceName, this, new Operand[] { op1.DeviceName }))
                return FALSE;

            if (!OperandExtention.Compare(device.Address, this, new Operand[] { op1.Address }))
                return FALSE;

            return TRUE;
        }

        public virtual Operand Perform(IecVariableSpec IecVariable, Operand[] arg)
        {
            var op1 = OperandComp<IecVariableSpec>(IecVariable, arg[0]);
            if (op1 == null)
                return FALSE;

            // No field is compared, so any two IecVariableSpec operands with the same runtime type
            // and Type count as equal.
            return TRUE;
        }

        #region ISyntaxProcessor メンバ

        public virtual Operand Perform(DotSpec expr, Operand[] arg)
        {
            // Delegates to OperandCompReference2, which compares the left and right children.
            return OperandCompReference2<DotSpec>(expr, arg[0]);
        }

        public virtual Operand Perform(IndexSpec expr, Operand[] arg)
        {
            return OperandCompReference2<IndexSpec>(expr, arg[0]);
        }

        public virtual Operand Perform(LiteralTypeSpec expr, Operand[] arg)
        {
            // Always FALSE, even when both sides are the same object, so literal type specs never
            // compare equal.
            return FALSE;
        }

        public virtual Operand Perform(DeviceTypeSpec expr, Operand[] arg)
        {
            // Always FALSE regardless of arg, the same rule as for LiteralTypeSpec.
            return FALSE;
        }

        #endregion
    }
}
