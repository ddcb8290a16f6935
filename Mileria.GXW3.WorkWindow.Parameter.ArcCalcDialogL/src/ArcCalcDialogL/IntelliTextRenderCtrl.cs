/*
 * Walks a control collection depth-first and sets UseCompatibleTextRendering to false on each
 * Label, Button, CheckBox, RadioButton, GroupBox and C1FlexGrid it finds. With that setting those
 * controls draw their text through GDI TextRenderer rather than GDI+ Graphics.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.ArcCalcDialogL
{
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            if (ctrls == null)
            {
                return;
            }

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is Label)
                {
                    (ctrl as Label).UseCompatibleTextRendering = false;
                }

                if (ctrl is Button)
                {
                    (ctrl as Button).UseCompatibleTextRendering = false;
                }

                if (ctrl is CheckBox)
                {
                    (ctrl as CheckBox).UseCompatibleTextRendering = false;
                }

                if (ctrl is RadioButton)
                {
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;
                }

                if (ctrl is GroupBox)
                {
                    (ctrl as GroupBox).UseCompatibleTextRendering = false;
                }

                if (ctrl is C1.Win.C1FlexGrid.C1FlexGrid)
                {
                    (ctrl as C1.Win.C1FlexGrid.C1FlexGrid).UseCompatibleTextRendering = false;
                }

                // Recursion runs for every child, whatever its type, so controls nested inside
                // panels or group boxes are reached too; each branch ends at a control whose
                // collection is empty.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
