// The tree folder names the online tab's designer reads through GetString (string table IDs).
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class TabPageOnline
    {
        /// <summary>
        /// Each constant carries the name and value of its own GXW3StringID member, so the rest of
        /// TabPageOnline can name a tree folder's text without the enum prefix. If a value here is
        /// changed, it no longer matches the enum member of the same name.
        /// </summary>
        private const GXW3StringID IDS_TREE_DEVICE_COMMENT = GXW3StringID.IDS_TREE_DEVICE_COMMENT;
        private const GXW3StringID IDS_TREE_DEVICE_DATA = GXW3StringID.IDS_TREE_DEVICE_DATA;
        private const GXW3StringID IDS_TREE_DEVICE_INITIAL = GXW3StringID.IDS_TREE_DEVICE_INITIAL;
        private const GXW3StringID IDS_TREE_FILE_REGISTER = GXW3StringID.IDS_TREE_FILE_REGISTER;
        private const GXW3StringID IDS_TREE_FUNCTION_BLOCK = GXW3StringID.IDS_TREE_FUNCTION_BLOCK;
        /// <summary>
        /// Global and local entries are separate IDs. Each is a compile-time constant, so it can
        /// also serve as a switch case label or an attribute argument.
        /// </summary>
        private const GXW3StringID IDS_TREE_GLOBAL_DEVICE_COMMENT = GXW3StringID.IDS_TREE_GLOBAL_DEVICE_COMMENT;
        private const GXW3StringID IDS_TREE_GLOBAL_LABEL_INITIAL = GXW3StringID.IDS_TREE_GLOBAL_LABEL_INITIAL;
        private const GXW3StringID IDS_TREE_GLOBAL_LABEL_SETTING = GXW3StringID.IDS_TREE_GLOBAL_LABEL_SETTING;
        private const GXW3StringID IDS_TREE_LOCAL_LABEL_INITIAL = GXW3StringID.IDS_TREE_LOCAL_LABEL_INITIAL;
        private const GXW3StringID IDS_TREE_PARAMETER = GXW3StringID.IDS_TREE_PARAMETER;
        private const GXW3StringID IDS_TREE_RECORDING_SETTING = GXW3StringID.IDS_TREE_RECORDING_SETTING;
        private const GXW3StringID IDS_TREE_SLAVE_AXIS_SETTING = GXW3StringID.IDS_TREE_SLAVE_AXIS_SETTING;
    }
}
