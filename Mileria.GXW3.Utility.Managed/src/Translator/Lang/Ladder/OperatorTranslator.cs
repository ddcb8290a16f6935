/*
 * Converts the user-typed instruction text of a ladder element to a CircuitElementOperatorArg and
 * back. Parsing uppercases the text, then tries contact forms (LD, AND and OR prefixes, A, B, ANI
 * and bare comparison symbols). It then tries the fixed ME, EG and OUT/C forms, and finally hands
 * anything else to Mnemonic.MnemonicToOperator, returning null when nothing fits. Rendering
 * switches on the operator's Text and rebuilds the string from its condition type and argument
 * specs, throwing LadderSerializerUnsupportedItemException for values it has no spelling for. The
 * class holds no instance state; the only shared data is the static single-BOOL spec array.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class OperatorTranslator
    {
        /// <summary>
        /// One BOOL user argument for bit contacts and coils; the same array instance is passed to
        /// every constructor that uses it.
        /// </summary>
        private static MilArgSpec[] sBitArgSpec = { new MilArgSpec(VariableType.BOOL, -1, MilArgType.USER) };

        /// <summary>
        /// User表現の文字列をCircuitElementOperatorArgに変換する
        /// ユーザー指定の命令文字列をラダー命令に変換する
        /// </summary>
        public CircuitElementOperatorArg UserStringToCircuitElementOperatorArg(String us0, int arity)
        {
            // Matching below depends on this uppercasing with the application's current culture,
            // since every literal compared against is upper case or a symbol. A null us0 throws
            // here.
            String us = us0.ToUpper(GXW3CultureInfo.CurrentCulture);

            {
                // A non-null rest means a contact or comparison form, and this block then returns
                // in every case, with an operator or null; such text never reaches the ME, EG and
                // OUT checks or the mnemonic lookup. LDPI and ORPI both give the rest "PI".
                String s = ContactRestString(us);
                if (s != null)
                {
                    switch (s)
                    {
                        case "":
                            return new CircuitElementContactOperatorArg("a", MilCondType.Always, sBitArgSpec);
                        case "P":
                            return new CircuitElementContactOperatorArg("a", MilCondType.Pulse, sBitArgSpec);
                        case "F":
                            return new CircuitElementContactOperatorArg("a", MilCondType.Fall, sBitArgSpec);
                        case "I":
                            return new CircuitElementContactOperatorArg("b", MilCondType.Always, sBitArgSpec);
                        case "PI":
                            return new CircuitElementContactOperatorArg("b", MilCondType.Pulse, sBitArgSpec);
                        case "FI":
                            return new CircuitElementContactOperatorArg("b", MilCondType.Fall, sBitArgSpec);
                        default:
                            {
                                // Any other rest is tried as a typed comparison. For LDD>_U the
                                // rest is "D>_U": CompareSuffix gives (2, "D>", "U"), CompareType
                                // strips D and, seeing U, picks two UDINT specs, and CompareName
                                // accepts ">", giving contact ">" Always. A rest like "X" ends as
                                // ("X", INT specs), which CompareName rejects.
                                var t = CompareSuffix(s);
                                // Item1 is 0 only when the rest held two or more underscores.
                                if (t.Item1 != 0)
                                {
                                    var x = CompareType(t.Item2, t.Item3);
                                    if (x != null)
                                    {
                                        var y = CompareName(x.Item1);
                                        if (y != null)
                                        {
                                            return new CircuitElementContactOperatorArg(y, MilCondType.Always, x.Item2);
                                        }
                                    }
                                }
                            }
                            // Unmatched LD, AND or OR text ends here with null rather than trying
                            // the mnemonic table.
                            return null;
                    }
                }
            }

            // ME gets an empty spec array because it takes no argument; EG takes the shared single
            // BOOL spec.
            if (us.Equals("MEP"))
                return new CircuitElementContactOperatorArg("ME", MilCondType.Pulse, new MilArgSpec[] { });
            if (us.Equals("MEF"))
                return new CircuitElementContactOperatorArg("ME", MilCondType.Fall, new MilArgSpec[] { });
            if (us.Equals("EGP"))
                return new CircuitElementContactOperatorArg("EG", MilCondType.Pulse, sBitArgSpec);
            if (us.Equals("EGF"))
                return new CircuitElementContactOperatorArg("EG", MilCondType.Fall, sBitArgSpec);

            // OUT and C become coil c only with exactly one argument; any other arity falls
            // through to the mnemonic lookup.
            if (us.Equals("OUT") || us.Equals("C"))
            {
                if (arity == 1)
                    return new CircuitElementCoilOperatorArg("c", MilCondType.Always, sBitArgSpec);
            }


            // The element's Text becomes the uppercased user string itself. Both contact kinds and
            // coils keep the mnemonic's CondType, and a misc command becomes a coil with Always.
            // Any other result type returns null, and so does a null result, because an is test is
            // false on null.
            MilOperatorArg a = Mnemonic.MnemonicToOperator(us, arity);
            if (a is MilLoaContactOperatorArg)
                return new CircuitElementContactOperatorArg(us, ((MilLoaContactOperatorArg)a).CondType, a.ArgSpecs);
            else if (a is MilSetContactOperatorArg)
                return new CircuitElementContactOperatorArg(us, ((MilSetContactOperatorArg)a).CondType, a.ArgSpecs);
            else if (a is MilCoilOperatorArg)
                return new CircuitElementCoilOperatorArg(us, ((MilCoilOperatorArg)a).CondType, a.ArgSpecs);
            else if (a is MilMiscCommandArg)
                return new CircuitElementCoilOperatorArg(us, MilCondType.Always, a.ArgSpecs);
            else
                return null;
        }

        /// <summary>
        /// Returns the text after the contact prefix, or null when the text isn't a contact form.
        /// Exact words are tested first: A maps to empty, B and ANI to I, and comparison symbols to
        /// themselves. After that, only the first matching prefix is stripped, so LDF gives F and
        /// ANDPI gives PI.
        /// </summary>
        private String ContactRestString(String us)
        {
            if (us.Equals("ANI"))
                return "I";

            if (us.Equals("A"))
                return "";
            if (us.Equals("B"))
                return "I";

            if (us.Equals("="))
                return "=";
            if (us.Equals("<>"))
                return "<>";
            if (us.Equals(">"))
                return ">";
            if (us.Equals(">="))
                return ">=";
            if (us.Equals("<"))
                return "<";
            if (us.Equals("<="))
                return "<=";

            // Text equal to a bare prefix, such as LD or OR, yields an empty rest and so becomes
            // contact a Always.
            if (us.StartsWith("LD"))
                return us.Substring("LD".Length);
            if (us.StartsWith("AND"))
                return us.Substring("AND".Length);
            if (us.StartsWith("OR"))
                return us.Substring("OR".Length);

            return null;
        }

        /// <summary>
        /// Strips a type prefix from r and picks argument specs, where s is the suffix from
        /// CompareSuffix. ED, DT and TM are tested before D and E; otherwise "ED=" would be read as
        /// E with rest "D=", which CompareName rejects. A suffix that doesn't fit the prefix, such
        /// as WS after D, is ignored.
        /// </summary>
        private Tuple<string, MilArgSpec[]> CompareType(string r, string s)
        {
            // DT and TM forms take three specs, two of the compared type and a trailing WORD; the
            // others take two.
            if (r.StartsWith("ED"))
                return new Tuple<string, MilArgSpec[]>(r.Substring("ED".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.LREAL, -1, MilArgType.USER), new MilArgSpec(VariableType.LREAL, -1, MilArgType.USER) });
            if (r.StartsWith("DT"))
                return new Tuple<string, MilArgSpec[]>(r.Substring("DT".Length), new MilArgSpec[3] { new MilArgSpec(VariableType.DATE, -1, MilArgType.USER), new MilArgSpec(VariableType.DATE, -1, MilArgType.USER), new MilArgSpec(VariableType.WORD, -1, MilArgType.USER) });
            if (r.StartsWith("TM"))
                return new Tuple<string, MilArgSpec[]>(r.Substring("TM".Length), new MilArgSpec[3] { new MilArgSpec(VariableType.TIME, -1, MilArgType.USER), new MilArgSpec(VariableType.TIME, -1, MilArgType.USER), new MilArgSpec(VariableType.WORD, -1, MilArgType.USER) });
            if (r.StartsWith("D"))
            {
                if (s == "U")
                    return new Tuple<string, MilArgSpec[]>(r.Substring("D".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.UDINT, -1, MilArgType.USER), new MilArgSpec(VariableType.UDINT, -1, MilArgType.USER) });
                else
                    return new Tuple<string, MilArgSpec[]>(r.Substring("D".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.DINT, -1, MilArgType.USER), new MilArgSpec(VariableType.DINT, -1, MilArgType.USER) });
            }
            if (r.StartsWith("E"))
                return new Tuple<string, MilArgSpec[]>(r.Substring("E".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.REAL, -1, MilArgType.USER), new MilArgSpec(VariableType.REAL, -1, MilArgType.USER) });
            if (r.StartsWith("$"))
            {
                if (s == "WS")
                    return new Tuple<string, MilArgSpec[]>(r.Substring("$".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.WSTRING, -1, MilArgType.USER), new MilArgSpec(VariableType.WSTRING, -1, MilArgType.USER) });
                else
                    return new Tuple<string, MilArgSpec[]>(r.Substring("$".Length), new MilArgSpec[2] { new MilArgSpec(VariableType.STRING, -1, MilArgType.USER), new MilArgSpec(VariableType.STRING, -1, MilArgType.USER) });
            }

            // With no type prefix, r is kept whole and the compared values are INT, or UINT for
            // suffix U.
            if (s == "U")
                return new Tuple<string, MilArgSpec[]>(r, new MilArgSpec[2] { new MilArgSpec(VariableType.UINT, -1, MilArgType.USER), new MilArgSpec(VariableType.UINT, -1, MilArgType.USER) });
            else
                return new Tuple<string, MilArgSpec[]>(r, new MilArgSpec[2] { new MilArgSpec(VariableType.INT, -1, MilArgType.USER), new MilArgSpec(VariableType.INT, -1, MilArgType.USER) });
        }

        /// <summary>
        /// Only the six comparison symbols pass, unchanged; anything else gives null, which makes
        /// the caller return null.
        /// </summary>
        private String CompareName(String r)
        {
            switch (r)
            {
                case "=":
                    return "=";
                case "<>":
                    return "<>";
                case ">":
                    return ">";
                case ">=":
                    return ">=";
                case "<":
                    return "<";
                case "<=":
                    return "<=";
            }
            return null;
        }

        /// <summary>
        /// Splits on underscores into (status, body, suffix). One part gives status 1 and no
        /// suffix, and two parts give status 2. Three or more parts give status 0, which the caller
        /// rejects.
        /// </summary>
        private Tuple<int, string, string> CompareSuffix(string r)
        {
            string[] ss = r.Split('_');
            int n = ss.Length;
            switch (n)
            {
                case 1:
                    return new Tuple<int, string, string>(1, ss[0], null); // D, K
                case 2:
                    switch (ss[1])
                    {
                        case "U":
                        case "WS":
                            return new Tuple<int, string, string>(2, ss[0], ss[1]); // D_U, $_WS
                        default:
                            // Any suffix other than U or WS, including an empty one from a
                            // trailing underscore, becomes this marker, which CompareType treats
                            // like no suffix; so LD=_X parses as an INT comparison.
                            return new Tuple<int, string, string>(2, ss[0], "UNKNOWN_SUFFIX");
                    }
                default:
                    return new Tuple<int, string, string>(0, "ILLEGAL_FORMAT", null);
            }
        }

        /// <summary>
        /// CircuitElementOperatorArgをUser表現の文字列に変換する
        /// ラダー命令をユーザー指定の命令文字列に変換する
        /// </summary>
        public String CircuitElementOperatorToUserString(CircuitElementOperatorArg op)
        {
            // Each named case casts op to the contact or coil subclass its Text implies, so an op
            // of another subclass with that Text throws InvalidCastException. Helpers return null
            // when the spec count doesn't fit.
            switch (op.Text)
            {
                case "a": /* fall through */
                case "b":
                    // Contact b with Pulse and one spec gives LDPI, which parses back to the same
                    // contact.
                    return ContactCircuitElementOperatorToUserString(op.Text, ((CircuitElementContactOperatorArg)op).CondType, op.ArgSpecs);
                case "=":
                case "<>":
                case "<":
                case "<=":
                case ">":
                case ">=":
                    // ">" with Always and UDINT specs gives D>_U (edge letter, type prefix,
                    // symbol, suffix); no LD is prepended here.
                    return CompareCircuitElementOperatorToUserString(op.Text, ((CircuitElementContactOperatorArg)op).CondType, op.ArgSpecs);
                case "c":
                    return CoilCircuitElementOperatorToUserString(op.Text, ((CircuitElementCoilOperatorArg)op).CondType, op.ArgSpecs);
                case "ME":
                    // ME and EG get only the edge letter, so Pulse gives MEP; their spec count
                    // isn't checked.
                    return "ME" + MilCondTypeToUserString(((CircuitElementContactOperatorArg)op).CondType);
                case "EG":
                    return "EG" + MilCondTypeToUserString(((CircuitElementContactOperatorArg)op).CondType);
                default:
                    {
                        // Any other Text is returned up to its first double underscore, or whole
                        // when it has none; "ABC__2" gives "ABC".
                        int index = op.Text.IndexOf("__");
                        if (index < 0)
                        {
                            return op.Text;
                        }
                        return op.Text.Substring(0, index);
                    }
            }
        }

        private string ContactCircuitElementOperatorToUserString(string p, MilCondType milCondType, MilArgSpec[] milArgSpec)
        {
            if(milArgSpec.Count() != 1)
            {
                return null;
            }
            return "LD" + MilCondTypeToUserString(milCondType) + ContactOpNameToUserString(p);
        }

        private string CompareCircuitElementOperatorToUserString(string p, MilCondType milCondType, MilArgSpec[] milArgSpec)
        {
            // Two specs are accepted, or three for the DT and TM forms; the type prefix and suffix
            // both come only from the first spec.
            if (milArgSpec.Count() != 2 && milArgSpec.Count() != 3)
            {
                return null;
            }
            return MilCondTypeToUserString(milCondType)
                + ArgTypeToUserString(milArgSpec[0])
                + CompareOpNameToUserString(p)
                + SuffixToUserString(milArgSpec[0]);
        }

        private string CoilCircuitElementOperatorToUserString(string p, MilCondType milCondType, MilArgSpec[] milArgSpec)
        {
            // A coil renders as OUT plus the edge letter, so c Always gives OUT, which parses back
            // when the arity is 1.
            if (milArgSpec.Count() != 1)
            {
                return null;
            }
            return "OUT" + MilCondTypeToUserString(milCondType);
        }

        /// <summary>
        /// Only a and b have spellings; anything else throws.
        /// </summary>
        private String ContactOpNameToUserString(String p)
        {
            switch (p)
            {
                case "a":
                    return "";
                case "b":
                    return "I";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        private String CompareOpNameToUserString(String p)
        {
            switch (p)
            {
                case "=":
                    return "=";
                case "<>":
                    return "<>";
                case ">":
                    return ">";
                case ">=":
                    return ">=";
                case "<":
                    return "<";
                case "<=":
                    return "<=";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Maps the first spec's type to the prefix CompareType reads: WORD, INT, UINT and the
        /// ANY16 kinds take none; DWORD, DINT, UDINT and the ANY32 kinds take D; REAL takes E;
        /// LREAL takes ED; strings take $; TIME takes TM; DATE takes DT.
        /// </summary>
        private String ArgTypeToUserString(MilArgSpec milArgSpec)
        {
            switch (milArgSpec.Type)
            {
                case VariableType.WORD:
                case VariableType.INT:
                case VariableType.UINT:
                case VariableType.ANY16_S:
                case VariableType.ANY16_U:
                    return "";
                case VariableType.DWORD:
                case VariableType.DINT:
                case VariableType.UDINT:
                case VariableType.ANY32_S:
                case VariableType.ANY32_U:
                    return "D";
                case VariableType.REAL:
                case VariableType.ANYREAL_32:
                    return "E";
                case VariableType.LREAL:
                case VariableType.ANYREAL_64:
                    return "ED";
                case VariableType.STRING:
                case VariableType.WSTRING:
                case VariableType.ANYSTRING_SINGLE:
                case VariableType.ANYSTRING_DOUBLE:
                    return "$";
                case VariableType.ANY_TM:
                case VariableType.TIME:
                    return "TM";
                case VariableType.ANY_DT:
                case VariableType.DATE:
                    return "DT";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Adds _U for unsigned integer types and _WS for wide strings, matching the suffixes
        /// CompareSuffix keeps; other listed types add nothing, and unlisted types throw.
        /// </summary>
        private String SuffixToUserString(MilArgSpec milArgSpec)
        {
            switch (milArgSpec.Type)
            {
                case VariableType.INT:
                case VariableType.DINT:
                case VariableType.ANY16_S:
                case VariableType.ANY32_S:
                    return "";
                case VariableType.UINT:
                case VariableType.UDINT:
                case VariableType.ANY16_U:
                case VariableType.ANY32_U:
                    return "_U";
                case VariableType.LREAL:
                case VariableType.REAL:
                case VariableType.ANYREAL_32:
                case VariableType.ANYREAL_64:
                    return "";
                case VariableType.ANY_DT:
                case VariableType.ANY_TM:
                case VariableType.DATE:
                case VariableType.TIME:
                    return "";
                case VariableType.STRING:
                case VariableType.ANYSTRING_SINGLE:
                    return "";
                case VariableType.WSTRING:
                case VariableType.ANYSTRING_DOUBLE:
                    return "_WS";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// Always renders as nothing, Pulse as P and Fall as F, matching the letters parsing reads;
        /// any other condition throws.
        /// </summary>
        private String MilCondTypeToUserString(MilCondType milCondType)
        {
            if (MilCondType.Always.Equals(milCondType))
            {
                return "";
            }
            else if (MilCondType.Pulse.Equals(milCondType))
            {
                return "P";
            }
            else if (MilCondType.Fall.Equals(milCondType))
            {
                return "F";
            }
            throw new LadderSerializerUnsupportedItemException();
        }
    }
}
