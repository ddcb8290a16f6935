/*
 * Builds one C1FlexGrid per annotation category (an int print type) from the string pairs of a
 * StatementNoteDataControl and prints them all as a single job. Call initialize first: it
 * subscribes to the IPrintDocument events and supplies per-type header and title dictionaries.
 * SetData then appends a grid to m_flexGridList and its original header to m_printOrgHeaderList at
 * the same index. RegPrintEvent returns a new PrintDocument whose handlers relay, by reflection,
 * to each grid's own PrintDocument in turn. m_iPrintCnt is shared state: it selects both the grid
 * being printed and the header that OnRequestOriginalHeader returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

using System.Drawing.Printing;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 動作内容・注釈印刷コントロール
    /// </summary>
    public partial class StatementNoteControl : FlexGridCtrl
    {
        #region 定数
        /// <summary>
        /// Column 0 holds each print item's key and column 1 its value; the widths 55 and 545
        /// replace any auto-sized widths.
        /// </summary>
        private const int COLUMN_FIRST = 0;
        private const int COLUMN_SECOND = 1;
        private const int COLUMN_WIDTH_FIRST = 55;
        private const int COLUMN_WIDTH_SECOND = 545;
        private const int COLUMN_COUNT = 2;
        /// <summary>
        /// Print type keys. Each one must also exist in the header and title dictionaries passed to
        /// initialize.
        /// </summary>
        private const int TYPE_LINE_STATEMENT = 1;
        private const int TYPE_NOTE = 2;
        private const int TYPE_P_STATEMENT = 3;
        private const int TYPE_I_STATEMENT = 4;
        
        #endregion
	
        #region フィールド
        ulong m_elementId;

        private IPrintDocument m_gxw3PrintDocument;
        private int m_iPrintCnt;

        /// <summary>
        /// m_flexGridList and m_printOrgHeaderList are filled in pairs, so index i of one always
        /// belongs with index i of the other.
        /// </summary>
        private List<C1FlexGrid> m_flexGridList = new List<C1FlexGrid>();
        private List<string> m_printOrgHeaderList = new List<string>();

        private Dictionary<int, string> m_orgHeaderDict = new Dictionary<int, string>();
        private Dictionary<int, List<string>> m_titleDict = new Dictionary<int, List<string>>();

        #endregion
 
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatementNoteControl()
            : base()
        {
        }
 
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="elementId">印刷対象の要素ID</param>
        /// <param name="orzHeaderDict">印刷対象の種別ごとのオリジナルヘッダー</param>
        /// <param name="titleDict">印刷対象の種別ごとのカラムタイトル</param>
        /// <param name="gxw3PrintDocument">印刷ドキュメント</param>
        public void initialize(ulong elementId,
                                Dictionary<int, string> orzHeaderDict,
                                Dictionary<int, List<string>> titleDict,
                                IPrintDocument gxw3PrintDocument)
        {

			// Handlers are detached from the previous document first. Otherwise calling initialize
			// twice would leave them attached to the old document or attached twice to the same
			// one. Removing with a new delegate works because delegates compare equal when their
			// target and method match.
			if(m_gxw3PrintDocument != null)
			{
				m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
				m_gxw3PrintDocument.Cancel -= new CancelEventHandler(OnCancel);
			}

			m_gxw3PrintDocument = gxw3PrintDocument;
			if(m_gxw3PrintDocument != null)
			{
				m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
				m_gxw3PrintDocument.Cancel += new CancelEventHandler(OnCancel);
			}

            // Printing restarts from the first grid; the print handlers and
            // OnRequestOriginalHeader both read this index.
            m_iPrintCnt = 0;

            m_elementId = elementId;
            // The dictionaries are kept by reference, not copied. SetData indexes them by print
            // type, so a missing key throws KeyNotFoundException there.
            m_orgHeaderDict = orzHeaderDict;

            m_titleDict = titleDict;
        }

        /// <summary>
        /// c1flexgridの印刷用イベントを、リフレクションを利用して直で呼ぶための処理を設定する
        /// </summary>
        private PrintDocument RegPrintEvent()
        {
            // イベントの追加用
            PrintDocument pdActive = null;
            // pdNew is the document handed to the printer and draws nothing itself. Each of its
            // events is forwarded to pdActive, the PrintDocument of the grid at m_iPrintCnt.
            PrintDocument pdNew = new PrintDocument();
            // Holds the BeginPrint arguments so that a cancel seen on a page can be carried into
            // the finished grid's OnEndPrint and the next grid's OnBeginPrint.
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            
            // プライベートな関数取得用
            Type TypeOfPD = typeof(PrintDocument);
            // OnBeginPrint, OnEndPrint, OnPrintPage and OnQueryPageSettings are protected on
            // PrintDocument, so a NonPublic | Instance lookup is needed. The Type array selects
            // the overload taking the matching event-args type.
            System.Reflection.MethodInfo miOnBeginPrint = TypeOfPD.GetMethod("OnBeginPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            System.Reflection.MethodInfo miOnEndPrint = TypeOfPD.GetMethod("OnEndPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            System.Reflection.MethodInfo miOnPrintPage = TypeOfPD.GetMethod("OnPrintPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintPageEventArgs) }, null);
            System.Reflection.MethodInfo miOnQueryPageSettings = TypeOfPD.GetMethod("OnQueryPageSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(QueryPageSettingsEventArgs) }, null);

            // m_iPrintCnt must be a valid index here, which initialize guarantees by resetting it
            // to 0. With an empty list pdActive stays null and every handler below returns without
            // relaying.
            if(0 != m_flexGridList.Count)
            {
                pdActive = m_flexGridList[m_iPrintCnt].PrintParameters.PrintDocument;
            }

            // 印刷開始前
            pdNew.BeginPrint += new PrintEventHandler(
            (object sender, PrintEventArgs e) =>
            {
                // The lambdas capture pdActive as a shared variable, so when PrintPage switches
                // grids, later events see the new document.
                if (pdActive == null)
	                return;
                miOnBeginPrint.Invoke(pdActive, new object[] { e });
                eLastPrintEventArgs = e;
            });

            // 印刷終了
            pdNew.EndPrint += new PrintEventHandler(
            (object sender, PrintEventArgs e) =>
            {
                if (pdActive == null)
	                return;
                // The grid document still active at job end is ended, disposed and cleared, and
                // the IPrintDocument handlers are detached. If the last grid finished normally in
                // PrintPage, pdActive is already null and this handler returns at the check above.
                miOnEndPrint.Invoke(pdActive, new object[] { e });
                pdActive.Dispose();
                pdActive = null;

 				if(m_gxw3PrintDocument != null)
				{
					m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
					m_gxw3PrintDocument.Cancel -= new CancelEventHandler(OnCancel);
				}
            });
 
            // 印刷実行
            pdNew.PrintPage += new PrintPageEventHandler(
            (object sender, PrintPageEventArgs e) =>
            {
                if (pdActive == null)
	                return;
                // The grid renders the page into e.Graphics and reports HasMorePages and Cancel on
                // the same arguments.
                miOnPrintPage.Invoke(pdActive, new object[] { e });
                // キャンセルの状態を保持
                eLastPrintEventArgs.Cancel = e.Cancel;
                // While the grid has more pages, or after a cancel, HasMorePages is passed through
                // unchanged and the same pdActive handles the next page.
                if (e.Cancel || e.HasMorePages)
                {
                    // キャンセルやページ追加の場合はここで終了
                    return;
	            }
 
                // The current grid is done, so it is ended with the carried arguments, and any
                // cancel it sets is copied back to the page.
                miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                e.Cancel = eLastPrintEventArgs.Cancel;
                pdActive = null;
                if (eLastPrintEventArgs.Cancel)
                {
                    // キャンセルならここで終了
                    return;
		        }
 
                // 次のデータがあれば、印刷を続ける
                m_iPrintCnt++;
                if (m_iPrintCnt < m_flexGridList.Count)
                {
                    pdActive = m_flexGridList[m_iPrintCnt].PrintParameters.PrintDocument;
                    e.HasMorePages = true;
                    // The next grid is started before its first page is requested, reusing the
                    // carried arguments so a cancel it sets stops the job.
                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    e.Cancel = eLastPrintEventArgs.Cancel;
                }
            });
 
            // 印刷ページ設定
            pdNew.QueryPageSettings += new QueryPageSettingsEventHandler(
            (object sender, QueryPageSettingsEventArgs e) =>
            {
                if (pdActive == null)
	                return;
                // Each grid can adjust page settings for its own pages.
                miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
            });
 
            return pdNew;
        }

        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="statementDataCtl">印刷対象の種別と注釈印刷情報データ</param>
        /// <param name="bPrintOptionTitleOnly">データがなくてもタイトルを印刷するかどうか</param>
        private void SetData(KeyValuePair<int, StatementNoteDataControl> statementDataCtl, bool bPrintOptionTitleOnly)
        {
            // A category with no print items is skipped unless bPrintOptionTitleOnly is true; in
            // that case a grid holding only the title row is still added. Otherwise the grid is
            // laid out, titled, filled and sized, and then appended together with its header.
            // Example: a type with 0 items and the option false adds nothing to either list; with
            // the option true it adds one grid of one row. Both dictionaries must contain the key.
            if ((statementDataCtl.Value.GetPrintItemCount() == 0) && (bPrintOptionTitleOnly == false))
            {
                //処理を抜ける
                return;
            }

            // フレックスグリッドリストを作る
            // リストの内容：印刷対象

            // フレックスグリッドを作る
            C1FlexGrid newFlexGrid = new C1FlexGrid();

            // フレックスグリッドリストのフレックスグリッドにフォーマットをセットする
            // （２カラム構成、根は折りたたまれている、等）
            SetFlexGridLayout(newFlexGrid, statementDataCtl.Key);

            // リストのフレックスグリッドにタイトルをセットする
            SetColumnTitle(newFlexGrid, m_titleDict[statementDataCtl.Key]);

            // 対象のブロックから読み取った内容でフレックスグリッドを作る

            SetFlexGridStatementNote(newFlexGrid, statementDataCtl.Value);
            
            // フレックスグリッドをレイアウト・表示を初期化する
            InitializeFlexGridState(newFlexGrid);

            // リストにフレックスグリッドを追加する
            m_flexGridList.Add(newFlexGrid);

            // 各対象にオリジナルヘッダーを設定する
            // (印刷対象のpouIdに差し代わった時に自動的に移る）
            m_printOrgHeaderList.Add(m_orgHeaderDict[statementDataCtl.Key]);
         }

        #region フレックスグリッド関連

        /// <summary>
        /// フレックスグリッドをセットする
        /// </summary>
        /// <param name="flexGrid">フレックスグリッドコントロール</param>
        /// <param name="iPrintType">印刷対象の種別</param>
        private void SetFlexGridLayout(C1FlexGrid flexGrid, int iPrintType)
        {
            // 行数と表示列数を設定する
            flexGrid.Rows.Count = 1;     // 初期状態として１行のみとしておく
            // Two columns; row 0 is the title row, and AddNode appends the data rows below it.
            flexGrid.Cols.Count = GetColCountDefault();  // 標準列数をセットする
            // With no fixed columns, both columns print as ordinary data columns.
            flexGrid.Cols.Fixed = 0;     // 列フィックス数を設定する（ツリー表示を列に設定する）

            // ツリーの表示状態を設定する
            SetTreeOutLineState();

            // スタイルの初期値を作る
            foreach (CellStyle style in flexGrid.Styles)
            {
                // Every style in the grid's collection is changed, so all cells hold strings
                // aligned left-top and wrap long text; SetRowHeight relies on that wrapping.
                style.DataType = typeof(String);
                style.TextAlign = TextAlignEnum.LeftTop;
                style.ImageAlign = ImageAlignEnum.LeftTop;
                style.WordWrap = true;
            }

            // Line statements (1) and notes (2) right-align column 0. Every other type, including
            // 3 and 4, left-aligns it.
            if ((iPrintType == TYPE_LINE_STATEMENT) || (iPrintType == TYPE_NOTE))
            {
                flexGrid.Cols[COLUMN_FIRST].TextAlign = TextAlignEnum.RightTop;
            }
            else
            {
                flexGrid.Cols[COLUMN_FIRST].TextAlign = TextAlignEnum.LeftTop;
            }

            // Applied after the column alignment, so the title row is centered in both columns.
            flexGrid.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
        }

        /// <summary>
        /// カラムにタイトルを設定する
        /// </summary>
        /// <param name="flexGrid">各印刷対象のフレックスグリッド</param>
        /// <param name="szColumnHeadTitleList">カラムタイトルのリスト</param>
        private void SetColumnTitle(C1FlexGrid flexGrid, List<string> szColumnHeadTitleList)
        {
            // 列タイトルをセットする
            for (int i = 0; flexGrid.Cols.Count > i; i++)
            {
                // Stops at whichever is shorter. Example: one title on a two-column grid fills
                // only cell (0,0), and a third title is ignored.
                if(szColumnHeadTitleList.Count <= i) break;
                flexGrid[0, i] = szColumnHeadTitleList[i];
            }
        }
 
        /// <summary>
        /// フレックスグリッドの初期化
        /// </summary>
        /// <param name="flexGrid"></param>
        private void InitializeFlexGridState(C1FlexGrid flexGrid)
        {
            // ページ幅に合わせて印刷する（此処で変更すると、すべてのデータに反映される）
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;

            // 列のサイズをセルのコンテンツをもとに調整する
            flexGrid.AutoSizeCols();
 
            // 列幅をセットする
            SetColWidth(flexGrid);
 
            // 行の高さをセットする
            SetRowHeight(flexGrid);
 
            // 根の部分が表示されないので、値をセットして是正する
            flexGrid.Cols[COLUMN_FIRST].StyleDisplay.BackColor = flexGrid.Rows[0].StyleDisplay.BackColor;
 
            // This runs after SetFlexGridStatementNote, so AutoSizeCols and AutoSizeRows measure
            // the final content. SetColWidth then overwrites the auto-sized widths with the fixed
            // 55 and 545.
            flexGrid.Select(0, 0);

            //２ページ目の頭が表示されるのを防ぐ
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion

        #region ノード追加
        /// <summary>
        /// ノードを追加
        /// </summary>
        /// <param name="flexGrid">フレックスグリッドコントロール</param>
        /// <param name="iNodeLevel">ノードレベル</param>
        /// <param name="szColumnDataList">各列に表示する文字列</param>
        private void AddNode(C1FlexGrid flexGrid, int iNodeLevel, List<string> szColumnDataList)
        {
            // 行数を増加させる
            flexGrid.Rows.Count = flexGrid.Rows.Count + 1;

            // 今追加した行の番号を取得する
            int iRowIdx = flexGrid.Rows.Count - 1;
 
            // 最終行を「ノード」にする
            flexGrid.Rows[iRowIdx].IsNode = true;
 
            // ノードレベルをセットする
            flexGrid.Rows[iRowIdx].Node.Level = iNodeLevel;
 
            // 列にデータをセットする
            for (int i = 0; flexGrid.Cols.Count > i; i++)
            {
                // The list needs at least Cols.Count (2) entries, or indexing throws
                // ArgumentOutOfRangeException. SetFlexGridStatementNote always passes exactly two.
                flexGrid[iRowIdx, i] = szColumnDataList[i];
            }
 
            // ノードの根にもborder-colorを設定する
            flexGrid.Rows[iRowIdx].StyleDisplay.Border.Color = flexGrid.Rows[0].StyleDisplay.Border.Color;
        }
        #endregion
 
        #region 印刷イベント呼び出し用関数
 
        /// <summary>
        /// Supplies the header of the grid currently printing. Once m_iPrintCnt passes the last
        /// grid, for example 3 with three grids, nothing is added.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            if(m_iPrintCnt < m_printOrgHeaderList.Count)
            {
                e.szOriginalHeader.Add(m_printOrgHeaderList[m_iPrintCnt]);
            }
        }

        private void OnCancel()
        {

        }

        #endregion

        #region 印字用データ作成
        /// <summary>
        /// 注釈印刷データを作る
        /// </summary>
        /// <param name="statementDataCtlList">印刷対象の種別と注釈印刷情報データの一覧</param>
        /// <returns></returns>
        private bool GetStatementInfo(List<KeyValuePair< int, StatementNoteDataControl> >statementDataCtlList)
        { 
            // The provider is disposed when the block ends, including on every early return.
            using(Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
		        
                IElement element = ep.FindElement(m_elementId);
		        // A missing element, or one that is not a ladder body, yields false before
		        // anything is opened.
		        if( element == null )
		        {
			        return false;
		        }
		        if( !(element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) )
		        {
			        return false;
		        }

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) ;
                bool conned = false;
                try
		        {

			        // conned records whether this method opened the body, so the finally block
			        // closes only a body it opened itself.
			        if( !ldBody.IsConnected() )
			        {
				        ldBody.Open();
				        conned = true;
			        }
			        // Returning false inside the try still runs the finally block, so an opened
			        // body is closed.
			        if( !(ldBody.Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou) )
			        {
				        return false;
			        }
			        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou parentPou = (ldBody.Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou);

                    foreach(KeyValuePair<int, StatementNoteDataControl> item in statementDataCtlList)
			        {
                        // Each data control is initialized with the parent POU's id before any
                        // block is converted.
                        item.Value.Initialize(parentPou.ElemId);
			        }

			        int nBlockCnt = ldBody.GetBlockCount(string.Empty);
			        // All blocks from index 0 up to the counted total are read in a single call.
			        List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> blockList = ldBody.GetLadderStorage().GetAllBlockItemList(0, nBlockCnt);

			        //////////////////////////
			        //これがメイン
			        ConvertLadderBlockToStatementData(blockList,statementDataCtlList);

                    // Position caches are cleared only after every control has processed the
                    // blocks.
                    foreach(KeyValuePair<int, StatementNoteDataControl> item in statementDataCtlList)
			        {
                        item.Value.ClearsourcePositionInfoCache();
			        }
                    //////////////////////////
		        }
		        catch
		        {
			        // Any exception during open or conversion is turned into false; the finally
			        // block still closes the body.
			        return false;
		        }
		        finally
		        {
			        if( conned )
			        {
				        ldBody.Close();
			        }
		        }
	        }
            return true;
        }

        #endregion

        #region 定義情報オブジェクトをテキストに加工
        /// <summary>
        /// 注釈グリッドを作る
        /// </summary>
        private void SetFlexGridStatementNote(C1FlexGrid flexGrid, StatementNoteDataControl statementDataCtl)
        {
            // Each key/value pair becomes one level-0 row, in list order, below the title row.
            // Example: two pairs give a grid of three rows.
            foreach (KeyValuePair<string, string> item in statementDataCtl.GetPrintItemList())
            {
                List<string> szText = new List<string>();
                szText.Add(item.Key);
                szText.Add(item.Value);
                AddNode(flexGrid, 0, szText);
            }
        }
        #endregion
 


        /// <summary>
        /// 標準列数を取得する
        /// </summary>
        /// <returns>標準列数</returns>
        protected override int GetColCountDefault()
        {
            return COLUMN_COUNT;
        }





        /// <summary>
        /// FlexGridの列幅設定
        /// </summary>
        /// <param name="flexGrid"></param>
        protected void SetColWidth(C1FlexGrid flexGrid)
        {
            // 第1列と第2列の幅を調整する
            flexGrid.Cols[COLUMN_FIRST].Width = COLUMN_WIDTH_FIRST;
            // The widths add up to 600 and replace whatever AutoSizeCols computed.
            flexGrid.Cols[COLUMN_SECOND].Width = COLUMN_WIDTH_SECOND;
        }

        /// <summary>
        /// FlexGridの行高さ設定
        /// </summary>
        /// <param name="flexGrid"></param>
        protected void SetRowHeight(C1FlexGrid flexGrid)
        {
            // Runs after the widths are fixed, so wrapped text is measured against the final
            // column widths.
            flexGrid.AutoSizeRows();
        }
    }
}
