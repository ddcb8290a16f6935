namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>Display kind of a parameter cell (the key of BackColorDictionary).</summary>
    public enum DisplayType : ushort
    {
        Display_NA = 0,
        Display_Default = 1,
    }
}
