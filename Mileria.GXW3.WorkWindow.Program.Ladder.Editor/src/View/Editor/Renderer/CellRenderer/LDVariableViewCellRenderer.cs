/*
 * Draws the foreground of a variable cell in a ladder grid: the cell's label and/or device text
 * held between a pair of bracket symbols on the horizontal line, plus an optional device comment.
 * DrawForeGround checks the cell and grid types, works out the bracket height from the label line
 * count and the comment options, asks SetShowString for the two strings and their colors, then
 * draws the text and finally the bracket lines. The layout depends on the option data: hiding
 * devices gives a tall bracket sized to the label lines, while showing devices gives a one-unit
 * bracket with the label drawn above it. GetTopCordinate supplies the vertical offset that differs
 * between those two modes, and DrawVariableMonitorValue is a virtual hook that returns where the
 * device comment starts.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    internal class LDVariableViewCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// Unscaled gap between each cell edge and its bracket; it is scaled by the body scale
        /// before use.
        /// </summary>
        private readonly int Blancket_Symbol_Length = 5;
        /// <summary>
        /// Unscaled length of the short horizontal ticks at the top and bottom of each bracket.
        /// </summary>
        private readonly int END_SYMBOL_ARC_WIDTH = 5;
        internal readonly int SYMBOL_HEIGHT = 10;
        public LDVariableViewCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        { }

        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            if (!(style.CellValue is VariableViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            var cell = style.CellValue as VariableViewCell;

            if (!(currentCell.Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Looks up the row below this one; the result is only passed to GetHLineHeight, which
            // sets where the horizontal line crosses this cell.
            var nextcellonclose = ((IGridControlAccesor)currentCell.Grid).GetClosedRow(rowIndex + 1);

            try
            {
                // Drawn before any text or bracket, so every later stroke in this cell paints over
                // it.
                DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);//次で使用するためここで引いている

                int baseXCordinate = (clientRectangle.Left + clientRectangle.Right) / 2;
                // baseYCordinate is the y of the horizontal line, and every text box and bracket
                // below is placed relative to it.
                int baseYCordinate = clientRectangle.Top + GetHLineHeight(nextcellonclose);
                int BlancketSymbolWidth = ScaleUtility.CalculateSize(this.Blancket_Symbol_Length, m_ldBodyData.Scale);
                int EndSymbolWidth = ScaleUtility.CalculateSize(this.END_SYMBOL_ARC_WIDTH, m_ldBodyData.Scale);
                //シンボル表示可能行数によって制御する
                int top_symbol_y = 0;
                int bottom_symbol_y = 0;
                int LabelDisplayHeight = 0;
                LabelDisplayHeight = this.calcurateTopCordinate() * (m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));

                // 各行の高さはすべて偶数である。奇数の時は+1される特性で各行の高さが決まる
                // しかし、ラベル表示行数は5(4)-8行と奇数表示である
                // そのため奇数の時は+1し、偶数にすることに
                if (LabelDisplayHeight % 2 != 0)
                {
                    LabelDisplayHeight += 1;
                }


                // Example: a value of 13 from calcurateTopCordinate with 5 label lines gives 65,
                // which is raised to 66, so the bracket spans baseY-33 to baseY+33.
                top_symbol_y = baseYCordinate - (LabelDisplayHeight / 2);
                bottom_symbol_y = baseYCordinate + (LabelDisplayHeight / 2);
                if (m_optionData.IsDeviceCommentVisible)//デバイスコメント表示
                {//デバイスコメントが入る場合はその分ずれる
                    int linelabel = this.calcurateTopCordinate() * m_optionData.DeviceCommentLines;
                    // Example: Bottom 200, unit 13 and 2 comment lines give linelabel 26; any
                    // bottom at or past 174 is moved to 161, and top becomes 161-66 = 95, keeping
                    // the bracket height.
                    if (bottom_symbol_y >= clientRectangle.Bottom - linelabel)
                    {
                        bottom_symbol_y = clientRectangle.Bottom - linelabel - this.calcurateTopCordinate();
                        top_symbol_y = bottom_symbol_y - LabelDisplayHeight;
                    }
                }
                else if (bottom_symbol_y >= clientRectangle.Bottom)//デバイスコメント非表示
                {
                    bottom_symbol_y = clientRectangle.Bottom - this.calcurateTopCordinate();

                    top_symbol_y = bottom_symbol_y - LabelDisplayHeight;
                }
                // When devices are shown, this replaces all the clamping above: the bracket is one
                // unit tall, so a unit of 13 gives baseY-6 to baseY+6.
                if (m_optionData.IsDeviceVisible)
                {
                    top_symbol_y = baseYCordinate - (this.calcurateTopCordinate() / 2);
                    bottom_symbol_y = baseYCordinate + (this.calcurateTopCordinate() / 2);
                }
                // The font is created and disposed on each draw; stringformat lives on past the
                // text section and is reused for the device comment.
                using (var stringformat = new StringFormat())
                using (var font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    #region デバイス＆ラベルの描画

                    stringformat.Alignment = StringAlignment.Center;
                    stringformat.Trimming = StringTrimming.EllipsisCharacter;
                    using (var topBrush = new SolidBrush(m_fontcolor.LocalLabelColor))
                    using (var underBrush = new SolidBrush(m_fontcolor.DeviceColor))
                    {
                        string upstring = string.Empty;
                        string downstring = string.Empty;
                        // SetShowString changes the two brushes' colors, so the colors they are
                        // created with only remain for show types it does not handle.
                        SetShowString(cell, out upstring, out downstring,
                            topBrush, underBrush, rowIndex, colIndex, currentCell);
                        if (!m_optionData.IsDeviceVisible)
                        {
                            stringformat.Alignment=StringAlignment.Center;
                            stringformat.LineAlignment=StringAlignment.Center;
                            g.DrawString(upstring, font, topBrush,
                                new RectangleF(clientRectangle.Left, clientRectangle.Top,
                                clientRectangle.Width, font.GetHeight()*m_fontcolor.LineWidth)
                                , stringformat);
                            // A sample comment string built by CommentUtility for the configured
                            // label line count is measured, and its height becomes the height of
                            // the lower text box.
                            string comment = CommentUtility.GetCommentString(CommentUtility.szSixstring,
                                m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                            var sizef = g.MeasureString(comment, font, 0, stringformat);

                            SizeF clientSize = new SizeF(clientRectangle.Width - BlancketSymbolWidth * 2, sizef.Height);
                            // A copy is passed because LabelUtility takes the format by ref, and
                            // the original stringformat must stay unchanged for the device comment
                            // later.
                            StringFormat stringformat_copy = new StringFormat(stringformat);

                            // ラベルの表示文字数（４文字で３行表示など）で処理を変える
                            uint StringLengh = 0;
                            // Only label text is shortened to fit the box; device text is drawn as
                            // given and cut off by the ellipsis trimming set above.
                            switch (cell.ShowType)
                            {
                                case Show_Device_Label_Type.Label:
                                case Show_Device_Label_Type.UndefinedLabel:
                                    StringLengh = 3;
                                    downstring = LabelUtility.GetDisplayLabelStringFromOption(
                                            downstring,
                                            m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),
                                            ref clientSize,
                                            m_optionData.LabelNameDisplayValue,
                                            StringLengh, g, font, ref stringformat_copy);
                                    break;
                            }

                            // The box sits inside the brackets, and its bottom edge lines up with
                            // the lower bracket end at baseY plus half a unit.
                            RectangleF clientRect = new RectangleF(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - sizef.Height,
                                clientSize.Width, clientSize.Height);
                            g.DrawString(downstring, font, underBrush, clientRect, stringformat_copy);

                        }
                        else
                        {
                            // 上段のラベルを描画する
                            string comment = CommentUtility.GetCommentString( CommentUtility.szSixstring,
                                m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), 1);
                            var sizef = g.MeasureString(comment, font, 0, stringformat);
                            float hiegh = sizef.Height;
                            if ( 5 <= m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)){
			                   // ５行時はツールバーにはみ出すので高さを調整
                               hiegh = hiegh - 1;
                            }

                            stringformat.Alignment = StringAlignment.Center;
                            // Far alignment pins the upper label to the bottom of its box, so it
                            // sits just above the bracket.
                            stringformat.LineAlignment = StringAlignment.Far;
                            SizeF clientSize = new SizeF(clientRectangle.Width - BlancketSymbolWidth * 2, hiegh);
                            StringFormat stringformat_copy = new StringFormat(stringformat);
                            // In this branch, upstring is only non-empty for the Label type, so
                            // only that case is fitted.
                            if (cell.ShowType == Show_Device_Label_Type.Label)
                            {
                            uint StringLengh = 3;
                            upstring = LabelUtility.GetDisplayLabelStringFromOption(
                                    upstring,
                                    m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),
                                    ref clientSize,
                                    m_optionData.LabelNameDisplayValue,
                                    StringLengh, g, font, ref stringformat_copy);
                            }

                            // 描画場所を調整後
                            int upperSpace = 1; // 間隔
                            // The box ends upperSpace above top_symbol_y; with top_symbol_y 100
                            // and a measured height of 14.5, the cast gives 14 and the box starts
                            // at y 85.
                            RectangleF clientRect = new RectangleF(clientRectangle.Left + BlancketSymbolWidth, top_symbol_y-(int)hiegh-upperSpace,
                               clientSize.Width, clientSize.Height);
                            g.DrawString(upstring, font, topBrush, clientRect, stringformat_copy);

                            // 下段のラベルまたはデバイスを描画する
                            stringformat.Alignment=StringAlignment.Center;
                            // Both branches leave stringformat centered on both axes, and it is
                            // passed that way to the device comment drawing.
                            stringformat.LineAlignment=StringAlignment.Center;

                            // The measured height of the lower text, limited to the inner width
                            // and the label line count, decides how far above the bracket's lower
                            // end its box starts.
                            var sizef2 = g.MeasureString(downstring, font,
                                 new SizeF(clientRectangle.Width - BlancketSymbolWidth * 2, font.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)), stringformat);

                            // The box is as tall as the bracket, which in this branch is the
                            // one-unit height set when devices are shown.
                            SizeF clientSize2 = new SizeF(clientRectangle.Width -BlancketSymbolWidth * 2,
                                    bottom_symbol_y - top_symbol_y);
                            StringFormat stringformat_copy2 = new StringFormat(stringformat);
                            // For Label cells, the lower text is the device name (or blank), so
                            // only undefined labels are fitted here.
                            if (cell.ShowType == Show_Device_Label_Type.UndefinedLabel)
                            {
                               uint StringLengh = 3;
                               downstring = LabelUtility.GetDisplayLabelStringFromOption(
                                    downstring,
                                    m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),
                                    ref  clientSize2,
                                    m_optionData.LabelNameDisplayValue,
                                    StringLengh, g, font, ref stringformat_copy2);
                            }

                            RectangleF clientRect2 = new RectangleF(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - sizef2.Height,
                                clientSize2.Width , clientSize2.Height);


                            g.DrawString(downstring, font, underBrush, clientRect2, stringformat_copy2);



                        }
                    }
                    // The returned y tells DrawDeviceCommentForVariable where to start; the base
                    // hook returns 0.
                    int DeviceCommentStartY=DrawVariableMonitorValue(g, cell, font, clientRectangle, rowIndex, colIndex, currentCell);
                    // デバイスコメント表示
                    if (m_optionData.IsDeviceCommentVisible)
                    {
                        using (var brush = new SolidBrush(m_fontcolor.LocalDeviceCommentColor))
                        {
                            // The brush is created with the local comment color, then its color is
                            // replaced right away by the color for this comment type and cell
                            // state.
                            brush.Color = this.GetDeviceCommentColor(cell.CommentType, rowIndex, colIndex, currentCell);
                            this.DrawDeviceCommentForVariable(g, cell.Comment, brush, clientRectangle, font, stringformat,DeviceCommentStartY);
                        }
                    }

                    #endregion
                }

                #region ライン群の描画

                // The state color lets the bracket and its stubs share the cell's state coloring,
                // and LineWidth sets the stroke thickness.
                using (var pen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell)
                    , m_fontcolor.LineWidth))
                {
                 
                    // 上にひかれたこの文で、縦のラインはすべてひかれる
                    g.DrawLine(pen, new Point(clientRectangle.Left, baseYCordinate), new Point(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate));
                    // Together with the left stub above, this links the cell edges to the brackets
                    // along the horizontal line.
                    g.DrawLine(pen, new Point(clientRectangle.Right - BlancketSymbolWidth, baseYCordinate), new Point(clientRectangle.Right, baseYCordinate));

                    //ラベル高さに合わせて描画
                    g.DrawLine(pen, new Point(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)),
                        new Point(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)));
                    // Both verticals end at baseY plus half a unit and rise by bottom_symbol_y
                    // minus top_symbol_y, so only the bracket height, not the clamped positions,
                    // decides where they are drawn.
                    g.DrawLine(pen, new Point(clientRectangle.Right - BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)),
                        new Point(clientRectangle.Right - BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)));
                    // Each bracket gets a tick of EndSymbolWidth at its top and bottom, pointing
                    // into the cell, which turns the verticals into a [ ] pair.
                    g.DrawLine(pen, new Point(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)),
                        new Point(clientRectangle.Left + BlancketSymbolWidth + EndSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)));
                    g.DrawLine(pen, new Point(clientRectangle.Left + BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)),
                        new Point(clientRectangle.Left + BlancketSymbolWidth + EndSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)));
                    g.DrawLine(pen, new Point(clientRectangle.Right - BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)),
                        new Point(clientRectangle.Right - BlancketSymbolWidth - EndSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2) - (bottom_symbol_y - top_symbol_y)));
                    g.DrawLine(pen, new Point(clientRectangle.Right - BlancketSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)),
                        new Point(clientRectangle.Right - BlancketSymbolWidth - EndSymbolWidth, baseYCordinate + (this.calcurateTopCordinate() / 2)));
                }


                #endregion
            }
            catch (System.OutOfMemoryException)
            {
                // Out-of-memory errors raised by GDI+ objects during drawing are passed on as the
                // editor's own out-of-memory error code.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

        }

        /// <summary>
        /// Virtual hook for drawing a monitor value under the symbol; it returns the y where the
        /// device comment should start, and this class draws nothing and returns 0.
        /// </summary>
        protected virtual int DrawVariableMonitorValue(Graphics g, VariableViewCell cell, Font font,
            Rectangle clientRectangle, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            return 0;
        }

        /// <summary>
        /// Fills the upper and lower strings and recolors the two brushes from the cell's show type
        /// and the device-visible option, passing each color through the state color for this cell.
        /// </summary>
        private void SetShowString(VariableViewCell cell, out string upstring, out string downstring,
            SolidBrush upbrush,
            SolidBrush downbrush,
            int rowIndex, int colIndex, GridCurrentCell currentCell)
        {
            // Show types not matched below leave both strings empty and both brushes unchanged.
            upstring = string.Empty;
            downstring = string.Empty;
            // A Label cell with devices shown puts the label on top and the device below; with
            // devices hidden, the label moves to the lower string and the upper string stays
            // empty.
            if (cell.ShowType == Show_Device_Label_Type.Label)
            {
                if (m_optionData.IsDeviceVisible)
                {
                    // The label color is picked in order: local label, then safety-common, then
                    // global for everything else.
                    upstring = cell.LabelName; //ラベル
                    // ３桁切込は描画時間まで
                    // タイトルの内容で色を変える
                    if (cell.CommentType == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)
                    {
                        upbrush.Color = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentCell);
                    }
                    else if (DeviceLabelSafetyType.SafetyCommon == cell.SafetyType)
                    {
                        upbrush.Color = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentCell);
                    }
                    else
                    {
                        upbrush.Color = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentCell);
                    }
                    downstring = cell.DeviceName;//デバイス

                    // A device name containing ':' is not shown, and the lower line is left blank.
                    if( downstring.Contains(":") ) {
                        downstring = "";
                    }
                    downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell);
                }
                else
                {
                    // The same local, safety-common and global color order is used as above.
                    downstring = cell.LabelName;//ラベル
                    if (cell.CommentType == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)
                    {
                        downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentCell);
                    }
                    else if (DeviceLabelSafetyType.SafetyCommon == cell.SafetyType)
                    {
                        downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentCell);
                    }
                    else
                    {
                        downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentCell);
                    }
                }
            }
            else if (cell.ShowType == Show_Device_Label_Type.Device)
            {
                downstring = cell.DeviceName;//デバイス
                downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell);
            }
            else if (cell.ShowType == Show_Device_Label_Type.UndefinedLabel)
            {
                // Undefined labels put the label name in the lower string but use the device
                // color.
                downstring = cell.LabelName;
                downbrush.Color = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell);
            }
        }
        /// <summary>
        /// With devices hidden this returns the horizontal line height minus half the font height,
        /// for example 20 - 13/2 = 14 in integer math; with devices shown it returns 0.
        /// </summary>
        internal override int GetTopCordinate()
        {
            using (var font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
            {
                if (!m_optionData.IsDeviceVisible)
                {
                    return m_optionData.HLineHeight - font.Height / 2;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
