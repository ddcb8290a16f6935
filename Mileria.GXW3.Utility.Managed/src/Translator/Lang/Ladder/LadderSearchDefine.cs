/*
 * Names the targets of a ladder search and pairs each with the parameter text that selects it. It
 * also holds the parameter prefixes for start index, function block index and hidden cell position
 * and side. TargetKey values are the keys of SearchTargetMap, whose entries are either the empty
 * string, a jump-info string taken from JumpInfoTransrator, or a literal of the form name followed
 * by "=1". Every member is static, so callers read the members directly and never need an
 * instance.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class LadderSearchDefine
    {
        /// <summary>
        /// The constructor does nothing because every member is static, so an instance carries no
        /// data of its own.
        /// </summary>
        public LadderSearchDefine()
        {
        }

        /// <summary>
        /// Members after DEFAULT are numbered by their position, so DEVICE_LABEL is 1, IST is 16
        /// and ARGS is 17. Inserting or reordering members shifts every later number, which matters
        /// wherever the numeric value is stored or compared.
        /// </summary>
        public enum TargetKey
        {
            /// <summary>
            /// DEFAULT is pinned to 0, which is also the value of default(TargetKey), so an unset
            /// TargetKey field lands here and maps to the empty string.
            /// </summary>
            DEFAULT = 0,
            DEVICE_LABEL,
            PI_STATEMENT,
            NOTE,
            COMMAND,
            ARG,
            COMMAND_WITH_ARG,
            COMMENT,
            INPUT_LABEL_LIST,
            OUTPUT_LABEL_LIST,
            FB_INSTANCE_NAME,
            FB_PUBLIC_LIST,
            FB_PUBLIC_COMMENT_LIST,
            INPUT_LABEL_COMMENT_LIST,
            OUTPUT_LABEL_COMMENT_LIST,
            IST_TITLE,
            IST,
            // Targets the ladder search engine (187) steps through, cell field by cell field; appended so
            // that no earlier value moves.
            ARGS,
            ARG_NAME,
            CellForComment,
            CellForCondition,
            CellForNote,
            Comment,
            FBN_FUN_BOX,
            FbInput,
            FbInstance,
            FbOutput,
            FbPublic,
            FunctionBlockCellForInputVariable,
            FunctionBlockCellForInstance,
            FunctionBlockCellForReturnVariable,
            FunctionCellForInput1Variable,
            FunctionCellForInput2Variable,
            FunctionCellForOutput1Variable,
            FunctionCellForOutput2Variable,
            INST_COMMENT,
            INST_NAME,
            INST_WITH_ARGS,
            LOCAL_LABEL,
            NAME,
            /// <summary>
            /// Name differs from NAME only in case, and C# names are case-sensitive, so they are
            /// separate members with separate values and separate map entries ("NAME=1" versus
            /// "Name=1"). The same holds for Note and NOTE, Comment and COMMENT, and Statement and
            /// STATEMENT.
            /// </summary>
            Name,
            NameUp,
            Note,
            PUBLIC_LABEL,
            ROCH,
            STATEMENT,
            SingleCellForSearch,
            Statement,
            TargetIstCell,
            TargetIstConditionCell,
            TargetIstLast,
            TargetIstTitle,
            TargetIstTitleCell,
            TargetMessage,
            TargetNote,
            TargetStatement,
            TargetStatementLast,
            Target_Comment,
            Target_Device,
            Target_DeviceUp,
            Target_FBInstanceName,
            Target_Note,
            Target_Statement,
            VariableCellForCondition,
            // The whole-ladder target the ladder editor compares a jump position against.
            ALLLADDER,
        }

        /// <summary>
        /// These prefixes end in '=', so the caller appends the value itself; StartIndex_str
        /// followed by 3 gives "StartIndex=3". They are static readonly fields rather than
        /// constants, so they cannot be used where a compile-time constant is required, such as a
        /// case label or an attribute argument.
        /// </summary>
        public static readonly string StartIndex_str = @"StartIndex=";
		/// <summary>
		/// FbFunIndex follows the same prefix form as StartIndex_str even though its name lacks the
		/// _str suffix, so it also needs the value appended after the '='.
		/// </summary>
		public static readonly string FbFunIndex = @"FbFunIndex=";
		/// <summary>
		/// Unlike the prefixes around it, this is a complete parameter with its value already fixed
		/// at 1, matching the "=1" form used in SearchTargetMap.
		/// </summary>
		public static readonly string CellMiddle_str = @"Mid=1";
        /// <summary>
        /// The three HideCell prefixes take an X position, a Y position and one of the HideCellSide
        /// values below. With HideCellSide_Out appended, HideCellSide_str yields "HideCellSide=1",
        /// and with HideCellSide_None it yields "HideCellSide=-1".
        /// </summary>
        public static readonly string HideCellPosX_str = @"HideCellPosX=";
        public static readonly string HideCellPosY_str = @"HideCellPosY=";
        public static readonly string HideCellSide_str = @"HideCellSide=";
        /// <summary>
        /// Values for the HideCellSide= parameter: -1 means no side, 0 the input side and 1 the
        /// output side.
        /// </summary>
        public static readonly int HideCellSide_None = -1;
        /// <summary>
        /// These side values are static readonly ints rather than an enum, so any int can be
        /// written after HideCellSide_str, and nothing here limits it to -1, 0 or 1.
        /// </summary>
        public static readonly int HideCellSide_In = 0;
        public static readonly int HideCellSide_Out = 1;

        /// <summary>
        /// An empty DEFAULT means no search target. The missing FB_PUBLIC and other gaps have no
        /// entry, and looking them up throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<TargetKey, string> SearchTargetMap = new Dictionary<TargetKey, string>()
        {
            { TargetKey.DEFAULT, string.Empty },
            { TargetKey.PI_STATEMENT, JumpInfoTransrator.PIStatement_JumpInfo_String },
            { TargetKey.NOTE, JumpInfoTransrator.Note_JumpInfo_String},
            { TargetKey.DEVICE_LABEL, @"DEVICE_LABEL=1" },
            { TargetKey.COMMAND, @"COMMNAD=1" },
            { TargetKey.ARG, @"ARG=1" },
            { TargetKey.COMMAND_WITH_ARG, @"COMMAND_WITH_ARG=1" },
            { TargetKey.COMMENT, @"COMMENT=1" },
            { TargetKey.FB_INSTANCE_NAME, @"FB_INSTANCE_NAME=1" },
            { TargetKey.INPUT_LABEL_LIST, @"INPUT_LABEL_LIST=1" },
            { TargetKey.OUTPUT_LABEL_LIST, @"OUTPUT_LABEL_LIST=1" },
            { TargetKey.FB_PUBLIC_LIST, @"FB_PUBLIC_LIST=1" },
            { TargetKey.INPUT_LABEL_COMMENT_LIST, @"INPUT_LABEL_COMMENT_LIST=1" },
            { TargetKey.OUTPUT_LABEL_COMMENT_LIST, @"OUTPUT_LABEL_COMMENT_LIST=1" },
            { TargetKey.FB_PUBLIC_COMMENT_LIST, @"FB_PUBLIC_COMMENT_LIST=1" },
            { TargetKey.IST_TITLE, JumpInfoTransrator.IstTitle_JumpInfo_String },
            { TargetKey.IST, @"IST=1" },
            { TargetKey.ARGS, @"ARGS=1" },
            { TargetKey.ARG_NAME, @"ARG_NAME=1" },
            { TargetKey.CellForComment, @"CellForComment=1" },
            { TargetKey.CellForCondition, @"CellForCondition=1" },
            { TargetKey.CellForNote, @"CellForNote=1" },
            { TargetKey.Comment, @"Comment=1" },
            { TargetKey.FBN_FUN_BOX, @"FBN_FUN_BOX=1" },
            { TargetKey.FbInput, @"FbInput=1" },
            { TargetKey.FbInstance, @"FbInstance=1" },
            { TargetKey.FbOutput, @"FbOutput=1" },
            { TargetKey.FbPublic, @"FbPublic=1" },
            { TargetKey.FunctionBlockCellForInputVariable, @"FunctionBlockCellForInputVariable=1" },
            { TargetKey.FunctionBlockCellForInstance, @"FunctionBlockCellForInstance=1" },
            { TargetKey.FunctionBlockCellForReturnVariable, @"FunctionBlockCellForReturnVariable=1" },
            { TargetKey.FunctionCellForInput1Variable, @"FunctionCellForInput1Variable=1" },
            { TargetKey.FunctionCellForInput2Variable, @"FunctionCellForInput2Variable=1" },
            { TargetKey.FunctionCellForOutput1Variable, @"FunctionCellForOutput1Variable=1" },
            { TargetKey.FunctionCellForOutput2Variable, @"FunctionCellForOutput2Variable=1" },
            { TargetKey.INST_COMMENT, @"INST_COMMENT=1" },
            { TargetKey.INST_NAME, @"INST_NAME=1" },
            { TargetKey.INST_WITH_ARGS, @"INST_WITH_ARGS=1" },
            { TargetKey.LOCAL_LABEL, @"LOCAL_LABEL=1" },
            { TargetKey.NAME, @"NAME=1" },
            { TargetKey.Name, @"Name=1" },
            { TargetKey.NameUp, @"NameUp=1" },
            { TargetKey.Note, @"Note=1" },
            { TargetKey.PUBLIC_LABEL, @"PUBLIC_LABEL=1" },
            { TargetKey.ROCH, @"ROCH=1" },
            { TargetKey.STATEMENT, @"STATEMENT=1" },
            { TargetKey.SingleCellForSearch, @"SingleCellForSearch=1" },
            { TargetKey.Statement, @"Statement=1" },
            { TargetKey.TargetIstCell, @"TargetIstCell=1" },
            { TargetKey.TargetIstConditionCell, @"TargetIstConditionCell=1" },
            { TargetKey.TargetIstLast, @"TargetIstLast=1" },
            { TargetKey.TargetIstTitle, @"TargetIstTitle=1" },
            { TargetKey.TargetIstTitleCell, @"TargetIstTitleCell=1" },
            { TargetKey.TargetMessage, @"TargetMessage=1" },
            { TargetKey.TargetNote, @"TargetNote=1" },
            { TargetKey.TargetStatement, @"TargetStatement=1" },
            { TargetKey.TargetStatementLast, @"TargetStatementLast=1" },
            { TargetKey.Target_Comment, @"Target_Comment=1" },
            { TargetKey.Target_Device, @"Target_Device=1" },
            { TargetKey.Target_DeviceUp, @"Target_DeviceUp=1" },
            { TargetKey.Target_FBInstanceName, @"Target_FBInstanceName=1" },
            { TargetKey.Target_Note, @"Target_Note=1" },
            { TargetKey.Target_Statement, @"Target_Statement=1" },
            { TargetKey.VariableCellForCondition, @"VariableCellForCondition=1" },
            { TargetKey.ALLLADDER, @"ALLLADDER=1" }
        };
    }
}
