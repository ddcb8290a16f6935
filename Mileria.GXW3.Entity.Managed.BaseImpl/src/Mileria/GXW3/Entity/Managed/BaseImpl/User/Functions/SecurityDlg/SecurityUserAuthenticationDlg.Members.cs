// The members of SecurityUserAuthenticationDlg whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.SecurityDlg
{
    partial class SecurityUserAuthenticationDlg
    {
        public virtual void GetUserAuthDestination(ulong stProjectID, out bool bDestination)
        {
            string key = "UserAuthDestination|" + stProjectID;
            bDestination = GetValue(key, default(bool));
        }

        public virtual void SetUserAuthDestination(ulong stProjectID, bool bDestination)
        {
            string key = "UserAuthDestination|" + stProjectID;
            SetValue(key, bDestination);
        }
    }
}
