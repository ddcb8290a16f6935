// The members of OnlineOperationDuplexOperation whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationDuplexOperation
    {
        public virtual void GeDriveCopyFlag(ulong stProjectID, out bool bDriveCopyFlag)
        {
            bDriveCopyFlag = GetValue("DriveCopyFlag|" + stProjectID, false);
        }

        public virtual void GetLastDisplayDuplexOperation(ulong stProjectID, out int lControl, out int lControlCombo)
        {
            string key = "LastDisplayDuplexOperation|" + stProjectID;
            lControl = GetValue(key + "#0", default(int));
            lControlCombo = GetValue(key + "#1", default(int));
        }

        public virtual void SetDriveCopyFlag(ulong stProjectID, bool bDriveCopyFlag)
        {
            SetValue("DriveCopyFlag|" + stProjectID, bDriveCopyFlag);
        }

        public virtual void SetLastDisplayDuplexOperation(ulong stProjectID, int lControl, int lControlCombo)
        {
            string key = "LastDisplayDuplexOperation|" + stProjectID;
            bool ok0 = SetValue(key + "#0", lControl);
            bool ok1 = SetValue(key + "#1", lControlCombo);
        }
    }
}
