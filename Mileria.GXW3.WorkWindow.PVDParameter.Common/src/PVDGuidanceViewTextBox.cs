using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// ガイダンス表示用テキストボックス
    /// </summary>
    public class PVDGuidanceViewTextBox : TextBox
    {
    }
}
