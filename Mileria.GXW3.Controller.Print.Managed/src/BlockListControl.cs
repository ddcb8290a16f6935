/*
 * Builds a C1FlexGrid table of program blocks for printing and provides the shared grid base class
 * used by the other print controls. FlexGridCtrl owns the grid and defines the call sequence.
 * SetFlexGridLayout resets rows and reads the column count from GetColCountDefault. SetColumnTitle
 * fills row 0, AddNode appends outline rows, and InitializeFlexGridState sizes columns and rows
 * before getPrintDocument hands the grid's print document out. BlockListControl adds an adjustable
 * column count, fixed widths per column index and FlexGridMerge, which joins each pair of data
 * rows in selected columns and so must run after the rows are added. GetLabelComment resolves an
 * element's first LocalLabel descendant through GetHeaderID before passing it to GetLabelCmnt.
 */
namespace Mileria.GXW3.Controller.Print.Managed
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    
    /// <summary>
    /// ブロック一覧Control
    /// </summary>
    public partial class BlockListControl : FlexGridCtrl
    {
        /// <summary>
        /// デバイスコメントの桁数
        /// </summary>
        private const int DeviceComentMaxCount = 64;

        /// <summary>
        /// Block NO列のサイズ
        /// </summary>
        private const int BlockNoWidth = 40;

        /// <summary>
        /// 共通の列のサイズ
        /// </summary>
        private const int CommonWidth = 70;

        /// <summary>
        /// 備考　列のサイズ
        /// </summary>
        private const int CommentWidth = 95;

        private const string Project = "Project";

        /// <summary>
        /// 列の数を保持します。
        /// </summary>
        private int m_coumnCount = 4;

        public BlockListControl()
            : base()
        {
        }

        /// <summary>
        /// Returns 4 until SetColCountDefault changes it. SetFlexGridLayout reads this value to set
        /// Cols.Count, so a new count only shows after the layout is rebuilt.
        /// </summary>
        protected override int GetColCountDefault()
        {
            return m_coumnCount;
        }

        /// <summary>
        /// デーブルサイズのセット
        /// </summary>
        public void SetColCountDefault(int columnCount)
        {
            // The value is stored without any range check. Because SetFlexGridLayout centres
            // Cols[3], a count below 4 makes that layout call fail.
            m_coumnCount = columnCount;
        }

        /// <summary>
        /// 列サイズのセット
        /// </summary>
        protected override void SetColWidth()
        {
            //列の幅を設定
            for (int iCol = 0; iCol < m_flexGrid.Cols.Count; ++iCol)
            {
                // Widths are picked by column index. With 11 columns, column 0 gets 40, columns
                // 1–5 and 8 get 70, and columns 6, 7, 9 and 10 get 95. With the default 4 columns
                // the widths are 40, 70, 70, 70.
                switch (iCol)
                {
                    case 0: // ブロック番号
                        {
                            m_flexGrid.Cols[iCol].Width = BlockNoWidth;
                        }
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 8:
                        {
                            m_flexGrid.Cols[iCol].Width = CommonWidth;
                        }
                        break;
                    case 6:
                    case 7:
                    case 9:
                    case 10:
                        {
                            m_flexGrid.Cols[iCol].Width = CommentWidth;
                        }
                        break;
                    // Columns past index 10 keep the width AutoSizeCols gave them, because
                    // InitializeFlexGridState auto-sizes before it calls SetColWidth.
                    default:
                        {
                            //IGNORE
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// アウトライン表示順設定
        /// </summary>
        protected override void SetTreeOutLineState()
        {
            //column:アウトラインの有効な列インデックス
            m_flexGrid.Tree.Column = 0;
            //アウトラインのスタイル
            //[TreeStyleEx]
            m_flexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols
				| C1.Win.C1FlexGrid.TreeStyleFlags.Lines;
        }

        /// <summary>
        /// プログラム文書IDに対応する、ヘッダー文書IDを取得します。
        /// </summary>
        /// <param name="ulPouDataID">プログラム文書ID</param>
        /// <param name="ulHeaderDataID">ヘッダー文書ID</param>
        /// <returns>true:取得成功、false:取得失敗</returns>
        public bool GetHeaderID(UInt64 ulPouDataID, out UInt64 ulHeaderDataID)
        {
            // Set first so that every false return leaves the caller with 0.
            ulHeaderDataID = 0; // ヘッダー文書ID

            // The using block disposes the provider on every return path, including the early
            // ones.
            using (EntityProvider provider = new EntityProvider())
            {
                // プログラム文書IDからプログラム文書を取得する
                IElement element = provider.FindElement(ulPouDataID);
                // An unknown ID ends here with false.
                if (element == null)
                {
                    return false;
                }

                // The explicit cast requires the element to implement IPou. An element of another
                // type throws InvalidCastException here instead of returning false.
                IPou pou = (IPou)element;
                if (pou != null)
                {
                    // プログラムブロック配下のヘッダー文書IDを取得
                    IElement block = ((IPou)element).FindFirstDescendant(Types.LocalLabel);
                    // Only the first LocalLabel descendant found counts. Its ElemId becomes the
                    // header ID.
                    if (block != null)
                    {
                        ulHeaderDataID = block.ElemId;
                        return true;
                    }
                }
                // Reached when the element has no LocalLabel descendant, so the out value stays 0.
                return false;
            }
        }

        /// <summary>
        /// プログラム文書IDからラベル定義名とラベルコメント名を取得する。
        /// </summary>
        /// <param name="LabelElementID">ラベル要素ID</param>
        /// <param name="szValueName">表示デバイス</param>
        /// <param name="szLabelCommentName">ダイアログに表示されている文字列</param>
        public void GetLabelComment(UInt64 LabelElementID, string szValueName, out string szLabelCommentName)
        {
            // Both outputs start empty, so a failed lookup returns an empty comment string.
            ulong ulHeaderDataID = 0; // ヘッダー文書ID
            szLabelCommentName = string.Empty;

            // ヘッダー文書IDを取得
            if (!GetHeaderID(LabelElementID, out ulHeaderDataID))
            {
                // GetLabelCmnt is not called when no header ID was found.
                return;
            }

            // ラベル定義コメント名を取得
            GetLabelCmnt(ulHeaderDataID, szValueName, ref szLabelCommentName);
        }

        /// <summary>
        /// VO名もしくはデバイス名かどうかを判定する
        /// </summary>
        public bool IsDevName(string szDeviceName)
        {
            // Each call creates a new analyzer proxy; no analyzer state is kept between calls.
            return new CDeviceAnalyzerProxy().IsDeviceString(szDeviceName);
        }
        
        /// <summary>
        /// Custom merging joins only the ranges placed in MergedRanges, which leaves the title row
        /// alone. Rows are paired from row 1 upward. With Rows.Count = 6, rowIdx takes 1 and 3,
        /// merging rows 1–2 and 3–4. Row 5 has no partner and stays single.
        /// </summary>
        public void FlexGridMerge()
        {
            //[AllowMerging] 1行目のセルはマージしない
            m_flexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

            // The bound Rows.Count - 1 ensures rowIdx + 1 is a real row before a two-row range is
            // built.
            for (int rowIdx = 1; rowIdx < m_flexGrid.Rows.Count - 1;rowIdx=rowIdx+2)
            { 
                for (int colIdx = 0; colIdx < m_flexGrid.Cols.Count;colIdx++)
                {
                    switch (colIdx)
                    {
                        case 0: // ブロック番号
                        case 3:
                            {
                                //マージ対象セルにはデータを設定する
                                //センタリングで表示
                                C1.Win.C1FlexGrid.CellRange cellEdit = m_flexGrid.GetCellRange(rowIdx, colIdx, rowIdx+1, colIdx);
                                // The upper cell's text is written into the range, so the merged
                                // block shows the first row's value.
                                String szTmp = m_flexGrid[rowIdx, colIdx].ToString();
                                cellEdit.Data = szTmp;
                                cellEdit.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                                m_flexGrid.MergedRanges.Add(cellEdit);
                            }
                            break;
                        case 1:
                        case 2:
                        // Column 10 is only reached when the grid has at least 11 columns, because
                        // the inner loop stops at Cols.Count.
                        case 10:
                            {
                                //マージ対象セルにはデータを設定する
                                //左詰で表示
                                C1.Win.C1FlexGrid.CellRange cellEdit = m_flexGrid.GetCellRange(rowIdx, colIdx, rowIdx+1, colIdx);
                                String szTmp = m_flexGrid[rowIdx, colIdx].ToString();
                                cellEdit.Data = szTmp;
                                cellEdit.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                                m_flexGrid.MergedRanges.Add(cellEdit);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the base layout, then centres column 0 and column 3. Setting Rows.Count to 1
        /// drops any earlier data rows and keeps only the title row.
        /// </summary>
        public override void SetFlexGridLayout()
        {
            ///<summary>
            ///FlexGridの初期設定
            ///行列数を初期化。
            ///</summary>
            m_flexGrid.Rows.Count = 1;

            ///<summary>
            /// 表の列数を設定
            ///</summary>
            m_flexGrid.Cols.Count = GetColCountDefault();

            ///<summary>
            /// 固定セルの数を 0 に設定
            ///</summary>
            m_flexGrid.Cols.Fixed = 0;

            ///<summary>
            /// アウトラインビューを表示する
            ///</summary>
            SetTreeOutLineState();

            ///<summary>
            ///文字列型、左詰
            ///</summary>
            foreach (C1.Win.C1FlexGrid.CellStyle style in m_flexGrid.Styles)
            {
                // Every style in the collection becomes top-left, wrapping text. The row and
                // column alignments set afterwards override this for the title row and the centred
                // columns.
                style.DataType = typeof(System.String);
                style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                style.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop;
                style.WordWrap = true;
            }

            ///<summary>
            ///Titleは中央真ん中
            ///</summary>
            m_flexGrid.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            ///<summary>
            ///ブロック番号は中央
            ///</summary>
            m_flexGrid.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

            ///<summary>
            ///NO番号は中央
            ///</summary>
            m_flexGrid.Cols[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
        }
    }

    /// <summary>
    /// 一覧Controlの基礎クラス
    /// </summary>
    public class FlexGridCtrl
    {
        /// <summary>
        /// 一覧情報
        /// </summary>
        protected C1.Win.C1FlexGrid.C1FlexGrid m_flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();

        public FlexGridCtrl() : base()
        {
        }

        //<summary>
        // 印刷ドキュメントを取得
        //</summary>
        public virtual System.Drawing.Printing.PrintDocument getPrintDocument()
        {
            // Print settings made later through PrintParameters, such as FitToPageWidth and the
            // empty footer, apply to this same document object.
            return m_flexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// 一覧情報の初期化
        /// </summary>
        public virtual void SetFlexGridLayout()
        {
            ///<summary>
            ///FlexGridの初期設定
            ///行列数を初期化。
            ///</summary>
            m_flexGrid.Rows.Count = 1;

            ///<summary>
            /// 表の列数を設定
            ///</summary>
            m_flexGrid.Cols.Count = GetColCountDefault();

            ///<summary>
            /// 固定セルの数を 0 に設定
            ///</summary>
            m_flexGrid.Cols.Fixed = 0;

            ///<summary>
            /// アウトラインビューを表示する
            ///</summary>
            SetTreeOutLineState();

            ///<summary>
            ///文字列型、左詰
            ///</summary>
            foreach (C1.Win.C1FlexGrid.CellStyle style in m_flexGrid.Styles)
            {
                // Each grid style is switched to string data, top-left alignment and word wrap.
                // The title row's centring follows so that it overrides this default.
                style.DataType = typeof(System.String);
                style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                style.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop;
                style.WordWrap = true;
            }

            ///<summary>
            ///Titleは中央真ん中
            ///</summary>
            m_flexGrid.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
        }

        /// <summary>
        /// 列のタイトル設定
        /// </summary>
        /// <param name="szColumnHeadTitleList">列ごとのタイトル</param>
        public virtual void SetColumnTitle(List<string> szColumnHeadTitleList)
        {
            // Fills row 0 up to whichever is shorter, the grid's columns or the title list. With 5
            // columns and 3 titles, columns 3 and 4 stay blank. Extra titles are ignored.
            for (int iCol = 0; m_flexGrid.Cols.Count > iCol; ++iCol)
            {
                // 添え字が越えると終了
                if (szColumnHeadTitleList.Count <= iCol)
                {
                    break;
                }
                m_flexGrid[0, iCol] = szColumnHeadTitleList[iCol];
            }
        }

        //<summary>
        // Wrapperクラスからの呼出し
        //</summary>
        public virtual void InitializeFlexGridState()
        {
            // グリッドの外枠設定は固定にしておく
            m_flexGrid.PrintParameters.PrintGridFlags =
                C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

            // Auto-sizing comes first so SetColWidth only overrides the columns it sets. Rows are
            // sized after the widths so wrapped text heights match the final widths.
            m_flexGrid.AutoSizeCols();

            //列の幅を設定
            SetColWidth();

            //行の高さを設定。
            SetRowHeight();

            // セル座標0.0を選択
            m_flexGrid.Select(0, 0);

            // フッタ領域をフッター未設定にとする
            m_flexGrid.PrintParameters.Footer = "";
        }

        //<summary>
        // プログラムブロック情報設定
        //</summary>
        public virtual void AddNode(Int32 iNodeLevel, List<string> szColumnDataList)
        {
            // Appends a row at the bottom and marks it as an outline node at the given level. The
            // data list needs at least Cols.Count entries; entries beyond that are ignored.
            int iIndex;

            //行のカウントを行い、
            //行を一行増やす
            C1.Win.C1FlexGrid.RowCollection rws = m_flexGrid.Rows;
            int iTmp = rws.Count;
            rws.Count = iTmp + 1;
            // The new row is the last one, so its index is the new count minus 1.
            iIndex = m_flexGrid.Rows.Count - 1;

            // 新規追加したRowをNodeRowに設定する
            m_flexGrid.Rows[iIndex].IsNode = true;
            m_flexGrid.Rows[iIndex].Node.Level = iNodeLevel;

            //行の値を順次設定
            for (int iCol = 0; m_flexGrid.Cols.Count > iCol; ++iCol)
            {
                // Writes one list entry per column. A list shorter than Cols.Count throws
                // ArgumentOutOfRangeException partway through, leaving a partly filled row.
                m_flexGrid[iIndex, iCol] = szColumnDataList[iCol];
            }
        }

        /// <summary>
        /// アウトライン表示順設定
        /// </summary>
        protected virtual void SetTreeOutLineState()
        {
            //column:アウトラインの有効な列インデックス
            m_flexGrid.Tree.Column = 0;
            //アウトラインのスタイル
            //[TreeStyleEx]
            m_flexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols
				| C1.Win.C1FlexGrid.TreeStyleFlags.Lines;
        }

        /// <summary>
        /// 列数のセット
        /// </summary>
        protected virtual int GetColCountDefault()
        {
            // The base grid has a single column unless a subclass overrides this.
            return 1;
        }

        //<summary>
        // 列幅設定
        //</summary>
        protected virtual void SetColWidth()
        {
            // By default every column is sized to its content.
            m_flexGrid.AutoSizeCols();
        }

        //<summary>
        // 行の高さ設定
        //</summary>
        protected virtual void SetRowHeight()
        {
            // Row heights follow the wrapped content under the current column widths.
            m_flexGrid.AutoSizeRows();
        }


    }
}
