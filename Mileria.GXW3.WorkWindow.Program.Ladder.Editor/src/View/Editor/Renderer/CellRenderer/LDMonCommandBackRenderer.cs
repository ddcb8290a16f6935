using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
	/// <summary>
	///  Class to draw command cell background.
	/// </summary>
	class LDMonCommandBackRenderer : LDCommandBackRenderer
	{
		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="fontcolor">editor font color</param>
		/// <param name="optionData">opiton data of ladder editor</param>
		/// <param name="ldBodyData">Ladder body data</param>
		/// <param name="stateColor">State Color</param>
		public LDMonCommandBackRenderer(
            Model.LDEditorFontColor fontcolor,
			Model.LDEditorOpitonData optionData,
			Model.LDEditorLDBodyData ldBodyData,
			StateColorBase stateColor)
			: base(fontcolor, optionData, ldBodyData, stateColor)
		{

		}

		/// <summary>
		/// this method draw command cell's base color
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="clientRectangle">client rectangle of this grid</param>
		/// <param name="rowIndex">row index</param>
		/// <param name="colIndex">col index</param>
		/// <param name="style">GridStyleInfo of a grid</param>
		/// <param name="currentCell">Current Cell position</param>
		public override void DrawBackGround(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentCell)
		{
			// A null CellValue also fails this test, so the cast below never yields null.
			if (!(style.CellValue is CommandViewCell))
			{
				throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			CommandViewCell commandCell = style.CellValue as CommandViewCell;

			try
			{// base color
				DrawBackColor(g, clientRectangle, rowIndex, colIndex, commandCell);
 
				// Order matters: the state colour is painted over the base colour, and the
				// gradient goes over both.
				m_stateColor.DrawStateBackColor(g, clientRectangle, rowIndex, colIndex, style, currentCell);

				// Get commang cell height.
				GetcommandCellHeight();

				// The right edge stays at clientRectangle.Right because the width loses the margin
				// once. The bottom sits 4 pixels above the cell bottom. With a height of 20 and a
				// top offset of 3, the fill is 13 high.
				Rectangle insideGradientRectangle = new Rectangle(
					clientRectangle.Left + LDCellRendererBase.SideMargin_For_CommandCell,
					clientRectangle.Top + calcurateTopCordinate(),
					clientRectangle.Width - LDCellRendererBase.SideMargin_For_CommandCell,
					clientRectangle.Height - calcurateTopCordinate() - 4);

				// The height must stay above zero, because the brush rejects an empty rectangle
				// and only OutOfMemoryException is converted below.
				using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
					insideGradientRectangle, m_commandtopColor, m_commandBottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, insideGradientRectangle);
				}
			}
			catch (System.OutOfMemoryException)
			{
				throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
		}
	
	
	
	}
}
