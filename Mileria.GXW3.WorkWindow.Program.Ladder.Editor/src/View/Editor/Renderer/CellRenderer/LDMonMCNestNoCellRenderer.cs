/*
 * Draws the MC nest-number cell of the ladder grid during monitoring. When the cell's monitored
 * bit is on and the cell is not folded, an ON marker is drawn at the cell's right edge through
 * MonitorValueUtility.DrawSqueaBitOn, and then the base renderer draws the cell as usual. The
 * steps match LDMonMCNameCellRenderer, except that the marker is anchored to the right edge and
 * the label is never drawn reversed. A BIT-type monitor value with no data is given an OFF bit
 * before the base drawing, and every failure in foreground drawing is rethrown as a programming
 * error.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// モニタ表示時のMCネストレンダラ
    /// </summary>
    /// <param name="fontcolor">色情報</param>
    /// <param name="optionData">オプションデータ</param>
    /// <param name="ldBodyData">LDボディデータ</param>
    /// <param name="stateColor">状態色オブジェクト</param>
    internal class LDMonMCNestNoCellRenderer : LDMCNestNoCellRenderer
    {
        /// <summary>
        /// 余白幅
        /// </summary>
        private readonly int PADDING_WIDTH = 2;

        /// <summary>
        /// モニタ表示時のMCネストレンダラ
        /// </summary>
        /// <param name="fontcolor">色情報</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態色オブジェクト</param>
        public LDMonMCNestNoCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData,
           LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// セル下地の背景を描画
        /// </summary>
        /// <param name="g">グラフィックス オブジェクト</param>
        /// <param name="clientRectangle">セーフ　クライアント　ボックスが存在する枠を定義するグラフィックを面積の座標系における四角形を含みます。</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">プロパティ値とセルのデータを含むオブジェクト</param>
        /// <param name="currentcell">Represents any cell with a focus.</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle,
            int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            try
            {
                // Only McNestNoViewCell values are drawn, and other values are rejected before
                // anything is painted.
                if (!(style.CellValue is McNestNoViewCell))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                McNestNoViewCell cell = style.CellValue as McNestNoViewCell;

                // グリッドの取得
                if (!(currentcell.Grid is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor))
                {
                    // The closed-row lookup needs IGridControlAccesor on the grid, so other grids
                    // are rejected.
                    throw new LDSystemException(
                            LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // 次の行が閉じたラインかを判断
                bool isClosedLine = ((Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor)currentcell.Grid).GetClosedRow(rowIndex + 1);

                // A null monitor value, null device data or a false bit each skip the marker
                // without error.
                if (cell.MonitorValue != null && cell.MonitorValue.DeviceData != null &&
                    cell.MonitorValue.DeviceData.AsBit().Data)
                {

                    // モニタ表示
                    if (!cell.IsFolding)
                    {
                        // The marker height is twice the scaled symbol height less the scaled
                        // padding; scaled values of 12 and 2 would give (12 - 2) * 2 = 20, and one
                        // less, 19, is passed on.
                        int serchSymbolHeight = (ScaleUtility.CalculateSize(SYMBOL_HEIGHT, m_ldBodyData.Scale) -
                                                 ScaleUtility.CalculateSize(PADDING_WIDTH, m_ldBodyData.Scale)) * 2;

                        int vLineWidth = ScaleUtility.CalculateSize(SYMBOL_WIDTH, m_ldBodyData.Scale);

                        //描画位置を、丈合わせ行である場合はセルの上１／３部分に、
                        //丈合わせ行でない場合はセルの上１／２部分に設定
                        int topCellPos = (int)clientRectangle.Top + GetHLineHeight(isClosedLine);

                        // Anchored from the right edge instead of the left: with Right = 200 and a
                        // marker width of 10, leftPoint is 200 - 5 = 195.
                        Int32 leftPoint = clientRectangle.Right - vLineWidth / 2;
                        RectangleF refRef = RectangleF.Empty;

                        //ビット　ON
                        MonitorValueUtility.DrawSqueaBitOn(g, m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentcell),
                                                           leftPoint, topCellPos, vLineWidth, serchSymbolHeight - 1, out refRef);
                    }
                }

                //表示データがビット型で、値が取得できなかった場合、OFF状態で表示する
                if (cell.MonitorValue != null && cell.MonitorValue.DeviceData == null)
                {
                    if (DeviceDataType.BIT == cell.MonitorValue.DeviceDataType)
                    {
                        // The OFF value is stored in the cell itself and stays after this call. It
                        // is set after the marker check and before the base call, so the base
                        // draws the cell as OFF.
                        cell.MonitorValue.DeviceData = new BitDeviceValue(false);
                    }
                }

                // Called whether or not the marker was drawn, and after it, so the base output is
                // painted over the marker.
                base.DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
            }
            catch
            {
                // Every exception, including the type-check errors above, becomes a new
                // PROGRAMMING_ERROR without the original exception attached.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// MCデバイス/ラベルの描画
        /// </summary>
        /// <param name="g">グラフィックス オブジェクト</param>
        /// <param name="viewCell">ビューセル</param>
        /// <param name="labelColor">ラベル描画色</param>
        /// <param name="deviceColor">デバイス表示色</param>
        /// <param name="deviceBackColor">デバイスブロック色</param>
        /// <param name="colorbrush">ブラシ</param>
        /// <param name="rect">グリッドラインより縮小させた四角形領域を表します</param>
        /// <param name="stringFont">描画に使用するフォント</param>
        /// <param name="stringformat">描画に使用する文字書式情報</param>
        protected override void DrawLabelDevice(Graphics g, McNestNoViewCell viewCell, Color labelColor, Color deviceColor,
                                                    Color? deviceBackColor, SolidBrush colorbrush,
                                                    Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            // Forwards unchanged, so nest numbers are drawn the same way in monitor mode whatever
            // the bit state or the reverse-display option.
            base.DrawLabelDevice(g, viewCell, labelColor, deviceColor, deviceBackColor, colorbrush,
                                                    rect, stringFont, stringformat);
        }
    }
}
