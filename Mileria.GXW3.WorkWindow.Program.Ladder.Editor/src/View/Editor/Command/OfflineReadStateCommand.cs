/*
 * Sets up the read-only editor state by mapping each ladder cell type to a cell command object and
 * listing the context menu entries to hide. The constructor fills the mapping table and the
 * hidden-menu list, both inherited from StateCommandBase, so the base class can route cell actions
 * and filter menus for this state. The base constructor runs first with the shared
 * LadderProcessor, and every cell command built here receives that same processor. Nothing in this
 * class changes the table or list after construction.
 */
using System;
using System.Text;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// State command for offline read mode: the only behaviour it adds is which command handles
    /// each cell type and which edit menus disappear.
    /// </summary>
    internal class OfflineReadStateCommand : StateCommandBase
    {
        /// <summary>
        /// Each mapping entry gets a new command instance rather than sharing one object. A cell
        /// type that is not added here has no entry in this state's table.
        /// </summary>
        internal OfflineReadStateCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
            // Most cell kinds, including contacts, coils, instructions, statements, notes and line
            // or blank cells, share the generic read-state handler. These types need no special
            // behaviour while reading.
            m_commandMappingDictionary.Add(CELL_TYPE.LDCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDPCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDFCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDICell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDPICell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDFICell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.PICell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.StatementCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.NoteCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.PIStatementCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MEPCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MEFCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.INVCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.StepNoCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.IconCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FoldCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.HLineCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.ArgumentCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.BlankCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.CoilCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.CommandCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.DstCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.SrcCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.TimerCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.EndCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FEndCell, new ReadStateCellCommandBase(m_ladderProcessor));
            // Column and row header cells are the only types routed to the header-specific read
            // command.
            m_commandMappingDictionary.Add(CELL_TYPE.HeaderColCell, new ReadStateHeaderCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.HeaderRowCell, new ReadStateHeaderCellCommand(m_ladderProcessor));
            // Function block cells get their own read command, separate from the generic handler.
            m_commandMappingDictionary.Add(CELL_TYPE.FunctionBlockCell, new ReadStateFunctionBlockCellCommand(m_ladderProcessor));
            // Function cells likewise use a dedicated read command rather than the generic one.
            m_commandMappingDictionary.Add(CELL_TYPE.FunctionCell, new ReadStateFunctionCellCommand(m_ladderProcessor));
            // This second run of generic mappings covers the remaining cell kinds, such as
            // disabled-edit and variable cells, in the same way as the first group.
            m_commandMappingDictionary.Add(CELL_TYPE.IstCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MCCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.EGPCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.EGFCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.VariableCell, new ReadStateCellCommandBase(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.DisableEditCell, new ReadStateCellCommandBase(m_ladderProcessor));
            // The hidden menus are registered only after every cell mapping is in place. Both
            // collections are filled within this constructor.
            AddUnVisibleContextMenu();
        }

        /// <summary>
        /// Adds every menu type that edits the program to the hidden list: copy, cut, paste
        /// variants, undo, redo, edit and convert. This keeps read mode free of any menu that would
        /// modify the ladder.
        /// </summary>
        private void AddUnVisibleContextMenu()
        {
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Copy);
            // The separator types are listed alongside their menu items so the splitters next to
            // cut, edit and convert are hidden together with them.
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Cut);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Cut);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Paste);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Redo);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Undo);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Edit);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Edit);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Continue_Paste);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Insert_Paste);
            // The convert separator and the convert item are added as a pair, like the cut and
            // edit groups above.
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Convert);
            m_unVisibleContextMenuList.Add(LadderEditorDefine.Cotext_Menu_Type.Convert);
        }
    }
}
