namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 横枠挿入上書き貼り付けコマンドパラメータ
    /// </summary>
    internal class ColInsertPasteCommandParam : CellCommandParamBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ColInsertPasteCommandParam()
            : base()
        {
        }

        #endregion
    }
}
