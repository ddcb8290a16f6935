/*
 * Bundles a comment-display switch value with the view-command interface it goes with, plus an
 * optional cell-selection interface. It derives directly from the command parameter base, so no
 * cell context comes with it.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 測定コイル表示形式変更コマンドパラメータ
    /// </summary>
    internal class ChangeShowCommentParam : CommandParamBase
    {

        /// <summary>
        /// Constructor
        /// <param name="changeComment">コメント表示切替え</param>
        /// <param name="viewCommand">セルへのアクセス</param>
        /// </summary>
        public ChangeShowCommentParam(CHANGE_COMMENT changeComment, 
                                      IViewCommand viewCommand)
        {
            ChangeComment = changeComment;
            ViewCommand = viewCommand;

            // Only the selection interface stays settable after construction and it starts null,
            // while the switch value and the view interface are fixed by the constructor.
            SelectCell = null;
        }

        /// <summary>
        /// 測定コイル表示切替え
        /// </summary>
        public CHANGE_COMMENT ChangeComment { get; private set; }

        /// <summary>
        /// 測定コイルの測定対象数変更
        /// </summary>
        public IViewCommand ViewCommand { get; private set; }

        /// <summary>
        /// セル選択
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}
