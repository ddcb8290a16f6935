namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>Display kind of a parameter cell (the key of BackColorDictionary).</summary>
    public enum DisplayType : ushort
    {
        Display_NA = 0,
        Display_Default = 1,
        /// <summary>A safety device's range (269's device range editor).</summary>
        DT_SAFETYDEVICE = 2,
    }
}
