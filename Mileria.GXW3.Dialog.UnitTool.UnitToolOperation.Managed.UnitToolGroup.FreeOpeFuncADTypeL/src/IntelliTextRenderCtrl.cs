/*
 * Walks a control tree depth-first and switches each Label, Button, CheckBox, RadioButton and
 * GroupBox to GDI text drawing by clearing UseCompatibleTextRendering; other control types are
 * visited but left unchanged.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// テキスト描画方式の変更クラス
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection simply ends the walk, so callers need not check before passing one
            // in.
            if (ctrls == null)
            {
                return;
            }
            foreach (Control cl in ctrls)
            {
                // Label
                if (cl is Label)
                {
                    (cl as Label).UseCompatibleTextRendering = false;
                }
                // Button
                if (cl is Button)
                {
                    (cl as Button).UseCompatibleTextRendering = false;
                }
                // CheckBox
                if (cl is CheckBox)
                {
                    (cl as CheckBox).UseCompatibleTextRendering = false;
                }
                // RadioButton
                if (cl is RadioButton)
                {
                    (cl as RadioButton).UseCompatibleTextRendering = false;
                }
                // GroupBox
                if (cl is GroupBox)
                {
                    (cl as GroupBox).UseCompatibleTextRendering = false;
                }
                // Recursion runs for every control, not only the five handled types, so labels
                // nested inside panels are reached too.
                ChgTextRender(cl.Controls);
            }
        }
    }
}
