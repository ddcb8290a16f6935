/*
 * Defines the integer codes that name each kind of auto-complete data and the unsigned masks that
 * name label classes. Every data-type constant is a distinct single bit, so several types can be
 * combined with bitwise OR and tested with AND; for example DeviceSuffix | Instruction gives 0x11.
 * The bits are not declared in numeric order: GlobalLabelInProjectForDataOperationDlg takes
 * 0x00008000, which falls between LocalLabelForWatch and GlobalLabelInProject. The label-class
 * masks are uint, matching the UInt32 exclusion argument of SetLabelClassExclusionInfo on the
 * controller and data interfaces.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>自動補完データのデータタイプ</summary>
    public class AutoCompleteDataType
    {
        /// <summary>デバイス(サフィックス付き)</summary>
        public const int DeviceSuffix = 0x00000001;
        /// <summary>構造体メンバ</summary>
        public const int FBStructMember = 0x00000002;
        /// <summary>プロジェクトで選択中のLDFB</summary>
        public const int LDFBInProject = 0x00000004;
        /// <summary>未使用デバイス設定プログラム内のデバイス</summary>
        public const int UnUsedDevice = 0x00000008;
        /// <summary>拡張命令ライブラリの命令</summary>
        public const int Instruction = 0x00000010;
        /// <summary>CONFIG FBライブラリのFB</summary>
        public const int FBFunStb = 0x00000020;
        /// <summary>指定プロジェクトのPOU</summary>
        public const int PrgPouInProject = 0x00000040;
        /// <summary>指定プロジェクトのシンボリックファイル</summary>
        public const int PrgFileInProject = 0x00000080;
        /// <summary>プロジェクトで選択中のFUNCTION</summary>
        public const int FunctionInProject = 0x00000100;
        /// <summary>コメント付与済みデバイス(全タイプ対象)</summary>
        public const int CommentAssignedDeviceAll = 0x00000200;
        /// <summary>コメント付与済みデバイス(構造体デバイス)</summary>
        public const int CommentAssignedDeviceLikeStructMember = 0x00000400;
        /// <summary>LDFBDのFB命令</summary>
        public const int FbdExtendedInstruction = 0x00000800;
        /// <summary>ローカルラベル</summary>
        public const int LocalLabel = 0x00001000;
        /// <summary>ローカルラベル(検索用)</summary>
        public const int LocalLabelForSearch = 0x00002000;
        /// <summary>ローカルラベル(ウォッチ用)</summary>
        public const int LocalLabelForWatch = 0x00004000;
        /// <summary>グローバルラベル(プロジェクト)</summary>
        public const int GlobalLabelInProject = 0x00010000;
        /// <summary>SFCのステップモニタ用引数</summary>
        public const int SFCStepPropertyTarget = 0x00020000; 
        /// <summary>グローバルラベル(プロジェクト、検索、ウォッチ用)</summary>
        public const int GlobalLabelInProjectForSearchAndWatch = 0x00040000;
        /// <summary>ラダーのNOPtemporary</summary>
        public const int LDNopTemporary = 0x00080000;
        /// <summary>デバイス</summary>
        public const int Device = 0x00100000;
        /// <summary>組み込みライブラリの命令</summary>
        /// <remarks>Ladder Instruction・SFC Instruction・FBD Instructionの総合データ</remarks>
        public const int BuildinLib = 0x00200000;
        /// <summary>ラダー組み込みライブラリ命令</summary>
        public const int LDBuildinLib = 0x00400000;
        /// <summary>SFC組み込みライブラリ命令</summary>
        public const int SFCBuildinLib = 0x00800000;
        /// <summary>FBD/LDBlock組み込みライブラリ命令</summary>
        public const int FBDBuildinLib = 0x01000000;
        /// <summary>指定プロジェクト内のFB名称</summary>
        public const int FBInProject = 0x02000000;
        /// <summary>ステップアクションで使う操作内容の引数用</summary>
        public const int SFCActionBlock = 0x04000000;
        /// <summary>ステップアクションで使う動作区分の引数用</summary>
        public const int SFCActionQualifier = 0x08000000;
        /// <summary>トランジション</summary>
        public const int SFCTransition = 0x10000000;
        /// <summary>ステップ</summary>
        public const int SFCStep = 0x20000000;
        /// <summary>ステップモニタで使う引数用</summary>
        public const int SFCStepProperty = 0x40000000;

        /// <summary>グローバルラベル（プロジェクト、データ操作ダイアログ用)</summary>
        public const int GlobalLabelInProjectForDataOperationDlg = 0x00008000;

        /// <summary>
        /// Zero sets no bit, so using it as an exclusion mask excludes nothing, and OR-ing it into
        /// another mask leaves that mask unchanged.
        /// </summary>
        public const uint Filter_LabelClass_None = 0x00000000;                 // なし
        /// <summary>
        /// The local classes use the low three bits (0x1, 0x2, 0x4) and the global classes the next
        /// three (0x8, 0x10, 0x20). A mask naming VAR and VAR_GLOBAL is therefore 0x1 | 0x8 = 0x9.
        /// </summary>
        public const uint Filter_LabelClass_Var = 0x00000001;                   // VAR
        public const uint Filter_LabelClass_Var_Const = 0x00000002;             // VAR_CONSTANT

        public const uint Filter_LabelClass_Var_Retain = 0x00000004;            // VAR_RETAIN
        /// <summary>
        /// Each global class sits three bits above its local counterpart: VAR 0x1 becomes
        /// VAR_GLOBAL 0x8, and VAR_RETAIN 0x4 becomes VAR_GLOBAL_RETAIN 0x20.
        /// </summary>
        public const uint Filter_LabelClass_VarGlobal = 0x00000008;             // VAR_GLOBAL

        public const uint Filter_LabelClass_VarGlobal_Const = 0x00000010;       // VAR_GLOBAL_CONSTANT
        public const uint Filter_LabelClass_VarGlobal_Retain = 0x00000020;      // VAR_GLOBAL_RETAIN
        /// <summary>
        /// This value sets the top bit, so it stays clear of the six class bits. At 2147483648 it
        /// is larger than int.MaxValue, which is why these masks are declared as uint.
        /// </summary>
        public const uint Filter_LabelClass_Unknown = 0x80000000;               // 不明
    };
}
