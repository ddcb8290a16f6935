/*
 * Draws the static cells of the ladder editor grid by passing background, foreground, button
 * drawing and button layout to the renderer held by the editor grid model, then adds outlines of
 * its own. The current-cell outline is skipped in an inactive split pane. It becomes a hatched
 * dotted frame in the bookmark column when the left/right-not-synced option is on. Otherwise it is
 * the renderer's current-cell rectangle, drawn in overwrite or insert style by program mode. In
 * RISM and MIX modes, cells registered for the conditional device test are framed in the
 * device-test color. A command with arguments opens a frame that its argument cells continue
 * through m_commandFlag, m_commandblockID and m_commandRow, so it relies on the command cell being
 * drawn before its argument cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Domain.Managed.Lang;
using DrawingGrid = Mileria.GXW3.Domain.Managed.Grid;

using ModelCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using EnumType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ViewMode = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine;

using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LDEditorPresentationModel = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// グリッドの静的セルの描画担当をするRendererクラスです。
    /// </summary>
    public class LDEditorGridStaticCellRenderer : GridStaticCellRenderer
    {
        /// <summary>
        /// グリッドのModel
        /// </summary>
        protected LDEditorGridModel m_editorGridModel = null;

        /// <summary>
        /// グリッドの描画メソッドを持つクラスのインスタンス
        /// </summary>
        private Editor.Renderer.LDStateRendererBase m_stateRenderer = null;

        /// <summary>
        /// 命令探索用のラダーブロックID
        /// </summary>
        private Id m_commandblockID = null;

        /// <summary>
        /// 列「ブックマーク」:削除以前の列番号
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;

        /// <summary>
        /// 列「ブックマーク」:現在行を示す点線の太さ
        /// </summary>
        protected readonly float WIDTH_BOOKMARKCELL_DOTTED_LINE = 1F;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="grid">描画対象のグリッドのコントロール</param>
        /// <param name="cellModel">グリッドのセルのModel</param>
        /// <param name="model">グリッドのEditorModel</param>
        public LDEditorGridStaticCellRenderer(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel model)
            : base(grid, cellModel)
        {

            // The model must not be null, because the constructor calls GetRenderer on it at once
            // and every draw method goes through it.
            this.m_editorGridModel = model;
            // Renderer取得
            this.m_stateRenderer = m_editorGridModel.GetRenderer();

            // 分岐条件デバイスのフラグをリセット
            this.m_commandFlag = false;
            // Starting with no pending command means an argument cell drawn before any command
            // cell gets no frame extension.
            this.m_commandRow = 0;

            // 左上(ロゴ)のセル選択機能追加。
            //  上記セルの右クリックで表示されるメニューを表示するため、ボタンを追加する。
            try
            {
                // Any exception from AddButton is ignored, so construction still succeeds and the
                // renderer then simply works without the cell button.
                this.AddButton(new GridCellButton(this));
            }
            catch
            {
                // ボタン追加に失敗したら諦める
            }
        }

        /// <summary>
        /// セルを描画します。
        /// </summary>
        /// <param name="g">描画用Graphicsオブジェクト</param>
        /// <param name="clientRectangle">描画対象矩形</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="style">スタイル</param>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Only LDSystemException is caught here; any other exception from the renderer passes
            // up to the grid.
            try
            {
                // Background is drawn before foreground so the foreground is not painted over;
                // CurrentCell is passed so the renderer can style the current cell differently.
                this.m_editorGridModel.GetRenderer().DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);
                // The conditional device outline on the next line comes after the foreground so
                // the frame lies on top of the cell contents.
                this.m_editorGridModel.GetRenderer().DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);
                // 分岐条件デバイス：アウトライン描画
                this.OnOutlineCondDeviceTestCell(g, clientRectangle, rowIndex, colIndex, style);

            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException e)
            {
                // The error is shown through the editor's message dialog, and the cell keeps
                // whatever had been painted before the failure.
                Exception.LDEditorErrorMessage.ShowErrorMessage(e);
            }
        }

        /// <summary>
        /// セル上のボタンを描画します。
        /// </summary>
        /// <param name="button">描画するボタン</param>
        /// <param name="g">描画用Graphicsオブジェクト</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="bActive">アクティブフラグ</param>
        /// <param name="style">スタイル</param>
        protected override void OnDrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            // The base class paints the standard button first, and the editor renderer then draws
            // its own look on top of it.
            base.OnDrawCellButton(button, g, rowIndex, colIndex, bActive, style);
            // 描画
            this.m_editorGridModel.GetRenderer().DrawCellButton(button, g, rowIndex, colIndex, bActive, style);

        }
        /// <summary>
        /// セルボタンのレイアウトを行います
        /// </summary>
        /// <param name="rowIndex">対象セルの行番号</param>
        /// <param name="colIndex">対象セルの列番号</param>
        /// <param name="style">対象セルのスタイル</param>
        /// <param name="innerBounds">対象セルの内部矩形</param>
        /// <param name="buttonsBounds">ボタンの矩形配列</param>
        /// <returns>ボタンを配置した後の残りの矩形</returns>
        protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
        {
            // Starts as the full inner rectangle, so if the renderer's layout throws, the cell
            // content keeps all the space and the button rectangles are left as the renderer last
            // set them.
            Rectangle leftInnerBounds = innerBounds;
            try
            {
                // The renderer fills buttonsBounds with button positions and returns the part of
                // innerBounds left for the cell content.
                leftInnerBounds = this.m_editorGridModel.GetRenderer().Layout(rowIndex, colIndex, style, innerBounds, buttonsBounds, this.CurrentCell);
            }
            catch
            {
                // 握りつぶす
            }

            return leftInnerBounds;
        }

        #region カレントセルのアウトライン描画関連
        /// <summary>
        /// カレントセルのアウトラインを描画します。
        /// </summary>
        /// <param name="g">描画に使うGraphicsオブジェクト。</param>
        /// <param name="r">カレントセルの矩形。</param>
        protected override void OnOutlineCurrentCell(Graphics g,
                                                  Rectangle r)
        {

            //枠線色をモードによって切替
            EnumType.LD_MODE_TYPE curMode = this.m_editorGridModel.PlatformAdapter.GetPrgMode(this.m_editorGridModel.LdBodyId); 

            // The cast gives null when the grid is not hosted in an LDEditorSplitterControl, and
            // then the outline is always drawn.
            LDEditorSplitterControl splitterControl = this.CurrentCell.Grid.Parent as LDEditorSplitterControl;
            if (splitterControl != null)
            {
                // For example, a split into 2 rows and 1 column makes RowCount 2, so only the pane
                // that is the active control shows the current-cell outline.
                if (1 < splitterControl.RowCount || 1 < splitterControl.ColumnCount)
                {
                    // 分割表示の時はグリッドがアクティブな時にのみ描画
                    if (!this.CurrentCell.Grid.IsActiveControl)
                    {
                        // Returning here also skips the conditional device outline for the current
                        // cell.
                        return;
                    }
                }
            }

            // ブックマークセルに表示されるカレントセル位置表示を行います。
            if (this.m_editorGridModel.Option.IsLeftRightNotSync && COL_BOOKMARKCELL == this.CurrentCell.ColIndex)
            {

                // The corners sit on the last pixel inside the rectangle: for r.X = 10 and Width =
                // 20, the right edge is at x = 29, not 30.
                Point leftTop = new Point(r.X, r.Y);
                Point rightTop = new Point(r.X + r.Width - 1, r.Y);
                Point leftBottom = new Point(r.X, r.Y + r.Height - 1);
                Point rightBottawm = new Point(r.X + r.Width - 1, r.Y + r.Height - 1);

                // A narrow horizontal hatch with a fully transparent background, used as a pen on
                // vertical lines, alternates colored and see-through pixels down the line, which
                // gives a dotted vertical edge in the overwrite-mode color.
                using (
                    System.Drawing.Drawing2D.HatchBrush brushVertical = new System.Drawing.Drawing2D.HatchBrush(
                        System.Drawing.Drawing2D.HatchStyle.NarrowHorizontal,
                        this.m_editorGridModel.FontColor.OverWriteMode,
                        Color.FromArgb(0, 0, 0, 0)))
                {

                    // The pen is the same width as the dotted-line constant, so the line is one
                    // pixel wide and the hatch pattern shows as dots.
                    using (
                        Pen penVertical = new Pen(brushVertical, WIDTH_BOOKMARKCELL_DOTTED_LINE))
                    {
                        g.DrawLine(penVertical, leftTop, leftBottom);
                        g.DrawLine(penVertical, rightTop, rightBottawm);
                    }
                }

                // The horizontal edges use the vertical hatch for the same reason, so their dots
                // alternate along x.
                using (
                    System.Drawing.Drawing2D.HatchBrush brushHorizon = new System.Drawing.Drawing2D.HatchBrush(
                        System.Drawing.Drawing2D.HatchStyle.NarrowVertical,
                        this.m_editorGridModel.FontColor.OverWriteMode,
                        Color.FromArgb(0, 0, 0, 0)))
                {

                    using (
                        Pen penHorizon = new Pen(brushHorizon, WIDTH_BOOKMARKCELL_DOTTED_LINE))
                    {
                        g.DrawLine(penHorizon, leftTop, rightTop);
                        g.DrawLine(penHorizon, leftBottom, rightBottawm);
                    }
                }
                // The bookmark column gets only this dotted frame: the normal current-cell
                // rectangle and the conditional device outline are not drawn.
                return;
            }

            // Only RISS and MIX modes follow the processor's overwrite/insert state; every other
            // mode draws the current cell as in overwrite mode, which is why true is passed below.
            if (EnumType.LD_MODE_TYPE.RISS == curMode
                || EnumType.LD_MODE_TYPE.MIX == curMode)
            {
                // 上書きモードか挿入モードかにより描画を切り替える
                this.m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, this.m_editorGridModel.FontColor, this.m_editorGridModel.GetProcessor().IsOverwriteMode);
            }
            else
            {
                this.m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, this.m_editorGridModel.FontColor, true);
            }

            // In RISM and MIX modes the conditional device frame is drawn again here with the
            // current cell's own row, column and style, so it sits on top of the current-cell
            // rectangle.
            if (EnumType.LD_MODE_TYPE.RISM == curMode
                || EnumType.LD_MODE_TYPE.MIX == curMode)
            {
                // 分岐条件デバイス：アウトライン描画
                this.OnOutlineCondDeviceTestCell(g, r, this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentStyle);

            }
        }

        /// <summary>
        /// 分岐条件デバイスを囲います。
        /// </summary>
        /// <param name="g">描画用Graphicsオブジェクト</param>
        /// <param name="clientRectangle">描画対象矩形</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="style">スタイル</param>
        protected void OnOutlineCondDeviceTestCell(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style)
        {
            //枠線色をモードによって切替
            EnumType.LD_MODE_TYPE curMode = this.m_editorGridModel.PlatformAdapter.GetPrgMode(this.m_editorGridModel.LdBodyId);

            // In any other mode the method draws nothing and leaves the pending command state as
            // it is.
            if (EnumType.LD_MODE_TYPE.RISM == curMode
                || EnumType.LD_MODE_TYPE.MIX == curMode)
            {
                // The as cast gives null for values that are not ViewCell, and null fails every
                // type test below.
                LadderViewCell.ViewCell vCell = style.CellValue as LadderViewCell.ViewCell;

                // Only element, variable, pointer and END cells start the check; other cell kinds
                // are never framed here.
                if (vCell is LadderViewCell.ElementViewCell
                    || vCell is LadderViewCell.VariableViewCell
                    || vCell is LadderViewCell.PointerViewCell
                    || vCell is LadderViewCell.EndViewCell)
                {
                    // If no conditional device test is registered at all, the per-cell lookups
                    // below are skipped.
                    if (this.m_editorGridModel.PlatformAdapter.CheckCondDeviceTestRegistered())
                    {
                        // 現在行が条件付きデバイス実行対象行かどうかチェックする。
                        LDEditorGridControl gridControl = (LDEditorGridControl)this.Grid;
                        // The view model is looked up with this grid control's ID, so each grid
                        // control gets its block and position data from its own model.
                        LDEditorPresentationModel presentationModel = this.m_editorGridModel.GetLadderViewModel(gridControl.LDEditorGridControlID);
                        // Grid rows are shifted by ViewMode.ROW_OFFSET before the lookup; a null
                        // ID means the row belongs to no ladder block, and nothing is drawn.
                        Id ladBlockId = presentationModel.GetLadderBlockID(rowIndex - ViewMode.ROW_OFFSET);
                        // Blocks that are not translated are never framed.
                        if (ladBlockId != null && presentationModel.LadderModel.IsTranslatedBlock(ladBlockId))
                        {
                            // The grid position is first made relative to the block, then
                            // converted to a normal model position, because registrations are
                            // checked in model coordinates.
                            DrawingGrid.GridPos pos = gridControl.GetGridPos(rowIndex, colIndex, ladBlockId);
                            DrawingGrid.GridPos modelPos = presentationModel.ConvertToNormalModelPos(ladBlockId, pos);

                            // The registration check below is done per POU, so the name of the POU
                            // that owns this ladder body is passed with the block and position.
                            string pouName = m_editorGridModel.PlatformAdapter.GetParentPouName(presentationModel.LadderModel.LDBody.Id);

                            if (this.m_editorGridModel.PlatformAdapter.IsCondDeviceTestRegisteredCell(ladBlockId, modelPos, pouName))
                            {
                                // モデル座標でチェック
                                if (vCell is LadderViewCell.CommandViewCell)
                                {
                                    // A 2-pixel pen in the device-test color; the coordinates
                                    // below are inset by 1 so the thick line stays inside the
                                    // cell.
                                    using (Pen p = new Pen(m_stateRenderer.GetDeviceTestColor(), 2))
                                    {
                                        // The top and bottom bars run the full cell width so they
                                        // join the bars drawn on the following argument cells.
                                        g.DrawLine(p, new Point(clientRectangle.Left, clientRectangle.Top + 1), new Point(clientRectangle.Right, clientRectangle.Top + 1));      // 上バー描画
                                        g.DrawLine(p, new Point(clientRectangle.Left, clientRectangle.Bottom - 1), new Point(clientRectangle.Right, clientRectangle.Bottom - 1));  // 下バー描画
                                        // Only the command cell gets a left bar, because it is the
                                        // left end of the frame.
                                        g.DrawLine(p, new Point(clientRectangle.Left + 1, clientRectangle.Top + 1), new Point(clientRectangle.Left + 1, clientRectangle.Bottom - 1));  // 左バー描画
                                        // A command without arguments is closed in its own cell
                                        // with the right bar, and no state is carried forward.
                                        if ((vCell as LadderViewCell.ElementViewCell).Element.Args.Count == 0)
                                        {
                                            // 引数がない命令は最終セルで判定。
                                            g.DrawLine(p, new Point(clientRectangle.Right - 1, clientRectangle.Top + 1), new Point(clientRectangle.Right - 1, clientRectangle.Bottom - 1));  // 右バー描画
                                            // Clearing the flag keeps later argument cells from
                                            // extending a frame that is already closed.
                                            m_commandFlag = false;
                                        }
                                        else
                                        {
                                            // 命令の最後の引数を描画するために情報を更新。
                                            m_commandFlag = true;
                                            // The block ID and model row are remembered so that
                                            // only argument cells in the same block and model row
                                            // continue this frame.
                                            m_commandblockID = ladBlockId;
                                            m_commandRow = modelPos.Row;
                                        }

                                    }

                                }
                                else
                                {
                                    // 命令以外の対象枠を四角で囲う
                                    using (Pen p = new Pen(m_stateRenderer.GetDeviceTestColor(), 2))
                                    {
                                        // The rectangle is moved in and shrunk: a cell at 0,0 with
                                        // size 40×20 becomes 1,1 with size 38×18, so the 2-pixel
                                        // border stays inside the cell.
                                        Rectangle rect = clientRectangle;
                                        rect.Offset(1, 1);
                                        rect.Width -= 2;
                                        rect.Height -= 2;
                                        g.DrawRectangle(p, rect);
                                    }
                                }
                            }
                            else if (vCell is LadderViewCell.ArgumentViewCell
                                        && m_commandFlag
                                        && m_commandblockID != null
                                        && ladBlockId == m_commandblockID
                                        && m_commandRow == modelPos.Row)
                            {
                                // 命令を囲う
                                using (Pen p = new Pen(m_stateRenderer.GetDeviceTestColor(), 2))
                                {
                                    // Argument cells continue the open frame with top and bottom
                                    // bars only, and have no left bar.
                                    g.DrawLine(p, new Point(clientRectangle.Left, clientRectangle.Top + 1), new Point(clientRectangle.Right, clientRectangle.Top + 1));      // 上バー描画
                                    g.DrawLine(p, new Point(clientRectangle.Left, clientRectangle.Bottom - 1), new Point(clientRectangle.Right, clientRectangle.Bottom - 1));  // 下バー描画
                                    // The frame is closed on the argument whose number equals the
                                    // element's argument count; with 3 arguments, argument 3 draws
                                    // the right bar.
                                    if ((vCell as LadderViewCell.ArgumentViewCell).ArgNumber == (vCell as LadderViewCell.ElementViewCell).Element.Args.Count)
                                    {
                                        // The right bar is inset by 1, like the left bar drawn on
                                        // the command cell.
                                        g.DrawLine(p, new Point(clientRectangle.Right - 1, clientRectangle.Top + 1), new Point(clientRectangle.Right - 1, clientRectangle.Bottom - 1));  // 右バー描画
                                        // 命令の逆探索のための情報を更新。
                                        m_commandFlag = false;
                                        // All three values are reset, so a later argument cell
                                        // matches only after a new command cell sets them again.
                                        m_commandblockID = null;
                                        m_commandRow = 0;

                                    }

                                }

                            }
                        }
                    }
                }
            }
        }
        #region 分岐条件デバイス用

        /// <summary>
        /// 分岐条件デバイスのリスト
        /// </summary>
        public List<Tuple<int, int>> DeviceTestList { get; set; }
        #region 命令の逆探索フラグ
        /// <summary>
        /// 命令が存在する場合のみの逆探索制御用
        /// </summary>
        private bool m_commandFlag { get; set; }
        /// <summary>
        /// 命令探索用Rowを取得
        /// </summary>
        private int m_commandRow { get; set; }
        #endregion
        #endregion
        #endregion
    }
}
