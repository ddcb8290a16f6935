#region Using

#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// 処理時間詳細項目
    /// </summary>
    enum ScanTimeItemKind
    {
        /// <summary>
        /// 初期プログラム処理時間
        /// </summary>
        ProgramInit = 0,

        /// <summary>
        /// スキャンプログラム処理時間
        /// </summary>
        ProgramScan,

        /// <summary>
        /// 固定周期スキャンプログラム処理時間
        /// </summary>
        ProgramFixedScan,

        /// <summary>
        /// 割込プログラム処理時間
        /// </summary>
        ProgramEvent,

        /// <summary>
        /// プログラム待ち時間
        /// </summary>
        ProgramWait,

        /// <summary>
        /// 他CPU同期処理時間
        /// </summary>
        MultiCoreWaitSync,

        /// <summary>
        /// ENDリフレッシュ処理時間
        /// </summary>
        EndProcess,

        /// <summary>
        /// 定周期待ち時間
        /// </summary>
        ConstantWait,

        /// <summary>
        /// 総合時間
        /// </summary>
        TotalTime,

        /// <summary>
        /// 最大サイズ
        /// </summary>
        MaxSize
    }
}
