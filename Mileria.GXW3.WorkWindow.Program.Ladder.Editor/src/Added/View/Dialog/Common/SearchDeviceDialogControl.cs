// Written from its callers (CellCommandBase's find of contacts and coils, which passes the chosen kind to the find/replace window).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common
{
    /// <summary>The device search of the find/replace window, as the ladder editor opens it.</summary>
    internal static class SearchDeviceDialogControl
    {
        /// <summary>The element kind the search starts on (the index of the window's kind list).</summary>
        internal enum DeviceType
        {
            /// <summary>A/B接点</summary>
            NormalContact,
            /// <summary>コイル</summary>
            Coil,
        }
    }
}
