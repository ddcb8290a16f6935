/*
 * Builds the lookup tables that turn each token of a parsed variable string into an Operand.
 * ActionInit fills one table of terminal actions indexed by symbol and one of rule actions indexed
 * by rule, and Child obtains a child's operand through the base class's Translate. Each rule
 * action asks Child only for the children it needs, by position, so brackets, dots, commas and
 * backslashes are skipped by simply not asking for them. Operands are built bottom-up, and the
 * left-recursive subscript and interval rules extend the object their left child returned. The
 * static DeviceTypes map is filled once and only read afterwards.
 */
using System;
using System.Collections.Generic;

using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST;
using CompileVariable = Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model.CompileVariable;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using DataTypeManager = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.DataTypeManager;
using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.ParseTreeTranslator
{
    /// <summary>
    /// 変数文字列の解析木をオペランドに変換する
    /// Turns the ST grammar's parse tree of one variable (the ParseVariable entry: label, member,
    /// array element, device with its modifiers, or a constant) into the Operand model that the
    /// semantic analyzer resolves. A rule without its own action passes on its single child's
    /// operand.
    /// </summary>
    internal class ParseTreeTranslator : Parser.CommonTranslator.ParseTreeTranslator.ParseTreeTranslatorBase
    {
        /// <summary>Type names written in a device type specifier (D0:INT), keyed upper-case.</summary>
        private static readonly Dictionary<string, DataType> DeviceTypes = new Dictionary<string, DataType>();

        /// <summary>
        /// Only these thirteen types are accepted after a device colon; any other name, STRING for
        /// instance, misses the map and becomes DataType.ERROR in the TypeSpecifier rule. Keys come
        /// from DataTypeManager.ToString, and a repeated key would simply overwrite through the
        /// indexer.
        /// </summary>
        static ParseTreeTranslator()
        {
            foreach (DataType type in new[] { DataType.BOOL, DataType.INT, DataType.DINT, DataType.LINT, DataType.UINT, DataType.UDINT,
                DataType.ULINT, DataType.WORD, DataType.DWORD, DataType.LWORD, DataType.REAL, DataType.LREAL, DataType.TIME })
            {
                DeviceTypes[DataTypeManager.ToString(type)] = type;
            }
        }

        protected override void ActionInit()
        {
            // The terminal table ends at SYMBOL_CaseListStatmentHead, so T can only register
            // symbols whose value is at most that constant; symbols without a registration keep a
            // null entry.
            TerminalTokenActionTbl = new TerminalTokenAction[(int)SymbolConstants.SYMBOL_CaseListStatmentHead + 1];
            NonterminalTokenActionTbl = new NonterminalTokenAction[(int)RuleConstants.RULE__END_OF_TABLE];
            // Every rule first gets SingleChild, and the N calls below overwrite only the rules
            // they name; doing the fill afterwards would erase those registrations.
            for (int i = 0; i < NonterminalTokenActionTbl.Length; i++)
            {
                NonterminalTokenActionTbl[i] = SingleChild;
            }

            // 終端
            T(SymbolConstants.SYMBOL_Identifier, t => new Identifier() { Symbol = t.Text });
            // DecLiteral and the based integers set CheckUS, while plain IntLiteral does not.
            // HexDigit keeps its raw text with base 16 and no CheckUS, because it is not read
            // through BaseLiteral.
            T(SymbolConstants.SYMBOL_DecLiteral, t => new IntLiteral() { Symbol = t.Text, CheckUS = true });
            T(SymbolConstants.SYMBOL_IntLiteral, t => new IntLiteral() { Symbol = t.Text });
            T(SymbolConstants.SYMBOL_BinaryInt, t => BaseLiteral(t.Text, 2));
            T(SymbolConstants.SYMBOL_OctalInt, t => BaseLiteral(t.Text, 8));
            T(SymbolConstants.SYMBOL_HexInt, t => BaseLiteral(t.Text, 16));
            T(SymbolConstants.SYMBOL_HexDigit, t => new HexLiteral() { Symbol = t.Text, Base = 16 });
            T(SymbolConstants.SYMBOL_RealNumber, t => new RealLiteral() { Symbol = t.Text });
            T(SymbolConstants.SYMBOL_RealNumberE, t => new RealLiteral() { Symbol = t.Text, ExponentSpec = true });
            T(SymbolConstants.SYMBOL_StringLiteral, t => new StringLiteral() { Symbol = t.Text });
            // TRUE and FALSE build the same LogicalLiteral type; only the Symbol text tells them
            // apart.
            T(SymbolConstants.SYMBOL_TRUE, t => new LogicalLiteral() { Symbol = t.Text });
            T(SymbolConstants.SYMBOL_FALSE, t => new LogicalLiteral() { Symbol = t.Text });

            // 入口
            N(RuleConstants.RULE_Entry_of_ParseVariable_VariableCommon, Entry);
            N(RuleConstants.RULE_Entry_of_ParseVariable_DummyDevice, Entry);
            N(RuleConstants.RULE_Entry_of_ParseVariable_SignedConstant, Entry);

            // 定数
            N(RuleConstants.RULE_SignedConstant_of_MINUS_UnsignedInteger, Negate);
            N(RuleConstants.RULE_SignedConstant_of_MINUS_UnsignedReal, Negate);
            N(RuleConstants.RULE_SignedInteger_of_PLUS_UnsignedInteger, Second);
            N(RuleConstants.RULE_SignedInteger_of_MINUS_UnsignedInteger, Negate);
            N(RuleConstants.RULE_SignedReal_of_PLUS_UnsignedReal, Second);
            N(RuleConstants.RULE_SignedReal_of_MINUS_UnsignedReal, Negate);
            N(RuleConstants.RULE_IntegerLiteral_of_PLUS_UnsignedInteger, Second);
            N(RuleConstants.RULE_RealLiteral_of_PLUS_UnsignedReal, Second);
            // Type rules yield a bare Operand holding only the DataType, and LiteralType then
            // pairs it with the value. INT#-5 thus becomes a LiteralTypeSpec whose SpecType is
            // that INT operand and whose left is the 5 literal, marked negative if it is a
            // SignedLiteral.
            Type(RuleConstants.RULE_IntegerLiteralType_of_INTNUM, DataType.INT);
            Type(RuleConstants.RULE_IntegerLiteralType_of_DINTNUM, DataType.DINT);
            Type(RuleConstants.RULE_IntegerLiteralType_of_LINTNUM, DataType.LINT);
            Type(RuleConstants.RULE_IntegerLiteralType_of_UINTNUM, DataType.UINT);
            Type(RuleConstants.RULE_IntegerLiteralType_of_UDINTNUM, DataType.UDINT);
            Type(RuleConstants.RULE_IntegerLiteralType_of_ULINTNUM, DataType.ULINT);
            Type(RuleConstants.RULE_RealLiteralType_of_REALNUM, DataType.REAL);
            Type(RuleConstants.RULE_RealLiteralType_of_LREALNUM, DataType.LREAL);
            Type(RuleConstants.RULE_BitStringLiteralType_of_WORDNUM, DataType.WORD);
            Type(RuleConstants.RULE_BitStringLiteralType_of_DWORDNUM, DataType.DWORD);
            Type(RuleConstants.RULE_BitStringLiteralType_of_LWORDNUM, DataType.LWORD);
            Type(RuleConstants.RULE_BoolLiteral_of_BOOLNUM_BoolLiteralSpec, DataType.BOOL, true);
            Type(RuleConstants.RULE_BoolLiteral_of_BOOLNUM_IntLiteral, DataType.BOOL, true);
            N(RuleConstants.RULE_IntegerLiteral_of_IntegerLiteralType_SignedInteger, LiteralType);
            N(RuleConstants.RULE_IntegerLiteral_of_IntegerLiteralType_BinaryInt, LiteralType);
            N(RuleConstants.RULE_IntegerLiteral_of_IntegerLiteralType_OctalInt, LiteralType);
            N(RuleConstants.RULE_IntegerLiteral_of_IntegerLiteralType_HexInt, LiteralType);
            N(RuleConstants.RULE_RealLiteral_of_RealLiteralType_SignedReal, LiteralType);
            N(RuleConstants.RULE_BitStringLiteral_of_BitStringLiteralType_UnsignedInteger, LiteralType);
            N(RuleConstants.RULE_BitStringLiteral_of_BitStringLiteralType_BinaryInt, LiteralType);
            N(RuleConstants.RULE_BitStringLiteral_of_BitStringLiteralType_OctalInt, LiteralType);
            N(RuleConstants.RULE_BitStringLiteral_of_BitStringLiteralType_HexInt, LiteralType);

            // 時間リテラル: T#1d_2h は DayInterval -> HourInterval の連鎖
            N(RuleConstants.RULE_TimeLiteral_of_TimeLiteralType_SignedInterval, t => Spaced(t, Child(t, 1) as TimeLiteral));
            N(RuleConstants.RULE_SignedInterval_of_PLUS_Interval, t => Spaced(t, Child(t, 1) as TimeLiteral));
            N(RuleConstants.RULE_SignedInterval_of_MINUS_Interval, t => Spaced(t, Negate(t) as TimeLiteral));
            N(RuleConstants.RULE_Interval_of_Interval_OptUS_IntervalItem, Interval);
            N(RuleConstants.RULE_IntervalDays_of_IntervalNumber_Days, t => new DayInterval() { Number = Child(t, 0) as NumberLiteral });
            N(RuleConstants.RULE_IntervalHours_of_IntervalNumber_Hours, t => new HourInterval() { Number = Child(t, 0) as NumberLiteral });
            N(RuleConstants.RULE_IntervalMinutes_of_IntervalNumber_Minutes, t => new MinuteInterval() { Number = Child(t, 0) as NumberLiteral });
            N(RuleConstants.RULE_IntervalSeconds_of_IntervalNumber_Seconds, t => new SecondInterval() { Number = Child(t, 0) as NumberLiteral });
            N(RuleConstants.RULE_IntervalMilliseconds_of_IntervalNumber_Milliseconds, t => new MillisecondInterval() { Number = Child(t, 0) as NumberLiteral });

            // ラベル・構造体・配列
            N(RuleConstants.RULE_KetaedIdentifier_of_KetaModifier_VariableName, t => new KetaIdentifier()
            {
                Symbol = GetSymbol(t),
                KetaSpec = new WordReference() { Keta = Child(t, 0), Variable = Child(t, 1) },
            });
            // Children 1 and 3 are the brackets, so IndexSpec gets the array variable on the left
            // and the subscript list on the right.
            N(RuleConstants.RULE_ArrayVariableCommon_of_SymbolicVariableCommon_LBRACKET_SubscriptListCommon_RBRACKET,
                t => new IndexSpec() { left = Child(t, 0), right = Child(t, 2) });
            // The list is left-recursive: a[1,2,3] first builds [1] in the single-subscript rule,
            // then this rule appends 2 and 3 to that same OperandList, keeping source order. The
            // cast holds because the left child always comes from one of these two rules.
            N(RuleConstants.RULE_SubscriptListCommon_of_SubscriptListCommon_COMMA_SubscriptCommon, t =>
            {
                OperandList list = (OperandList)Child(t, 0);
                list.List.Add(Child(t, 2));
                return list;
            });
            N(RuleConstants.RULE_SubscriptListCommon_of_SubscriptCommon, t =>
            {
                OperandList list = new OperandList();
                list.List.Add(Child(t, 0));
                return list;
            });
            N(RuleConstants.RULE_StructuredVariableCommon_of_SymbolicVariableCommon_DOT_MemberReference,
                t => new DotSpec() { left = Child(t, 0), right = Child(t, 2) });
            // No child is translated, so an IEC direct variable yields an empty IecVariableSpec
            // with no address.
            N(RuleConstants.RULE_DirectVariable_of_IecVariable, t => new IecVariableSpec());

            // デバイス
            N(RuleConstants.RULE_MELSECDevice_of_MELSECDeviceSpec_DeviceSpecEnd, t => new MELSECDeviceSpec() { Device = Child(t, 0) });
            N(RuleConstants.RULE_TypedDeviceSpec_of_DeviceSpec_TypeSpecifier, t => new DeviceTypeSpec() { left = Child(t, 0), SpecType = Child(t, 1) });
            // The type name is read as raw text and upper-cased, so d0:int and D0:INT both find
            // INT. TryGetValue leaves type null on a miss, which maps to DataType.ERROR.
            N(RuleConstants.RULE_TypeSpecifier_of_COLON_DeviceType, t =>
            {
                DataType type;
                DeviceTypes.TryGetValue(Text(t.Tokens[1]).ToUpperInvariant(), out type);
                return new Operand() { Type = type ?? DataType.ERROR };
            });
            N(RuleConstants.RULE_BittedDevice_of_IndirectedDevice_BitIndexModifier, Bit);
            N(RuleConstants.RULE_BittedExtendedDevice_of_IndirectedExtendedDevice_BitIndexModifier, Bit);
            N(RuleConstants.RULE_SafetyBittedDevice_of_IndexedDevice_BitIndexModifier, Bit);
            // D0.F Z0: the index stays on the bit here; the analyzer moves it onto the bit reference
            N(RuleConstants.RULE_BitIndexModifier_of_BitModifier_IndexModifier, Index);
            // BitSpec and KetaSpec are skipped, so the bit digit or the digit count itself becomes
            // the modifier's operand.
            N(RuleConstants.RULE_BitModifier_of_BitSpec_HexDigit, Second);
            N(RuleConstants.RULE_KetaModifier_of_KetaSpec_IntDigit, Second);
            N(RuleConstants.RULE_KetaedDevice_of_KetaModifier_IndexedDevice, t => new WordReference() { Keta = Child(t, 0), Variable = Child(t, 1) });
            // The indirection modifier at child 0 is dropped; the IndirectReference wrapper alone
            // records it.
            N(RuleConstants.RULE_IndirectedDevice_of_IndirectModifier_IndexedDevice, t => new IndirectReference() { Device = Child(t, 1) });
            N(RuleConstants.RULE_IndirectedExtendedDevice_of_IndirectModifier_IndexedExtendedDevice, t => new IndirectReference() { Device = Child(t, 1) });
            N(RuleConstants.RULE_IndexedDevice_of_PrimaryDevice_IndexModifier, Index);
            N(RuleConstants.RULE_IndexedExtendedDevice_of_ExtendedDevice_IndexModifier, Index);
            N(RuleConstants.RULE_ModifierDevice_of_ExtendWordDevice_IndexModifier, Index);
            N(RuleConstants.RULE_ExtendedModifier_of_ExtendDevice_IndexModifierEx, Index);
            N(RuleConstants.RULE_ModifiedConstantDevice_of_IndexableConstantDevice_IndexModifier, Index);
            N(RuleConstants.RULE_ExtendedDevice_of_ExtendedModifier_YEN_NormalDevice, Unit);
            N(RuleConstants.RULE_KetaedExtendedDevice_of_ExtendedModifier_YEN_KetaedDevice, Unit);
            N(RuleConstants.RULE_SafetyDevice_of_SafetyModifier_ModifierDevice, Safety);
            N(RuleConstants.RULE_SafetyDevice_of_SafetyModifier_KetaedDevice, Safety);
            N(RuleConstants.RULE_SafetyDevice_of_SafetyModifier_SafetyBittedDevice, Safety);
            N(RuleConstants.RULE_NormalDevice_of_DeviceName_DeviceNo, t => Device(t, false));
            N(RuleConstants.RULE_NormalDevice_of_DeviceNameH_HexDigit, t => Device(t, false));
            N(RuleConstants.RULE_IndexDevice_of_IndexRegister_DeviceNo, t => Device(t, false));
            N(RuleConstants.RULE_IndexDeviceEx_of_IndexRegisterEx_DeviceNo, t => Device(t, false));
            N(RuleConstants.RULE_LinkDirectDevice_of_NetworkDevice_DeviceNo, t => Device(t, false));
            N(RuleConstants.RULE_UnitAccessDevice_of_IntelliDevice_HexDigit, t => Device(t, false));
            N(RuleConstants.RULE_BlockDevice_of_BlockDevice_DeviceNo, t => Device(t, false));
            // 定数デバイス (K10, H1F, E1.5) は辞書の修飾デバイスの Modifier 側を指す
            N(RuleConstants.RULE_IntConstantDevice_of_KetaSpec_IntDigit, t => Device(t, true));
            N(RuleConstants.RULE_IntConstantDevice_of_IntDevice_IntDigit, t => Device(t, true));
            N(RuleConstants.RULE_HexConstantDevice_of_HexDevice_HexDigit, t => Device(t, true));
            N(RuleConstants.RULE_RealConstantDevice_of_RealDevice_RealNumber, t => Device(t, true));
            N(RuleConstants.RULE_RealConstantDevice_of_RealDevice_RealNumberE, t => Device(t, true));
        }

        /// <summary>
        /// Registration is a plain array store, so a later T or N for the same entry replaces the
        /// earlier one.
        /// </summary>
        private void T(SymbolConstants symbol, TerminalTokenAction action)
        {
            TerminalTokenActionTbl[(int)symbol] = action;
        }

        private void N(RuleConstants rule, NonterminalTokenAction action)
        {
            NonterminalTokenActionTbl[(int)rule] = action;
        }

        /// <summary>
        /// literal chooses between a bare type operand, used when a separate value rule follows,
        /// and a LiteralTypeSpec built in the same rule.
        /// </summary>
        private void Type(RuleConstants rule, DataType type, bool literal = false)
        {
            if (literal)
            {
                // BOOL#TRUE, BOOL#1: the type prefix and the value in one rule
                N(rule, t => new LiteralTypeSpec() { SpecType = new Operand() { Type = type }, left = Child(t, 1) });
            }
            else
            {
                N(rule, t => new Operand() { Type = type });
            }
        }

        /// <summary>子トークンのオペランド (構文解析中なら包みを外したもの)</summary>
        private Operand Child(NonterminalToken token, int index)
        {
            return Translate(token.Tokens[index]);
        }

        /// <summary>子がひとつの規則はその子のオペランドを渡す</summary>
        private Operand SingleChild(NonterminalToken token)
        {
            // A rule with two or more children that has no action of its own yields null here, not
            // an error.
            return token.Tokens.Length == 1 ? Child(token, 0) : null;
        }

        private Operand Second(NonterminalToken token)
        {
            return Child(token, 1);
        }

        /// <summary>
        /// Text descends only through single-child rules; a rule with several children has no one
        /// text and gives null.
        /// </summary>
        private static string Text(Token token)
        {
            TerminalToken terminal = token as TerminalToken;
            if (terminal != null)
            {
                return terminal.Text;
            }
            NonterminalToken nonterminal = (NonterminalToken)token;
            return nonterminal.Tokens.Length == 1 ? Text(nonterminal.Tokens[0]) : null;
        }

        private static HexLiteral BaseLiteral(string text, int radix)
        {
            // The radix prefix up to the '#' is dropped: 16#1F keeps 1F with Base 16. Without a
            // '#', IndexOf gives -1, the start becomes 0 and the whole text is kept.
            return new HexLiteral() { Symbol = text.Substring(text.IndexOf('#') + 1), Base = radix, CheckUS = true };
        }

        private Operand Entry(NonterminalToken token)
        {
            // Child 0 is not translated; the variable or constant at child 1 is the whole result,
            // wrapped so callers get a CompileVariable.
            return new CompileVariable() { Variable = Child(token, 1) };
        }

        private Operand Negate(NonterminalToken token)
        {
            // Only a SignedLiteral takes the flag; any other operand passes through unchanged, so
            // a minus before it leaves no mark.
            Operand operand = Child(token, 1);
            SignedLiteral literal = operand as SignedLiteral;
            if (literal != null)
            {
                literal.Negate = true;
            }
            return operand;
        }

        private Operand LiteralType(NonterminalToken token)
        {
            return new LiteralTypeSpec() { SpecType = Child(token, 0), left = Child(token, 1) };
        }

        /// <summary>時間リテラル内の空白は書式エラー</summary>
        private TimeLiteral Spaced(NonterminalToken token, TimeLiteral literal)
        {
            // The flag is set only when the token carries a Location whose haveWS is true; a
            // missing Location or a non-time literal returns the input as is.
            Location location = token.UserObject as Location;
            if (literal != null && location != null && location.haveWS)
            {
                literal.WS_Error = true;
            }
            return literal;
        }

        private Operand Interval(NonterminalToken token)
        {
            // For T#1d_2h_3m the rule nests as ((1d 2h) 3m): the inner call returns a DayInterval
            // with an HourInterval child. This call walks to that HourInterval and hangs the
            // MinuteInterval on it, so the chain follows source order. Child 1 is the optional
            // underscore and is not translated.
            TimeLiteral head = Spaced(token, Child(token, 0) as TimeLiteral);
            TimeLiteral last = head;
            while (last.Child != null)
            {
                last = last.Child;
            }
            last.Child = Child(token, 2) as TimeLiteral;
            return head;
        }

        private Operand Bit(NonterminalToken token)
        {
            // Variable is the device and Bit the modifier's operand; with D0.F Z0, Bit is itself
            // an IndexReference holding F and Z0.
            return new BitReference() { Variable = Child(token, 0), Bit = Child(token, 1) };
        }

        private Operand Index(NonterminalToken token)
        {
            // IndexReference puts the modified operand at Device and the index modifier at Index;
            // the same shape serves device, extended, constant and bit modifiers.
            return new IndexReference() { Device = Child(token, 0), Index = Child(token, 1) };
        }

        /// <summary>U3\G100, J1\W10: 左がユニット、右がデバイス</summary>
        private Operand Unit(NonterminalToken token)
        {
            return new UnitReference() { Unit = Child(token, 0), Device = Child(token, 2) };
        }

        /// <summary>デバイス名とアドレス。Modifier は定数デバイス</summary>
        private Operand Device(NonterminalToken token, bool modifier)
        {
            // DeviceName takes the raw text of child 0, flattened through single-child rules by
            // Text, while the address is translated as an operand.
            return new DeviceSpec() { DeviceName = new Identifier() { Symbol = Text(token.Tokens[0]) }, Address = Child(token, 1), Modifier = modifier };
        }

        /// <summary>SA\D0: 辞書の安全デバイスは "SA\" を付けた名前で引く</summary>
        private Operand Safety(NonterminalToken token)
        {
            // The walk goes down through WordReference.Variable, BitReference.Variable and
            // IndexReference.Device until it meets a DeviceSpec, then prefixes the modifier's text
            // to that spec's name in place and stops. An operand of any other type ends the walk
            // with nothing renamed. SA\K4D0Z0 descends from the WordReference through the
            // IndexReference to the DeviceSpec, whose name D becomes SA\D.
            Operand device = Child(token, 1);
            for (Operand o = device; o != null; )
            {
                DeviceSpec spec = o as DeviceSpec;
                if (spec != null)
                {
                    // The cast holds because Device always builds DeviceName as an Identifier.
                    Identifier name = (Identifier)spec.DeviceName;
                    name.Symbol = Text(token.Tokens[0]) + name.Symbol;
                    break;
                }
                o = o is WordReference ? ((WordReference)o).Variable
                    : o is BitReference ? ((BitReference)o).Variable
                    : o is IndexReference ? ((IndexReference)o).Device
                    : null;
            }
            // The outer operand is returned, not the DeviceSpec, so the word, bit and index
            // wrappers stay around the renamed device.
            return device;
        }
    }
}
