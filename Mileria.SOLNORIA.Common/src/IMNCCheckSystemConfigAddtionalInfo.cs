namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// What a protocol's system configuration check hands on to its notify-file export, besides the
    /// output window data. Each protocol implements it with the facts it needs.
    /// </summary>
    public interface IMNCCheckSystemConfigAddtionalInfo
    {
    }
}
