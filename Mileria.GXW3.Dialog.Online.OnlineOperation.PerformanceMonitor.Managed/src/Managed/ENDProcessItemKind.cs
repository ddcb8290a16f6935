#region Using
#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{
	/// <summary>
    /// ENDProcess処理
    /// </summary>
    enum ENDProcessItemKind
    {
        /// <summary>
        /// ｻｰﾋﾞｽ処理
        /// </summary>
        ServiceProcess = 0,

        /// <summary>
        /// I/Oﾘﾌﾚｯｼｭ
        /// </summary>
        IoRefresh,

        /// <summary>
        /// ｲﾝﾃﾘｼﾞｪﾝﾄﾕﾆｯﾄﾘﾌﾚｯｼｭ
        /// </summary>
        IntelliRefresh,

        /// <summary>
        /// ﾈｯﾄﾜｰｸﾘﾝｸﾘﾌﾚｯｼｭ
        /// </summary>
        NetWorkLinkRefresh,
        
        /// <summary>
        /// 他CPUﾕﾆｯﾄﾘﾌﾚｯｼｭ
        /// </summary>
        MultiCPURefresh,

        /// <summary>
        /// ﾗｯﾁ処理
        /// </summary>
        LatchFunc,

        /// <summary>
        /// 外部I/Oﾗﾝﾆﾝｸﾞﾗｲﾄ
        /// </summary>
        RunningWrite,

        /// <summary>
        /// ﾃﾞｰﾀﾛｷﾞﾝｸﾞ
        /// </summary>
        DataRogging,

        /// <summary>
        /// ﾚｺｰﾃﾞｨﾝｸﾞ
        /// </summary>
        RecordingFunc,

        /// <summary>
        /// ﾘｱﾙﾀｲﾑﾓﾆﾀ
        /// </summary>
        RealTimeMonitor,

        /// <summary>
        /// ｽｷｬﾝ同期型ｺﾚｸﾀ
        /// </summary>
        ScanSyncCollect,

        /// <summary>
        /// ｼﾝﾌﾟﾙCPU機能
        /// </summary>
        SimpleCPUFunc,

        /// <summary>
        /// CPUﾃﾞｰﾀﾊﾞｯｸｱｯﾌﾟ／ﾘｽﾄｱ
        /// </summary>
        CPUBkupRestore,

        /// <summary>
        /// iQ機能ﾃﾞｰﾀﾊﾞｯｸｱｯﾌﾟ／ﾘｽﾄｱ
        /// </summary>
        iQBkupRestore,

        /// <summary>
        /// DB関連
        /// </summary>
        DataBaseFunc,

        /// <summary>
        /// その他
        /// </summary>
        Other,

        /// <summary>
        /// 各処理時間合計
        /// </summary>
        TotalENDProcessTime,

        /// <summary>
        /// 最大値
        /// </summary>
        MaxSize
    }
}
