/*
 * Walks a control tree depth-first and clears UseCompatibleTextRendering on supported controls, so
 * their text is drawn with GDI rather than GDI+.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL
{
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// コントロールの描画において、スムージング等の手法を変更する
        /// </summary>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection returns at once; an empty one simply skips the loop.
            if (ctrls == null) { return; }
            foreach (Control item in ctrls)
            {
                // Controls of other types are left unchanged but still searched for children.
                if (item is Label) { (item as Label).UseCompatibleTextRendering = false; }
                if (item is Button) { (item as Button).UseCompatibleTextRendering = false; }
                if (item is CheckBox) { (item as CheckBox).UseCompatibleTextRendering = false; }
                if (item is RadioButton) { (item as RadioButton).UseCompatibleTextRendering = false; }
                if (item is GroupBox) { (item as GroupBox).UseCompatibleTextRendering = false; }
                if (item is C1FlexGrid) { (item as C1FlexGrid).UseCompatibleTextRendering = false; }
                // Recursion reaches nested children, for example a Label inside a GroupBox on a
                // form.
                ChgTextRender(item.Controls);
            }
        }
    }
}
