// Missing from this assembly's files: the texts the parts editor's dialogs read through this
// namespace's StringID (the common button captions, the excluded event code dialog's texts), each
// the GXW3StringID of the same name.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    partial class StringID
    {
        public const int IDS_COMMON_BUTTON_OK = (int)GXW3StringID.IDS_COMMON_BUTTON_OK;
        public const int IDS_COMMON_BUTTON_CANCEL = (int)GXW3StringID.IDS_COMMON_BUTTON_CANCEL;
        public const GXW3StringID IDS_TITEL_EXCLUDE_EVENTCODE_SETTING = GXW3StringID.IDS_TITEL_EXCLUDE_EVENTCODE_SETTING;
        public const GXW3StringID IDS_GRID_HEADER_EXCLUDE_EVENTCODE_NO = GXW3StringID.IDS_GRID_HEADER_EXCLUDE_EVENTCODE_NO;
        public const GXW3StringID IDS_GRID_HEADER_EXCLUDE_EVENTCODE = GXW3StringID.IDS_GRID_HEADER_EXCLUDE_EVENTCODE;
        public const GXW3StringID IDS_LABEL_TARGET_EVENTCODE = GXW3StringID.IDS_LABEL_TARGET_EVENTCODE;
        public const GXW3StringID IDS_LABEL_HYPHEN = GXW3StringID.IDS_LABEL_HYPHEN;
        public const GXW3StringID IDS_MSG_INJUSTICE_EVENTCODE = GXW3StringID.IDS_MSG_INJUSTICE_EVENTCODE;
        public const GXW3StringID IDS_MSG_OVERLAPS_EVENTCODE = GXW3StringID.IDS_MSG_OVERLAPS_EVENTCODE;
        public const GXW3StringID IDS_MSG_INVALID_PARAMETER = GXW3StringID.IDS_MSG_INVALID_PARAMETER;
        public const GXW3StringID IDS_MSG_INVALID_TARGET_INPUT = GXW3StringID.IDS_MSG_INVALID_TARGET_INPUT;
        public const GXW3StringID IDS_MSG_INJUSTICE_TARGET_RANGE = GXW3StringID.IDS_MSG_INJUSTICE_TARGET_RANGE;
    }
}
