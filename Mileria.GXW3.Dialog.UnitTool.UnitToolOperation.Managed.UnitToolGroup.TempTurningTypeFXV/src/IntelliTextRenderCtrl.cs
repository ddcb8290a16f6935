/// <summary>
/// IntelliTextRenderCtrl
/// </summary>
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// IntelliTextRemderCtrl
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// 指定コントロール内のIntelliTextRender有効のコントロール値を変えます
        /// </summary>
        /// <param name="ctrls"></param>
        public static void ChgTextRender(System.Windows.Forms.Control.ControlCollection ctrls)
        {

            // Lets callers pass a collection that may be absent; the recursive calls always pass a
            // Control's own collection.
            if (ctrls == null)
            {
                return;
            }

            // Each control is checked against every type separately, so a control matching more
            // than one check is handled by each of them.
            foreach (System.Windows.Forms.Control c in ctrls)
            {
                // UseCompatibleTextRenderingを反映できるコントロールかどうか
                if (c is Label)
                {
                    //コントロールの型に応じて、True/Falseの反映を行う
                    (c as Label).UseCompatibleTextRendering = false;
                }

                // Setting UseCompatibleTextRendering to false makes these controls draw text with
                // GDI through TextRenderer instead of GDI+.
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

                // The grid is included alongside the standard WinForms text controls.
                if (c is C1FlexGrid)
                {
                    (c as C1FlexGrid).UseCompatibleTextRendering = false;
                }

                // Recursing into every child collection reaches nested controls, such as labels
                // placed inside group boxes, whatever their depth.
                ChgTextRender(c.Controls); // 再帰的に実行
            }
        }
    }
}
