/*
 * Serializes a tree of named objects, key/value properties, lists and text leaves to a delimited
 * string of the form name{key=value:key=[a:b]}, and parses that form back. Strings that must
 * survive the delimiters can go into a StringBag, which leaves a '#' placeholder in the tree and
 * writes its contents as a length-prefixed header. Reading runs in a fixed order: StringBag.Parse
 * consumes the header from a PositionedString, the cursor is stepped past the separator,
 * ObjNode.Parse builds the tree from the same cursor, and Resolve walks the tree depth-first,
 * popping one bag string per '#'. Strings must therefore be added to the bag in the order Resolve
 * visits their placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// Has no members of its own; it only groups the node types, the cursor, the bag and the
    /// constant tables.
    /// </summary>
    public class GridScript
    {
        public class StringBag
        {
            /// <summary>
            /// Entries are kept in the order they were added or parsed, and Pop hands them out by
            /// index in that same order.
            /// </summary>
            public List<string> Strings = new List<string>();
            /// <summary>
            /// Read cursor for Pop, starting at 0; Pop only ever increments it.
            /// </summary>
            public int Pos;

            public string Add(string s)
            {
                Strings.Add(s);
                // The caller stores the returned "#" in the tree where the string belongs, and
                // Resolve later swaps it back.
                return Value.Ref;
            }

            public string Pop()
            {
                // Throws ArgumentOutOfRangeException once the tree holds more placeholders than
                // the bag has strings.
                return Strings[Pos++];
            }

            public string Pop(string key)
            {
                // Only an exact "#" is swapped; any other text is returned unchanged, so literal
                // names pass through. key must not be null, because Equals is called on it.
                if (key.Equals(Value.Ref))
                    return Pop();
                return key;
            }

            /// <summary>
            /// Reads "count:len1:...:lenN:str1:...:strN"; for example "2:3:1:abc:x" yields "abc"
            /// and "x" and leaves the cursor just after "x".
            /// </summary>
            public void Parse(PositionedString s)
            {
                string countStr = "";
                while (s.Current != ':')
                    countStr += s.CurrentAndInc();
                int count = 0;
                // A count that is empty or not a number parses as 0, so no lengths or strings are
                // read and the cursor stays on the first ':'.
                int.TryParse(countStr, out count);

                var lenList = new List<int>();
                for (int i = 0; i < count; i++)
                {
                    // Steps over the ':' in front of each length.
                    s.Inc();
                    var lenStr = "";
                    while (s.Current != ':')
                        lenStr += s.CurrentAndInc();

                    int len = 0;
                    int.TryParse(lenStr, out len);
                    lenList.Add(len);
                }

                // Each string is read by its length rather than up to a delimiter, so it may
                // itself contain ':', '{', '}', '[' or ']'.
                foreach (var len in lenList)
                {
                    // Steps over the ':' in front of each string.
                    s.Inc();
                    var str = "";
                    for (int i = 0; i < len; i++)
                        str += s.CurrentAndInc();
                    Strings.Add(str);
                }
            }

            /// <summary>
            /// Writes the count, then every length, then every string, all joined by ':'; for
            /// example "ab" and "c:d" give "2:2:3:ab:c:d", which Parse reads back because "c:d" is
            /// taken as exactly 3 characters.
            /// </summary>
            public string Generate()
            {
                var sb = new List<string>();

                sb.Add(Strings.Count.ToString());
                // A null entry is written with length 0, and String.Join writes it as empty text,
                // so it comes back as "".
                sb.AddRange(Strings.Select(s => s == null ? "0" : s.Length.ToString()));
                sb.AddRange(Strings);
                return String.Join(Structure.Sep, sb);
            }
        }

        /// <summary>
        /// A character array with a forward-only read cursor that the bag and every node parser
        /// advance in turn.
        /// </summary>
        public class PositionedString
        {
            internal char Current
            {
                get
                {
                    // Throws IndexOutOfRangeException once Pos reaches the end; the parsers loop
                    // on Current without checking IsEnd, so input that lacks its closing
                    // characters ends in this exception.
                    return Array[Pos];
                }
            }

            internal bool IsEnd
            {
                get
                {
                    return Array.Length == Pos;
                }
            }

            internal char[] Array;
            internal int Pos;

            internal PositionedString(string s)
            {
                Array = s.ToCharArray();
            }

            internal void Inc()
            {
                Pos++;
            }

            internal char CurrentAndInc()
            {
                var c = Current;
                Inc();
                return c;
            }

            public override string ToString()
            {
                // Shows the current character in brackets followed by the rest of the text, for
                // debugging; it throws at the end of input because it reads Current.
                return "[" + Current + "] " + String.Join("", Array).Substring(Pos + 1);
            }
        }

        /// <summary>
        /// Every node can parse itself from a shared cursor, render itself back to text, and swap
        /// its placeholders for bag strings.
        /// </summary>
        public abstract class Node
        {
            public abstract void Parse(PositionedString s);

            public abstract string Generate();

            public abstract void Resolve(StringBag bag);
        }

        public class ObjNode : Node
        {
            public string Name;
            public List<PropNode> Props = new List<PropNode>();

            public ObjNode()
            {
            }

            public ObjNode(string name, params PropNode[] pns)
            {
                Name = name;
                Props.AddRange(pns);
            }

            public ObjNode AsObj(string key)
            {
                // Gives null when the key occurs zero times or more than once, and also when the
                // single value is not an ObjNode.
                var props = Props.Where(prop => prop.Key.Equals(key)).ToArray();
                if (props.Count() != 1)
                    return null;
                var p = props[0].Value as ObjNode;
                return p;
            }

            public ListNode AsList(string key)
            {
                var props = Props.Where(prop => prop.Key.Equals(key)).ToArray();
                if (props.Count() != 1)
                    return null;
                var p = props[0].Value as ListNode;
                return p;
            }

            /// <summary>
            /// The name runs up to '{', ':', '}' or ']'. A bare name followed by ':' consumes that ':'.
            /// A bare name followed by '}' or ']' leaves it for the enclosing object or list to consume.
            /// </summary>
            public override void Parse(PositionedString s)
            {
                // Name starts as null and stays null when a delimiter comes first, as in "{...}".
                for (;;)
                {
                    if (s.Current == '{' || s.Current == ':' || s.Current == '}' || s.Current == ']')
                    {
                        break;
                    }
                    Name += s.CurrentAndInc();
                }

                if (s.Current == '}' || s.Current == ']')
                    return;

                if (s.Current == ':')
                {
                    s.Inc();
                    return;
                }

                // Otherwise the cursor is on '{'. For example, "a{k=v:m=[x:y]}" gives Name "a",
                // property k holding object "v", and property m holding a list of objects "x" and
                // "y", with the closing '}' consumed.
                s.Inc();
                for (;;)
                {
                    // Skips the separators between properties, including those that follow a
                    // nested object or list, since those end on their own closing character.
                    if (s.Current == ':')
                    {
                        s.Inc();
                        continue;
                    }
                    if (s.Current == '}')
                    {
                        s.Inc();
                        break;
                    }

                    var prop = new PropNode();
                    prop.Parse(s);
                    Props.Add(prop);
                }
            }

            public override string Generate()
            {
                // Properties that render as null are dropped, so a name-only object with no
                // properties renders as null and vanishes from its parent; leaf values that must
                // be written therefore need a TextNode.
                var propStrings = Props.Select(prop => prop.Generate()).Where(prop => prop != null).ToList();
                if (propStrings.Count == 0)
                    return null;

                return Name + Structure.ObjectIn + String.Join(Structure.Sep, propStrings) + Structure.ObjectOut;
            }

            public override void Resolve(StringBag bag)
            {
                // Resolution is depth-first: the name comes first, then each property in order.
                // This is the order in which bag strings are consumed.
                Name = bag.Pop(Name);
                Props.ForEach(prop => prop.Resolve(bag));
            }

            public override string ToString()
            {
                // Debug form: it separates properties with ',' and, unlike Generate, keeps empty
                // objects.
                return Name + Structure.ObjectIn + String.Join(",", Props) + Structure.ObjectOut;
            }
        }

        public class PropNode : Node
        {
            public string Key;
            public Node Value;

            public PropNode()
            {
            }

            public PropNode(string key, Node value)
            {
                Key = key;
                Value = value;
            }

            public override void Parse(PositionedString s)
            {
                for (;;)
                {
                    if (s.Current == '=')
                        break;
                    // The key is every character up to '='. Keys are never resolved, so they are
                    // written literally.
                    Key += s.CurrentAndInc();
                }

                s.Inc();

                // A '[' starts a list and is consumed here; anything else is read as an object.
                // Parsing never creates a TextNode, so written text comes back as a name-only
                // ObjNode whose Name holds the text.
                if (s.Current == '[')
                {
                    Value = new ListNode();
                    s.Inc();
                }
                else
                    Value = new ObjNode();
                Value.Parse(s);
            }

            public override string Generate()
            {
                // Renders as null when the value is missing or itself renders as null, which makes
                // the owning object drop this property.
                var valv = Value == null ? null : Value.Generate();
                if (valv != null)
                    return Key + Structure.Eq + valv;
                return null;
            }

            public override void Resolve(StringBag bag)
            {
                // Value must be set; only the value is resolved, never the key.
                Value.Resolve(bag);
            }

            public override string ToString()
            {
                return Key + Structure.Eq + (Value == null ? null : Value.ToString());
            }
        }

        public class ListNode : Node
        {
            public List<Node> Elements = new List<Node>();

            public ListNode(params Node[] nodes)
            {
                Elements.AddRange(nodes);
            }

            /// <summary>
            /// Expects the opening '[' to have been consumed already by PropNode. It reads objects
            /// until ']' and then consumes that ']'.
            /// </summary>
            public override void Parse(PositionedString s)
            {
                while (s.Current != ']')
                {
                    // Skips the separator between elements; a name-only element consumes its own
                    // ':', so this case arises only after a nested object's '}'.
                    if (s.Current == ':')
                        s.Inc();
                    var e = new ObjNode();
                    Elements.Add(e);
                    e.Parse(s);
                }
                s.Inc();
            }

            public override string Generate()
            {
                // An empty list renders as null, so its property is dropped.
                if (Elements.Count == 0)
                    return null;
                // An element that renders as null leaves empty text between separators rather than
                // being skipped.
                return Structure.ListIn + String.Join(Structure.Sep, Elements.Select(elem => elem.Generate())) + Structure.ListOut;
            }

            public override void Resolve(StringBag bag)
            {
                Elements.ForEach(elem => elem.Resolve(bag));
            }

            public override string ToString()
            {
                return Structure.ListIn + String.Join(Structure.Sep, Elements) + Structure.ListOut;
            }
        }

        public class TextNode : Node
        {
            public string Text;

            public TextNode(string text)
            {
                Text = text;
            }

            /// <summary>
            /// Does nothing: text nodes are only built in code, never produced by parsing.
            /// </summary>
            public override void Parse(PositionedString s)
            {
            }

            public override string Generate()
            {
                // Written without escaping, so the text reads back intact only if it avoids '{',
                // '}', '[', ']', ':' and '='; other text should go through StringBag.Add.
                return Text;
            }

            public override void Resolve(StringBag bag)
            {
                // A "#" text is replaced by the next bag string; any other text is kept.
                Text = bag.Pop(Text);
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Property keys. Several share a value ("st", "t", "v"), so a key's meaning depends on the
        /// object it appears in.
        /// </summary>
        public static class Key
        {
            public const string Dimension = "dim";
            public const string Position = "pos";

            public const string Elements = "es";
            public const string Pointers = "ps";

            public const string Element = "e";
            public const string Pointer = "p";

            public const string Script = "s";
            public const string FlatGrid = "fg";
            public const string PointerGrid = "pg";

            public const string VLines = "vs";
            public const string VLine = "v";

            public const string Note = "note";
            public const string Text = "t";
            public const string StorageType = "st";

            public const string FunctionBlock = "fb";
            public const string Function = "fun";
            public const string DataName = "dn";
            public const string InstanceName = "in";
            public const string ExtendableInArgCount = "eiac";

            public const string InGrids = "ig";
            public const string OutGrids = "og";

            public const string Variable = "v";
            public const string Label = "l";
            public const string UndefinedLabel = "\\ul";

            public const string Statement = "st";
            public const string Storage = "st";
            public const string Title = "t";

            public const string Nop = "nop";
            public const string Number = "n";
            public const string Mod = "m";

            public const string BDefine = "bd";
            public const string UndefinedDataName = "udn";
        }

        /// <summary>
        /// Object names written before '{'.
        /// </summary>
        public static class Obj
        {
            public const string CircuitBlockGrid = "cb";

            public const string FlatGrid = "fg";

            public const string PointerGrid = "pg";

            public const string Comment = "c";

            public const string FunctionBlockCompositeGrid = "fbcs";

            public const string FunctionBlock = "fb";

            public const string FunctionCompositeGrid = "funcs";

            public const string Function = "fun";

            public const string CircuitBlockArgGrid = "cbag";

            public const string VariableArgGrid = "vag";

            public const string StatementGrid = "st";

            public const string Ist = "ist";

            public const string NopGrid = "nop";
            
            public const string FixedNumberNop = "fnn";

            public const string TilNop = "tn";

            public const string Src = "src";

            public const string Dst = "dst";
        }

        /// <summary>
        /// The delimiters Generate writes. Parse tests the same characters as literals, so changing
        /// a value here breaks round-tripping.
        /// </summary>
        public static class Structure
        {
            public const string ObjectIn = "{";
            public const string ObjectOut = "}";
            public const string ListIn = "[";
            public const string ListOut = "]";
            public const string Sep = ":";
            public const string Eq = "=";
        }

        public static class Value
        {
            public const string HLine = "-";
            /// <summary>
            /// Placeholder that StringBag.Add returns and Pop(string) recognises.
            /// </summary>
            public const string Ref = "#";
        }
    }
}
