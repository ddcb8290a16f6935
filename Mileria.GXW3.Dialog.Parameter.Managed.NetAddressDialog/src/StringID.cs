/*
 * Mirrors two GXW3StringID values as constants of an internal class, so code in this namespace can
 * use them without qualifying the shared enum.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    class StringID
    {
        public const GXW3StringID IDS_DLG_NETADDRESS_TITLE = GXW3StringID.IDS_DLG_NETADDRESS_TITLE;
        public const GXW3StringID IDS_DLG_NETADDRESS_NETWORKINFO_NOT_EXIST = GXW3StringID.IDS_DLG_NETADDRESS_NETWORKINFO_NOT_EXIST;
    }
}
