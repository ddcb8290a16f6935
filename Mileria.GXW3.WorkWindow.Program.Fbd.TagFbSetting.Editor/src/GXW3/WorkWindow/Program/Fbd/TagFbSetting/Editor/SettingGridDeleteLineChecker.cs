/*
 * Picks the result message for a line-delete request, depending on whether the selection covers
 * one cell or several.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// TagFbSettingEditor行の削除が実行できるかチェックを行うクラスです
    /// </summary>
    public class SettingGridDeleteLineChecker : ISettingGridChecker
    {
        /// <summary>
        /// タグFB通信設定結果情報を取得する。
        /// </summary>
        public TagFbResultModel TagFbResult { get; private set; }

        /// <summary>
        /// SettingGridDeleteLineCheckerのコンストラクタです
        /// </summary>
        public SettingGridDeleteLineChecker()
        {
            TagFbResult = new TagFbResultModel();
        }

        /// <summary>
        /// TagFbSettingEditor行の削除が実行できるかチェックを行います
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <returns>実行可能な場合はtrue、実行できない場合はfalse</returns>
        public bool Check(SettingGridControl gridControl)
        {
            // Check returns false in every case, and only TagFbResult differs. It takes the
            // single-cell data when the top and bottom rows and the left and right columns are
            // equal, and the multi-cell data otherwise.
            if (!SettingGridChecker.CheckGridCellMultiSelect(gridControl))
            {
                TagFbResult = TagFbResult.SetDeleteLineCheckSingleCellSelectData();
            }
            else
            {
                TagFbResult = TagFbResult.SetDeleteLineCheckMultiCellSelectData();
            }

            return false;
        }
    }
}
