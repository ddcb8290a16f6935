/*
 * Adds a cell-selector reference to the base edit-cell parameters for a continue-paste dialog; the
 * constructor sets nothing of its own.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// コマンドパラメータクラス
    /// </summary>
    internal class ShowContinuePasteDialogParam : EditCellCommandParam
    {
        internal ShowContinuePasteDialogParam()
            : base()
        {
        }

        /// <summary>
        /// セルが選択されている行を選択の色（青）に変更、応答待ちを解除する
        /// </summary>
        internal LDGridCellSelector GridRowSelectionControl { get; set; }
    }
}
