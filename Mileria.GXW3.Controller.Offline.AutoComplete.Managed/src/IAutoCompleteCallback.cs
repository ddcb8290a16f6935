/*
 * Declares the contract that a class asking for the auto-complete list implements. Such a class is
 * handed to the controller through IAutoCompleteController.Register. Through this contract it
 * supplies the filter, data type, sub types and context via ref parameters, along with the list
 * position and row height, and it receives the chosen item through Decided.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    // IAutoCompleteCallbackは、自動補完リストの表示を要求するクラスが実装する。

	public interface IAutoCompleteCallback
	{
        /// <summary>
        /// 決定
        /// </summary>
        /// <param name="ItemName">項目名</param>
        /// <param name="ItemComment">項目コメント</param>
        /// <param name="ItemAtSign">@サイン</param>
        void Decided(String ItemName, String ItemComment, bool ItemAtSign);

        /// <summary>
        /// フィルタ情報取得
        /// </summary>
        /// <param name="AllData">全データを表示するかどうか</param>
        /// <param name="Filter">フィルター文字列</param>
        /// <param name="DataType">AutoCompleteDataType</param>
        /// <param name="SubTypes">サブデータタイプ</param>
        /// <param name="Context">付加情報</param>
        Boolean QueryFilter(Boolean AllData, ref String Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context);

        // 自動補完リストの表示位置と行の高さを返す
        Boolean QueryPosition(ref System.Drawing.Point Position, ref int RowHeight);

        Boolean QueryShow();
        Boolean QueryOption();
        /// <summary>
        /// The property exposes only a getter, so callers can read the handle but cannot replace
        /// it.
        /// </summary>
        IntPtr EditorHandle
        {
            get;
        }

        /// <summary>
        /// Because the table is passed by ref, the implementer can assign a different DataTable
        /// instance to the caller's variable instead of only filling the one passed in.
        /// </summary>
        bool GetAutoCompleteList(int dataType, ref DataTable dataTable);
	}
}
