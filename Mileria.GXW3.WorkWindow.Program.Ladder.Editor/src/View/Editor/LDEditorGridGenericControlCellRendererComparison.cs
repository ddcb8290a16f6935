/*
 * Draws grid cells of the ladder comparison view whose content is hosted in user controls. OnDraw
 * checks that the cell value is a ViewCell and paints the background. It then measures each grid
 * row the cell spans and, for POU cells, loads the cell's ladder block if needed to collect
 * per-row heights and borders. It hands these lists to the model's renderer, which calls back with
 * each user control to draw. UserControlOnDraw either places and focuses the live control on the
 * focused cell, or captures an image of it (an ActiveX snapshot or WM_PRINT into a metafile) and
 * paints that image clipped to the cell. The base renderer's non-public resize methods are reached
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using System.Reflection;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// class comparison renderer
    /// </summary>
    public class LDEditorGridGenericControlCellRendererComparison :
        LDEditorGridGenericControlCellRenderer
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="grid">grid</param>
        /// <param name="cellModel">cellModel</param>
        /// <param name="gridModel">gridModel</param>
        public LDEditorGridGenericControlCellRendererComparison(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel gridModel)
            : base(grid, cellModel, gridModel)
        {

        }

        /// <summary>
        /// handles the OnDraw.
        /// </summary>
        /// <param name="g">instance of class Graphics.</param>
        /// <param name="clientRectangle">Rectangle to draw in.</param>
        /// <param name="rowIndex">the row index.</param>
        /// <param name="colIndex">the column index.</param>
        /// <param name="style">GridStyleInfo.</param>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            //全範囲Draw.
            //usercontrolにこだわるのではなく、formaterの枠などにも対応する為
            //また処理速度の向上の為、全てDrawを行う。
            try
            {
                //値が正しくないとき
                if (style.CellValue == null || !(style.CellValue is ViewCell))
                {
                    // A missing or non-ViewCell value throws here, but the catch at the end of
                    // OnDraw swallows it, so such a cell is left with nothing drawn, not even its
                    // background.
                    LDSystemException ex = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    throw ex;
                }

                // The cast throws unless the grid is an LDEditorGridControl; the catch below then
                // turns that into an undrawn cell.
                LDEditorGridControl grid = (LDEditorGridControl)this.Grid;
                // The grid control's ID selects which ladder view model this pane's cells are read
                // from.
                LadderViewModel ladder = this.m_editorGridModel.GetLadderViewModel(grid.LDEditorGridControlID);

                // GridPos takes the column first, then the row.
                GridPos gridPos = new GridPos(colIndex, rowIndex);
                ViewCell cell = style.CellValue as ViewCell;

                // 背景をdrawする。
                // cell単位で背景色を指定するとき使用する。
                m_editorGridModel.GetRenderer().DrawBackGround(g,
                    clientRectangle, rowIndex, colIndex, style, base.CurrentCell);

                // oy becomes the offset from the client rectangle's top to the first non-empty
                // row's top. splitList gets the height of each spanned row. heightList and both
                // border lists are filled only for POU cells.
                int oy = 0;
                List<int> splitList = new List<int>();
                List<int> heightList = new List<int>();
                List<bool> borderTop = new List<bool>();
                List<bool> borderBottom = new List<bool>();
                bool firstTop = true;

                // Statementの可変化対応ここから
                Id blockId = ladder.GetLadderBlockID(gridPos.Row);
                // Column 4, row 0 of the cell's block is checked for a statement cell. When one is
                // there, the pouCell lookups below shift down one row, so the first statement row
                // counts as a single line for the note and comment rows.
                ViewCell statementCell = ladder.GetCell(blockId, new GridPos(4, 0));
                int offsetRow = 0;
                if (statementCell is PIStatementViewCell)
                {
                    // 可変行Statementの1行目は、NOTE/COMMENTの行数を1行として算出が必要
                    offsetRow = 1;
                }
                // Statementの可変化対応ここまで

                // draw高さと、cellの高さが異なると、少しずれるので調整するための処理
                for (int i = 0; i < cell.Dimension.RowSize; i++)
                {
                    // Bounds are measured at column 0 for each row the cell spans. For example, a
                    // cell with RowSize 3 at row 10 measures rows 10, 11 and 12, giving three
                    // entries in splitList.
                    Rectangle rect = base.GetCellBoundsCore(rowIndex + i, 0);
                    if (firstTop && !rect.IsEmpty)
                    {
                        // Only the first row with non-empty bounds sets oy, because firstTop is
                        // cleared right after.
                        oy = rect.Top - clientRectangle.Top;
                        firstTop = false;
                    }
                    splitList.Add(rect.Height);

                    // pouviewcellのヘッダの値を取得して、ブロック図形の枠を取得する
                    if (style.CellValue is PouViewCell)
                    {
                        // The block ID is taken from the cell's starting row in every iteration,
                        // so all spanned rows are read from the same block.
                        Id listID = ladder.GetLadderBlockID(gridPos.Row);
                        GridModelCommon.BlockGridRowInfo[] row = ladder.GetLadderBlockRow(new Id[] { listID });

                        // A block that is not yet loaded is loaded before GetCell reads pouCell
                        // from it.
                        if (!ladder.LadderModel.IsLoadedBlock(listID))
                        {
                            int listIndex = m_gridInfo.TopRowIndex;

                            // If the row lies outside the window recorded in m_gridInfo, loading
                            // starts at this row instead of at the recorded top. For example, with
                            // TopRowIndex 20 and RowCount 30, row 55 loads from 55 because 20 + 30
                            // <= 55, while row 25 loads from 20.
                            if (((m_gridInfo.TopRowIndex + m_gridInfo.RowCount) <= rowIndex) || (rowIndex < m_gridInfo.TopRowIndex))
                            {
                                listIndex = rowIndex; // 表示エリアが, 現在地ではない
                            }

                            //ChangeRangeを入れる為修正 Start   
                            ladder.LoadLadderBlock(
                                listIndex - LadderEditorDefine.ROW_OFFSET,
                                m_gridInfo.RowCount,
                                GridModelCommon.Direction.DOWN,
                                false,
                                false);
                            //ChangeRangeを入れる為修正 End
                        }

                        // pouCell is addressed inside the block at the current column and the span
                        // offset i, shifted by offsetRow. When a statement is present, i = 0 reads
                        // block row 1.
                        ViewCell pouCell = ladder.GetCell(listID, new GridPos(colIndex, i + offsetRow));
                        GetPouViewCellHeightInfo(rowIndex, style, cell, heightList, borderTop, borderBottom, rect, i, pouCell, offsetRow);
                    }
                }

                // add start 2009/4/21 BUG#36886-B
                Id listid = ladder.GetLadderBlockID(gridPos.Row);
                // For composite POU blocks, the bottom-border list is replaced by what
                // GetMultipleRowInfo derives from the block and both border lists.
                if (ladder.LadderModel.GetLadderBlock(listid) is PouCompositeGrid)
                {
                    borderBottom = this.GetMultipleRowInfo(ladder.LadderModel.GetLadderBlock(listid) as PouCompositeGrid, borderBottom, borderTop);
                }
                // add end 2009/4/21 BUG#36886-B

                Rectangle rc = style.GetActiveGridView().GetCellRenderer(rowIndex, colIndex).GetCellBoundsCore(rowIndex, colIndex);

                // The cell bounds are converted to screen coordinates before they are passed to
                // the renderer as rc.
                Point p = grid.PointToScreen(new Point(rc.X, rc.Y)); // control座標にすると、負座標になる場合がある。
                rc.X = p.X;
                rc.Y = p.Y;
                
                //DrawIstEditorControlはSubメソッド作っているが、
                //Printオーバーライドメソッドは下記にて実施
                grid.DrawIstEditorControl(clientRectangle, style, rowIndex, colIndex);

                //print時動作が異なるので、サブメソッドをオーバーライド、SubMethodを呼び出すように修正
                _OnDraw_Sub_Print_DrawIstEditorControl(g, clientRectangle, rowIndex, colIndex, style);

                // add start 2008/8/26 BUG-31446 LD比較のみ、実行中表示を行b番から出す
                if (this.m_editorGridModel.GetRenderer() is LDComparisonStateRenderer)
                {
                    (this.m_editorGridModel.GetRenderer() as LDComparisonStateRenderer).SetPos(colIndex, rowIndex);
                }
                // add end 2008/8/26 BUG-31446 LD比較のみ、実行中表示を行b番から出す

                this.m_editorGridModel.GetRenderer().DrawUserControl(
                    style,
                    rc,
                    heightList,
                    splitList,
                    borderBottom,
                    oy,
                    delegate (UserControl control)
                    {
                        // add start 2009/2/24 BUG#32870
                        if (!this.m_currentUserControl.Contains(control))
                        {
                            // Each control is added to m_currentUserControl only once, even when
                            // the renderer hands back the same control for several cells.
                            this.m_currentUserControl.Add(control);
                        }
                        // add end 2009/2/24 BUG#32870

                        //------------------
                        //コントロールのdraw
                        //------------------
                        base.FixControlParent(control);

                        // The callback places each control into the style so that
                        // UserControlOnDraw draws it into this cell's client rectangle.
                        // style.Control stays set to the last control handed back.
                        style.Control = control;
                        UserControlOnDraw(g, clientRectangle, rowIndex, colIndex, style);
                        return;
                    });
            }
            catch
            {
                // colIndexを元に、blockを取得することがあるが、値が異なる場合、例外となるので、
                // 例外が発生時は、(cell値が異なる)drawを行わない
            }
        }

        /// <summary>
        /// （サブ）OnDrawから呼ばれる。プリント／プレビュー用
        /// </summary>
        /// <param name="g">描画Graphics</param>
        /// <param name="clientRectangle">レイアウト制御用矩形</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">GridStyleInfo</param>
        protected override void _OnDraw_Sub_Print_DrawIstEditorControl(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            //活線比較だけオーバーライドメソッドで作らないといけないとか忙しいなぁ
            if (style.CellValue is IstViewCell)
            {
                // Only IstViewCell values are drawn here; the grid supplies the editor control for
                // the cell's IstBlockId.
                LDEditorGridControl grid = (LDEditorGridControl)this.Grid;
                IstViewCell istViewCell = style.CellValue as IstViewCell;

                // The style's current control is saved and restored at the end, so this step
                // leaves style.Control as it found it. If the grid returns no control, nothing is
                // drawn.
                Control oldControl = style.Control;
                style.Control = (Control)grid.GetIstEditorControl(istViewCell.IstBlockId);

                if (style.Control != null)
                {
                    base.FixControlParent(style.Control);
                    UserControlOnDraw(g, clientRectangle, rowIndex, colIndex, style);
                }

                style.Control = oldControl;
            }
        }

        #region Control Supporter

        /// <summary>
        /// simulates the protected EnlargeWithScrollbars() method
        /// </summary>
        /// <param name="g">graphics</param>
        /// <param name="clientRectangle">client rectangle</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">column index</param>
        /// <param name="style">style holding the control</param>
        protected override void UserControlOnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            //simulate EnlargeWithScrollbars.
            // I can't simulate without Reflection.
            Type type = typeof(GridGenericControlCellRenderer);
            // All three methods are looked up by name and parameter types on every call. If the
            // base type has no matching method, GetMethod returns null and the Invoke calls below
            // throw.
            MethodInfo enlargeScrollbars = null;
            enlargeScrollbars = type.GetMethod("EnlargeWithScrollbars",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(System.Drawing.Size) },
                null);

            MethodInfo beginResize = null;
            beginResize = type.GetMethod("BeginResizeNoPaint",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(System.Windows.Forms.Control), typeof(System.Drawing.Size) },
                null);

            MethodInfo endResize = null;
            endResize = type.GetMethod("EndResizeNoPaint",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                null,
                new Type[] { },
                null);

            // With no control in the style, nothing is drawn.
            Control control = style.Control;
            if (control != null)
            {
                base.FixControlParent(control);
                //--------------
                // 表示サイズ調整
                //--------------
                if (ShouldDrawFocused(rowIndex, colIndex))
                {
                    // カーソル位置は、cgridのdrawのほうで制御される。
                    control.Size = clientRectangle.Size;
                    // The focused cell shows the live control, sized and placed exactly on the
                    // cell. Focus is skipped when the control already contains focus, so focus
                    // does not jump within it.
                    control.Location = clientRectangle.Location;

                    //副作用回避ここから
                    //フォーカス済みなら再設定しない
                    if (!control.ContainsFocus)
                    control.Focus();
                    //副作用回避ここまで
                }
                else
                {
                    // Cells that are not focused show a captured image of the control instead of
                    // the control itself.
                    Image backImage = null;

                    //仮想領域にDraw
                    Size fSize = (Size)enlargeScrollbars.Invoke(this, new object[] { clientRectangle.Size });

                    // ActiveX controls are imaged with a snapshot of their OCX object. All other
                    // controls are asked to paint themselves into a metafile.
                    if (control is System.Windows.Forms.AxHost)
                    {
                        //COM コンポーネントのイメージ描画
                        object comObj = ((System.Windows.Forms.AxHost)control).GetOcx();

                        // The control is resized to fSize between BeginResizeNoPaint and
                        // EndResizeNoPaint, so the image is taken at the enlarged size.
                        beginResize.Invoke(this, new object[] { control, fSize });
                        base.FixControlParent(control);

                        backImage = Syncfusion.Drawing.ActiveXSnapshot.TakeSnapshot(comObj);

                        endResize.Invoke(this, new object[] { });
                    }
                    else
                    {
                        //System.Windows.Forms.Control のイメージ描画
                        beginResize.Invoke(this, new object[] { control, fSize });

                        // control.Size is read after the resize has begun, so the metafile covers
                        // the control at its resized size.
                        backImage = PrintControlForMetafile(control, WM_PRINT, 62, control.Size);
                        endResize.Invoke(this, new object[] { });
                    }

                    // The clip is saved first and restored after drawing, so later drawing on g is
                    // not confined to this cell.
                    if (backImage != null)
                    {
                        //クリップ内だけ表示したいので、クリップ内に切り取るために一旦ほぞんしておく
                        Region cRegion = g.Clip;
                        //クリップ内だけにOnDrawControlを表示する
                        g.IntersectClip(clientRectangle);

                        // 高DPI時またはImageList描画指定時は拡大・縮小で表示し、
                        // 通常表示時は、等倍で描画させておく
                        if (g.DpiY > 96f || GridControlBase.UseImageListDrawing)
                        {
                            //リストとコントロールのサイズが違えば拡大・縮小で表示

                            g.DrawImage(backImage, clientRectangle);
                        }
                        else
                        {
                            //リストとコントロールのサイズが同じなら等倍で表示
                            g.DrawImageUnscaled(backImage, clientRectangle);
                        }

                        g.Clip = cRegion;
                        // The captured image is used only for this one draw and is disposed here.
                        backImage.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Print control for metafile
        /// </summary>
        /// <param name="control">control to be printed</param>
        /// <param name="msg">message to print(“WM_PRINT”)</param>
        /// <param name="flags">flags</param>
        /// <param name="size">Size</param>
        /// <returns>Metafile</returns>
        public static Metafile PrintControlForMetafile(
            Control control,
            int msg,
            int flags,
            Size size)
        {
            // The metafile is created against the control's device context, sized in pixels to the
            // given size. Its contents come from the control handling the message sent to the
            // metafile's HDC.
            Metafile metafile = null;

            using (Graphics graphics = control.CreateGraphics())
            {
                Rectangle r = new Rectangle(0, 0, size.Width, size.Height);

                metafile = new Metafile(
                    graphics.GetHdc(),
                    r,
                    MetafileFrameUnit.Pixel,
                    EmfType.EmfOnly);

                // Disposing the metafile Graphics ends recording, so the metafile is complete when
                // it is returned. The caller owns it and must dispose it, as UserControlOnDraw
                // does.
                using (Graphics metafileGraphics = Graphics.FromImage(metafile))
                {
                    SendMessage(control.Handle, msg, metafileGraphics.GetHdc(), flags);
                }
            }

            return metafile;
        }
        #endregion

        #region DLLImport

        //-----------------
        // dll-Import
        //-----------------

        /// <summary>
        /// メッセージ
        /// </summary>
        /// <param name="hWnd">HWND</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="wParam">IntPtr</param>
        /// <param name="lParam">lParam</param>
        /// <returns>IntPtr</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam);
        #endregion

        //-----------
        // consts
        //-----------
        private const int WM_PRINT = 0x0317;
    }
}
