/*
 * Adapts the base statement-note input dialog for IST input by hiding the two radio buttons and
 * the data-type group box, then giving the freed area to the note text box and setting the title
 * from a string resource; the whole change happens once, in the constructor.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    using System.Windows.Forms;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
    using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// IST入力のウィンドウOBJ
    /// </summary>
    internal class IstInDlgView : StatementNoteInDlgView
    {
        /// <summary>
        /// initialize a new instance of the <see cref="IstInDlgView"/> class
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <param name="storageType">選択部位のデータタイプ</param>
        /// <param name="szIstTitleString">IST編表示時タイトルスト</param>
        /// <param name="maxStringCount">IST詳細,ST言語入力の注釈行数の制限値</param>
        public IstInDlgView(
            FollowCellDialogParam param, CommentStorageType storageType, string szIstTitleString, int maxStringCount)
            : base(param, storageType, szIstTitleString, maxStringCount)
        {
            // 拡張IST接点の選択時において、発行形式、変更形式、発行・変更形式のボタンが不要なため非表示とする。
            RadioButtonIttai.Visible = false;
            RadioButtonSyuuhen.Visible = false;
            // Hiding the group box does not change its Width or Left, which the resizing below
            // reads.
            GroupBoxStatementNoteDataType.Visible = false;

            // 選択ボタンの表示しない分、IST入力枠の幅を拡張
            this.TextBoxStatementNote.Width =
                this.TextBoxStatementNote.Width + GroupBoxStatementNoteDataType.Width;
            // The text box now starts at the group box's left edge; for example, a 200-wide box
            // beside a 100-wide group box becomes 300 wide.
            this.TextBoxStatementNote.Left =
                this.GroupBoxStatementNoteDataType.Left;

            // IST入力ダイアログのタイトルを設定
            this.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.INF_INLINE_ST_TITLE);
        }
    }
}
