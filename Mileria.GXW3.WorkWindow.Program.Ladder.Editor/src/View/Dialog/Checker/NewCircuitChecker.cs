/*
 * Checks an entry for a new circuit. The base checks run first, and any result other than Continue
 * is returned unchanged. An instruction registered as a symbol only, with no operands parsed,
 * passes without further checks. Otherwise ListCodeChecker checks the operands, its error code is
 * kept in m_ESBErrorCode, and its result is returned.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>
    /// 回路専用入力エリアのチェッカークラスです。
    /// </summary>
    internal class NewCircuitChecker : CheckerBase
    {
        /// <summary>
        /// 回路専用入力エリアの入力チェックを行います。
        /// </summary>
        /// <param name="command">command条件</param>
        internal NewCircuitChecker(CommandParam command)
            : base(command)
        {
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <returns>処理結果</returns>
        internal override ParserResult Check()
        {
            ParserResult rtn = base.Check();

            if (ParserResult.Continue != rtn)
            {
                return rtn;
            }

            // 引数なしで回路記号のみ登録する命令の場合は処理継続
            if (this.m_command.Argument.Count == 0 && IsOnlyRegistCircuitSymbol(this.m_command.Instruction))
            {
                return ParserResult.Continue;
            }

            // コードチェックを実施
            m_ESBErrorCode = new ListCodeChecker(this.m_command).Check(out rtn);

            return rtn;
        }
    }
}
