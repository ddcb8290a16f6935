/*
 * Records, for one row number, whether each of three fields passed its check: tag name, tag/FB and
 * comment. The parameterless constructor chains to the three-flag one with all flags true, so a
 * new result counts every field as passed until a check clears its flag. RowNo stays zero until
 * the caller sets it.
 */
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// タグFB明細チェック結果クラス
    /// </summary>
    internal class TagFbCheckResultRowModel
    {
        #region プロパティ
        /// <summary>
        /// 行番号
        /// </summary>
        internal uint RowNo { set; get; }

        /// <summary>
        /// 【タグ名】
        /// </summary>
        internal bool ResultCheckTagName { set; get; }

        /// <summary>
        /// 【タグ/FB】
        /// </summary>
        internal bool ResultCheckTagFb { set; get; }

        /// <summary>
        /// 【コメント】
        /// </summary>
        internal bool ResultCheckComment { set; get; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagFbCheckResultRowModel()
            : this(true, true, true)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resultCheckTagName">【タグ名】チェック結果</param>
        /// <param name="resultCheckTagFb">【タグ/FB】チェック結果</param>
        /// <param name="resultCheckComment">【コメント】チェック結果</param>
        internal TagFbCheckResultRowModel(bool resultCheckTagName, bool resultCheckTagFb, bool resultCheckComment)
        {
            // Flags are stored as given. False marks a failed field, and the extension methods
            // merge and test these three flags together.
            ResultCheckTagName = resultCheckTagName;
            ResultCheckTagFb = resultCheckTagFb;
            ResultCheckComment = resultCheckComment;
        }
        #endregion
    }
}
