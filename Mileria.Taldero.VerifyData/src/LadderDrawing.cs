/*
 * Renders ladder-program comparison data as bitmaps for the screen view and for print or print
 * preview. Mapping and Zoom position and scale the element lists of both compared sides through
 * LadderPosMapper, and Draw or DrawForPrintPreview then paints one list into a bitmap. Both
 * drawing paths meet in DrawLadder, which draws the column header first, then each row's header,
 * its cells and its right border, then an optional focus highlight. Each cell's ClassType picks
 * its drawer from DrawerTable. Geometry comes from the shared image manager: scale, margins,
 * header sizes and the focus cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Mileria.Taldero.VerifyData.Ladder;
using Mileria.Taldero.VerifyData.Ladder.IF;
using Mileria.Taldero.VerifyData.LadderDraw;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ラダー画像作成処理クラス
    /// </summary>
    public class LadderDrawing : DrawingBase
    {
        /// <summary>
        /// ラダー画像管理
        /// </summary>
        protected LadderVerifyImageManager LadderImageManager
        {
            // The as cast gives null instead of throwing when the base ImageManager is not a
            // LadderVerifyImageManager.
            get
            {
                return ImageManager as LadderVerifyImageManager;
            }
        }

        /// <summary>
        /// ヘッダー行背景色
        /// </summary>
        readonly Color HeaderBackgroudColor = Color.FromArgb(191, 191, 191);

        /// <summary>
        /// ヘッダー行枠色
        /// </summary>
        readonly Color HeaderFrameColor = Color.FromArgb(140, 140, 140);

        /// <summary>
        /// 画像作成アダプタテーブル
        /// </summary>
        readonly Dictionary<ClassType, DrawBaseCell> DrawerTable = new Dictionary<ClassType, DrawBaseCell>()
            {
            { ClassType.Ld,new DrawLdCell()},
            { ClassType.Ldp,new DrawLdpCell()},
            { ClassType.Ldf,new DrawLdfCell()},
            { ClassType.Ldi,new DrawLdiCell()},
            { ClassType.Ldpi,new DrawLdpiCell()},
            { ClassType.Ldfi,new DrawLdfiCell()},
            { ClassType.Egp,new DrawEgpCell()},
            { ClassType.Egf,new DrawEgfCell()},
            { ClassType.Coil,new DrawCoilCell()},
            { ClassType.Arg,new DrawArgCell()},
            { ClassType.Command,new DrawCommandCell()},
            { ClassType.McName,new DrawMcnameCell()},
            { ClassType.Variable,new DrawVariableCell()},
            { ClassType.Dst,new DrawDstCell()},
            { ClassType.Ret,new DrawRetCell()},
            { ClassType.Mep,new DrawMepCell()},
            { ClassType.Mef,new DrawMefCell()},
            { ClassType.Inv,new DrawInvCell()},
            { ClassType.End,new DrawEndCell()},
            { ClassType.Hline,new DrawHlineCell()},
            { ClassType.Pointer,new DrawPointerCell()},
            { ClassType.StepNo,new DrawStepnoCell()},
            { ClassType.McNestNo,new DrawMcnestnoCell()},
            { ClassType.Statement,new DrawStatementCell()},
            { ClassType.Note,new DrawNoteCell()},
            { ClassType.PiStatement,new DrawPistatementCell()},
            { ClassType.Blank,new DrawBlankCell()},
            { ClassType.Disable,new DrawDisableCell()},
            { ClassType.FunctionBlock,new DrawFunctionblockCell()},
            { ClassType.Function,new DrawFunctionCell()},
             { ClassType.Ist,new DrawIstCell()},
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="manager">画像管理クラス</param>
        public LadderDrawing(LadderVerifyImageManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// マッピング
        /// </summary>
        /// <typeparam name="T">ドキュメントクラス</typeparam>
        /// <param name="src">基準ソース</param>
        /// <param name="dest">COMPARE</param>
        public override void Mapping<T>(List<T> src, List<T> dest)
        {
            // Both lists get the same row header width, so positions on the two sides are worked
            // out on the same basis.
            var mapping = new LadderPosMapper();
            // 基準ソース、比較先にそれぞれの位置情報を付加する
            mapping.Mapping(src as List<IHtmlElement>, LadderImageManager.RowHeaderWidth);
            mapping.Mapping(dest as List<IHtmlElement>, LadderImageManager.RowHeaderWidth);
        }

        /// <summary>
        /// 位置調整（拡大）
        /// </summary>
        /// <typeparam name="T">ドキュメントクラス</typeparam>
        /// <param name="src">基準ソース</param>
        /// <param name="dest">COMPARE</param>
        /// <param name="scale">1％ - 5000％</param>
        public override void Zoom<T>(List<T> src, List<T> dest, int scale)
        {
            // 基準ソース、比較先にそれぞれ指定の拡大率を調整する
            LadderPosMapper.Zoom(src as List<IHtmlElement>, scale);
            // Each side is scaled by the same factor, so positions on the two sides stay
            // comparable.
            LadderPosMapper.Zoom(dest as List<IHtmlElement>, scale);
        }

        /// <summary>
        /// 画像作成
        /// </summary>
        /// <typeparam name="T">ドキュメントクラス</typeparam>
        /// <param name="parts">表示要素</param>
        /// <param name="area">表示領域</param>
        /// <param name="image">再利用画像</param>
        /// <param name="drawFocus">フォーカス画像作成可能か</param>
        /// <returns>画像データ</returns>
        public override Bitmap Draw<T>(List<T> parts, RectangleF area, Bitmap image, bool drawFocus = true)
        {
            // The return value must be used, because PrintPage may dispose the passed image and
            // return a new one.
            return PrintPage(parts as List<IHtmlElement>, area, image, drawFocus);
        }

        /// <summary>
        /// 印刷プレビュー用画像作成
        /// </summary>
        /// <typeparam name="T">ドキュメントクラス</typeparam>
        /// <param name="parts">表示要素</param>
        /// <param name="area">表示領域</param>
        /// <param name="isPrint">印刷か？</param>
        /// <returns>画像データ</returns>
        public override Bitmap DrawForPrintPreview<T>(List<T> parts, RectangleF area, bool isPrint)
        {
            // The preview path never reuses a bitmap and never draws focus.
            return PrintPageForPrintPreview(parts as List<IHtmlElement>, area, isPrint);
        }

        /// <summary>
        /// 印刷用画像作成
        /// </summary>
        /// <param name="ladderElement">ラダー要素</param>
        /// <param name="drawArea">印刷領域</param>
        /// <param name="image">再利用画像</param>
        /// <param name="drawFocus">フォーカス描画可能か</param>
        /// <returns>画像データ</returns>
        private Bitmap PrintPage(List<IHtmlElement> ladderElement, RectangleF drawArea, Bitmap image, bool drawFocus = true)
        {

            // 再利用できるかどうかを判定
            Bitmap bitmap = image;
            // A passed bitmap is reused only when it already covers the full draw area.
            if (bitmap != null)
            {
                // A too-small bitmap is disposed here, so the caller's reference becomes unusable
                // and only the returned bitmap is valid.
                if (bitmap.Width < drawArea.Width || bitmap.Height < drawArea.Height)
                {
                    bitmap.Dispose();
                    // This replacement is sized exactly to the draw area, without the
                    // MinBitmapWidth/MinBitmapHeight floor used for a fresh bitmap.
                    bitmap = new Bitmap((int)drawArea.Width, (int)drawArea.Height);
                }
            }
            else
            {
                // With no bitmap to reuse, each side is at least the minimum size; for example, a
                // 0×0 area still gives a MinBitmapWidth×MinBitmapHeight bitmap.
                bitmap = new Bitmap(Math.Max((int)drawArea.Width, MinBitmapWidth),
                    Math.Max((int)drawArea.Height, MinBitmapHeight));
            }
            // The Graphics object is disposed before the bitmap is returned, so every drawing call
            // is finished by then.
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // 色を塗りつぶす
                graphics.Clear(Color.White);

                // 感熱紙サイズの枠を描く
                RectangleF recFrame = new RectangleF(0, 0, ImageManager.DrawFrame.Width, ImageManager.DrawFrame.Height);
                // The frame covers the manager's DrawFrame size from the origin, drawn white on
                // white with a 0.1 pen.
                ImageManager.DrawRect(graphics, recFrame, Color.White, Color.White, 0.1f);

                // 画像作成
                DrawLadder(graphics, ladderElement, drawArea, drawFocus);
            }
            return bitmap;
        }

        /// <summary>
        /// 印刷プレビュー用画像作成
        /// </summary>
        /// <param name="ladderElement">ラダー要素</param>
        /// <param name="drawArea">印刷領域</param>
        /// <param name="isPrint">印刷か？</param>
        /// <returns>画像データ</returns>
        private Bitmap PrintPageForPrintPreview(List<IHtmlElement> ladderElement, RectangleF drawArea, bool isPrint)
        {
            // A new Bitmap(width, height) starts fully transparent, so without the Clear below a
            // preview image keeps a transparent background.
            Bitmap bitmap = new Bitmap(Math.Max((int)drawArea.Width, MinBitmapWidth),
                Math.Max((int)drawArea.Height, MinBitmapHeight));
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Only printed output gets a white background; previews stay transparent.
                if (isPrint)
                { // 印刷の場合、Printに作成した画像を出力するため、背景色を描く。
                    graphics.Clear(Color.White);
                }
                DrawLadder(graphics, ladderElement, drawArea, false);
            }
            return bitmap;
        }

        /// <summary>
        /// ラダー作成
        /// </summary>
        /// <param name="graphics">描画領域</param>
        /// <param name="ladderRows">描画データ</param>
        /// <param name="drawArea">描画範囲</param>
        /// <param name="drawFocus">フォーカス描画フラグ</param>
        private void DrawLadder(Graphics graphics, List<IHtmlElement> ladderRows, RectangleF drawArea, bool drawFocus)
        {
            // 描画要素がビューに含まれるか
            RectangleF viewRect = ImageManager.CreateViewRect(drawArea);

            // The first row supplies the column positions for the header; an empty list passes
            // null, and DrawColumnHeader then draws nothing.
            DrawColumnHeader(graphics, viewRect, drawArea, ladderRows.Count == 0 ? null : ladderRows[0]);

            // This clip is set after the column header is drawn, so it limits only row headers,
            // cells, right lines and the focus highlight.
            graphics.SetClip(ImageManager.CreateImageRect(drawArea));
            foreach (var rowElement in ladderRows)
            {
                // The reference comparison with the final list element marks the last row, whose
                // header is not extended by the extra pixel.
                DrawRowHeader(graphics, viewRect, rowElement, rowElement == ladderRows[ladderRows.Count - 1]);
                // Cells outside the view rectangle are skipped before any drawer lookup.
                foreach (var cell in rowElement.SearchTagAll("td", null))
                {
                    // 領域内かをチェック
                    if (viewRect.IntersectsWith(cell.Position))
                    {
                        // 定義種別を取得
                        var type = cell.ClassType;
                        DrawBaseCell drawer = null;
                        // Unknown cells are never drawn, and types missing from DrawerTable leave
                        // drawer null, so those cells are skipped silently.
                        if (type != ClassType.Unknown)
                        {
                            DrawerTable.TryGetValue(type, out drawer);
                            if (drawer != null)
                            {
                                // Each type uses the single drawer instance held in DrawerTable,
                                // so all drawing calls share it.
                                drawer.Draw(LadderImageManager, graphics, cell);
                            }
                        }
                    }
                }
                // Drawn after the row's cells so the border sits on top of them.
                DrawRightLine(graphics, rowElement, viewRect);
            }
            // The focus highlight is drawn last so it lies over the cells; print preview always
            // passes false here.
            if (drawFocus && LadderImageManager.FocusCell != null)
            {
                var mgr = LadderImageManager.DiffManager as LadderDiffManager;
                // In merge edit mode the whole merge unit is highlighted instead of the single
                // focus cell.
                if (mgr.EditMode == MergeEditMode.MergeEdit)
                {
                    // フォーカスセルがマージ編集の境界セルの内容と一致する場合、マージ対象ユニットの全体を描画する
                    var compCell = LadderImageManager.FocusCell;
                    // A null result means the focus cell belongs to no merge unit, and nothing is
                    // highlighted.
                    var rows = mgr.GetMargeUnitRows((int)compCell.CompSide, compCell);
                    if (rows != null)
                    {
                        // 描画矩形
                        float minLeft = float.MaxValue, maxRight = float.MinValue, minTop = float.MaxValue, maxBottom = float.MinValue;
                        // The bounding box is the union over all rows; for example, rows spanning
                        // x 10–200, y 0–20 and x 10–300, y 20–40 give the rectangle (10, 0, 290,
                        // 40).
                        foreach (var row in rows)
                        {
                            float rowLeft = row.Contents.Min(s => s.Position.Left);
                            float rowRight = row.Contents.Max(s => s.Position.Right);
                            float rowTop = row.Contents.Min(s => s.Position.Top);
                            float rowBottom = row.Contents.Max(s => s.Position.Bottom);

                            // Each of these four lines keeps the smaller or larger of the running
                            // bound and this row's bound.
                            minLeft = minLeft <= rowLeft ? minLeft : rowLeft;
                            maxRight = maxRight >= rowRight ? maxRight : rowRight;
                            minTop = minTop <= rowTop ? minTop : rowTop;
                            maxBottom = maxBottom >= rowBottom ? maxBottom : rowBottom;
                        }
                        var rec = new RectangleF(minLeft, minTop, (maxRight - minLeft), (maxBottom - minTop));
                        if (viewRect.IntersectsWith(rec))
                        {
                            // 領域内
                            ImageManager.DrawTranslucentRect(graphics, rec, Color.Blue, Color.Blue, 20, 0.1f);
                        }
                    }
                }
                else if (viewRect.IntersectsWith(LadderImageManager.FocusCell.Position))
                {
                    // The rectangle copies the focus cell's position and is drawn as a red outline
                    // with no fill.
                    RectangleF rect = new RectangleF(LadderImageManager.FocusCell.Position.X,
                                                    LadderImageManager.FocusCell.Position.Y,
                                                    LadderImageManager.FocusCell.Position.Width,
                                                    LadderImageManager.FocusCell.Position.Height);
                    ImageManager.DrawRect(graphics, rect, Color.Red, Color.Empty, 0.1f);
                }
            }
            // Clearing the clip leaves the Graphics object unclipped for any later drawing.
            graphics.ResetClip();
        }

        /// <summary>
        /// 右線を書く
        /// </summary>
        /// <param name="graphics">描画領域</param>
        /// <param name="rowElement">行要素</param>
        /// <param name="viewRect">ビュー領域</param>
        private void DrawRightLine(Graphics graphics, IHtmlElement rowElement, RectangleF viewRect)
        {
            // The row's last td gives the right edge of the row, so the row needs at least one td.
            var tds = rowElement.SearchTagAll("td", null);
            // If the last cell is not visible, no border is drawn for this row.
            var cell = tds[tds.Count - 1];
            if (!viewRect.IntersectsWith(cell.Position))
            {
                return;
            }
            // 行で一番右のセル（1－3列目のセル位置がずれると利用不能）のセル右位置に 縦線を引く
            PointF start = new PointF(cell.Position.X + cell.Position.Width - 1f, cell.Position.Y);
            // The line runs one pixel inside the cell's right edge; for X 100 and width 70 it is
            // at x 169, from the cell's top to its bottom.
            PointF end = new PointF(cell.Position.X + cell.Position.Width - 1f, cell.Position.Y + cell.Position.Height);
            ImageManager.DrawLine(graphics, start, end, Color.Black, 0.2f);
        }

        /// <summary>
        /// 行ヘッダー描画
        /// </summary>
        /// <param name="graphics">描画領域</param>
        /// <param name="viewRect">ビュー領域</param>
        /// <param name="rowElement">行要素</param>
        /// <param name="last">最終行</param>
        private void DrawRowHeader(Graphics graphics, RectangleF viewRect, IHtmlElement rowElement, bool last)
        {
            // The header sits immediately left of the row's first cell and is RowHeaderWidth times
            // Scale wide, less one pixel; for width 40 at scale 1.5 it starts 60 left of the cell
            // and is 59 wide.
            var rowCell = rowElement.SearchTagAll("td", null)[0];
            var rect = new RectangleF(rowCell.Position.X - LadderImageManager.RowHeaderWidth * ImageManager.Scale,
                rowCell.Position.Y, LadderImageManager.RowHeaderWidth * ImageManager.Scale - 1f, rowCell.Position.Height + (last ? 0 : 1));

            // Visibility is judged by the first cell, not by the header rectangle itself.
            if (!viewRect.IntersectsWith(rowCell.Position))
            {
                return;
            }
            ImageManager.DrawRect(graphics, rect, HeaderFrameColor, HeaderBackgroudColor, 0.1f);
            // Blank lines get the grey header box but no row number.
            if (rowElement.BlankLine)
            {
                return;
            }
            // The shown number is the row's DisplayRowNo, centred both ways in the header box.
            ImageManager.DrawText(graphics,
                ((LadderElement)rowElement).DisplayRowNo.ToString(),
                rect, VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                Color.Black, FontStyle.Regular);
        }

        /// <summary>
        /// ラダーヘッダー描画
        /// </summary>
        /// <param name="graphics">描画領域</param>
        /// <param name="viewRect">ビュー領域</param>
        /// <param name="drawArea">描画範囲</param>
        /// <param name="rowElement">行要素</param>
        private void DrawColumnHeader(Graphics graphics, RectangleF viewRect, RectangleF drawArea, IHtmlElement rowElement)
        {
            if (rowElement == null)
            {
                return;
            }
            // Clipping to the fixed header band, which starts at the view margin and is the draw
            // area's width, keeps header boxes from spilling into the rows.
            graphics.SetClip(new Rectangle(ImageManager.ViewMargin.Width, ImageManager.ViewMargin.Height,
                (int)drawArea.Width, (int)LadderImageManager.FixedHeaderHeight + 1));
            var tds = rowElement.SearchTagAll("td", null);
            // The highest column index covered by any cell; a ColSpan of 0 counts as one column,
            // so a cell at column 4 with ColSpan 2 gives 5.
            var maxCol = tds.Max(col => col.ColumnNo + (col.ColSpan == 0 ? 0 : col.ColSpan - 1));
            // 列番号欄は固定 + 列番号はゼロから始まっているので+1してあげる
            float posX = (float)(tds[0].Position.X + 70f * ImageManager.Scale * 2f);
            // Columns 2 up to maxCol − 1 are labelled col − 1; with maxCol 5 this draws boxes
            // numbered 1, 2 and 3.
            for (int col = 2; col < maxCol; col++)
            {
                // Header boxes are placed from the view's top plus the vertical margin, so they
                // stay fixed while rows scroll.
                var rect = new RectangleF(posX, viewRect.Y + ImageManager.ViewMargin.Height,
                    (float)(70f * ImageManager.Scale),
                    LadderImageManager.FixedHeaderHeight - 1f);
                // The final header box is one pixel narrower, keeping its right frame inside the
                // last column.
                if (col == maxCol - 1)
                {
                    rect.Width -= 1f;
                }
                ImageManager.DrawRect(graphics, rect, HeaderFrameColor, HeaderBackgroudColor, 0.1f);
                ImageManager.DrawText(graphics, (col - 1).ToString(), rect,
                    VerifyImageManager.DirectionVertical.Middle, VerifyImageManager.DirectionHorizontal.Middle,
                    Color.Black, FontStyle.Regular);
                // Each box advances by one column width of 70 times the current scale.
                posX += (float)(70f * ImageManager.Scale);
            }
            // The header clip is removed so DrawLadder can set its own cell clip next.
            graphics.ResetClip();
        }
    }
}
