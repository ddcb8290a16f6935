/*
 * Draws the row number as text in ladder header cells, but only when the option data's
 * IsLeftRightNotSync flag is set. Otherwise the foreground is left blank. The text colour starts
 * as black. It turns white in DELETE edit mode when the mouse is not over this cell, and blue and
 * bold when the row directly above or below is a close row. That colour is then passed through the
 * state-colour object, so monitor or write states can still change it. A cell value of the wrong
 * type, and out-of-memory failures, are both reported as LDSystemException.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// ヘッダー行(アイコン・ステップNo)のセルレンダラー
    /// </summary>
    internal class LDIconCellRenderer : LDCellForeRendererBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LDEditorの文法色（フォント）クラスのインスタンス</param>
        /// <param name="optionData">左右同期を行うかThumbnailかの情報を持つクラス</param>
        /// <param name="ldBodyData">ビューの編集最大値の情報を持つクラス</param>
        /// <param name="stateColor">モニタ、RUN中といった状態ごとにグリッドの色を変えるクラスのインスタンス</param>
        internal LDIconCellRenderer(LDEditorFontColor fontcolor, 
                                    LDEditorOpitonData optionData, 
                                    LDEditorLDBodyData ldBodyData,
                                    StateColorBase stateColor) : 
                                                        base(fontcolor, optionData, ldBodyData, stateColor)
        { }
#endregion

        #region 描画
        /// <summary>
        /// 描画メソッド
        /// </summary>
        /// <param name="g">描画強制</param>
        /// <param name="clientRectangle">セルの矩形</param>
        /// <param name="rowIndex">セルの行Index</param>
        /// <param name="colIndex">セルの列Index</param>
        /// <param name="style">セルの情報</param>
        /// <param name="currentCell">現在のカレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            // When the flag is false, the method draws nothing at all, so the header cell shows
            // only what the background renderer painted.
            if (m_optionData.IsLeftRightNotSync)
            {
                //前景の位置計算のための値を算出
                //X軸・Y軸ともに各セルの中心座標
                int center_x = (clientRectangle.Left + clientRectangle.Right) / 2;
                int center_y = (clientRectangle.Top + clientRectangle.Bottom) / 2;

                // Out-of-memory failures raised while creating the GDI objects below are caught at
                // the end and converted to the editor's own exception.
                try
                {
                    //スタイル情報からの描画内容の取り出し
                    LDIconCellData ldIconData = style.CellValue as LDIconCellData;
                    // The cell value must be an LDIconCellData. A null value or any other type
                    // means the grid was set up wrongly, so nothing is drawn and an error is
                    // thrown.
                    if (null == ldIconData)
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }

                    using(Pen Pen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
                    {
                        using (StringFormat stringFormat = new StringFormat())
                        {
                            bool blueCheck = false ;

                            Color color = Color.Black;

                            // The grid may not be an LDEditorGridControl. In that case the mode
                            // and close-row checks are skipped, and the text stays black in the
                            // default font style.
                            LDEditorGridControl grid = currentCell.Grid as LDEditorGridControl;
                            // Only the neighbouring rows are tested, not this row. For example,
                            // row 5 is highlighted when row 4 or row 6 is a close row.
                            if (null != grid && (grid.EditorGridModel.IsCloseRow(rowIndex + 1) || grid.EditorGridModel.IsCloseRow(rowIndex - 1)))
                            {
                                blueCheck = true;
                            }
                            if (null != grid)
                            {
                                Project.LD_MODE_TYPE modeType = grid.GetEditMode();

                                //削除行は選択状態だった場合はマウスがあたっていたら白くする
                                if (Project.LD_MODE_TYPE.DELETE == modeType)
                                {
                                    //マウスがヘッダー行にあたっていなければ色付けする
                                    if(grid.MouseHoverRow != rowIndex
                                    || grid.MouseHoverCol != colIndex)
                                    {
                                        // White is chosen when either the hover row or the hover
                                        // column differs from this cell, so a hovered header cell
                                        // keeps the default colour.
                                        color = Color.White;
                                    }
                                }
                                // This check comes after the delete-mode check on purpose, so blue
                                // overrides white when both apply.
                                if (blueCheck)
                                {
                                    color = Color.Blue;
                                }
                            }

                            // The chosen colour may be replaced by the current state object.
                            // MonWriteStateColor, for instance, returns it unchanged.
                            using (SolidBrush SolidBrush = new SolidBrush(m_stateColor.GetStateColor(color, rowIndex, colIndex, currentCell)))
                            {
                                //フォント大きさ取得
                                float fontSize = Control.DefaultFont.Size;

                                FontStyle fontStyle = m_fontcolor.StringFontStyle;

                                if (blueCheck)
                                {
                                    // Bold replaces the configured style entirely instead of being
                                    // combined with it.
                                    fontStyle = FontStyle.Bold;
                                }

                                using (Font Font = new Font("Tahoma", fontSize, fontStyle))
                                {
                                    //文字を中心に描画
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    // The text is centred vertically but aligned to the left edge
                                    // horizontally.
                                    stringFormat.Alignment = StringAlignment.Near;
                                    // The text drawn is the row index itself, not anything read
                                    // from the cell data. For example, row 12 shows "12".
                                    g.DrawString(rowIndex.ToString(), Font, SolidBrush, clientRectangle, stringFormat);
                                }
                            }
                        }
                    }
                }
                catch (System.OutOfMemoryException ex)
                {
                    // Only the error code is passed on; the original exception is not attached.
                    throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
                }
            }
        }
        #endregion
    }
}
