namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Fix行の行位置
    /// </summary>
    internal static class RtFixRow
    {
        /// <summary>行位置：１２行目</summary>
        public const int Top = 0;
        /// <summary>行位置：２１行目</summary>
        public const int Btm = 1;
    }
}
