/*
 * Serializes a tree of objects, properties and lists into bracketed text, and keeps string content
 * apart in a pool of length-prefixed strings. When generating, callers put each string into a
 * StringBag, which returns the "#" marker to use as node text. The tree's Generate then writes
 * names, keys and markers, and the bag's Generate writes the pool. When reading, StringBag.Parse
 * and ObjNode.Parse each walk a PositionedString cursor, and Resolve then replaces every "#" with
 * the next pooled string. Markers and strings are matched only by position, so the Add order must
 * equal Resolve's depth-first order: an object's name, then its properties, and list elements in
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator
{
    public class HierarchyScript
    {
        /// <summary>
        /// Parsers compare input against the single character at index 0 of each of these
        /// constants.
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
            public const string Ref = "#";
        }

        /// <summary>
        /// Pool read back in order: Pos counts how many strings Pop has handed out, and Parse
        /// appends to Strings without resetting Pos.
        /// </summary>
        public class StringBag
        {
            public List<string> Strings = new List<string>();
            public int Pos;

            /// <summary>
            /// A null string is not pooled and gives null, which PropNode.Generate and
            /// ObjNode.Generate treat as nothing to write.
            /// </summary>
            public string Add(string s)
            {
                if (s == null)
                    return null;
                Strings.Add(s);
                return Value.Ref;
            }
            public string Add(int i)
            {
                Strings.Add(i.ToString());
                return Value.Ref;
            }
            public string Pop()
            {
                // Throws ArgumentOutOfRangeException once more markers are resolved than strings
                // were pooled.
                return Strings[Pos++];
            }
            public string Pop(string key)
            {
                // Any text other than "#" is literal and is returned without consuming a pooled
                // string.
                if (!key.Equals(Value.Ref))
                    return key;
                return Pop();
            }

            // parser
            public void Parse(PositionedString s)
            {
                // Reads the format Generate writes: a count, then that many lengths, then the
                // strings, all separated by ':'. Each string is taken by its length, so it may
                // itself contain ':'; for example, "2:2:1:ab:c" adds "ab" and "c".
                string str = "";
                // This reads up to the ":" after the count. An empty pool has no such ":", so
                // the count ends at the end of the input.
                while (!s.IsEnd && s.Current != Structure.Sep[0])
                    str += s.CurrentAndInc().ToString();
                int n;
                if (!int.TryParse(str, out n))
                    throw new Lang.MiscSerializerInvalidFormatException();
                List<int> l = new List<int>();
                for (int i = 0; i < n; i++)
                {
                    // Steps over the ':' that ends the count or the previous length.
                    s.Inc();
                    str = "";
                    // Only the count loop tests IsEnd, so every length here must be followed by
                    // ':'.
                    while (s.Current != Structure.Sep[0])
                        str += s.CurrentAndInc().ToString();
                    int m;
                    if (int.TryParse(str, out m))
                        l.Add(m);
                    else
                        throw new Lang.MiscSerializerInvalidFormatException();
                }
                foreach (int n2 in l)
                {
                    // Steps over the ':' before each string, which is then read by character
                    // count, not up to a delimiter; a length of 0 adds an empty string.
                    s.Inc();
                    str = "";
                    for (int i = 0; i < n2; i++)
                        str += s.CurrentAndInc().ToString();
                    Strings.Add(str);
                }
            }

            // generator
            public string Generate()
            {
                // Writes the count, then the lengths, then the strings: ["ab","c"] gives
                // "2:2:1:ab:c" and an empty pool gives "0". A null entry is written with length 0
                // and, through string.Join, as empty text.
                var l = new List<string>();
                l.Add(Strings.Count.ToString());
                l.AddRange(from s in Strings select s == null ? "0" : s.Length.ToString());
                l.AddRange(Strings);

                return string.Join(Structure.Sep, l);
            }
        }

        /// <summary>
        /// Char-array cursor that all the parsers share: each advances Pos past what it consumes,
        /// so the next parser starts where the last one stopped.
        /// </summary>
        public class PositionedString
        {
            internal char[] Array;
            internal int Pos;

            internal char Current
            {
                // Reading at or past the end throws IndexOutOfRangeException.
                get { return Array[Pos]; }
            }
            internal bool IsEnd
            {
                get { return Array.Length <= Pos; }
            }

            internal PositionedString(string s)
            {
                Array = s.ToCharArray();
            }

            internal PositionedString(string s, int start)
            {
                // Copies only the text from start onward, so Pos 0 is the character at start.
                Array = s.ToCharArray(start, s.Length - start);
            }

            internal void Inc()
            {
                Pos++;
            }

            internal char CurrentAndInc()
            {
                char c = Current;
                Inc();
                return c;
            }

            public override string ToString()
            {
                // Debug view showing the current character in brackets, then the rest after it; at
                // the end of input it throws, as Current does.
                return "[" + Current + "] " + String.Join("", Array).Substring(Pos + 1);
            }
        }

        /// <summary>
        /// Each node reads itself from the cursor, writes itself back as text, and swaps its "#"
        /// markers for pooled strings.
        /// </summary>
        public abstract class Node
        {
            public abstract void Parse(PositionedString s);

            // returns null for empty node
            public abstract string Generate();
            public abstract void Resolve(StringBag bag);
        }

        /// <summary>
        /// A named object with properties; the parser also uses it, with no properties, for every
        /// leaf value.
        /// </summary>
        public class ObjNode : Node
        {
            public string Name;
            public List<PropNode> Props = new List<PropNode>();

            public ObjNode() { }
            public ObjNode(string name, params PropNode[] pns)
            {
                Name = name;
                Props.AddRange(pns);
            }

            public ObjNode AsObj(string key)
            {
                // Gives null unless exactly one property has the key, and also when that
                // property's value is not an ObjNode.
                var ps = (from prop in Props where prop.Key.Equals(key) select prop).ToArray();
                if (ps.Count() != 1)
                    return null;
                return ps[0].Value as ObjNode;
            }

            public ListNode AsList(string key)
            {
                // Same lookup as AsObj, for list values.
                var ps = (from prop in Props where prop.Key.Equals(key) select prop).ToArray();
                if (ps.Count() != 1)
                    return null;
                return ps[0].Value as ListNode;
            }

            // parser
            public override void Parse(PositionedString s)
            {
                if (s.IsEnd)
                    return;
                // The name runs up to the first '{', ':', '}' or ']'.
                while (s.Current != Structure.ObjectIn[0] && s.Current != Structure.Sep[0] && s.Current != Structure.ObjectOut[0] && s.Current != Structure.ListOut[0])
                    Name += s.CurrentAndInc();
                // A bare name closed by '}' or ']' is a leaf; the closer is left for the enclosing
                // object or list loop to consume.
                if (s.Current == Structure.ObjectOut[0] || s.Current == Structure.ListOut[0])
                    return;
                // A bare name followed by ':' is a leaf with siblings; consuming the ':' here
                // leaves the cursor on the next property or element.
                if (s.Current == Structure.Sep[0])
                {
                    s.Inc();
                    return;                    
                }
                s.Inc();

                // For example, "a{k=b:m=[x:y]}" gives object "a", where k holds leaf "b" and m
                // holds a list of leaves "x" and "y". Leaf "b" consumes its own ':', and the ']'
                // and '}' are each consumed by their own loop.
                while (true)
                {
                    if (s.Current == Structure.ObjectOut[0])
                    {
                        s.Inc();
                        return;
                    }
                    // Handles the ':' after a nested object or list, whose closing loops do not
                    // consume the separator.
                    if (s.Current == Structure.Sep[0])
                    {
                        s.Inc();
                        continue;
                    }
                    PropNode pn = new PropNode();
                    pn.Parse(s);
                    Props.Add(pn);
                }
            }

            // generator
            public override string Generate()
            {
                // Properties that generate null are dropped, and if none remain the object gives
                // null with its name, so a name with no properties writes no text.
                var l = (from prop in Props select prop.Generate()).Where(prop => prop != null).ToList();
                return l.Count == 0 ? null : (Name + Structure.ObjectIn + String.Join(Structure.Sep, l) + Structure.ObjectOut);
            }

            public override void Resolve(StringBag bag)
            {
                // A node with no name has nothing pooled for its name, but its properties are
                // still resolved. This keeps the pop order the same as it was when generating.
                if (Name != null)
                    Name = bag.Pop(Name);
                Props.ForEach(prop => prop.Resolve(bag));
            }

            public override string ToString()
            {
                // Display only: properties are separated by ',' rather than ':'.
                return Name + Structure.ObjectIn + String.Join(",", Props) + Structure.ObjectOut;
            }
        }

        /// <summary>
        /// A key=value pair; Resolve handles only the value, so the key is always kept as literal
        /// text.
        /// </summary>
        public class PropNode : Node
        {
            public string Key;
            public Node Value;

            public PropNode() { }
            public PropNode(string key, Node value)
            {
                Key = key;
                Value = value;
            }

            // parser
            public override void Parse(PositionedString s)
            {
                // The key is everything before '='; a '[' right after it starts a list, and
                // anything else starts an object or a bare leaf.
                while (s.Current != Structure.Eq[0])
                    Key += s.CurrentAndInc();
                s.Inc();

                if (s.Current == Structure.ListIn[0])
                {
                    Value = new ListNode();
                    // The '[' is consumed here, so ListNode.Parse starts on its first element.
                    s.Inc();
                }
                else
                {
                    Value = new ObjNode();
                }
                Value.Parse(s);
            }

            // generator
            public override string Generate()
            {
                // A null value, or one that generates null, drops the whole property, key
                // included.
                var str = Value == null ? null : Value.Generate();
                return str == null ? null : (Key + Structure.Eq + str);
            }

            public override void Resolve(StringBag bag)
            {
                Value.Resolve(bag);
            }

            public override string ToString()
            {
                return Key + Structure.Eq + (Value == null ? null : Value.ToString());
            }
        }

        /// <summary>
        /// Ordered elements; the parser builds an ObjNode for each one.
        /// </summary>
        public class ListNode : Node
        {
            public List<Node> Elements = new List<Node>();

            public ListNode(params Node[] nodes)
            {
                Elements.AddRange(nodes);
            }

            // parser
            public override void Parse(PositionedString s)
            {
                while (true)
                {
                    if (s.Current == Structure.ListOut[0])
                    {
                        s.Inc();
                        return;
                    }
                    // Skips a ':' that a preceding element did not consume itself, such as one
                    // after an object closed by '}'.
                    if (s.Current == Structure.Sep[0])
                        s.Inc();

                    ObjNode n = new ObjNode();
                    Elements.Add(n);
                    n.Parse(s);
                }
            }

            // generator
            public override string Generate()
            {
                // Gives null only when there are no elements; an element that generates null still
                // takes its slot as empty text between separators.
                return Elements.Count == 0 ? null : (Structure.ListIn + String.Join(Structure.Sep, from elem in Elements select elem.Generate()) + Structure.ListOut);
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

        /// <summary>
        /// Leaf used when building a tree: Parse reads nothing, and the parsers build a name-only
        /// ObjNode for leaves instead.
        /// </summary>
        public class TextNode : Node
        {
            public string Text;

            public TextNode(string text)
            {
                Text = text;
            }
            public TextNode(int number)
            {
                Text = number.ToString();
            }

            public override void Parse(PositionedString s) { }

            public override string Generate()
            {
                return Text;
            }

            public override void Resolve(StringBag bag)
            {
                // Text "#" takes the next pooled string; any other text, such as a number from the
                // int constructor, is kept.
                Text = bag.Pop(Text);
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
