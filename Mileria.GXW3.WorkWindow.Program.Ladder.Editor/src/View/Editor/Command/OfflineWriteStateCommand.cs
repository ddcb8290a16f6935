using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
	/// <summary>
	/// オフライン書き込みツリー用状態コマンドクラス
	/// </summary>
	internal class OfflineWriteStateCommand : StateCommandBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OfflineWriteStateCommand(LadderProcessor ladderProcessor)
			: base(ladderProcessor)
		{
			// LDセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDCell, new WriteStateLDCellCommand(m_ladderProcessor));
			// LDPセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDPCell, new WriteStateLDPCellCommand(m_ladderProcessor));
			// LDFセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDFCell, new WriteStateLDFCellCommand(m_ladderProcessor));
			// LDIセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDICell, new WriteStateLDICellCommand(m_ladderProcessor));
			// LDPIセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDPICell, new WriteStateLDPICellCommand(m_ladderProcessor));
			// LDFIセル
			m_commandMappingDictionary.Add(CELL_TYPE.LDFICell, new WriteStateLDFICellCommand(m_ladderProcessor));
			// PIセル
			m_commandMappingDictionary.Add(CELL_TYPE.PICell, new WriteStatePICellCommand(m_ladderProcessor));
			// ステートメントセル
			m_commandMappingDictionary.Add(CELL_TYPE.StatementCell, new WriteStateStatementCellCommand(m_ladderProcessor));
			// ノートセル
			m_commandMappingDictionary.Add(CELL_TYPE.NoteCell, new WriteStateNoteCellCommand(m_ladderProcessor));
			// PIステートメントセル
			m_commandMappingDictionary.Add(CELL_TYPE.PIStatementCell, new WriteStatePIStatementCellCommand(m_ladderProcessor));
			// MEPセル
			m_commandMappingDictionary.Add(CELL_TYPE.MEPCell, new WriteStateMEPCellCommand(m_ladderProcessor));
			// MEFセル
			m_commandMappingDictionary.Add(CELL_TYPE.MEFCell, new WriteStateMEFCellCommand(m_ladderProcessor));
			// INVセル
			m_commandMappingDictionary.Add(CELL_TYPE.INVCell, new WriteStateINVCellCommand(m_ladderProcessor));
			// ステップ番号セル
			m_commandMappingDictionary.Add(CELL_TYPE.StepNoCell, new WriteStateStepNoCellCommand(m_ladderProcessor));
			// アイコンセル
			m_commandMappingDictionary.Add(CELL_TYPE.IconCell, new WriteStateIconCellCommand(m_ladderProcessor));
			// Foldセル
			m_commandMappingDictionary.Add(CELL_TYPE.FoldCell, new WriteStateFoldCellCommand(m_ladderProcessor));
			// 水平線セル
			m_commandMappingDictionary.Add(CELL_TYPE.HLineCell, new WriteStateHLineCellCommand(m_ladderProcessor));
			// 引数セル
			m_commandMappingDictionary.Add(CELL_TYPE.ArgumentCell, new WriteStateArgumentCellCommand(m_ladderProcessor));
			// 空白セル
			m_commandMappingDictionary.Add(CELL_TYPE.BlankCell, new WriteStateBlankCellCommand(m_ladderProcessor));
			// コイルセル
			m_commandMappingDictionary.Add(CELL_TYPE.CoilCell, new WriteStateCoilCellCommand(m_ladderProcessor));
			// コマンドセル
			m_commandMappingDictionary.Add(CELL_TYPE.CommandCell, new WriteStateCommandCellCommand(m_ladderProcessor));
			// 転送先セル
			m_commandMappingDictionary.Add(CELL_TYPE.DstCell, new WriteStateDstCellCommand(m_ladderProcessor));
			// 転送元セル
			m_commandMappingDictionary.Add(CELL_TYPE.SrcCell, new WriteStateSrcCellCommand(m_ladderProcessor));
			// タイマーセル
			m_commandMappingDictionary.Add(CELL_TYPE.TimerCell, new WriteStateTimerCellCommand(m_ladderProcessor));
			// ENDセル
			m_commandMappingDictionary.Add(CELL_TYPE.EndCell, new WriteStateEndCellCommand(m_ladderProcessor));
			// FENDセル
			m_commandMappingDictionary.Add(CELL_TYPE.FEndCell, new WriteStateFEndCellCommand(m_ladderProcessor));
			// 列ヘッダーセル
			m_commandMappingDictionary.Add(CELL_TYPE.HeaderColCell, new WriteStateColHeaderCellCommand(m_ladderProcessor));
			// 行ヘッダーセル
			m_commandMappingDictionary.Add(CELL_TYPE.HeaderRowCell, new WriteStateRowHeaderCellCommand(m_ladderProcessor));
			// ファンクションブロックセル
			m_commandMappingDictionary.Add(CELL_TYPE.FunctionBlockCell, new WriteStateFunctionBlockCellCommand(m_ladderProcessor));
			// ファンクションセル
			m_commandMappingDictionary.Add(CELL_TYPE.FunctionCell, new WriteStateFunctionCellCommand(m_ladderProcessor));
			// IST表示コマンドセル
			m_commandMappingDictionary.Add(CELL_TYPE.IstCell, new WriteStateIstCellCommand(m_ladderProcessor));
			// MCセル
			m_commandMappingDictionary.Add(CELL_TYPE.MCCell, new WriteStateMCCellCommand(m_ladderProcessor));
			// EGPセル
			m_commandMappingDictionary.Add(CELL_TYPE.EGPCell, new WriteStateEGPCellCommand(m_ladderProcessor));
			// EGFセル
			m_commandMappingDictionary.Add(CELL_TYPE.EGFCell, new WriteStateEGFCellCommand(m_ladderProcessor));
			// 変数セル
			m_commandMappingDictionary.Add(CELL_TYPE.VariableCell, new WriteStateVariableCellCommand(m_ladderProcessor));
			// 編集無効セル
			m_commandMappingDictionary.Add(CELL_TYPE.DisableEditCell, new WriteStateDisableCellCommand(m_ladderProcessor));
		}
	}
}
