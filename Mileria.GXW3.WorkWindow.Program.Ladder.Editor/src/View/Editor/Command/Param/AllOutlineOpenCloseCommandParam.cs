namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 全アウトライン展開・折りたたみコマンドパラメータ
    /// </summary>
    internal class AllOutlineOpenCloseCommandParam : OutlineOpenCloseCommandParam
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal AllOutlineOpenCloseCommandParam()
            : base(false)
        {
        }

        #endregion
    }
}
