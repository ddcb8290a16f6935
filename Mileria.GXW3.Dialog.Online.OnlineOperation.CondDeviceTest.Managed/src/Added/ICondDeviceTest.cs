using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// The conditional device test dialogs (register, confirm, scan time measurement) as the
    /// DialogProvider hands them out: each opens through IDialog with its own init data.
    /// </summary>
    public interface ICondDeviceTest : IDialog
    {
    }

    /// <summary>
    /// Function types of the confirm dialog's release of all registrations (0: initialization,
    /// 1: the dialog, 2: before the conditional device test list opens).
    /// </summary>
    public static class COND_DEVICE_TEST_CONFIRM
    {
        public const int FUNCTION_TYPE_BEFORE_CONDDEVICE_LIST_OPEN = 2;

        /// <summary>
        /// The saved registration list: one registration a line, its fields (ConfirmFileDataIndex)
        /// separated by tabs.
        /// </summary>
        public const string TAB_CHAR = "\t";
        public static readonly char[] TAB_EXT = { '\t' };
        public const int READ_COL_NUM = ConfirmFileDataIndex.IndexOperationTiming + 1;

        /// <summary>Rows of the confirm list: the most registrations the list holds at once.</summary>
        public const int DISPMAX = 32;
    }
}
