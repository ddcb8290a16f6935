/*
 * Dispatches editor commands for a comparison-output cell through a table that maps each command
 * type to a handler delegate. The constructor runs after the base constructor, empties the
 * inherited table and registers four entries. DoCommand therefore runs a handler only for a type
 * found in the table and silently ignores any other command. The dialog command goes to this
 * class's override, cell moves go to the inherited move handler, and symbol moves share the
 * NoAction handler with the explicit no-action command.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// 比較出力セルコマンド
    /// </summary>
    internal class ComparisonCellCommandBase : CellCommandBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal ComparisonCellCommandBase(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
            // The base constructor has already run at this point, so this discards any entries it
            // registered and leaves only the mappings added below.
            m_methodMappingDictionary.Clear();
            // Binding the delegate to this class's ShowCircuitDialog means dispatching the dialog
            // command reaches this override.
            m_methodMappingDictionary.Add(COMMAND_TYPE.Show_Circuit_Dialog_Command, new DoRealCommand(ShowCircuitDialog));
            m_methodMappingDictionary.Add(COMMAND_TYPE.MOVE_CELL_COMMAND, new DoRealCommand( MoveCellCommand));
            // Symbol moves are accepted as known commands but are routed to the same NoAction
            // handler as No_Action, so they do nothing here.
            m_methodMappingDictionary.Add(COMMAND_TYPE.MOVE_SYMBOL_COMMAND, NoAction);
            m_methodMappingDictionary.Add(COMMAND_TYPE.No_Action, NoAction);
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="userCommand">ユーザーコマンド</param>
        public override void DoCommand(COMMAND_TYPE userCommand, CommandParamBase commandParam)
        {
            // 連想配列にKeyが存在するかチェック
            if (m_methodMappingDictionary.ContainsKey(userCommand))
            {
                // 想定動作
                m_methodMappingDictionary[userCommand](commandParam);
            }
        }

        /// <summary>
        /// FBダイアログ表示
        /// <param name="commandParam">FBダイアログ表示判断</param>
        /// </summary>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {

        }

        /// <summary>
        /// 新規回路ボックス作成
        /// <param name="commandParam">新規回路ボックス作成判断</param>
        /// </summary>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {

        }
    }
}
