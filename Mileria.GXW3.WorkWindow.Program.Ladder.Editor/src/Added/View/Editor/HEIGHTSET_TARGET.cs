// Written from its callers: the grid casts ISTHeightSettingForm.Target (0, 1, 2 as its comments
// number them) to this enum to choose which inline ST rows get the new height.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Which inline ST rows a row height setting applies to.
    /// </summary>
    internal enum HEIGHTSET_TARGET
    {
        /// <summary>The selected inline ST only.</summary>
        SELECTED_IST = 0,
        /// <summary>Every inline ST of the current ladder editor.</summary>
        CURRENT_LD_ALL_IST = 1,
        /// <summary>Every inline ST of the program.</summary>
        PRG_ALL_IST = 2,
    }
}
