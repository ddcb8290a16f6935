/*
 * Presents a list of child result sets as one result set. Its flags are true when any child's flag
 * is, ErrorCount sums the children's counts, and GetResult numbers the children's results one
 * after another in list order. Nothing is cached, so each call walks ResultSetList again and
 * children added or filled later show up at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
    /// <summary>
    /// チェック用【複数】エラー記録クラス
    /// </summary>
    public class CompositeResultSet : IResultSet
    {
        /// <summary>
        /// Fatalエラーが発生しているか？
        /// </summary>
        public bool HasFatal { get { return ResultSetList.Any(sub => sub.HasFatal); } }

        /// <summary>
        /// Errorが発生しているか？
        /// </summary>
        public bool HasError { get { return ResultSetList.Any(sub => sub.HasError); } }

        /// <summary>
        /// Warningが発生しているか？
        /// </summary>
        public bool HasWarning { get { return ResultSetList.Any(sub => sub.HasWarning); } }

        /// <summary>
        /// リストに格納している件数
        /// </summary>
        public int ErrorCount { get { return ResultSetList.Sum(sub => sub.ErrorCount); } }


        /// <summary>
        /// 所持するResultSetのリスト
        /// </summary>
        public List<IResultSet> ResultSetList = new List<IResultSet>();


        /// <summary>
        /// i番目のResultを返す
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public Result GetResult(int i)
        {
            // counter is i made relative to the current child. For example, with children holding
            // 2 and 3 results and i = 3, the loop skips the first child (3 - 2 = 1) and returns
            // the second child's result 1.
            int counter = i;
            foreach (var resultSet in ResultSetList)
            {
                if (counter < resultSet.ErrorCount)
                {
                    return resultSet.GetResult(counter);
                }
                counter -= resultSet.ErrorCount;
            }
            // Reached when i is at or past the total count, or when the list is empty. A negative
            // i does not get here: it goes unchanged to the first child.
            return null;
        }


        /// <summary>
        /// リストとフラグの初期化
        /// </summary>
        public void Reset()
        {
            // The children stay in the list; only their contents are reset.
            foreach (var resultSet in ResultSetList)
            {
                resultSet.Reset();
            }
        }


        /// <summary>
        /// このクラスを表す文字列を所得する
        /// </summary>
        /// <returns>
        /// 保持するResultSetのToString結果を文字列結合したもの
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var resultSet in ResultSetList)
            {
                // No separator is added between children, since a ResultSet already ends each of
                // its results with a newline.
                sb.Append(resultSet.ToString());
            }
            return sb.ToString();
        }
    }
}
