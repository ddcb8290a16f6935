/*
 * Holds the state of a ladder editor search: the target text, the start index, FbFunLabelIndex,
 * and whether a search jump is in progress. SetSearchInfo fills the first three from a jump-info
 * dictionary through JumpInfoTransrator, or resets them when the dictionary carries no search
 * info. ResetSearchInfo does nothing while InJump is true, so a reset during a jump keeps the
 * current search. InJump is never changed by this class itself.
 */
#region using namespace using
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
#endregion using namespace using



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーエディタの検索情報を保持するクラス
    /// </summary>
    internal class LDEditorSearchInfo
    {
        #region プロパティ

        /// <summary>
        /// 検索対象
        /// </summary>
        internal string SearchTarget { get; set; }

        /// <summary>
        /// 検索開始インデックス
        /// </summary>
        internal int StartIndex { get; set; }

        /// <summary>
        /// 検索対象のFB/FUN/ラベルが入力されているインデックス
        /// </summary>
        internal int FbFunLabelIndex { get; set; }
        
        /// <summary>
        /// 検索ジャンプ中かどうか
        /// </summary>
        internal bool InJump { get; set; }

        #endregion プロパティ


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorSearchInfo()
        {
            // The defaults are an empty target, a start index of -1 and FbFunLabelIndex 0. The
            // same values are restored by ForceResetSearchInfo.
            SearchTarget = string.Empty;

            this.StartIndex = -1;

            FbFunLabelIndex = 0;

            InJump = false;
        }
        #endregion コンストラクタ
        
        #region メソッド
        /// <summary>
        /// 検索情報をセット
        /// </summary>
        /// <param name="jumpInfo">ジャンプリスト</param>
        internal void SetSearchInfo(Dictionary<string, string> jumpInfo)
        {
            if (JumpInfoTransrator.IsExistSearchInfo(jumpInfo))
            {
                // The locals start at the reset values and are passed by ref, so any value
                // GetSearchInfo leaves untouched falls back to the default.
                string target = string.Empty;
                int startIndex = -1;
                int fbFunLabelIndex = 0;

                JumpInfoTransrator.GetSearchInfo(jumpInfo, ref target, ref startIndex, ref fbFunLabelIndex);

                this.SearchTarget = target;
                this.StartIndex = startIndex;
                this.FbFunLabelIndex = fbFunLabelIndex;
            }
            else
            {
                // This path ignores InJump, so a dictionary without search info clears the search
                // even in the middle of a jump.
                ForceResetSearchInfo();
            }
        }

        /// <summary>
        /// 検索情報を強制的にリセットする
        /// </summary>
        private void ForceResetSearchInfo()
        {
            // Only the three search values are cleared. InJump keeps its value.
            SearchTarget = string.Empty;

            StartIndex = -1;

            FbFunLabelIndex = 0;
        }

        /// <summary>
        /// 検索情報をリセットする
        /// ※ジャンプ中の場合はリセットしない
        /// </summary>
        internal void ResetSearchInfo()
        {
            // While InJump is true, this call changes nothing, so the pending target and start
            // index survive.
            if (!InJump) 
            {
                ForceResetSearchInfo();
            }
        }
        #endregion メソッド
    }
}
