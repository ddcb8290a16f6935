/*
 * Walks a control collection recursively and sets UseCompatibleTextRendering to false on every
 * Label, Button, CheckBox, RadioButton, GroupBox and C1FlexGrid it finds. Those controls then draw
 * text with the GDI-based TextRenderer instead of GDI+.
 */
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace Camera.CameraConfigurationSetting.ViewController.Utility
{
    internal static class IntelliTextRenderCtrl
    {
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            //インテリテキストレンダリングを無効にする
            if (ctrls is null)
            {
                return;
            }

            // Each control's own Controls collection is visited after the type checks, so nested
            // containers are covered to any depth. A null collection ends that branch.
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
                if (ctrl is C1FlexGrid)
                {
                    (ctrl as C1FlexGrid).UseCompatibleTextRendering = false;
                }

                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
