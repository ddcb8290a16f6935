/*
 * Holds the cursor position and selection captured for one undo/redo step. MoveCursorOriginator
 * fills RowIndex, ColIndex and SelectRange when it captures state, and reads them back when it
 * restores the grid cursor.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento
{
    /// <summary>
    /// 作成日	: 2010/12/07
    /// 概要	: カーソル移動用メメント
    /// </summary>
    public class MoveCursorMemento : LadderUndoRedoMemento
    {
        #region コンストラクタ
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public MoveCursorMemento()
        {
            // A new memento starts at cell (0, 0) with SelectRange left null. The originator
            // overwrites all three values when it captures state.
            RowIndex = 0;
            ColIndex = 0;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 行インデクスを取得・設定します
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 列インデクスを取得・設定します
        /// </summary>
        public int ColIndex { get; set; }

        /// <summary>
        /// 選択状態
        /// </summary>
        public GridRangeInfoList SelectRange { get; set; }
        #endregion
    }
}
