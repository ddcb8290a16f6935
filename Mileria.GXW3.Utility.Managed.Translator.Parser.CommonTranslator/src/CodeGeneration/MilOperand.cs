/*
 * Wraps translator operands so they can be turned into domain Variables and MIL variable
 * arguments. The Variable is built once, on demand, by the virtual GenOperand and is then cached.
 * Literal operands build a device or constant from their literal and attach the literal's symbol
 * as text. For decimal literals, the literal's data type picks the constant's width and
 * signedness. MilOperandList converts a whole list in order, and VariableType can be set directly
 * or derived from a dictionary DataType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mil = Mileria.GXW3.Domain.Managed.Mil;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration {
    public class MilOperand : Operand {
        Variable variable;

        /// <summary>
        /// Caches the first non-null result of GenOperand. A null result is not cached, so
        /// GenOperand runs again on the next call.
        /// </summary>
        Variable MakeVariable() {
            if (this.variable == null) {
                this.variable = GenOperand();
            }
            return this.variable;
        }

        public Mil.MilVariableArg MakeMilVariableArg() {
            return new Mil.MilVariableArg(MakeVariable());
        }

        public Domain.Managed.Lang.Variable GetVariable() {
            return MakeVariable();
        }

        /// <summary>
        /// The base operand produces no variable. Subclasses override this to build one, and
        /// MakeVariable caches what they return.
        /// </summary>
        public virtual Domain.Managed.Lang.Variable GenOperand() {
            return null;
        }

        public Domain.Managed.Lang.VariableType VariableType { get { return variableType; } set { variableType = value; } }
        /// <summary>
        /// The setter converts the dictionary type through DataTypeManager and stores only the
        /// resulting VariableType. There is no getter.
        /// </summary>
        public Dictionary.Model.DataType OperandType { set { VariableType = DataTypeManager.ToVariableType(value); } }

        /// <summary>
        /// Defaults to ANY until a type is assigned.
        /// </summary>
        Domain.Managed.Lang.VariableType variableType = Domain.Managed.Lang.VariableType.ANY;
    }

    public class MilOperandList : List<MilOperand> {
        /// <summary>
        /// Returns one entry per operand in list order. An entry is null where that operand's
        /// GenOperand gave null.
        /// </summary>
        public Variable[] GetVariable() {
            return ConvertAll(m => m.GetVariable()).ToArray();
        }
    }

    public abstract class MilOperandLiteral<T> : MilOperand where T : Literal {
        public T Literal;

        public abstract AbstractDevice GenLiteralOperand();

        public Literal GetLiteral() {
            return Literal;
        }

        /// <summary>
        /// Gives the symbol only when the literal holds one. Otherwise it gives null, and
        /// GenOperand then sets the device's Text to null.
        /// </summary>
        string GetOperandText() {
            if (!GetLiteral().HoldSymbol) return null;
            return GetLiteral().Symbol;
        }

        /// <summary>
        /// The device's Text is set only when a device was built. A null device is returned as is.
        /// </summary>
        public override Variable GenOperand() {
            var operand = GenLiteralOperand();
            if (operand != null) {
                operand.Text = GetOperandText();
            }
            return operand;
        }

        /// <summary>
        /// Returns Symbol even when HoldSymbol is false, unlike the text attached in GenOperand.
        /// </summary>
        public override string ToString() {
            return GetLiteral().Symbol;
        }
    }

    public class MilOperandDecLiteral : MilOperandLiteral<Model.IntLiteral> {
        /// <summary>
        /// The literal's type ID chooses the constant. INT, DINT and LINT give signed 16-, 32- and
        /// 64-bit constants. WORD/UINT, DWORD/UDINT and LWORD/ULINT give unsigned constants of
        /// those widths. Any other type ID returns null.
        /// </summary>
        public override AbstractDevice GenLiteralOperand() {
            var type = this.Literal.Type.Type;
            switch (type) {
            case DataType.TypeID.BOOL:
                // A BOOL becomes an SM device: the value 1 selects device number 400, and any
                // other value selects 401.
                return new Device(DeviceSymbol.SM, (long)(Literal.Value == 1 ? 400 : 401));
            case DataType.TypeID.INT:
                return new KConst16S((Int16)this.Literal.Value);
            case DataType.TypeID.WORD:
            case DataType.TypeID.UINT:
                return new KConst16U((UInt16)this.Literal.Value);
            case DataType.TypeID.DINT:
                return new KConst32S((Int32)this.Literal.Value);
            case DataType.TypeID.DWORD:
            case DataType.TypeID.UDINT:
                return new KConst32U((UInt32)this.Literal.Value);
            case DataType.TypeID.LINT:
                return new KConst64S(Literal.Value);
            case DataType.TypeID.LWORD:
            case DataType.TypeID.ULINT:
                return new KConst64U((UInt64)this.Literal.Value);
            }
            return null;
        }
    }
}
