/*
 * Walks a control tree recursively and turns off UseCompatibleTextRendering on labels, buttons,
 * check boxes, radio buttons, group boxes and C1FlexGrid controls. Their text is then drawn with
 * TextRenderer instead of GDI+.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.MCodeCommentEditorFXV
{
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // Lets a caller pass a null collection without an exception.
            if (ctrls == null)
                return;

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is Label)
                    (ctrl as Label).UseCompatibleTextRendering = false;

                if( ctrl is Button )
                    (ctrl as Button).UseCompatibleTextRendering = false;

                if (ctrl is CheckBox)
                    (ctrl as CheckBox).UseCompatibleTextRendering = false;

                if( ctrl is RadioButton )
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;

                if (ctrl is GroupBox)
                    (ctrl as GroupBox).UseCompatibleTextRendering = false;
                if (ctrl is C1FlexGrid)
                    (ctrl as C1FlexGrid).UseCompatibleTextRendering = false;
                // Recurses into every control, not only containers, so controls nested at any
                // depth are switched too.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
