/*
 * Carries whether the parameter management screen is shown for online or offline use, alongside
 * the shared cell context.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// パラメータ管理画面をオフラインとオンラインで分けて表示
    /// </summary>
    internal class ShowFbPropertyManagementCommandParam : CellCommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isOnline">オンラインかオフラインか</param>
        internal ShowFbPropertyManagementCommandParam(bool isOnline)
            : base()
        {
            // isOnline is stored unchanged as Online, and the private setter keeps it fixed
            // afterwards.
            Online = isOnline;
        }

        #endregion

        #region プロパティ

        #region Online
        /// <summary>
        /// オンラインかオフラインか
        /// </summary>
        public bool Online { private set; get; }
        #endregion

        #endregion
    }
}
