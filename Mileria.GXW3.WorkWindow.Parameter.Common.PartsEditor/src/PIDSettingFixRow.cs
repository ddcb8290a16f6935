namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// PID制御パラメータ設定　行固定
    /// </summary>
    internal static class PIDSettingFixRow
    {
        /// <summary>行位置：１２行目</summary>
        public const int Top = 0;
        /// <summary>行位置：２１行目</summary>
        public const int Btm = 1;
    }
}
