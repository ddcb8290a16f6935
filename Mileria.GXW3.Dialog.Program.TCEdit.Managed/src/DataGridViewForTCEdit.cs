/*
 * A DataGridView whose ShowFocusCues property always returns true instead of the inherited value.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Program.TCEdit.Managed
{
    /// <summary>
    /// TC編集ダイアログ専用の継承DataGridViewクラス。
    /// </summary>
    public class DataGridViewForTCEdit : DataGridView
    {
        /// <summary>
        /// フォーカスキューズを常時表示するようにする。
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Returning a constant ignores the base class's value, so the grid draws its focus
                // cues even when the system would hide them.
                return true;
            }
        }
    }
}
