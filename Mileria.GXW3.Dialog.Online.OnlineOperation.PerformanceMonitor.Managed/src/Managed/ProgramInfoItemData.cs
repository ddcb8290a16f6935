#region Using

#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// 各Unitプログラム情報構造体
    /// </summary>
    public struct ProgramInfoItemData
    {
        /// <summary>
        /// プログラム名
        ///</summary>
        public string PrgName;

        /// <summary>
        /// 実行Unit番号
        /// </summary>
        public int ExecutionCore;

        /// <summary>
        /// 割り込みポインタ番号
        /// </summary>
        public int InterruptPointerNo;
    }
}
