/*
 * Draws a static editor-grid cell by passing both drawing steps to the renderer taken from the
 * shared LDEditorGridModel. The background is drawn first and the foreground second, over it. An
 * LDSystemException raised during drawing is shown as an error message instead of being passed on.
 * Cell button drawing is overridden with an empty method.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDEditorGridStaticCellRendererImageClip : LDEditorGridStaticCellRenderer
    {
        public LDEditorGridStaticCellRendererImageClip(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel model)
            : base(grid, cellModel, model)
        {
        }
        /// <summary>
        /// セルの描画
        /// </summary>
        /// <param name="g">描画グラフィックス</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">コラム</param>
        /// <param name="style">グリッドに関連するセルパラメータ</param>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Order matters: the foreground is drawn over the background, so reversing the calls
            // would cover it. Only LDSystemException is caught; any other exception still goes up
            // to the grid.
            try
            {
                // 背景を描画
                m_editorGridModel.GetRenderer().DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, CurrentCell);
                // 前景を描画
                m_editorGridModel.GetRenderer().DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, CurrentCell);
            }
            catch (LDSystemException sysExp)
            {
                // 例外処理
                LDEditorErrorMessage.ShowErrorMessage(sysExp);
            }
        }

        /// <summary>
        /// Left empty so that no cell button is drawn for cells that use this renderer.
        /// </summary>
        protected override void OnDrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {

        }
    }
}
