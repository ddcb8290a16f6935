/*
 * Draws a static editor-grid cell for printing. The model's renderer draws the background and then
 * calls DrawForeGroundPrint, the print-specific foreground routine. An LDSystemException from
 * either call is shown through the editor error message. This class does not override
 * OnDrawCellButton, so the base renderer's cell button drawing still applies.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDEditorGridStaticCellRendererPrint : LDEditorGridStaticCellRenderer
    {
        public LDEditorGridStaticCellRendererPrint(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel model)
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
            // Both calls share one try block, so if DrawBackGround throws, the print foreground is
            // not drawn for that cell.
            try
            {
                // 背景を描画
                m_editorGridModel.GetRenderer().DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, CurrentCell);
                
                // 前景を描画(印刷用)
                m_editorGridModel.GetRenderer().DrawForeGroundPrint(g, clientRectangle, rowIndex, colIndex, style, CurrentCell);
            }
            catch (LDSystemException sysExp)
            {
                // 例外処理
                LDEditorErrorMessage.ShowErrorMessage(sysExp);
            }
        }
    }
}
