namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>The string table as the waveform tools' file writers hold it.</summary>
    public interface IGXW3StringTable
    {
        string GetString(GXW3StringID id);
    }

    public partial class StringTable : IGXW3StringTable
    {
    }
}
