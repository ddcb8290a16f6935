namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// イベントフィルタ_比較結果
    /// EventFillCmpResult
    /// </summary>
    public class EventFillCmpResult
    {
        /// <summary>
        /// 未満
        /// </summary>
        public const int Under = -1;

        /// <summary>
        /// 等しい
        /// </summary>
        public const int Equal = 0;

        /// <summary>
        /// より大きい
        /// </summary>
        public const int Over = 1;
    }
}    
