/*
 * Exposes the set of values an input may take, get-only; SelectableRangeParam implements it.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model
{
    /// <summary>
    /// 入力範囲チェックに必要な範囲値取得インタフェース
    /// </summary>
    public interface ISelectableRange
    {
        /// <summary>
        /// 入力可能数値テーブル
        /// </summary>
        HashSet<int> SelectableTable
        {
            get;
        }
    }
}
