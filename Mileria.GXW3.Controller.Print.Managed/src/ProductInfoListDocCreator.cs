/*
 * Builds the printed product information list from a Unicode, tab-separated file named in the
 * project's print data. GetPrintDocument gets the file name and calls CreatePrintData, which first
 * runs CheckInputFile and then reads the file a second time. The first line is skipped, the second
 * line becomes the column titles (at most 20), and up to 500 following lines become rows. The
 * filled grid's print document is handed to the caller. When the file is invalid or cannot be
 * read, the caller instead gets a title-only skip notice and a null document.
 */
namespace Mileria.GXW3.Controller.Print.Managed
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
    using Mileria.GXW3.Entity.Managed.Framework;
    
    /// <summary>
    /// 製品情報一覧表を作成するクラスです
    /// </summary>
    public class ProductInfoListDocCreator
    {
        /// <summary>
        /// 製品情報一覧表を表示するClass
        /// </summary>
        private ProductInfoListControl m_Grid = null;

        /// <summary>
        /// 取り込む製品情報一覧ファイルの名前
        /// </summary>
        private string m_szFileName = string.Empty;
        
        /// <summary>
        /// 印刷する最大行 (タイトルは除く)
        /// </summary>
        private const int MAX_ROW = 500;

        /// <summary>
        /// ファイルの最小行数
        /// </summary>
        private const int MIN_ROW = 3;

        /// <summary>
        /// 印刷する最大列
        /// </summary>
        private const int MAX_COLUMN = 20;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductInfoListDocCreator()
        {
        }

        /// <summary>
        /// 印刷ドキュメントを取得。
        /// </summary>
        public bool GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            //入力ファイル名を取得
            m_szFileName = GetInputFileName();

            // 製品情報一覧ファイルをコントロールに展開
            if (!CreatePrintData())
            {
                // -----------------------------------------------------
                // 製品情報一覧ファイルが空は、印刷しない。
                // -----------------------------------------------------
                SkipPrintMessageInfo skipInfo = null;
                // Reached when the file is missing, has fewer than three lines, has an empty title
                // line, or fails while being read.
                skipInfo = new SkipPrintMessageInfo();
                skipInfo.enumEventType = PRINT_EVENT_TYPE.EVT_1PAGE_ONLY_TITLE;
                gxw3PrintDocument.SkipPrintMessageInfo = skipInfo;
                gxw3PrintDocument.Document = null;
            }
            else
            {
                // The document comes from the grid that CreatePrintData just filled.
                gxw3PrintDocument.Document = m_Grid.getPrintDocument();

            }
            // Returns true in both cases. Whether printing happens is signalled through Document
            // and SkipPrintMessageInfo.
            return true;
        }

        /// <summary>
        /// 製品情報一覧ファイルの名前を取得する
        /// </summary>
        private string GetInputFileName()
        {
            // Stays empty when no matching print data element exists. StreamReader then throws on
            // the empty path, the exception is caught, and the list is skipped.
            string fileName = string.Empty;

            using (EntityProvider ep = new EntityProvider())
            {
                // Only the first matching element is used.
                IElement elm = ep.FindFirstElement(Types.PrintDataProductInfoList, "Project", false);

                if (null != elm)
                {
                    IPrintDataProductInfoList PrintDataProductInfoList = (IPrintDataProductInfoList)elm;
                    if (null != PrintDataProductInfoList)
                    {
                        fileName = PrintDataProductInfoList.FileName;
                    }
                }
            }

            return fileName;
        }


        /// <summary>
        /// 印刷領域作成
        /// </summary>
        /// <returns>true:作成成功、false:データが存在しない</returns>
        private bool CreatePrintData()
        {
            // ファイルの入力チェック
            if (!CheckInputFile())
            {
                // A failed check returns before any grid is created.
                return false;
            }

            //入力情報を改行単位で読込み。
            //区切りをタブで配列化した文字列リストにセットし、テーブルを作成していく
            try
            {
                // The file is opened again here, separately from the open in CheckInputFile.
                using (StreamReader sr = new StreamReader(m_szFileName, Encoding.Unicode))
                {
                    // 0行目は出力日時の文言なので、読み飛ばす
                    string textData = sr.ReadLine();

                    // GridControl初期化
                    m_Grid = new ProductInfoListControl();

                    //入力情報を改行単位で読込み。
                    // 1行目がタイトル部分
                    textData = sr.ReadLine();
                    // The grid's columns, layout and titles are set only from this title line.
                    if (textData != null)
                    {
                        //区切りをタブで配列化する
                        string[] aryLine = textData.Split('\t');

                        //列データをデータリストに転送
                        List<string> column = new List<string>();
                        column.AddRange(aryLine);

                        int iColumnCount = column.Count;    //何列あるか。
                        if (MAX_COLUMN < iColumnCount)
                        {
                            // MAX_COLUMNまで切り落とす
                            int remove = iColumnCount - MAX_COLUMN;
                            // Titles past the twentieth are dropped. With 25 titles,
                            // RemoveRange(20, 5) keeps indices 0–19. Data rows are cut to the same
                            // count later by AdjustPrintData.
                            column.RemoveRange(MAX_COLUMN, remove);
                        }

                        // The count must be set before SetFlexGridLayout reads it, and the layout
                        // must exist before titles are written into row 0.
                        m_Grid.SetColCount(column.Count);               //ページ印刷構成内容設定
                        m_Grid.SetFlexGridLayout();                     //FlexGrid ページの領域設定
                        m_Grid.SetColumnTitle(column);                  //タイトル
                    }


                    // 次行以降が、印刷する内容。
                    int iRow = 0;
                    while ((textData = sr.ReadLine()) != null)
                    {
                        iRow++;
                        // iRow counts data lines only. The 501st data line ends the loop, so at
                        // most 500 rows are added.
                        if (MAX_ROW < iRow)
                        {
                            // MAX_ROWを超えたらファイルの読み込みを終わる
                            break;
                        }

                        //区切りをタブで配列化する
                        string[] aryLine = textData.Split('\t');

                        //列データをデータリストに転送
                        List<string> column = new List<string>();
                        // An empty line splits into one empty string, which AddNode pads out with
                        // "-".
                        column.AddRange(aryLine);

                        //行データをセット
                        m_Grid.AddNode(column);
                    }

                    //フレックスグリッドの情報を調整
                    m_Grid.InitializeFlexGridState();
                }
            }
            catch (Exception)
            {
                // Any read or grid error is reported as "no data", so the caller skips printing.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルの入力チェック
        /// </summary>
        /// <returns>チェック結果  true:異常なければ、false:異常あり</returns>
        private bool CheckInputFile()
        {
            // ファイルの入力チェック
            try
            {
                // Reads at most three lines. That is enough to confirm the minimum line count and
                // a non-empty title line without scanning the whole file.
                using (StreamReader sr = new StreamReader(m_szFileName, Encoding.Unicode))
                {
                    string textData = string.Empty;
                    int iRow = 0;
                    while ((textData = sr.ReadLine()) != null)
                    {
                        iRow++;
                        // The literal 3 matches MIN_ROW. Reaching a third line means the file is
                        // long enough.
                        if (3 <= iRow) // 最小行数を確認したら終了
                        {
                            break;
                        }
                        else if ((2 == iRow) && string.IsNullOrEmpty(textData)) //タイトルが無い場合はエラー
                        {
                            // The second line holds the titles. For a file of "date", "" and "x",
                            // the check fails here.
                            return false;
                        }
                    }

                    // 最小行数に満たない場合はエラー
                    if (MIN_ROW > iRow)
                    {
                        // A file with only one or two lines ends the loop with iRow below 3 and is
                        // rejected.
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file counts as failing the check.
                return false;
            }
            return true;
        }
    }
}
