namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    /// <summary>
    /// The kinds of token the ST body's indexing data tags (Item2 of each entry), as the ST window
    /// asks for them by name: a device address, a label, and a label reached through a structure
    /// or an argument owner (the window's SymbolTypeDevice/Label/LinkedLabel, 1 to 3).
    /// </summary>
    public enum TokenResultType
    {
        AddressToken = 1,
        DeviceLabelToken = 2,
        MonitorVariableToken = 3,
    }
}
