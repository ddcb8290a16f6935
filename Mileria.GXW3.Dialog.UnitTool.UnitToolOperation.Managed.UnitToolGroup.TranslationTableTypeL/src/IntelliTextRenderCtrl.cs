/*
 * Walks a tree of WinForms controls depth-first and switches every Label, Button, CheckBox,
 * RadioButton, GroupBox and C1FlexGrid it finds from GDI+ compatible rendering to TextRenderer
 * drawing. Calling ChgTextRender once with a form's Controls collection reaches all nested
 * children, because the method calls itself on each child's own collection.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// コントロールのテキストレンダリングをTextRendererに設定する
    /// </summary>
    /// <remarks>
    /// テキストレンダリング：Graphics系で文字列を描画する
    /// TextRenderer系で文字列を描画する
    /// </remarks>
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// Labelコントロールとボタンコントロールのテキストレンダリングを切り替えて描画する関数
        /// </summary>
        /// <param name="ctrls">コントロールの配列</param>
        /// <remarks>TextRenderer系でBoldフォントっぽく見える件を解消する</remarks>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection returns without doing anything, and this check is also what stops
            // the recursion.
            if (ctrls == null)
            {
                return; //再帰ループから抜けます
            }
            foreach (Control ctrl in ctrls)
            {
                // Each type check is a separate if, not else-if, so the order of the checks does
                // not matter.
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

                //ﾌｫﾝﾄがBoldに見える件を解消する
                if (ctrl is C1.Win.C1FlexGrid.C1FlexGrid)
                {
                    (ctrl as C1.Win.C1FlexGrid.C1FlexGrid).UseCompatibleTextRendering = false;
                }

                // Every child is descended into, including controls of types not matched above, so
                // a Label inside a Panel inside a GroupBox is still reached.
                ChgTextRender(ctrl.Controls); //再帰ループ
            }
        }
    }
}
