/// <summary>
/// IntelliTextRenderCtrlの名前空間
/// </summary>
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    /// <summary>
    /// ユーザコンポーネントテキスト描画制御固定クラス
    /// </summary>
    public class IntelliTextRenderCtrl
    {
        #region メソッド

        /// <summary>
        /// 各コントロールのUseCompatibleTextRenderingヘッダ解除
        /// </summary>
        /// <param name="ctrls">コントロール</param>
        public static void ChgTextRender(System.Windows.Forms.Control.ControlCollection ctrls)
        {
            // Walks the control tree depth-first. Each Label, Button, CheckBox, RadioButton,
            // GroupBox or C1FlexGrid gets UseCompatibleTextRendering set to false, and every
            // control, matched or not, is recursed into through its Controls. For example, with a
            // Panel holding a GroupBox that holds a Label, the Panel itself is skipped, the
            // GroupBox is set, and then the Label is set. A null argument is rejected here before
            // the loop.
            if (ctrls == null)
            {
                // Returning leaves every control untouched. For an empty collection the loop
                // simply does not run, which is how the recursion ends at controls that have no
                // children.
                return;
            }

            // 入力コントロールに対する処理
            foreach (System.Windows.Forms.Control c in ctrls)
            {

                // ユーザラベルコンポーネントのみレイアウト制御を行う
                if (c is System.Windows.Forms.Label)
                {
                    (c as System.Windows.Forms.Label).UseCompatibleTextRendering = false;
                }

                // ボタンコンポーネントのみレイアウト制御を行う
                if (c is System.Windows.Forms.Button)
                {
                    (c as System.Windows.Forms.Button).UseCompatibleTextRendering = false;
                }

                // チェックボックスコンポーネントのみレイアウト制御を行う
                if (c is System.Windows.Forms.CheckBox)
                {
                    (c as System.Windows.Forms.CheckBox).UseCompatibleTextRendering = false;
                }

                // ラジオボタンコンポーネントのみレイアウト制御を行う
                if (c is System.Windows.Forms.RadioButton)
                {
                    (c as System.Windows.Forms.RadioButton).UseCompatibleTextRendering = false;
                }

                // ユーザグループコンポーネントのみレイアウト制御を行う
                if (c is System.Windows.Forms.GroupBox)
                {
                    (c as System.Windows.Forms.GroupBox).UseCompatibleTextRendering = false;
                }

                // グリッドコンポーネントのみレイアウト制御を行う
                if (c is C1.Win.C1FlexGrid.C1FlexGrid)
                {
                    (c as C1.Win.C1FlexGrid.C1FlexGrid).UseCompatibleTextRendering = false;
                }

                // 再帰所呼び出し（使われているコンポーネントを繰り返しチェック）
                ChgTextRender(c.Controls);
            }
        }
        #endregion
    }
}
