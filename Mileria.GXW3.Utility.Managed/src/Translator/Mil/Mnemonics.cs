/*
 * Maps MIL operators to mnemonic keys made of a name and an argument count, and maps those keys
 * back to operators, using static lookup tables. Built-in mnemonics and user-registered commands
 * are kept in separate tables. When a key is resolved to an operator, the user table is checked
 * first. Name-only queries scan the keys of both tables, because the keys also hold an argument
 * count. The class also holds shared argument-spec instances and small types that describe
 * block-move argument handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Mil; 
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public partial class Mnemonic
    {
        /// <summary>
        /// Lookup key pairing a mnemonic name with an argument count, so one name can map to
        /// different operators at different arities. For example, Name "X" with ArgNum 3 prints as
        /// "X/3".
        /// </summary>
        public class MwAN
        {
            public string Name;
            public int ArgNum;

            internal MwAN(string name, int argNum)
            {
                Name = name;
                ArgNum = argNum;
            }

            public override int GetHashCode()
            {
                // Equal name and count pairs always give equal hashes, which keeps this consistent
                // with Equals. A non-null Name is required.
                return Name.GetHashCode() ^ ArgNum.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                MwAN x = obj as MwAN;
                // Name comparison is ordinal and case-sensitive, so names differing only in case
                // are different keys.
                return x != null && x.Name.Equals(this.Name) && x.ArgNum == this.ArgNum;
            }

            public override string ToString()
            {
                return Name + "/" + ArgNum.ToString();
            }
        }

        /// <summary>
        /// 単項演算子に対応するマネモニックを返す
        /// </summary>
        public static MwAN OperatorToMwAN(MilOperatorArg op)
        {
            // Extended operators are not looked up in the table. A fresh key is built from the
            // operator's own name and the count of its argument specs.
            if (op is MilExtendedOperatorArg)
            {
                MilExtendedOperatorArg o = op as MilExtendedOperatorArg;
                return new MwAN(o.Name, o.ArgSpecs.Count());
            }
            // Returns null when the operator has no table entry.
            if (!MilOperatorToMnemonic.ContainsKey(op)) return null;
            return MilOperatorToMnemonic[op];
        }

        /// <summary>
        /// 単項演算子に対応するマネモニック名を返す
        /// </summary>
        public static string OperatorToMnemonic(MilOperatorArg op)
        {
            // Extended operators give their name directly; any other operator goes through the
            // table lookup.
            if (op is MilExtendedOperatorArg)
            {
                return (op as MilExtendedOperatorArg).Name;
            }
            var ret = OperatorToMwAN(op);
            if (ret != null)
            {
                return ret.Name;
            }
            return null;
        }

        /// <summary>
        /// マネモニック(と引数の数)に対応する演算子を返す
        /// </summary>
        public static MilOperatorArg MnemonicToOperator(string mn, int argNum)
        {
            MwAN mnemonic = new MwAN(mn, argNum);
            // The user table is searched before the built-in table, so a user command with the
            // same name and count shadows the built-in operator.
            if (UserMnemonicToMilOperator.ContainsKey(mnemonic))
            {
                return UserMnemonicToMilOperator[mnemonic];
            }
            // Returns null when neither table has this exact name and count.
            if (!MnemonicToMilOperator.ContainsKey(mnemonic)) return null;
            return MnemonicToMilOperator[mnemonic];
        }

        /// <summary>
        /// マネモニック名からの単項演算子が存在するか
        /// </summary>
        public static bool IsExistMnemonic(string mn)
        {
            bool ret = false;
            // True as soon as any key with this name exists at any argument count. Only when the
            // built-in table has none is the user table scanned.
            foreach (MwAN mnemonic in MnemonicToMilOperator.Keys.Where(mnemonic => mnemonic.Name == mn))
            {
                ret = true;
                break;
            }
            if (ret) return ret;
            foreach (MwAN mnemonic in UserMnemonicToMilOperator.Keys.Where(mnemonic => mnemonic.Name == mn))
            {
                ret = true;
                break;
            }
            return ret;
        }

        /// <summary>
        /// マネモニック名からのアーギュメント数候補を取得する
        /// </summary>
        public static List<int> GetArgsCount(string mn)
        {
            // Built-in counts come first, then user counts. A count present in both tables appears
            // twice, and an unknown name gives an empty list.
            List<int> ret = new List<int>();
            foreach (MwAN mnemonic in MnemonicToMilOperator.Keys.Where(mnemonic => mnemonic.Name == mn))
            {
                ret.Add(mnemonic.ArgNum);
            }
            foreach (MwAN mnemonic in UserMnemonicToMilOperator.Keys.Where(mnemonic => mnemonic.Name == mn))
            {
                ret.Add(mnemonic.ArgNum);
            }
            return ret;
        }

        /// <summary>
        /// ユーザーコマンドを追加する
        /// </summary>
        public static void AddUserCommand(MilOperatorArg op, string mn, int argNum)
        {
            MwAN mnemonic = new MwAN(mn, argNum);
            // The key includes argNum, so the same name can be registered once per argument count.
            UserMnemonicToMilOperator.Add(mnemonic, op);
        }

        /// <summary>
        /// ユーザーコマンドをクリアする
        /// </summary>
        public static void ClearUserCommand()
        {
            // Removes only user commands; the built-in mnemonic table is untouched.
            UserMnemonicToMilOperator.Clear();
        }

        /// <summary>
        /// SFC命令タイプを取得する
        /// </summary>
        public static MilSfcOperatorType GetSfcOperatorType(MilOperatorArg op)
        {
            MilOperatorArg stdOp;
            // The operator is first mapped to its standard operator. On a miss, a key is built
            // from the operator's text and its argument spec count, for example count 2 gives a
            // key with ArgNum 2. Only the built-in table is searched, never the user table.
            if (!MilOperatorToMilOperator.TryGetValue(op, out stdOp))
            {
                string mn = op.Operator.ToString();
                int argNum = op.ArgSpecs.Count();

                MwAN mnemonic = new MwAN(mn, argNum);
                if (!MnemonicToMilOperator.TryGetValue(mnemonic, out stdOp))
                {
                    // Undefined is returned when both lookups fail.
                    return MilSfcOperatorType.Undefined;
                }
            }

            return stdOp.SfcOperatorType;
        }

        enum BlockmoveType
        {
            Bl_norm,
            Bl_norm2,
            Bl_Mul16,
            Bl_2MulP,
            Bl_Div2mod2,
            Bl_Div4mod4,
            Bl_mul4,
            Bl_Div4add1,
            Bl_mulpBit,
            Bl_subArg,
            Bl_val16,
            Bl_Mul_nm,
            Bl_2Mul_nm,
            Bl_Dev_Start,
            Bl_Val1Bit_2Word,
            Bl_NormBit,
            Bl_SEGL,
            Bl_PRUN,
            Bl_Val8,
            Bl_MTR_FXV,
        }

        private class BlockmovetypeData
        {
            /// <summary>
            /// Index of the argument that the block-move type applies to.
            /// </summary>
            internal int ArgIndex { get;set;}
            internal int ArgIndex2 { get; set; }

            internal BlockmoveType Type { get; set;}
            public BlockmovetypeData(int argIndex, BlockmoveType type)
            {
                ArgIndex = argIndex;
                // Minus one marks the second index as unused; code reading ArgIndex2 must check
                // for it.
                this.ArgIndex2 = -1; // 未使用の設定を入れておく
                Type = type;
            }

            /// <summary>
            /// Used when a block-move type depends on two argument positions.
            /// </summary>
            public BlockmovetypeData(int argIndex1, int argIndex2, BlockmoveType type)
            {
                ArgIndex = argIndex1;
                ArgIndex2 = argIndex2;
                Type = type;
            }
        }

        /// <summary>
        /// Shared argument-spec instances. Each pairs a variable type with an argument kind and
        /// passes -1 as the middle constructor value. The part of a field name after the double
        /// underscore is its argument kind.
        /// </summary>
        static class SS
        {
            public static MilArgSpec ANY_BOOL__S = new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.S);
            public static MilArgSpec ANY_BOOL__D = new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D);
            public static MilArgSpec ANY16__S = new MilArgSpec(VariableType.ANY16, -1, MilArgType.S);
            public static MilArgSpec ANY16__D = new MilArgSpec(VariableType.ANY16, -1, MilArgType.D);
            public static MilArgSpec ANY16__n = new MilArgSpec(VariableType.ANY16, -1, MilArgType.n);
            public static MilArgSpec ANY32__S = new MilArgSpec(VariableType.ANY32, -1, MilArgType.S);
            public static MilArgSpec ANY32__D = new MilArgSpec(VariableType.ANY32, -1, MilArgType.D);
            public static MilArgSpec ANY16_S__S = new MilArgSpec(VariableType.ANY16_S, -1, MilArgType.S);
            public static MilArgSpec ANY16_U__S = new MilArgSpec(VariableType.ANY16_U, -1, MilArgType.S);
            public static MilArgSpec ANY32_S__S = new MilArgSpec(VariableType.ANY32_S, -1, MilArgType.S);
            public static MilArgSpec ANY32_U__S = new MilArgSpec(VariableType.ANY32_U, -1, MilArgType.S);
            public static MilArgSpec ANY32_U__D = new MilArgSpec(VariableType.ANY32_U, -1, MilArgType.D);
            public static MilArgSpec ANYREAL_32__S = new MilArgSpec(VariableType.ANYREAL_32, -1, MilArgType.S);
            public static MilArgSpec ANYREAL_32__D = new MilArgSpec(VariableType.ANYREAL_32, -1, MilArgType.D);
            public static MilArgSpec ANYREAL_64__S = new MilArgSpec(VariableType.ANYREAL_64, -1, MilArgType.S);
            public static MilArgSpec ANYREAL_64__D = new MilArgSpec(VariableType.ANYREAL_64, -1, MilArgType.D);
            public static MilArgSpec ANYSTRING_SINGLE__S = new MilArgSpec(VariableType.ANYSTRING_SINGLE, -1, MilArgType.S);
            public static MilArgSpec ANY_DT__S = new MilArgSpec(VariableType.ANY_DT, -1, MilArgType.S);
            public static MilArgSpec ANY_TM__S = new MilArgSpec(VariableType.ANY_TM, -1, MilArgType.S);
        }
    }
}
