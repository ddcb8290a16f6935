namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// 処理時間割合構造体
    /// </summary>
    public struct ScanTimeRatioItemData
    {
        /// <summary>
        ///  ON/OFFフラグ
        /// </summary>
        public bool Enabled;
        
        /// <summary>
        /// 初期プログラム処理割合
        /// </summary>
        public int PrgInitRatio;

        /// <summary>
        /// スキャンプログラム処理割合
        /// </summary>
        public int PrgScanRatio;

        /// <summary>
        /// 固定周期スキャンプログラム処理割合
        /// </summary>
        public int PrgFixedScanRatio;

        /// <summary>
        /// 割込プログラム処理割合      
        /// </summary>
        public int PrgEventRatio;
        
        /// <summary>
        /// プログラム待ち時間
        /// </summary>
        public int PrgWaitRatio;

        /// <summary>
        /// 他CPU同期処理時間
        /// </summary>
        public int WaitSyncRatio;

        /// <summary>
        /// ENDリフレッシュ処理割合
        /// </summary>
        public int ENDProcessRatio;

        /// <summary>
        /// 定周期待ち割合
        /// </summary>
        public int ConstantWaitRatio;
    }
}
