/*
 * uint error positions for the program settings grid, numbered 1 to 16 with no gaps.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Codes 1 and 2 cover the program name and the execution type, and 3 to 16 cover parts of the
    /// execution information. The event sub-codes 11, 12, 13 and 16 match ProgramTrigger's
    /// BitDataOn 1, Interrupt 2, CourseTime 3 and NetComCycleSync 5, but their numbers differ, so a
    /// trigger value cannot be used directly as an error position.
    /// </summary>
    internal static class ProgramSetting_ErrorCode
    {
        /// <summary>プログラム名</summary>
        public const uint ErrPos_PrgSetting_PrgName = 1;

        /// <summary>実行タイプ</summary>
        public const uint ErrPos_PrgSetting_ExecType = 2;

        /// <summary>実行情報:実行モード</summary>
        public const uint ErrPos_PrgSetting_ExecMode = 3;

        /// <summary>実行情報:ファイルレジスタ使用</summary>
        public const uint ErrPos_PrgSetting_UsedFileReg = 4;

        /// <summary>実行情報:プログラムローカルデバイス・初期化を使用</summary>
        public const uint ErrPos_PrgSetting_UsedLDevInit = 5;

        /// <summary>実行情報:コメントを使用</summary>
        public const uint ErrPos_PrgSetting_UsedComent = 6;

        /// <summary>実行情報:ローカルデバイス使用</summary>
        public const uint ErrPos_PrgSetting_UsedLDev = 7;

        /// <summary>実行情報:定周期</summary>
        public const uint ErrPos_PrgSetting_FixedCycle = 8;

        /// <summary>実行情報:相対参照先グループ番号</summary>
        public const uint ErrPos_PrgSetting_RefGroupNo = 9;

        /// <summary>実行情報:イベント実行条件</summary>
        public const uint ErrPos_PrgSetting_Event_ExecCond = 10;

        /// <summary>実行情報:イベント実行条件ビットデバイス</summary>
        public const uint ErrPos_PrgSetting_Event_ExecBitDev = 11;

        /// <summary>実行情報:イベント実行条件割込み番号</summary>
        public const uint ErrPos_PrgSetting_Event_Interrupt = 12;

        /// <summary>実行情報:イベント実行条件時間監視</summary>
        public const uint ErrPos_PrgSetting_Event_CourseTime = 13;

        /// <summary>実行情報:双方実行設定</summary>
        public const uint ErrPos_PrgSetting_BothExecSetting = 14;

        /// <summary>実行情報:実行系指定</summary>
        public const uint ErrPos_PrgSetting_ExecutionCore = 15;

        /// <summary>実行情報:イベント実行条件通信周期調整</summary>
        public const uint ErrPos_PrgSetting_Event_NetComCycleSync = 16;
    }
}
