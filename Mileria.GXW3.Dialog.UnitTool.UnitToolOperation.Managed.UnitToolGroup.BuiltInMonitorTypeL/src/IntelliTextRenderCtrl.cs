/*
 * Walks a Windows Forms control tree depth-first and sets UseCompatibleTextRendering to false on
 * every label, button, check box, radio button, group box and C1FlexGrid it finds. Those controls
 * then draw their text with GDI through TextRenderer instead of GDI+.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL
{
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // Only the top-level call can pass null here, because a control's Controls collection
            // is never null.
            if (ctrls == null) { return; }

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is Label) {
                    (ctrl as Label).UseCompatibleTextRendering = false;
                }
                if (ctrl is Button) {
                    (ctrl as Button).UseCompatibleTextRendering = false;
                }
                if (ctrl is CheckBox) {
                    (ctrl as CheckBox).UseCompatibleTextRendering = false;
                }
                if (ctrl is RadioButton) {
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;
                }
                if (ctrl is GroupBox) {
                    (ctrl as GroupBox).UseCompatibleTextRendering = false;
                }
                if (ctrl is C1.Win.C1FlexGrid.C1FlexGrid) {
                    (ctrl as C1FlexGrid).UseCompatibleTextRendering = false;
                }

                // The recursion reaches controls nested inside panels, group boxes and other
                // containers. A control with no children passes an empty collection, which ends
                // that branch.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
