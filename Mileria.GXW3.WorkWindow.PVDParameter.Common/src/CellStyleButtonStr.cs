namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// ボタン付きセルの情報
    /// </summary>
    public class CellStyleButtonStr
    {
        /// <summary>
        /// ボタンを持つCellの文字
        /// </summary>
        public const string CellTypeButton = "|...";

        /// <summary>
        /// 入力禁止のボタンを持つCellの文字
        /// </summary>
        public const string CellTypeButtonNoInput = "...";
    }

}
