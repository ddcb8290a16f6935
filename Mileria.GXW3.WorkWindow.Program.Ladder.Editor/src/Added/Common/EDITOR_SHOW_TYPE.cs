// Written from its callers: POUセル操作で開くエディタの種類 (ShowEditorCommandParam).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{
    /// <summary>
    /// POUセル操作で開くエディタの種類
    /// </summary>
    public enum EDITOR_SHOW_TYPE
    {
#pragma warning disable 1591
        /// <summary>
        /// No member has an explicit value, so they run from 0 at OPTION_SELECT to 9 at
        /// DEVICECOMMENT_EDITOR_SPLIT; inserting or reordering a member shifts every later value.
        /// </summary>
        OPTION_SELECT,
        POU_PROGRAM,
        POU_PROGRAM_SPLIT,
        LABEL_EDITOR,
        LABEL_EDITOR_SPLIT,
        OWN_LABEL_EDITOR,
        OWN_LABEL_EDITOR_SPLIT,
        SFC_ZOOM_BACK,
        DEVICECOMMENT_EDITOR,
        DEVICECOMMENT_EDITOR_SPLIT
#pragma warning restore 1591
    }
}
