// The short-text IDs the free operation unit tool (part 074) names StringTable.ST_S.X; as for every
// ID, the text of one is its own name.
namespace Mileria.GXW3.Resource.StringTable.Managed
{
    public partial class StringTable
    {
        public enum ST_S
        {
            IDS_EXPRESSSIONDIALOG_DATANONE_S = 1503000001,
            IDS_GOT_UNKNOWN_MODEL_S,
            IDS_PARAM_NOT_EXEC_S,
            IDS_PARAM_NOT_READ_S,
            IDS_PARAM_NOT_WRT_S,
            IDS_SEL_A_IF_UNIT_S,
            IDS_VAL_DATA_COLON_S,
        }

        public string GetString(ST_S id)
        {
            return id.ToString();
        }
    }
}
