/*
 * Draws the foreground of a single-element ladder cell. That means a contact or coil symbol chosen
 * by the cell's renderer key, horizontal leads on either side of it, the label and device text,
 * and optionally the device comment. DrawForeGround checks the cell value, scales the base symbol
 * sizes by the body data scale, and builds the pens, brush and font. It then picks a label colour,
 * hands the text to DrawLabelDevice and the symbol to DrawSymbol, and draws the leads last. After
 * each draw it clears two bit-monitor flags on the shared option data. CalculateRowHeight and
 * CalculateRowHeightInFold compute row heights and, as a side effect, store the horizontal line
 * offset in HRendererLineHeight and HRendererLineHeightInFold.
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
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
#endregion
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
	/// <summary>
	/// LD—p‚ÌÚÆCOIL‚Ì•`‰æƒNƒ‰ƒX‚Å‚·B
	/// </summary>
	internal class LDContactCoilCellRenderer : LDCellForeRendererBase
	{
		#region Field
		/// <summary>
		/// Unscaled half height of the symbol, also used by the row height methods. Like every size
		/// below, it is a base value that is passed through ScaleUtility.CalculateSize with the
		/// body data scale before use. This is the only one declared const and internal, so other
		/// classes in the assembly can read it too.
		/// </summary>
		internal const int SYMBOL_HEIGHT = 7;
		private readonly int SYMBOL_WIDTH = 7;
		private readonly int ARROW_SIZE_BASE = 7;
	    /// <summary>
	    /// Base width handed to DrawILine as invWidth once it is scaled.
	    /// </summary>
	    private readonly int INV_WIDTH = 10;
		private readonly int SHADOW_WIDTH = 2;
	    private readonly int STRING_OFFSET = 10;
		private readonly int ARROW_SIZE_APEX_TO_BOWL = 5;
        private readonly float INV_LINE_WIDTH = 2.0f;
		#endregion
		//--------------------------------------------------------------------------------------------------
		// PUBLIC METHODS
		//-------------------------------------------------------------------------------------------------
		#region Constructor

		/// <summary>
		/// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		/// </summary>
		/// <param name="fontcolor">ƒtƒHƒ“ƒg‚ÆF‚Ìî•ñ</param>
		/// <param name="optionData">ƒŒƒ“ƒ_ƒŠƒ“ƒO‚É•K—v‚È‘¼‚Ìî•ñ</param>
		/// <param name="ldBodyData">LDƒOƒŠƒbƒh‚Ìî•ñ</param>
		/// <param name="stateColor">ƒOƒŠƒbƒhó‘Ô‚Ì F‚ğ•Ô‚·Ä“àŒóî•ñ</param>
		public LDContactCoilCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor) : base(fontcolor, optionData, ldBodyData, stateColor) {}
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
            //'å‚«‚³ê—pƒJ[ƒ\ƒ‹(¶‰EÈ—ª)
            int hCenter = (clientRectangle.Left + clientRectangle.Right) / 2;

			// The cell value must be a SingleCellElementViewCell. Any other type, or null, fails
			// the is test and is reported as a programming error instead of being drawn.
			if(!(style.CellValue is SingleCellElementViewCell)) 
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			SingleCellElementViewCell viewCell = style.CellValue as SingleCellElementViewCell;

            // Whether the row after this one (rowIndex + 1) is closed. The flag selects the
            // horizontal line height and also hides the device comment.
            bool closed = ((IGridControlAccesor)currentCell.Grid).GetClosedRow(rowIndex + 1);
			DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);

            // vTop is the y of the horizontal line, and every symbol is drawn vertically centred
            // on it.
            int vTop = clientRectangle.Top + GetHLineHeight(closed);

            // Each base size is scaled once here so that the symbol, the arrows and the gap left
            // between the leads agree at any scale. The scaled arrow half width is later passed to
            // DrawSymbol both as the half width and as the height argument.
            int arrowHalfWidth = ScaleUtility.CalculateSize(ARROW_SIZE_BASE, m_ldBodyData.Scale);
            int arrowApexToBowl = ScaleUtility.CalculateSize(ARROW_SIZE_APEX_TO_BOWL, m_ldBodyData.Scale);
            int symbolHeight = ScaleUtility.CalculateSize(SYMBOL_HEIGHT, m_ldBodyData.Scale);
            int symbolWidth = ScaleUtility.CalculateSize(SYMBOL_WIDTH, m_ldBodyData.Scale);
            int invWidht = ScaleUtility.CalculateSize(INV_WIDTH, m_ldBodyData.Scale);
            int offsetX = ScaleUtility.CalculateSize(STRING_OFFSET, m_ldBodyData.Scale);
 
            // OutOfMemoryException raised while creating or using the GDI+ objects is converted by
            // the catch below into the editor's out-of-memory error; every other exception passes
            // through unchanged. The nested using blocks dispose the pens, format, brush and font
            // in reverse order on any exit.
            try
			{
				// ƒyƒ“
				using (Pen symbolLinePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
				{
					using (Pen monOnLinePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
					{							
						using (StringFormat format = new StringFormat())
						{
							using (SolidBrush colorbrush = new SolidBrush(this.m_fontcolor.LocalLabelColor))
							{
								using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
								{
                                    // Pen for the bit-monitor drawing. Its colour comes from the
                                    // option data, not from the state colour.
                                    using (Pen monOnInvLinePen = new Pen(m_optionData.SymbolColorInRect_forBitMon, m_fontcolor.LineWidth))
									{
										// Text is centred both ways by default. A cell spanning
										// two or more columns switches to near (left) horizontal
										// alignment instead.
										format.LineAlignment = StringAlignment.Center;
										format.Alignment = StringAlignment.Center;

										if ((float)2 <= viewCell.Dimension.ColSize)
										{
											format.Alignment = StringAlignment.Near;
										}


										// Label colour is picked in priority order: an undefined
										// label takes the device colour, then a local-label
										// comment type, then a safety-common label, and anything
										// else takes the global label colour. Each choice goes
										// through GetStateColor so that the row and cell state can
										// alter it.
										Color labelColor;
										if(Show_Device_Label_Type.UndefinedLabel == viewCell.ShowType)
										{
											labelColor = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell);
										}
										else if (viewCell.CommentType == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)
										{
											labelColor = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentCell);
										}
										else if (DeviceLabelSafetyType.SafetyCommon == viewCell.SafetyType)
										{
											labelColor = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentCell);
										}
										else
										{
											labelColor = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentCell);
										}
										// The monitor state colour is passed in as the nullable
										// background colour for the device text.
										DrawLabelDevice(g, viewCell, labelColor, m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell), m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentCell), colorbrush, clientRectangle, stringFont, format, closed);

										// The comment is skipped when the option is off or the
										// next row is closed. The shared brush is recoloured first
										// because the label text was drawn with the same brush.
										if(m_optionData.IsDeviceCommentVisible && closed == false)
										{
											colorbrush.Color = GetDeviceCommentColor(viewCell.CommentType, rowIndex, colIndex, currentCell);
											DrawDeviceComment(g, viewCell.Comment, colorbrush, clientRectangle, stringFont, format);
										}

										// The symbol is drawn after the text. The monitor flag,
										// pen and rectangle from the option data are forwarded so
										// that the symbol helpers can draw the monitor state.
										DrawSymbol(viewCell.RendererKey, g, symbolLinePen, vTop, hCenter, symbolHeight, symbolWidth, arrowHalfWidth, arrowHalfWidth, arrowApexToBowl, invWidht,
											m_optionData.OnOff_forBitMon, monOnInvLinePen, m_optionData.RectSize_Position_forBitMon);

										// Both monitor flags live on the shared option data, so
										// they are cleared after every draw. A following cell
										// reads false unless something sets them again before it
										// is drawn.
										m_optionData.ColorInvert_forBitMon = false;
										m_optionData.OnOff_forBitMon = false;

										// The leads stop at hCenter ± symbolWidth so they meet the
										// sides of the symbol. For example, with hCenter 50 and
										// symbolWidth 7, the left lead ends at x 43 and the right
										// one starts at x 57. symbolLinePen is back at normal
										// width here because DrawSymbol restores it.
										g.DrawLine(symbolLinePen, new Point(clientRectangle.Left, vTop), new Point(hCenter - symbolWidth, vTop));

										g.DrawLine(symbolLinePen, new Point(hCenter + symbolWidth, vTop), new Point(clientRectangle.Right, vTop));
									}
								}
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

        #region ƒ‰ƒxƒ‹EƒfƒoƒCƒX‚Ì•¶š—ñ‚ğ•`‰æ
        /// <summary>
        /// ƒ‰ƒxƒ‹ˆ—A•\¦ƒfƒoƒCƒXˆ—
        /// </summary>
        /// <param name="g">•`‰ææ</param>
        /// <param name="viewCell">•`‰æ‘ÎÛƒZƒ‹ÀÚÀƒf[ƒ^A</param>
        /// <param name="labelColor">ƒ‰ƒxƒ‹‚Ì•`‰æFiÀÚÀƒfƒtƒHƒ‹ƒgF, PgŒ©o‚µ—pF, ƒœ±F)</param>
        /// <param name="deviceColor">ƒfƒoƒCƒX–¼‚Ì•`‰æFiŒ³‚Ìî•ñÊŒİ‚µ‚Ä‚¢‚Ü‚·j</param>
        /// <param name="colorbrush">•`‰æƒuƒ‰ƒViŒ³‚Ìî•ñÊŒİ‚µ‚Ä‚¢‚Ü‚·j</param>
        /// <param name="clientRectangle">‚ ‚é¾ŠE'C1GridSubComponent.Grid.GetCellDisplayRectangle'‚ÅŒvZ‚³‚ê‚½’l‚ğ‚à‚Â‹éŒ`ƒf[ƒ^</param>
        /// <param name="stringFont">•¶šƒtƒHƒ“ƒgiŒ³‚Ìî•ñÊŒİ‚µ‚Ä‚¢‚Ü‚·j</param>
        /// <param name="stringformat">•¶š—ñ‚Ì•`‰æ®‚ğ•Ï•K—v‚È‚Æ‚«ó‘Ô‚ğİ’è‚·‚é</param>
        protected virtual int DrawLabelDevice(Graphics g, SingleCellElementViewCell viewCell, Color labelColor, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle clientRectangle, Font stringFont, StringFormat stringformat, bool isFolded)
        {
            // Adapts the cell to the base overload. The label name is passed directly, while the
            // device name is supplied through a GetDeviceName delegate bound to a
            // SingleCellDeviceNameProvider for this cell; the base method's int result is returned
            // unchanged.
            return base.DrawLabelDevice(g, viewCell.LabelName, labelColor, new GetDeviceName(new SingleCellDeviceNameProvider(viewCell).GetDeviceName), deviceColor, deviceBackColor, colorbrush, clientRectangle, stringFont, stringformat, isFolded);
        }
        #endregion
        /// <summary>
        /// Chooses the drawing from the renderer key. Every LD-family key draws the DrawLDLine
        /// contact first, and a key not listed here throws a programming error.
        /// </summary>
        private void DrawSymbol(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey key, Graphics g, Pen linePen, int hLineHeight, int centerX, int symbolHeight, int symbolWidth, int arrowHalfWidth, int arrowHeight, int arrowApexToBowl, int invWidth, bool b_MonOnOff, Pen monOnLinePen, RectangleF monRect)
        {
            switch (key)
            {
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDCellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    break;
                // Pen widths are raised to INV_LINE_WIDTH only around DrawILine and restored
                // straight after. That way any arrow drawn later in the case, and the leads drawn
                // afterwards in DrawForeGround, use the normal line width.
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDICellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, b_MonOnOff, monOnLinePen, monRect);
                    monOnLinePen.Width = m_fontcolor.LineWidth;
                    linePen.Width = m_fontcolor.LineWidth;
                    break;
                // The F keys pass true and the P keys pass false as the boolean argument of
                // DrawArrow. The shadow colour and the pen's current colour are forwarded as well.
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDFCellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    break;
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDPCellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    break;
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDFICellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, b_MonOnOff, monOnLinePen, monRect);
                    monOnLinePen.Width = m_fontcolor.LineWidth;
                    linePen.Width = m_fontcolor.LineWidth;
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    break;
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.LDPICellKey:
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, b_MonOnOff, monOnLinePen, monRect);
                    monOnLinePen.Width = m_fontcolor.LineWidth;
                    linePen.Width = m_fontcolor.LineWidth;
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    break;
                // A coil is a plain ellipse with a bounding box of 2·symbolWidth by
                // 2·symbolHeight, centred on (centerX, hLineHeight). With both sizes 7 and the
                // centre at (50, 40), the box spans x 43–57 and y 33–47.
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.CoilCellKey:
                    g.DrawEllipse(linePen, new System.Drawing.Rectangle(centerX - symbolWidth, hLineHeight - symbolHeight, symbolWidth * 2, symbolHeight * 2));
                    break;
                // EGP and EGF draw only the arrow plus a horizontal line that bridges the gap the
                // leads leave between hCenter - symbolWidth and hCenter + symbolWidth.
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.EGPCellKey:
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    g.DrawLine(linePen, new Point(centerX - symbolWidth, hLineHeight), new Point(centerX + symbolWidth, hLineHeight));
                    break;
                case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.EGFCellKey:
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_fontcolor.ShadowLineColor, linePen.Color, b_MonOnOff, monOnLinePen, monRect);
                    g.DrawLine(linePen, new Point(centerX - symbolWidth, hLineHeight), new Point(centerX + symbolWidth, hLineHeight));
                    break;
                default:
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #region ‹ês‚Ì‚‚³‚ğŒvZ‚·‚é
		/// <summary>
		/// ‹ês‚Ì‚‚³‚ğŒvZ‚·‚é
		/// </summary>
		/// <returns>‹ês‚Ì‚‚³</returns>
		public override int CalculateRowHeight()
		{
            // Height is built up from the top: label lines, the optional device name, two scaled
            // symbol half heights, then comment lines or padding. Example with font height 12, one
            // label line, the device shown, a scaled height of 7 and two comment lines: 12, then
            // +12+4 = 28, line offset 35, then +14 = 42, then +24+3 = 69. Without comments it ends
            // at 42+5 = 47.
            int returnValue = 0;

            using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
            {
                returnValue += stringFont.Height * this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay);
                if (this.m_optionData.IsDeviceVisible)
                {
                    returnValue += stringFont.Height;
                    returnValue += 4;
                }
                int verticalPartHeight = SYMBOL_HEIGHT;

                // Stored as a side effect: the text above the line plus one scaled half height,
                // which is where the horizontal line sits within the row.
                HRendererLineHeight = returnValue + ScaleUtility.CalculateSize(verticalPartHeight, m_ldBodyData.Scale);
                returnValue += ScaleUtility.CalculateSize(verticalPartHeight, m_ldBodyData.Scale) * 2;

                if (this.m_optionData.IsDeviceCommentVisible)
                {
                    returnValue += stringFont.Height * this.m_optionData.DeviceCommentLines;
                    returnValue += 3;
                }
                else
                {
                    returnValue += 5;
                }
            }
            return returnValue;
        }
        #endregion

        #region ƒtƒHƒ‹ƒh•”‚Ì‹ês‚Ì‚‚³‚ğŒvZ‚·‚é
        /// <summary>
        /// ƒtƒHƒ‹ƒh•”‚Ì‹ês‚Ì‚‚³‚ğŒvZ‚·‚é
		/// </summary>
		/// <returns>‹ês‚Ì‚‚³</returns>
        public override int CalculateRowHeightInFold()
        {
            // Folded rows count only the label lines, the two scaled half heights and 5 pixels of
            // padding; the device name and comment are left out. With font height 12, one label
            // line and a scaled height of 7, HRendererLineHeightInFold becomes 19 and the method
            // returns 31.
            int returnValue = 0;
            using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
            {
                returnValue += stringFont.Height * this.m_optionData.GetLabelLines(this.m_ldBodyData.LabelDisplay);
                int verticalPartHeight = SYMBOL_HEIGHT;

                HRendererLineHeightInFold = returnValue + ScaleUtility.CalculateSize(verticalPartHeight, m_ldBodyData.Scale);
                returnValue += ScaleUtility.CalculateSize(verticalPartHeight, m_ldBodyData.Scale) * 2;
            }
            returnValue += 5;
            return returnValue;
        }
        #endregion
	}
}
