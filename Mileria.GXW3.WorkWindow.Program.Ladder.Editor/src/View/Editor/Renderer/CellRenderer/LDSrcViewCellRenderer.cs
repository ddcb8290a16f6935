/*
 * Draws the foreground of a ladder-editor grid cell in source view. The base class draws the
 * vertical lines, DrawSrcDst draws the arrow shape, and the cell's operator text is then written
 * across the cell's horizontal line. DrawForeGround needs the grid to implement
 * IGridControlAccesor and the cell value to be a SrcViewCell; if either is missing it throws
 * LDSystemException. Arrow size scales with the body data's Scale, and every pen, brush, format
 * and font is created per call and disposed. GetTopCordinate gives the label's top offset from the
 * option data's HLineHeight and the font height.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    #region LDSrcViewCellRenderer

    /// <summary>
    /// LaddderEditorソース表示用描画クラス。
    /// </summary>
    internal class LDSrcViewCellRenderer : LDCellForeRendererBase
    {
        /// <summary>ソース表示用矢印の三角の高さ</summary>
        private readonly int ARROW_HEIGHT = 7;

        /// <summary>ソース表示用矢印の三角の幅</summary>
        private readonly int ARROW_WIDTH = 7;

        #region コンストラクタ

        /// <summary>
        /// ソース表示用CellRendererのコンストラクタ。
        /// </summary>
        /// <param name="fontcolor"></param>
        /// <param name="optionData"></param>
        /// <param name="ldBodyData"></param>
        /// <param name="stateColor"></param>
        public LDSrcViewCellRenderer( LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor )
            : base( fontcolor, optionData, ldBodyData, stateColor )
        {
        }


        #endregion

        #region DrawForeGround(図形描画)
        /// <summary>
        /// 描画を行います。
        /// </summary>
        /// <param name="g">描画対象グラフィックオブジェクト</param>
        /// <param name="clientRectangle">描画対象エリア</param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="style">対象となるセル情報</param>
        /// <param name="currentCell"></param>
        public override void DrawForeGround( System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle,
            int rowIndex,
            int colIndex,
            GridStyleInfo style,
            GridCurrentCell currentCell)
        {
            // This is the horizontal midpoint that the arrow and label are centred on. For
            // example, Left 100 and Right 180 give 140.
            int center = ( clientRectangle.Left + clientRectangle.Right ) / 2;
            // The closed-row state can only be read through IGridControlAccesor, so any other grid
            // type is treated as a programming error.
            if ( !( currentCell.Grid is Renderer.IF.IGridControlAccesor ) )
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // GetClosedRow is queried for the row after this one, and its result decides how far
            // below the cell top the horizontal line sits.
            bool closedRow = ( (Renderer.IF.IGridControlAccesor)currentCell.Grid ).GetClosedRow( rowIndex + 1 );
            int hLine = clientRectangle.Top + GetHLineHeight( closedRow );

            // 縦線などを描画
            DrawVLine( g, clientRectangle, rowIndex, colIndex, style, currentCell );

            // This check runs after the vertical lines are already drawn. A cell value of another
            // type stops the drawing there, with those lines left in place.
            if ( !( style.CellValue is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SrcViewCell ) )
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SrcViewCell srcViewCell = style.CellValue as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SrcViewCell;

            // ソース表示用矢印の最大横幅
            int labelWidth = clientRectangle.Width * Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SrcViewCell.SYMBOL_WIDTH_RATIO / 100 / 2;
            // 三角の高さ
            int arrowHeight = Utility.ScaleUtility.CalculateSize( ARROW_HEIGHT, m_ldBodyData.Scale );
            // 三角の幅
            int arrowWidth = Utility.ScaleUtility.CalculateSize( ARROW_WIDTH, m_ldBodyData.Scale );
            try
            {
                // ラベル描画
                using( Pen pen = new Pen( m_stateColor.GetStateColor( m_fontcolor.LineColor, rowIndex, colIndex, currentCell ), m_fontcolor.LineWidth ) )
                using( StringFormat sf = new StringFormat() )
                using( SolidBrush brush = new SolidBrush( m_stateColor.GetStateColor( m_fontcolor.DeviceColor, rowIndex, colIndex, currentCell ) ) )
                using(Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    // The arrow is drawn before the text, so the label is painted over it. The
                    // label's half width is SYMBOL_WIDTH_RATIO percent of the cell width, halved
                    // with integer division. For example, width 200 and a ratio of 50 give 50.
                    DrawSrcDst( g, pen, hLine, center, arrowHeight, arrowWidth, labelWidth, clientRectangle );

                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Near;
                    // Text too long for the box is cut off with an ellipsis instead of spilling
                    // into neighbouring cells.
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    // The box is 2 × labelWidth wide around center. Its height is the font height
                    // times the label line count, centred on hLine. For example, font height 12
                    // and 2 lines give a box 24 tall, starting 12 above hLine.
                    RectangleF drawStringRectangle = new RectangleF( center - labelWidth,
                        hLine - font.GetHeight() * m_optionData.GetLabelLines( m_ldBodyData.LabelDisplay ) / 2,
                        labelWidth * 2,
                        font.GetHeight() * m_optionData.GetLabelLines( m_ldBodyData.LabelDisplay ) );
                    g.DrawString( srcViewCell.Operator, font, brush, drawStringRectangle, sf );
                }
            }
            catch ( OutOfMemoryException )
            {
                // Only OutOfMemoryException, which GDI+ object creation and drawing can throw, is
                // rewrapped with OUT_OF_MEMORY_ERROR. Other exceptions pass through unchanged.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
          
        #endregion

        #region 描画位置情報取得

        /// <summary>ソースビューの描画の高さを取得</summary>
        /// <returns>抽象メソッド描画位置取得</returns>
        internal override int GetTopCordinate()
        {
            // A font is built only to read its height and is disposed before returning.
            using ( Font font = new Font( m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle ) )
            {
                // This centres one text line on the horizontal line. For example, HLineHeight 20
                // and font height 12 give 14.
                return m_optionData.HLineHeight - ( font.Height / 2 );
            }
        }

        #endregion
    }

    #endregion
}
