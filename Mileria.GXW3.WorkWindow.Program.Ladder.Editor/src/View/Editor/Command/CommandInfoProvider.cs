/*
 * Hands out CommandInfo objects that pair a COMMAND_TYPE with the matching parameter from the
 * CommandParamProvider singleton. GetInstance lazily creates one shared provider. Each
 * GetCommandInfo overload builds a fresh CommandInfo from that parameter, either with no extra
 * selector or with an initial-dialog or editor-display selector.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command
{
    /// <summary>
    /// CommandInfoクラスのインスタンスを返すクラス
    /// </summary>
    internal class CommandInfoProvider
    {
        /// <summary>
        /// Stays null until the first GetInstance call. After that it holds the single shared
        /// instance for the rest of the program.
        /// </summary>
        private static CommandInfoProvider m_commandInfoProvider = null;   //CommandInfoProviderのインスタンス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CommandInfoProvider()
        {
        }

        /// <summary>
        /// シングルトン作成メソッド
        /// </summary>
        /// <returns>CommandInfoProviderのインスタンス</returns>
        internal static CommandInfoProvider GetInstance()
        {
            // Only the first call creates the object. With the constructor private, later calls
            // return that same instance.
            if (m_commandInfoProvider == null)
            {
                m_commandInfoProvider = new CommandInfoProvider();
            }

            return m_commandInfoProvider;
        }

        /// <summary>
        /// CommandInfoを取得する
        /// </summary>
        /// <param name="commandType">コマンドタイプ</param>
        /// <returns>CommandInfoインスタンス</returns>
        internal CommandInfo GetCommandInfo(COMMAND_TYPE commandType)
        {
            // Builds a new CommandInfo on every call, so callers never share one. The parameter
            // comes from the CommandParamProvider singleton, keyed by commandType alone.
            return new CommandInfo(commandType, CommandParamProvider.GetInstance().GetCommandParam(commandType));
        }

        /// <summary>
        /// CommandInfoを取得する
        /// </summary>
        /// <param name="commandType">コマンドタイプ</param>
        /// <param name="initType">初期化dialogタイプ</param>
        /// <returns>CommandInfoインスタンス</returns>
        internal CommandInfo GetCommandInfo(COMMAND_TYPE commandType, INITIAL_DLG_TYPE initType)
        {
            // Same as the single-argument overload, except initType is also passed to
            // CommandParamProvider to choose the parameter.
            return new CommandInfo(commandType, CommandParamProvider.GetInstance().GetCommandParam(commandType, initType));
        }

        /// <summary>
        /// CommandInfoを取得する
        /// </summary>
        /// <param name="commandType">コマンドタイプ</param>
        /// <param name="editorType">エディタ表示要求</param>
        /// <returns>CommandInfoインスタンス</returns>
        internal CommandInfo GetCommandInfo(COMMAND_TYPE commandType, EDITOR_SHOW_TYPE editorType)
        {
            // Here editorType, rather than an initial-dialog type, goes to CommandParamProvider
            // along with commandType.
            return new CommandInfo(commandType, CommandParamProvider.GetInstance().GetCommandParam(commandType, editorType));
        }
    }
}
