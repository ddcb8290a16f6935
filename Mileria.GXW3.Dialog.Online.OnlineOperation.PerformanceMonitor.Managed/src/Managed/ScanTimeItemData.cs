using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{ 
	/// <summary>
    /// 処理時間情報構造体
    /// </summary>
    public struct ScanTimeItemData
    {
        /// <summary>
        ///  ON/OFFフラグ
        /// </summary>
        public bool Enabled;
                          
        /// <summary>
        /// 初期プログラム処理時間
        /// </summary>
        public UInt64 PrgInitTime;

        /// <summary>
        /// スキャンプログラム処理時間
        /// </summary>
        public UInt64 PrgScanTime;
                          
        /// <summary>
        /// 固定周期スキャンプログラム処理時間
        /// </summary>
        public UInt64 PrgFixedScanTime;

        /// <summary>
        /// 割込プログラム処理時間
        /// </summary>
        public UInt64 PrgEventTime;

        /// <summary>
        /// プログラム待ち時間
        /// </summary>
        public UInt64 PrgWaitTime;

        /// <summary>
        /// 他CPU同期処理時間
        /// </summary>
        public UInt64 WaitSyncTime;

        /// <summary>
        /// ENDリフレッシュ処理時間
        /// </summary>
        public UInt64 ENDProcessTime;
                          
        /// <summary>
        /// 定周期待ち時間
        /// </summary>
        public UInt64 ConstantWaitTime;

        /// <summary>
        /// 総合時間
        /// </summary>
        public UInt64 TotalTime;
    }
    
	/// <summary>
    /// 工程表示内容の表示順定義
    /// </summary>
    enum ScanTimeItemDataRowDispOrder
    {
        /// <summary>
        /// 初期プログラム処理時間
        /// </summary>
        PrgInitTime,
        
        /// <summary>
        /// スキャンプログラム処理時間
        /// </summary>
        PrgScanTime,
        
        /// <summary>
        /// 固定周期スキャンプログラム処理時間
        /// </summary>
        PrgFixedScanTime,
        
        /// <summary>
        /// 割込プログラム処理時間
        /// </summary>
        PrgEventTime,
        
        /// <summary>
        /// プログラム待ち時間
        /// </summary>
        PrgWaitTime,
        
        /// <summary>
        /// 他CPU同期処理時間
        /// </summary>
        WaitSyncTime,
        
        /// <summary>
        /// ENDリフレッシュ処理時間
        /// </summary>
        ENDProcessTime,
        
        /// <summary>
        /// 定周期待ち時間
        /// </summary>
        ConstantWaitTime,

        /// <summary>
        /// 総合時間
        /// </summary>
        TotalTime,

        /// <summary>
        /// 表示行数
        /// </summary>
        DispRowCnt
    }
}
