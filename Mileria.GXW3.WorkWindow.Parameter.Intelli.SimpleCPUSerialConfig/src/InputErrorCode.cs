namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// 入力エラーコード
    /// </summary>
    enum InputErrorCode
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        Empty = 0,

        /// <summary>
        /// エラーなし
        /// </summary>
        NoError,

        /// <summary>
        /// 値の範囲オーバー指摘
        /// </summary>
        RangeOverVal,

        /// <summary>
        /// 開始がLast指標よりも小さい
        /// </summary>
        WrongStartEnd,

        /// <summary>
        /// 不正なユニット指摘
        /// </summary>
        WrongUnit,

        /// <summary>
        /// 項目なしエラー
        /// </summary>
        EmptyItem,

        /// <summary>
        /// テキスト長さオーバー
        /// </summary>
        TextLengthOver,

        /// <summary>
        /// 通信テーブルの設定値不一致
        /// </summary>
        DeviceMismatch,

        /// <summary>
        /// 不正なペースト
        /// </summary>
        PasteError,

        /// <summary>
        /// ユニット変換単位のデバイス点数指定エラー
        /// </summary>
        CalcWrongUnitDevPoint,

        /// <summary>
        /// ビットデバイス点数指定エラー
        /// </summary>
        BitDevicePoint,

        /// <summary>
        /// ビットデバイスの範囲エラー
        /// </summary>
        BitDeviceRangeOut,

        /// <summary>
        /// ワードデバイス点数指定エラー
        /// </summary>
        WordDevicePoint,

        /// <summary>
        /// ワードデバイスの範囲エラー
        /// </summary>
        WordDeviceRangeOut,

        /// <summary>
        /// 通信間隔を確実に行う相関時間Timeout時間のエラー
        /// </summary>
        IntervalCorrelationTimeout,

        /// <summary>
        /// 指定したデバイス設定が重複している
        /// </summary>
        DeviceOverlap,

        /// <summary>
        /// 通信相手設定個数のオーバー
        /// </summary>
        CommTargetOver,

        /// <summary>
        /// ブロードキャスト受信設定読出しパターン未対応
        /// </summary>
        BroadCastReadPatternNotSupport,

        /// <summary>
        /// ブロードキャスト受信設定複数デバイス設定
        /// </summary>
        BroadCastDeviceMultiSetting,
    }
}
