namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラム登録　起動要素
    /// </summary>
    internal static class ProgramTrigger
    {
        /// <summary> ビットデバイスON</summary>
        public const int BitDataOn = 1;
        
        /// <summary> 割込み番号</summary>
        public const int Interrupt = 2;
        
        /// <summary> ティック番号</summary>
        public const int CourseTime = 3;

        /// <summary>通信周期調整起動</summary>
        public const int NetComCycleSync = 5;
    }
}
