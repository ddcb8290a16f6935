// The texts of the unit add-on valid-state dialog (AddOnUnitValidDlg) that StringID has no entry
// for, numbered after the texts StringCode adds.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement
{
    internal partial class StringID
    {
        public const GXW3StringID IDS_CONTROLLER_TYPE_NAME_390 = (GXW3StringID)2000610;
        public const GXW3StringID IDS_ADDON_SELECT_LOGON_NG = (GXW3StringID)2000611;
        public const GXW3StringID IDS_MSGBOX_INVALIDIMPOSSIBLEADDON = (GXW3StringID)2000612;
        public const GXW3StringID IDS_MSGBOX_UNITADDONSIZEOVER = (GXW3StringID)2000613;
        public const GXW3StringID IDS_MSGBOX_STATUSCHANGE = (GXW3StringID)2000614;
        public const GXW3StringID IDS_MSGBOX_UPDATE_NO_CHANGE = (GXW3StringID)2000615;
        public const GXW3StringID IDS_MSGBOX_UPDATE_FAILED = (GXW3StringID)2000616;
        public const GXW3StringID IDS_MSGBOX_UPDATE_RETRY = (GXW3StringID)2000617;
    }
}
