using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// GroupLabelColorの保持クラス
    /// </summary>
    public class EmailAddressColor
    {
        // 読み取り専用の背景色
        public static readonly Color BackColor_ReadOnly = Color.LightGray;
    }
}
