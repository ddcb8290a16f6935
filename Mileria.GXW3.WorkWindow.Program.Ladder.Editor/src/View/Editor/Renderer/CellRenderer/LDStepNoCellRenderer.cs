/*
 * Draws the foreground of a ladder-grid cell whose value is a StepNoViewCell: its step number,
 * right-aligned and vertically centred in the cell rectangle. The text color comes from the
 * state-color object, given the line color and the cell position, and the font comes from the font
 * settings held by the base renderer. Text is drawn only when the cell has no block data and a
 * defined step number; otherwise the foreground stays empty.
 */
using System;
using System.Text;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// ステップ番号セルの描画クラス
    /// </summary>
    class LDStepNoCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// ステップ番号
        /// </summary>
        private static readonly string StepNoString = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_EDIT_OTHERS_PROGSTEP_NOT);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントおよび色情報</param>
        /// <param name="optionData">表示設定情報</param>
        /// <param name="ldBodyData">ボディー情報</param>
        /// <param name="stateColor">状態による色分岐情報</param>
        public LDStepNoCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// DrawForeGround
        /// </summary>
        /// <param name="g">描画先のGraphics</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">行数</param>
        /// <param name="colIndex">列数</param>
        /// <param name="style">GridStyleInfo情報</param>
        /// <param name="currentCell">GridCurrentCell情報</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex,
            GridStyleInfo style, GridCurrentCell currentCell)
        {
            // Any other cell value means this renderer was attached to the wrong kind of cell, so
            // it fails with a programming-error exception instead of drawing.
            if (!(style.CellValue is StepNoViewCell))
            {
                throw (new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }

            // The type check above guarantees that this cast yields a non-null cell.
            StepNoViewCell cell = style.CellValue as StepNoViewCell;

            try
            {
                // The StringFormat, brush and font are created on each call and disposed by the
                // nested using blocks, even when drawing throws.
                using (StringFormat stringFormat = new StringFormat())
                {
                    // The brush color is chosen on each call from the line color, the row and
                    // column, and the current cell.
                    using (SolidBrush stringBrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.LineColor,
                        rowIndex, colIndex, currentCell)))
                    {
                        using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize,
                            m_fontcolor.StringFontStyle))
                        {
                            //描画する文字列の配置を指定しました。
                            stringFormat.Alignment = StringAlignment.Far;
                            // Far alignment puts the number against the right edge of the
                            // rectangle, and Center centres it vertically.
                            stringFormat.LineAlignment = StringAlignment.Center;

                            //ブロックデータがない場合のみ、ステップ番号を描画する。
                            if ((cell.Blockdata == 0) ||
                                (CellBlockData.NONE == cell.Blockdata))
                            {
                                //ステップ番号が未定義の場合は描画しない。
                                if (LadderEditorDefine.Undefined_step != cell.StepNo)
                                {
                                    // The number is formatted with the resource string that the
                                    // static field loads once, so its surrounding text follows the
                                    // string table.
                                    string strStepNo = string.Format(StepNoString, cell.StepNo);
                                    g.DrawString(strStepNo, font, stringBrush, clientRectangle, stringFormat);
                                }
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // An OutOfMemoryException raised anywhere in the try block is rethrown as the
                // editor's own out-of-memory exception; other exceptions pass through unchanged.
                throw (new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }
    }
}
