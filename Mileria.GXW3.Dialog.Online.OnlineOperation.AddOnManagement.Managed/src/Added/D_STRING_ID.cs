// Written from its caller (AddOnManagementModel.CreateCSVFile, the unit add-on list's CSV export):
// the export's headings under the names the export gives them, each the same text as this
// assembly's StringID names for the list's saved file (fields, not constants, so that the string
// table names each text by StringID's name).
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement
{
    internal static class D_STRING_ID
    {
        public static readonly GXW3StringID AddOnManagementTitle = StringID.IDS_DLG_AOMANAGE_BASE_WINDOWTITLE;
        public static readonly GXW3StringID AddOnManagementSubTitle = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_TARGET_UNIT;
        public static readonly GXW3StringID AddOnManagementFreeSpace = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_FREESPACE;
        public static readonly GXW3StringID AddOnManagementTableName = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_NAME;
        public static readonly GXW3StringID AddOnManagementTableVersion = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VERSION;
        public static readonly GXW3StringID AddOnManagementTableSize = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_SIZE;
        public static readonly GXW3StringID AddOnManagementTableInformation = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_EXPLANATION;
        public static readonly GXW3StringID AddOnManagementTableState = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VALID;
        public static readonly GXW3StringID AddOnManagementTableValid = StringID.IDS_DLG_AOMANAGE_BASE_VALID;
        public static readonly GXW3StringID AddOnManagementTableInvalid = StringID.IDS_DLG_AOMANAGE_BASE_INVALID;
    }
}
