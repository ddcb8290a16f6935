namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 画面表示メニュー制御ビットマスク
    /// EventFillMenuMask
    /// </summary>
    public class EventFillMenuMask
    {
        /// <summary>
        /// 有効
        /// </summary>
        public const int ENABLE = 1 << 0;

        /// <summary>
        /// チェック
        /// </summary>
        public const int CHECK = 1 << 1;

    }// EventFillMenuMask
}    
