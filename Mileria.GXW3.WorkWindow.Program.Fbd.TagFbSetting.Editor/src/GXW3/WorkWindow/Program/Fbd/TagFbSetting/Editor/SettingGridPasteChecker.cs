/*
 * Checks before a paste that the clipboard lines fit into the grid from the current row, and
 * stores a paste error result when they do not. ClipBoardData and IsFilter must be set before
 * Check is called.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 貼り付け実行前のチェックを行うクラスです
    /// </summary>
    public class SettingGridPasteChecker : ISettingGridChecker
    {
        /// <summary>
        /// クリップボードのデータを取得または設定します
        /// </summary>
        public string ClipBoardData { get; set; }

        /// <summary>
        /// フィルタ中か取得または設定します
        /// </summary>
        public bool IsFilter { get; set; }

        /// <summary>
        /// タグFB通信設定結果情報を取得する。
        /// </summary>
        public TagFbResultModel TagFbResult { get; private set; }

        /// <summary>
        /// SettingGridPasteCheckerのコンストラクタです
        /// </summary>
        internal SettingGridPasteChecker()
        {
            TagFbResult = new TagFbResultModel();
        }

        /// <summary>
        /// 貼り付け実行前のチェックを行います
        /// </summary>
        /// <param name="gridControl">SettingGridControl</param>
        /// <returns>チェック結果</returns>
        public bool Check(SettingGridControl gridControl)
        {
            // Splitting on "\r\n" keeps empty entries, so a trailing line break adds a row:
            // "a\r\nb\r\n" counts as 3. A null ClipBoardData makes Split throw.
            var pasteData = new List<string>(ClipBoardData.Split(new string[] { "\r\n" }, System.StringSplitOptions.None));

            if (!IsFilter)
            {
                // Without a filter, the last target row is Row plus the line count minus 1; for
                // example, Row 98 with 3 lines needs a MaxTagFB of at least 100.
                if (!SettingGridChecker.CheckValidRow(gridControl, gridControl.Row + pasteData.Count - 1))
                {
                    TagFbResult = TagFbResult.SetPasteCheckErrorData();
                    return false;
                }
            }
            else
            {
                // With a filter, the lines go into visible rows only, so hidden rows in between
                // are not counted.
                if (!SettingGridChecker.CheckFilterValidRow(gridControl, gridControl.Row, pasteData.Count))
                {
                    TagFbResult = TagFbResult.SetPasteCheckErrorData();
                    return false;
                }
            }

            return true;
        }
    }
}
