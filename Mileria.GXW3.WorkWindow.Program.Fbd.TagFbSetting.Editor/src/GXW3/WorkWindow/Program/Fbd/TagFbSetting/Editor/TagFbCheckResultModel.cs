/*
 * Holds the outcome of checking the tag FB rows: one overall result object and a list of per-row
 * check results. The constructor creates both, so callers can add rows and read the result without
 * null checks.
 */
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// タグFB画面の明細チェック結果を表すクラス
    /// </summary>
    public class TagFbCheckResultModel
    {
        #region プロパティ
        /// <summary>
        /// タグFB結果
        /// </summary>
        internal TagFbResultModel TagFbResultModel { set; get; }

        /// <summary>
        /// タグFB結果リスト
        /// </summary>
        internal List<TagFbCheckResultRowModel> TagFbCheckResultList { set; get; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagFbCheckResultModel()
        {
            TagFbResultModel = new TagFbResultModel();
            // The list starts empty and gets one entry for each row that is checked.
            TagFbCheckResultList = new List<TagFbCheckResultRowModel>();
        }
        #endregion
    }
}
