/*
 * Draws a ladder cell for an instruction that takes no arguments. It first draws the cell's
 * vertical line, then a symbol chosen by the cell's renderer key: an inverter mark for INV, or an
 * arrow for MEP and MEF. It then draws a horizontal line across the whole cell at a height taken
 * from GetHLineHeight. Symbol sizes are this class's constants scaled by the body data's scale,
 * and the pen colour comes from the state color object given the row, column and current cell.
 * Grid or cell mismatches and unknown keys raise a programming error, while running out of memory
 * during drawing is reported as an out-of-memory error.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Point = System.Drawing.Point;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 引数なし命令レンダラ
    /// </summary>
    /// <param name="fontcolor">色情報</param>
    /// <param name="optionData">オプションデータ</param>
    /// <param name="ldBodyData">LDボディデータ</param>
    /// <param name="stateColor">状態色オブジェクト</param>
    internal class LDNoArgElementCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// 矢印を書く場合の間隔
        /// </summary>
        private readonly int SYMBOL_WIDTH = 10;
        /// <summary>
        /// 矢印を書く場合の縦幅
        /// </summary>
        private readonly int SYMBOL_HEIGHT = 7;

        /// <summary>
        /// 翼幅(両翼)
        /// </summary>
        private readonly int ARROW_SIZE_BASE = 7;

        /// <summary>
        /// 影分幅
        /// </summary>
        private readonly int SHADOW_WIDTH = 2;

        /// <summary>
        /// 矢印の高さ
        /// </summary>
        private readonly int ARROW_SIZE_APEX_TO_BOWL = 5;

        /// <summary>
        /// インバータを書く場合の線の太さ
        /// </summary>
        private readonly float INV_LINE_WIDTH = 2f;

        /// <summary>
        /// 引数なし命令レンダラ
        /// </summary>
        /// <param name="fontcolor">色情報</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態色オブジェクト</param>
        public LDNoArgElementCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// セル下地の前景を描画
        /// </summary>
        /// <param name="g">グラフィックス オブジェクト</param>
        /// <param name="clientRectangle">セーフ　クライアント　ボックスが存在する枠を定義するグラフィックを面積の座標系における四角形を含みます。</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">プロパティ値とセルのデータを含むオブジェクト</param>
        /// <param name="currentCell">Represents any cell with a focus.</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle,
            int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style,
            Syncfusion.Windows.Forms.Grid.GridCurrentCell currentCell)
        {
            // まずは垂直方向の線を描画する
            DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);
            
            // グリッドの取得
            if (!(currentCell.Grid is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor))
            {
                // This check runs after DrawVLine, so the vertical line is already painted when it
                // fails.
                throw new LDSystemException(
                        LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 次の行が閉じたラインかを判断
            bool isClosedLine = ((Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor)currentCell.Grid).GetClosedRow(rowIndex + 1);

            // The horizontal centre of the cell uses integer division, so Left 100 and Right 141
            // give 120.
            Int32 middle = (clientRectangle.Left + clientRectangle.Right) / 2;


            //描画位置を、丈合わせ行である場合はセルの上１／３部分に、
            //丈合わせ行でない場合はセルの上１／２部分に設定
            Int32 height = (Int32)clientRectangle.Top + GetHLineHeight(isClosedLine);


            // The cell type is checked only after the grid lookup; both checks sit outside the try
            // below, so their errors pass through as PROGRAMMING_ERROR.
            if (!(style.CellValue is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.NoArgElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            var cell = style.CellValue as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.NoArgElementViewCell;
            //チップサイズ
            int back_ArrowSizeBase = ScaleUtility.CalculateSize(ARROW_SIZE_BASE, m_ldBodyData.Scale);
            //矢印の頂点から底部までの距離
            int back_ArrowApexToBowlController = ScaleUtility.CalculateSize(ARROW_SIZE_APEX_TO_BOWL, m_ldBodyData.Scale);
            //矢印の上方向の大きさ
            int back_ArrowSizeApexControllerUp = back_ArrowSizeBase;
            // シンボルの高さ
            int front_SymbolHeight = ScaleUtility.CalculateSize(SYMBOL_HEIGHT, m_ldBodyData.Scale);
            // シンボルの幅 
            int front_SymbolWidth = ScaleUtility.CalculateSize(SYMBOL_WIDTH, m_ldBodyData.Scale);
            //アロー描画
            try
            {
                // The pen is created inside the try, so a memory failure while creating it is also
                // caught; the using block disposes it even when a case throws.
                using (Pen standardPen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
                {
                    // After the switch, the horizontal line is drawn over the full cell width at
                    // the height passed to the symbol drawing; because it comes after the symbol,
                    // it lies on top where they overlap.
                    switch (cell.RendererKey)
                    {
                        case LadderViewCellCommon.ViewCellKey.INVCellKey:
                            // The inverter mark uses a fixed width of 2 that is not scaled with
                            // the body data.
                            standardPen.Width = INV_LINE_WIDTH;
                            // DrawILine runs with the wider pen. The width is restored right after
                            // it because the same pen draws the horizontal line below, which would
                            // otherwise be drawn at width 2.
                            DrawILine(g, standardPen, middle, height, front_SymbolHeight, front_SymbolWidth, SHADOW_WIDTH, false, null, RectangleF.Empty);
                            // 線の太さを元に戻しておく
                            standardPen.Width = m_fontcolor.LineWidth;
                            break;
                        // MEP and MEF pass the same arguments except the boolean after the
                        // apex-to-base size, which is false here and true for MEF; the upward
                        // arrow size passed equals the base size.
                        case LadderViewCellCommon.ViewCellKey.MEPCellKey:
                            // 描画
                            DrawArrow(g, standardPen, middle, height, front_SymbolHeight, back_ArrowSizeApexControllerUp,
                                      back_ArrowSizeBase, back_ArrowApexToBowlController, false, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, 
                                      standardPen.Color, false, null, RectangleF.Empty);
                            break;
                        case LadderViewCellCommon.ViewCellKey.MEFCellKey:
                            // 描画
                            DrawArrow(g, standardPen, middle, height, front_SymbolHeight, back_ArrowSizeApexControllerUp,
                                      back_ArrowSizeBase, back_ArrowApexToBowlController, true, SHADOW_WIDTH, m_fontcolor.ShadowLineColor,
                                      standardPen.Color, false, null, RectangleF.Empty);
                            break;
                        default:
                            // Any other renderer key is an error. It is thrown inside the try, but
                            // it is not an OutOfMemoryException, so it leaves unchanged after the
                            // vertical line has already been drawn.
                            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                
                // 水平方向の線を描画
                g.DrawLine(standardPen, new Point(clientRectangle.Left, height), new Point(clientRectangle.Right, height));
                }
            }
            catch (OutOfMemoryException)
            {
                // Only out-of-memory is translated here, and every other exception from the
                // drawing calls propagates unchanged.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

        }


    }
}
