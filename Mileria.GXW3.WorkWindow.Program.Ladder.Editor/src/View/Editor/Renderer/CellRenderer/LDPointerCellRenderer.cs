/*
 * Draws the foreground of a pointer cell: its label or device name, and, when comments are enabled
 * and the next row is not closed, its device comment. It checks that the cell value is a
 * PointerViewCell and the grid an IGridControlAccesor, then reads the closed state of rowIndex +
 * 1. A label color is picked by a fixed priority over show type, comment type and safety type,
 * with every color passed through m_stateColor.GetStateColor so the cell's state can alter it. The
 * nested PointerCellDeviceNameProvider lets the base-class DrawLabelDevice fetch the device name
 * through a GetDeviceName delegate. Out-of-memory failures become OUT_OF_MEMORY_ERROR.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// パイプラインのクラスです。
    /// ポインタ部分を描画するパイプラインのクラスです。
    /// </summary>
    internal class LDPointerCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        public LDPointerCellRenderer(
            LDEditorFontColor fontcolor,
            LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData,
            StateColorBase stateColor
            )
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {}

        /// <summary>
        /// ポインターセルのデバイス名取得情報を扱うクラスです。
        /// </summary>
        internal class PointerCellDeviceNameProvider
        {
            /// <summary>
            /// Set once in the constructor. GetDeviceName reads DeviceName from it on every call,
            /// so it returns the cell's value at that moment rather than a copy taken at
            /// construction.
            /// </summary>
            private PointerViewCell m_viewCell;
            internal PointerCellDeviceNameProvider(PointerViewCell viewCell)
            {
                m_viewCell = viewCell;
            }

            /// <summary>
            /// This method has the shape of the GetDeviceName delegate, so DrawLabelDevice can ask
            /// for the device name only when it needs it.
            /// </summary>
            internal String GetDeviceName()
            {
                return m_viewCell.DeviceName;
            }
        }

        /// <summary>
        /// 
        /// 前景を描写する。
        /// 
        /// </summary>
        /// <param name="g">引数 Graphics g</param>
        /// <param name="clientRectangle">引数 Rectangle clientRectangle</param>
        /// <param name="rowIndex">引数 int rowIndex</param>
        /// <param name="colIndex">引数 int colIndex</param>
        /// <param name="style">引数 GridStyleInfo style</param>
        /// <param name="currentCell">引数 GridCurrentCell currentCell</param>
        public override void DrawForeGround(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell
            )
        {
            // A null or non-pointer cell value is rejected before any drawing starts.
            if (false == (style.CellValue is PointerViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            PointerViewCell viewCell = style.CellValue as PointerViewCell;
            // Guards the cast on the next line, reporting a grid of the wrong type as
            // PROGRAMMING_ERROR instead of InvalidCastException.
            if (false == (((GridSubComponent)(currentCell)).Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The closed state of the following row is passed to DrawLabelDevice, and it also
            // suppresses the comment further down.
            bool isClosed = ((IGridControlAccesor)(((GridSubComponent)(currentCell)).Grid)).GetClosedRow(rowIndex + 1);
            int horCordinate = (clientRectangle.Left + clientRectangle.Right) / 2;
            int verCordinate = (clientRectangle.Top + clientRectangle.Bottom) / 2;
            try
            {
                using (StringFormat strFormat = new StringFormat())
                {
                    // The brush starts in the state-adjusted device color for the label drawing.
                    // It is reused for the comment after being recolored.
                    using (SolidBrush strForeNameBrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell)))
                    {
                        using (Font sBoldFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                        {
                            // Only the horizontal alignment is set. LineAlignment keeps its
                            // StringFormat default.
                            strFormat.Alignment = StringAlignment.Near;

                            Color labelColor;
                            // The first matching test wins. UndefinedLabel always gets the device
                            // color, whatever the comment or safety type. A cell with comment type
                            // LocalLabel and safety type SafetyCommon gets LocalLabelColor,
                            // because that test comes first. Anything left falls through to
                            // GlobalLabelColor.
                            if (Show_Device_Label_Type.UndefinedLabel == viewCell.ShowType)
                            {
                                // デバイスの場合の色 
                                labelColor = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell);
                            }
                            else if (Project.Types.LocalLabel == viewCell.CommentType)
                            {
                                // ローカルラベルの場合の色
                                labelColor = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentCell);
                            }
                            else if (DeviceLabelSafetyType.SafetyCommon == viewCell.SafetyType)
                            {
                                // 共通安全ローカルラベルの文字色
                                labelColor = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentCell);
                            }
                            else
                            {
                                // グローバルラベルの場合の色(安全、一般)
                                labelColor = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentCell);
                            }

                            // ラベル名を描画
                            DrawLabelDevice(
                                g,
                                viewCell.LabelName,
                                labelColor,
                                new GetDeviceName(new PointerCellDeviceNameProvider(viewCell).GetDeviceName),
                                m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell),
                                m_stateColor.GetDeviceBackColor(),
                                strForeNameBrush,
                                clientRectangle,
                                sBoldFont,
                                strFormat,
                                isClosed
                            );

                            // コメント表示
                            if (m_optionData.IsDeviceCommentVisible &&
                               false == isClosed)
                            {
                                // The brush is recolored only after DrawLabelDevice has returned,
                                // so the label keeps the device color while the comment uses the
                                // color GetDeviceCommentColor chooses for the comment type.
                                strForeNameBrush.Color = GetDeviceCommentColor(viewCell.CommentType, rowIndex, colIndex, currentCell);
                                // The same font and format are reused, so the comment shares the
                                // label's typeface and alignment.
                                DrawDeviceComment(g, viewCell.Comment, strForeNameBrush, clientRectangle, sBoldFont, strFormat);
                            }
                        }
                    }
                }

            }
            catch (OutOfMemoryException e)
            {
                // Only OutOfMemoryException is translated. The two PROGRAMMING_ERROR checks run
                // before the try block and propagate as they are.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }
}
