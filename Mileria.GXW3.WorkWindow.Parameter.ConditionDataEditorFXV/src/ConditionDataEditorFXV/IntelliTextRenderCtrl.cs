/*
 * Walks a Windows Forms control tree depth-first and turns off UseCompatibleTextRendering on every
 * Label, Button, CheckBox, RadioButton, GroupBox and C1FlexGrid it reaches. Their text is then
 * drawn with GDI-based TextRenderer rather than GDI+ Graphics.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.ConditionDataEditorFXV
{
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// 子GUIなども含め更新を行う
        /// </summary>
        /// <param name="ctrls">対象となるコントロールコレクション</param>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            //引数のCollectionがnullの場合は中断する。
            if (null == ctrls)
            {
                return;
            }

            // Each control is tested against every listed type. Its own Controls collection is
            // then passed back into this method, so controls nested inside panels or group boxes
            // at any depth are changed too.
            foreach (Control ctrl in ctrls)
            {
                var ctlLbl = ctrl as Label;
                if (null != ctlLbl)
                {
                    ctlLbl.UseCompatibleTextRendering = false;
                }
                var ctlBtn = ctrl as Button;
                if (null != ctlBtn)
                {
                    ctlBtn.UseCompatibleTextRendering = false;
                }
                // CheckBox and RadioButton derive from ButtonBase, not Button, so the Button cast
                // above does not catch them and each needs its own check.
                var ctlCB = ctrl as CheckBox;
                if (null != ctlCB)
                {
                    ctlCB.UseCompatibleTextRendering = false;
                }
                var ctlRB = ctrl as RadioButton;
                if (null != ctlRB)
                {
                    ctlRB.UseCompatibleTextRendering = false;
                }
                var grp = ctrl as GroupBox;
                if (null != grp)
                {
                    grp.UseCompatibleTextRendering = false;
                }
                var grid = ctrl as C1.Win.C1FlexGrid.C1FlexGrid;
                if (null != grid)
                {
                    grid.UseCompatibleTextRendering = false;
                }
                //子Controlsも更新する

                IntelliTextRenderCtrl.ChgTextRender(ctrl.Controls);

            }//end foreach
        }//end ChgTextRender
    }
}
