/*
 * Specialises the dialog manager for printing. It keeps everything it inherits from DialogControl
 * and overrides only the factory for the statement/note editing form, so that form is created as
 * the print variant.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog
{
    /// <summary>
    /// 印刷のダイアログ管理用クラス
    /// </summary>
    internal class DialogControlPrint : DialogControl
    {

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="dialogContext">コマンド制御用情報</param>
        internal DialogControlPrint(DialogContext dialogContext) : base(dialogContext)
        {
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// 編集用ダイアログクラス「StatementNoteEditForm」インスタンスを生成する
        /// </summary>
        /// <param name="param">ダイアログの引数クラス</param>
        protected override Forms.StatementNoteEditForm _CreateInstance_StatementNoteEditForm(DialogParamBase param)
        {
            // The print form is returned as the base StatementNoteEditForm type, so callers of the
            // factory need no change. The param object is passed straight through to the form.
            return new StatementNoteEditFormPrint(param);
        }
        #endregion
    }
}
