namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// 常時/高速/中速/低速/インターバル実行プロジェクト種別
    /// </summary>
    public enum ProcessCycleType
    {
        /// <summary>
        /// No explicit values are given, so FastType is 0 and later members count up in order.
        /// </summary>
        FastType,       // 高速
        MiddleType,     // 中速
        SlowType,       // 低速
        IntervalType,   // インターバル
        OtherType,      // その他のモジュール
    }
}
