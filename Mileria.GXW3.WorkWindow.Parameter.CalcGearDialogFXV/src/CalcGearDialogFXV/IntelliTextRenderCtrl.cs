/*
 * Walks a control tree depth-first and sets UseCompatibleTextRendering to false on each Label,
 * Button, CheckBox, RadioButton and GroupBox, so their text is drawn with GDI instead of GDI+.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.CalcGearDialogFXV
{
    public class IntelliTextRenderCtrl
    {

        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection ends the walk; every control's own Controls collection is passed
            // back in, which reaches the labels nested inside a group box.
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

                // ← メソッドの再帰呼出で実現しています
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
