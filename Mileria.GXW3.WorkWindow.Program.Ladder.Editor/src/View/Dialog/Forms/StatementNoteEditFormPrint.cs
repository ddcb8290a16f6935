/*
 * Makes a print variant of the statement note form: it builds like the base form, passing its
 * dialog parameter straight through, and overrides three factory methods to return print
 * subclasses of the editing controls. Whenever the base form asks these factories for a control,
 * it gets the print version instead.
 */
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 印刷用ステートメントノートフォームクラス
    /// </summary>
    internal class StatementNoteEditFormPrint : StatementNoteEditForm
    {
        #region コンストラクタ
        /// <summary>
        /// ノートダイアログのコンストラクタ
        /// </summary>
        /// <param name="param">ノートダイアログ用パラメータ</param>
        internal StatementNoteEditFormPrint(DialogParamBase param)
            : base(param)
        {
        }
        #endregion
        #region オーバーライド

        /// <summary>
        /// クラスのインスタンス生成メソッド
        /// NoteEditControlオブジェクト化
        /// </summary>
        /// <returns>オブジェクト</returns>
        protected override Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.NoteEditControl _CreateInstance_NoteEditControl()
        {
            // Returns a NoteEditControlPrint, which the override's return type requires to derive
            // from NoteEditControl; a new instance is created on every call.
            return new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.NoteEditControlPrint();
        }

        /// <summary>
        ///     クラスのインスタンス生成メソッド
        ///     PStatementEditControlオブジェクト化
        /// </summary>
        /// <returns>オブジェクト</returns>
        protected override Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.PStatementEditControl _CreateInstance_PStatementEditControl()
        {
            // Same substitution for the PStatementEditControl factory: a fresh
            // PStatementEditControlPrint, typed as its base class, on each call.
            return new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.PStatementEditControlPrint();
        }

        /// <summary>
        ///     クラスのインスタンス生成メソッド
        ///     IStatementEditControlオブジェクト化
        /// </summary>
        /// <returns>オブジェクト</returns>
        protected override Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.IStatementEditControl _CreateInstance_IStatementEditControl()
        {
            // Completes the set: the IStatementEditControl factory likewise yields a new
            // IStatementEditControlPrint each time.
            return new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.IStatementEditControlPrint();
        }
        #endregion
    }
}
