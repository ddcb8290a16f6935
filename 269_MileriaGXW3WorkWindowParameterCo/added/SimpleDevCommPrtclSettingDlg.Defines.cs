// Missing from the first commit: the protocol setting dialog's constants its pieces use.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg
    {
        /// <summary>An error list entry's protocol, packet or element that does not apply (shown as "-").</summary>
        private const int ERR_INFO_ITEM_NONE = -1;

        /// <summary>A packet's element count limit (the element dialogs' ranges run to element 32).</summary>
        private enum MaxElementNum
        {
            ELEMENT_MAX = 32,
        }
    }
}
