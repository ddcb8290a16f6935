/*
 * Shows the recording screens' message boxes with an icon and buttons for their kind, titled with
 * the text of the owner's form.
 */
namespace Recording.UserInterfaceLayer.View.Helper
{
    using System.Windows.Forms;

    /// <summary>メッセージ表示: the recording screens' message boxes, titled like the window they belong to.</summary>
    internal static class MessageHelper
    {
        /// <summary>確認メッセージのボタン</summary>
        internal enum ConfirmMessageButtons
        {
            YesNo,
            YesNoCancel,
        }

        private static string Title(IWin32Window owner)
        {
            // The title is the text of the form holding the owner control, or of the owner itself
            // when it is a form; any other owner, or null, gives an empty title.
            return ((owner as Control)?.FindForm() ?? owner as Form)?.Text ?? string.Empty;
        }

        /// <summary>情報メッセージ(OK)</summary>
        internal static DialogResult ShowInformationMessage(IWin32Window owner, string message)
        {
            return MessageBox.Show(owner, message, Title(owner), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>警告(確認)メッセージ</summary>
        internal static DialogResult ShowWarningMessage(IWin32Window owner, string message, ConfirmMessageButtons buttons)
        {
            // Any value other than YesNoCancel gives Yes/No.
            var messageBoxButtons = buttons == ConfirmMessageButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            return MessageBox.Show(owner, message, Title(owner), messageBoxButtons, MessageBoxIcon.Warning);
        }
    }
}
