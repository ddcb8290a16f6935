/*
 * Draws a ladder note cell. It first checks that the cell value is a NoteViewCell. When the note's
 * storage type is Shuhen, it puts a resource string in front of the note text. It then draws a
 * border around the cell, writes the text left-aligned and vertically centred, and finishes with
 * the base DrawVLine. The screen and print entry points both go through the same private routine.
 * A GDI+ OutOfMemoryException is rethrown as the editor's LDSystemException.
 */
using System;
using System.Text;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// LD行注释Cell Renderer
    /// </summary>
    class LDNoteCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// Read once, when the type is first used, from the string table through the resource
        /// controller factory. It becomes the prefix for Shuhen notes.
        /// </summary>
        private static readonly string STATEMENT_SHUHEN =
           Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.String_I_LD_COMMENT_SV);

        public LDNoteCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// The screen and print overrides differ only in the creation delegates they pass in.
        /// </summary>
        private void _DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style,
            GridCurrentCell currentCell, _CreateInstance_Font funcCreateInstanceFont, _CreateInstance_Rectangle funcCreateInstanceRectangle)
        {
            // Starts empty, so a note that is not Shuhen shows only its own text.
            string strMessage = "";

            // A cell value that is not a NoteViewCell, including null, is treated as a programming
            // error. Because of this check, the cast below cannot give null.
            if (!(style.CellValue is NoteViewCell))
            {
                throw new Ladder.Editor.Exception.LDSystemException(Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            NoteViewCell cell = style.CellValue as NoteViewCell;

            // The prefix is added before the cell text is appended, so the prefix always comes
            // first.
            if (CommentStorageType.Shuhen == cell.StorageType)
            {
                strMessage += STATEMENT_SHUHEN; //追加总览信息。
            }

            //开始按实际情况从而画出整个Renderer。
            try
            {
                // The nested using blocks dispose the brush, pen and font even if a drawing call
                // throws.
                using (SolidBrush brush = new SolidBrush(m_fontcolor.StatementColor))
                {
                    using (Pen pen = new Pen(m_fontcolor.RoundLineColor, m_fontcolor.LineWidth))
                    {
                        using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize,
                            m_fontcolor.StringFontStyle))   
                        {
                            // Appending a null Text leaves the string as it was, so a Shuhen note
                            // with no text still shows its prefix.
                            strMessage += cell.Text;
                            //戴红色边框						
                            g.DrawRectangle(pen, clientRectangle.X, clientRectangle.Y, clientRectangle.Width - 1, clientRectangle.Height - 1);
                            //画字符串信息。
                            using (StringFormat stringformat = new StringFormat())
                            {
                                stringformat.Alignment = StringAlignment.Near;          //横向左对齐
                                stringformat.LineAlignment = StringAlignment.Center;    //纵向居中
                                // Text too long for the cell is cut off and ends with an ellipsis,
                                // so it does not overflow.
                                stringformat.Trimming = StringTrimming.EllipsisCharacter;

                                // Starts one pixel lower and is one pixel narrower and shorter,
                                // which keeps the text inside the border drawn at Width-1 and
                                // Height-1. For example, a 100x20 cell at (0,0) gets a border of
                                // (0,0,99,19) and a text area of (0,1,99,19).
                                RectangleF rectangle = new RectangleF(clientRectangle.X, clientRectangle.Y + 1, clientRectangle.Width - 1, clientRectangle.Height - 1);

                                g.DrawString(strMessage, font, brush, rectangle, stringformat);
                            }
                        }
                    }
                }
                    //画竖线
                    DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);
            }
            catch (System.OutOfMemoryException)
            {
                // Only OutOfMemoryException is converted. Any other exception passes through
                // unchanged.
                throw new Ladder.Editor.Exception.LDSystemException(Ladder.Editor.Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// Screen drawing, using the edit-time font and rectangle delegates.
        /// </summary>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            _DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentCell, _CreateInstance_FontForEdit, _CreateInstance_RectangleForEdit);
        }

        /// <summary>
        /// Print drawing, using the print font and rectangle delegates.
        /// </summary>
        public override void DrawForeGroundPrint(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            _DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentCell, _CreateInstance_FontForPrint, _CreateInstance_RectangleForPrint);
        }
    }
}
