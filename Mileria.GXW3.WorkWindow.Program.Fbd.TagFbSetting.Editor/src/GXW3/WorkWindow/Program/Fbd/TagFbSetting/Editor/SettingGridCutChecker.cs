/*
 * Checks before a cut that the selection ends within the valid rows, and stores a cut error result
 * if it does not.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 切り取り実行時のチェックを行うクラスです
    /// </summary>
    public class SettingGridCutChecker : ISettingGridChecker
    {
        /// <summary>
        /// タグFB通信設定結果情報を取得する。
        /// </summary>
        public TagFbResultModel TagFbResult { get; private set; }

        /// <summary>
        /// SettingGridCutCheckerのコンストラクタです
        /// </summary>
        public SettingGridCutChecker()
        {
            TagFbResult = new TagFbResultModel();
        }

        /// <summary>
        /// 切り取り実行時のチェックを行います
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <returns>有効範囲内の場合はtrue、範囲外の場合はfalse</returns>
        public bool Check(SettingGridControl gridControl)
        {
            // Only the selection's BottomRow is tested against MaxTagFB; for example, rows 3 to 8
            // pass when MaxTagFB is 8 and fail when it is 7. On success, TagFbResult keeps its
            // previous value.
            if (!SettingGridChecker.CheckValidRow(gridControl, gridControl.Selection.BottomRow))
            {
                TagFbResult = TagFbResult.SetCutCheckErrorData();
                return false;
            }

            return true;
        }
    }
}
