/*
 * Carries an always-show flag for labels and comments together with the shared cell context; the
 * flag cannot change after construction.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// ラベル／コメント表示コマンドパラメータ
    /// </summary>
    internal class ShowLabelCommentCommandParam : CellCommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isShow">常に表示／非表示フラグ</param>
        internal ShowLabelCommentCommandParam(bool isShow)
            : base()
        {
            // The flag is stored as given, and the base constructor has already reset the cell
            // context to null and zero.
            Show = isShow;
        }

        #endregion

        #region プロパティ

        #region Show
        /// <summary>
        /// 常に表示／非表示フラグ
        /// </summary>
        public bool Show { private set; get; }
        #endregion

        #endregion
    }
}
