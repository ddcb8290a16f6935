/*
 * Builds the MIL annotations that mark the start and end of function blocks and functions, and the
 * annotations that carry error reports. It also wraps MIL operands so that each one carries an
 * explicit MilArgType. The static constructor activates three id handlers once, before any
 * annotation is built. GenFbStart turns the operand's variable into an id string and stores it as
 * NAME. MilOperandHelper keeps the wrapped operand and hands GenOperand on to it. GetMilArgType
 * reads back the stored MilArgType, and plain operands fall back to the caller's default.
 */
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.Model;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;


namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration
{
    class StMilAnnotationGenerator : MilAnnotationGenerator
    {
        /// <summary>
        /// A static constructor runs once, before the first static member of this class is used, so
        /// these three activations always come before any Gen method runs.
        /// </summary>
        static StMilAnnotationGenerator()
        {
            LabelIdHandler.ActivateTranslator();
            IntIdHandler.ActivateTranslator();
            PouIdHandler.ActivateTranslator();
        }

        /// <summary>
        /// A new MockTranslatorContext is created on each call. The result is whatever
        /// VariableToIdStringTranslator produces for the operand's variable.
        /// </summary>
        private static string ToIdString(MilOperand v)
        {
            TranslatorContext context = new MockTranslatorContext();
            VariableToIdStringTranslator translator = new VariableToIdStringTranslator(context);
            return translator.Translate(v.GetVariable());
        }

        public static MilAnnotation GenFbStart(MilOperand op)
        {
            MilAnnotation ma = GenFrontEndAnnotation("FB_START");
            ma.Properties.Add("NAME", ToIdString(op));
            return ma;
        }

        public static MilAnnotation GenFbEnd()
        {
            MilAnnotation ma = GenFrontEndAnnotation("FB_END");
            return ma;
        }

        public static MilAnnotation GenFunStart(MilOperand op)
        {
            MilAnnotation ma = GenFrontEndAnnotation("FUN_START");
            return ma;
        }

        public static MilAnnotation GenFunEnd()
        {
            MilAnnotation ma = GenFrontEndAnnotation("FUN_END");
            return ma;
        }

        /// <summary>
        /// CODE holds the string form of the encoded error code. The same location goes into both
        /// LOC and LOCTEXT. Tokens are numbered from 1 in argument order, so ("a", "b") adds
        /// TOKEN1=a and TOKEN2=b. With no tokens, only the three fixed keys are added.
        /// </summary>
        public static MilAnnotation GenErrorAnnotation(ErrorCode code, string location, params string[] tokens)
        {
            MilAnnotation a = GenBackEndAnnotation("ERROR");
            a.Properties.Add("CODE", code.Encode().ToString());
            a.Properties.Add("LOC", location);
            a.Properties.Add("LOCTEXT", location);
            int i = 1;
            foreach (var x in tokens)
            {
                a.Properties.Add("TOKEN" + (i++), x);
            }
            return a;
        }
    }

    static class MilOperandExtention
    {
        /// <summary>
        /// Only operands built through MilOperandHelper or its subclasses carry their own arg type.
        /// For any other operand the given dtype is returned unchanged.
        /// </summary>
        public static MilArgType GetMilArgType(this MilOperand _this, MilArgType dtype)
        {
            MilOperandHelper operandHelper = _this as MilOperandHelper;
            if (operandHelper == null)
            {
                return dtype;
            }
            return operandHelper.atype;
        }
    }

    public class MilOperandHelper : MilOperand
    {
        public MilArgType atype;
        MilOperand dest;

        /// <summary>
        /// The VariableType comes from the argument, not from dest, so a subclass can give it a
        /// fixed type. Variable generation is left to dest.
        /// </summary>
        public MilOperandHelper(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration.MilOperand dest, Mileria.GXW3.Domain.Managed.Lang.VariableType type, MilArgType atype)
        {
            this.dest = dest;
            this.VariableType = type;
            this.atype = atype;
        }

        public override Mileria.GXW3.Domain.Managed.Lang.Variable GenOperand() { return dest.GenOperand(); }
    }

    public class MilDestOperand : MilOperandHelper
    {
        /// <summary>
        /// Keeps dest's own VariableType and marks the argument as MilArgDest.
        /// </summary>
        public MilDestOperand(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration.MilOperand dest)
            : base(dest, dest.VariableType, MilArgType.MilArgDest)
        {
        }
    }

    public class MilOperandFB : MilOperandHelper
    {
        /// <summary>
        /// The type is fixed to ANY_FB_EXCLUDE_DCB with MilArgPath, whatever type dest has.
        /// </summary>
        public MilOperandFB(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration.MilOperand dest)
            : base(dest, Domain.Managed.Lang.VariableType.ANY_FB_EXCLUDE_DCB, MilArgType.MilArgPath)
        {
        }
    }

    public class MilOperandFUN : MilOperandHelper
    {
        /// <summary>
        /// The type is fixed to ANY_FUN with MilArgPath.
        /// </summary>
        public MilOperandFUN(Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration.MilOperand dest)
            : base(dest, Domain.Managed.Lang.VariableType.ANY_FUN, MilArgType.MilArgPath)
        {
        }
    }
}
