/*
 * Turns parsed operand trees (literals, label and device references, bit, digit, indirect and
 * index modifiers, unit, array and member access) into MilOperand objects, then into
 * Domain.Managed.Lang variables and devices. MilOperandTranslator receives each model operand
 * through its Perform overloads, translates any sub-operands first by calling GenOperand(this) on
 * them, and passes the results to MilOperandGenerator. The generator only builds the matching
 * MilOperand subclass and stamps OperandType on it. Later, each MilOperand's GenOperand or
 * GenLiteralOperand builds the Lang object, and composite operands first build their children's
 * objects, so the nesting of the output follows the input tree.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration
{
	/// <summary>
	/// Builds a constant sized and signed by the literal's own data type. WORD, DWORD and LWORD
	/// share the unsigned form of UINT, UDINT and ULINT. Any type not listed, such as REAL or
	/// STRING, yields null, so callers must accept a null device.
	/// </summary>
	public class MilOperandHexLiteral : MilOperandLiteral<HexLiteral>
	{
		public override Domain.Managed.Lang.AbstractDevice GenLiteralOperand()
		{
			// Switches on the literal's type rather than on the OperandType set by the generator,
			// so a different operand type does not change the constant size.
			switch (this.Literal.Type.Type) {
			// BOOL becomes an M device: a value of exactly 1 selects 400, and every other value,
			// including 0 or 2, selects 401.
			case DataType.TypeID.BOOL:	return new Domain.Managed.Lang.Device(Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.M, (this.Literal.Value == 1) ? 400 : 401);

			case DataType.TypeID.INT:	return new Domain.Managed.Lang.HConst16S((short)this.Literal.Value);
			case DataType.TypeID.UINT:	return new Domain.Managed.Lang.HConst16U((ushort)this.Literal.Value);
			case DataType.TypeID.WORD:	return new Domain.Managed.Lang.HConst16U((ushort)this.Literal.Value);

			case DataType.TypeID.DINT:	return new Domain.Managed.Lang.HConst32S((Int32)this.Literal.Value);
			case DataType.TypeID.UDINT:	return new Domain.Managed.Lang.HConst32U((UInt32)this.Literal.Value);
			case DataType.TypeID.DWORD:	return new Domain.Managed.Lang.HConst32U((UInt32)this.Literal.Value);

			case DataType.TypeID.LINT:	return new Domain.Managed.Lang.HConst64S((Int64)this.Literal.Value);
			case DataType.TypeID.ULINT:	return new Domain.Managed.Lang.HConst64U((UInt64)this.Literal.Value);
			case DataType.TypeID.LWORD:	return new Domain.Managed.Lang.HConst64U((UInt64)this.Literal.Value);

			default:					return null;
			}
		}
	}
	// RealLiteral
	public class MilOperandRealLiteral : MilOperandLiteral<RealLiteral>
	{
		/// <summary>
		/// ExponentSpec chooses between the Ee and En constant families, and REAL or LREAL chooses
		/// the 32-bit or 64-bit member. Any other type falls through to null.
		/// </summary>
		public override Domain.Managed.Lang.AbstractDevice GenLiteralOperand()
		{
			if (this.Literal.ExponentSpec) {
				switch (this.Literal.Type.Type) {
				case DataType.TypeID.REAL:	return new Domain.Managed.Lang.EeConst32((float)this.Literal.Value);
				case DataType.TypeID.LREAL:	return new Domain.Managed.Lang.EeConst64((double)this.Literal.Value);
				}
			}
			else {
				switch (this.Literal.Type.Type) {
				case DataType.TypeID.REAL:	return new Domain.Managed.Lang.EnConst32((float)this.Literal.Value);
				case DataType.TypeID.LREAL:	return new Domain.Managed.Lang.EnConst64((double)this.Literal.Value);
				}
			}
			return null;
		}
	}
	public class MilOperandLogicalLiteral : MilOperandLiteral<LogicalLiteral>
	{
		public override Domain.Managed.Lang.AbstractDevice GenLiteralOperand()
		{
			// Uses the same M-device mapping as a BOOL hex literal: true gives 400 and false gives
			// 401.
			return new Domain.Managed.Lang.Device(Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.M, (this.Literal.Value ? 400 : 401));
		}
	}
	public class MilOperandStringLiteral : MilOperandLiteral<StringLiteral>
	{
		public override Domain.Managed.Lang.AbstractDevice GenLiteralOperand()
		{
			return new Domain.Managed.Lang.StringConst(this.Literal.String);
		}
	}
	public class MilOperandTimeLiteral : MilOperandLiteral<TimeLiteral>
	{
		public override Domain.Managed.Lang.AbstractDevice GenLiteralOperand()
		{
			// A time literal becomes a signed 32-bit K constant, and its value is cast to int.
			return new Domain.Managed.Lang.KConst32S((int)this.Literal.Value);
		}
	}

	/// <summary>
	/// Generates a label variable whose kind depends on the label's class.
	/// </summary>
	public class MilOperandLabel : MilOperand
	{
		public Dictionary.Model.Label Label;
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			switch (this.Label.Class) {
			case LabelClass.VAR_UNDEFINED:
				// An undefined label is identified by its name, because only the name is passed.
				return new Domain.Managed.Lang.UndefinedLabel(this.Label.Name);
			case LabelClass.VAR_TEMP:
				// The id is converted with 'as', so an id that is not an IntId reaches TempLabel
				// as null.
				return new Domain.Managed.Lang.TempLabel(this.Label.Id as Domain.Managed.Lang.IntId);
			case LabelClass.VAR_MEMBER:
				return new Domain.Managed.Lang.PseudoLabel(this.Label.Id);
			case LabelClass.VAR_PUBLIC:
			// VAR_PUBLIC and any class not listed above both produce a plain Label from the id.
			default:
				return new Domain.Managed.Lang.Label(this.Label.Id);
			}
		}
		public override string ToString()
		{
			// MilOperandIndexed and MilOperandMembered build their text from this name.
			return this.Label.Name;
		}
	}
	/// <summary>
	/// Holds a dictionary device plus a numeric address and generates either a safety or a normal
	/// device variable.
	/// </summary>
	public class MilOperandDevice : MilOperand
	{
		public Dictionary.Model.Device Device;
		public long Address;
		public bool Typed;
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			// An untyped device reference gets VariableType.NONE even when the operand carries a
			// type, so only references marked Typed pass their type on.
			Domain.Managed.Lang.VariableType type = this.Typed ? this.VariableType : Domain.Managed.Lang.VariableType.NONE;

			// Both branches copy Local and the same chosen type. Only the Safety flag decides
			// whether a SafetyDevice, created with false as its third argument, or a plain Device
			// is built.
			if (this.Device.Safety) {
				var op = new Domain.Managed.Lang.SafetyDevice(this.Device.Symbol, this.Address, false);
				op.Local = this.Device.Local;
				op.VariableType = type;
				return op;
			}
			else {
				var op = new Domain.Managed.Lang.Device(this.Device.Symbol, this.Address);
				op.Local = this.Device.Local;
				op.VariableType = type;
				return op;
			}
		}
	}
	// MilOperandModifiedVariable
	public abstract class MilOperandModifiedVariable : MilOperand
	{
		/// <summary>
		/// The operand being modified. Subclasses supply only the modifier, and GenOperand pairs
		/// the two.
		/// </summary>
		public MilOperand Device;
		protected abstract Domain.Managed.Lang.Variable GenModifierOperand();
		/// <summary>
		/// Generates the base variable before the modifier, then wraps both in a ModifiedVariable.
		/// Unlike MilOperandBlockVariable, it does not set VariableType on the result.
		/// </summary>
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			return new Domain.Managed.Lang.ModifiedVariable(this.Device.GenOperand(), GenModifierOperand());
		}
	}
	/// <summary>
	/// Combines a block operand with an entry operand. MilOperandGenerator fills Block from the
	/// unit and Entry from the device.
	/// </summary>
	public class MilOperandBlockVariable : MilOperand
	{
		public MilOperand Block;
		public MilOperand Entry;
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			Domain.Managed.Lang.BlockVariable op = new Domain.Managed.Lang.BlockVariable(this.Block.GenOperand(), this.Entry.GenOperand());
			// Copies this operand's VariableType onto the result, so the block access carries the
			// type rather than its parts.
			op.VariableType = this.VariableType;
			return op;
		}
	}
	public class MilOperandBitRef : MilOperandModifiedVariable
	{
		public IntNumberLiteral Bit;
		protected override Mileria.GXW3.Domain.Managed.Lang.Variable GenModifierOperand()
		{
			// The bit number is cast to int and becomes a DotsConst modifier. A null Bit throws
			// here.
			return new Mileria.GXW3.Domain.Managed.Lang.DotsConst((int)this.Bit.Value);
		}
	}
	public class MilOperandWordRef : MilOperandModifiedVariable
	{
		public IntNumberLiteral Keta;
		protected override Mileria.GXW3.Domain.Managed.Lang.Variable GenModifierOperand()
		{
			// The Keta value is cast to int and becomes a KsConst modifier.
			return new Mileria.GXW3.Domain.Managed.Lang.KsConst((int)this.Keta.Value);
		}
	}
	public class MilOperandIndirectRef : MilOperandModifiedVariable
	{
		protected override Mileria.GXW3.Domain.Managed.Lang.Variable GenModifierOperand()
		{
			// An indirect reference needs no data of its own; the AtsConst marker alone is the
			// modifier.
			return new Mileria.GXW3.Domain.Managed.Lang.AtsConst();
		}
	}
	public class MilOperandRegisterModifier : MilOperandModifiedVariable
	{
		public MilOperand Register;
		protected override Mileria.GXW3.Domain.Managed.Lang.Variable GenModifierOperand()
		{
			// The modifier is another operand's full generated variable, which is why Register is
			// a MilOperand and not a literal.
			return this.Register.GenOperand();
		}
	}
	public class MilOperandFunction : MilOperand
	{
		/// <summary>
		/// Its type is set to VariableType.FUN by the generator, not through OperandType.
		/// </summary>
		public Dictionary.Model.Function Function;
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			// A function operand is identified only by its POU id.
			return new Domain.Managed.Lang.DefinedElementId(this.Function.PouId);
		}
		public override string ToString()
		{
			return this.Function.Name;
		}
	}
	public class MilOperandIndexed : MilOperand
	{
		public MilOperand Array;
		public MilOperandList Index;

		public override Domain.Managed.Lang.Variable GenOperand()
		{
			// Uses GetVariable, not GenOperand, for both the array and the index list.
			return new Domain.Managed.Lang.ArrayMember(this.Array.GetVariable(), this.Index.GetVariable());
		}
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.Array.ToString());
			builder.Append("[");
			// Despite its name, 'first' becomes true once the first index is written, so a comma
			// goes before every later index. For example, indices i and j on arr give "arr[i,j]",
			// and an empty list gives "arr[]".
			bool first = false;
			foreach (MilOperand op in Index) {
				if (first) builder.Append(",");
				builder.Append(op.ToString());
				first = true;
			}
			builder.Append("]");
			return builder.ToString();
		}
	}
	public class MilOperandMembered : MilOperand
	{
		public MilOperand Struct;
		public MilOperand Member;
		public override Domain.Managed.Lang.Variable GenOperand()
		{
			// Member access is built from the variables of the structure and of the member.
			return new Domain.Managed.Lang.InstanceMember(this.Struct.GetVariable(), this.Member.GetVariable());
		}
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.Struct.ToString());
			builder.Append(".");
			builder.Append(this.Member.ToString());
			return builder.ToString();
		}
	}
	/// <summary>
	/// Each method only builds the matching MilOperand subclass and sets its type fields. None of
	/// them checks its arguments or translates children.
	/// </summary>
	public class MilOperandGenerator
	{
		public MilOperand GenOperand(DataType type, HexLiteral literal)
		{
			return new MilOperandHexLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, IntLiteral literal)
		{
			// A decimal IntLiteral maps to MilOperandDecLiteral.
			return new MilOperandDecLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, RealLiteral literal)
		{
			return new MilOperandRealLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, LogicalLiteral literal)
		{
			return new MilOperandLogicalLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, StringLiteral literal)
		{
			return new MilOperandStringLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, TimeLiteral literal)
		{
			return new MilOperandTimeLiteral(){ OperandType = type, Literal = literal };
		}
		public MilOperand GenOperand(DataType type, Dictionary.Model.Label label)
		{
			return new MilOperandLabel(){ OperandType = type, Label = label };
		}
		public MilOperand GenOperand(DataType type, Dictionary.Model.Device device, long address, bool typed)
		{
			return new MilOperandDevice(){ OperandType = type, Device = device, Address = address, Typed = typed };
		}
		public MilOperand GenOperand(Dictionary.Model.Function function)
		{
			return new MilOperandFunction(){ VariableType = Domain.Managed.Lang.VariableType.FUN, Function = function };
		}
		public MilOperand GenOperandBitRef(DataType type, MilOperand device, IntNumberLiteral bit)
		{
			return new MilOperandBitRef(){ OperandType = type, Device = device, Bit = bit };
		}
		public MilOperand GenOperandWordRef(DataType type, MilOperand device, IntNumberLiteral keta)
		{
			return new MilOperandWordRef(){ OperandType = type, Device = device, Keta = keta };
		}
		public MilOperand GenOperandIndirectRef(DataType type, MilOperand device)
		{
			return new MilOperandIndirectRef(){ OperandType = type, Device = device };
		}
		public MilOperand GenOperandIndexRef(DataType type, MilOperand device, MilOperand index)
		{
			// An index reference becomes a register modifier, with the translated index operand as
			// the register.
			return new MilOperandRegisterModifier(){ OperandType = type, Device = device, Register = index };
		}
		public MilOperand GenOperandUnitRef(DataType type, MilOperand device, MilOperand unit)
		{
			// The parameter order is swapped on purpose: the unit becomes Block and the device
			// becomes Entry.
			return new MilOperandBlockVariable(){ OperandType = type, Block = unit, Entry = device };
		}
		public MilOperand GenOperandIndexed(DataType type, MilOperand array, MilOperandList index)
		{
			return new MilOperandIndexed(){ OperandType = type, Array = array, Index = index };
		}
		public MilOperand GenOperandMembered(DataType type, MilOperand strucr, MilOperand member)
		{
			return new MilOperandMembered(){ OperandType = type, Struct = strucr, Member = member };
		}
	}

	static class OperandExtention
	{
		/// <summary>
		/// Forwards to the operand's Perform with the translator, and returns the result as a plain
		/// model Operand.
		/// </summary>
		public static Model.Operand Gen(this Model.Operand _this, Model.IOperandProcessor tx, params Model.Operand[] arg)
		{
			return _this.Perform(tx, arg);
		}
		public static MilOperand GenOperand(this Model.Operand _this, Model.IOperandProcessor tx, params Model.Operand[] arg)
		{
			// Casts with 'as', so any result that is not a MilOperand comes back as null. For
			// example, the Perform(Operand) fallback returns a model operand that is not a
			// MilOperand.
			return _this.Perform(tx, arg) as MilOperand;
		}
	}

	public class MilOperandTranslator : IOperandProcessor, IReferenceProcessor, IModifierProcessor, ILiteralProcessor
	{
		/// <summary>
		/// Holds no state, so the translator can share one instance across every Perform call.
		/// </summary>
		protected MilOperandGenerator generator = new MilOperandGenerator();

		/// <summary>
		/// Translates each index in list order. An empty index list gives an empty MilOperandList.
		/// </summary>
		virtual protected MilOperandList GenIndex(OperandList index)
		{
			MilOperandList leb = new MilOperandList();
			foreach (Operand oper in index.List) {
				leb.Add(oper.GenOperand(this));
			}
			return leb;
		}
		#region Genarate Operand
		public Operand Perform(Operand operand, Operand[] arg)
		{
			// Fallback for operand kinds with no specific overload: the operand is returned
			// unchanged, without translation.
			return operand;
		}
		public Operand Perform(IntLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}
		public Operand Perform(HexLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}
		public Operand Perform(RealLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}
		public Operand Perform(StringLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}
		public Operand Perform(TimeLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}
		public Operand Perform(LogicalLiteral literal, Operand[] arg)
		{
			return generator.GenOperand(literal.Type, literal);
		}

		public Operand Perform(LabelReference reference, Operand[] arg)
		{
			return generator.GenOperand(reference.Type, reference.Label);
		}
		public Operand Perform(DeviceReference reference, Operand[] arg)
		{
			// The address must be an IntNumberLiteral. Otherwise the 'as' cast gives null and
			// reading Value throws a NullReferenceException.
			long address = (reference.Address as IntNumberLiteral).Value;
			return generator.GenOperand(reference.Type, reference.Device, address, reference.Typed);
		}
		public Operand Perform(BitReference reference, Operand[] arg)
		{
			MilOperand variable = reference.Variable.GenOperand(this);
			// A Bit that is not an IntNumberLiteral reaches the generator as null and fails later,
			// in GenModifierOperand.
			return generator.GenOperandBitRef(reference.Type, variable, reference.Bit as IntNumberLiteral);
		}
		public Operand Perform(WordReference reference, Operand[] arg)
		{
			MilOperand variable = reference.Variable.GenOperand(this);
			return generator.GenOperandWordRef(reference.Type, variable, reference.Keta as IntNumberLiteral);
		}
		public Operand Perform(IndirectReference reference, Operand[] arg)
		{
			MilOperand device = reference.Device.GenOperand(this);
			return generator.GenOperandIndirectRef(reference.Type, device);
		}
		public Operand Perform(IndexReference reference, Operand[] arg)
		{
			// Writes the index reference's type onto the device model before translating it, so
			// the device operand is built with that type. This changes the input tree, and it only
			// takes effect because it runs before GenOperand.
			reference.Device.Type = reference.Type;
			MilOperand device = reference.Device.GenOperand(this);
			MilOperand index = reference.Index.GenOperand(this);
			return generator.GenOperandIndexRef(reference.Type, device, index);
		}
		public Operand Perform(UnitReference reference, Operand[] arg)
		{
			MilOperand device = reference.Device.GenOperand(this);
			MilOperand unit = reference.Unit.GenOperand(this);
			return generator.GenOperandUnitRef(reference.Type, device, unit);
		}
		public Operand Perform(MemberReference reference, Operand[] arg)
		{
			// The member is passed straight to the generator's two-argument overload, without
			// recursion.
			return generator.GenOperand(reference.Type, reference.Member);
		}
		public Operand Perform(FunctionReference reference, Operand[] arg)
		{
			return generator.GenOperand(reference.Function);
		}
		public Operand Perform(IndexedReference reference, Operand[] arg)
		{
			// The array is translated first, then every index through GenIndex.
			MilOperand array = reference.Array.GenOperand(this);
			MilOperandList index = GenIndex(reference.IndexList);
			return generator.GenOperandIndexed(reference.Type, array, index);
		}
		public Operand Perform(MemberedReference reference, Operand[] arg)
		{
			MilOperand strucr = reference.Struct.GenOperand(this);
			MilOperand member = reference.Member.GenOperand(this);
			return generator.GenOperandMembered(reference.Type, strucr, member);
		}
		public Operand Perform(DeviceTypeSpec expr, Operand[] arg)
		{
			// Translates the left operand, then overwrites its OperandType with the specified
			// type, so an explicit type spec overrides whatever type the generator assigned.
			MilOperand op = expr.left.GenOperand(this);
			op.OperandType = expr.SpecType.Type;
			return op;
		}
		#endregion
	}
}
