/*
 * Cell model for editable comment cells. It creates RowEditCommentRenderer instances and adjusts
 * the preferred height that the base text box model calculates.
 */
using System;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// Cell model for editing comments
    /// </summary>
    [Serializable()]
    internal class RowEditCommentModel : GridTextBoxCellModel
    {
        public RowEditCommentModel(GridModel grid)
            : base(grid)
        {
        }
         protected RowEditCommentModel(SerializationInfo info, StreamingContext context)
             : base(info, context)
        {
         }

        /// <summary>
        /// Creates RowEditCommentRenderer object.
        /// </summary>
        /// <param name="control">As grid control</param>
        /// <returns>As grid cell renderer.</returns>
        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new RowEditCommentRenderer(control, this);
        }

        /// <summary>
        /// For height queries, one is taken off the base height. If the text is not empty, the
        /// method then adds the difference between measuring the text and measuring the text plus a
        /// trailing space, inside the client width without margins. This grows the row when that
        /// space would wrap onto a new line. Example: base 30 becomes 29, and heights of 26 and 39
        /// add 13 to give 42. Wrapping is disabled in the measurement when the style does not wrap.
        /// </summary>
        public override System.Drawing.Size CalculatePreferredCellSize(System.Drawing.Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            System.Drawing.Size ret = base.CalculatePreferredCellSize(g, rowIndex, colIndex, style, queryBounds);

            if (queryBounds == GridQueryBounds.Height)
            {
                ret.Height--;
            }

            if (queryBounds == GridQueryBounds.Height)
            {
                string text = GetFormattedOrActiveTextAt(rowIndex, colIndex, style);

                if (!GridUtil.IsEmpty(text))
                {
                    System.Drawing.Font font = style.GdipFont;
                    System.Drawing.Size size = this.GetCellClientSize(rowIndex, colIndex, style);
                    GridMargins readMargins = style.ReadOnlyTextMargins.ToMargins();
                    System.Drawing.Size removeMarginsSize = GridMargins.RemoveMargins(size, readMargins);


                    System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                    sf.LineAlignment = GridUtil.ConvertToStringAlignment(style.VerticalAlignment);
                    sf.Alignment = GridUtil.ConvertToStringAlignment(style.HorizontalAlignment);

                    if (!style.WrapText)
                        sf.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;

                    int hight1 = (int)g.MeasureString(text, font, removeMarginsSize.Width, sf).Height;
                    text += " ";
                    int hight2 = (int)g.MeasureString(text, font, removeMarginsSize.Width, sf).Height;

                    ret.Height += hight2 - hight1;
                }
            }

            return ret;
        }
    }
}
