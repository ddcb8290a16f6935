using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// MilSequence
    /// </summary>
    public class MilSequence
    {
        /// <summary>
        /// Elements
        /// </summary>
        public List<MilElement> Elements = new List<MilElement>();

        /// <summary>
        /// MilSequence
        /// </summary>
        /// <param name="elements">elements</param>
        public MilSequence(params MilElement[] elements)
        {
            // Elements keep the order they were passed in, and equality compares them in that
            // order.
            Elements.AddRange(elements);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The hash is built from the elements in order, consistent with Equals.
            unchecked
            {
                int hash = 17;
                foreach (var e in Elements)
                {
                    hash = hash * 31 + (e?.GetHashCode() ?? 0);
                }
                return hash;
            }
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : Same, false : Different</returns>
        public override bool Equals(object obj)
        {
            MilSequence other = obj as MilSequence;
            if (other == null) return false;
            // Equality is element by element, in order, using each element's own Equals.
            return Elements.SequenceEqual(other.Elements);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Elements are joined with a single space using their ToString, e.g. "OUT(Always) Y0".
            return string.Join(" ", Elements);
        }
    }

    /// <summary>
    /// MilElement
    /// </summary>
    public class MilElement
    {
        /// <summary>
        /// MilElement
        /// </summary>
        public MilElement()
        {
        }
    }

    /// <summary>
    /// MilFrontEndElement
    /// </summary>
    public class MilFrontEndElement : MilElement
    {
        /// <summary>
        /// SourceLocation
        /// </summary>
        public AbsoluteLocation SourceLocation { get; set; }

        /// <summary>
        /// MilFrontEndElement
        /// </summary>
        public MilFrontEndElement()
        {
            // An element built this way has no source position. Readers of SourceLocation must
            // allow null.
            SourceLocation = null;
        }

        /// <summary>
        /// MilFrontEndElement
        /// </summary>
        /// <param name="loc">Location</param>
        public MilFrontEndElement(AbsoluteLocation loc)
        {
            SourceLocation = loc;
        }
    }

    /// <summary>
    /// MilAnnotation
    /// </summary>
    public class MilAnnotation : MilFrontEndElement
    {
        /// <summary>
        /// Key
        /// </summary>
        public string Key;

        /// <summary>
        /// Properties
        /// </summary>
        public Dictionary<string, string> Properties = new Dictionary<string, string>();
        
        /// <summary>
        /// MilAnnotation
        /// </summary>
        /// <param name="key">Key</param>
        public MilAnnotation(string key)
        {
            Key = key;
        }

        /// <summary>
        /// MilAnnotation
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="props">props</param>
        public MilAnnotation(string key, params string[] props)
        {
            Key = key;
            // Props are read as alternating key and value, e.g. ("NAME","fb1","TYPE","x") gives
            // two entries. An odd count throws on the last key. A repeated key throws from
            // Dictionary.Add.
            for (int i = 0; i < props.Count(); i = i + 2)
            {
                Properties.Add(props[i], props[i + 1]);
            }
        }

        /// <summary>
        /// MilAnnotation
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="props">props</param>
        public MilAnnotation(string key, Dictionary<string, string> props)
        {
            Key = key;
            // Entries are copied one by one, so later changes to the caller's dictionary do not
            // reach this annotation.
            foreach (var kvp in props)
            {
                Properties.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Only Key is hashed. Annotations that differ only in Properties share a hash, which
            // is consistent with Equals.
            return Key.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : Yes , false : No</returns>
        public override bool Equals(object obj)
        {
            MilAnnotation other = obj as MilAnnotation;
            // Properties are compared as a sequence of pairs in enumeration order, not as a set.
            // The same pairs added in a different order may compare unequal.
            return other != null && Key.Equals(other.Key) && this.Properties.SequenceEqual(other.Properties);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The key is followed directly by the pairs with no separator, e.g. "@BE/NOP[NUM, 3]".
            return Key + string.Join(",", Properties);
        }
    }
    
    /// <summary>
    /// MilCommand
    /// </summary>
    public class MilCommand : MilFrontEndElement
    {
        /// <summary>
        /// Operator
        /// </summary>
        public MilOperatorArg Operator { get; private set; }

        /// <summary>
        /// Args
        /// </summary>
        public List<MilCommandArg> Args = new List<MilCommandArg>();

        /// <summary>
        /// MilCommand
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="args">args</param>
        public MilCommand(MilOperatorArg op, params MilCommandArg[] args)
        {
            // Operator is stored but takes no part in Equals or GetHashCode below. Two commands
            // with the same arguments compare equal whatever their operator.
            Operator = op;
            Args.AddRange(args);
        }

        /// <summary>
        /// GetArg
        /// </summary>
        /// <param name="i">index</param>
        /// <returns>Command Arg</returns>
        public MilCommandArg GetArg(int i)
        {
            return Args[i];
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The hash is built from the arguments in order, consistent with Equals.
            unchecked
            {
                int hash = 17;
                foreach (var a in Args)
                {
                    hash = hash * 31 + (a?.GetHashCode() ?? 0);
                }
                return hash;
            }
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : Yes , false : No</returns>
        public override bool Equals(object obj)
        {
            MilCommand other = obj as MilCommand;
            return other != null && this.Args.SequenceEqual(other.Args);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // A null operator prints as an empty string followed by a space.
            return Operator?.ToString() + " " + string.Join(" ", Args);
        }
    }

    /// <summary>
    /// MilCommandArg
    /// </summary>
    public class MilCommandArg
    {
        /// <summary>
        /// MilCommandArg
        /// </summary>
        public MilCommandArg()
        {
        }
    }

    /// <summary>
    /// MilVariableArg
    /// </summary>
    public class MilVariableArg : MilCommandArg
    {
        /// <summary>
        /// Variable
        /// </summary>
        public Variable Variable;

        /// <summary>
        /// MilVariableArg
        /// </summary>
        /// <param name="variable">variable</param>
        public MilVariableArg(Variable variable)
        {
            Variable = variable;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Variable must be non-null here, in Equals and in ToString, or a
            // NullReferenceException follows.
            return Variable.GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>true : Yes , false : No</returns>
        public override bool Equals(object obj)
        {
            MilVariableArg other = obj as MilVariableArg;
            return other != null && Variable.Equals(other.Variable);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return Variable.ToString();
        }
    }
}
