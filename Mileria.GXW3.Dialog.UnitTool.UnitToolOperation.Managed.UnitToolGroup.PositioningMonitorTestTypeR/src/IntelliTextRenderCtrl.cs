/*
 * Recursively walks a Windows Forms control tree and sets UseCompatibleTextRendering to false on
 * Label, Button, CheckBox, RadioButton, GroupBox and C1FlexGrid controls. This makes them draw
 * text with GDI TextRenderer instead of GDI+ Graphics. Other control types keep their setting, but
 * their children are still visited.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// テキスト描画種別を変更するクラス
    /// </summary>
    /// 
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// コントロールコレクション内のテキスト描画種別を変更する
        /// UseCompatibleTextRenderingプロパティは描画モードを指定する
        /// Trueの場合は旧来のTextRender関数、Falseの場合はTextRenderer関数を使用する
        /// </summary>
        /// <param name="ctrls">コントロールコレクション</param>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection ends the call quietly, so callers can pass any Controls property
            // without checking it first.
            if (null == ctrls)
                return;

            foreach (Control ctrl in ctrls)
            {
                //Label
                if (ctrl is Label)
                    (ctrl as Label).UseCompatibleTextRendering = false;

                //Button
                if (ctrl is Button)
                    (ctrl as Button).UseCompatibleTextRendering = false;

                //CheckBox
                if (ctrl is CheckBox)
                    (ctrl as CheckBox).UseCompatibleTextRendering = false;

                //RadioButton
                if (ctrl is RadioButton)
                    (ctrl as RadioButton).UseCompatibleTextRendering = false;

                //GroupBox
                if (ctrl is GroupBox)
                    (ctrl as GroupBox).UseCompatibleTextRendering = false;

                //C1FlexGrid
                if (ctrl is C1FlexGrid)
                    (ctrl as C1FlexGrid).UseCompatibleTextRendering = false;

                // Recursion runs for every control, not just containers, so controls nested at any
                // depth are reached. A leaf control's empty Controls collection returns at once.
                ChgTextRender(ctrl.Controls);
            }
        }
    }
}
