using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// Mil Definition
    /// </summary>
    public class MilDef
    {
        #region Tag

        /// <summary>
        /// FunctionBlockStartTag
        /// </summary>
        public static readonly string FunctionBlockStartTag = "@FE/FB_START";

        /// <summary>
        /// FunctionBlockInstanceNameKey
        /// </summary>
        public static readonly string FunctionBlockInstanceNameKey = "NAME";

        /// <summary>
        /// PouDataNameKey
        /// </summary>
        public static readonly string PouDataNameKey = "DATANAME";

        /// <summary>
        /// FunctionBlockEndTag
        /// </summary>
        public static readonly string FunctionBlockEndTag = "@FE/FB_END";

        /// <summary>
        /// FunctionStartTag
        /// </summary>
        public static readonly string FunctionStartTag = "@FE/FUN_START";

        /// <summary>
        /// FunctionEndTag
        /// </summary>
        public static readonly string FunctionEndTag = "@FE/FUN_END";

        /// <summary>
        /// IgnoreInArgs
        /// </summary>
        public static readonly string IgnoreInArgs = "@BE/IGNORE_IN_ARGS";

        /// <summary>
        /// IgnoreInArgsStart
        /// </summary>
        public static readonly string IgnoreInArgsStart = "START";

        /// <summary>
        /// NopTag
        /// </summary>
        public static readonly string NopTag = "@BE/NOP";

        /// <summary>
        /// NopNumberKey
        /// </summary>
        public static readonly string NopNumberKey = "NUM";

        /// <summary>
        /// StatementTag
        /// </summary>
        public static readonly string StatementTag = "@FE/STATEMENT";

        /// <summary>
        /// PIStatementTag
        /// </summary>
        public static readonly string PIStatementTag = "@FE/PI_STATEMENT";

        /// <summary>
        /// StatementTextKey
        /// </summary>
        public static readonly string StatementTextKey = "TEXT";

        /// <summary>
        /// StatementTypeKey
        /// </summary>
        public static readonly string StatementTypeKey = "TYPE";

        /// <summary>
        /// ImportTag
        /// </summary>
        public static readonly string ImportTag = "@BE/INLINE";

        /// <summary>
        /// ImportSrcKey
        /// </summary>
        public static readonly string ImportSrcKey = "src";

        /// <summary>
        /// SInfoStorageToInfo
        /// </summary>
        public static readonly string SInfoStorageToInfo = "@SINFO/STORAGE_TO_INFO";

        /// <summary>
        /// IstStartTag
        /// </summary>
        public static readonly string IstStartTag = "@FE/IST_START";

        /// <summary>
        /// IstEndTag
        /// </summary>
        public static readonly string IstEndTag = "@FE/IST_END";

        /// <summary>
        /// IstCjStartTag
        /// </summary>
        public static readonly string IstCjStartTag = "@FE/IST_CJ_START";

        /// <summary>
        /// IstCjEndTag
        /// </summary>
        public static readonly string IstCjEndTag = "@FE/IST_CJ_END";

        /// <summary>
        /// IstIdkey
        /// </summary>
        public static readonly string IstIdkey = "ID";

        /// <summary>
        /// NoteTag
        /// </summary>
        public static readonly string NoteTag = "@FE/NOTE";

        /// <summary>
        /// NoteTextKey
        /// </summary>
        public static readonly string NoteTextKey = "TEXT";

        /// <summary>
        /// NoteTypeKey
        /// </summary>
        public static readonly string NoteTypeKey = "TYPE";

        /// <summary>
        /// SrcInfoTag
        /// </summary>
        public static readonly string SrcInfoTag = "@SINFO/STORAGE_TO_INFO";

        /// <summary>
        /// StorageTypeKey
        /// </summary>
        public static readonly string StorageTypeKey = "STORAGE";

        /// <summary>
        /// ErrorTag
        /// </summary>
        public static readonly string ErrorTag = "@BE/ERROR";

        /// <summary>
        /// TokenKey
        /// </summary>
        public static readonly string TokenKey = "TOKEN";

        /// <summary>
        /// CodeKey
        /// </summary>
        public static readonly string CodeKey = "CODE";

        /// <summary>
        /// LocKey
        /// </summary>
        public static readonly string LocKey = "LOC";

        /// <summary>
        /// LocTextKey
        /// </summary>
        public static readonly string LocTextKey = "LOCTEXT";

        /// <summary>
        /// ReturnDstTag
        /// </summary>
        public static readonly string ReturnDstTag = "@FE/RETURN_DST";

        /// <summary>
        /// CallCommand
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand CallCommand(Variable v)
        {
            // CALL, FBCALL, FUNCALL, OUT and JMP are all coils with condition Always. They differ
            // in the operator and in the expected argument type.
            return new MilCommand(
                new MilCoilOperatorArg(MilOperator.CALL, MilCondType.Always, new MilArgSpec(VariableType.POINTER, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// FbCallCommand
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand FbCallCommand(Variable v)
        {
            return new MilCommand(
                new MilCoilOperatorArg(MilOperator.FBCALL, MilCondType.Always, new MilArgSpec(VariableType.FB, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// FunCallCommand
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand FunCallCommand(Variable v)
        {
            return new MilCommand(
                new MilCoilOperatorArg(MilOperator.FUNCALL, MilCondType.Always, new MilArgSpec(VariableType.FUN, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// AContactCommand
        /// </summary>
        /// <param name="loa">loa</param>
        /// <param name="cond">cond</param>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand AContactCommand(MilLoaType loa, MilCondType cond, Variable v)
        {
            
            // A and B contacts take their load kind and condition from the caller, and always
            // expect an ANY_BOOL operand.
            return new MilCommand(
                new MilLoaContactOperatorArg(MilOperator.A, loa, cond, new MilArgSpec(VariableType.ANY_BOOL, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// BContactCommand
        /// </summary>
        /// <param name="loa">loa</param>
        /// <param name="cond">cond</param>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand BContactCommand(MilLoaType loa, MilCondType cond, Variable v)
        {
            return new MilCommand(
                new MilLoaContactOperatorArg(MilOperator.B, loa, cond, new MilArgSpec(VariableType.ANY_BOOL, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// OutCommand
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand OutCommand(Variable v)
        {
            
            return new MilCommand(
                new MilCoilOperatorArg(MilOperator.OUT, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1)),
                new MilVariableArg(v));
        }


        /// <summary>
        /// JmpCommand
        /// </summary>
        /// <param name="v">variable</param>
        /// <returns>Command Instance</returns>
        /// <remarks>need always variable</remarks>
        public static MilCommand JmpCommand(Variable v)
        {
            // Same shape as CallCommand, a POINTER operand under an Always coil, but with operator
            // JMP.
            return new MilCommand(
                new MilCoilOperatorArg(MilOperator.JMP, MilCondType.Always, new MilArgSpec(VariableType.POINTER, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// PointerCommand
        /// </summary>
        /// <param name="v">Variable</param>
        /// <returns>Command Instance</returns>
        public static MilCommand PointerCommand(Variable v)
        {
            // The pointer label is a misc command, so it carries no condition type.
            return new MilCommand(
                new MilMiscCommandArg(MilOperator.Pointer, new MilArgSpec(VariableType.POINTER, -1)),
                new MilVariableArg(v));
        }

        /// <summary>
        /// AnbCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand AnbCommand
        {
            get
            {
                // Each read builds a new instance. The block and stack operators carry no argument
                // specs and no operand.
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.ANB, MilCondType.Always));
            }
        }

        /// <summary>
        /// OrbCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand OrbCommand
        {
            get
            {
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.ORB, MilCondType.Always));
            }
        }

        /// <summary>
        /// MpsCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand MpsCommand
        {
            get
            {
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.MPS, MilCondType.Always));
            }
        }

        /// <summary>
        /// MrdCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand MrdCommand
        {
            get
            {
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.MRD, MilCondType.Always));
            }
        }

        /// <summary>
        /// MppCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand MppCommand
        {
            get
            {
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.MPP, MilCondType.Always));
            }
        }

        /// <summary>
        /// InvCommand
        /// </summary>
        /// <value>Command Instance</value>
        public static MilCommand InvCommand
        {
            get
            {
                return new MilCommand(new MilSetContactOperatorArg(MilOperator.INV, MilCondType.Always));
            }
        }

        /// <summary>
        /// Is FunctionBlockMil
        /// </summary>
        /// <param name="mil">mil</param>
        /// <returns>true : yes</returns>
        public static bool IsFunctionBlockMil(MilSequence mil)
        {
            // A sequence counts as a function block only if its first element is an annotation
            // whose key is exactly FunctionBlockStartTag. An empty sequence returns false.
            if (mil.Elements.Count > 0 && (mil.Elements[0] is MilAnnotation) &&
                FunctionBlockStartTag.Equals((mil.Elements[0] as MilAnnotation).Key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Is FunctionMil
        /// </summary>
        /// <param name="mil">mil</param>
        /// <returns>true : yes</returns>
        public static bool IsFunctionMil(MilSequence mil)
        {
            // Same test as IsFunctionBlockMil, but against FunctionStartTag.
            if (mil.Elements.Count > 0 && (mil.Elements[0] is MilAnnotation) &&
                FunctionStartTag.Equals((mil.Elements[0] as MilAnnotation).Key))
            {
                return true;
            }

            return false;
        }
        #endregion
    }

    /// <summary>
    /// ExtendedMilDef
    /// </summary>
    public class ExtendedMilDef : MilDef
    {
        /// <summary>
        /// PouNameKey
        /// </summary>
        public static readonly string PouNameKey = "NAME";

        /// <summary>
        /// PouInstanceNameKey
        /// </summary>
        public static readonly string PouInstanceNameKey = "INSTANCE";

        /// <summary>
        /// FunctionBlockDefStartTag
        /// </summary>
        public static readonly string FunctionBlockDefStartTag = "@FE/FB_DEF_START";

        /// <summary>
        /// FunctionBlockDefEndTag
        /// </summary>
        public static readonly string FunctionBlockDefEndTag = "@FE/FB_DEF_END";

        /// <summary>
        /// FunctionBlockInputDefTag
        /// </summary>
        public static readonly string FunctionBlockInputDefTag = "@FE/FB_DEF_IN";

        /// <summary>
        /// FunctionBlockOutputDefTag
        /// </summary>
        public static readonly string FunctionBlockOutputDefTag = "@FE/FB_DEF_OUT";

        /// <summary>
        /// FunctionDefStartTag
        /// </summary>
        public static readonly string FunctionDefStartTag = "@FE/FUN_DEF_START";

        /// <summary>
        /// FunctionDefEndTag
        /// </summary>
        public static readonly string FunctionDefEndTag = "@FE/FUN_DEF_END";

        /// <summary>
        /// FunctionInputDefTag
        /// </summary>
        public static readonly string FunctionInputDefTag = "@FE/FUN_DEF_IN";

        /// <summary>
        /// FunctionOutputDefTag
        /// </summary>
        public static readonly string FunctionOutputDefTag = "@FE/FUN_DEF_OUT";

        /// <summary>
        /// PouArgNameKey
        /// </summary>
        public static readonly string PouArgNameKey = "NAME";

        /// <summary>
        /// PouArgTypeKey
        /// </summary>
        public static readonly string PouArgTypeKey = "TYPE";

        /// <summary>
        /// ExtendedMilDef
        /// </summary>
        public ExtendedMilDef()
        {
        }
    }
}
