// The common button texts as MonSettingDlg (part 313) names them: COMMON.StringID.X stands for GXW3StringID.X.
namespace Mileria.GXW3.Resource.StringTable.Managed.COMMON
{
    public static class StringID
    {
        public const GXW3StringID IDS_COMMON_OK = GXW3StringID.IDS_COMMON_OK;
        public const GXW3StringID IDS_COMMON_CANCEL = GXW3StringID.IDS_COMMON_CANCEL;
    }
}
