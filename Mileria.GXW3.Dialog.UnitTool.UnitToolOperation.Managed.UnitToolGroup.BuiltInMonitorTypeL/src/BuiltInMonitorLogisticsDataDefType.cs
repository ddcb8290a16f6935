namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    /// <summary>
    /// 転送データのタイプ
    /// </summary>
    public enum DATA_TYPE
    {
        /// <summary>WORDデータ</summary>
        WORD,
        /// <summary>DWORDデータ</summary>
        DWORD,
        /// <summary>デバイスWORD</summary>
        WORD_DEVICE,
        /// <summary>デバイスDWORD</summary>
        DWORD_DEVICE
    }
    /// <summary>
    /// モニタ項目タイプ
    /// </summary>
    public enum MonitorType
    {
        /// <summary>
        /// These values are used as indexes, so their order and zero base must stay fixed.
        /// </summary>
        POS = 0,
        HSCOUNTER,
    }
    /// <summary>
    /// 対象チャンネル番号
    /// </summary>
    public enum TargetChNo
    {
        CH1 = 0,
        CH2,
        /// <summary>
        /// CHMAX is a count (2), not a channel. It sizes per-channel tables.
        /// </summary>
        CHMAX
    }
    /// <summary>
    /// 対象軸番号
    /// </summary>
    public enum TargetAxisNo
    {
        AXIS1 = 0,
        AXIS2,
        /// <summary>
        /// AXISMAX is a count (2), not an axis. It sizes per-axis tables.
        /// </summary>
        AXISMAX
    }
    /// <summary>
    /// POS監視項目
    /// </summary>
    public enum PosItemIdx
    {
        /// <summary>
        /// 現在値
        /// </summary>
        CURRENT_VALUE = 0,
        /// <summary>
        /// 現在速度
        /// </summary>
        CURRENT_SPEED,
        /// <summary>
        /// 軸動作状態
        /// </summary>
        AXIS_OPE_STAT,
        /// <summary>
        /// 運転データNO
        /// </summary>
        RUN_DATA_NO,
        /// <summary>
        /// エラー
        /// </summary>
        ERROR,
        /// <summary>
        /// ウォーニング
        /// </summary>
        WARNING,
        /// <summary>
        /// total件数
        /// </summary>
        COUNT
    }
    /// <summary>
    /// 高速カウンタ監視項目
    /// </summary>
    public enum HSCounterItemIdx
    {
        /// <summary>
        /// 動作モード
        /// </summary>
        RUNMODE = 0,
        /// <summary>
        /// カウンタエリア 現在値
        /// </summary>
        CURRENT_VALUE,
        /// <summary>
        /// リングカウンタ 上限値、ON点設定
        /// </summary>
        LINGCOUNTER_UP,
        /// <summary>
        /// リングカウンタ 下限値、OFF点設定
        /// </summary>
        LINGCOUNTER_DOWN,
        /// <summary>
        /// プリセット値
        /// </summary>
        PRESET,
        /// <summary>
        /// ラッチ値1
        /// </summary>
        COUNT_LATCH1,
        /// <summary>
        /// ラッチ値2
        /// </summary>
        COUNT_LATCH2,
        /// <summary>
        /// サンプリング値
        /// </summary>
        COUNT_SAMPLE,
        /// <summary>
        /// 一致点1
        /// </summary>
        AGREEOUTPUT1POINT,
        /// <summary>
        /// 一致点2
        /// </summary>
        AGREEOUTPUT2POINT,
        /// <summary>
        /// 周波数
        /// </summary>
        FREQUENCY,
        /// <summary>
        /// 速度
        /// </summary>
        SPEED,
        /// <summary>
        /// 種別毎単位時間当たりの発生パルス
        /// </summary>
        PULSE_RATE,
        /// <summary>
        /// パルス幅測定 H期間
        /// </summary>
        PWMOUTPUTONTIME,
        /// <summary>
        /// パルス周期測定
        /// </summary>
        PWMOUTPUTCYCLE,
        /// <summary>
        /// エラー
        /// </summary>
        ERROR,
        /// <summary>
        /// ウォーニング
        /// </summary>
        WARNING,
        /// <summary>
        /// total件数
        /// </summary>
        COUNT,
    }
}
