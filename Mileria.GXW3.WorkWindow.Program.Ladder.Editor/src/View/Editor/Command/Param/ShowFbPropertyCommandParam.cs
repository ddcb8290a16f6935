/*
 * Carries a single show-or-hide flag for the FB property display, alongside the shared cell
 * context.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// FBプロパティ表示コマンドパラメータ
    /// </summary>
    internal class ShowFbPropertyCommandParam : CellCommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isShow">表示／非表示フラグ</param>
        internal ShowFbPropertyCommandParam(bool isShow)
            : base()
        {
            // Show has a private setter, so the value given here holds for the parameter's whole
            // lifetime.
            Show = isShow;
        }

        #endregion

        #region プロパティ

        #region Show
        /// <summary>
        /// 表示／非表示フラグ
        /// </summary>
        public bool Show { private set; get; }
        #endregion

        #endregion
    }
}
