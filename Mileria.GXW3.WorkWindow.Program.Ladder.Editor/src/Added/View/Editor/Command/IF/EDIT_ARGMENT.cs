// Written from its callers: the values the editor's commands and the grid-side classes name.
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>
    /// What an in-place argument edit edits. The low byte (Mask_Low) holds the kind; Pou_Variable
    /// is a flag bit above it that callers OR in for POU variable cells.
    /// </summary>
    [Flags]
    public enum EDIT_ARGMENT
    {
        NoteStatement = 0,
        Device_with_Global = 1,
        Device_With_Local = 2,
        Local_Label = 3,
        Undefined_Label = 4,
        SCom_Global_Label = 5,
        Global_Label = 6,
        DeviceName = 7,
        ForList = 8,
        ForListStep = 9,
        Mask_Low = 0xFF,
        Pou_Variable = 0x100,
    }
}
