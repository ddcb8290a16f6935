/*
 * Defines the operand tree the translator builds from parsed source: syntax nodes, modifiers,
 * literals and resolved references, all derived from Operand. Processing uses double dispatch. A
 * caller passes any IOperandProcessor to Perform, and OperandEx<T> checks whether that processor
 * also implements the family's interface (modifier, syntax, literal or reference). Each concrete
 * node then calls tx.Perform(this, arg), so overload resolution picks the method for its own type.
 * Childs exposes a node's sub-operands in a fixed order for tree walks. Time literals also carry
 * the unit arithmetic that turns day, hour, minute, second and millisecond values into
 * milliseconds.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
    using Device = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Device;
    using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
    using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;

    using Mileria.GXW3.Domain;
    using Mileria.GXW3.Domain.Managed.Lang;

    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

    /// <summary>
    /// Base for modifier nodes; they reach their own processor overloads only when the processor
    /// implements IModifierProcessor.
    /// </summary>
    public class Modifier: OperandEx<IModifierProcessor>
    {
    }

    public class BitReference : Modifier
    {
        public Operand Variable;
        public Operand Bit;

        /// <summary>
        /// Overriding with the typed processor makes this statically a BitReference, so the
        /// processor's BitReference overload is chosen; each sibling class repeats this override
        /// for the same reason.
        /// </summary>
        public override Operand Perform(IModifierProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        /// <summary>
        /// Returns Variable then Bit in that order; a null field still takes its slot as a null
        /// entry, so walkers must allow nulls.
        /// </summary>
        public override Operand[] Childs()
        {
            return ToChilds(Variable, Bit);
        }
    }

    public class WordReference : Modifier
    {
        public Operand Variable;
        public Operand Keta;

        public override Operand Perform(IModifierProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Variable, Keta);
        }
    }

    public class IndirectReference : Modifier
    {
        public Operand Device;

        public override Operand Perform(IModifierProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Device);
        }
    }

    public class IndexReference : Modifier
    {
        public Operand Device;
        public Operand Index;

        public override Operand Perform(IModifierProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Device, Index);
        }
    }

    public class UnitReference : Modifier
    {
        public Operand Device;
        public Operand Unit;

        public override Operand Perform(IModifierProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Device, Unit);
        }
    }

    public class SyntaxOperand: OperandEx<ISyntaxProcessor>
    {

    }

    public class Identifier : SyntaxOperand
    {
        public string Symbol;

        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Has no Perform override, so processing dispatches it through Identifier's override and the
    /// processor sees it as an Identifier.
    /// </summary>
    public class KetaIdentifier : Identifier
    {
        public Operand KetaSpec;
    }

    public class MELSECDeviceSpec : SyntaxOperand
    {
        public Operand Device;

        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Device);
        }
    }
    public class DeviceSpec : SyntaxOperand
    {
        public Operand DeviceName;
        public Operand Address;
        /// <summary>
        /// A flag only; it is not part of Childs, so tree walks see just DeviceName and Address.
        /// </summary>
        public bool Modifier;

        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(DeviceName, Address);
        }

    }

    public class IecVariableSpec : SyntaxOperand
    {
        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Holds the shared left/right pair and child order for DotSpec and IndexSpec; it has no
    /// Perform of its own, so a bare instance falls to OperandEx's default typed Perform.
    /// </summary>
    public class SyntaxReference2 : SyntaxOperand
    {
        public Operand left;
        public Operand right;

        public override Operand[] Childs()
        {
            return ToChilds(left, right);
        }
    }

    public class DotSpec : SyntaxReference2
    {
        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class IndexSpec : SyntaxReference2
    {
        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Children are SpecType then left; the two subclasses differ only in which processor overload
    /// their Perform selects.
    /// </summary>
    public class TypeSpec : SyntaxOperand
    {
        public Operand SpecType;
        public Operand left;

        public override Operand[] Childs()
        {
            return ToChilds(SpecType, left);
        }
    }

    public class LiteralTypeSpec : TypeSpec
    {
        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class DeviceTypeSpec : TypeSpec
    {
        public override Operand Perform(ISyntaxProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Base for literals, whose processors must implement ILiteralProcessor to get literal-specific
    /// dispatch.
    /// </summary>
    public class Literal: OperandEx<ILiteralProcessor>
    {
        public string Symbol;
        public bool HoldSymbol;
    }

    /// <summary>
    /// NumberLiteral and IntNumberLiteral have no Perform overrides; only their concrete subclasses
    /// select their own processor overloads.
    /// </summary>
    public class NumberLiteral : Literal
    {
    }

    public class IntNumberLiteral : NumberLiteral
    {
        public long Value;
        public bool CheckUS;
    }

    public class HexLiteral : IntNumberLiteral
    {
        public int Base;
        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Shares the Value and CheckUS fields of IntNumberLiteral with HexLiteral but dispatches to
    /// its own overload; Negate comes from SignedLiteral.
    /// </summary>
    public class IntLiteral : IntNumberLiteral, SignedLiteral
    {
        public bool Negate { get; set; }

        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class RealLiteral : NumberLiteral, SignedLiteral
    {
        public double Value;
        public bool ExponentSpec;
        public bool Negate { get; set; }

        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class StringLiteral : Literal
    {
        public string String;

        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Subclasses supply BaseNumber, the number of milliseconds in one unit, and LimitNumber; the
    /// conversion methods here only multiply by BaseNumber.
    /// </summary>
    public class TimeLiteral : NumberLiteral, SignedLiteral
    {
        public long Value;
        public NumberLiteral Number;
        public TimeLiteral Child;
        public bool WS_Error;

        /// <summary>
        /// Both are 0 here, so a plain TimeLiteral converts every value to 0 milliseconds;
        /// DayInterval overrides only BaseNumber and keeps LimitNumber at 0.
        /// </summary>
        public virtual long BaseNumber => 0;
        public virtual long LimitNumber => 0;
        public long ToMillisecond(long value)
        {
            return this.BaseNumber * value;
        }

        /// <summary>
        /// The product is cast to long, which drops the fraction toward zero: on an HourInterval
        /// 1.5 gives 3600000 * 1.5 = 5400000, and on a MillisecondInterval 2.7 gives 2.
        /// </summary>
        public long ToMillisecond(double value)
        {
            return (long)(this.BaseNumber * value);
        }

        public bool Negate { get; set; }

        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// BaseNumber traces Day(1) to Hour(24), Minute(1440), Second(86400) and Millisecond(86400000),
    /// so one day is 86400000 ms.
    /// </summary>
    public class DayInterval : TimeLiteral
    {
        public override long BaseNumber => Day(1);
        /// <summary>
        /// Each unit's static helper scales by its factor and hands on to the next smaller unit, so
        /// every conversion ends in Millisecond.
        /// </summary>
        public static long Day(long value)
        {
            return HourInterval.Hour(value * 24);
        }
    }

    public class HourInterval : TimeLiteral
    {
        /// <summary>
        /// LimitNumber is 24 here, 60 for minutes and seconds and 1000 for milliseconds, the same
        /// factors the helpers use to step between units; HourInterval.BaseNumber works out to
        /// 3600000.
        /// </summary>
        public override long LimitNumber => 24;
        public override long BaseNumber => Hour(1);
        public static long Hour(long value)
        {
            return MinuteInterval.Minute(value * 60);
        }
    }

    public class MinuteInterval : TimeLiteral
    {
        public override long LimitNumber => 60;
        public override long BaseNumber => Minute(1);
        public static long Minute(long value)
        {
            return SecondInterval.Second(value * 60);
        }
    }

    public class SecondInterval : TimeLiteral
    {
        public override long LimitNumber => 60;
        public override long BaseNumber => Second(1);
        public static long Second(long value)
        {
            return MillisecondInterval.Millisecond(value * 1000);
        }
    }

    public class MillisecondInterval : TimeLiteral
    {
        public override long LimitNumber => 1000;
        public override long BaseNumber => Millisecond(1);

        /// <summary>
        /// Identity: the end of the conversion chain, already in milliseconds.
        /// </summary>
        public static long Millisecond(long value)
        {
            return value;
        }
    }

    public class LogicalLiteral : Literal
    {
        public bool Value;

        public override Operand Perform(ILiteralProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    /// <summary>
    /// Root of every node; Type, OriginalType and Location are virtual so any subclass may override
    /// them.
    /// </summary>
    public class Operand
    {
        /// <summary>
        /// Fallback dispatch: nodes that are not OperandEx, such as Nop and OperandList, reach the
        /// processor with this typed as Operand.
        /// </summary>
        public virtual Operand Perform(IOperandProcessor tx, params Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public virtual DataType Type { get; set; }
        public virtual DataType OriginalType { get; set; }
        public virtual Location Location { get; set; }

        /// <summary>
        /// Returns the params array as given, so fields appear in argument order, null entries
        /// included.
        /// </summary>
        protected Operand[] ToChilds(params Operand[] childs)
        {
            return childs;
        }

        /// <summary>
        /// Leaves have no children; each call allocates a new empty array.
        /// </summary>
        public virtual Operand[] Childs()
        {
            return new Operand[] { };
        }
    }

    /// <summary>
    /// Binds a node family to its processor interface T; subclasses override the typed Perform, not
    /// the general one.
    /// </summary>
    public abstract class OperandEx<T>: Operand where T : IOperandProcessor
    {
        /// <summary>
        /// Sealed so every family node goes through this check: a processor implementing T gets the
        /// typed overload, and any other processor gets IOperandProcessor's Perform with this node.
        /// </summary>
        public sealed override Operand Perform(IOperandProcessor tx, params Operand[] arg)        
        {
            if (tx is T)
            {
                T res = (T)tx;
                return Perform(res, arg);
            }
            return tx.Perform(this, arg);
        }

        /// <summary>
        /// Default for family classes that do not override it, such as SyntaxReference2 and
        /// TypeSpec; it calls whichever overload on T best matches the static type
        /// OperandEx&lt;T&gt;.
        /// </summary>
        public virtual Operand Perform(T tx  , Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class OperandListBase<T>: Operand
    {
        /// <summary>
        /// Starts empty rather than null, so callers can add entries at once.
        /// </summary>
        public List<T> List = new List<T>();
    }

    public class OperandList: OperandListBase<Operand>
    {
        /// <summary>
        /// ToArray copies the list into a new array, so changing the result does not change List;
        /// an empty list yields an empty array.
        /// </summary>
        public override Operand[] Childs()
        {
            return List.ToArray();
        }
    }

    /// <summary>
    /// Has no fields or overrides: it dispatches through Operand.Perform and reports no children.
    /// </summary>
    public class Nop: Operand
    {

    }

    public class Reference : OperandEx<IReferenceProcessor>
    {
    }

    public class LabelReference : Reference
    {
        public Label Label;

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class DeviceReference : Reference
    {
        public Device Device;
        public Operand Address;
        public bool Typed;
        /// <summary>
        /// Tests the symbol's integer value against six fixed values and returns true only for
        /// those; any other value returns false.
        /// </summary>
        public bool IsCoilDevice(DeviceSymbol symbol)
        {
            switch((int)symbol)
            {
                case 28:
                case 31:
                case 34:
                case 37:
                case 40:
                case 43:
                    return true;

                default:
                    return false;
            }
        }

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }
    public class MemberReference : Reference
    {
        public Label Member;

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class FunctionReference : Reference
    {
        public Function Function;

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }
    }

    public class IndexedReference : Reference
    {
        public Operand Array;
        public OperandList IndexList;

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        /// <summary>
        /// IndexList is a single child, the OperandList itself; walkers reach the individual
        /// indexes through its own Childs.
        /// </summary>
        public override Operand[] Childs()
        {
            return ToChilds(Array, IndexList);
        }
    }

    public class MemberedReference : Reference
    {
        public Operand Struct;
        public Operand Member;

        public override Operand Perform(IReferenceProcessor tx, Operand[] arg)
        {
            return tx.Perform(this, arg);
        }

        public override Operand[] Childs()
        {
            return ToChilds(Struct, Member);
        }
    }
}
