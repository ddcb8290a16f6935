/*
 * Models one ladder instruction as an operator, an ordered argument list, string properties and an
 * optional Note. Arguments can be variables, plain strings or operators. Operators carry their
 * text and an array of MilArgSpec, and the coil and contact subclasses add a MilCondType.
 * CircuitElement equality compares the operator, the argument sequence and the Note but not
 * Properties, while its hash uses the operator alone. CircuitElementVariableArg can report whether
 * its variable, or part of an array or instance member inside it, is an UndefinedLabel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    public class CircuitElement
    {
        public CircuitElementOperatorArg Operator { get; set; }
        /// <summary>
        /// Both constructors replace these initial collections with the ones passed in. The params
        /// constructor copies the array into a new list and starts with an empty property
        /// dictionary.
        /// </summary>
        public List<CircuitElementArg> Args = new List<CircuitElementArg>();
        public Dictionary<String, String> Properties = new Dictionary<String, String>();

        public CircuitElement(CircuitElementOperatorArg op, List<CircuitElementArg> args, Dictionary<String, String> props)
        {
            Operator = op;
            Args = args;
            Properties = props;
        }

        /// <summary>
        /// With no arguments given, params passes an empty array, so Args becomes an empty list.
        /// </summary>
        public CircuitElement(CircuitElementOperatorArg op, params CircuitElementArg[] args) : 
            this(op, args.ToList(), new Dictionary<String, String>())
        {
        }

        /// <summary>
        /// Returns null when no operator is set, and IsOperatorType then returns false.
        /// </summary>
        public String OperatorType
        {
            get
            {
                if (Operator != null) {
                    return Operator.Text;
                }
                return null;
            }
        }

        /// <summary>
        /// type must not be null, because the call is made on it and a null type throws
        /// NullReferenceException. The comparison is ordinal and case-sensitive.
        /// </summary>
        public bool IsOperatorType(String type)
        {
            return type.Equals(OperatorType);
        }

        /// <summary>
        /// True only when the operator is a CircuitElementCoilOperatorArg, which includes the
        /// operator built by Ist. Contact operators give false.
        /// </summary>
        public bool IsCoil
        {
            get { return Operator is CircuitElementCoilOperatorArg; }
        }

        public Note Note { get; set; }

        /// <summary>
        /// Operator must be set here and in Equals and ToString, or they throw. Elements that
        /// differ only in their arguments share a hash, and Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return Operator.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            CircuitElement ce = obj as CircuitElement;
            return (ce != null && Operator.Equals(ce.Operator) &&
                    Args.SequenceEqual(ce.Args) &&
                    ((Note == null && ce.Note == null) ||
                     (Note != null && ce.Note != null && Note.Equals(ce.Note))));
        }

        /// <summary>
        /// Properties are joined as KeyValuePair text. For example, operator a with one variable
        /// argument and property note=hi gives op(a) v(&lt;variable&gt;):[note, hi]; with no Note.
        /// </summary>
        public override string ToString()
        {
            return Operator.ToString() + " " + String.Join(" ", Args) + ":" + String.Join(":", Properties) + (Note == null ? "" : Note.ToString()) + ";";
        }
    }

    /// <summary>
    /// Common base for every entry placed in CircuitElement.Args. It adds no members.
    /// </summary>
    public abstract class CircuitElementArg
    {
    }

    public class CircuitElementVariableArg : CircuitElementArg
    {
        public Variable Variable { get; set; }

        /// <summary>
        /// True when the array itself or any index is directly an UndefinedLabel, for example a[i]
        /// with i undefined. Expressions inside the indices are not searched further.
        /// </summary>
        bool HasUndefinedLabel(ArrayMember array)
        {
            return ((array.Array is UndefinedLabel) || array.Indices.Any(e => e is UndefinedLabel));
        }

        /// <summary>
        /// Tests the block and the member for UndefinedLabel. An ArrayMember block is searched one
        /// level down. The member side is followed through nested arrays or instance members,
        /// recursing for chains such as a.b.c.
        /// </summary>
        bool HasUndefinedLabel(InstanceMember instance)
        {
            Variable block = instance.Block;
            Variable member = instance.Member;

            if ((block is UndefinedLabel) || (member is UndefinedLabel))
            {
                return true;
            }

            if ((block is ArrayMember) && HasUndefinedLabel(block as ArrayMember))
            {
                return true;
            }
            if (member is ArrayMember)
            {
                if (HasUndefinedLabel(member as ArrayMember))
                {
                    return true;
                }
            }
            else if (member is InstanceMember && HasUndefinedLabel(member as InstanceMember))
            {
                return true;
            }
            return false;
        }

        public bool HasUndefinedVariable
        {
            get
            {
                // Dispatches on the variable's runtime type. A variable of any other kind gives
                // false, and so does null.
                if (Variable is ArrayMember)
                {
                    return HasUndefinedLabel(Variable as ArrayMember);
                }
                else if (Variable is InstanceMember)
                {
                    return HasUndefinedLabel(Variable as InstanceMember);
                }
                else if (Variable is UndefinedLabel)
                {
                    return true;
                }
                return false;
            }
        }

        public CircuitElementVariableArg(Variable v)
        {
            Variable = v;
        }

        /// <summary>
        /// Variable must not be null for hashing or for Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Variable.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            CircuitElementVariableArg cevarg = obj as CircuitElementVariableArg;
            return (cevarg != null && Variable.Equals(cevarg.Variable));
        }

        public override string ToString()
        {
            return "v(" + Variable + ")";
        }
    }

    public class CircuitElementStringArg : CircuitElementArg
    {
        public String Text { get; set; }

        public CircuitElementStringArg(String p)
        {
            Text = p;
        }

        /// <summary>
        /// A null Text hashes to 0, and String.Equals treats two null texts as equal, so the two
        /// stay consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return Text == null ? 0 : Text.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            CircuitElementStringArg cesarg = obj as CircuitElementStringArg;
            return (cesarg != null && String.Equals(Text, cesarg.Text));
        }

        public override string ToString()
        {
            return "s(" + Text + ")";
        }
    }

    public abstract class CircuitElementOperatorArg : CircuitElementArg
    {
        public String Text { get; set; }
        /// <summary>
        /// ArgSpecs is used by equality and by ArgNum, and it must be non-null for both.
        /// </summary>
        public MilArgSpec[] ArgSpecs;

        public int ArgNum
        {
            // Counts the parameter specs. For example, the operator built by Ist has one spec, so
            // this gives 1.
            get { return ArgSpecs.Count(); }
        }

        public CircuitElementOperatorArg(String p, MilArgSpec[] argSpecs)
        {
            Text = p;
            ArgSpecs = argSpecs;
        }

        /// <summary>
        /// The hash uses Text only. Operators with the same text but different specs collide, and
        /// Equals separates them.
        /// </summary>
        public override int GetHashCode()
        {
            return Text.GetHashCode();
        }

        /// <summary>
        /// Compares only Text and ArgSpecs. A coil and a contact operator with the same text and
        /// specs are therefore equal, because neither CondType nor the runtime type is checked.
        /// </summary>
        public override bool Equals(object obj)
        {
            CircuitElementOperatorArg ceop = obj as CircuitElementOperatorArg;
            if (ceop != null)
            {
                return ceop.Text.Equals(Text) && ArgSpecs.SequenceEqual(ceop.ArgSpecs);
            }
            return false;
        }

        public override string ToString()
        {
            return "op(" + Text + ")";
        }
    }

    /// <summary>
    /// Coil operator. Operator and Args are aliases for the base Text and ArgSpecs.
    /// </summary>
    public class CircuitElementCoilOperatorArg : CircuitElementOperatorArg
    {
        public const String CoilOperator = "c";
        public const String IstOperator = "ist";
        public MilCondType CondType;

        public String Operator
        {
            get { return Text; }
        }

        public MilArgSpec[] Args
        {
            get { return ArgSpecs; }
        }

        public CircuitElementCoilOperatorArg(String p, MilCondType condType, params MilArgSpec[] argSpecs)
            : base(p, argSpecs)
        {
            CondType = condType;
        }
    }

    /// <summary>
    /// Contact operator, with the same aliases and the same CondType field as the coil operator.
    /// </summary>
    public class CircuitElementContactOperatorArg : CircuitElementOperatorArg
    {
        public const String AContactOperator = "a";
        public const String BContactOperator = "b";
        public const String EqOperator = "=";
        public const String NeqOperator = "<>";
        public const String GtOperator = ">";
        public const String LtOperator = "<";
        public const String GeOperator = ">=";
        public const String LeOperator = "<=";

        public MilCondType CondType;

        public String Operator
        {
            get { return Text; }
        }

        public MilArgSpec[] Args
        {
            get { return ArgSpecs; }
        }

        public CircuitElementContactOperatorArg(String p, MilCondType condType, params MilArgSpec[] argSpecs)
            : base(p, argSpecs)
        {
            CondType = condType;
        }
    }
}
