/*
 * Holds the rows of a two-column tree list and works out which of them are visible.
 * InitDetailDataSet turns each input entry into a row holding its name and size, with a NoChildren
 * state. CollapseData then walks the rows in order through ProcessNode, which lists every row not
 * hidden under a closed ancestor and marks rows that turn out to have children as opened. The
 * indexer and RowCount address only that visible list, so CollapseData has to run again after
 * InitDetailDataSet and after any change to a row's state.
 */
using System;
using System.Collections.Generic;
using static Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed.DetailDlg;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>各Node状态</summary>
    /// <remarks>閉じている1、開いている0、どちらもない2が存在する</remarks>
    public class TreeNodeState
    {
        /// <summary>
        /// These values are compared with the cell ImageIndex in the renderer, so they also select
        /// the icon shown for each state in the cell's image list.
        /// </summary>
        public static int Opened = 0; // 開いている
        public static int Closed = 1; // 閉じている
        public static int NoChildren = 2; // どちらでもない
    }


    /// <summary>
    /// １明細のデータ
    /// Collapsible Grid Controlに格納する値
    /// </summary>
    [Serializable]
    public class MemoryDetailData
    {
        private int _count;        /// <summary>データの総数（列数）</summary>
        private int _indentLevel;  /// <summary>インデントの階層数</summary>
        private string[] _items;   /// <summary>データ内容</summary>
        private int _state;        /// <summary>明細の表示、非表示の状態</summary>

        // Accessor
        public string[] Items
        {
            get
            {
                if (null == _items)
                {
                    _items = new string[_count];
                }
                return _items;
            }
            set
            {
                _items = value;
            }
        }
        public int IndentLevel
        {
            get
            {
                return _indentLevel;
            }
            set
            {
                _indentLevel = value;
            }
        }
        public int ItemCount { get { return _count; } }
        public int ExpandState
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }


        /// <summary>コンストラクタ</summary>
        /// <param name="indentLevel">階層数</param>
        /// <param name="expandstate">明細の表示非表示情報</param>
        /// <param name="items">明細データ配列（要素数はだいたい2）</param>
        public MemoryDetailData(int indentLevel, int expandstate, string[] items)
        {
            // The length of items is read first, so a null array throws here; that length is also
            // what the Items getter uses to rebuild the array if it is later set to null.
            _count = items.GetLength(0);
            _items = items;
            _indentLevel = indentLevel;
            _state = expandstate;
        }
    }


    /// <summary>Collapsible Grid Control に格納されているデータをまとめたクラス</summary>
    [Serializable]
    public class CollapsibleDataSource
    {
        private int internalRowCount;                     // データ総件数
        private int internalColCount;                     // データ列数
        private MemoryDetailData[] data;                  // その配列
        private List<int> visibleRows;                    // 表示されているデータ
        

        /// <summary>コンストラクタ</summary>
        /// <remarks>
        /// 指定された件数
        /// </remarks>
        public CollapsibleDataSource(int rawRowCount)
        {
            // The column count is fixed at two, matching the name and size pair built in
            // InitDetailDataSet. The row array stays null until that method runs, so calling
            // CollapseData first fails for any nonzero row count.
            internalColCount = 2;
            internalRowCount = rawRowCount;
            visibleRows = new List<int>();
        }

        /// <summary>表示行数を返す</summary>
        public int RowCount
        {
            get
            {
                return visibleRows.Count;
            }
        }

        /// <summary>表示列数を返す</summary>
        public int ColCount
        {
            get
            {
                return internalColCount;
            }
        }

        /// <summary>collapsible gridのデータから；
        ///  実際に表示されている行であるかを判断し、す行数の配列visibleRowsを返す
        ///     表示→visibleRowsに格納しているデータカウント数を返す
        ///     非表示→visibleRowsは０を返す
        /// </summary>
        public void CollapseData()
        {
            visibleRows = new List<int>();
            // Each ProcessNode call returns the next row to visit, already past any hidden
            // descendants, so the loop body is empty and the loop ends once that index reaches the
            // row count.
            for (int iRowNo = 0; iRowNo < internalRowCount; iRowNo = ProcessNode(iRowNo))
            {
            }
        }

        /// <summary>一つのNodeを処理し、そのNodeで表示されるすべての行を更新する</summary>
        /// <param name="iRowNo">Nodeの番号</param>
        private int ProcessNode(int iRowNo)
        {
            if (iRowNo >= internalRowCount)
            {
                return iRowNo;
            }

            int iIndentLevel = data[iRowNo].IndentLevel;                                   // 処理対象の階層
            bool bNodeClosed = (TreeNodeState.Closed == data[iRowNo].ExpandState);         // 処理対象は閉じているか
            visibleRows.Add(iRowNo);                                                       // 表示する

            // The previous visible row is changed from NoChildren to opened when this row is
            // indented deeper, so a row is known to be a parent only once its first child is
            // reached; closed rows are never changed here. For example, with indents 0,1,2,1,0 and
            // all rows NoChildren, rows 0 and 1 become opened and all five rows stay visible.
            if (visibleRows.Count > 1)
            {                                                                              // 処理した結果Nodeの状態を変更する
                int iPrevRow = visibleRows[visibleRows.Count - 2];                         // 直前に処理した行
                if (TreeNodeState.NoChildren == data[iPrevRow].ExpandState &&              // Nodeか？
                    iIndentLevel > data[iPrevRow].IndentLevel)                             // 子を持っているか？
                {
                    data[iPrevRow].ExpandState = TreeNodeState.Opened;                    // Nodeを "開いた"状態に変更する。
                }
            }
            iRowNo++;
            if (bNodeClosed)
            {                                                                              // Nodeが閉じていたら自分の子をすべて処理を飛ばす
                // A closed row hides every following row with a deeper indent. With indents
                // 0,1,2,1,0 and row 1 closed, row 2 is skipped and the visible list becomes
                // 0,1,3,4.
                for (; (iRowNo < internalRowCount) && (data[iRowNo].IndentLevel > iIndentLevel); ++iRowNo)
                {
                }
                return iRowNo;
            }

            return iRowNo;
        }

        /// <summary>
        /// i counts visible rows, not data rows, and is mapped to a data row through the list built
        /// by the last CollapseData.
        /// </summary>
        public MemoryDetailData this[int i]
        {
            get
            {
                return data[this.visibleRows[i]];
            }
        }

        public void InitDetailDataSet(List<MemoryDetailDlgData> detailList)
        {
            // A null list leaves the existing rows and the visible list unchanged.
            if (null == detailList)
            {
                return;
            }

            data = new MemoryDetailData[detailList.Count];

            int count = 0;
            foreach (MemoryDetailDlgData detailDlgData in detailList)
            {
                string[] items = new string[2];
                items[0] = detailDlgData.itemName;
                items[1] = detailDlgData.dataSize;
                // Every row starts as NoChildren; CollapseData later marks the parents as opened.
                data[count] = new MemoryDetailData(detailDlgData.indentLevel, TreeNodeState.NoChildren, items);
                ++count;
            }

            internalRowCount = count;
            // Clearing the visible list makes RowCount zero until CollapseData is called again.
            visibleRows = new List<int>();
        }
    }
}
