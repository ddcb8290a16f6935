/*
 * Lays the results of a row-by-row text comparison out for display and turns the displayed
 * difference rows into a merge request. FormatResult converts each compared entry into one line of
 * a left and a right text, and records per display row the 1-based source and destination line
 * numbers and, per status, the display rows holding it. GetMergeArg asks GetDiffRows for the
 * difference rows in unfiltered numbering, then formats each with CreateMergeInfo, which calls
 * GetInsertPosition for inserted rows, into "ROW=(...)(...)". GetDiffRows reads the ComparedList,
 * RowStatusList and RowNoList of the StDiffManager held in DiffManager. The drawing,
 * zoom-alignment and draw-area members here do no work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.St;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ST用 VerifyImageManager継承クラス
    /// </summary>
    public class StVerifyImageManager : VerifyImageManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="diffInfo">Difference information</param>
        public StVerifyImageManager(DiffManager diffInfo)
            : base(diffInfo, new Point(0, 0), new Size(0, 0), new Size(0, 0))
        {
            // The base gets a zero origin and zero sizes, and a base scale of 1 is set here.
            BaseScale = 1;
        }

        /// <summary>
        /// 描画領域設定
        /// </summary>
        /// <returns>0</returns>
        public override int SetDrawArea()
        {
            return 0;
        }
        
        /// <summary>
        /// 表示フィルターに対する表示切替処理
        /// </summary>
        /// <param name="drawing">DrawingBase</param>
        /// <param name="filter">DisplayFilterType</param>
        public override void UpdateDisplay(DrawingBase drawing, DisplayFilterType filter)
        {
        }

        /// <summary>
        /// 表示フィルターに対する 整列結果の取得
        /// </summary>
        /// <param name="comparedList">整列結果</param>
        /// <param name="srcText">[Out]ファイル１の文字列</param>
        /// <param name="destText">[Out]ファイル２の文字列</param>
        /// <param name="rowStatusList">[Ref]Key:ステータス、Value:該当する画面の行リスト</param>
        /// <param name="rowNoList">[Ref]Key:画面の行、Value:各内容の行番号</param>
        /// <param name="displayFilterType">表示フィルター</param>
        public void FormatResult(List<Dictionary<string, string>> comparedList, ref string srcText, ref string destText, ref Dictionary<int, List<int>> rowStatusList, ref Dictionary<int, Tuple<string, string>> rowNoList, DisplayFilterType displayFilterType)
        {
            // Every shown entry adds one line to both texts, left empty on the side it lacks, so
            // line k of each text is display row k.
            StringBuilder srcBuilder = new StringBuilder();
            StringBuilder destBuilder = new StringBuilder();

            // srcRowNo and destRowNo count lines in each file and also advance for hidden rows;
            // displayRowNo counts only the rows shown.
            int srcRowNo = 0;
            int destRowNo = 0;
            int displayRowNo = 0;

            foreach (var item in comparedList)
            {
                int status = 0;
                if (int.TryParse(item["ResultStatus"], out status) == false)
                {
                    // On an unparsable status the method stops at once: srcText and destText keep
                    // the caller's values and both lists stay partly filled.
                    return;
                }

                switch ((Status)status)
                {
                    case Status.Difference:
                    case Status.Common:
                        // Under the UnMatch filter a Common entry uses up one line number on each
                        // side but no display row, because continue skips the status record and
                        // the displayRowNo increment.
                        if ((int)Status.Common == status && displayFilterType == DisplayFilterType.UnMatch)
                        {
                            // フィルター[不整合のみ表示]では Common を表示しない
                            srcRowNo++;
                            destRowNo++;
                            continue;
                        }
                        else
                        {
                            // The separator goes before every entry but the first, which only
                            // works if rowNoList is empty when the method is called.
                            if (0 != rowNoList.Count)
                            {
                                srcBuilder.Append("\r\n");
                                destBuilder.Append("\r\n");
                            }
                            srcBuilder.Append(item["SrcText"]);
                            destBuilder.Append(item["DestText"]);
                            // Example with filter All and entries Common "a", OnlyLeft "b",
                            // OnlyRight "c": the left text is "a\r\nb\r\n", the right is
                            // "a\r\n\r\nc", and rowNoList is {0:("1","1"), 1:("2",""),
                            // 2:("","2")}.
                            rowNoList[displayRowNo] = Tuple.Create((++srcRowNo).ToString("D", CultureInfo.InvariantCulture), (++destRowNo).ToString("D", CultureInfo.InvariantCulture));
                        }
                        
                        break;

                    case Status.OnlyLeft:
                        if (0 != rowNoList.Count)
                        {
                            srcBuilder.Append("\r\n");
                            destBuilder.Append("\r\n");
                        }
                        srcBuilder.Append(item["SrcText"]);
                        // Only the source number advances; the right side gets just the separator,
                        // which leaves a blank line, and its number is an empty string.
                        rowNoList[displayRowNo] = Tuple.Create((++srcRowNo).ToString("D", CultureInfo.InvariantCulture), String.Empty);
                        break;

                    case Status.OnlyRight:
                        if (0 != rowNoList.Count)
                        {
                            srcBuilder.Append("\r\n");
                            destBuilder.Append("\r\n");
                        }
                        destBuilder.Append(item["DestText"]);
                        // The mirror of OnlyLeft: only the destination number advances and the
                        // left side gets a blank line.
                        rowNoList[displayRowNo] = Tuple.Create(String.Empty, (++destRowNo).ToString("D", CultureInfo.InvariantCulture));
                        break;
                }

                List<int> rowList;
                // A display row is recorded only if its status is already a key in rowStatusList,
                // so the caller chooses which statuses are tracked.
                if (rowStatusList.TryGetValue(status, out rowList))
                {
                    rowList.Add(displayRowNo);
                }

                displayRowNo += 1;
            }

            // The texts are written out only after the whole list has been read.
            srcText = srcBuilder.ToString();
            destText = destBuilder.ToString();
        }

        /// <summary>
        /// 編集モードに対する表示切替処理
        /// </summary>
        /// <param name="drawing">DrawingBase</param>
        /// <param name="editMode">MergeEditMode</param>
        public override void UpdateDisplay(DrawingBase drawing, MergeEditMode editMode)
        {
            // 編集時と停止時に処理を切替える
            DiffManager.EditMode = editMode;
        }

        /// <summary>
        /// 整列結果の取得
        /// </summary>
        /// <param name="type">MergeType</param>
        /// <param name="filter">DisplayFilterType</param>
        /// <param name="mergeInfo">[Out]整列情報</param>
        /// <param name="selectedObject">選択されている画面の行</param>
        /// <returns>整列結果の個数、-1はエラー</returns>
        public override int GetMergeArg(MergeType type, DisplayFilterType filter, out string mergeInfo, object selectedObject)
        {
            bool isSucceed = false;
            int outRowNum = 0;
            // mergeInfo always starts with this prefix, even when the method then returns -1.
            mergeInfo = "ROW=";
            var srcInfo = new StringBuilder(1024);
            var dstInfo = new StringBuilder(1024);

            // Full Merge の出力情報生成用：全差分表示状態のRow列に変換しておく
            var allRowNoList = new Dictionary<int, Tuple<string, string>>(); // All Display RowNo List
            // Display rows and their line numbers are taken from the unfiltered layout, whatever
            // filter is active on screen.
            var allDsipRows = GetDiffRows(filter, ref allRowNoList);

            if (type == MergeType.Full)
            {
                // Full Merge なら表示行数分ループ処理
                foreach (KeyValuePair<int, Tuple<int, int, Tuple<string, string>>> row in allDsipRows)
                {
                    string s, d;
                    // isSucceed is overwritten on each row, so after the loop it holds the last
                    // row's result.
                    isSucceed = this.CreateMergeInfo(allRowNoList, row.Value, out s, out d);
                    if (isSucceed == true)
                    {
                        srcInfo.Append("," + s);
                        dstInfo.Append("," + d);
                    }
                }
                // 先頭が ',' で始まらないよう調整
                if (srcInfo.Length > 0) { srcInfo.Remove(0, 1); }
                // Each part was added with a leading comma, and the first one is stripped here;
                // two rows give "ROW=(s1,s2)(d1,d2)".
                if (dstInfo.Length > 0) { dstInfo.Remove(0, 1); }
                // ROW = (src行番号リスト)(dst行番号リスト) を設定
                mergeInfo = mergeInfo + "(" + srcInfo.ToString() + ")" + "(" + dstInfo.ToString() + ")";
                outRowNum = allDsipRows.Count;
            }
            else
            {
                // 他は１行のみの処理
                StDiffManager stDiffManager = this.DiffManager as StDiffManager;
                // selectedObject is a display row key in the current, possibly filtered,
                // RowNoList; display indices differ between the filtered and unfiltered layouts,
                // so the row is matched by its source and destination number pair.
                if (stDiffManager.RowNoList.ContainsKey((int)selectedObject))
                {
                    var selected = stDiffManager.RowNoList[(int)selectedObject];
                    Tuple<int, int, Tuple<string, string>> source = null;
                    foreach (var row in allDsipRows)
                    {
                        if (row.Value.Item3.Item1 == selected.Item1 && row.Value.Item3.Item2 == selected.Item2)
                        {
                            source = row.Value;
                            break;
                        }
                    }
                    if (source != null)
                    {
                        string s, d;
                        isSucceed = this.CreateMergeInfo(allRowNoList, source, out s, out d);
                        // A single row yields "ROW=(s)(d)" and a count of 1.
                        mergeInfo = mergeInfo + "(" + s + ")" + "(" + d + ")";
                        outRowNum = 1;
                    }
                }
            }

            // 戻り値 整列結果の個数
            if (isSucceed == true)
            {
                return outRowNum;

            }
            else
            {
                // -1 results when no row was formatted, such as a full merge with no difference
                // rows or a selected row that matches no difference row.
                return -1;
            }
        }

        /// <summary>
        /// 現在表示されている(Foredrop,Backdrop)行番号一覧を返す.
        /// </summary>
        /// <param name="filter">filter</param>
        /// <param name="rowNoList">[Ref]Key:画面の行、Value:各内容の行番号</param>
        /// <returns>Tuple(row, status, Tuple(startNo_fore, startNo_back))</returns>
        private SortedList<int, Tuple<int, int, Tuple<string, string>>> GetDiffRows(DisplayFilterType filter, ref Dictionary<int, Tuple<string, string>> rowNoList)
        {
            StDiffManager diffManager = this.DiffManager as StDiffManager;
            var rowStatusList = diffManager.RowStatusList;
            // If the filter is not UnMatch, the out list is the manager's own dictionary, not a
            // new one.
            rowNoList = diffManager.RowNoList;

            // Under UnMatch the manager's lists describe the filtered display, so they are rebuilt
            // with filter All to get unfiltered row numbers.
            if (filter == DisplayFilterType.UnMatch)
            {
                rowStatusList = new Dictionary<int, List<int>>()
                {
                    {(int)Status.Difference, new List<int>()},
                    {(int)Status.Common, new List<int>()},
                    {(int)Status.OnlyLeft, new List<int>()},
                    {(int)Status.OnlyRight, new List<int>()},
                };

                rowNoList = new Dictionary<int, Tuple<string, string>>();

                var formatList = new List<Dictionary<string, string>>();

                foreach (var line in diffManager.ComparedList)
                {
                    var formatItem = new Dictionary<string, string>();
                    formatItem.Add("SrcText", line.Item1);
                    formatItem.Add("DestText", line.Item2);
                    // The status is written as a number so that FormatResult's int.TryParse can
                    // read it back.
                    formatItem.Add("ResultStatus", line.Item3.ToString("D", CultureInfo.InvariantCulture));
                    formatList.Add(formatItem);
                }

                string srcText = string.Empty, destText = string.Empty;
                // Only the row maps are needed here; the built texts are dropped.
                FormatResult(formatList, ref srcText, ref destText, ref rowStatusList, ref rowNoList, DisplayFilterType.All);
            }

            var list = new SortedList<int, Tuple<int, int, Tuple<string, string>>>();
            // Common rows are left out, so only Difference, OnlyLeft and OnlyRight rows take part
            // in a merge.
            var statuslist = new List<Status>() { Status.Difference, Status.OnlyLeft, Status.OnlyRight };
            foreach (var status in statuslist)
            {
                foreach (var line in rowStatusList[(int)status])
                {
                    var item = new Tuple<int, int, Tuple<string, string>>(line, (int)status, rowNoList[line]);
                    // The SortedList keeps rows in ascending display order. FormatResult files
                    // each display row under only one status, so Add meets no duplicate key.
                    list.Add(line, item);
                }
            }

            return list;
        }

        /// <summary>
        /// 整列情報生成
        /// </summary>
        /// <param name="allRowNoList">Key:画面の行、Value:各内容の行番号</param>
        /// <param name="row">Tuple(dispRow, status, Tuple(src, dst))</param>
        /// <param name="srcInfo">[Out]整列情報1</param>
        /// <param name="dstInfo">[Out]整列情報2</param>
        /// <returns>true:生成成功、false:対象行無し</returns>
        private bool CreateMergeInfo(Dictionary<int, Tuple<string, string>> allRowNoList, Tuple<int, int, Tuple<string, string>> row, out string srcInfo, out string dstInfo)
        {
            srcInfo = string.Empty;
            dstInfo = string.Empty;
            if (row == null)
            {
                return false;
            }

            var dispRowIndex = row.Item1;
            var status = (Status)row.Item2;
            var order = row.Item3;

            // ※ ST では 列属性の番号管理は不要(At ST. column function is always the same.)
            int source = -1;    // Source Side file's Order
            int destination = -1;    // Dest Side file's Order
            // Line numbers are 1-based strings and become 0-based here; a side with an empty
            // number stays at -1.
            if (order.Item1.Trim().Length != 0 && int.TryParse(order.Item1, out source) == true)
            {
                source = source - 1;
            }
            if (order.Item2.Trim().Length != 0 && int.TryParse(order.Item2, out destination) == true)
            {
                destination = destination - 1;
            }

            switch (status)
            {
                // Example: a Difference row with numbers ("3","4") gives "2" and "3".
                case Status.Difference:
                    // 差分整列：（Src order, Dest order), or 
                    //           全整列：（Src order List: Ascend), Dest Order List: Ascend)
                    srcInfo = source.ToString();
                    dstInfo = destination.ToString();
                    break;
                // An OnlyLeft row such as ("5","") gives the Delete symbol followed by "4", and
                // dstInfo stays empty.
                case Status.OnlyLeft:
                    // 削除整列：（Src order)
                    srcInfo = MergeRequestSymbol.Delete + source.ToString();
                    break;
                // An inserted row has no source line of its own, so its position is the next
                // source line shown below it.
                case Status.OnlyRight:
                    // 挿入整列：（Insert position in Src, Dest order)
                    srcInfo = MergeRequestSymbol.Insert + this.GetInsertPosition(allRowNoList, dispRowIndex);
                    dstInfo = destination.ToString();
                    break;
            }

            // Statuses not handled above, such as Common, leave both outputs empty and still
            // report success.
            return true;
        }

        /// <summary>
        /// 挿入位置すなわち、 Src 側の次 Order の番号を取得する。
        /// </summary>
        /// <param name="allRowNoList">Key:画面の行、Value:各内容の行番号</param>
        /// <param name="dispRow">検索を開始する画面の行</param>
        /// <returns>Srcの次 Order. 存在しない場合は "END"</returns>
        private string GetInsertPosition(Dictionary<int, Tuple<string, string>> allRowNoList, int dispRow)
        {
            // If no later row has a source line, the End symbol is returned.
            string res = MergeRequestSymbol.End;
            // The scan walks keys dispRow up to Count-1, which assumes display rows run from 0
            // without gaps, as FormatResult numbers them.
            for (int i = dispRow; i < allRowNoList.Count; i++)
            {
                if (0 < allRowNoList[i].Item1.Length)
                {
                    int src = 0;
                    // A number made only of whitespace, or one that fails to parse, ends the
                    // search with End.
                    if (allRowNoList[i].Item1.Trim().Length == 0 || int.TryParse(allRowNoList[i].Item1, out src) == false)
                    {
                        break;
                    }
                    src = src - 1;

                    res = src.ToString();
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="drawing">DrawingBase</param>
        /// <param name="src">RectangleF(input file label) 本処理では使用しない</param>
        /// <param name="dest">RectangleF(input file label) 本処理では使用しない</param>
        /// <param name="focus">(unused)this parameter is fixed</param>
        public override void Draw(DrawingBase drawing, RectangleF src, RectangleF dest, object focus)
        {
        }

        /// <summary>
        /// 表示座標合わせの為の幅の表示倍率
        /// </summary>
        /// <param name="srcView">RectangleF(input file\Source of the image)</param>
        /// <param name="dstView">RectangleF(input file\destination of the image)</param>
        /// <returns>0</returns>
        protected override int GetAlignWidthScale(RectangleF srcView, RectangleF dstView)
        {
            // Always 0 here: no width-fit scale is worked out.
            return 0;
        }
    }
}
