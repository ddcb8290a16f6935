// The unit tool dialogs' text drawing switch for the dialogs that name this namespace (the
// offset/gain family): the same helper the other unit tool parts carry as their own copy.
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.Common.Managed
{
    /// <summary>
    /// Switches the text controls under a collection, at every depth, to GDI (TextRenderer) drawing.
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            if (ctrls == null) return;

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is Label) (ctrl as Label).UseCompatibleTextRendering = false;
                if (ctrl is Button) (ctrl as Button).UseCompatibleTextRendering = false;
                if (ctrl is CheckBox) (ctrl as CheckBox).UseCompatibleTextRendering = false;
                if (ctrl is RadioButton) (ctrl as RadioButton).UseCompatibleTextRendering = false;
                if (ctrl is GroupBox) (ctrl as GroupBox).UseCompatibleTextRendering = false;
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
