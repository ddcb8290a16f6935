// The application-message IDs the waveform maker (part 092) names MILERIA_GXW3_EWS_APP_STRINGID.X; as for
// every ID, the text of one is its own name.
namespace Mileria.GXW3.Resource.StringTable.Managed
{
    public enum MILERIA_GXW3_EWS_APP_STRINGID
    {
        MSA_ID_DLG_UNITTOOL_WAVEFORM_EXPORT_BACKUP = 1504000001,
    }

    public partial class StringTable
    {
        public string GetString(MILERIA_GXW3_EWS_APP_STRINGID id)
        {
            return id.ToString();
        }
    }
}
