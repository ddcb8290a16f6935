#region Using
#endregion
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{   
	/// <summary>
    /// 処理時間詳細情報番号列挙型
    /// </summary>
    enum InfoNumber : ushort
    {
        /// <summary>
        /// 現在値：処理割合特殊ユニット[Un/Gn33、Gn010～Gn015]
        /// </summary>
        CurrentScanTimeRatioArea = 0x0001,

        /// <summary>
        /// 現在値：処理時間特殊ユニット[Un/Gn34～Gn37]
        /// </summary>
        CurrentScanTimeArea = 0x0002,

        /// <summary>
        /// 現在値：詳細処理時間特殊ユニット[Un/Gn100～Gn12363]
        /// </summary>
        CurrentPrgDetailArea = 0x0003,

        /// <summary>
        /// 現在値：END処理時間特殊ユニット[Un Gn40560～Gn49039]
        /// </summary>
        CurrentENDProcArea = 0x0004,

        /// <summary>
        /// 最大値[各最大]：詳細処理時間特殊ユニット[Un/Gn100～Gn12363]
        /// </summary>
        MaxEachPrgDetailArea = 0x0005,

        /// <summary>
        /// 最大値[各最大]：END処理時間特殊ユニット[Un/Gn40560～Gn49039]
        /// </summary>
        MaxEachENDProcArea = 0x0006,

        /// <summary>
        /// 最大値[スキャン最大]：処理割合特殊ユニット[Un/Gn33、Gn010～Gn015]
        /// </summary>
        MaxScanTimeRatioArea = 0x0007,

        /// <summary>
        /// 最大値[スキャン最大]：処理時間特殊ユニット[Un/Gn34～Gn37]
        /// </summary>
        MaxScanTimeArea = 0x0008,

        /// <summary>
        /// 最大値[スキャン最大]：詳細処理時間特殊ユニット[Un/Gn100～Gn12363]
        /// </summary>
        MaxScanPrgDetailArea = 0x0009,

        /// <summary>
        /// 最大値[スキャン最大]：END処理時間特殊ユニット[Un/Gn40560～Gn49039]
        /// </summary>
        MaxScanENDProcArea = 0x000A,

        /// <summary>
        /// プログラム番号に対応する自Unit分プログラム名称、実行Unit番号、割込みポインタ番号を格納
        /// </summary>
        CurrentPrgInfoArea = 0x000B,

        /// <summary>
        /// prg_info_currentの反映を行っている領域
        /// </summary>
        MaxEachPrgInfoArea = 0x000C,

        /// <summary>
        /// @RT[nn]@プログラムの最大時間を管理する領域
        /// </summary>
        MaxScanPrgInfoArea = 0x000D,

        /// <summary>
        /// 処理時間情報 番号 最大値
        /// </summary>
        InfoNumberCnt
    }
}
