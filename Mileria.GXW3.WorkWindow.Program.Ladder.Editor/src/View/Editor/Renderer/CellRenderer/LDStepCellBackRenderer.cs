/*
 * Paints the background of ladder step-number header cells. It first lets the base renderer draw
 * the normal and selection background. Then it fills the whole cell with the current-block colour
 * when the cell's StepNoViewCell says its block is selected. That fill covers whatever the base
 * renderer painted.
 */
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// ヘッダー行(アイコン・ステップNo)の背景レンダラー
    /// </summary>
    internal class LDStepCellBackRenderer : LDCellBackRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LDEditorの文法色（フォント）クラスのインスタンス</param>
        /// <param name="optionData">左右同期を行うかThumbnailかの情報を持つクラス</param>
        /// <param name="ldBodyData">ビューの編集最大値の情報を持つクラス</param>
        /// <param name="stateColor">モニタ、RUN中といった状態ごとにグリッドの色を変えるクラスのインスタンス</param>
        public LDStepCellBackRenderer(LDEditorFontColor fontcolor, 
                                      LDEditorOpitonData optionData, 
                                      LDEditorLDBodyData ldBodyData,
                                      StateColorBase stateColor) : 
                                                        base(fontcolor, optionData, ldBodyData, stateColor)
        { }

        #region 描画
        /// <summary>
        /// 背景描画メソッド
        /// </summary>
        /// <param name="g">描画強制</param>
        /// <param name="clientRectangle">セルの矩形</param>
        /// <param name="rowIndex">セルの行Index</param>
        /// <param name="colIndex">セルの列Index</param>
        /// <param name="style">セルの情報</param>
        /// <param name="currentCell">現在のカレントセル</param>
        public override void DrawBackGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            //背景の描画，現在の選択状態の対応
            base.DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, currentCell);

            // Out-of-memory failures while creating the brush or filling the cell are converted to
            // the editor's exception in the catch below.
            try
            {
                // The base background has already been drawn at this point, so a wrong cell value
                // still leaves that background on screen before the error is thrown.
                LadderViewCell.StepNoViewCell data = style.CellValue as LadderViewCell.StepNoViewCell;
                if (null == data)
                {
                    // A null value, or a value that is not a StepNoViewCell, means the cell was
                    // set up wrongly, so no block highlight is drawn.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // When the block is not selected, the base renderer's background stays as it is.
                if (data.isSelectedBlock)
                {
                    using (SolidBrush backColorBrush = new SolidBrush(m_fontcolor.CurrentBlockBackColor))
                    {
                        // The fill covers the entire client rectangle, hiding any selection colour
                        // from the base call.
                        g.FillRectangle(backColorBrush, clientRectangle);
                    }
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                // Only the error code reaches the caller; the original exception is dropped.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
        #endregion
    }
}
