/*
 * Narrows operand data types by asking Selecter objects to choose a DataType from an operand's
 * current type and writing that choice back onto the operand. DetermineOperandType is the only
 * method that assigns a type, and every other method reaches it through DetermineOperand, which
 * skips operands whose type already reports IsFixType. DetermineOperands lets a fixed side choose
 * the other side's type, or has both sides share one choice when neither is fixed. The
 * parameterless DetermineOperand walks an ordered list of candidate types until one fixes the
 * operand. All methods change the passed operands in place.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic
{
    /// <summary>
    /// TypeAnalyzer クラスは、型解析を行います。
    /// </summary>
    public class TypeAnalyzer
    {
        /// <summary>
        /// オペランドの型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        /// <param name="newType">判別するオペランドの代替型</param>
        /// <returns>オペランドの型が確定したならtrue.それ以外はfalse.</returns>
        public virtual bool DetermineOperandType(Operand operand, DataType newType) {
            // A null choice means the selecter found no candidate, so the operand is left as it is
            // and reported as not fixed.
            if (newType == null) return false;

            // Assigning the type the operand already has does not count as progress, even when
            // that type is fixed, so callers move on to their next option.
            if (operand.Type.Equals(newType)) return false;

            operand.Type = newType;
            // The new type is stored even when it is not fixed, so a later selection starts from
            // this narrower type.
            return newType.IsFixType();
        }
        /// <summary>
        /// オペランドの型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        /// <param name="match">選択述語</param>
        /// <returns>オペランドの型が確定したならtrue.それ以外はfalse.</returns>
        public virtual bool DetermineOperand(Operand operand, Selecter match) {
            // An operand whose type is already fixed counts as determined without asking the
            // selecter, so a fixed type is never overwritten here.
            if (operand.Type.IsFixType()) return true;
            // The selecter chooses from the operand's current type, and a null result is handled
            // as a failure by DetermineOperandType.
            DataType type = match.SelectDataType(operand.Type);

            return DetermineOperandType(operand, type);
        }
        /// <summary>
        /// オペランドの両方の型を判別する。
        /// </summary>
        /// <param name="operand1">判別する左辺オペランド</param>
        /// <param name="operand2">判別する右辺オペランド</param>
        public virtual void DetermineOperands(Operand operand1, Operand operand2) {
            // Both flags start true, so a side that was already fixed is not retried below.
            bool d1 = true;
            bool d2 = true;

            if (operand1.Type.IsFixType() && operand2.Type.IsFixType()) return;

            // When only one side is fixed, that side's SelecterType chooses the other side's type,
            // and the fixed side keeps its flag set to true.
            if (operand1.Type.IsFixType()) {
                DataType newType = operand1.Type.SelecterType.SelectDataType(operand2.Type);
                d2 = DetermineOperandType(operand2, newType);
            }
            else if (operand2.Type.IsFixType()) {
                DataType newType = operand2.Type.SelecterType.SelectDataType(operand1.Type);
                d1 = DetermineOperandType(operand1, newType);
            }
            else {
                // With neither side fixed, operand2's selecter chooses a single type for both
                // operands, working from operand1's type before either one is reassigned.
                DataType newType = operand2.Type.SelecterType.SelectDataType(operand1.Type);
                d1 = DetermineOperandType(operand1, newType);
                d2 = DetermineOperandType(operand2, newType);
            }
            // A side that is still not fixed gets a second try through the other operand's
            // SelecterTypeClass, which is read after the assignments above and so reflects any
            // updated type.
            if (!d1) DetermineOperand(operand1, operand2.Type.SelecterTypeClass);
            if (!d2) DetermineOperand(operand2, operand1.Type.SelecterTypeClass);
        }
        /// <summary>
        /// オペランドの型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        /// <param name="type">オペランドに設定された型</param>
        public void DetermineTypeOperand(Operand operand, DataType type) {
            // The target type's own selecter is tried first, and its class selecter is used only
            // when the first try leaves the operand unfixed.
            if (DetermineOperand(operand, type.SelecterType)) return;

            DetermineOperand(operand, type.SelecterTypeClass);
        }
        /// <summary>
        /// オペランドの型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineNumOperand(Operand operand) {
            DetermineOperand(operand, Selecter.IsNUM);
        }
        /// <summary>
        /// オペランドの符号付き数値型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineSigendNumOperand(Operand operand) {
            DetermineOperand(operand, Selecter.IsSNUM);
        }
        /// <summary>
        /// オペランドの整数型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineAnyIntOperand(Operand operand) {
            DetermineOperand(operand, Selecter.IsANY_INT);
        }
        /// <summary>
        /// オペランドの符号付き整数型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineIntOperand(Operand operand) {
            DetermineOperand(operand, Selecter.IsINT);
        }
        /// <summary>
        /// オペランドのビット型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineBitOperand(Operand operand) {
            DetermineOperand(operand, Selecter.IsBIT);
        }
        /// <summary>
        /// オペランドのBool型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public void DetermineBoolOperand(Operand operand) {
			DetermineOperand(operand, Selecter.IsBOOL);
        }
        /// <summary>
        /// オペランドの型を判別する。
        /// </summary>
        /// <param name="operand">判別するオペランド</param>
        public virtual void DetermineOperand(Operand operand) {
            // Hex literals try UINT, UDINT and ULINT before INT, DINT and LINT, and other operands
            // try the signed group first. The first step that fixes the operand ends the search.
            if (operand is HexLiteral) {
                if (DetermineOperand(operand, DataType.UINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.UDINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.ULINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.INT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.DINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.LINT.SelecterTypeId)) return;
            }
            else {
                if (DetermineOperand(operand, DataType.INT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.DINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.LINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.UINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.UDINT.SelecterTypeId)) return;
                if (DetermineOperand(operand, DataType.ULINT.SelecterTypeId)) return;
            }

            // If no integer candidate fixes the operand, WORD, DWORD, LWORD, BOOL and REAL are
            // tried in that order. A failed step can still store an unfixed type, so later
            // candidates choose from that updated type rather than from the original one.
            if (DetermineOperand(operand, DataType.WORD.SelecterTypeId)) return;
            if (DetermineOperand(operand, DataType.DWORD.SelecterTypeId)) return;
            if (DetermineOperand(operand, DataType.LWORD.SelecterTypeId)) return;
            if (DetermineOperand(operand, DataType.BOOL.SelecterTypeId)) return;
            if (DetermineOperand(operand, DataType.REAL.SelecterTypeId)) return;

            // LREAL is the last candidate and its result is ignored, so the operand can leave this
            // method still unfixed.
            DetermineOperand(operand, DataType.LREAL.SelecterTypeId);
        }
    }
}
