// Written from the callers in the add-on management controller (151): the add-on installer
// library's result codes, operation types and the unit's target folder numbers. The operation
// types are the request numbers the controller's base (AddOnManagementBaseController.ADDON_*)
// sends with an add-on operation event; the add-on folder number is the drive number its read
// controller opens the add-on files with (14).
namespace AddonInstallerLibrary
{
    public enum ResultCodeDefinition
    {
        Success = 0
    }

    /// <summary>Results of add-on transfers that are no communication error.</summary>
    public enum GXW3ResultCode
    {
        /// <summary>The user cancelled the transfer.</summary>
        AddonTransferCancel = 0x0A000001,
        /// <summary>The add-on file to act on is not on the unit.</summary>
        AddonTargetFileProhibited = 0x0A000002
    }

    public enum AddOnOperationTypeDefinition : ushort
    {
        /// <summary>A state change not yet told apart into Valid or Disable.</summary>
        DisableValid = 0,
        Install = 1,
        Uninstall = 2,
        Valid = 3,
        Disable = 4
    }

    public static class FileCommandService
    {
        public enum TargetDirPathNum
        {
            EtherCatAddOnPath = 14
        }
    }
}
