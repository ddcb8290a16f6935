/*
 * Sets up the online-write editor state by filling the inherited m_commandMappingDictionary with
 * one cell command per CELL_TYPE, 36 distinct keys in all. Each command object is created once, in
 * this constructor, and all of them share the LadderProcessor handed to the state. The mapping
 * decides which command class handles a cell of a given type while this state is active. Cell
 * types tied to contacts, coils, arguments, edges and variables get WriteMonitorState commands;
 * the rest get WriteState commands.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// 書込み指令クラスを表すクラス
    /// </summary>
    class OnlineWriteStateCommand : StateCommandBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">ラダー処理クラス</param>
        public OnlineWriteStateCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
            // The base constructor runs before this body, so m_ladderProcessor can be passed to
            // every command created below. The six LD contact variants that follow, from LDCell
            // through LDFICell, all map to WriteMonitorState commands.
            m_commandMappingDictionary.Add(CELL_TYPE.LDCell, new WriteMonitorStateLDCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDPCell, new WriteMonitorStateLDPCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDFCell, new WriteMonitorStateLDFCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDICell, new WriteMonitorStateLDICellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDPICell, new WriteMonitorStateLDPICellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.LDFICell, new WriteMonitorStateLDFICellCommand(m_ladderProcessor));
            // From here, the PI, statement and note cell types get plain WriteState commands
            // rather than the monitor variants used for the LD contacts.
            m_commandMappingDictionary.Add(CELL_TYPE.PICell, new WriteStatePICellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.StatementCell, new WriteStateStatementCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.NoteCell, new WriteStateNoteCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.PIStatementCell, new WriteStatePIStatementCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MEPCell, new WriteStateMEPCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MEFCell, new WriteStateMEFCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.INVCell, new WriteStateINVCellCommand(m_ladderProcessor));
            // Step-number, icon, fold and horizontal-line cells are layout and display cells. Each
            // still needs an entry so that this state has a handler for it.
            m_commandMappingDictionary.Add(CELL_TYPE.StepNoCell, new WriteStateStepNoCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.IconCell, new WriteStateIconCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FoldCell, new WriteStateFoldCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.HLineCell, new WriteStateHLineCellCommand(m_ladderProcessor));
            // Argument cells use a WriteMonitorState command like the contacts, while the blank
            // cell that follows uses a plain WriteState command.
            m_commandMappingDictionary.Add(CELL_TYPE.ArgumentCell, new WriteMonitorStateArgumentCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.BlankCell, new WriteStateBlankCellCommand(m_ladderProcessor));
            // Coils join the monitor group. The instruction cell types after them, from
            // CommandCell through TimerCell, use WriteState commands.
            m_commandMappingDictionary.Add(CELL_TYPE.CoilCell, new WriteMonitorStateCoilCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.CommandCell, new WriteStateCommandCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.DstCell, new WriteStateDstCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.SrcCell, new WriteStateSrcCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.TimerCell, new WriteStateTimerCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.EndCell, new WriteStateEndCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FEndCell, new WriteStateFEndCellCommand(m_ladderProcessor));
            // The key and class names are in opposite order: HeaderColCell maps to
            // WriteStateColHeaderCellCommand, and HeaderRowCell maps to
            // WriteStateRowHeaderCellCommand.
            m_commandMappingDictionary.Add(CELL_TYPE.HeaderColCell, new WriteStateColHeaderCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.HeaderRowCell, new WriteStateRowHeaderCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FunctionBlockCell, new WriteStateFunctionBlockCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.FunctionCell, new WriteStateFunctionCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.IstCell, new WriteStateIstCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.MCCell, new WriteStateMCCellCommand(m_ladderProcessor));
            // The two edge cell types, EGPCell and EGFCell, map to WriteMonitorState commands,
            // like the LD contacts.
            m_commandMappingDictionary.Add(CELL_TYPE.EGPCell, new WriteMonitorStateEGPCellCommand(m_ladderProcessor));
            m_commandMappingDictionary.Add(CELL_TYPE.EGFCell, new WriteMonitorStateEGFCellCommand(m_ladderProcessor));
            // The DisableEditCell key maps to a class named WriteStateDisableCellCommand, which
            // drops the "Edit" part of the key's name.
            m_commandMappingDictionary.Add(CELL_TYPE.DisableEditCell, new WriteStateDisableCellCommand(m_ladderProcessor));
            // VariableCell is the last entry and the eleventh cell type to use a WriteMonitorState
            // command. The other 25 use WriteState commands.
            m_commandMappingDictionary.Add(CELL_TYPE.VariableCell, new WriteMonitorStateVariableCellCommand(m_ladderProcessor));
        }
    }
}
