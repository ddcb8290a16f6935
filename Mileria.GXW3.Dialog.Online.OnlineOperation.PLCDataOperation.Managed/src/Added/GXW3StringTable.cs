// The string IDs the capacity calculation of the read/write tab names GXW3StringTable.X: the
// online-change file entries (call tree and source information) and the "no data" mark of a
// file row; their texts are those of the string table (Resource.StringTable, added there).
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public static class GXW3StringTable
    {
        public const GXW3StringID ST_STRID_ONLINEFILE_INFO_0050 = GXW3StringID.ST_STRID_ONLINEFILE_INFO_0050;
        public const GXW3StringID ST_STRID_ONLINEFILE_INFO_0051 = GXW3StringID.ST_STRID_ONLINEFILE_INFO_0051;
        public const GXW3StringID ST_STRID_PLCDATAOPERATION_0029 = GXW3StringID.ST_STRID_PLCDATAOPERATION_0029;
    }
}
