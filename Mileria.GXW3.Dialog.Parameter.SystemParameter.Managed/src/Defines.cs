/*
 * Named constants for the system parameter dialog: mostly uint-backed enums for kinds, groups,
 * formats and modes, two int-backed enums, and static classes of column and row index constants.
 * None of it holds state or logic, so the numbers themselves carry the meaning wherever a value is
 * stored or cast.
 */
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// InputFormat
    /// </summary> 
    public enum InputFormat : uint
    {
        Format_Edit = 0,         //Edit
        Format_ComboBox = 1,     //ComboBox
        Format_NA = 2,           //N/A
        Format_Tool = 3,         //Tool
        Format_SEP = 4,         
    }

    /// <summary>
    /// IOGroupID
    /// </summary> 
    public enum IOGroupID : uint
    {
        /// <summary>
        /// Numbering starts at 1, so default(IOGroupID), which is 0, matches no named member.
        /// </summary>
        Group_Base = 1,                   //ベース
        Group_Slot = 2,                   //スロット
        Group_EmptySlotNum = 3,           //空きスロット指定
        Group_RedundantGroup = 4,         //二重化グループ
    }

    /// <summary>
    /// IOCategoryID
    /// </summary> 
    public enum IOCategoryID : uint
    {
        /// <summary>
        /// Only the value 21 is named; every other IOCategoryID value is unnamed.
        /// </summary>
        Category_Slot = 21,              //スロット
    }
    /// <summary>
    /// PowerKind
    /// </summary> 
    public enum PowerKind : uint
    {
        /// <summary>
        /// Like IOGroupID this starts at 1, so 0 is unnamed; Kind_All's 3 equals 1 | 2, though the
        /// enum carries no Flags attribute.
        /// </summary>
        Kind_Normal = 1,     //通常
        Kind_Second_Power = 2,  //二重化電源 (the second power unit)
        Kind_All = 3,           //全て
    }
    /// <summary>
    /// CodeKind
    /// </summary> 
    public enum CodeKind : uint
    {
        /// <summary>
        /// Kind_R and Kind_Qn are 0 and 1 here but 1 and 2 in CableKind, so a numeric cast between
        /// the enums shifts meaning, e.g. CodeKind.Kind_Qn (1) becomes CableKind.Kind_R.
        /// </summary>
        Kind_R = 0,          //R-Series
        Kind_Qn = 1,         //MELSEC-Q/L
        Kind_Unit = 2,       //機能部
    }


    /// <summary>
    /// CableKind
    /// </summary> 
    public enum CableKind : uint
    {
        Kind_R = 1,          //R-Series
        Kind_Qn = 2,         //MELSEC-Q/L
    }

    /// <summary>
    /// BaseKind
    /// </summary> 
    public enum BaseKind : uint
    {
        Kind_Basic = 0,          //基本
        Kind_RQExtension = 1,    //RQ増設
        Kind_Extension = 2,      //増設
        /// <summary>
        /// Kind_All is simply the next value, 3; unlike PowerKind it cannot be read as a bitwise
        /// union, because Kind_Basic is 0.
        /// </summary>
        Kind_All = 3,            //全て
    }

    /// <summary>
    /// ComboBoxKind
    /// </summary> 
    public enum ComboBoxKind : uint
    {
        /// <summary>
        /// Values run 0 to 18 without gaps; the second-power entries sit at 17 and 18 rather than
        /// beside 5 and 6, so ordering by value does not keep the power kinds together.
        /// </summary>
        Kind_BaseNo = 0,
        Kind_PCSeries = 1,
        Kind_BaseKind = 2,
        Kind_BaseName = 3,
        Kind_SlotNum = 4,
        Kind_PowerUnitKind = 5,
        Kind_PowerUnitName = 6,
        Kind_ExtensionCableName = 7,
        Kind_DetailSetting = 8,
        Kind_MasterCpu = 9,
        Kind_BaseMode = 10,
        Kind_ViewType = 11,
        Kind_EmptySlotNum = 12,
        Kind_BaseSlotNum = 13,
        Kind_UnitResearve = 14,
        Kind_Unit = 15,
        Kind_RedundantGroup = 16,
        Kind_Power2UnitKind = 17,
        Kind_Power2UnitName = 18,
    }

    /// <summary>
    /// PcSeries
    /// </summary> 
    public enum PcSeries
    {
        /// <summary>
        /// No underlying type is given, so PcSeries and RowType are int-backed, unlike the uint
        /// enums around them.
        /// </summary>
        A = 0,
        QnA = 1,
        Qn = 2,
        R = 3,
        L = 4,
        FXV = 5,
        LH = 6,
        Other = 7,
    }

    /// <summary>
    /// RowType
    /// </summary> 
    internal enum RowType
    {
        None = 0,
        PureEmpty = 1,
        SingleCpu = 2,
        MultiCpuMain = 3,
        MultiCpuEmpty = 4,
        Unknown = 5,
    }

    /// <summary>
    /// IOSlotCols
    /// </summary> 
    internal static class IOSlotCols
    {
        /// <summary>
        /// Zero-based column indexes 0 to 6 in order; inserting a column means shifting every later
        /// constant.
        /// </summary>
        internal const int Slot = 0;
        internal const int UnitName = 1;
        internal const int Reserve = 2;
        internal const int IOPoint = 3;
        internal const int XYNo = 4;
        internal const int MasterCPU = 5;
        internal const int ErrorMode = 6;
    }

    /// <summary>
    /// IOSlotCpuRows
    /// </summary> 
    internal static class IOSlotCpuRows
    {
        /// <summary>
        /// CPU rows span indexes 2 through 9, eight rows if both bounds are inclusive.
        /// </summary>
        internal const int MinCpuRowIndex = 2;
        internal const int MaxCpuRowIndex = 9;
    }

    //エラー時動作指定
    public enum ErrorCpuMode : uint
    {
        /// <summary>
        /// Only the first member has an explicit value, so Kind_Stop is 1 and Kind_Continue is 2 by
        /// implicit increment.
        /// </summary>
        Kind_Stop_Continue = 0,                //エラー停止 /ｲﾍﾞﾝﾄ蓄積
        Kind_Stop,                             //エラー停止
        Kind_Continue,                         //ｲﾍﾞﾝﾄ蓄積
    }
    /// <summary>
    /// Members are implicitly numbered 0 to 4, so reordering them changes the numeric value of
    /// each.
    /// </summary>
    public enum EditorType : uint
    {
        Type_Common,                      //コンバインド
        Type_BaseSetting,                 //ベースダイアログ
        Type_SlotSetting,                 //スロットダイアログ
        Type_EmptyNumSetting,             //空きスロット指定ダイアログ
        Type_RedundantGroupSetting,       //二重化グループダイアログ
    }
}
