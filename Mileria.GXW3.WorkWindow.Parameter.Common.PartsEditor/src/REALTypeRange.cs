namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 浮動小数点の値の範囲
    /// </summary>
    internal static class REALTypeRange
    {
        /// <summary>マイナスREAL型 min</summary>
        public const float Data_Real_Minus_Min = -float.MaxValue;

        /// <summary>マイナスREAL型 max</summary>
        public const float Data_Real_Minus_Max = -1.175495e-38f;

        /// <summary>プラスREAL型 min</summary>
        public const float Data_Real_Plus_Min = +1.175495e-38f;

        /// <summary>プラスREAL型 max</summary>
        public const float Data_Real_Plus_Max = +float.MaxValue;
    }
}
