/*
 * Holds the constant IDs for column and status captions, each typed as GXW3StringID so it can go
 * straight to ResourceAdapter.GetString.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    class StringID
    {
        /// <summary>
        /// Each value must match an entry in the string table. The column IDs run 10001–10003 and
        /// then 10011–10012, and the status ID is 10200.
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_ICON          = (GXW3StringID)10001 ;
        public const GXW3StringID IDS_COLUMN_NAME_NAME          = (GXW3StringID)10002 ;
        public const GXW3StringID IDS_COLUMN_NAME_VALUE         = (GXW3StringID)10003 ;
        public const GXW3StringID IDS_COLUMN_NAME_LABEL_INST    = (GXW3StringID)10011 ;
        public const GXW3StringID IDS_COLUMN_NAME_COMMENT_HELP  = (GXW3StringID)10012 ;
        public const GXW3StringID IDS_STATUS_NAME_SETTINGS      = (GXW3StringID)10200 ;
    }
}
