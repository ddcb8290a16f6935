/*
 * Draws the foreground of an END or FEND cell: the vertical line, horizontal leads from the cell
 * edges, a pair of bracket shapes around the centre, and the word END or FEND between them. The
 * word is chosen from the cell's renderer key, and the bracket sizes are scaled by the body data
 * scale. The horizontal line sits HLineHeight below the cell top, with no closed-row adjustment.
 */
#region Using directives.
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
#endregion
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
	/// <summary>
	/// LD—p‚ÌEND‚Ì•`‰æƒNƒ‰ƒX‚Å‚·B
	/// </summary>
	internal class LDEndCellRenderer : LDCellForeRendererBase
	{
		// ##################### Field #####################
		#region Field

		// ## const ## 
		/// <summary>
		/// END‚Ì•¶š—ñty
		/// </summary>
		private readonly string ENDName = "END";

		/// <summary>
		/// FEND‚Ì•¶š—ñty
		/// </summary>
		private readonly string FENDName = "FEND";

		/// <summary>
		/// END‚Ì‰¡•‚Ì”¼•ƒø½ÇÈÚàğ’ωŠî¯¼İ¸
		/// </summary>
		private readonly int END_SYMBOL_WIDTH = 20;

		/// <summary>
		/// END‚Ì’ã•‚Ì”¼•
		/// </summary>
		private readonly int END_SYMBOL_HEIGHT = 5;

		/// <summary>
		/// END‚Ì‘ã•‚Ì”¼•ƒø½ÇÈÚàğ’ωŠî¯¼İ¸
		/// </summary>
		private readonly int END_SYMBOL_ARC_WIDTH = 2;

		#endregion

		#region Public Method

		/// <summary>
		/// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		/// </summary>
		/// <param name="fontcolor">ƒtƒHƒ“ƒg‚ÆF‚Ìî•ñ</param>
		/// <param name="optionData">ƒŒƒ“ƒ_ƒŠƒ“ƒO‚É•K—v‚È‘¼‚Ìî•ñ</param>
		/// <param name="ldBodyData">LDƒOƒŠƒbƒh‚Ìƒf[ƒ^</param>
		/// <param name="stateColor">ƒOƒŠƒbƒh—alŠÚŞ°Ó‚Ìƒf[ƒ^‚ğ†‚Å•Ô‚·</param>
		public LDEndCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor) : base(fontcolor, optionData, ldBodyData, stateColor) {}
		#endregion

		#region DrawForeground
		/// <summary>
		/// –’Ê•”•ª‚ğ•`‰æ‚·‚éB
		/// </summary>
		/// <param name="g">•`‰ææ</param>
		/// <param name="clientRectangle">‚ ‚é¾ŠE'C1GridSubComponent.Grid.GetCellDisplayRectangle'‚ÅŒvZ‚³‚ê‚½’l‚ğ‚à‚Â‹éŒ`ƒf[ƒ^</param>
		/// <param name="rowIndex">ƒOƒŠƒbƒh”z—ñ‚Ìsƒf[ƒ^B</param>
		/// <param name="colIndex">ƒOƒŠƒbƒh”z—ñ‚Ì—ñƒf[ƒ^B</param>
		/// <param name="style">ˆê‚Â‚¾‚¯C1FlexGrid‚ğŒø—¦“I‚É•`‰æ‚·‚é‚½‚ß‚ÌŠÖŒW‚·‚é”z—ñ‰»‚³‚ê‚½î•ñ</param>
		/// <param name="currentCell">Œ»İ”Ô’n‚ğ•”•ª“I‚Ég—pC1GridRender.DrawCell Å—˜—p‚³‚ê‚é</param>
		public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
		{
			// °’†—ª‚ÀœĞ
			int hCenter = (clientRectangle.Left + clientRectangle.Right) / 2;
			// ‰¡ü‚ÌçÀê
			int linePosY = clientRectangle.Top + m_optionData.HLineHeight;

			// Only an EndViewCell is drawn; any other value, or null, throws a programming error.
			if(!(style.CellValue is EndViewCell)) 
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			// ENDƒZƒ‹‚Ìƒf[ƒ^‚ğæ“¾
			EndViewCell viewCell = style.CellValue as EndViewCell;

			// END‚©‚ÍFEND‚©
			string endText = ENDName;
			// Only FEndCellKey switches the text to FEND; any other key on an EndViewCell draws
			// END.
			if(LadderViewCellCommon.ViewCellKey.FEndCellKey == viewCell.RendererKey)
			{
				endText = FENDName;
			}

			// Scaled half width of the bracket pair, half height of each vertical bar, and length
			// of the inward ticks.
			int endWidth = ScaleUtility.CalculateSize(END_SYMBOL_WIDTH, m_ldBodyData.Scale);
			int endHeight = ScaleUtility.CalculateSize(END_SYMBOL_HEIGHT, m_ldBodyData.Scale);
			int endArc = ScaleUtility.CalculateSize(END_SYMBOL_ARC_WIDTH, m_ldBodyData.Scale);

			try
			{
				// Unlike the other cell renderers, the vertical line is drawn inside the try, so
				// an out-of-memory failure here is also converted.
				DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);

				// ƒyƒ“
				using (Pen symbolLinePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
				{
					using (StringFormat format = new StringFormat())
					{
						// The text uses the line's state colour rather than a device colour, so
						// the word is drawn in the same colour as the brackets.
						using (SolidBrush colorbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell)))
						{
							using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
							{
								// Example with hCenter 100, linePosY 30, endWidth 20, endHeight 5
								// and endArc 2: the leads run to x 80 and from x 120. The bars
								// stand at x 80 and 120, from y 25 to 35, and each bar gets ticks
								// at top and bottom reaching inward to x 82 or 118, forming two
								// bracket shapes.
								g.DrawLine(symbolLinePen, new Point(clientRectangle.Left, linePosY), new Point(hCenter - endWidth, linePosY));
								g.DrawLine(symbolLinePen, new Point(hCenter + endWidth, linePosY), new Point(clientRectangle.Right, linePosY));
								g.DrawLine(symbolLinePen, new Point(hCenter - endWidth, linePosY - endHeight), new Point(hCenter - endWidth, linePosY + endHeight));
								g.DrawLine(symbolLinePen, new Point(hCenter + endWidth, linePosY - endHeight), new Point(hCenter + endWidth, linePosY + endHeight));
								g.DrawLine(symbolLinePen, new Point(hCenter - endWidth, linePosY - endHeight), new Point(hCenter - (endWidth - endArc), linePosY - endHeight));
								g.DrawLine(symbolLinePen, new Point(hCenter - endWidth, linePosY + endHeight), new Point(hCenter - (endWidth - endArc), linePosY + endHeight));
								g.DrawLine(symbolLinePen, new Point(hCenter + endWidth, linePosY - endHeight), new Point(hCenter + (endWidth - endArc), linePosY - endHeight));
								g.DrawLine(symbolLinePen, new Point(hCenter + endWidth, linePosY + endHeight), new Point(hCenter + (endWidth - endArc), linePosY + endHeight));
								// With LineAlignment set to Center and a point origin, the text is
								// vertically centred on linePosY. It starts at the inner end of
								// the left ticks, x 82 in the example above.
								format.LineAlignment = StringAlignment.Center;
								g.DrawString(endText, stringFont, colorbrush, new Point(hCenter - (endWidth - endArc), linePosY), format);
							}
						}
					}
				}
			}
			catch(OutOfMemoryException)
			{
				// ‚Æ‚è‚ ‚¦‚¸C'OutOfMemoryException‚ª”­¶‚µ‚½‚çLDSystemException‚É•ÏŠ·‚µ‚Ä“Š‚°‚é
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
		}
		#endregion
	}
}
