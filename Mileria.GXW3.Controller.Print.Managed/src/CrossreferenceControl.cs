/*
 * Shows cross-reference data in the shared grid, using column widths and a page range supplied by
 * the caller. The column count starts at 0 and is used by SetFlexGridLayout, so SetColCountDefault
 * must be called first. Rows go through FlexGridHelper: plain filter rows, or outline nodes
 * carrying an icon taken from an image strip loaded in the constructor. SetPrintPage-style setup
 * through SePrintPage limits printing to a page range in landscape.
 */
namespace Mileria.GXW3.Controller.Print.Managed
{
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Print.Managed.Properties;

    /// <summary>
    /// 相互参照の表示を管理する。
    /// </summary>
    public class CrossreferenceControl : FlexGridCtrl
    {
        /// <summary>
        /// 列の数を保持します。
        /// </summary>
        private const Int32 COLUMN_COUNT = 17;

        /// <summary>
        /// 列の数を保持します。
        /// </summary>
        private Int32 m_coumnCount = 0;

        /// <summary>
        /// アイコン群
        /// </summary>
        private ImageList m_imgList = new ImageList();

        /// <summary>
        /// TransparentColor is set before the strip is added. AddStrip cuts the resource bitmap
        /// left to right into images of the list's ImageSize, so a picture's position in the strip
        /// is the index GetIconImage accepts.
        /// </summary>
        public CrossreferenceControl()
            : base()
        {
            // イメージリストの透明色を設定
            m_imgList.TransparentColor = Color.White;

            // イメージリストのリソース情報を設定
            // 並びが重要で　変数定義側と一致しておくこと
            m_imgList.Images.AddStrip(Resources.CrossReferenceList);

        }

        //<summary>
        // FlexGridの初期設定
        //</summary>
        public virtual void InitializeFlexGridState(List<Int32> columnWidthList)
        {
            //グリッドの外枠設定は固定にしておく
            m_flexGrid.PrintParameters.PrintGridFlags =
                C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            // Columns are auto-sized first. SetColumnWidth then overrides only as many columns as
            // the width list has entries.
            m_flexGrid.AutoSizeCols();
            //列の幅を設定
            SetColumnWidth(columnWidthList);

            //行の高さを設定。
            SetRowHeight();

            //フォーカスは強制的にセット（０，０）にしておく（確認用）
            m_flexGrid.Select(0, 0);

            // フッタ領域をフッター未設定にとする。
            m_flexGrid.PrintParameters.Footer = "";
        }

        //<summary>
        //印刷するページを指定して印刷を行う。
        //</summary>
        public virtual void SePrintPage(Int32 fromPage, Int32 toPage)
        {
            // 単一ページ印刷の対象となるページを指定
            // ・FlexGrid.PrintParameters.PrintDocument.PrinterSettings。
            // PrintRangeプロパティにPrintRange.SomePages を代入し
            // 単一ページ印刷を指定し
            // 単一ページ印刷 ：fromPage：ｘページ目  、toPage：ｘページ
            m_flexGrid.PrintParameters.PrintDocument.PrinterSettings.PrintRange
                = System.Drawing.Printing.PrintRange.SomePages;

            // 横向きで印刷
            m_flexGrid.PrintParameters.PrintDocument.PrinterSettings
                .DefaultPageSettings.Landscape = true;
            // These bounds take effect because PrintRange is SomePages. For example, fromPage 2
            // and toPage 4 print pages 2 through 4; equal values print one page.
            m_flexGrid.PrintParameters.PrintDocument.PrinterSettings.FromPage = fromPage;
            m_flexGrid.PrintParameters.PrintDocument.PrinterSettings.ToPage = toPage;
        }


        //<summary>
        // 列幅設定
        //</summary>
        public virtual void SetColumnWidth(List<Int32> columnWidthList)
        {
            //列の幅を設定。 外部からあたえる
            for (int iCol = 0; iCol < columnWidthList.Count; ++iCol)
            {
                // A list longer than the grid's column count throws once iCol passes the last
                // column. A shorter list leaves the remaining columns at their auto-sized widths.
                m_flexGrid.Cols[iCol].Width = columnWidthList[iCol];
            }
        }

        //<summary>
        //フィルタ情報をFlexGridに追加するルール宣言
        //</summary>
        public virtual void AddFilterRow(List<string> szColumnDataList)
        {
            // Filter rows are added through FlexGridHelper and get no outline level and no icon.
            FlexGridHelper.AddFilterRow(m_flexGrid, szColumnDataList);
        }

        //<summary>
        // 階層が設定されたFlexGridにIconを配置を行うルールを入れてInterfaceを実行するメソッド
        //</summary>
        public virtual void AddIconTreeRow(Int32 iLevel, Int32 iIcon,
            Int32 iCol, List<string> szColumnDataList)
        {
            Int32 iRow = -1;
            // The helper's return value is used as the row index for placing the icon.
            iRow = FlexGridHelper.AddNode(m_flexGrid, iLevel, szColumnDataList);
            // An icon index outside the strip gives null, and that null is passed on to
            // SetCellIcon.
            Image imgIcon = GetIconImage(iIcon);
            FlexGridHelper.SetCellIcon(m_flexGrid, iRow, iCol, imgIcon);
        }

        /// <summary>
        /// アウトライン表示順設定
        /// </summary>
        public virtual void SetTreeOutLineState(Int32 iIconIndex)
        {
            //column:アウトラインの有効な列インデックス
            m_flexGrid.Tree.Column = iIconIndex;
            //アウトラインのスタイル
            //[TreeStyleEx]
            m_flexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols
				| C1.Win.C1FlexGrid.TreeStyleFlags.Lines;
        }

        /// <summary>
        /// 表示するアイコンを取得します。
        /// </summary>
        protected Image GetIconImage(Int32 iIcon)
        {
            ImageList.ImageCollection imgCollect = m_imgList.Images;
            Int32 imgCnt = imgCollect.Count;

            // Rejects an empty list and indices outside 0..count-1. With 5 images, indices -1 and
            // 5 both return null.
            if ((imgCnt == 0) || iIcon >= imgCnt || 0 > iIcon)
            {
                return null;
            }
            return imgCollect[iIcon];
        }

        /// <summary>
        /// 列数のセット
        /// </summary>
        protected override int GetColCountDefault()
        {
            // Starts at 0, so a layout built before SetColCountDefault has no columns.
            return m_coumnCount;
        }

        /// <summary>
        /// 列数をセットします。
        /// </summary>
        /// <param name="columnCount">列数</param>
        public void SetColCountDefault(Int32 columnCount)
        {
            // Only read on the next SetFlexGridLayout call.
            m_coumnCount = columnCount;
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

    }
}
