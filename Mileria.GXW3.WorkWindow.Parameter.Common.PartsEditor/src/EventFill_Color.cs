using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// イベントフィルタ_カラー
    /// EventFill_Color
    /// </summary>
    public class EventFill_Color
    {
        // 非アクティブ時の色 
        public static readonly Color BackColor_ReadOnly = Color.LightGray;
    }
}    
