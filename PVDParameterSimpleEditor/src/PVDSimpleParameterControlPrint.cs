/*
 * Prepares a parameter grid for printing by sizing its columns for the project element being
 * edited, hiding columns of axes outside the chosen print range, and reloading the visible leaf
 * rows. SetDataPartColsWidth only stores two widths, and InitializeFlexGridState uses them when
 * PrintDocument asks for the base document, so the widths must be set before that call.
 * HideFlexGridNoPrintCols and UpdateGridforPrint both read the print range and axis number lists
 * through GetParameterPrintOption. Both then match those axis numbers against the values in grid
 * row 2. UpdateGridforPrint groups visible leaf rows into row spans and passes each span to
 * _updateGridProc, for all data columns or only for the columns of the selected axes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor
{
    /// <summary>
    /// Print variant of the simple parameter control, inheriting the grid, data accessor and
    /// declaration name it works on from PVDSimpleParameterControl.
    /// </summary>
    public class PVDSimpleParameterControlPrint : PVDSimpleParameterControl
    {
        /// <summary>
        /// Width for column 0 of axis grids; set only through SetDataPartColsWidth.
        /// </summary>
        protected int m_iFixColWidth;
        /// <summary>
        /// Base width from which each data column width is derived in InitializeFlexGridState.
        /// </summary>
        protected int m_iDataPartsWidth;

        /// <summary>
        /// Range_Select is 2. The print range read as an int is cast to this enum, and any value
        /// other than 1 is handled as range printing.
        /// </summary>
        private enum enPrintRangeType
        {
            All_Print = 1,		// 全部印刷
            Range_Select		// 範囲印刷
        }

        /// <summary>
        /// Upper limit for axis data columns. With m_iDataPartsWidth 600, a quarter is 150 and is
        /// capped to 106; with 400, a quarter is 100 and is kept.
        /// </summary>
        protected int PRINT_AXIS_ITEM_WIDTH = 106;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">パラメータ編集W画面のイベント転送に使用するPVDEventTransfer</param>
        public PVDSimpleParameterControlPrint(PVDEventTransfer EventTransferInstance) : base(EventTransferInstance) { }

        #region "オーバーライド"
        /// <summary>
        /// 印刷準備
        /// </summary>
        /// <param name="bGetBasePrintDocument">印刷イメージを作成するならtrue</param>
        /// <param name="iSearchDetailStartIndex">検索前のページ</param>
        /// <param name="stDispPatternInfo">印刷情報</param>
        /// <returns>印刷イメージのドキュメント</returns>
        public override PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // These two fields are set whether or not a document is requested, and
            // iSearchDetailStartIndex is left as passed.
            stDispPatternInfo.bRemainder = true;
            stDispPatternInfo.szItemName = "";

            if (true == bGetBasePrintDocument)
            {
                // Layout is rebuilt on every request, so it reflects the latest widths stored by
                // SetDataPartColsWidth.
                InitializeFlexGridState(ref FlexGrid);

                // The grid's own print document is returned, so printing renders the grid as just
                // configured.
                return FlexGrid.PrintParameters.PrintDocument;
            }
            else
            {
                return null;
            }
        }

        #region 初期化
        /// <summary>
        /// グリッドの表示設定を初期化する。
        /// </summary>
        /// <param name="flexGrid">グリッド</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // プロジェクトエレメント取得
            IElement PrjElement = new EntityProvider().FindElement(m_ulFilterPrjElementID);
            // Axis and axis group folders get quarter-width columns; other element types besides
            // motion system parameters keep their widths and get only the row settings below.
            if ((ProjectInfo.Project.Types.AxisFolder == PrjElement.Type) || (ProjectInfo.Project.Types.AxisGroupFolder == PrjElement.Type))
            {// 現在編集対象がサーボ軸 or 軸グループの場合
                for (int iColNo = 0; iColNo < flexGrid.Cols.Count; iColNo++)
                {
                    // 幅を設定
                    flexGrid.Cols[iColNo].Width = m_iDataPartsWidth / 4;
                    // 設定した幅がPRINT_AXIS_ITEM_WIDTH以上の場合はPRINT_AXIS_ITEM_WIDTHを入れる
                    if (flexGrid.Cols[iColNo].Width > PRINT_AXIS_ITEM_WIDTH)
                    {
                        flexGrid.Cols[iColNo].Width = PRINT_AXIS_ITEM_WIDTH;
                    }
                }
                // Set after the loop so the fixed column gets its own width instead of the capped
                // quarter width.
                flexGrid.Cols[0].Width = m_iFixColWidth;
            }
            else if (ProjectInfo.Project.Types.MotionSystemParameter == PrjElement.Type)
            {// 現在編集対象がモーションシステムの場合。
                //姿勢パラメータ列幅設定値を取得
                string szParamColWidth = PVDStringResource.Instance.GetString(GXW3StringID.STRID_DIA_PARAM_COL_WIDTH_RATE);
                // double.TryParse leaves this at 0 when the resource text does not parse, which
                // gives every column width 0. With a rate of 0.25 and a data width of 800, each
                // column is 200.
                double bParamColWidth = 0;
                double.TryParse(szParamColWidth, out bParamColWidth);
                //姿勢パラメータ
                for (int iColNo = 0; iColNo < flexGrid.Cols.Count; iColNo++)
                {
                    flexGrid.Cols[iColNo].Width = (int)(m_iDataPartsWidth * bParamColWidth);
                }
                // The last column is stretched to fill the remaining print width.
                this.FlexGrid.ExtendLastCol = true;
            }

            flexGrid.Styles.Normal.WordWrap = true;
            flexGrid.Rows.DefaultSize = 18;
            // Word wrap is enabled first, so AutoSizeRows can grow wrapped rows beyond the default
            // height of 18.
            flexGrid.AutoSizeRows();
            // Moves the selection to the top-left cell.
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion

        #region 非表示、表示
        /// <summary>
        /// 指定のプロジェクトタイプの印刷設定のカラムを非表示にします。
        /// </summary>
        /// <param name="szProjectType">プロジェクトタイプ</param>
        public override void HideFlexGridNoPrintCols(string szProjectType)
        {
            // If GetParameterPrintOption finds no project root or print data, this stays 0. That
            // is not All_Print, so the range branch runs with an empty list and hides every column
            // from 1 on.
            int iPrintRangeType = 0;
            List<ulong> lstRangeNo = new List<ulong>();
            List<ulong> lstUsedNo = new List<ulong>();
            int iColCnt = 0;
            // Row 2 holds each column's axis number.
            int iTargetRow = 2;

            GetParameterPrintOption(ref iPrintRangeType, ref lstRangeNo, ref lstUsedNo, szProjectType);

            // 全部印刷じゃない場合
            if (enPrintRangeType.All_Print != (enPrintRangeType)iPrintRangeType)
            {
                int iAxisNo = 0;

                iColCnt = FlexGrid.Cols.Count;

                // 最初に全ての軸を非表示にする
                for (int iColNo = 1; iColNo < iColCnt; iColNo++)
                {
                    // Column 0 is never hidden, because the loop starts at 1.
                    FlexGrid.Cols[iColNo].Visible = false;
                }
                // 印刷対象の軸のみ表示する
                for (int iLoopNo = 0; iLoopNo < lstRangeNo.Count; iLoopNo++)
                {
                    iAxisNo = (int)lstRangeNo[iLoopNo];
                    for (int iColNo = 1; iColNo < iColCnt; iColNo++)
                    {
                        if (FlexGrid[iTargetRow, iColNo] != null)
                        {
                            // The cell value must equal the axis number's decimal text, so axis 3
                            // matches "3". Only the first matching column is shown.
                            if (FlexGrid[iTargetRow, iColNo].Equals(iAxisNo.ToString()))
                            {
                                FlexGrid.Cols[iColNo].Visible = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 印刷情報を取得
        /// </summary>
        /// <param name="iPrintRangeType">印刷範囲</param>
        /// <param name="lstRangeNo">印刷軸番号</param>
        /// <param name="lstUsedNo">印刷全軸番号</param>
        /// <param name="szProjectType">プロジェクトタイプ</param>
        private void GetParameterPrintOption(ref int iPrintRangeType, ref List<ulong> lstRangeNo, ref List<ulong> lstUsedNo, string szProjectType)
        {
            // Real, encoder and virtual axis types read the axis print data, AXES_GROUP reads the
            // axis group print data, and any other type is forced to All_Print. When print data is
            // found, the ref lists are replaced by the lists it hands out.
            EntityProvider clsEntityProvider = null;
            IRoot clsRoot = null;
            IPrintDataAxis clsPrintData = null;
            IPrintDataAxisGroup clsPrintDataAxisGroup = null;

            try
            {
                clsEntityProvider = new EntityProvider();
                clsRoot = clsEntityProvider.FindRoot("Project");
                if (clsRoot != null)
                {
                    if (szProjectType.Equals("AXIS_REAL") || szProjectType.Equals("AXIS_ENCODER")
                        || szProjectType.Equals("AXIS_VIRTUAL") || szProjectType.Equals("AXIS_VIRTUAL_ENCODER") || szProjectType.Equals("AXIS_VIRTUAL_LINK"))
                    {
                        clsPrintData = (IPrintDataAxis)clsRoot.FindFirstDescendant(Types.PrintDataAxis);
                        if (clsPrintData != null)
                        {
                            iPrintRangeType = clsPrintData.PrintRange;
                            clsPrintData.GetPrintRangeNo(out lstRangeNo);
                            // For axes the used-number list depends on the project type, unlike
                            // the axis group call.
                            clsPrintData.GetPrintUsedNo(szProjectType, out lstUsedNo);
                        }
                    }
                    else if (szProjectType.Equals("AXES_GROUP"))
                    {
                        clsPrintDataAxisGroup = (IPrintDataAxisGroup)clsRoot.FindFirstDescendant(Types.PrintDataAxisGroup);
                        if (clsPrintDataAxisGroup != null)
                        {
                            iPrintRangeType = clsPrintDataAxisGroup.PrintRange;
                            clsPrintDataAxisGroup.GetPrintRangeNo(out lstRangeNo);
                            clsPrintDataAxisGroup.GetPrintUsedNo(out lstUsedNo);
                        }
                    }
                    else
                    {
                        iPrintRangeType = (int)enPrintRangeType.All_Print;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        #endregion

        #region そのほか

        /// <summary>
        /// データパーツのカラム幅を設定する。
        /// </summary>
        /// <param name="iFixColWidth">固定列の幅</param>
        /// <param name="iDataPartsWidth">データパーツの幅</param>
        public override void SetDataPartColsWidth(int iFixColWidth, int iDataPartsWidth)
        {
            // Stored only; applied at the next InitializeFlexGridState.
            this.m_iFixColWidth = iFixColWidth;
            this.m_iDataPartsWidth = iDataPartsWidth;
        }

        /// <summary>
        /// 印刷用に、グリッドの状態を更新する。
        /// </summary>
        public override void UpdateGridforPrint()
        {
            // Redraw is suspended while spans are reloaded and resumed by FlexGrid_EndUpdate at
            // the end.
            FlexGrid_BeginUpdate();

            int iBegin = 0;
            int iEnd = 0;
            int iLastRow = 0;
            int iLastCol = 0;

            iBegin = 1;
            // These starting values are overwritten before any span is recorded.
            iEnd = iBegin;
            iLastRow = FlexGrid.Rows.Count - 1;
            iLastCol = FlexGrid.Cols.Count - 1;

            // グリッドにデータを読み込む。
            List<Tuple<int, int>> updateGridTargetRow = new List<Tuple<int, int> >();
            bool AddTargetFlag = false;
            // 行のループ
            for (int irow = FlexGrid.Rows.Fixed; irow <= iLastRow; irow++)
            {
                // Only leaf nodes start or extend a span. Parent and non-node rows are skipped
                // without closing it. With visible leaves 3 and 4, a parent at 5 and a visible
                // leaf at 6, the span is (3,6).
                if (FlexGrid.Rows[irow].IsNode && 0 >= FlexGrid.Rows[irow].Node.Children)
                {
                    // A collapsed leaf closes the open span, so leaves 3 and 4 followed by a
                    // collapsed 5 give (3,4).
                    if (FlexGrid.Rows[irow].IsCollapsed)
                    {// 非表示場合
                        if (true == AddTargetFlag)
                        {// 読み込む行番号を保存
                            updateGridTargetRow.Add(new Tuple<int, int>(iBegin, iEnd));
                            AddTargetFlag = false;
                        }
                        continue;
                    }
                    
                    if (false == AddTargetFlag)
                    {// 読み込む行番号を保存
                        iBegin = irow;
                        AddTargetFlag = true;
                    }
                    iEnd = irow;
                }
            }
            // Closes a span still open after the last row.
            if (true == AddTargetFlag)
            {// 読み込む行番号を保存
                updateGridTargetRow.Add(new Tuple<int, int>(iBegin, iEnd));
                AddTargetFlag = false;
            }

            int iPrintRangeType = 0;
            List<ulong> lstRangeNo = new List<ulong>(); // 印刷対象軸軸番号リスト
            List<ulong> lstUsedNo = new List<ulong>();	// 全軸番号のリスト
            // 印刷情報を取得
            this.GetParameterPrintOption(ref iPrintRangeType, ref lstRangeNo, ref lstUsedNo, m_szDeclName);

            if (enPrintRangeType.All_Print == (enPrintRangeType)iPrintRangeType)
            {// 全データ印刷
                foreach(Tuple<int, int> Row in updateGridTargetRow)
                {
                    // Each span covers every data column from Cols.Fixed to the last. A false
                    // result from _updateGridProc stops the remaining spans.
                    if (false == _updateGridProc( Row.Item1, FlexGrid.Cols.Fixed, Row.Item2, iLastCol ) )
                    {
                        break;
                    }
                }
            }
            else
            {// 範囲印刷
                int iAxisNoRowNo = 2;
                List<ST_CELL_VALUE> lstSTCellValue = new List<ST_CELL_VALUE>();
                // Reads the axis number row through the data accessor for columns 1 to Cols.Count,
                // so column numbers can be looked up by axis.
                m_cDataAccessor.GetCellValueList(iAxisNoRowNo, 1, iAxisNoRowNo, FlexGrid.Cols.Count, lstSTCellValue, 0);
                int iAxisNo = 0;
                int iColNo = 0;

                // Axes are handled in lstUsedNo order, and only those also listed in lstRangeNo
                // are loaded.
                for (int iIndex = 0; iIndex < lstUsedNo.Count; iIndex++)
                {
                    for (int iRangeIndex = 0; iRangeIndex < lstRangeNo.Count; iRangeIndex++)
                    {
                        iAxisNo = (int)lstRangeNo[iRangeIndex];
                        // 印刷対象の軸の場合
                        if ((int)lstUsedNo[iIndex] == iAxisNo)
                        {// グリッドの列番号を取得
                            // Each cell text is parsed with int.Parse while searching for the
                            // column whose text equals the axis number.
                            iColNo = lstSTCellValue.Find(n => int.Parse(n.szValue) == iAxisNo).iColNo;
                            // A column number below 1 is skipped, so the fixed column 0 is never
                            // loaded this way.
                            if (1 <= iColNo)
                            {
                                foreach (Tuple<int, int> Row in updateGridTargetRow)
                                {
                                    // Each span is loaded for this single column. A false result
                                    // ends only this axis's span loop, and the next axes are still
                                    // processed.
                                    if (false == _updateGridProc(Row.Item1, iColNo, Row.Item2, iColNo))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            FlexGrid_EndUpdate();
        }
        #endregion

        #endregion
    }
}
