#region Using

#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
    /// <summary>
    /// プログラム実行ﾀｲﾌﾟ列挙型
    /// </summary>
    enum ProgramDetailExecType
    {        
        /// <summary>
        /// ﾌﾟﾛｸﾞﾗﾑ停止中
        /// </summary>
        PrgDetailWait = 1,

        /// <summary>
        /// 初期ﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailInit,

        /// <summary>
        /// スキャンプログラム実行
        /// </summary>
        PrgDetailScan,

        /// <summary>
        /// 定時ﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailEventTime,

        /// <summary>
        /// ﾋﾞｯﾄｲﾍﾞﾝﾄﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailEventBit,

        /// <summary>
        /// 割込ﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailEventInterrupt,

        /// <summary>
        /// 常時実行ﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailEventPrgStartUp,

        /// <summary>
        /// ﾈｯﾄﾜｰｸ同期ﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailEventNetworkSync,

        /// <summary>
        /// 固定周期ｽｷｬﾝﾌﾟﾛｸﾞﾗﾑの実行
        /// </summary>
        PrgDetailFixedScan,

        /// <summary>
        /// 実行ﾀｲﾌﾟ 最大値
        /// </summary>
        PrgDetailExecTypeCnt
    }
}
