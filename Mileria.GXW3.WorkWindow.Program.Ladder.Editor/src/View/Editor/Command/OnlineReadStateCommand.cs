/*
 * Sets up a read-state command for the ladder editor by filling two collections inherited from
 * StateCommandBase: a map from each cell type to the cell command that handles it, and a list of
 * context menu entries marked un-visible. The constructor hands the ladder processor to the base,
 * adds 36 mapping entries, and then fills the menu list. Each entry gets its own new command
 * object, and all of them share that one processor. Cells that carry a monitorable value get a
 * monitor command, while most layout and structural cells get the plain base read command.
 */
using System;
using System.Text;
using Common = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using CellCommand = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;
using Controller = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// Adds no fields or overrides of its own. Its behaviour comes entirely from what the
    /// constructor puts into the base class collections.
    /// </summary>
    internal class OnlineReadStateCommand : StateCommandBase
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs first. That ordering is what lets the mapping lines below read
        /// m_ladderProcessor rather than the parameter.
        /// </summary>
        internal OnlineReadStateCommand( Controller.LadderProcessor ladderProcessor )
            :base(ladderProcessor)
        {
            // The six LD-family contact cells (LD, LDP, LDF, LDI, LDPI, LDFI) all map to
            // ReadMonitorStateCellCommand. Each cell type still gets a separate instance rather
            // than one shared object.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDCell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDPCell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDFCell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDICell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDPICell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.LDFICell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            // From here, cells with no specialised behaviour in this state map to
            // ReadStateCellCommandBase. This covers statements, notes, lines, step numbers,
            // blanks, end markers and similar cells. To change how one cell type behaves, replace
            // only its entry here.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.PICell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.StatementCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.NoteCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.PIStatementCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MEPCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MEFCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.INVCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.StepNoCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.IconCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FoldCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HLineCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            // ArgumentCell is grouped with the monitor commands, even though it sits among plain
            // cells in this list.
            m_commandMappingDictionary.Add(Common.CELL_TYPE.ArgumentCell, new CellCommand.ReadMonitorStateCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add( Common.CELL_TYPE.BlankCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            // CoilCell also uses the monitor command. In this table, only the contact cells,
            // ArgumentCell and CoilCell get ReadMonitorStateCellCommand.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.CoilCell, new CellCommand.ReadMonitorStateCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.CommandCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.DstCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.SrcCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.TimerCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EndCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FEndCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            // The column and row header cells share a dedicated header command type, with one
            // instance each.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HeaderColCell, new CellCommand.ReadStateHeaderCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.HeaderRowCell, new CellCommand.ReadStateHeaderCellCommand( m_ladderProcessor ) );
            // Function block cells and function cells each have their own specialised read-state
            // command.
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FunctionBlockCell, new CellCommand.ReadStateFunctionBlockCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.FunctionCell, new CellCommand.ReadStateFunctionCellCommand( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.IstCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.MCCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EGPCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.EGFCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.VariableCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );
            m_commandMappingDictionary.Add( Common.CELL_TYPE.DisableEditCell, new CellCommand.ReadStateCellCommandBase( m_ladderProcessor ) );

            // Runs after the mapping is complete, so the menu list is filled last in the
            // constructor. The two steps use separate collections and do not depend on each
            // other's contents.
            AddUnVisibleContextMenu();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Appends 12 entries to the inherited m_unVisibleContextMenuList. These are the copy, cut,
        /// paste, undo/redo, edit, continue/insert paste and convert items, together with the
        /// splitter entries that sit before Cut, Edit and Convert.
        /// </summary>
        private void AddUnVisibleContextMenu()
        {
            // Each Spliter_ entry is listed next to the item it precedes, so that separator goes
            // into the list along with that item.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Copy );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Cut );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Cut );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Paste );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Redo );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Undo );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Edit );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Edit );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Continue_Paste );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Insert_Paste );
            // Convert and its splitter are added as a pair, like Cut and Edit above. Removing one
            // item without its splitter would leave only the separator in the list.
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Convert );
            m_unVisibleContextMenuList.Add( Common.LadderEditorDefine.Cotext_Menu_Type.Convert );
        }
        #endregion
    }
}
