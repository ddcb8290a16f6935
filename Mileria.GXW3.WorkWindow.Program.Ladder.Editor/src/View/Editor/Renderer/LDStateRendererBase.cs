/*
 * Dispatches painting and sizing for cells of a ladder editor grid to renderers chosen by cell
 * type. Each call reads the ViewCell in the style's CellValue, takes its RendererKey and looks it
 * up in one of four dictionaries: foreground, background, cell button or user control. When no
 * entry exists, the call does nothing. The constructor creates the dictionaries empty and stores
 * the color, option and body data that later calls pass on to renderers and controls.
 * UpdateRowHeight computes the row height as the maximum over registered foreground renderers,
 * caches it for CalculateRowHeight and writes line heights back into the shared option data, while
 * the monitor-mode helpers derive extra row heights from the display mode, the string font height
 * and the cells of the ladder block at a grid row.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// 通常時LD状態クラス
    /// </summary>
    abstract class LDStateRendererBase
    {
        /// <summary>行高さ</summary>
        private int m_rowHeight;

        /// <summary>
        /// 描画処理
        /// </summary>
        public virtual void DrawBackGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
		{

			// A cell whose value is not a ViewCell, or a ViewCell whose RendererKey has no
			// registered background renderer, leaves the background unpainted.
			if (style.CellValue is ViewCell)
			{
				// ViewCell
				ViewCell viewcell = (style.CellValue as ViewCell);
				ViewCellKey key = viewcell.RendererKey;

				// 登録されていたら、登録されているRendererを利用する
				LDCellBackRendererBase rendererBack = null;

				// The command renderer's top and bottom colors are copied from m_fontcolor on
				// every paint, so a change to the shared color settings shows on the next draw
				// without registering the renderer again.
				if (m_backrendererTable.TryGetValue(key, out rendererBack))
				{
					// 組み込みエリア背景色の設定
					if (rendererBack is LDCommandBackRenderer)
					{
						(rendererBack as LDCommandBackRenderer).m_commandtopColor = m_fontcolor.InstEreaColorUp;
						(rendererBack as LDCommandBackRenderer).m_commandBottomColor = m_fontcolor.InstEreaColorBtm;
					}
					
					// 背景描画
					rendererBack.DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
				}
			}
		}

        /// <summary>
        /// 通常時描画処理
        /// </summary>
		public virtual void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
		{
			// Uses the same key lookup as the background path, but against the foreground table;
			// an unregistered key draws nothing.
			if (style.CellValue is ViewCell)
			{
				// ViewCell
				ViewCell viewcell = (style.CellValue as ViewCell);
				ViewCellKey key = viewcell.RendererKey;

				// 登録されていたら、登録されているRendererを利用する
				LDCellForeRendererBase renderer = null;

				if (m_forerendererTable.TryGetValue(key, out renderer))
				{
					// 前景描画
					renderer.DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
				}
			}

		}

        /// <summary>
        /// 印刷時描画処理
        /// </summary>
		public virtual void DrawForeGroundPrint(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
		{

			// Printing uses the same foreground renderer as screen drawing and calls its
			// print-specific method instead.
			if (style.CellValue is ViewCell)
			{
				// ViewCell
				ViewCell viewcell = (style.CellValue as ViewCell);
				ViewCellKey key = viewcell.RendererKey;

				// 登録されていたら、登録されているRendererを利用する
				LDCellForeRendererBase renderer = null;

				if (m_forerendererTable.TryGetValue(key, out renderer))
				{
				    // 前景描画
					renderer.DrawForeGroundPrint(g, clientRectangle, rowIndex, colIndex, style, currentcell);
				}
			}
		}

        /// <summary>
        /// セル表示エリア上端座標取得
        /// </summary>
        internal int GetTopCordinate(ViewCellKey renderKey)
        {
            // Returns 0 when the key has no foreground renderer, so a caller cannot tell a missing
            // renderer from a real top coordinate of 0.
            int top = 0;
            // 登録されていたら、登録されているRendererを利用する
            LDCellForeRendererBase renderer = null;

            if (m_forerendererTable.TryGetValue(renderKey, out renderer))
            {
                // セル表示エリア上端座標取得
                top = renderer.GetTopCordinate();
            }
            return top;
        }

        /// <summary>
        /// 下線の下辺を表わす座標を取得する
        /// </summary>
        /// <param name="renderKey">レンダラキー</param>
        /// <param name="clientRectangle">四角形</param>
        /// <returns>下辺の位置</returns>
        internal int GetBottomCordinate(ViewCellKey renderKey, Rectangle clientRectangle)
        {
            // As with the top coordinate, an unregistered key gives 0; otherwise the renderer
            // derives the bottom edge from the given rectangle.
            int bottom = 0;
            // 登録されていたら、登録されているRendererを利用する
            LDCellForeRendererBase renderer = null;

            if (m_forerendererTable.TryGetValue(renderKey, out renderer))
            {
                // セル表示エリア下端座標取得
                bottom = renderer.GetBottomCordinate(clientRectangle);
            }
            return bottom;
        }

        /// <summary>
        /// ボタンを描画する
        /// </summary>
        /// <param name="button"></param>
        /// <param name="g"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="bActive"></param>
        /// <param name="style"></param>
        internal void DrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            ViewCellKey key;
            // Drawing a button needs a key from a ViewCell, so any other cell value returns
            // without drawing.
            if (style.CellValue is ViewCell)
            {
                // ViewCell
                ViewCell viewcell = (style.CellValue as ViewCell);
                key = viewcell.RendererKey;
            }
            else
            {
                return;
            }

            // 登録されていたら、登録されているRendererを利用する
            LDCellBtnRendererBase renderer = null;

            // Button renderers have their own table, so a key can have a foreground renderer but
            // no button renderer; in that case nothing is drawn.
            if (m_cellBtnRendererTable.TryGetValue(key, out renderer))
            {
                renderer.DrawCellButton(button, g, rowIndex, colIndex, bActive, style);
            }
        }

        /// <summary>
        /// ユーザコントロールを取得する。
        /// </summary>
        public virtual LDViewCellUserControl GetViewCellUserControl(ViewCell viewCell)
        {
            // Returns null for a key without a registered user control; viewCell itself must not
            // be null, because its RendererKey is read first.
            if (m_userControlTable.ContainsKey(viewCell.RendererKey))
            {
                return m_userControlTable[viewCell.RendererKey];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ユーザコントロールBody描画処理
        /// </summary>
        public virtual void DrawUserControl(GridStyleInfo style, Rectangle cellRect, List<int> heightList,
            List<int> actualHeightList, List<bool> argRowList,int iTopMargin, Action<UserControl> drawImpl)
        {
            // Only a ViewCell can map to a user control, so any other cell value ends the call.
            if (!(style.CellValue is ViewCell))
            {
                return;
            }


            // ViewCell
            var viewcell = (style.CellValue as ViewCell);
            var key = viewcell.RendererKey;

            // 登録されていたら、登録されているRendererを利用する
            LDViewCellUserControl viewCellUserControl = null;

            // On every draw, a found control is refreshed through Initialize before the callback
            // runs. Initialize receives the cell rectangle, the height lists, the top margin and
            // the shared color, option and body data.
            if (m_userControlTable.TryGetValue(key, out viewCellUserControl))
            {
                // Dispose()されていた場合は描画終了
                if (viewCellUserControl.IsDisposed)
                {
                    // A disposed control cannot be drawn, so the callback is not invoked for it.
                    return;
                }
                // 共通情報を更新
                viewCellUserControl.Initialize(viewcell, cellRect, heightList, actualHeightList, argRowList, 
                    m_fontcolor, m_optionData, m_ldBodyData,iTopMargin);

                // Function and function-block controls take their title and argument-area colors
                // from separate settings, copied on each draw in the same way as the command
                // background colors.
                if (viewCellUserControl is LDFunctionViewCellUserControl)
                {
                    (viewCellUserControl as LDFunctionViewCellUserControl).m_titleTopColor = m_fontcolor.FUNTitleEreaColorUp;
                    (viewCellUserControl as LDFunctionViewCellUserControl).m_titleBottomColor = m_fontcolor.FUNTitleEreaColorBtm;
                    (viewCellUserControl as LDFunctionViewCellUserControl).m_variableareaColor = m_fontcolor.FUNArgEreaColor;
                }
                else if (viewCellUserControl is LDFunctionBlockViewCellUserControl)
                {
                    (viewCellUserControl as LDFunctionBlockViewCellUserControl).m_titleTopColor = m_fontcolor.FBTitleEreaColorUp;
                    (viewCellUserControl as LDFunctionBlockViewCellUserControl).m_titleBottomColor = m_fontcolor.FBTitleEreaColorBtm;
                    (viewCellUserControl as LDFunctionBlockViewCellUserControl).m_variableareaColor = m_fontcolor.FBArgEreaColor;
                }

                // The caller's callback does the actual drawing and receives the prepared control.
                drawImpl(viewCellUserControl);
            }
        }

        /// <summary>
        /// ビュー領域の調整を行う
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="colIndex">列インデックス</param>
        /// <param name="style">スタイル</param>
        /// <param name="innerBounds">内包領域</param>
        /// <param name="buttonsBounds">ボタン矩形領域</param>
        /// <param name="currentCell">カレントセル</param>
        /// <returns>ビュー領域</returns>
        internal Rectangle Layout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds, GridCurrentCell currentCell)
        {
            // res is innerBounds and is returned unchanged on every path; the button renderer's
            // Layout is called with the same arguments.
            var res = innerBounds;

            ViewCellKey key;
            if (style.CellValue is ViewCell)
            {
                key = (style.CellValue as ViewCell).RendererKey;
            }
            else if (style.CellValue is LDOutlineCellData)
            {
                // Outline cells hold an LDOutlineCellData instead of a ViewCell, so they are
                // mapped to the fixed FoldCellKey to find their button renderer.
                key = ViewCellKey.FoldCellKey;
            }
            else
            {
                // Any other cell value skips the renderer call and returns innerBounds.
                return res;
            }
            
            // 登録されていたら、登録されているRendererを利用する
            LDCellBtnRendererBase renderer = null;
            
            if (m_cellBtnRendererTable.TryGetValue(key, out renderer))
            {
                renderer.Layout(rowIndex, colIndex, style, innerBounds, buttonsBounds, currentCell);
            }
            return res;
        }

        /// <summary>
        /// 行高さの取得
        /// </summary>
        /// <returns>行高さ</returns>
        internal virtual int CalculateRowHeight()
        {
            // Returns the value cached by UpdateRowHeight, which is 0 until UpdateRowHeight first
            // runs.
            return m_rowHeight;
        }

        /// <summary>
        /// 行高さ計算
        /// </summary>
        internal virtual void UpdateRowHeight()
        {
            // Takes the largest CalculateRowHeight over all foreground renderers; for example,
            // renderers reporting 18, 24 and 20 give 24. Only a renderer that raises the running
            // maximum may write HLineHeight. Because the comparison is strict, among equal heights
            // the first one enumerated wins. The method ends by calling CalculateRowHeightInFold,
            // whose return value is discarded here; the call still updates HLineHeightInFold.
            int height = 0; 

            // 登録されているRendererの取得
            foreach (KeyValuePair<ViewCellKey, LDCellForeRendererBase> info in m_forerendererTable)
            {
                LDCellRendererBase renderer = info.Value;

                // Rendererが取得できない場合は、致命的なエラーとして例外を投げる
                if (renderer == null)
                {
                    // A null entry in the foreground table counts as a programming error and
                    // aborts the update with LDSystemException.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // 行高さ計算
				int renderHeight = renderer.CalculateRowHeight();

                // 行高さの計算(一番行高さが高いRendererを使用する)
                if (height < renderHeight)
                {
					height = renderHeight;
					// 常に算出しようとすると、
					// MonitorPouで行高さ算出に失敗するため、
					// paramがloadされる前に算出してしまう。
					// 差し替えていいViewCellがあれば行高さ算出を行う。
					if (renderer.HRendererLineHeight > 0)
					{
						m_optionData.HLineHeight = renderer.HRendererLineHeight;
					}
				}

			}

			// 行高さの保存
			m_rowHeight = height;

            // 折り返し行高取得
            CalculateRowHeightInFold();
        }

        /// <summary>
        /// 折り返し行高取得
        /// 各レンダラに折り返し行高さ取得機能を追加
        /// </summary>
        /// <returns>行高さ</returns>
        internal virtual int CalculateRowHeightInFold()
        {
            // Takes the same maximum as UpdateRowHeight, but over the fold row heights. A renderer
            // that raises the maximum writes its HRendererLineHeightInFold into the option data
            // when its HRendererLineHeight is positive. The maximum is returned and not cached.
            int height = 0;

            // 登録されているRendererの取得
            foreach (KeyValuePair<ViewCellKey, LDCellForeRendererBase> info in m_forerendererTable)
            {
                LDCellRendererBase renderer = info.Value;

                // Rendererが取得できない場合は、致命的なエラーとして例外を投げる
                if (renderer == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // 行高さ計算
                int renderHeight = renderer.CalculateRowHeightInFold();

                // 行高さの計算(一番行高さが高いRendererを使用する)
                if (height < renderHeight)
                {
                    height = renderHeight;
					if (renderer.HRendererLineHeight > 0)
					{
						m_optionData.HLineHeightInFold = renderer.HRendererLineHeightInFold;
					}
				}

            }
            return height;
        }

        /// <summary>
        /// モニタ出力時の折り返し部 行高計算
        /// </summary>
        /// <param name="colWidthList">各セルの列幅のリスト</param>
        /// <returns></returns>
        private int CalculateMonitorCellRowHeight(List<ViewCell> viewCellList, int[] colWidthList)
        {
            // Each cell's width is read from colWidthList at the cell's position in viewCellList.
            // iCount advances for every cell, including cells without a registered renderer, so
            // positions and widths stay aligned.
            int height = 0;
            int iCount = 0;
            //行高さの計算
            //（各セルのデバイス名・ローカル変数名・Pou名・計装コメント)
            foreach (ViewCell cell in viewCellList)
            {
                if (m_forerendererTable.ContainsKey(cell.RendererKey))
                {
                    // 登録されているRendererの取得
                    LDCellRendererBase renderer = m_forerendererTable[cell.RendererKey];

                    // With no width list, or with fewer widths than cells, the first cell that has
                    // a renderer decides the result alone, measured with width 0, and the loop
                    // ends there.
                    if (colWidthList == null || viewCellList.Count > colWidthList.Length)
                    {
                        return renderer.CalculateMonitorRowHeight(cell, 0);
                    }

                    // 行高さ計算
                    int renderHeight = renderer.CalculateMonitorRowHeight(cell, colWidthList[iCount]);

                    // 行高さの計算(一番行高さが高いRendererを使用する)
                    if (height < renderHeight)
                    {
                        height = renderHeight;
                    }
                }
                iCount++;
            }

            // Stays 0 when no cell in the list has a registered foreground renderer.
            return height;
        }

        /// <summary>
        /// モニタ出力時の セル 行高計
        /// </summary>
        /// <param name="ladderViewModel">ラダー表示モデル</param>
        /// <param name="colCount">列数</param>
        /// <param name="colWidthList">各セルの列幅のリスト</param>
        /// <param name="gridRowIndex">行インデックス</param>
        /// <returns>単体のセルの行高さ</returns>
        internal virtual int GetMonitorCellRowHeight(LadderViewModel ladderViewModel, int colCount, int[] colWidthList, int gridRowIndex)
        {
            // Only the Allways_Show mode yields a height, namely the height of the configured
            // string font; every other mode returns 0.
            int cellHeight = 0;

            // モニタ行表示の場合、文字列の高さを行高さとする
            if (Monitor_Line_Value.Allways_Show == m_optionData.MonitorOption.MonitorLineDispMode)
            {
                // The font is created for each call and disposed at once; only its height is kept,
                // truncated to int.
                using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    // 文字列部分の高さ
                    cellHeight = (int)(font.GetHeight());
                }
            }
            else
            {
                return 0;
            }
            return cellHeight;
        }

        /// <summary>
        /// モニタ出力時の セル 行高計
        /// </summary>
        /// <param name="ladderViewModel">ラダー表示モデル</param>
        /// <param name="colCount">列数</param>
        /// <param name="colWidthList">各セルの列幅のリスト</param>
        /// <param name="gridRowIndex">行インデックス</param>
        /// <returns>セルごとの高さ合計</returns>
        protected int GetMonitorCellRowHeightImpl(LadderViewModel ladderViewModel, int colCount, int[] colWidthList, int gridRowIndex)
        {
            // Unlike GetMonitorCellRowHeight, only Allways_UnShow returns 0 here; any other mode
            // gets at least the string font height.
            if (Monitor_Line_Value.Allways_UnShow == m_optionData.MonitorOption.MonitorLineDispMode)
            {
                return 0;
            }

            int cellHeight = 0;

            using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                // 文字列部分の高さ
                cellHeight = (int)(font.GetHeight());
            }

            // If the row cannot be resolved to cells (no block, no cells, or a folded cell), the
            // font height alone is used.
            List<ViewCell> viewCellList = GetRowCells(ladderViewModel, colCount, gridRowIndex);
  
            if (null == viewCellList)
            {
                return cellHeight;
            }

            // The result is the larger of the font height and the tallest per-cell monitor height.
            int renderHeight = CalculateMonitorCellRowHeight(viewCellList, colWidthList);

            // 行高さの計算(一番行高さが高いセルを使用する)
            if (cellHeight < renderHeight)
            {
                cellHeight = renderHeight;
            }

            return cellHeight;
        }

        private List<ViewCell> GetRowCells(LadderViewModel ladderViewModel, int colCount, int gridRowIndex)
        {
            // A grid row is converted to a ladder block row by subtracting ROW_OFFSET before the
            // block lookup.
            int ladderBlockRowIndex = gridRowIndex - LadderEditorDefine.ROW_OFFSET;
            Id blockId = ladderViewModel.GetLadderBlockID(ladderBlockRowIndex);
            if (null == blockId)
            {
                return null;
            }

            // The predicate accepts every cell, so all cells of the block are fetched.
            BlockGridRowInfo blockRowInfo = ladderViewModel.GetLadderBlockRow(blockId);
            // ブロック内のセル情報の取得
            List<KeyValuePair<GridPos, Cell>> cellList = ladderViewModel.GetCellOfSpecifiedType(
                blockId,
                delegate(Cell val)
                {
                    return true;
                }
            );

            if (0 == cellList.Count)
            {
                return null;
            }


            // 指定行のデータ分のみ取得
            int indexFrom = 0;
            // If the block holds no more than colCount cells, indices 0 to colCount are used.
            // Otherwise the row's slice starts at its offset from the block top times colCount.
            // For example, colCount 12, block Top 5 and block row 7 give indices 24 to 35.
            int indexTo = colCount;
            if (cellList.Count > colCount)
            {
                indexFrom = (ladderBlockRowIndex - blockRowInfo.Top) * colCount;
                indexTo = indexFrom + colCount;
            }


            // ビューセルのみ取得
            List<ViewCell> viewCellList = new List<ViewCell>();
            // Only ViewCell values are collected and other cells in the slice are skipped, so the
            // list can be shorter than colCount.
            for (int colIndex = indexFrom; colIndex < indexTo; colIndex++)
            {
                if (cellList[colIndex].Value is ViewCell)
                {
                    ViewCell viewCell = (ViewCell)cellList[colIndex].Value;

                    // 折り畳まれているセルがあれば取得しない
                    if (viewCell.IsFolding)
                    {
                        // One folded cell discards the whole row, and callers then fall back to
                        // the font height.
                        return null;
                    }

                    viewCellList.Add(viewCell);
                }
            }
            return viewCellList;
        }

        /// <summary>
        /// モニタ出力時の PouViewCell 折り返し部 行高計
        /// </summary>
        /// <param name="rowIndex">開始行  MIN = 0< rowIndex</param>
        /// <returns>単行の高さ</returns>
        internal virtual float GetMonitorPouCellRowHeight(LadderViewModel ladderViewModel, int rowIndex, ViewCell viewCell, int currentRow, int maxRow, float lineHeight, Monitoring monitoring, bool bIsPIStatement)
        {
            // PIs-TNameが先頭に付く分の行数を算出
            int fixedRow = 0;

            // A PI statement adds one leading row, so currentRow and fixedRow both go up by one.
            // For example, currentRow 0 becomes 1 and equals fixedRow 1; if no earlier check
            // returns, the method then returns 0 for that row.
            if (bIsPIStatement)
            {
                currentRow++;
                fixedRow++;
            }

            
            // A row with no block, or a folded cell, gets no height.
            int ladderBlockRowIndex = rowIndex - LadderEditorDefine.ROW_OFFSET;
            Id blockId = ladderViewModel.GetLadderBlockID(ladderBlockRowIndex);
            if ((null == blockId) ||
                         (viewCell.IsFolding))
            {
                return 0.0f;
            }

            // PouViewCellセルのみ取得（常にひとつの想定）
            List<KeyValuePair<GridPos, Cell>> cellInfoList = ladderViewModel.GetCellOfSpecifiedType(
                blockId,
                Val => (Val is PouViewCell));

            if (0 == cellInfoList.Count)
            {
                return 0.0f;
            }
            // Uses the first PouViewCell found. The cast gives null when that cell is not a
            // FunctionBlockViewCell, which skips the public-variable check.
            FunctionBlockViewCell viewCell2 = cellInfoList[0].Value as FunctionBlockViewCell;

			// 最終行に公開変数がある場合は高さなし
			if (currentRow == maxRow && viewCell2 != null && 0 < viewCell2.PublicVars.Count)
			{
				return 0.0f;
			}

			// 返り値, 1行分以上あればlineHeight
			if ((currentRow != fixedRow) &&
			Monitor_Line_Value.Allways_Show == m_optionData.MonitorOption.MonitorLineDispMode)
			{
				// lineHeight is returned only for a row other than fixedRow and only in
				// Allways_Show mode; every other combination gives 0.0f. Without a PI statement
				// fixedRow is 0, so currentRow 0 gives 0, while currentRow 2 in Allways_Show gives
				// lineHeight.
				return lineHeight;
			}
			else
			{
				return 0.0f;
			}
        }

        protected int GetMonitorPouCellRowHeightImpl(LadderViewModel ladderViewModel, int rowIndex, ViewCell viewCell, int currentRow, int maxRow, float lineHeight, Monitoring monitoring, bool bIsPIStatement)
        {
            // Converts the grid row to a block row and passes it on; the private overload receives
            // this block row in its gridRowIndex parameter and compares it with the block's Top.
            int ladderBlockRowIndex = rowIndex - LadderEditorDefine.ROW_OFFSET;
            Id blockId = ladderViewModel.GetLadderBlockID(ladderBlockRowIndex);
            if ((null == blockId) ||
                         (viewCell.IsFolding))
            {
                return 0;
            }

            // PouViewCellセルのみ取得（常にひとつの想定）
            return GetMonitorPouCellRowHeightImpl(ladderViewModel, ladderBlockRowIndex, blockId, currentRow, maxRow, lineHeight, monitoring, bIsPIStatement);
        }

        /// <summary>
        /// モニタ出力時の PouViewCell 折り返し部 行高計
        /// </summary>
        /// <param name="gridRowIndex">ブロック行インデックス</param>
        /// <returns>単行の高さ</returns>
        private int GetMonitorPouCellRowHeightImpl(LadderViewModel ladderViewModel, int gridRowIndex, Id blockId, int currentRow, int maxRow, float lineHeight, Monitoring monitoring, bool bIsPIStatement)
        {
            // Top is the block's first row in block-row numbering. A PI statement shifts both Top
            // and currentRow by one, which moves the zero-height row one row down.
            int top = ladderViewModel.GetLadderBlockRow(blockId).Top;

            // PIs-TNameが先頭に付く分の行数を算出
            if (bIsPIStatement)
            {
                top++;
                currentRow++;
            }

            // The block's top row, after any PI shift, gets no height.
            if (gridRowIndex == top)
            {
                return 0;
            }

            // PouViewCellセルのみ取得（常にひとつの想定）
            List<KeyValuePair<GridPos, Cell>> cellInfoList = ladderViewModel.GetCellOfSpecifiedType(
                blockId,
                Val => (Val is PouViewCell));
            if (0 == cellInfoList.Count)
            {
                return 0;
            }

            FunctionBlockViewCell viewCell = cellInfoList[0].Value as FunctionBlockViewCell;

            // For the last row of a function block with public variables, any mode but
            // Allways_UnShow gives one lineHeight per public variable while monitoring is Running,
            // and 0 otherwise. For example, lineHeight 14.5 with 3 variables gives (int)43.5 = 43.
            if (currentRow == maxRow && viewCell != null && 0 < viewCell.PublicVars.Count)
            {
                if (Monitor_Line_Value.Allways_UnShow != m_optionData.MonitorOption.MonitorLineDispMode)
                {
                    int publicVars = 0;
                    if (monitoring == Monitoring.Running)
                    {
                        publicVars = viewCell.PublicVars.Count;
                    }

                    return (int)(lineHeight * publicVars);
                }
            }
            else
            {
                // Every other row gets the string font height unless the mode is Allways_UnShow.
                if (Monitor_Line_Value.Allways_UnShow != m_optionData.MonitorOption.MonitorLineDispMode)
                {
                    int cellHeight = 0;
                 
                    using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                    {
                        // 文字列部分の高さ
                        cellHeight = (int)(font.GetHeight());
                    }

                    return cellHeight;
                }
            }

            // Reached only in Allways_UnShow mode, since both branches above return in every other
            // mode.
            return 0;
        }

        /// <summary>
        /// モニタ出力時のComboBoxの背景色を取得
        /// </summary>
        internal virtual Color GetComboBoxBackColor()
        {
            // Derived classes may override this; the base returns a fixed color.
            return Color.White; // 通常時は背景色は白固定
        }

        /// <summary>
        /// モニタ出力時のComboBoxの文字色を取得
        /// </summary>
        internal virtual Color GetComboBoxTextColor()
        {
            return Color.White; // 通常時は文字色は白固定
        }

        /// <summary>
        /// カレントセルを描画.
        /// </summary>
        /// <param name="g">画面</param>
        /// <param name="r">セルの描画領域</param>
        /// <param name="isOverwriteMode">上書きモード設定</param>
		public virtual void DrawCurrentCellRect(Graphics g, Rectangle r, LDEditorFontColor fontcolor, 
			bool isOverwriteMode)
		{
			// The frame color follows the edit mode: OverWriteMode when overwriting,
			// InsertModeColor otherwise. The color comes from the fontcolor argument, not from
			// m_fontcolor.
			Color currentColor = fontcolor.OverWriteMode;	//上書きモードの色

			// 上書きモードでない
			if (!isOverwriteMode)
			{
				currentColor = fontcolor.InsertModeColor;	// 挿入モードの色
			}

			using (Pen activecell_pen = new Pen(currentColor, m_cursorLineWith))
			{
				// The frame is shrunk by one pixel on each side before it is drawn with a pen
				// m_cursorLineWith wide. For example, r (10, 20, 50, 30) becomes (11, 21, 48, 28).
				Rectangle r1 = r;
				r1.Offset(1, 1);
				r1.Width -= 2;
				r1.Height -= 2;
				g.DrawRectangle(activecell_pen, r1);
			}
		}

        /// <summary>
        /// デバイス色を返す。
        /// </summary>
        /// <returns></returns>
        public Color GetDeviceTestColor()
        {
            // Read from m_fontcolor on each call, so the result follows changes to the shared
            // color object.
            return m_fontcolor.DeviceTestColor;
        }

        public int GetCellMarginArea(ViewCell cell,int iScale)
        {
            // Every cell starts with MARGIN_WIDTH (1). Command cells add SIDE_MARGIN_SIZE_IN_CELL
            // unscaled, giving 6 at any iScale. Variable cells add the scaled side margin twice,
            // and McNestNoViewCell cells add the scaled SYMBOL_WIDTH. Any other cell stays at 1.
            int iWidth = MARGIN_WIDTH;
            // 命令セルの場合
            if (cell is CommandViewCell)
            {
                iWidth += SIDE_MARGIN_SIZE_IN_CELL;
            }
            // 変数セルの場合
            else if (cell is VariableViewCell)
            {
                iWidth += ScaleUtility.CalculateSize(SIDE_MARGIN_SIZE_IN_CELL, iScale) * 2;
            }
            // 囲み折り
            else if (cell is McNestNoViewCell)
            {
                iWidth += ScaleUtility.CalculateSize(SYMBOL_WIDTH, iScale);
            }

            return iWidth;
        }
        #region 定数

        /// <summary>
        /// Width of the pen that draws the current-cell frame in DrawCurrentCellRect.
        /// </summary>
        protected readonly int m_cursorLineWith = 2;

        protected readonly int MARGIN_WIDTH = 1;

        protected readonly int SYMBOL_WIDTH = 7;

        protected readonly int SIDE_MARGIN_SIZE_IN_CELL = 5;



        #endregion

        #region メンバー変数

        /// <summary>登録されているRendererテーブル</summary>
        protected Dictionary<ViewCellKey, LDCellForeRendererBase> m_forerendererTable;

        /// <summary>
        /// Background renderers, keyed by ViewCell RendererKey like the foreground table.
        /// </summary>
        protected Dictionary<ViewCellKey, LDCellBackRendererBase> m_backrendererTable;

        /// <summary>
        /// Button renderers, used by DrawCellButton and Layout; a FoldCellKey entry serves outline
        /// cells.
        /// </summary>
        protected Dictionary<ViewCellKey, LDCellBtnRendererBase> m_cellBtnRendererTable;

        /// <summary>
        /// Holds one control per key, so every cell with the same key shares that instance, and the
        /// instance is reinitialized before each draw.
        /// </summary>
        protected Dictionary<ViewCellKey, LDViewCellUserControl> m_userControlTable;

        #endregion

        //表示色設定
        protected LDEditorFontColor m_fontcolor;

        /// <summary>
        /// Option data shared with user controls; UpdateRowHeight and CalculateRowHeightInFold
        /// write line heights into it.
        /// </summary>
        protected LDEditorOpitonData m_optionData;

        /// <summary>
        /// Body data passed to each user control in DrawUserControl.
        /// </summary>
        protected LDEditorLDBodyData m_ldBodyData;
        protected LDStateRendererBase(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, 
            LDEditorLDBodyData ldBodyData)
        {
            // All four tables start empty and no method in this class adds entries, so every
            // lookup misses and draws nothing until entries are added.
            m_backrendererTable = new Dictionary<ViewCellKey, LDCellBackRendererBase>();
            m_forerendererTable = new Dictionary<ViewCellKey, LDCellForeRendererBase>();
            m_cellBtnRendererTable = new Dictionary<ViewCellKey, LDCellBtnRendererBase>();
            m_userControlTable = new Dictionary<ViewCellKey, LDViewCellUserControl>();

            // The three data objects are stored here and handed to renderers and user controls on
            // each draw.
            m_fontcolor = fontcolor;
            m_optionData = optionData;
            m_ldBodyData = ldBodyData;
		}
    }
}
