/*
 * Carries one EDITOR_SHOW_TYPE value for a command that opens the editor.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// コマンドパラメータクラス
    /// </summary>
    internal class ShowEditorCommandParam : CellCommandParamBase
    {

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="editorShowType">編集画面を開く種類</param>
        internal ShowEditorCommandParam(EDITOR_SHOW_TYPE editorShowType)
        {
            // Stored without checking. ShowType keeps a setter, so the kind can be changed after
            // construction.
            this.ShowType = editorShowType;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 編集画面を開く種類
        /// </summary>
        internal EDITOR_SHOW_TYPE ShowType { get; set; }

        #endregion
    }
}
