/*
 * Draws a contact-device cell of the ladder grid while monitoring. When the cell's monitored bit
 * is on and the cell is not folded, an ON marker is drawn at the cell's left edge through
 * MonitorValueUtility.DrawSqueaBitOn, and then the base renderer draws the cell. When the device
 * label is drawn, the reversed form is used only if the reverse-display option is enabled and the
 * bit is on. DrawForeGround also stores an OFF bit into a BIT-type monitor value that has no data
 * yet, and reports any failure in foreground drawing as one programming-error exception.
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
    /// モニタ表示時の回路接点デバイスレンダラ
    /// </summary>
    /// <param name="fontcolor">色情報</param>
    /// <param name="optionData">オプションデータ</param>
    /// <param name="ldBodyData">LDボディデータ</param>
    /// <param name="stateColor">状態色オブジェクト</param>
    internal class LDMonMCNameCellRenderer : LDMCNameCellRenderer
    {
        /// <summary>
        /// 余白幅
        /// </summary>
        private readonly int PADDING_WIDTH = 2;

        /// <summary>
        /// モニタ表示時の回路接点デバイスレンダラ
        /// </summary>
        /// <param name="fontcolor">色情報</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態色オブジェクト</param>
        public LDMonMCNameCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData,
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
                // The cell value must be a McNameViewCell, and anything else is rejected before
                // any drawing; the catch below turns this into the same error code anyway.
                if (!(style.CellValue is McNameViewCell))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                McNameViewCell cell = style.CellValue as McNameViewCell;

                // グリッドの取得
                if (!(currentcell.Grid is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor))
                {
                    // GetClosedRow is only reachable through IGridControlAccesor, so a grid
                    // without that interface cannot be drawn here.
                    throw new LDSystemException(
                            LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // 次の行が閉じたラインかを判断
                bool isClosedLine = ((Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF.IGridControlAccesor)currentcell.Grid).GetClosedRow(rowIndex + 1);

                // The ON marker needs all three: a monitor value, device data, and a true bit. A
                // null at either level, or a false bit, skips the marker without error.
                if (cell.MonitorValue != null && cell.MonitorValue.DeviceData != null &&
                    cell.MonitorValue.DeviceData.AsBit().Data)
                {
                    // モニタ表示
                    if (!cell.IsFolding)
                    {
                        // The marker height is twice the scaled symbol height less the scaled
                        // padding; if the scaled values were 10 and 2, this gives (10 - 2) * 2 =
                        // 16, and 15 is passed to the drawing call below.
                        int serchSymbolHeight = (ScaleUtility.CalculateSize(SYMBOL_HEIGHT, m_ldBodyData.Scale) -
                                                 ScaleUtility.CalculateSize(PADDING_WIDTH, m_ldBodyData.Scale)) * 2;

                        // The marker is one scaled symbol width wide.
                        int vLineWidth = ScaleUtility.CalculateSize(SYMBOL_WIDTH, m_ldBodyData.Scale);

                        //描画位置を、丈合わせ行である場合はセルの上１／３部分に、
                        //丈合わせ行でない場合はセルの上１／２部分に設定
                        int topCellPos = (int)clientRectangle.Top + GetHLineHeight(isClosedLine);

                        // The marker starts half a symbol width right of the cell's left edge;
                        // integer division drops the odd half, so a width of 7 shifts it by 3.
                        Int32 leftPoint = clientRectangle.Left + vLineWidth / 2;
                        RectangleF refRef = RectangleF.Empty;

                        //ビット　ON
                        MonitorValueUtility.DrawSqueaBitOn(g, m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentcell),
                                                           leftPoint, topCellPos, vLineWidth, serchSymbolHeight - 1, out refRef);
                    }
                }
                //表示データがビット型で、値が取得できなかった場合、OFF状態で表示する
                if (cell.MonitorValue != null && cell.MonitorValue.DeviceData == null)
                {
                    // Only a BIT-type value is filled in, and other types with missing data stay
                    // null.
                    if (DeviceDataType.BIT == cell.MonitorValue.DeviceDataType)
                    {
                        // This writes into the cell's own monitor value, so it stays after this
                        // call. It runs after the marker check, so no marker is drawn on this
                        // pass, and before the base call, so the base sees an OFF bit instead of
                        // null.
                        cell.MonitorValue.DeviceData = new BitDeviceValue(false);
                    }
                }

                // The base drawing runs after the marker, so whatever it paints lies on top of the
                // marker where they overlap.
                base.DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
            }
            catch
            {
                // Every exception from the block, including the two PROGRAMMING_ERROR throws above
                // and failures in drawing or colour lookup, is replaced by a new PROGRAMMING_ERROR
                // that does not carry the original.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// MCデバイス／MCラベルの描画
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
        protected override void DrawLabelDevice(Graphics g, McNameViewCell viewCell, Color labelColor, Color deviceColor,
                                                Color? deviceBackColor, SolidBrush colorbrush,
                                                Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            // Uses the same null checks as DrawForeGround, so a missing monitor value or missing
            // device data counts as OFF.
            bool bitOn = viewCell.MonitorValue != null && viewCell.MonitorValue.DeviceData != null && viewCell.MonitorValue.DeviceData.AsBit().Data;
            // With the reverse-display option off, the bit state is ignored and the normal label
            // drawing is used.
            if (!m_optionData.MonitorOption.DeviceNameReverseCheck)
            {
                base.DrawLabelDevice(g, viewCell, labelColor, deviceColor, deviceBackColor, colorbrush,
                                                rect, stringFont, stringformat);
                return;
            }
            if (bitOn)
            {
                // The reversed form is the only path that depends on the bit, and it receives the
                // label and device names as strings instead of the whole cell.
                base.DrawLabelDeviceReverse(g, viewCell.LabelName, labelColor, viewCell.DeviceName, deviceColor, deviceBackColor, colorbrush,
                                                rect, stringFont, stringformat);
                return;
            }
            // The option is on but the bit is OFF, so this falls back to the same normal drawing
            // as the option-off case.
            base.DrawLabelDevice(g, viewCell, labelColor, deviceColor, deviceBackColor, colorbrush,
                                                rect, stringFont, stringformat);
            return;
        }
    }
}
