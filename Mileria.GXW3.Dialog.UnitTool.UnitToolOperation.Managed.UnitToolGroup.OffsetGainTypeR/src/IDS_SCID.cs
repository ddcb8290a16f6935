// The offset/gain dialogs' message IDs (OffsetGainDlg names them IDS_SCID.X): numbered from 2000101 on
// in this assembly, past its StringID numbers, so the string table names each number after its constant.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Resource
{
    class IDS_SCID
    {
        public const GXW3StringID IDS_APP_OFFGAIN_NETWRKERR = (GXW3StringID)2000101;
        public const GXW3StringID IDS_APP_OFFGAIN_NOTIFY = (GXW3StringID)2000102;
        public const GXW3StringID IDS_APP_OFFGAIN_NOTWRITE = (GXW3StringID)2000103;
        public const GXW3StringID IDS_APP_OFFGAIN_REBOOT = (GXW3StringID)2000104;
        public const GXW3StringID IDS_APP_OFFGAIN_REGST_TIMEOUT = (GXW3StringID)2000105;
        public const GXW3StringID IDS_APP_OFFGAIN_STATEERR = (GXW3StringID)2000106;
        public const GXW3StringID IDS_APP_OFFGAIN_SWITCHERR = (GXW3StringID)2000107;
        public const GXW3StringID IDS_APP_OFFGAIN_TERMTIMEOUT = (GXW3StringID)2000108;
        public const GXW3StringID IDS_APP_OFFGAIN_WRITE = (GXW3StringID)2000109;
        public const GXW3StringID IDS_APP_OFFGAIN_WRITEERR = (GXW3StringID)2000110;
        public const GXW3StringID IDS_OFFSETGAIN_ERR_FILE = (GXW3StringID)2000111;
        public const GXW3StringID IDS_OFFSETGAIN_ERR_MATTER = (GXW3StringID)2000112;
    }
}
