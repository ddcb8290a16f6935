/*
 * Holds the shared background colour, light gray, used for read-only cells.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //使用色定義クラス
    public class FbColor
    {
        public static readonly Color BackColor_ReadOnly = Color.FromKnownColor(KnownColor.LightGray); // 読み取り専用セルの背景色
    }
}
