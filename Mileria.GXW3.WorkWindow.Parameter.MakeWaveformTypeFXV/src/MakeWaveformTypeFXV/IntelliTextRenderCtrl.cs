/*
 * Walks a control collection recursively and turns off UseCompatibleTextRendering on each Label,
 * Button, CheckBox, RadioButton, GroupBox and C1FlexGrid it finds, so the standard WinForms
 * controls draw their text with TextRenderer (GDI) rather than GDI+. Every control, whatever its
 * type, has its own child collection visited as well.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.MakeWaveformTypeFXV
{
    public class IntelliTextRenderCtrl
    {

        //+-----------------------------------------------------------------------------
        // Interfaces:
        //+-----------------------------------------------------------------------------
        /// <summary>
        /// フォーム上の文字表示コントロールを処理に２対応　外部ツール
        /// </summary>
        /// <param name="ctrls"></param>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // Guards against a null collection; the recursion itself ends when a control has no
            // children.
            if (ctrls == null) return;

            foreach (Control ctl in ctrls)
            {
                Control ctlChildren = ctl as Control;
                // Each type is tested independently with is, so derived classes are switched too;
                // for example, a LinkLabel matches the Label test.
                if (ctlChildren is Label)
                {
                    (ctlChildren as Label).UseCompatibleTextRendering = false;
                }

                if (ctlChildren is Button)
                {
                    (ctlChildren as Button).UseCompatibleTextRendering = false;
                }

                if (ctlChildren is CheckBox)
                {
                    (ctlChildren as CheckBox).UseCompatibleTextRendering = false;
                }

                if (ctlChildren is RadioButton)
                {
                    (ctlChildren as RadioButton).UseCompatibleTextRendering = false;
                }

                if (ctlChildren is GroupBox)
                {
                    (ctlChildren as GroupBox).UseCompatibleTextRendering = false;
                }

                if (ctlChildren is C1FlexGrid)
                {
                    (ctlChildren as C1FlexGrid).UseCompatibleTextRendering = false;
                }

                //子コントロールも再帰的に処理する
                ChgTextRender(ctlChildren.Controls);
            }
        }
    }
}
