namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 優先度init値
    /// </summary>
    //V85以降対応
    internal static class PriorityDefault
    {
        /// <summary>外部機器・ユニットから起動優先度</summary>
        public const uint FromUnit = 32;

        /// <summary>ユニット同期優先度</summary>
        public const uint UnitSync = 10;

        /// <summary>マルチCPU同期優先度</summary>
        public const uint MultiCPUSync = 10;

        /// <summary>内部タイマ優先度</summary>
        public const uint InnerTimer = 28;

        /// <summary>高速内部タイマ1優先度</summary>
        public const uint InnerTimerHighSpeed1 = 3;

        /// <summary>高速内部タイマ2優先度</summary>
        public const uint InnerTimerHighSpeed2 = 4;

        /// <summary>定周期割込み優先度</summary>
        public const uint FixedCycle = 28;

        /// <summary>未指定</summary>
        public const uint None = 0;

        /// <summary>
        /// 優先度初期値＝通信周期調整
        /// </summary>
        public const uint NetComCycleSync = 10;
    }
}
