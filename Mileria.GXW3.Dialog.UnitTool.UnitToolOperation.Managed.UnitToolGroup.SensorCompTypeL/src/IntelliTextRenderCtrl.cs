/*
 * Walks a Windows Forms control tree depth-first and clears UseCompatibleTextRendering on labels,
 * buttons, check boxes, radio buttons and group boxes, so their text is drawn with GDI instead of
 * GDI+.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL
{
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            // A null collection simply ends this branch of the recursion.
            if (ctrls == null) return;

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is System.Windows.Forms.Label) (ctrl as System.Windows.Forms.Label).UseCompatibleTextRendering = false;
                if (ctrl is Button) (ctrl as Button).UseCompatibleTextRendering = false;
                if (ctrl is CheckBox) (ctrl as CheckBox).UseCompatibleTextRendering = false;
                if (ctrl is RadioButton) (ctrl as RadioButton).UseCompatibleTextRendering = false;
                if (ctrl is GroupBox) (ctrl as GroupBox).UseCompatibleTextRendering = false;

                // Recurses into every control, not just the matched types, so labels inside panels
                // or group boxes are reached too.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
