// Written from its caller (OnlyNumbersTextBox.WndProc): the window messages it filters.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>Window message numbers of the edit control.</summary>
    internal static class NativeMethods
    {
        /// <summary>A character typed into the control.</summary>
        internal const int WM_CHAR = 0x0102;

        /// <summary>A paste into the control.</summary>
        internal const int WM_PASTE = 0x0302;
    }
}
