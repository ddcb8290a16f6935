// The string IDs the memory capacity dialog (part 243) names StringTable.X; as for every ID, the
// text of one is the string table's.
namespace Mileria.GXW3.Resource.StringTable.Managed
{
    public partial class StringTable
    {
        /// <summary>
        /// Every constant has the same name and value as the GXW3StringID member it aliases, so
        /// StringTable.X and GXW3StringID.X can be used interchangeably. Because they are const,
        /// the value is copied into each calling assembly at compile time, so renumbering
        /// GXW3StringID reaches callers only after they are recompiled.
        /// </summary>
        public const GXW3StringID IDS_APLSheet_ReadCPUSectionError = GXW3StringID.IDS_APLSheet_ReadCPUSectionError;
        /// <summary>
        /// IDs outside the MemoryCapacity group are declared here too, such as this common one and
        /// the tool strip menu ones at the end. Because StringTable is partial, a name declared
        /// here must not be declared in any other part, or the class fails to compile.
        /// </summary>
        public const GXW3StringID IDS_Common_Close = GXW3StringID.IDS_Common_Close;
        /// <summary>
        /// Constants are kept in ordinal, case-sensitive name order. That is why the dialog title
        /// sorts before the MemoryCapacity_ entries ('D' precedes '_') and OPenValue sorts before
        /// OpenBarInfo ('P' precedes 'p'). The compiler ignores the order, but keeping it makes a
        /// missing or duplicated entry easy to spot.
        /// </summary>
        public const GXW3StringID IDS_MemoryCapacityDialog_Title = GXW3StringID.IDS_MemoryCapacityDialog_Title;
        public const GXW3StringID IDS_MemoryCapacity_BarInfo = GXW3StringID.IDS_MemoryCapacity_BarInfo;
        public const GXW3StringID IDS_MemoryCapacity_Byte = GXW3StringID.IDS_MemoryCapacity_Byte;
        public const GXW3StringID IDS_MemoryCapacity_ByteReservation = GXW3StringID.IDS_MemoryCapacity_ByteReservation;
        public const GXW3StringID IDS_MemoryCapacity_ByteWithoutProgramCache = GXW3StringID.IDS_MemoryCapacity_ByteWithoutProgramCache;
        public const GXW3StringID IDS_MemoryCapacity_CalcSizeBTN = GXW3StringID.IDS_MemoryCapacity_CalcSizeBTN;
        public const GXW3StringID IDS_MemoryCapacity_HideCheck = GXW3StringID.IDS_MemoryCapacity_HideCheck;
        public const GXW3StringID IDS_MemoryCapacity_Label = GXW3StringID.IDS_MemoryCapacity_Label;
        public const GXW3StringID IDS_MemoryCapacity_LabelData = GXW3StringID.IDS_MemoryCapacity_LabelData;
        public const GXW3StringID IDS_MemoryCapacity_LabelDataMem = GXW3StringID.IDS_MemoryCapacity_LabelDataMem;
        public const GXW3StringID IDS_MemoryCapacity_LabelDataType = GXW3StringID.IDS_MemoryCapacity_LabelDataType;
        public const GXW3StringID IDS_MemoryCapacity_LabelDev = GXW3StringID.IDS_MemoryCapacity_LabelDev;
        public const GXW3StringID IDS_MemoryCapacity_LabelDevComment = GXW3StringID.IDS_MemoryCapacity_LabelDevComment;
        public const GXW3StringID IDS_MemoryCapacity_LabelDevMem = GXW3StringID.IDS_MemoryCapacity_LabelDevMem;
        public const GXW3StringID IDS_MemoryCapacity_LabelLatchData = GXW3StringID.IDS_MemoryCapacity_LabelLatchData;
        public const GXW3StringID IDS_MemoryCapacity_LabelProgram = GXW3StringID.IDS_MemoryCapacity_LabelProgram;
        public const GXW3StringID IDS_MemoryCapacity_LabelSafetyDevComment = GXW3StringID.IDS_MemoryCapacity_LabelSafetyDevComment;
        public const GXW3StringID IDS_MemoryCapacity_LabelSearch_Data = GXW3StringID.IDS_MemoryCapacity_LabelSearch_Data;
        public const GXW3StringID IDS_MemoryCapacity_LatchLabel = GXW3StringID.IDS_MemoryCapacity_LatchLabel;
        /// <summary>
        /// Each right-hand side binds by exact member name, so the spelling here, including
        /// OPenValue, must match the GXW3StringID member letter for letter. A mismatch is a compile
        /// error, not a failure at run time.
        /// </summary>
        public const GXW3StringID IDS_MemoryCapacity_OPenValue = GXW3StringID.IDS_MemoryCapacity_OPenValue;
        public const GXW3StringID IDS_MemoryCapacity_OpenBarInfo = GXW3StringID.IDS_MemoryCapacity_OpenBarInfo;
        public const GXW3StringID IDS_MemoryCapacity_OpenValue_NotYet = GXW3StringID.IDS_MemoryCapacity_OpenValue_NotYet;
        public const GXW3StringID IDS_MemoryCapacity_OpenValue_Open = GXW3StringID.IDS_MemoryCapacity_OpenValue_Open;
        public const GXW3StringID IDS_MemoryCapacity_OpenValue_Open_MemCardWrite = GXW3StringID.IDS_MemoryCapacity_OpenValue_Open_MemCardWrite;
        public const GXW3StringID IDS_MemoryCapacity_OpenValue_Open_byFXV = GXW3StringID.IDS_MemoryCapacity_OpenValue_Open_byFXV;
        public const GXW3StringID IDS_MemoryCapacity_RemainingCapa = GXW3StringID.IDS_MemoryCapacity_RemainingCapa;
        public const GXW3StringID IDS_MemoryCapacity_SafetyMsgTrgt = GXW3StringID.IDS_MemoryCapacity_SafetyMsgTrgt;
        public const GXW3StringID IDS_MemoryCapacity_Step = GXW3StringID.IDS_MemoryCapacity_Step;
        public const GXW3StringID IDS_MemoryCapacity_Used = GXW3StringID.IDS_MemoryCapacity_Used;
        public const GXW3StringID IDS_ToolStripMenuItem_Favorite2 = GXW3StringID.IDS_ToolStripMenuItem_Favorite2;
        public const GXW3StringID IDS_ToolStripMenuItem_Option = GXW3StringID.IDS_ToolStripMenuItem_Option;
        public const GXW3StringID IDS_ToolStripMenu_EasyVerify = GXW3StringID.IDS_ToolStripMenu_EasyVerify;
    }
}
