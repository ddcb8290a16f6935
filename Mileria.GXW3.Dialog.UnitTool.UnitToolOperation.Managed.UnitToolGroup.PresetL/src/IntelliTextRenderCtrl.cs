/*
 * Walks a WinForms control tree depth-first and sets UseCompatibleTextRendering to false on every
 * label, button, check box, radio button and group box it finds, so their text is drawn with GDI
 * rather than GDI+.
 */
using System.Windows.Forms;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL
{
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// 如果不控制，则编辑后显示的内容比输入的多
        /// </summary>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection ends this branch of the walk without error.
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
                // Recurses into each child's own controls, so controls nested inside panels or
                // group boxes are reached too.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
