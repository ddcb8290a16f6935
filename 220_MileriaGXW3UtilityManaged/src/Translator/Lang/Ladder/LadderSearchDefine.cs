using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class LadderSearchDefine
    {
        public LadderSearchDefine()
        {
        }

        public enum TargetKey
        {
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
        }

        public static readonly string StartIndex_str = @"StartIndex=";
		public static readonly string FbFunIndex = @"FbFunIndex=";
		public static readonly string CellMiddle_str = @"Mid=1";
        public static readonly string HideCellPosX_str = @"HideCellPosX=";
        public static readonly string HideCellPosY_str = @"HideCellPosY=";
        public static readonly string HideCellSide_str = @"HideCellSide=";
        /// <summary>
        /// Values for the HideCellSide= parameter: -1 means no side, 0 the input side and 1 the
        /// output side.
        /// </summary>
        public static readonly int HideCellSide_None = -1;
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
            { TargetKey.IST, @"IST=1" }
        };
    }
}
