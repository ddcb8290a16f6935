// The cell conversions of the ladder body add-data that the table in bodyMLD2.cs names and the
// part does not hold, written after their siblings there: the cell's place, its vertical line and
// what the view cell shows (the operator of a source/destination, the label of an MC cell, the
// width of a note, the box of a contact or coil).
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using vType = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public partial class bodyMLD2
    {
        /// <summary>
        /// Builds the destination cell from the operator of a DstViewCell. Any other view cell type
        /// makes the cast throw InvalidCastException, and the box argument is never read.
        /// </summary>
        private object ConvertDstViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            // The line is worked out once because both vline and vlineSpecified use it. A line of
            // none leaves vlineSpecified false, so XmlSerializer leaves the line out of the
            // output.
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            // When Normalized is true, rowSpecified and colSpecified are false. XmlSerializer then
            // drops row and col, even though they are still filled from viewPos.
            return new bodyMLD2CBDstCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                name = ((vType.DstViewCell)viewCell).Operator,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        /// <summary>
        /// Works like ConvertDstViewCell, but reads the operator from a SrcViewCell. Any other view
        /// cell type throws on the cast.
        /// </summary>
        private object ConvertSrcViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            return new bodyMLD2CBSrcCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                name = ((vType.SrcViewCell)viewCell).Operator,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }

        /// <summary>
        /// The MC name cell holds no vertical line, so ConvertVLineInfo is not called. Only the
        /// place and the label name are written.
        /// </summary>
        private object ConvertMcNameViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBMcNameCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                name = ((vType.McNameViewCell)viewCell).LabelName,
            };
        }

        /// <summary>
        /// The nest-number cell also takes its name from LabelName, here read from a
        /// McNestNoViewCell.
        /// </summary>
        private object ConvertMcNestNoViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            return new bodyMLD2CBMcNestNoCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                name = ((vType.McNestNoViewCell)viewCell).LabelName,
            };
        }

        /// <summary>
        /// A note cell holds no vertical line. It links to its box by id and spans one or more
        /// columns.
        /// </summary>
        private object ConvertNoteViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            // With no box, refLocalId is 0. Without a Dimension, colspan falls back to 1;
            // otherwise it is ColSize, so a note three columns wide gives a colspan of 3.
            return new bodyMLD2CBNoteCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId,
                colspan = (viewCell.Dimension == null) ? 1 : (UInt64)viewCell.Dimension.ColSize,
            };
        }

        /// <summary>A contact or coil cell (a coil when its box is one).</summary>
        private object ConvertSingleCellElementViewCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box)
        {
            vlineType vline = ConvertVLineInfo(viewPos, viewCell);
            // Only a non-null box whose type is Coil makes a coil, so box.LocalId can be read
            // directly here. A null box, or a box of any other type, falls through to a contact.
            if (box != null && box.Type == BoxType.Coil)
            {
                return new bodyMLD2CBCoilCell()
                {
                    row = (UInt64)viewPos.Row,
                    col = (UInt64)viewPos.Col,
                    rowSpecified = !this.Normalized,
                    colSpecified = !this.Normalized,
                    refLocalId = (UInt64)box.LocalId,
                    vline = vline,
                    vlineSpecified = (vline != vlineType.none),
                };
            }
            // A contact with no box gets refLocalId 0, while still keeping its place and vertical
            // line.
            return new bodyMLD2CBContactCell()
            {
                row = (UInt64)viewPos.Row,
                col = (UInt64)viewPos.Col,
                rowSpecified = !this.Normalized,
                colSpecified = !this.Normalized,
                refLocalId = (box == null) ? 0 : (UInt64)box.LocalId,
                vline = vline,
                vlineSpecified = (vline != vlineType.none),
            };
        }
    }
}
