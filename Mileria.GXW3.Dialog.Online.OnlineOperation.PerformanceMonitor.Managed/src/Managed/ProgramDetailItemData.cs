using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{ 
	/// <summary>
    /// 詳細処理時間情報構造体
    /// </summary>
    public struct ProgramDetailItemData
    {
        /// <summary>
        /// 実行ﾀｲﾌﾟ
        /// </summary>
        public int ExecutionType;

        /// <summary>
        /// 処理時間
        /// </summary>
        public UInt64 ExecutionTime;

        /// <summary>
        /// 実行時間積算
        /// </summary>
        public UInt64 ExecutionTotalTime;

        /// <summary>
        /// 実行回数
        /// </summary>
        public UInt16 ExecutionCount;
    };
}
