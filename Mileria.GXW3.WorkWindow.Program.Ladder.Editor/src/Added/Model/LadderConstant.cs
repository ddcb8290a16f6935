// Written from its callers: PlatformAdapter's instruction list by circuit mode switches on the
// function mode PlatformAdapter.GetFunctionMode returns (0x80, 0x180 or 0x280).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// Constants of the ladder editor model.
    /// </summary>
    internal static class LadderConstant
    {
        /// <summary>
        /// The function modes GetFunctionMode reports for the body being edited.
        /// </summary>
        internal static class FunctionMode
        {
            /// <summary>All SFC action bits are set: an SFC action circuit.</summary>
            internal const int SfcAction = 0x180;

            /// <summary>All SFC transition bits are set: an SFC transition condition circuit.</summary>
            internal const int SfcTransition = 0x280;
        }
    }
}
