// Written from its callers (ListCodeChecker.CheckVariable and SymbolChecker).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>What a checked name turned out to be: nothing special, a device or a keyword.</summary>
    internal enum DeviceCheckResult
    {
        NORMAL,
        DEVICE,
        KEYWORD,
    }
}
