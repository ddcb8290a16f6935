namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// コマンドパラメータの基点
    /// </summary>
    internal abstract class CommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// Constructor
        /// </summary>
        protected CommandParamBase()
        {

        }

        #endregion
    }
}
