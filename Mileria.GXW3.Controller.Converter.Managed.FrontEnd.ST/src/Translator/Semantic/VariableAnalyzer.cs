/*
 * Adapts the shared variable analyzer to ST. Literals are told not to hold their first symbol. The
 * label, member and device reference checks run the base logic, drop its result and return the
 * reference they were given, so the node in the tree is never replaced there. The base receives
 * the common part of SemanticError, and this class keeps the whole object.
 */
using System;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Checker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;


namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Semantic
{
    internal class VariableAnalyzer : Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic.VariableAnalyzer
    {
        private SemanticError SemanticError;

        /// <summary>
        /// The base takes SemanticError.common, while the full ST error object is kept in the
        /// private field.
        /// </summary>
        public VariableAnalyzer(SemanticError SemanticError, CompileOption option, Dictionaries Dictionaries)
            : base(SemanticError.common, option, Dictionaries)
        {
            this.SemanticError = SemanticError;
        }

        public override Literal AdjustLiteralSymbol(Literal literal)
        {
            // ST言語では最初のシンボルを保持しない
            literal.HoldSymbol = false;

            return literal;
        }

        /// <summary>
        /// Returns true exactly when type.Equals(check), so the result follows DataType's own
        /// equality.
        /// </summary>
        static protected bool checkUseType(DataType type, DataType check) 
        {
            if (type.Equals(check))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The base call still runs for its checks, but its return value is ignored.
        /// </summary>
        public override Operand GuaranteeLabelReference(LabelReference reference)
        {
            base.GuaranteeLabelReference(reference);

            // ST言語ではエラーチェックは要らないっぽい
            // LD Dへの代入式が "未使用のラベル参照"となるため

            return reference;
        }

        public override Operand GuaranteeMemberReference(MemberReference reference)
        {
            base.GuaranteeMemberReference(reference);

            // ST言語ではエラーチェックは要らないっぽい
            // LD Dへの代入式が "未使用のメンバー参照"となるため

            return reference;
        }

        /// <summary>
        /// Works like the label and member overrides: the device reference is always returned as
        /// passed in.
        /// </summary>
        public override Operand GuaranteeDeviceReference(DeviceReference reference)
        {
            base.GuaranteeDeviceReference(reference);

            // ST言語ではエラーチェックは要らないっぽい
            // LD Dへの代入式が "未使用のデバイス参照"となるため

            return reference;
        }
    }
}
