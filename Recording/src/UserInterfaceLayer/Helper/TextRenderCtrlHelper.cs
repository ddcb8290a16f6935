/*
 * Walks a control collection recursively and sets UseCompatibleTextRendering to false on every
 * Label, Button, CheckBox, RadioButton and GroupBox, so they draw text with GDI through
 * TextRenderer.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Recording.UserInterfaceLayer.Helper
{
    internal static class TextRenderCtrlHelper
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection is a no-op.
            if (ctrls == null)
            {
                return;
            }

            foreach(Control ctrl in ctrls)
            {
                if(ctrl is Label)
                {
                    (ctrl as Label).UseCompatibleTextRendering = false;
                }

                if (ctrl is Button)
                {
                    (ctrl as Button).UseCompatibleTextRendering = false;
                }

                if(ctrl is CheckBox)
                {
                    (ctrl as CheckBox).UseCompatibleTextRendering = false;
                }

                if (ctrl is RadioButton)
                {
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;
                }

                if(ctrl is GroupBox)
                {
                    (ctrl as GroupBox).UseCompatibleTextRendering = false;
                }

                // Recursion covers every child whatever its type, so controls nested in panels or
                // group boxes are reached too.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
