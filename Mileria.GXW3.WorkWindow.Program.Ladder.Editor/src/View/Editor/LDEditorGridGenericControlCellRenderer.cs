/*
 * Draws ladder editor grid cells whose content is shown through hosted controls. Drawing goes
 * background first, then the IST editor hook, then each user control the model's renderer hands
 * back, then foreground and focus. The constructor sizes a GridInfo window of rows from the grid
 * height. OnDraw uses that window to load ladder blocks that are not loaded yet. For POU cells,
 * OnDraw builds per-row lists of heights, note rows and argument rows through
 * GetPouViewCellHeightInfo and GetMultipleRowInfo, and these lists steer how DrawUserControl lays
 * out the block's controls. Every control handed out is recorded so that Dispose can detach it
 * from its parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using System.Drawing.Imaging;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// GridControlレンダリークラス
    /// </summary>
    public class LDEditorGridGenericControlCellRenderer : GridGenericControlCellRenderer
    {
        /// <summary>描画を破棄したか</summary>
        private bool m_bDisposed;
        /// <summary>Gridに派生したオブジェクト</summary>
        internal LDEditorGridModel m_editorGridModel = null;
        /// <summary>Gridの情報を格納する部分</summary>
        internal LDLoadBlockManager.GridInfo m_gridInfo;
        /// <summary>現在表示切り替えの対象となっているUserControl</summary>
        internal List<Control> m_currentUserControl = new List<Control>();

        /// <summary>
        /// [コンストラクタ]<br/>
        ///  コンストラクタ。
        /// </summary>
        /// <param name="grid">GridControlBaseのオブジェクト</param>
        /// <param name="cellModel">GridCellModelBaseのオブジェクト</param>
        /// <param name="gridModel">LDEditorGridModelのオブジェクト</param>
        public LDEditorGridGenericControlCellRenderer(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel gridModel)
            : base( grid, cellModel )
        {
            // Stored first, because the row heights below are read from this model.
            m_editorGridModel = gridModel;
            // Takes the smaller of the cell row height and the statement note row height, so the
            // row count below covers the largest number of rows that can fit.
            int nMaxHeightCellHeight = new List<int> {
                m_editorGridModel.GetCellRowHeight(),
                m_editorGridModel.GetStatementNoteRowHeight()
            }.Select(height => height).Min();
            m_gridInfo = new LDLoadBlockManager.GridInfo() ;
            // Example: a grid 600 pixels high with a smallest row height of 20 gives 600 / 20 + 1
            // = 31 rows. The +1 counts a row that is only partly visible.
            m_gridInfo.RowCount = grid.Height / nMaxHeightCellHeight + 1;
            // The top row is captured at construction. OnDraw compares drawn row indexes against
            // this value to decide where block loading starts.
            m_gridInfo.TopRowIndex = grid.TopRowIndex;
            
            // gridにはIGridControlAccesorインタフェースを実装しているので、判断して、idを取得する
            if (grid is IGridControlAccesor)
            {
                // When the grid does not implement the interface, ViewID keeps the default value
                // of GridInfo.
                IGridControlAccesor viewObj = grid as IGridControlAccesor;
                m_gridInfo.ViewID = viewObj.GetControlId();
            }
            base.SupportsFocusControl = false;
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        protected override void OnInitialize(int rowIndex, int colIndex)
        { 
            
        }
        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        /// <param name="style">スタイル情報</param>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The empty catch below absorbs every exception raised while drawing, including the
            // programming-error exception for a bad cell value. A failing cell therefore keeps
            // only what was drawn before the failure.
            try
            {
                // Precondition: the cell value must be a ViewCell, and a null value fails this
                // test too.
                if (style.CellValue == null || !(style.CellValue is ViewCell))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                ViewCell viewCell = style.CellValue as ViewCell;
                // The background is drawn first so that the controls and the foreground paint over
                // it.
                m_editorGridModel.GetRenderer().DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);

                // Offset from the top of the drawn area to the first row with non-empty bounds. It
                // is passed to DrawUserControl.
                int height = 0;
                // Each of these lists gets one entry per grid row spanned by the cell, in row
                // order, so that an index means the same row in every list.
                List<int> heightList = new List<int>();
                List<int> argRowList = new List<int>();
                List<bool> noteRowList = new List<bool>();
                List<bool> functionRowList = new List<bool>();
                bool isFirst = true;

                LDEditorGridControl grid = (LDEditorGridControl)Grid;
                LadderViewModel ladderViewModel = m_editorGridModel.GetLadderViewModel(grid.LDEditorGridControlID);
                Id ladderBlockId = ladderViewModel.GetLadderBlockID(rowIndex);
                // If the block's cell at column 4, row 0 is a PIStatementViewCell, block-relative
                // lookups below are shifted down one row (topRow = 1) to step past it.
                ViewCell noteViewCell = ladderViewModel.GetCell(ladderBlockId, new GridPos(4, 0));
                int topRow = 0;
                if (noteViewCell is PIStatementViewCell)
                {
                    topRow = 1;
                }
                // Walks each grid row the cell spans, from rowIndex to rowIndex + RowSize - 1.
                for (int rowCount = 0; rowCount < viewCell.Dimension.RowSize; rowCount++)
                {
                    //早いので多用
                    Rectangle rect = GetCellBoundsCore(rowIndex + rowCount, 0);
                    
                    // Only the first row with non-empty bounds sets the offset. Example: a drawn
                    // area whose top is at 100 and a first row whose top is at 120 give height 20.
                    if (isFirst && !rect.IsEmpty)
                    {
                        height = rect.Top - clientRectangle.Top;
                        isFirst = false;
                    }

                    // Rows with empty bounds still add an entry (their zero height), which keeps
                    // the list aligned with the row count.
                    heightList.Add(rect.Height);
                    if (style.CellValue is PouViewCell)
                    {
                        Id blockID = ladderViewModel.GetLadderBlockID(rowIndex);                       
                        ladderViewModel.GetLadderBlockRow(new[] { blockID });

                        // Loads the block on demand when the model has not loaded it yet.
                        if (!ladderViewModel.LadderModel.IsLoadedBlock(blockID))
                        {
                            // Example: with TopRowIndex 10 and RowCount 31, rows 10 to 40 count as
                            // inside the window and loading starts from row 10. Row 50 is outside,
                            // so loading starts from row 50 instead.
                            int tempRowIndex = m_gridInfo.TopRowIndex;
                            // プロジェクトのロールブロック位置が移動した場合、再設定
                            if (rowIndex >= m_gridInfo.TopRowIndex + m_gridInfo.RowCount || rowIndex < m_gridInfo.TopRowIndex)
                            {
                                tempRowIndex = rowIndex;
                            }
                            // Loads RowCount rows downward, beginning ROW_OFFSET rows above the
                            // chosen start row.
                            ladderViewModel.LoadLadderBlock(tempRowIndex - LadderEditorDefine.ROW_OFFSET, m_gridInfo.RowCount, GridModelCommon.Direction.DOWN, false,false);
                        }

                        // The cell is looked up in block coordinates: the same column, and the
                        // span row shifted by topRow.
                        ViewCell targetViewCell = ladderViewModel.GetCell(blockID, new GridPos(colIndex, rowCount + topRow));
                        // The argument order differs from the parameter names. OnDraw's argRowList
                        // is passed as the heightList parameter and collects heights. Its
                        // functionRowList is passed as the argRowList parameter and collects the
                        // argument flags.
                        GetPouViewCellHeightInfo(rowIndex, style, viewCell, argRowList, noteRowList, functionRowList, rect, rowCount, targetViewCell, topRow);
                    }
                }

                // Uses the block of the grid row just above rowIndex. Only a PouCompositeGrid
                // block gets its argument rows marked.
                Id nextBlockID = ladderViewModel.GetLadderBlockID(rowIndex - 1);
                if (ladderViewModel.LadderModel.GetLadderBlock(nextBlockID) is PouCompositeGrid)
                {
                    // GetMultipleRowInfo changes the list it is given and returns that same list,
                    // so this assignment keeps the same instance.
                    functionRowList = GetMultipleRowInfo(ladderViewModel.LadderModel.GetLadderBlock(nextBlockID) as PouCompositeGrid, functionRowList, noteRowList);
                }
                // The cell bounds are taken in grid client coordinates and then changed to screen
                // coordinates for DrawUserControl.
                Rectangle currTemp = style.GetActiveGridView().GetCellRenderer(rowIndex, colIndex).GetCellBoundsCore(rowIndex, colIndex);
                Point explorer = Grid.PointToScreen(new Point(currTemp.X, currTemp.Y));
                currTemp.X = explorer.X;
                currTemp.Y = explorer.Y;
                //Istのエディタコントロールを描画する
                grid.DrawIstEditorControl(clientRectangle, style, rowIndex, colIndex);
                this._OnDraw_Sub_Print_DrawIstEditorControl(g, clientRectangle, rowIndex, colIndex, style);

                //UserControl表示
                m_editorGridModel.GetRenderer().DrawUserControl(style
                                                              , currTemp
                                                              , argRowList
                                                              , heightList
                                                              , functionRowList
                                                              , height
                                                              , delegate(UserControl control)
                                                              {
                                                                  // A control is recorded only once, however many
                                                                  // times it is drawn, so Dispose detaches each
                                                                  // control one time.
                                                                  if (!m_currentUserControl.Contains(control))
                                                                  {
                                                                      m_currentUserControl.Add(control);
                                                                  }
                                                                  // The parent is restored before drawing, and
                                                                  // style.Control is left pointing at the last control
                                                                  // drawn.
                                                                  FixControlParent(control);
                                                                  style.Control = control;
                                                                  UserControlOnDraw(g, clientRectangle, rowIndex, colIndex, style);
                                                              });

                //フォーカス、フォアグラウンド描画
                DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);
            }
            catch
            {
                //未描画のセルがある場合
            }
        }

        /// <summary>
        /// 各行のサイズおよび表示情報の取得
        /// </summary>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="style">スタイル情報</param>
        /// <param name="viewCell">ビューセルの情報</param>
        /// <param name="heightList">行数分の高さリスト</param>
        /// <param name="noteRowList">Note情報のリスト</param>>
        /// <param name="argRowList">Arg生存情報のリスト</param>
        /// <param name="rect">グリッド矩形領域</param>
        /// <param name="row">反映行数</param>
        /// <param name="noteViewCell">反映先ビューセル情報</param>
        /// <param name="toprow">描画行</param>
        internal void GetPouViewCellHeightInfo(int rowIndex, GridStyleInfo style, ViewCell viewCell, List<int> heightList, List<bool> noteRowList, List<bool> argRowList, Rectangle rect, int row, ViewCell noteViewCell,int toprow)
        {
            // Each call adds exactly one entry to each of the three lists. This keeps them aligned
            // with the span row passed in as row.
            LDEditorGridControl grid = (LDEditorGridControl)Grid;
            LadderViewModel ladderViewModel = m_editorGridModel.GetLadderViewModel(grid.LDEditorGridControlID);
            // When the list is still empty (the first span row), the height comes from the model's
            // block layout instead of the grid row bounds. Later rows take the height of the grid
            // row.
            if (heightList.Count() == 0)
            {
                  //vvv ブロックの横表示によるnoteレイアウト設定で使用 (行ごとにlistに接続数分のnote情報は格納
                if (style.CellValue is FunctionBlockViewCell)
                {
                    // Function block cells also pass their public variable count and the last span
                    // row index (RowSize - 1).
                    heightList.Add(m_editorGridModel.GetFBCellRowHeight(noteViewCell, row, viewCell.Dimension.RowSize - 1, ((FunctionBlockViewCell)style.CellValue).PublicVars.Count, false));
                }
                else //FunctionViewCellの場合
                {
                    // Any cell value that is not a FunctionBlockViewCell takes this function
                    // height path.
                    heightList.Add(m_editorGridModel.GetFunCellRowHeight(noteViewCell, row, viewCell.Dimension.RowSize - 1));
                }
                //^^^ブロックの横表示によるnoteレイアウト設定
            }
            else
            {
                heightList.Add(rect.Height);
            }
            Id ladderBlockID = ladderViewModel.GetLadderBlockID(rowIndex);

            //pouviewcellが生成されるときは、その横幅に合わせて、noteviewcellが列幅1fに分割される
            int col = grid.EditorGridModel.GetColCount() - 1;
            ViewCell nextCell = ladderViewModel.GetCell(ladderBlockID, new GridPos(col, row + toprow));
            // Notesの場合、複数ブロックに属してるから制御が異なる
            if (nextCell is NoteViewCell
             || (nextCell is HiddenViewCell && (nextCell as HiddenViewCell).HiddenBy is NoteCell))
            {
                noteRowList.Add(true);
            }
            else
            {
                noteRowList.Add(false);
            }
            // Every row starts unflagged. GetMultipleRowInfo later sets the flag on rows where an
            // argument begins.
            argRowList.Add(false);
        }

        /// <summary>
        /// ブロック情報行数の取得
        /// </summary>
        /// <param name="pouCompositeGrid">ブロック情報</param>
        /// <param name="argRowList">ブロック必要行数情報</param>
        /// <param name="noteRowList">ブロックNote行数情報</param>
        /// <returns>全体のブロック情報行数情報</returns>
        internal List<bool> GetMultipleRowInfo(PouCompositeGrid pouCompositeGrid, List<bool> argRowList, List<bool> noteRowList)
        {
            // When the function block defines public members, the last row holds them and is left
            // out of the scan.
            int hasPublicCellRow = 0;
            if (pouCompositeGrid is FunctionBlockCompositeGrid && 0 < (pouCompositeGrid as FunctionBlockCompositeGrid).FunctionBlock.FunctionBlockDef.Publics.Count)
            {
                hasPublicCellRow = 1; //Public情報または、コメントがある場合のCellの段
            }
            int argCounter = 0;
            int beforeKeepedRow;
            // Row 0 is never scanned, so its flag stays false.
            int loopStart = 1;
            for (int rowCount = loopStart; rowCount < argRowList.Count - hasPublicCellRow; rowCount++)
            {
                beforeKeepedRow = 0;
                // ArgCounterが無いblockの場合
                if (pouCompositeGrid.InGrids.Count() <= argCounter && pouCompositeGrid.OutGrids.Count() <= argCounter)
                {
                    break;
                }

                // Note rows take no argument. They are skipped one row at a time, without moving
                // argCounter forward.
                if (!noteRowList[rowCount])
                {
                    // Row一行の場合は Argを書い込まない
                    // Argがある場合
                    if (pouCompositeGrid.InGrids.Count() > argCounter || pouCompositeGrid.OutGrids.Count() > argCounter)
                    {
                        argRowList[rowCount] = true;
                    }
                    // The span includes the note rows inside it. One is subtracted because the
                    // loop step adds the last row. Example: at row 1 an argument two rows high,
                    // with a note at row 2, gives span 3. The scan then jumps to row 4, and only
                    // row 1 is flagged.
                    beforeKeepedRow = GetArgGridHeight(rowCount, pouCompositeGrid, argCounter, noteRowList) - 1;
                    argCounter++;
                }
                rowCount += beforeKeepedRow;
            }
            // The same list instance is returned, after being changed in place.
            return argRowList;
        }

        /// <summary>
        /// Grid行情報の取得
        /// </summary>
        /// <param name="targetRow">開始行</param>
        /// <param name="pouCompositeGrid">親ブロック情報</param>
        /// <param name="argCounter">引数カウンタ</param>
        /// <param name="noteRowList">Note格納行リスト</param>
        /// <returns>引数表示を含んだ行情報の取得 </returns>
        private int GetArgGridHeight(int targetRow, PouCompositeGrid pouCompositeGrid, int argCounter, List<bool> noteRowList)
        {
            int width = 0;
            int height = 0;
            // outのみのブロックだった場合
            if (pouCompositeGrid.InGrids.Count() <= argCounter)
            {
                height = pouCompositeGrid.OutGrids[argCounter].Dimension.RowSize;
            }
            else if (pouCompositeGrid.OutGrids.Count() <= argCounter)
            {
                height = pouCompositeGrid.InGrids[argCounter].Dimension.RowSize;
            }
            // inと、outがあるブロックの場合
            else if (pouCompositeGrid.InGrids[argCounter].Dimension.RowSize > pouCompositeGrid.OutGrids[argCounter].Dimension.RowSize)
            {
                height = pouCompositeGrid.InGrids[argCounter].Dimension.RowSize;
            }
            else
            {
                height = pouCompositeGrid.OutGrids[argCounter].Dimension.RowSize;
            }

            // Each note row inside the span makes the span one row longer, so notes add to the
            // count without taking argument rows. Rows past the end of the note list count as
            // non-note rows.
            for (int j = targetRow; targetRow + height > j; j++)
            {
                width++;
                //noteの行の場合、heightの数を増やし、note表示を追加する
                if (j < noteRowList.Count && noteRowList[j])
                {
                    height++;
                }
            }
            return width;
        }

        /// <summary>
        /// 現在選択中のセル（OutlineCurrentCell）
        /// </summary>
        /// <param name="g">描画先を表すGraphicsオブジェクト。</param>
        /// <param name="r">OutlineCurrentCellを表示する範囲を示すRectangleオブジェクト。</param>
        protected override void OnOutlineCurrentCell(Graphics g, Rectangle r)
        {
            // In monitor and procedure-monitor modes the outline follows the processor's overwrite
            // mode. In every other mode the outline is drawn with true.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE iPrgMode = m_editorGridModel.PlatformAdapter.GetPrgMode( m_editorGridModel.LdBodyId );        
            if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MONITOR == iPrgMode) || 
                (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.PROCEDURE_MONITOR == iPrgMode))
            {
                m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, m_editorGridModel.FontColor, m_editorGridModel.GetProcessor().IsOverwriteMode);
            }
            else
            {
                m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, m_editorGridModel.FontColor, true);
            }
        }

        /// <summary>
        /// 現在の行数列に対応したUserControlをGridから取得(見つからない場合はnull)
        /// </summary>
        /// <returns>LDViewCellUserControl:UserControlの情報</returns>
        internal LDViewCellUserControl GetCurrentCellUserControl()
        {
            // A cell value that is not a ViewCell reaches the renderer as null.
            return m_editorGridModel.GetRenderer().GetViewCellUserControl( this.CurrentStyle.CellValue as ViewCell );
        }

        /// <summary>
        /// 子レンダリング用のUserControlの描画を分離して出来る様に
        /// </summary>
        /// <param name="g">描画先を表すGraphicsオブジェクト。</param>
        /// <param name="clientRectangle">描画範囲を示すRectangle構造体</param>
        /// <param name="rowIndex">生成UserControlの行数</param>
        /// <param name="colIndex">生成UserControlの列数</param>
        /// <param name="style">描画先のStyle情報</param>
        protected virtual void UserControlOnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The base renderer draws whatever control is set in style.Control. The print subclass
            // replaces this with image capture.
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }

        /// <summary>
        /// 子レンダリング用のUserControlの描画を分離して出来る様に
        /// </summary>
        /// <param name="g">描画先を表すGraphicsオブジェクト。</param>
        /// <param name="clientRectangle">描画範囲を示すRectangle構造体</param>
        /// <param name="rowIndex">生成UserControlの行数</param>
        /// <param name="colIndex">生成UserControlの列数</param>
        /// <param name="style">描画先のStyle情報</param>
        protected virtual void _OnDraw_Sub_Print_DrawIstEditorControl(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {

        }

        /// <summary>
        /// リソースの破棄のオーバーライド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {   
            // The flag makes any later call do nothing.
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    // Each recorded control is only detached from its parent here, not disposed.
                    if (0 < m_currentUserControl.Count)
                    {
                        foreach (Control control in m_currentUserControl)
                        {
                            control.Parent = null;
                        }
                    }
                }

                // The base is disposed whether disposing is true or false. The flag is set only
                // after that.
                base.Dispose(disposing);
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// フォアグラウンドの描画
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        /// <param name="style">スタイル情報</param>
        /// <param name="currentcell">グリッドの選択セル情報</param>
        protected virtual void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // The screen version of the foreground. The print subclass swaps in the print drawing.
            m_editorGridModel.GetRenderer().DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);
        }
    }
}
