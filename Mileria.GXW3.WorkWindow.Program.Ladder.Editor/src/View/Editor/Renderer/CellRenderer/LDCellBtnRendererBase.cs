/*
 * Base for renderers that draw buttons inside a ladder grid cell, holding the editor option data
 * for subclasses. As shown, DrawCellButton draws nothing, and Layout gives the whole cell back as
 * the main area without filling buttonsBounds. A subclass that adds buttons has to override both
 * methods so that drawing and layout agree.
 */
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// [クラス説明]
    /// セルボタンRendererBase
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
	class LDCellBtnRendererBase
    {
        // オプションデータ
        protected LDEditorOpitonData m_optionData;

        // コンストラクタ
        internal LDCellBtnRendererBase(LDEditorOpitonData optionData)
        {
            // LDEditorOpitonData is a class, so this keeps a shared reference and later option
            // changes made elsewhere are visible here.
            m_optionData = optionData;

        }

        // セルボタンを描画
        internal  virtual void DrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
   
        }

        /// <summary>
        /// セルボタンの配置を計算する
        /// </summary>
        /// <param name="rowIndex">レンダリングの行</param>
        /// <param name="colIndex">レンダリングの列</param>
        /// <param name="style">グリッドのスタイル</param>
        /// <param name="innerBounds">ボタンが置かれたセルの矩形領域</param>
        /// <param name="buttonsBounds">ボタンの矩形領域</param>
        /// <param name="currentCell">現在のセル</param>
        /// <returns>主セル領域</returns>
        internal virtual Rectangle Layout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds, GridCurrentCell currentCell)
        {
            // With no buttons laid out, the main cell area equals innerBounds, and the entries of
            // buttonsBounds are left as the caller passed them.
            return innerBounds;

        }
           
    }

}
