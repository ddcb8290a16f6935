// Why an EtherNet/IP unit's configuration can't be read for the auto refresh editor's batches
// (IEIPConfigUnitController.CheckExecuteForRefreshConfig), as the editor names the results.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    public enum AUTO_REFRESH_EIP_CHECK_RESULT
    {
        SUCCESS = 0,
        /// <summary>Two devices share one device ID.</summary>
        MUST_RENAME_DEVICE_ID = 1,
        /// <summary>A connection path no longer fits its device.</summary>
        MUST_RECREATE_CONNECTION_PATH = 2,
        /// <summary>A connection's target device is gone.</summary>
        MUST_RESET_CONNECTION_PATH = 3,
        CHECK_FAILED = 4,
    }
}
