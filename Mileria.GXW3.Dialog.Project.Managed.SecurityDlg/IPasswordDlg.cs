// The security dialog's password contracts, as the remote password setting (291) asks the dialog
// provider for them ("SecurityDlg", "IPasswordCreateDlg" / "IPasswordChangeDlg"). The dialogs
// themselves are a plug-in not in the first commit.
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Project.Managed.SecurityDlg
{
    /// <summary>Asks for a new password (entered twice).</summary>
    public interface IPasswordCreateDlg : IDialog
    {
        /// <summary>The password entered; empty when the dialog was cancelled.</summary>
        string GetPasswordString();
    }

    /// <summary>Asks for the current password and a new one.</summary>
    public interface IPasswordChangeDlg : IDialog
    {
        /// <summary>The password the entered current password is checked against.</summary>
        void SetCurrentPasswordString(string password);

        /// <summary>The new password entered; empty when the dialog was cancelled.</summary>
        string GetNewPasswordString();
    }
}
