/*
 * Decides whether a ladder instruction can be evaluated and computes its boolean state from device
 * values. A lookup table built once per instance pairs each supported name and operand count with
 * an evaluator object, and is only read after construction. Execute first checks the table, then
 * reads each (variable type, device value) pair into a boxed CLR number through CreateParam. It
 * hands the resulting array, in operand order, to the evaluator that was found. Any
 * ArgumentException raised along the way becomes a false result.
 */
using System.Linq;
using System;
using System.Collections.Generic;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// Maps an instruction name and its operand count to an evaluator, so a ladder instruction's
    /// state can be computed from current device values for display.
    /// </summary>
    internal class EmulateUtility
    {
        /// <summary>
        /// Dictionary key pairing an instruction name with its operand count; the same name with a
        /// different count is a distinct key.
        /// </summary>
        private class OperatorKey
        {
            /// <summary>
            /// Both accessors are private and only the constructor assigns them, so a key cannot
            /// change while it sits in the dictionary. That keeps its hash stable. Equals can still
            /// read another key's Name because it runs inside the same class.
            /// </summary>
            private string Name
            {
                get; set;
            }
            /// <summary>
            /// Execute fills this from args.Count, so it reflects the operands actually supplied by
            /// the caller.
            /// </summary>
            private int ArgNum
            {
                get; set;
            }

            /// <summary>
            /// No validation is done here. A null name is stored quietly and only fails later, when
            /// the key is hashed or compared.
            /// </summary>
            internal OperatorKey(string name, int argNum)
            {
                Name = name;
                ArgNum = argNum;
            }
            /// <summary>
            /// Must stay consistent with Equals: both use Name and ArgNum, so equal keys always
            /// hash alike. Name must not be null or hashing throws.
            /// </summary>
            public override int GetHashCode()
            {
                // Int32.GetHashCode returns the number itself, so the count is XORed straight into
                // the name hash. The same name with counts 1 and 2 therefore always gets different
                // hashes, because XOR with different values on the same left side gives different
                // results.
                return Name.GetHashCode() ^ ArgNum.GetHashCode();
            }

            /// <summary>
            /// Name comparison is ordinal and case-sensitive, so "ld=" does not match "LD=".
            /// </summary>
            public override bool Equals(object obj)
            {
                // The as cast yields null for a null argument or for any other type, so such
                // comparisons return false instead of throwing.
                OperatorKey key = obj as OperatorKey;
                // key.Name is dereferenced, so comparing against a key whose name is null throws
                // NullReferenceException rather than returning false.
                return key != null && key.Name.Equals(Name) && key.ArgNum == ArgNum;
            }

        }

        /// <summary>
        /// Suffix _U selects the unsigned evaluator of the same width; the E and ED families have
        /// no _U form. Names without D compare 16-bit values, D names compare 32-bit values, E
        /// names float and ED names double. Adding a duplicate key makes the initializer throw when
        /// the class is constructed.
        /// </summary>
        private readonly Dictionary<OperatorKey, IEmulatableOperator> mEmulationMethods
            = new Dictionary<OperatorKey, IEmulatableOperator>
        {
            {new OperatorKey("LD=",  2), new ComapreOperator<short>(CompareType.Equals)},
            {new OperatorKey("LD=_U",  2), new ComapreOperator<ushort>(CompareType.Equals)},
            {new OperatorKey("LD<>",  2), new ComapreOperator<short>(CompareType.NotEquals)},
            {new OperatorKey("LD<>_U",  2), new ComapreOperator<ushort>(CompareType.NotEquals)},
            {new OperatorKey("LD>",  2), new ComapreOperator<short>(CompareType.Greater)},
            {new OperatorKey("LD>_U",  2), new ComapreOperator<ushort>(CompareType.Greater)},
            {new OperatorKey("LD>=",  2), new ComapreOperator<short>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LD>=_U",  2), new ComapreOperator<ushort>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LD<",  2), new ComapreOperator<short>(CompareType.Less)},
            {new OperatorKey("LD<_U",  2), new ComapreOperator<ushort>(CompareType.Less)},
            {new OperatorKey("LD<=",  2), new ComapreOperator<short>(CompareType.LessOrEquals)},
            {new OperatorKey("LD<=_U",  2), new ComapreOperator<ushort>(CompareType.LessOrEquals)},

            {new OperatorKey("AND=", 2), new ComapreOperator<short>(CompareType.Equals)},
            {new OperatorKey("AND=_U", 2), new ComapreOperator<ushort>(CompareType.Equals)},
            {new OperatorKey("AND<>", 2), new ComapreOperator<short>(CompareType.NotEquals)},
            {new OperatorKey("AND<>_U", 2), new ComapreOperator<ushort>(CompareType.NotEquals)},
            {new OperatorKey("AND>", 2), new ComapreOperator<short>(CompareType.Greater)},
            {new OperatorKey("AND>_U", 2), new ComapreOperator<ushort>(CompareType.Greater)},
            {new OperatorKey("AND>=", 2), new ComapreOperator<short>(CompareType.GreaterOrEquals)},
            {new OperatorKey("AND>=_U", 2), new ComapreOperator<ushort>(CompareType.GreaterOrEquals)},
            {new OperatorKey("AND<", 2), new ComapreOperator<short>(CompareType.Less)},
            {new OperatorKey("AND<_U", 2), new ComapreOperator<ushort>(CompareType.Less)},
            {new OperatorKey("AND<=", 2), new ComapreOperator<short>(CompareType.LessOrEquals)},
            {new OperatorKey("AND<=_U", 2), new ComapreOperator<ushort>(CompareType.LessOrEquals)},
           
            {new OperatorKey("OR=", 2), new ComapreOperator<short>(CompareType.Equals)},
            {new OperatorKey("OR=_U", 2), new ComapreOperator<ushort>(CompareType.Equals)},
            {new OperatorKey("OR<>", 2), new ComapreOperator<short>(CompareType.NotEquals)},
            {new OperatorKey("OR<>_U", 2), new ComapreOperator<ushort>(CompareType.NotEquals)},
            {new OperatorKey("OR>", 2), new ComapreOperator<short>(CompareType.Greater)},
            {new OperatorKey("OR>_U", 2), new ComapreOperator<ushort>(CompareType.Greater)},
            {new OperatorKey("OR>=", 2), new ComapreOperator<short>(CompareType.GreaterOrEquals)},
            {new OperatorKey("OR>=_U", 2), new ComapreOperator<ushort>(CompareType.GreaterOrEquals)},
            {new OperatorKey("OR<", 2), new ComapreOperator<short>(CompareType.Less)},
            {new OperatorKey("OR<_U", 2), new ComapreOperator<ushort>(CompareType.Less)},
            {new OperatorKey("OR<=", 2), new ComapreOperator<short>(CompareType.LessOrEquals)},
            {new OperatorKey("OR<=_U", 2), new ComapreOperator<ushort>(CompareType.LessOrEquals)},
       
            {new OperatorKey("LDD=", 2), new ComapreOperator<int>(CompareType.Equals)},
            {new OperatorKey("LDD=_U", 2), new ComapreOperator<uint>(CompareType.Equals)},
            {new OperatorKey("LDD<>", 2), new ComapreOperator<int>(CompareType.NotEquals)},
            {new OperatorKey("LDD<>_U", 2), new ComapreOperator<uint>(CompareType.NotEquals)},
            {new OperatorKey("LDD>", 2), new ComapreOperator<int>(CompareType.Greater)},
            {new OperatorKey("LDD>_U", 2), new ComapreOperator<uint>(CompareType.Greater)},
            {new OperatorKey("LDD>=", 2), new ComapreOperator<int>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LDD>=_U", 2), new ComapreOperator<uint>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LDD<", 2), new ComapreOperator<int>(CompareType.Less)},
            {new OperatorKey("LDD<_U", 2), new ComapreOperator<uint>(CompareType.Less)},
            {new OperatorKey("LDD<=", 2), new ComapreOperator<int>(CompareType.LessOrEquals)},
            {new OperatorKey("LDD<=_U", 2), new ComapreOperator<uint>(CompareType.LessOrEquals)},
       
            {new OperatorKey("ANDD=", 2), new ComapreOperator<int>(CompareType.Equals)},
            {new OperatorKey("ANDD=_U", 2), new ComapreOperator<uint>(CompareType.Equals)},
            {new OperatorKey("ANDD<>", 2), new ComapreOperator<int>(CompareType.NotEquals)},
            {new OperatorKey("ANDD<>_U", 2), new ComapreOperator<uint>(CompareType.NotEquals)},
            {new OperatorKey("ANDD>", 2), new ComapreOperator<int>(CompareType.Greater)},
            {new OperatorKey("ANDD>_U", 2), new ComapreOperator<uint>(CompareType.Greater)},
            {new OperatorKey("ANDD>=", 2), new ComapreOperator<int>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ANDD>=_U", 2), new ComapreOperator<uint>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ANDD<", 2), new ComapreOperator<int>(CompareType.Less)},
            {new OperatorKey("ANDD<_U", 2), new ComapreOperator<uint>(CompareType.Less)},
            {new OperatorKey("ANDD<=", 2), new ComapreOperator<int>(CompareType.LessOrEquals)},
            {new OperatorKey("ANDD<=_U", 2), new ComapreOperator<uint>(CompareType.LessOrEquals)},
       
            {new OperatorKey("ORD=", 2), new ComapreOperator<int>(CompareType.Equals)},
            {new OperatorKey("ORD=_U", 2), new ComapreOperator<uint>(CompareType.Equals)},
            {new OperatorKey("ORD<>", 2), new ComapreOperator<int>(CompareType.NotEquals)},
            {new OperatorKey("ORD<>_U", 2), new ComapreOperator<uint>(CompareType.NotEquals)},
            {new OperatorKey("ORD>", 2), new ComapreOperator<int>(CompareType.Greater)},
            {new OperatorKey("ORD>_U", 2), new ComapreOperator<uint>(CompareType.Greater)},
            {new OperatorKey("ORD>=", 2), new ComapreOperator<int>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ORD>=_U", 2), new ComapreOperator<uint>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ORD<", 2), new ComapreOperator<int>(CompareType.Less)},
            {new OperatorKey("ORD<_U", 2), new ComapreOperator<uint>(CompareType.Less)},
            {new OperatorKey("ORD<=", 2), new ComapreOperator<int>(CompareType.LessOrEquals)},
            {new OperatorKey("ORD<=_U", 2), new ComapreOperator<uint>(CompareType.LessOrEquals)},
       
            {new OperatorKey("LDE=", 2), new ComapreOperator<float>(CompareType.Equals)},
            {new OperatorKey("LDE<>", 2), new ComapreOperator<float>(CompareType.NotEquals)},
            {new OperatorKey("LDE>", 2), new ComapreOperator<float>(CompareType.Greater)},
            {new OperatorKey("LDE>=", 2), new ComapreOperator<float>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LDE<", 2), new ComapreOperator<float>(CompareType.Less)},
            {new OperatorKey("LDE<=", 2), new ComapreOperator<float>(CompareType.LessOrEquals)},
       
            {new OperatorKey("ANDE=", 2), new ComapreOperator<float>(CompareType.Equals)},
            {new OperatorKey("ANDE<>", 2), new ComapreOperator<float>(CompareType.NotEquals)},
            {new OperatorKey("ANDE>", 2), new ComapreOperator<float>(CompareType.Greater)},
            {new OperatorKey("ANDE>=", 2), new ComapreOperator<float>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ANDE<", 2), new ComapreOperator<float>(CompareType.Less)},
            {new OperatorKey("ANDE<=", 2), new ComapreOperator<float>(CompareType.LessOrEquals)},
       
            {new OperatorKey("ORE=", 2), new ComapreOperator<float>(CompareType.Equals)},
            {new OperatorKey("ORE<>", 2), new ComapreOperator<float>(CompareType.NotEquals)},
            {new OperatorKey("ORE>", 2), new ComapreOperator<float>(CompareType.Greater)},
            {new OperatorKey("ORE>=", 2), new ComapreOperator<float>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ORE<", 2), new ComapreOperator<float>(CompareType.Less)},
            {new OperatorKey("ORE<=", 2), new ComapreOperator<float>(CompareType.LessOrEquals)},
       
            {new OperatorKey("LDED=", 2), new ComapreOperator<double>(CompareType.Equals)},
            {new OperatorKey("LDED<>", 2), new ComapreOperator<double>(CompareType.NotEquals)},
            {new OperatorKey("LDED>", 2), new ComapreOperator<double>(CompareType.Greater)},
            {new OperatorKey("LDED>=", 2), new ComapreOperator<double>(CompareType.GreaterOrEquals)},
            {new OperatorKey("LDED<", 2), new ComapreOperator<double>(CompareType.Less)},
            {new OperatorKey("LDED<=", 2), new ComapreOperator<double>(CompareType.LessOrEquals)},
       
            {new OperatorKey("ANDED=", 2), new ComapreOperator<double>(CompareType.Equals)},
            {new OperatorKey("ANDED<>", 2), new ComapreOperator<double>(CompareType.NotEquals)},
            {new OperatorKey("ANDED>", 2), new ComapreOperator<double>(CompareType.Greater)},
            {new OperatorKey("ANDED>=", 2), new ComapreOperator<double>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ANDED<", 2), new ComapreOperator<double>(CompareType.Less)},
            {new OperatorKey("ANDED<=", 2), new ComapreOperator<double>(CompareType.LessOrEquals)},

            {new OperatorKey("ORED=", 2), new ComapreOperator<double>(CompareType.Equals)},
            {new OperatorKey("ORED<>", 2), new ComapreOperator<double>(CompareType.NotEquals)},
            {new OperatorKey("ORED>", 2), new ComapreOperator<double>(CompareType.Greater)},
            {new OperatorKey("ORED>=", 2), new ComapreOperator<double>(CompareType.GreaterOrEquals)},
            {new OperatorKey("ORED<", 2), new ComapreOperator<double>(CompareType.Less)},
            {new OperatorKey("ORED<=", 2), new ComapreOperator<double>(CompareType.LessOrEquals)},

            {new OperatorKey("MC", 2), new SequenceOperator(1, SequenceOperator.CompareType.True)},

            {new OperatorKey("SET", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("RST", 1), new SequenceOperator(0, SequenceOperator.CompareType.False)},

            {new OperatorKey("PLS", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("PLF", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},

            {new OperatorKey("FF", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},

            {new OperatorKey("DELTA", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("DELTAP", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("SFT", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("SFTP", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)},

            {new OperatorKey("OUT", 2), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("OUTH", 2), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("OUTHS", 2), new SequenceOperator(0, SequenceOperator.CompareType.True)},
            {new OperatorKey("STL", 1), new SequenceOperator(0, SequenceOperator.CompareType.True)}
        
            };

        /// <summary>
        /// True only when both the name and the operand count match an entry; a known name with the
        /// wrong count is not emulatable.
        /// </summary>
        internal bool IsEmulatableOperator(string op, int argLength)
        {
            // A temporary key is built for the query. For example, ("SET", 1) is found, but
            // ("SET", 2) is not. ("OUT", 1) is not found either, because OUT is registered only
            // with 2 operands. A null op throws while the key is hashed.
            return mEmulationMethods.ContainsKey(new OperatorKey(op, argLength));
        }

        /// <summary>
        /// Reinterprets the raw bytes of a device value as the CLR type matching the variable type,
        /// returning a boxed value; unlisted types yield null. The cases group several variable
        /// types onto one width and signedness, so moving a type between groups changes how its
        /// bytes are read.
        /// </summary>
        internal object CreateParam(Mileria.GXW3.Domain.Managed.Lang.VariableType type, IDeviceValue value)
        {
            // The result depends only on the variable type and never on which instruction will
            // consume it, so operand types decide the boxed CLR type that reaches the evaluator.
            switch (type)
            {
                // These three types skip byte reinterpretation entirely and return the Data of the
                // single-bit view directly.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.BIT:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DisplayValue:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Special:
                    {
                        return value.AsBit().Data;
                    }
                // This is the signed 16-bit group, boxed as short from the word view.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.SInt16:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.STimer:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Flash:
                    {
                        // Reads the first two bytes little-endian as stored; for example, bytes FF
                        // FF give -1 here but 65535 in the unsigned group below.
                        return BitConverter.ToInt16(value.AsWord().Bytes, 0);
                    }
                // This is the unsigned 16-bit group, boxed as ushort. Bytes 00 80 read as 32768
                // here, whereas the signed group above reads them as -32768.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Int16:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.File:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Memory:
                    {
                        return BitConverter.ToUInt16(value.AsWord().Bytes, 0);
                    }
                // Reads the first four bytes of the double-word view as a signed int. Bytes FF FF
                // FF FF give -1 here. The Int32 group below reads the same bytes as 4294967295,
                // because in this switch Int32 selects the unsigned read.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.SInt32:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Typestruct:
                    {
                        return BitConverter.ToInt32(value.AsDWord().Bytes, 0);
                    }
                // Int32 and Label are both read as uint.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Int32:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Label:
                    {
                        return BitConverter.ToUInt32(value.AsDWord().Bytes, 0);
                    }
                // Reads eight bytes from the quad-word view as a signed long.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.SInt64:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.POINTER:
                    {
                        return BitConverter.ToInt64(value.AsQWord().Bytes, 0);
                    }
                // Int64 and DeviceMemory are read as ulong from the same eight bytes.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Int64:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DeviceMemory:
                    {
                        return BitConverter.ToUInt64(value.AsQWord().Bytes, 0);
                    }
                // Unlike the integer groups, this one reads from the AsBits view rather than a
                // fixed-width one, so how many bytes are available depends on what that view
                // holds. Only bytes 0 to 3 are read.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Float:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.STRING:
                    {
                        // Reads the first four bytes as an IEEE single; the value must supply at
                        // least four bytes or BitConverter throws ArgumentException.
                        return BitConverter.ToSingle(value.AsBits().Bytes, 0);
                    }
                // All three types share the same eight-byte read, so LongDouble and Typeunion come
                // back as an ordinary 64-bit double taken from bytes 0 to 7 of the AsBits view.
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Double:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.LongDouble:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.Typeunion:
                    {
                        // Needs at least eight bytes; fewer raises ArgumentException, which
                        // Execute turns into a false result.
                        return BitConverter.ToDouble(value.AsBits().Bytes, 0);
                    }

                // An unlisted type returns null. Execute places that null in the parameter array
                // unchanged, so the evaluator receives it in that operand's position.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns a false result for unknown instructions or when parameter creation throws
        /// ArgumentException; other exceptions propagate to the caller.
        /// </summary>
        internal EmulateResult<bool> Execute(string op, List<Tuple<Mileria.GXW3.Domain.Managed.Lang.VariableType, IDeviceValue>> args)
        {
            // The gate reads args.Count, so a null list throws here before any lookup. Passing the
            // gate also guarantees that the indexer further down finds its entry.
            if (!IsEmulatableOperator(op, args.Count))
            {
                // An unknown instruction or a wrong operand count produces the same false result
                // as a failed conversion, so the result alone does not show which case occurred.
                return new EmulateResult<bool>(false);
            }
            // The try covers both parameter conversion and the evaluator call, so an
            // ArgumentException thrown by the evaluator also becomes false. ArgumentNullException
            // and ArgumentOutOfRangeException derive from ArgumentException and are caught too.
            // Other exceptions, such as a NullReferenceException from a null device value, escape.
            try
            {
                // Parameters keep the order of args, so operand order in the instruction is
                // preserved for the comparison.
                var targetParams = args.Select(e =>
                {
                    // Each pair is converted independently of the others. ToArray forces every
                    // conversion to run inside the try, before the evaluator lookup. For example,
                    // a Double operand whose AsBits view holds four bytes makes BitConverter throw
                    // ArgumentException, and the whole call returns false.
                    return CreateParam(e.Item1, e.Item2);
                }).ToArray();
                // The key is rebuilt from the same name and count that passed the gate. For
                // example, "LDD>_U" with two Int32 operands yields two boxed uint values, which go
                // to the uint evaluator configured for Greater.
                return mEmulationMethods[new OperatorKey(op, args.Count)].Execute(targetParams);
            }
            catch (ArgumentException)
            {
                // The false result here matches the result for an unknown instruction.
                return new EmulateResult<bool>(false);
            }
        }

    }
}
