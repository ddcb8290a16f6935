/*
 * Holds the parameters for showing the cell-swap combo: the interface that shows it, whether the
 * current cell was chosen as a cell to change, and which element type was selected. The two
 * constructors differ only in those last two values, and the interface starts null in both.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// セル入れ替えインタフェースコマンドパラメータ
    /// </summary>
    internal class CellChangeComboParam : CellCommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CellChangeComboParam()
            : base()
        {
            // With no element type given, the flag stays false and the type is NONE, marking that
            // no element was chosen.
            CellChangeCombo = null;
            IsSelectedChangeCell = false;
            SelectedElementType = LadderEditorDefine.SELECTED_ELEMENT_TYPE.NONE;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">選択した要素タイプ</param>
        internal CellChangeComboParam(LadderEditorDefine.SELECTED_ELEMENT_TYPE type)
        {
            CellChangeCombo = null;
            // Passing a type always marks the current cell as a change cell, so the flag is true
            // whenever this constructor was used, unless a caller later resets it through the
            // internal setter.
            IsSelectedChangeCell = true;
            SelectedElementType = type;
        }

        #endregion

        #region プロパティ

        #region CellChangeCombo
        /// <summary>
        /// セル入れ替えインタフェース
        /// </summary>
        internal IShowCellChangeCombo CellChangeCombo { get; set; }
        #endregion

        #region IsSelectedChangeCell
        /// <summary>
        /// カレントセルが変更セルか否かを示すフラグ
        /// </summary>
        internal bool IsSelectedChangeCell { get; set; }
        #endregion

        #region SelectedElementType
        /// <summary>
        /// 選択した要素タイプ
        /// </summary>
        internal LadderEditorDefine.SELECTED_ELEMENT_TYPE SelectedElementType { get; set; }
        #endregion

        #endregion
    }
}
