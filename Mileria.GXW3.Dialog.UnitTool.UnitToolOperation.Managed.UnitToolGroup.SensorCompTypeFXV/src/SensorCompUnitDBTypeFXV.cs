namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
    /// <summary>
    /// FXVモジュール用AD変換ユニット(センサ補正型)データベース
    /// [PRG]020593
    /// </summary>
    class SensorCompUnitDBTypeFXV : SensorCompUnitDB
    {
        /// <summary>
        /// コンストラクタ
        /// [PRG]020593
        /// </summary>
        public SensorCompUnitDBTypeFXV()
        {
            // CPU エラーコード
            ErrorCode = 0x0000;
            // ユニット動作アラームコード
            AlarmCode = 0x0003;
            // 動作モード（ユニット診断）
            ControlMode = 0x0025;
            // 補正値格納
            Compensation = new uint[]{565, 765, 965, 1165};
            // 点指定格納
            CompensationKind = new uint[]{564, 764, 964, 1164};
            // オフセット値格納
            Offset = new uint[]{569, 769, 969, 1169};
            // ゲイン値格納
            Gain = new uint[]{571, 771, 971, 1171};
            // オフセット値現在値取込要求 
            OffsetLatchCommand = new uint[]{ 566, 766, 966, 1166 };
            // オフセット現在値取込要求監視
            OffsetLatchStatus = new uint[]{ 419, 619, 819, 1019 };
            // ゲイン値現在値取込要求 
            GainLatchCommand = new uint[]{ 567, 767, 967, 1167 };
            // ゲイン現在値取込要求監視
            GainLatchStatus = new uint[]{ 420, 620, 820, 1020 };
            // 入力範囲
            InputRange = new uint[]{501, 701, 901, 1101};
            // プロセス値格納
            PVValue = new uint[]{402, 602, 802, 1002};
            // 小数点位置
            DecimalPoint = new uint[]{ 400, 600, 800, 1000 };
        }
    }
}
