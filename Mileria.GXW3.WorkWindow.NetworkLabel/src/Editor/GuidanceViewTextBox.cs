using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    /// <summary>
    /// ガイダンスビューのテキストボックスです。
    /// ESCキーのイベントを上位へ伝搬させない処理を実装しています。
    /// IDAのガイダンスビューで不必要なtextboxにはこちらを使用してください。
    /// </summary>
    public class GuidanceViewTextBox:TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuidanceViewTextBox()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~GuidanceViewTextBox()
        {
        }
        /// <summary>
        /// Keyイベントを処理し、キーイベントをコントロールへ送信します。
        /// </summary>
        /// <param name="keyData">キーボード入力を表す Keys</param>
        /// <returns>キー イベントがコントロールにより処理された場合は true。それ以外の場合は false。</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            //ESCキーだった場合は何もしない
            bool processed = true;
            // Only a bare Escape is swallowed; a value with modifiers such as Shift+Escape differs
            // from Keys.Escape and still goes to the base handling.
            if (keyData != Keys.Escape)
            {
                // Returning true for Escape keeps it from the parent's dialog handling, so the
                // window's cancel action is not triggered.
                processed = base.ProcessDialogKey(keyData);
            }
            return processed;
        }
    }
}
