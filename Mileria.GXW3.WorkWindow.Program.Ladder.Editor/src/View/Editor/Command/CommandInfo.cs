/*
 * Holds one command type together with its parameter object; both are set once by the constructor,
 * and the private setters leave them read-only to other classes.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// コマンド情報クラス
    /// </summary>
    internal class CommandInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///  <param name="commandType">コマンド</param>
        ///  <param name="commandParam">パラメータ</param>
        internal CommandInfo(COMMAND_TYPE commandType,
            CommandParamBase commandParam)
        {
            // Both arguments are stored as given, with no validation, and these are the only
            // assignments anywhere in the class.
            this.CommandType = commandType;
            this.CommandParam = commandParam;
        }

        /// <summary>
        /// コマンド
        /// </summary>
        public COMMAND_TYPE CommandType { get; private set; }

        /// <summary>
        /// コマンドのパラメータ
        /// </summary>
        public CommandParamBase CommandParam { get; private set; }
    }
}
