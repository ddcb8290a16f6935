/*
 * Draws monitored contacts and coils. When the cell has a monitor value to show, it reads the
 * device bit and fills the symbol's interior while the bit is on; in every case it then calls the
 * base contact/coil renderer. Along the way it writes the on/off flag, the invert flag, the
 * interior colour and the filled rectangle into fields of the shared option data before the base
 * call runs. Device labels are drawn through the reversed label routine instead of the normal one.
 * Contacts and set, reset and output coils get a filled square, a plain coil gets a filled circle,
 * and an unknown symbol key raises an error.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 監視対象要素のa/bコントアクト、コイル用描画クラス.
    /// </summary>
    internal class LDMonContactCoilCellRenderer : LDContactCoilCellRenderer
    {
        /// <summary>
        /// 記号描画パターン
        /// </summary>
        private readonly int SYMBOL_WIDTH = 7;

        /// <summary>
        /// 中抜きで 丸いコイル、論理反転コイル 表示時の記号つぶし部分の変更を行うオフセット値
        /// </summary>
        private readonly int PADDING_WIDTH = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LD描画用フォントカラー</param>
        /// <param name="optionData">LD描画用オプション設定</param>
        /// <param name="ldBodyData">LD描画用拡大率</param>
        /// <param name="stateColor">状態色</param>
        public LDMonContactCoilCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// a/bコイル要素用の描画
        /// </summary>
        /// <param name="g">描画先のグラフィック</param>
        /// <param name="clientRectangle">描画位置</param>
        /// <param name="rowIndex">Cellの行インデックス</param>
        /// <param name="colIndex">Cellの列インデックス</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentCell">カレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, GridCurrentCell currentCell)
        {
            // Only SingleCellElementViewCell values can be drawn here, and any other value is
            // raised as a programming error.
            if (false == (style.CellValue is SingleCellElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            SingleCellElementViewCell elementCell = (SingleCellElementViewCell)style.CellValue;

            // The grid must implement IGridControlAccesor, because the next row's closed state is
            // read through it.
            if (false == (((GridSubComponent)currentCell).Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The closed flag of the next row sets the symbol's centre line through
            // GetHLineHeight.
            bool isClosed = ((IGridControlAccesor)((GridSubComponent)currentCell).Grid).GetClosedRow(rowIndex + 1);
            
            // Without a monitor value nothing extra is drawn, but the base draw below still runs.
            if (this.IsDrawMonitorValue(elementCell))
            {
                // The symbol is centred horizontally in the cell, and its width and height use the
                // same scaled size, so the fill area is square.
                int centerX = (clientRectangle.Left + clientRectangle.Right) / 2;
                int centerY = clientRectangle.Top + GetHLineHeight(isClosed);
                int symbolWidth = ScaleUtility.CalculateSize(SYMBOL_WIDTH, this.m_ldBodyData.Scale) * 2;
                int symbolHeight = ScaleUtility.CalculateSize(SYMBOL_WIDTH, this.m_ldBodyData.Scale) * 2;
                try
                {
                    // コイル出力の設定
                    bool bitval = elementCell.MonitorValue.DeviceData.AsBit().Data;
                    // Both flags on the shared option data are cleared each time a monitored cell
                    // is drawn, and OnOff_forBitMon is then set only for an on bit.
                    m_optionData.ColorInvert_forBitMon = false;
                    m_optionData.OnOff_forBitMon = false;

                    // コイル色の設定
                    Color symbolColor = m_stateColor.GetStateColor(this.m_fontcolor.MonitorColor, rowIndex, colIndex, currentCell); 
                    // For an on bit, the interior colour stored on the option data is derived from
                    // the monitor symbol colour through GetXORColor.
                    if (bitval)
                    {
                        m_optionData.OnOff_forBitMon = true;
                        if (m_optionData.ColorInvert_forBitMon)
                        {
                            m_optionData.SymbolColorInRect_forBitMon = this.m_fontcolor.CursorCellBackColor;
                        }
                        else
                        {
                            m_optionData.SymbolColorInRect_forBitMon = this.GetXORColor(symbolColor);
                        }
                    }
                    RectangleF txtRect = RectangleF.Empty;
                    // txtRect stays empty unless an on bit is drawn as a square, and that result
                    // is then stored on the option data.
                    this.DrawSymbol(elementCell.RendererKey, g, symbolColor, bitval, centerX, centerY, symbolWidth, symbolHeight, out txtRect);
                    m_optionData.RectSize_Position_forBitMon = txtRect;
                }
                catch (OutOfMemoryException)
                {
                    // Out-of-memory while filling the symbol is rethrown as the editor's
                    // out-of-memory error.
                    throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
                }
            }
            // デバイスラベル描画はバック機能できない
            base.DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentCell);
        }

        /// <summary>
        /// 色の対角色を返します
        /// </summary>
        /// <param name="currentColor">現在の色</param>
        /// <returns>XORをとった色</returns>
        private Color GetXORColor(System.Drawing.Color currentColor)
        {
            // The mask is the bitwise complement of the overwrite-mode colour, forced to full
            // opacity. For an overwrite colour of FF000000, the complement 00FFFFFF becomes the
            // mask FFFFFFFF.
            Color XORColor = Color.FromArgb(255, Color.FromArgb(~m_fontcolor.OverWriteMode.ToArgb()));
            Color returnColor = XORColor;
            // White input returns the mask itself. Any other colour is XORed with the mask and
            // forced opaque, so red FFFF0000 with mask FFFFFFFF gives FF00FFFF.
            if (Color.White.ToArgb() != currentColor.ToArgb())
            {
                returnColor = Color.FromArgb(255, Color.FromArgb(currentColor.ToArgb() ^ XORColor.ToArgb()));
            }
            return returnColor;
        }

        /// <summary>
        /// ContactA/Bと、coilOut,SetOut,ResetOutの、ラベル描画を行う
        /// 監視用は、反転ビットオンのデバイスラベル描画を行う
        /// </summary>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="viewCell">描画情報を持ったセル</param>
        /// <param name="labelColor">ローカルラベル色(グローバルラベルも兼用)</param>
        /// <param name="deviceColor">デバイス色</param>
        /// <param name="deviceBackColor">デバイスバック塗りつぶし色</param>
        /// <param name="colorbrush">ブラシ</param>
        /// <param name="clientRectangle">クライアント矩形</param>
        /// <param name="stringFont">フォント</param>
        /// <param name="stringformat">文字表示位置情報</param>
        /// <param name="isFolded">折りたたみであるかどうか</param>
        /// <returns>ラベル表示残り高さ</returns>
        protected override int DrawLabelDevice(Graphics g, SingleCellElementViewCell viewCell, Color labelColor, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isFolded)
        {
            // Monitored cells always use the reversed label routine, and its returned height is
            // passed through unchanged.
            int ret = DrawLabelDeviceReverse(g, viewCell, labelColor, deviceColor, deviceBackColor, colorbrush, clientRectangle, stringFont, stringformat, isFolded);

            return ret;
        }

        /// <summary>
        /// コンタクトシンボルの描画
        /// </summary>
        /// <param name="key">コンタクトシンボルのKey</param>
        /// <param name="g">デバイスコンテキスト</param>
        /// <param name="color">シンボル色</param>
        /// <param name="value">折りたたまれている接点、線の値</param>
        /// <param name="centerX">スターティング X 軸の位置</param>
        /// <param name="centerY">スターティング Y 軸の位置</param>
        /// <param name="symbolWidth">描画する横幅</param>
        /// <param name="symbolHeight">描画する縦幅</param>
        /// <param name="rect">戻し値:接点枠サイズ</param>
        private void DrawSymbol(LadderViewCellCommon.ViewCellKey key, Graphics g, Color color, bool value, int centerX, int centerY, int symbolWidth, int symbolHeight, out RectangleF rect)
        {
            // Starts empty, so every path that draws no square returns an empty rectangle.
            rect = RectangleF.Empty;

            switch (key)
            {
                // All contact types and the output, set and reset coils share one square fill. Its
                // width is the symbol width minus twice the scaled padding plus 1, so width 14
                // with padding 2 gives 11, and its height is the full symbol height.
                case LadderViewCellCommon.ViewCellKey.ContactBVCellKey:
                case LadderViewCellCommon.ViewCellKey.ContactANVCellKey:
                case LadderViewCellCommon.ViewCellKey.ContactBNVCellKey:
                case LadderViewCellCommon.ViewCellKey.ContactAVCellKey:
                case LadderViewCellCommon.ViewCellKey.CoilNOutCellKey:
                case LadderViewCellCommon.ViewCellKey.CoilOutCellKey:
                case LadderViewCellCommon.ViewCellKey.SetOutCellKey:
                case LadderViewCellCommon.ViewCellKey.ResetOutCellKey:
                    if (value)
                    {
                        // ビットがON、接点が閉じてる場合、四角を塗りつぶし描画
                        MonitorValueUtility.DrawSqueaBitOn(g, color, centerX, centerY, symbolWidth - ScaleUtility.CalculateSize(PADDING_WIDTH, m_ldBodyData.Scale) * 2 + 1, symbolHeight, out rect);
                    }
                    // An off bit draws nothing for these keys.
                    break;

                case LadderViewCellCommon.ViewCellKey.CoilCellKey:
                    if (value)
                    {
                        // ビットがONの場合は、丸を塗りつぶす
                        int radius = symbolWidth / 2 - ScaleUtility.CalculateSize(PADDING_WIDTH, m_ldBodyData.Scale);
                        try
                        {
                            using (SolidBrush symbolBackBrush = new SolidBrush(color))
                            {
                                g.FillEllipse(symbolBackBrush, centerX - radius, centerY - radius, radius * 2, radius * 2);
                            }
                        }
                        catch(ArgumentNullException)
                        {
                            // A null argument during the fill is raised as a programming error.
                            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                        }
                        break;
                    }
                    break;

                default:
                    // Any other key raises an error, even when the bit is off, so a new symbol key
                    // needs a case here.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

    }

}
