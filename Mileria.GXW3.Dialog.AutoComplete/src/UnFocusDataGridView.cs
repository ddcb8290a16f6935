/*
 * DataGridView subclass that switches off its own Selectable style, so the grid cannot be selected
 * itself.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.AutoComplete
{
    /// <summary>
    /// 自身不能被选择Grid
    /// </summary>
    class UnFocusDataGridView : DataGridView
    {
        /// <summary>
        /// 控件不可被选择
        /// </summary>
        public UnFocusDataGridView()
        {
            // Set in the constructor, so each instance is unselectable from creation.
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
