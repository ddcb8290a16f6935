/*
 * Named reporters for semantic-analysis problems, each recording one ErrorCode.code against an
 * operand with display pattern 1 and the member name as its message key. Error reporters go
 * through ErrorCodeBase.RecordError, which does nothing if the operand's type is already ERROR and
 * otherwise records the error and sets the type to ERROR. As a result, only the first error on an
 * operand is reported, and later checks can test IsError to skip work. The warning reporter
 * records regardless and leaves the type alone. Every reporter returns the operand it was given.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// 意味解析中のエラー
    /// </summary>
    public class SemanticError : ErrorCode
    {

        public SemanticError(ResultSet ErrorSet)
            : base(ErrorSet)
        {
        }

        /// <summary>
        /// Virtual reporters can be overridden by a subclass to change or suppress what is
        /// recorded; the non-virtual ones cannot.
        /// </summary>
        public virtual Operand ErrorSyntax(Operand operand)
        {
            return RecordError(operand, code.ErrorSyntax);
        }
        public virtual Operand ErrorUndefinedLabel(Operand operand)
        {
            return RecordError(operand, code.ErrorUndefinedLabel);
        }
        public virtual Operand ErrorUnknownClassLabel(Operand operand)
        {
            return RecordError(operand, code.ErrorUnknownClassLabel);
        }
        public virtual Operand ErrorUnknownTypeLabel(Operand operand)
        {
            return RecordError(operand, code.ErrorUnknownTypeLabel);
        }
        public virtual Operand ErrorGlobalLabelReference(Operand operand)
        {
            return RecordError(operand, code.ErrorGlobalLabelReference);
        }
        public Operand ErrorStructureOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorStructureOperand);
        }
        public virtual Operand ErrorNotFoundMember(Operand operand)
        {
            return RecordError(operand, code.ErrorNotFoundMember);
        }
        public virtual Operand ErrorMemberAccess(Operand operand)
        {
            return RecordError(operand, code.ErrorMemberAccess);
        }
        public virtual Operand ErrorDecimalLiteralFormat(Operand operand)
        {
            return RecordError(operand, code.ErrorDecimalLiteralFormat);
        }
        public virtual Operand ErrorBaseNumberLiteralFormat(Operand operand)
        {
            return RecordError(operand, code.ErrorBaseNumberLiteralFormat);
        }
        public virtual Operand ErrorRealLiteralFormat(Operand operand)
        {
            return RecordError(operand, code.ErrorRealLiteralFormat);
        }
        public Operand ErrorTimeLiteralFormat(Operand operand)
        {
            return RecordError(operand, code.ErrorTimeLiteralFormat);
        }
        /// <summary>
        /// Marks the literal operand as ERROR, so later type checks on it see an error type instead
        /// of a numeric one.
        /// </summary>
        public virtual Operand ErrorNumericLiteralOverflow(Operand operand)
        {
            return RecordError(operand, code.ErrorNumericLiteralOverflow);
        }


        /// <summary>
        /// Records even when the operand is already ERROR and does not change its type, so a string
        /// with a newline still type-checks as a string.
        /// </summary>
        public virtual Operand WarningStringLiteralNewLine(Operand operand)
        {
            return RecordWarning(operand, code.WarningStringLiteralNewLine);
        }


        public Operand ErrorBitReference(Operand operand)
        {
            return RecordError(operand, code.ErrorBitReference);
        }
        public Operand ErrorBitReferenceIndex(Operand operand)
        {
            return RecordError(operand, code.ErrorBitReferenceIndex);
        }
        /// <summary>
        /// This reporter and the bool-operand one below record the same ErrorWordReference code, so
        /// the recorded result cannot tell the two cases apart.
        /// </summary>
        public Operand ErrorWordReferenceArrayOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorWordReference);
        }
        public Operand ErrorWordReferenceBoolOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorWordReference);
        }
        public Operand ErrorWordReferenceArraySize(Operand operand)
        {
            return RecordError(operand, code.ErrorWordReferenceArraySize);
        }
        public Operand ErrorIndirectReference(Operand operand)
        {
            return RecordError(operand, code.ErrorIndirectReference);
        }
        public Operand ErrorArrayOperand(Operand operand)
        {
            return RecordError(operand, code.ErrorArrayOperand);
        }
        public Operand ErrorArrayIndexType(Operand operand)
        {
            return RecordError(operand, code.ErrorArrayIndexType);
        }
        /// <summary>
        /// Public nesting limit of 5; ErrorArrayNestCount itself does not compare against it and
        /// only records the code.
        /// </summary>
        public const int MaxArrayNestCount = 5;
        public Operand ErrorArrayNestCount(Operand operand)
        {
            return RecordError(operand, code.ErrorArrayNestCount);
        }


        public Operand ErrorTypeModifierDevice(Operand operand)
        {
            return RecordError(operand, code.ErrorTypeModifierDevice);
        }
        /// <summary>
        /// Like the other error reporters, this sets the operand to ERROR, so later checks on it
        /// are skipped rather than reported again.
        /// </summary>
        public Operand ErrorNoSupportSpec(Operand operand)
        {
            return RecordError(operand, code.ErrorNoSupportSpec);
        }
    }
}
