/*
 * Checks whether as many rows as the current selection covers can still be inserted without going
 * past the 1000-row limit, and records an error result when they cannot.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// SettingGridControl範囲の挿入チェックを行うクラスです
    /// </summary>
    public class SettingGridAddBeforeLineChecker : ISettingGridChecker
    {
        /// <summary>
        /// タグFB通信設定結果情報を取得する。
        /// </summary>
        public TagFbResultModel TagFbResult { get; private set; }

        /// <summary>
        /// SettingGridAddBeforeLineCheckerクラスのコンストラクタです
        /// </summary>
        public SettingGridAddBeforeLineChecker()
        {
            TagFbResult = new TagFbResultModel();
        }

        /// <summary>
        /// SettingGridControlに範囲の挿入チェックを行います
        /// </summary>
        public bool Check(SettingGridControl gridControl)
        {
            // The row count is the selection height; for example, TopRow 10 and BottomRow 12 give
            // 3. On success, TagFbResult keeps its previous value.
            if (!SettingGridChecker.CheckAdditionalGridLine(gridControl, gridControl.Selection.BottomRow - gridControl.Selection.TopRow + 1))
            {
                TagFbResult = TagFbResult.SetAddBeforeLineCheckErrorData();
                return false;
            }

            return true;
        }
    }
}
