using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// MilArgSpec
    /// </summary>
    public class MilArgSpec
    {
        /// <summary>
        /// BOOL
        /// </summary>
        public static MilArgSpec BOOL =
            new MilArgSpec(Lang.VariableType.BOOL);

        /// <summary>
        /// INT
        /// </summary>
        public static MilArgSpec INT =
            new MilArgSpec(Lang.VariableType.INT);

        /// <summary>
        /// DINT
        /// </summary>
        public static MilArgSpec DINT =
            new MilArgSpec(Lang.VariableType.DINT);

        /// <summary>
        /// REAL
        /// </summary>
        public static MilArgSpec REAL =
            new MilArgSpec(Lang.VariableType.REAL);

        /// <summary>
        /// LREAL
        /// </summary>
        public static MilArgSpec LREAL =
            new MilArgSpec(Lang.VariableType.LREAL);

        /// <summary>
        /// Tm
        /// </summary>
        public static MilArgSpec Tm =
            new MilArgSpec(Lang.VariableType.TIME);

        /// <summary>
        /// MinimumRequired
        /// </summary>
        public int MinimumRequired { get; private set; }

        /// <summary>
        /// Type
        /// </summary>
        public VariableType Type;

        /// <summary>
        /// ArgType
        /// </summary>
        public MilArgType ArgType { get; private set; }

        /// <summary>
        /// MilArgSpec
        /// </summary>
        /// <param name="type">VariableType</param>
        /// <param name="minRequired">minimumrequired</param>
        /// <param name="argtype">argType</param>
        public MilArgSpec(VariableType type, int minRequired = -1, MilArgType argtype = MilArgType.None)
        {
            // MinimumRequired and ArgType are not part of Equals or GetHashCode. Only Type decides
            // equality.
            this.Type = type;
            MinimumRequired = minRequired;
            ArgType = argtype;
        }

        /// <summary>
        /// Accepts
        /// </summary>
        /// <param name="arg">arg</param>
        /// <returns>accept : true , not : false</returns>
        public bool Accepts(MilCommandArg arg)
        {
            // Only variable arguments that are Device instances can be accepted. Every other
            // argument kind returns false.
            if (arg is MilVariableArg)
            {
                var varArg = arg as MilVariableArg;
                if (varArg.Variable is Device)
                {
                    var varDev = varArg.Variable as Device;
                    // The device's type must equal Type exactly. A generic type such as ANY_BOOL
                    // only matches a device reported as that same value.
                    return Type.Equals(DeviceType.GetType(varDev));
                }
                else
                {
                    return false;
                }
            }

            // constants or strings .. for now.
            return false;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Type.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilArgSpec;
            return other != null && other.Type.Equals(this.Type);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return Type.ToString();
        }
    }

    /// <summary>
    /// MilCondType
    /// </summary>
    public class MilCondType
    {
        /// <summary>
        /// Always
        /// </summary>
        public static MilCondType Always = new MilCondType(false, true, true, false);

        /// <summary>
        /// Pulse
        /// </summary>
        public static MilCondType Pulse = new MilCondType(false, false, true, false);

        /// <summary>
        /// Fall
        /// </summary>
        public static MilCondType Fall = new MilCondType(true, false, false, false);

        /// <summary>
        /// RealAlways
        /// </summary>
        public static MilCondType RealAlways = new MilCondType(true, true, true, true);

        /// <summary>
        /// OnToOff
        /// </summary>
        public bool OnToOff;

        /// <summary>
        /// OnToOn
        /// </summary>
        public bool OnToOn;

        /// <summary>
        /// OffToOn
        /// </summary>
        public bool OffToOn;

        /// <summary>
        /// OffToOff
        /// </summary>
        public bool OffToOff;

        /// <summary>
        /// MilCondType
        /// </summary>
        /// <param name="n2f">n2f</param>
        /// <param name="n2n">n2n</param>
        /// <param name="f2n">f2n</param>
        /// <param name="f2f">f2f</param>
        public MilCondType(bool n2f, bool n2n, bool f2n, bool f2f)
        {
            // Each flag states whether the condition holds for one signal transition: on to off,
            // on to on, off to on, and off to off.
            OnToOff = n2f;
            OnToOn = n2n;
            OffToOn = f2n;
            OffToOff = f2f;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Packs the four flags into 4 bits, e.g. Always (false,true,true,false) gives 4|2 = 6.
            return (OnToOff ? 8 : 0) | (OnToOn ? 4 : 0) | (OffToOn ? 2 : 0) | (OffToOff ? 1 : 0);
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilCondType;
            return other != null && OnToOff.Equals(other.OnToOff) && OnToOn.Equals(other.OnToOn) &&
                   OffToOn.Equals(other.OffToOn) && OffToOff.Equals(other.OffToOff);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // These checks use reference identity, since == is not overloaded. An equal but
            // separate instance prints as the four booleans, e.g. "FalseTrueTrueFalse".
            if (this == Always) return "Always";
            if (this == Pulse) return "Pulse";
            if (this == Fall) return "Fall";
            return OnToOff.ToString() + OnToOn.ToString() + OffToOn.ToString() + OffToOff.ToString();
        }
    }

    /// <summary>
    /// MilOperatorArg
    /// </summary>
    public class MilOperatorArg : MilCommandArg
    {
        /// <summary>
        /// Operator
        /// </summary>
        public MilOperator Operator;

        /// <summary>
        /// Args
        /// </summary>
        public MilArgSpec[] ArgSpecs { get; set; }

        /// <summary>
        /// SfcOperatorType
        /// </summary>
        public MilSfcOperatorType SfcOperatorType { get; protected set; }

        /// <summary>
        /// MilOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="args">args</param>
        public MilOperatorArg(MilOperator op, params MilArgSpec[] args)
            : base()
        {
            // The params array is stored as given, not copied.
            Operator = op;
            ArgSpecs = args;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Operator.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilOperatorArg;
            if (other != null && other.Operator.Equals(Operator) &&
                ArgSpecs.Count() == other.ArgSpecs.Count())
            {
                // The counts were checked above, so Zip pairs every spec. Specs compare by
                // VariableType only.
                return ArgSpecs.Zip(other.ArgSpecs, (a, b) => a.Equals(b)).All(_ => _);
            }

            return false;
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Prints the operator and the number of specs, e.g. "ANB/0".
            return Operator.ToString() + "/" + ArgSpecs.Count().ToString();
        }
    }

    /// <summary>
    /// MilContactOperatorArg
    /// </summary>
    public abstract class MilContactOperatorArg : MilOperatorArg
    {
        /// <summary>
        /// MilContactOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="args">args</param>
        public MilContactOperatorArg(MilOperator op, params MilArgSpec[] args)
            : base(op, args)
        {
        }
    }

    /// <summary>
    /// MilLoaContactOperatorArg
    /// </summary>
    public class MilLoaContactOperatorArg : MilContactOperatorArg
    {
        /// <summary>
        /// LoaType
        /// </summary>
        public MilLoaType LoaType;

        /// <summary>
        /// CondType
        /// </summary>
        public MilCondType CondType;

        /// <summary>
        /// MilLoaContactOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="loaType">LoaType</param>
        /// <param name="condType">CondType</param>
        /// <param name="args">args</param>
        public MilLoaContactOperatorArg(MilOperator op, MilLoaType loaType, MilCondType condType, params MilArgSpec[] args)
            : base(op, args)
        {
            LoaType = loaType;
            CondType = condType;
        }

        /// <summary>
        /// MilLoaContactOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="loaType">LoaType</param>
        /// <param name="condType">CondType</param>
        /// <param name="sfcOpType">sfcOpType</param>
        /// <param name="args">args</param>
        public MilLoaContactOperatorArg(MilOperator op, MilLoaType loaType, MilCondType condType, MilSfcOperatorType sfcOpType, params MilArgSpec[] args)
            : this(op, loaType, condType, args)
        {
            // Set after the chained constructor, so the SFC type is the only thing that differs
            // from the plain overload.
            SfcOperatorType = sfcOpType;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The argument specs are left out of the hash, and Equals still compares them. This
            // keeps equal objects hashing the same.
            return Operator.GetHashCode() ^ LoaType.GetHashCode() ^ CondType.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilLoaContactOperatorArg;
            // base.Equals also requires the same operator and argument specs.
            return other != null && LoaType.Equals(other.LoaType) && CondType.Equals(other.CondType) && base.Equals(obj);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return Operator.ToString() + "(" + LoaType.ToString() + " " + CondType.ToString() + ")";
        }
    }

    /// <summary>
    /// MilSetContactOperatorArg
    /// </summary>
    public class MilSetContactOperatorArg : MilContactOperatorArg
    {
        /// <summary>
        /// CondType
        /// </summary>
        public MilCondType CondType;

        /// <summary>
        /// MilSetContactOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="condType">CondType</param>
        /// <param name="args">args</param>
        public MilSetContactOperatorArg(MilOperator op, MilCondType condType, params MilArgSpec[] args)
            : base(op, args)
        {
            CondType = condType;
        }

        /// <summary>
        /// MilSetContactOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="condType">CondType</param>
        /// <param name="sfcOpType">sfcOpType</param>
        /// <param name="args">args</param>
        public MilSetContactOperatorArg(MilOperator op, MilCondType condType, MilSfcOperatorType sfcOpType, params MilArgSpec[] args)
            : this(op, condType, args)
        {
            SfcOperatorType = sfcOpType;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The base hash is the operator hash, so condition and operator both count.
            return CondType.GetHashCode() ^ base.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilSetContactOperatorArg;
            return other != null && other.CondType.Equals(CondType) && base.Equals(obj);
        }
    }

    /// <summary>
    /// MilCoilOperatorArg
    /// </summary>
    public class MilCoilOperatorArg : MilOperatorArg
    {
        /// <summary>
        /// CondType
        /// </summary>
        public MilCondType CondType;

        /// <summary>
        /// MilCoilOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="condType">CondType</param>
        /// <param name="args">args</param>
        public MilCoilOperatorArg(MilOperator op, MilCondType condType, params MilArgSpec[] args)
            : base(op, args)
        {
            CondType = condType;
        }

        /// <summary>
        /// MilCoilOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="condType">CondType</param>
        /// <param name="sfcOpType">sfcOpType</param>
        /// <param name="args">args</param>
        public MilCoilOperatorArg(MilOperator op, MilCondType condType, MilSfcOperatorType sfcOpType, params MilArgSpec[] args)
            : this(op, condType, args)
        {
            SfcOperatorType = sfcOpType;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return Operator.GetHashCode() ^ CondType.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilCoilOperatorArg;
            // Since base.Equals uses only a MilOperatorArg cast, a coil can equal a subclass
            // instance with a matching condition.
            return other != null && CondType.Equals(other.CondType) && base.Equals(obj);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return Operator.ToString() + "(" + CondType.ToString() + ")";
        }
    }

    /// <summary>
    /// MilExtendedOperatorArg
    /// </summary>
    public class MilExtendedOperatorArg : MilOperatorArg
    {
        /// <summary>
        /// Step
        /// </summary>
        public int Step;

        /// <summary>
        /// CondType
        /// </summary>
        public MilCondType CondType;

        /// <summary>
        /// Name
        /// </summary>
        public string Name;

        /// <summary>
        /// Code
        /// </summary>
        public int Code { get { return ArgSpecs.Count(); } }

        /// <summary>
        /// MilExtendedOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="step">step</param>
        /// <param name="condType">CondType</param>
        /// <param name="name">name</param>
        /// <param name="args">args</param>
        public MilExtendedOperatorArg(MilOperator op, int step, MilCondType condType, string name, params MilArgSpec[] args)
            : base(op, args)
        {
            // Code is not stored. It is always the number of argument specs.
            Step = step;
            CondType = condType;
            Name = name;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Name must not be null here or in Equals.
            return Step.GetHashCode() ^ CondType.GetHashCode() ^ Name.GetHashCode() ^ base.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : yes , false : no</returns>
        public override bool Equals(object obj)
        {
            var other = obj as MilExtendedOperatorArg;
            if (other != null && other.Step.Equals(Step))
            {
                // Code is compared here even though base.Equals compares the spec counts again.
                if (other.Code.Equals(Code) && other.CondType.Equals(CondType) && other.Name.Equals(Name))
                {
                    return base.Equals(obj);
                }
            }

            return false;
        }
    }

    /// <summary>
    /// MilStatementOperatorArg
    /// </summary>
    public class MilStatementOperatorArg : MilOperatorArg
    {
        /// <summary>
        /// Step
        /// </summary>
        public int Step;

        /// <summary>
        /// MilStatementOperatorArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="step">step</param>
        /// <param name="args">args</param>
        public MilStatementOperatorArg(MilOperator op, int step, params MilArgSpec[] args)
            : base(op, args)
        {
            Step = step;
        }
    }

    /// <summary>
    /// MilMiscCommandArg
    /// </summary>
    public class MilMiscCommandArg : MilOperatorArg
    {
        /// <summary>
        /// MilMiscCommandArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="args">args</param>
        public MilMiscCommandArg(MilOperator op, params MilArgSpec[] args)
            : base(op, args)
        {
        }

        /// <summary>
        /// MilMiscCommandArg
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="sfcOpType">sfcOpType</param>
        /// <param name="args">args</param>
        public MilMiscCommandArg(MilOperator op, MilSfcOperatorType sfcOpType, params MilArgSpec[] args)
            : this(op, args)
        {
            SfcOperatorType = sfcOpType;
        }
    }

    /// <summary>
    /// OperatorInfo
    /// </summary>
    public class MilOperatorInfo
    {
        /// <summary>
        /// Operators in this set must stand without a contact in front. All others are allowed with
        /// one. Both queries below read only this set.
        /// </summary>
        private static HashSet<MilOperator> WithoutContactCoils = new HashSet<MilOperator>()
        {
            MilOperator.FEND, MilOperator.END, MilOperator.QMSEND,
            MilOperator.IRET, MilOperator.RET, MilOperator.FOR,
            MilOperator.NEXT, MilOperator.JMP, MilOperator.MCR,
            MilOperator.NOPLF, MilOperator.IMASK,
            MilOperator.SRET, MilOperator.STL, MilOperator.STLRET,
            MilOperator.CSSYNC, MilOperator.ECSSYNC,
            MilOperator.CSJMP, MilOperator.ECSJMP
        };

        /// <summary>
        /// IsWithContactPermitted
        /// </summary>
        /// <param name="op">Operator</param>
        /// <returns>true : Yes, false : No.</returns>
        public static bool IsWithContactPermitted(MilOperator op)
        {
            // An operator is permitted with a contact exactly when it is not in the set, so the
            // two checks are always complementary.
            return !WithoutContactCoils.Contains(op);
        }

        /// <summary>
        /// IsWithoutContactPermitted
        /// </summary>
        /// <param name="op">Operator</param>
        /// <returns>true : Yes, false : No.</returns>
        public static bool IsWithoutContactPermitted(MilOperator op)
        {
            return WithoutContactCoils.Contains(op);
        }
    }
}
