/*
 * Recursively walks a control tree, turning off compatible (GDI+) text rendering on labels,
 * buttons, check boxes, radio buttons and group boxes so their text is drawn with GDI instead.
 */
using System.Windows.Forms;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
    /// <summary>
    /// メオパレパッチ共通対応クラス
    /// ※.NetFrameWork 4.0対応
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// Label、Button、CheckBox、GroupBox、RadioButtonの文字描画を変更する
        /// </summary>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection does nothing.
            if (ctrls == null) return;

            //文字描画対応を行うオブジェクトコレクションを変換する
            foreach (var aa in ctrls)
            {
                // Each type is tested separately; controls of any other type keep their setting
                // but are still searched for children below.
                if (aa is System.Windows.Forms.Label)
                    (aa as System.Windows.Forms.Label).UseCompatibleTextRendering = false;
                if (aa is Button)
                    (aa as Button).UseCompatibleTextRendering = false;
                if (aa is CheckBox)
                    (aa as CheckBox).UseCompatibleTextRendering = false;
                if (aa is RadioButton)
                    (aa as RadioButton).UseCompatibleTextRendering = false;
                if (aa is GroupBox)
                    (aa as GroupBox).UseCompatibleTextRendering = false;
                // Recursing reaches controls nested in panels, group boxes and other containers,
                // to any depth.
                ChgTextRender((aa as Control).Controls);
            }
        }
    }
}
