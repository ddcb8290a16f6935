/*
 * Walks a control tree depth first and sets UseCompatibleTextRendering to false on every Label,
 * Button, CheckBox, RadioButton and GroupBox. Their text is then drawn with GDI through
 * TextRenderer rather than with GDI+.
 */
using System.Windows.Forms;



namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// テキスト描画方式の切替
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// c ChgTextRender
        /// </summary>
        /// <param name="ctrls"></param>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection quietly ends that branch of the recursion.
            if (ctrls == null)
                return;

            foreach (Control ctrl in ctrls)
            {
                if (ctrl is System.Windows.Forms.Label)
                    (ctrl as System.Windows.Forms.Label).UseCompatibleTextRendering = false;

                if (ctrl is System.Windows.Forms.Button)
                    (ctrl as System.Windows.Forms.Button).UseCompatibleTextRendering = false;

                if (ctrl is System.Windows.Forms.CheckBox)
                    (ctrl as System.Windows.Forms.CheckBox).UseCompatibleTextRendering = false;

                if (ctrl is RadioButton)
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;

                if (ctrl is System.Windows.Forms.GroupBox)
                    (ctrl as System.Windows.Forms.GroupBox).UseCompatibleTextRendering = false;


                // The recursion covers the children of every control, including containers such as
                // panels whose own rendering is not changed.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
