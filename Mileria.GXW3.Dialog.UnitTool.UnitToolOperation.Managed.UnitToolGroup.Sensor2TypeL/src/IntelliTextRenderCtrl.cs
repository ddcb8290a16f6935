/*
 * Walks a Windows Forms control tree depth-first and sets UseCompatibleTextRendering to false on
 * labels, buttons, check boxes, radio buttons and group boxes, so they draw text with GDI
 * TextRenderer.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL
{
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            if (ctrls == null)
            {
                return;
            }
            foreach (Control c in ctrls)
            {
                // Other control types keep their setting, but their children are still visited.
                if (c is Label)
                {
                    (c as Label).UseCompatibleTextRendering = false;
                }
                if (c is Button)
                {
                    (c as Button).UseCompatibleTextRendering = false;
                }
                if (c is CheckBox)
                {
                    (c as CheckBox).UseCompatibleTextRendering = false;
                }
                if (c is RadioButton)
                {
                    (c as RadioButton).UseCompatibleTextRendering = false;
                }
                if (c is GroupBox)
                {
                    (c as GroupBox).UseCompatibleTextRendering = false;
                }
                // Recursing reaches nested children, such as controls inside a GroupBox or Panel.
                ChgTextRender(c.Controls);
            }
        }
    }
}
