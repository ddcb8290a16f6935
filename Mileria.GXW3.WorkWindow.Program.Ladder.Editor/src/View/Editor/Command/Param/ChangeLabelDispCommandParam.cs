/*
 * A cell command parameter that adds a label-display change interface to the shared cell context
 * of its base class.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 測定コイル表示形式変更コマンドパラメータ
    /// </summary>
    internal class ChangeLabelDispCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ChangeLabelDispCommandParam()
            : base()
        {
            // Only this interface is reset here; the base constructor has already cleared the cell
            // context.
            ChangeDispLabel = null;
        }

        /// <summary>
        /// 測定コイル表示
        /// </summary>
        internal IChangeDispLabel ChangeDispLabel { get; set; }
    }
}
