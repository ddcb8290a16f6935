/*
 * Draws the static cells of the ladder editor grid in the comparison view by handing each paint
 * call to the editor model's renderer, and outlines the current cell in a style chosen from the
 * program's mode. Drawing errors of type LDSystemException are shown as an error message rather
 * than thrown out of the paint call. The program mode is read afresh on every outline, so a mode
 * change shows on the next repaint.
 */
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDEditorGridStaticCellRendererComparison : LDEditorGridStaticCellRenderer
    {
        Dictionary<GridPos, Color> m_ColorList;

        public LDEditorGridStaticCellRendererComparison(GridControlBase grid
                                            , GridCellModelBase cellModel
                                            , LDEditorGridModel model) : base(grid, cellModel, model)
        {
        }

        /// <summary>
        /// 描画処理を行ううえでの実質的な処理メソッドです。
        /// </summary>
        /// <param name="g">
        /// 〔Graphics〕
        /// </param>
        /// <param name="clientRectangle">
        /// 〔Rectangle〕描画矩形
        /// </param>
        /// <param name="rowIndex">
        /// 〔int〕行位置
        /// </param>
        /// <param name="colIndex">
        /// 〔int〕列位置
        /// </param>
        /// <param name="style">
        /// 〔GridStyleInfo〕
        /// </param>
        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Only LDSystemException is caught here; any other exception still leaves OnDraw.
            try
            {
                // The background is drawn first so that the foreground drawn next is painted on
                // top of it and not covered.
                m_editorGridModel.GetRenderer().DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, base.CurrentCell);
                m_editorGridModel.GetRenderer().DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, base.CurrentCell);
            }
            catch (LDSystemException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        ///  カレント四角を描画する。
        /// </summary>
        /// <param name="r">カレント四角の枠</param>
        /// <param name="g">描画グラフ</param>
        protected override void OnOutlineCurrentCell(Graphics g, Rectangle r)
        {
            // The mode is looked up for this grid's LdBodyId on every call, not cached.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE ldMode = this.m_editorGridModel.PlatformAdapter.GetPrgMode(this.m_editorGridModel.LdBodyId);
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.RETRIEVAL_EDIT == ldMode ||
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.RETRIEVAL_VIEW_EDIT == ldMode)
            {
                // In either retrieval edit mode, the rectangle follows the processor's
                // overwrite-mode flag.
                m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, m_editorGridModel.FontColor, m_editorGridModel.GetProcessor().IsOverwriteMode);
            }
            else 
            {
                // In every other mode, the rectangle is always drawn as in overwrite mode.
                m_editorGridModel.GetRenderer().DrawCurrentCellRect(g, r, m_editorGridModel.FontColor, true);
            }
        }
    }
}
