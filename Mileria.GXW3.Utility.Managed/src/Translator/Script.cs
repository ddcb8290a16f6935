/*
 * Builds and parses a flat line format in which each element is an operator with space-separated
 * arguments, followed by ':'-separated key=value properties and ended by ';', as in "op a b:k=v;".
 * The Prop, Props, Args and Elem helpers compose this text from the inside out. ParseElement
 * splits one element back into an ElemSeg, and ElemSeg.ToString rebuilds the text through the same
 * helpers. Also holds the type and property names used in elements, and maps comment storage types
 * to and from their one-letter codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator
{
    public class Script
    {
        public const string NewLine = @"\";
        public const string ElementSeparator = @";";
        public const string PropertySeparator = @":";
        public const string PropertyKeyValueSeparator = @"=";
        public const string ArgSeparator = @" ";

        /// <summary>
        /// For example, "mov a b:k=v" gives operator "mov", arguments ["a","b"] and properties {k:
        /// v}. A ';' terminator is not removed here, so it would stay on the last segment.
        /// </summary>
        public static ElemSeg ParseElement(string p)
        {
            var ps = p.Split(PropertySeparator.ToCharArray());
            if (ps.Length == 0)
                return new ElemSeg();

            // Consecutive spaces give empty arguments, which IsValid reports as missing.
            var os = ps[0].Split(ArgSeparator.ToCharArray());

            var kvl = new List<string>(ps);
            kvl.RemoveAt(0);
            var kv = new Dictionary<string, string>();
            foreach (string prop in kvl)
            {
                // Each property segment needs a '=', or xs[1] throws IndexOutOfRangeException; a
                // repeated key makes Dictionary.Add throw ArgumentException.
                var xs = prop.Split(PropertyKeyValueSeparator.ToCharArray());
                kv.Add(xs[0], xs[1]);
            }

            string op = os[0];
            var aa = new List<string>(os);
            aa.RemoveAt(0);
            return new ElemSeg(op, aa.ToArray(), kv);
        }

        public static string Prop(string k, string v)
        {
            // A null or empty value gives null, which Props leaves out, so an empty property is
            // never written.
            return string.IsNullOrEmpty(v) ? null : (k + PropertyKeyValueSeparator + v);
        }
        public static string Props(params string[] props)
        {
            return string.Join(PropertySeparator, from prop in props where prop != null select prop);
        }

        public static string Props(Dictionary<string, string> props)
        {
            return Props((from kv in props select Prop(kv.Key, kv.Value)).ToArray());
        }

        public static string Props(string args, params string[] props)
        {
            // No ':' is added when the props array is empty, so a bare "op" stays bare.
            return args + (props.Length == 0 ? "" : (PropertySeparator + Props(props)));
        }

        public static string Props(string args, Dictionary<string, string> props)
        {
            return args + (props.Count <= 0 ? "" : (PropertySeparator + Props(props)));
        }

        public static string Args(params string[] args)
        {
            return string.Join(ArgSeparator, args);
        }

        public static string Args(string op, params string[] args)
        {
            // Likewise, an operator with no arguments gets no trailing space.
            return op + (args.Length == 0 ? "" : (ArgSeparator + Args(args)));
        }

        public static string Elem(params string[] props)
        {
            // Each Elem overload ends the element with ';', the ElementSeparator.
            return Props(props) + ElementSeparator;
        }

        public static string Elem(Dictionary<string, string> props)
        {
            return Props(props) + ElementSeparator;
        }

        public static string Elem(string op, params string[] props)
        {
            return Props(op, props) + ElementSeparator;
        }

        public static string Elem(string op, Dictionary<string, string> props)
        {
            return Props(op, props) + ElementSeparator;
        }

        public const string FunctionBlockCircuitCompositeType = "ld_fbcs";
        public const string FunctionCircuitCompositeType = "ld_funcs";
        public const string FunctionBlockType = "ld_fb";
        public static string FunctionBlockDataNameType = "data";
        public static string FunctionBlockInstanceNameType = "inst";
        public const string FunctionType = "ld_fun";
        public static string FunctionDataNameType = "data";

        public const string IstType = "ld_ist";
        public const string IstStorageType = "storage";
        public const string IstTitleType = "title";

        public const string StatementType = "ld_statement";
        public const string StatementTextType = "text";
        public const string StatementStorageType = "storageType";
        public const string IttaiStorageType = "i";
        public const string ShuhenStorageType = "s";

        public const string FixedNumberNop = "fnnop";
        public const string Number = "number";

        public static CommentStorageType ToCommentStorageType(string p)
        {
            // Any other code, including null, maps to None.
            switch (p)
            {
                case IttaiStorageType:
                    return CommentStorageType.Ittai;
                case ShuhenStorageType:
                    return CommentStorageType.Shuhen;
                default:
                    return CommentStorageType.None;
            }
        }

        public static string FromCommentStorageType(CommentStorageType type)
        {
            // None, or any other value, gives null, so Prop omits the property, and
            // ToCommentStorageType reads the missing code back as None.
            switch (type)
            {
                case CommentStorageType.Ittai:
                    return IttaiStorageType;
                case CommentStorageType.Shuhen:
                    return ShuhenStorageType;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// One parsed element; the defaults describe an empty element.
    /// </summary>
    public class ElemSeg
    {
        public string Operator = null;
        public string[] Args = new string[0];
        public Dictionary<string, string> Properties = new Dictionary<string, string>();

        public ElemSeg() { }
        public ElemSeg(string op, string[] args, Dictionary<string, string> kvs)
        {
            Operator = op;
            Args = args;
            Properties = kvs;
        }

        public override string ToString()
        {
            // Rebuilds the element text through the same helpers; properties with null or empty
            // values are dropped.
            return Script.Elem(Script.Args(Operator, Args), Properties);
        }

        public bool IsValid(int idx)
        {
            // False when the argument at idx is missing or empty, as with a double space in the
            // source.
            return Args.Length > idx && !String.IsNullOrEmpty(Args[idx]);
        }
    }
}
