/*
 * Draws the foreground of a DST cell: the vertical line, a frame drawn by DrawSrcDst on the
 * horizontal line, and the cell's operator text inside that frame. The frame's half width is a
 * fixed percentage of the cell width, while the arrow sizes are scaled by the body data scale.
 * GetTopCordinate returns the top of a text line centred on the option data's horizontal line.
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
	/// LD—p‚ÌDST‚Ì•`‰æƒNƒ‰ƒX‚Å‚·B
	/// </summary>
	internal class LDDstCellRenderer : LDCellForeRendererBase
	{
		#region Field
        /// <summary>
        /// Unscaled arrow height and width, passed to DrawSrcDst after ScaleUtility.CalculateSize.
        /// </summary>
        private readonly int ARROW_HEIGHT = 7;

        private readonly int ARROW_WIDTH = 7;
		#endregion
		//--------------------------------------------------------------------------------------------------
		// PUBLIC METHODS
		//-------------------------------------------------------------------------------------------------
		#region Constructor

		/// <summary>
		/// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		/// </summary>
		/// <param name="fontcolor">ƒtƒHƒ‹ƒt‚Æƒ”ü‚Ìî•ñ</param>
		/// <param name="optionData">ƒŒƒˆ‚°‚É•K—vÍ‚È‘¼‚Ìî•ñ</param>
		/// <param name="ldBodyData">LDƒOƒŠƒƒ‹ƒ”î•ñ</param>
		/// <param name="stateColor">ƒOƒŠƒbƒg³ˆ‚Ì F‚î•Ô‚·Á“àŒó¹ˆº</param>
		public LDDstCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor) : base(fontcolor, optionData, ldBodyData, stateColor) {}
		#endregion

		#region DrawForeground
		/// <summary>
		/// –óè”•ª‚ğ•`‰æ‚·‚é·
		/// </summary>
		/// <param name="g">•`‰æ—çå</param>
		/// <param name="clientRectangle">‚ ‚é¾ŠE's'C1GridSubComponent.Grid.GetCellDisplayRectangle'‚ÅŒvZ‚³‚ê‚½’l‚ğ‚à‚Â‹éŒ`º¼İ¸</param>
		/// <param name="rowIndex">³İİ¯±î—ñ—Ê‚Ìs¼İ¸B</param>
		/// <param name="colIndex">³İİ¯±î—ñ—Ê‚Ì—é¼İ¸B</param>
		/// <param name="style">ˆês‚Â‚¾‚¯C1FlexGrida‚ğŒø—¦“I‚É•`‰æ‚·‚é‚½‚ß‚ÌŠÖŒW‚·‚é”z—ñ‰»‚³‚ê‚½î•ñ</param>
		/// <param name="currentCell">Œ»İ”Ô’”n‚ğ•”•ª“I‚Ég—p£½1½ØÀÛÀGrid.Render.DrawCell Åº˜—p‚³‚ê‚é</param>
		public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
		{
			// °’†—ª‚ÀœĞ
			int hCenter = (clientRectangle.Left + clientRectangle.Right)/2;
			// The grid is checked for IGridControlAccesor before the cast that reads whether the
			// next row is closed.
			if(!((currentCell.Grid)is IGridControlAccesor)) 
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			bool closed = ((IGridControlAccesor)currentCell.Grid).GetClosedRow(rowIndex + 1);

			// vTop, the y of the horizontal line, depends on that closed flag. It is computed
			// before the cell value is checked.
			int vTop = clientRectangle.Top + GetHLineHeight(closed);

			DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);

			// Only a DstViewCell is drawn; any other value, or null, throws a programming error.
			if(!(style.CellValue is DstViewCell)) 
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			DstViewCell viewCell = style.CellValue as DstViewCell;
			// Half width of the frame as a share of the cell width, computed in integer
			// arithmetic. A width of 80 with a ratio of 60 gives 80*60/100/2 = 24. Unlike the
			// arrow sizes, it ignores the scale.
			int symbolWidth = clientRectangle.Width*DstViewCell.SYMBOL_WIDTH_RATIO/100/2;
			int arrowHeight = ScaleUtility.CalculateSize(ARROW_HEIGHT, m_ldBodyData.Scale);
			int arrowWidth = ScaleUtility.CalculateSize(ARROW_WIDTH, m_ldBodyData.Scale);

			try
			{
				// ƒyƒ“
				using (Pen symbolLinePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
				{
					using (StringFormat format = new StringFormat())
					{
						// The operator text is painted with the state colour of the device colour.
						using (SolidBrush colorbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell)))
						{
							using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
							{
								DrawSrcDst(g, symbolLinePen, vTop, hCenter, arrowHeight, arrowWidth, symbolWidth, clientRectangle);

								// Operator text is left-aligned, vertically centred, and cut with
								// an ellipsis when it is wider than the frame.
								format.LineAlignment = StringAlignment.Center;
								format.Alignment = StringAlignment.Near;

								format.Trimming = StringTrimming.EllipsisCharacter;

								// The text box spans the full frame width and is as tall as the
								// label lines, centred on vTop. For example, font height 12, two
								// label lines and vTop 40 give a top of 28 and a height of 24.
								RectangleF inframeRect = new RectangleF(hCenter-symbolWidth, (float)vTop-(stringFont.GetHeight()*this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay))/2, symbolWidth*2, stringFont.GetHeight()*this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay));
								g.DrawString(viewCell.Operator, stringFont, colorbrush, inframeRect, format);
							}
						}
					}
				}
			}
			catch(OutOfMemoryException)
			{
				// An out-of-memory failure while drawing is rethrown as the editor's out-of-memory
				// error; other exceptions pass through.
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
		}
		#endregion

		#region Get/Set proeprty
		/// <summary>
		/// ””¼‹³î•å•å¼•Î‚çâ•·“º”åŠû€®‚÷M…”‚æE
		/// </summary>
		/// <returns>”}‚ğàÀôïÖ¯³‚·‚é€Ş¯üÛÄî•ñï€</returns>
		internal override int GetTopCordinate()
		{
            using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
            {
                // Top of one text line centred on HLineHeight; for example, HLineHeight 30 and
                // font height 12 give 24. The font is created only to read its height and is
                // disposed on return. This uses HLineHeight directly, with no closed-row
                // adjustment.
                return m_optionData.HLineHeight - stringFont.Height / 2;
            }
		}

		#endregion

    }
}
