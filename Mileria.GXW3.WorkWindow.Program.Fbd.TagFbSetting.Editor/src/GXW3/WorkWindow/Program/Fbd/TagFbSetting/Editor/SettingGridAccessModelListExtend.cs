/*
 * Extension methods that filter, test and convert a SettingGridAccessModelList, a flat list of
 * grid cells each carrying Row, Col, Value and a Status. SelectData is the shared filter: IsEmpty
 * and IsValueEmpty both run their checks on its result. Clipboard text and TagFbExtendRowModel
 * lists are turned into cells by clearing the target list and refilling it, and
 * ConvertToTagFbExtendRowModelList goes the other way by grouping cells by Row into one row model
 * each. FindMin and FindMax are generic helpers that work on any sequence, not only this list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// SettingGridAccessModelListを拡張するクラスです。
    /// </summary>
    public static class SettingGridAccessModelListExtend
    {
        #region Public Method

        /// <summary>
        /// 検索結果を返します。
        /// </summary>
        /// <param name="source">GridAccessModelList</param>
        /// <param name="selectStatus">SettingGridAccessModelStatusSelect</param>
        /// <returns>検索結果</returns>
        public static IEnumerable<SettingGridAccessModel> SelectData(this SettingGridAccessModelList source, SettingGridAccessModelStatusSelect selectStatus)
        {
            // The filters are chained lazily with Where, so nothing is evaluated until the caller
            // enumerates the result, and changes made to the list before that point are seen.
            IEnumerable<SettingGridAccessModel> gridAccessModelList = source;

            // Each Target flag switches on one comparison, and the switched-on ones are ANDed. For
            // example, with TargetVisible and TargetValid set and Status Visible=true and
            // Valid=false, only cells that are visible and not valid remain. With no flag set, the
            // whole list comes back unfiltered.
            if (selectStatus.TargetVisible)
            {
                // Visibleを判定対象
                gridAccessModelList = gridAccessModelList.Where(x => x.Status.Visible == selectStatus.Status.Visible);
            }

            if (selectStatus.TargetValid)
            {
                // Validを判定対象
                gridAccessModelList = gridAccessModelList.Where(x => x.Status.Valid == selectStatus.Status.Valid);
            }

            if (selectStatus.TargetAllowEditing)
            {
                // AllowEditingを判定対象
                gridAccessModelList = gridAccessModelList.Where(x => x.Status.AllowEditing == selectStatus.Status.AllowEditing);
            }

            return gridAccessModelList;
        }

        /// <summary>
        /// 条件に一致する行がないことを確認します。
        /// </summary>
        /// <param name="source">GridAccessModelList</param>
        /// <param name="selectStatus">SettingGridAccessModelStatusSelect</param>
        /// <returns>true:行なし、false:1行以上あり</returns>
        public static bool IsEmpty(this SettingGridAccessModelList source, SettingGridAccessModelStatusSelect selectStatus)
        {
            // True for an empty list or when no cell passes the filter; any match gives false.
            if (SelectData(source, selectStatus).Count() > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 条件に一致する行の値がないことを確認します。
        /// </summary>
        /// <param name="source">GridAccessModelList</param>
        /// <param name="selectStatus">SettingGridAccessModelStatusSelect</param>
        /// <returns>true:なし、false:あり</returns>
        public static bool IsValueEmpty(this SettingGridAccessModelList source, SettingGridAccessModelStatusSelect selectStatus)
        {
            // Cells that pass the filter count as "having a value" when their own IsValueEmpty
            // returns false. So the result is true both when nothing passes the filter and when
            // every passing cell reports an empty value.
            if (SelectData(source, selectStatus).Where(e => !e.IsValueEmpty()).Count() > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// クリップボードデータからSettingGridAccessModelListを生成します。
        /// </summary>
        /// <param name="source">SettingGridAccessModelList</param>
        /// <param name="clipBoardDataList">クリップボードデータ</param>
        /// <param name="selectRow">開始行位置</param>
        /// <param name="selectCol">開始列位置</param>
        public static void ConvertFromClipBoardData(this SettingGridAccessModelList source, List<string> clipBoardDataList, int selectRow, int selectCol)
        {
            // The list is cleared first, so it ends up holding only the pasted cells. Its
            // TopRow/BottomRow/LeftCol/RightCol properties are not touched here.
            source.Clear();

            for (int row = 0; row < clipBoardDataList.Count(); row++)
            {
                // Each string is one pasted row and tabs separate its cells. A trailing tab gives
                // an extra empty cell, and rows can differ in how many cells they have.
                string[] colDataList = clipBoardDataList[row].Split('\t');
                for (int index = 0; index < colDataList.Count(); index++)
                {
                    // Cells are placed relative to the paste origin. For example, with lines
                    // "a\tb" and "c" pasted at selectRow 3 and selectCol 1, the cells are
                    // (3,1,"a"), (3,2,"b") and (4,1,"c").
                    source.Add(new SettingGridAccessModel()
                    {
                        Row = row + selectRow,
                        Col = index + selectCol,
                        Value = colDataList[index]
                    });
                }
            }
        }

        /// <summary>
        /// ExtendRowModelのリストを生成します。
        /// </summary>
        /// <param name="source">SettingGridAccessModelList</param>
        /// <param name="headPointFileRegisterZR">先頭追加号機番号</param>
        public static List<TagFbExtendRowModel> ConvertToTagFbExtendRowModelList(this SettingGridAccessModelList source, int headPointFileRegisterZR)
        {
            // The HashSet collects each distinct Row once, so several cells of the same row
            // produce a single row model. Output order follows the set's enumeration, not a sort
            // by row.
            HashSet<int> rowSet = new HashSet<int>();

            foreach (SettingGridAccessModel gridAccessModel in source)
            {
                rowSet.Add(gridAccessModel.Row);
            }

            List<TagFbExtendRowModel> tagFbExtendRowList = new List<TagFbExtendRowModel>();
            foreach (int gridAccessModelRow in rowSet)
            {
                // The row number is cast to uint, so the Row values in the list are expected to be
                // non-negative.
                TagFbExtendRowModel extendRow = new TagFbExtendRowModel((uint)gridAccessModelRow, headPointFileRegisterZR);
                // Every row scans the whole list again to pick up its own cells.
                foreach (SettingGridAccessModel gridAccessModel in source.Where(x => x.Row == gridAccessModelRow))
                {
                    // Only the tag name, FB, type, struct, comment, apply-name and
                    // refer-apply-name columns are copied into the row model; cells in any other
                    // column are ignored. If a row has two cells with the same Col, the later one
                    // in the list wins.
                    switch (gridAccessModel.Col)
                    {
                        case GridDefine.COLUMN_TAG_NAME:
                            extendRow.TagName = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_TAGFB:
                            extendRow.TagFb = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_TAG_TYPE:
                            extendRow.TagType = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_TAG_STRUCT:
                            extendRow.TagStruct = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_COMMENT:
                            extendRow.Comment = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_TAGFB_APPLYNAME:
                            extendRow.ApplyName = gridAccessModel.Value;
                            break;
                        case GridDefine.COLUMN_TAGFB_REFERAPPLYNAME:
                            extendRow.ReferApplyName = gridAccessModel.Value;
                            break;
                    }
                }

                tagFbExtendRowList.Add(extendRow);
            }

            return tagFbExtendRowList;
        }

        /// <summary>
        /// TagFbExtendRowModelのリストからSettingGridAccessModelListを生成します。
        /// </summary>
        /// <param name="source">SettingGridAccessModelList</param>
        /// <param name="tagFbExtendRowList">TagFbExtendRowModel</param>
        public static void ConvertFromTagFbExtendRowModelList(this SettingGridAccessModelList source, List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Existing cells are discarded. Each row model then adds ten cells, one per listed
            // column, all sharing that model's RowNo, so N models yield 10×N cells.
            source.Clear();
            foreach (TagFbExtendRowModel tagFbExtendRow in tagFbExtendRowList)
            {
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAG_NAME,
                    Value = tagFbExtendRow.TagName
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAGFB,
                    Value = tagFbExtendRow.TagFb
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAG_TYPE,
                    Value = tagFbExtendRow.TagType
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAG_STRUCT,
                    Value = tagFbExtendRow.TagStruct
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAGFB_INSTANCE,
                    Value = tagFbExtendRow.TagFbInstance
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAG_STRUCT_LABEL,
                    Value = tagFbExtendRow.TagStructLabel
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_ADDRESS_ALLOCATION,
                    Value = tagFbExtendRow.AddressAllocation
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_COMMENT,
                    Value = tagFbExtendRow.Comment
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAGFB_APPLYNAME,
                    Value = tagFbExtendRow.ApplyName
                });
                source.Add(new SettingGridAccessModel()
                {
                    Row = (int)tagFbExtendRow.RowNo,
                    Col = GridDefine.COLUMN_TAGFB_REFERAPPLYNAME,
                    Value = tagFbExtendRow.ReferApplyName
                });
            }
        }

        /// <summary>
        /// SettingGridAccessModelのリストから指定した条件を満たす中で 最小値 となる要素を取得する。 
        /// </summary>
        /// <typeparam name="TSource">GridAccessModelの型</typeparam>
        /// <typeparam name="TResult">返却値の型</typeparam>
        /// <param name="source">SettingGridAccessModel</param>
        /// <param name="selector">GridAccessModelから任意の値を返すメソッド</param>
        /// <returns>最小の値を持つSettingGridAccessModelのリストの先頭要素</returns>
        public static TSource FindMin<TSource, TResult>(this IEnumerable<TSource> source, System.Func<TSource, TResult> selector)
        {
            // The minimum is found with the default comparer for TResult, and the first element
            // whose selector value Equals it is returned. Source.Min(selector) sits inside the
            // predicate, so it is evaluated again for each element tested. An empty sequence
            // throws InvalidOperationException.
            return source.First(c => selector(c).Equals(source.Min(selector)));
        }

        /// <summary>
        /// SettingGridAccessModelのリストから指定した条件を満たす中で 最大値 となる要素を取得する。 
        /// </summary>
        /// <typeparam name="TSource">GridAccessModelの型</typeparam>
        /// <typeparam name="TResult">返却値の型</typeparam>
        /// <param name="source">SettingGridAccessModel</param>
        /// <param name="selector">GridAccessModelから任意の値を返すメソッド</param>
        /// <returns>最大の値を持つSettingGridAccessModelのリストの先頭要素</returns>
        public static TSource FindMax<TSource, TResult>(this IEnumerable<TSource> source, System.Func<TSource, TResult> selector)
        {
            // Mirrors FindMin with Max: among ties, the earliest element in enumeration order is
            // returned, and an empty sequence throws.
            return source.First(c => selector(c).Equals(source.Max(selector)));
        }
        #endregion
    }
}
