/*
 * Turns the table rows (tr elements) of a parsed ladder into pixel rectangles for each td cell and
 * for the pins of function and function-block cells. Mapping walks the rows from top to bottom and
 * gives each row a base height from its row class. It keeps cells that span several rows as
 * CombinedCell records, so later rows skip the columns those cells cover. Each cell's
 * OriginalPosition is set and copied into Position, and function and function-block cells then get
 * their input, output and exposed pins placed inside that rectangle. Zoom is separate: it turns a
 * percentage into a factor and calls CalcScalingPosition on the same cells and pins.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.Taldero.VerifyData.Ladder
{
    /// <summary>
    /// When drawing a ladder using TALDERO's drawing module, Give the control instructions.
    /// </summary>
    /// <remarks>
    /// It is called SetForm by drawing.
    /// Create a list of elements based on Tr from Html data.
    /// 
    /// A ladder's drawing instructions are a complicated group.
    /// Smooth implementation is difficult with a single data structure.
    /// 
    /// This module provides instructions to the drawn elements via the parser
    /// to meet the core of the ladder's drawing.
    /// 
    /// Operational instructions for drawing are implemented in RenderLine.cs in DrawingCommon.
    /// </remarks>
    internal class LadderPosMapper
    {
        /// <summary>
        /// Grid sizes in pixels: a cell that spans n columns is n times CellWidth wide, and a plain
        /// row advances the vertical position by CellHeight.
        /// </summary>
        public const int CellWidth = 70;
        private const int CellHeight = 67;

        /// <summary>
        /// Y coordinate of the first row; top starts here and grows by each row's base height.
        /// </summary>
        private const int TrInitial = 0;

        // The height of the note row
        private const int NoteHeight = 16;

        // FBI input symbol title line
        private const int FbFunTitleHeight = 40;

        /// <summary>
        /// Create instructions from the html tree structure.
        /// </summary>
        /// <param name="trs"></param>
        public void Mapping(List<IHtmlElement> trs, int rowHeaderWidth)
        {
            // Reel height
            int top = TrInitial;

            // Zero-based row index, also bumped for rows without td cells, so it counts rows in
            // trs rather than drawn rows.
            var trC = 0;
            // Cells with a column or row span that may still cover later rows; entries whose last
            // row is above the current row are dropped per row.
            var combinedCells = new List<CombinedCell>();

            foreach (var tr in trs)
            {
                // Row height by row type
                var cellHeight = CellHeight;

                // The switch compares whole flag values, so only these four exact combinations
                // change the height; any other class value keeps the 67-pixel default.
                switch (tr.ClassType)
                {
                    case ClassType.TrNote:
                        cellHeight = NoteHeight;
                        break;

                    case ClassType.TrNote | ClassType.TrFbFunArg:
                        cellHeight = NoteHeight;
                        break;

                    case ClassType.TrFbFunTitle:
                        cellHeight = FbFunTitleHeight;
                        break;

                    case ClassType.TrFbFunTitle | ClassType.TrNote:
                        cellHeight = FbFunTitleHeight;
                        break;
                }

                var tds = tr.SearchTagAll("td");
                // A row without cells advances trC but not top, so it takes no vertical space
                // while still counting for row spans.
                if (tds == null || tds.Count == 0)
                {
                    // Record line number
                    trC++;
                    continue;
                }

                int left = 0;
                // Walks backwards so that Remove does not shift entries not yet visited; bottom is
                // the last row index the cell covers.
                for (int i = combinedCells.Count - 1; i >= 0; i--)
                {
                    var bottom = combinedCells[i].row + combinedCells[i].rowSpan - 1;
                    if (trC > bottom)
                    {
                        combinedCells.Remove(combinedCells[i]);
                    }
                }
                
                foreach (var td in tds)
                {                   
                    var height = cellHeight;
                    var col = 0;
                    var row = 0;
                    var colSpan = 0;
                    var rowSpan = 0;

                    // Each recorded cell is checked once, in list order: if it began in an earlier
                    // row, still covers this row and starts at the current column, left jumps past
                    // its columns. Example: a cell at col 0, row 0 with colSpan 2 and rowSpan 2
                    // makes the first td of row 1 start at col 2.
                    foreach (var cc in combinedCells)
                    {
                        if (cc.row < trC && trC < cc.row + cc.rowSpan && left == cc.col)
                        {
                            left = cc.col + cc.colSpan;
                        }
                    }

                    col = left;
                    row = trC;
                    colSpan = td.ColSpan;
                    rowSpan = td.RowSpan;

                    // A span of zero means no span; a cell is recorded when either span is set,
                    // and spans of zero give a width of one cell.
                    if (colSpan != 0 || rowSpan != 0)
                    {
                        var cc = new CombinedCell(col, row, colSpan, rowSpan);
                        combinedCells.Add(cc);

                        // The height grows only with rowSpan: function cells take the height of
                        // their linked argument rows, blank cells in a function title row take the
                        // rows below them, and other cells take whole cell heights.
                        if (rowSpan != 0)
                        {
                            if (td.PartName == ClassType.Function || td.PartName == ClassType.FunctionBlock)
                            {
                                height += CalcFunctionBlockHeight(td);
                            }
                            else if (td.PartName == ClassType.Blank &&
                                td.Parent != null && (td.Parent.ClassType & ClassType.TrFbFunTitle) == ClassType.TrFbFunTitle)
                            {
                                height += CalcFunctionBlockBlankCellHeight(td, trs);
                            }
                            else
                            {
                                // Example: rowSpan 3 on a plain row gives 67 + 2 * 67 = 201
                                // pixels.
                                height += (rowSpan - 1) * CellHeight;
                            }
                        }
                    }
                    
                    // Example: with rowHeaderWidth 50, col 2 and colSpan 0, the rectangle starts
                    // at x = 50 + 2 * 70 = 190 and is 70 wide.
                    td.OriginalPosition = new Rectangle(rowHeaderWidth + col * CellWidth,
                                                        top,
                                                        colSpan == 0 ? CellWidth : colSpan * CellWidth,
                                                        height);
                    // Position starts equal to the unscaled OriginalPosition.
                    td.Position = td.OriginalPosition;

                    if (td.PartName == ClassType.Function || td.PartName == ClassType.FunctionBlock)
                    {
                        this.MapFunctionBlockArg(td);
                    }

                    // next position
                    left += colSpan == 0 ? 1 : colSpan;
                }

                // Only the row's base height is added, so spanning cells reach into the following
                // rows without pushing them down.
                top += cellHeight;

                // Record line number
                trC++;
            }
        }

        /// <summary>
        /// Scaling processing
        /// </summary>
        /// <param name="trElems"></param>
        /// <param name="scale"></param>
        public static void Zoom(List<IHtmlElement> trElems, int scale)
        {
            // Convert to proportional value
            var fscale = (float)scale / 100;

            // Number of cells
            foreach (IHtmlElement tr in trElems)
            {
                //td only
                var cells = tr.SearchTagAll("td");
                // Rows without td cells are skipped, the same way Mapping skips them.
                if (cells == null || cells.Count == 0)
                {
                    continue;
                }
                               
                //TD cell scaling
                foreach (IHtmlElement td in cells)
                {
                    // The scale is divided as a float, so a value of 75 gives 0.75 instead of the
                    // 0 that integer division would give.
                    td.CalcScalingPosition(fscale);
                    if (td.PartName == ClassType.Function || td.PartName == ClassType.FunctionBlock)
                    {
                        CalcScalingPositionFunctionBlockArg(td, fscale);
                    }
                }
            }
        }

        #region FB / FUN

        // Minimum necessary height of function block
        private int CalcFunctionBlockHeight(IHtmlElement tdElem)
        {
            var height = 0;

            // Other part types add nothing to the height.
            if (tdElem.PartName != ClassType.Function && tdElem.PartName != ClassType.FunctionBlock)
            {
                return height;
            }

            // Number of rows
            for (var i = 0; i < tdElem.LinkToFunctionBlockArgTr.Count; i++)
            {
                // TrFbFunNote check
                if (0 != ((long)ClassType.TrFbFunNote & (long)tdElem.LinkToFunctionBlockArgTr[i].ClassType))
                {
                    // Each linked argument row adds 16 pixels if it has the note flag and 67
                    // otherwise. Example: two wire rows and one note row give 67 + 67 + 16 = 150,
                    // which is added to the cell's base height.
                    height += NoteHeight;
                }
                else
                {
                    // If there is one line
                    height += CellHeight;
                }
            }

            return height;
        }

        // Calculates the height of an extension wire under the FBI block
        private int CalcFunctionBlockBlankCellHeight(IHtmlElement tdElem, List<IHtmlElement> trs)
        {
            var height = 0;

            // The blank cell's own tr is looked up in trs; if it is not found, the extra height is
            // 0.
            var index = trs.IndexOf(tdElem.Parent);

            if (-1 != index)
            {
                int cnt = index + 1;
                // Covers the rowSpan - 1 rows below the cell's own row and stops at the end of
                // trs. Example: index 4 with rowSpan 3 checks trs[5] and trs[6].
                for (int i = cnt; i < index + tdElem.RowSpan; i++)
                {
                    // Protect the index from exceeding its range.
                    if (i >= trs.Count)
                    {
                        // exceed
                        break;
                    }

                    // TrFbFunNote check
                    if (0 != ((long)ClassType.TrFbFunNote & (long)trs[i].ClassType))
                    {
                        height += NoteHeight;
                    }
                    else
                    {
                        // If there is one line
                        height += CellHeight;
                    }
                }
            }

            return height;
        }

        // Create an instruction of surface controls such as function blocks.
        private void MapFunctionBlockArg(IHtmlElement tdElem)
        {
            if ((tdElem.PartName != ClassType.Function && tdElem.PartName != ClassType.FunctionBlock) ||
                tdElem.FbFunArguments == null)
            {
                return;
            }

            // Input and output pairs of the block, consumed in order by the non-blank, non-note
            // linked rows.
            var inOuts = tdElem.FbFunArguments.GetInputOutput();

            // Number of rows + current row number
            var rowCount = -1;

            // FBWire count
            var arrowWireCount = 0;

            // TrFbFunNote count
            var noteRowCount = 0;

            // Sorting
            tdElem.LinkToFunctionBlockArgTr.Sort((a, b) => a.TableLineNo - b.TableLineNo);

            // TrFbFunNote check
            for (var i = 0; i < tdElem.LinkToFunctionBlockArgTr.Count; i++)
            {
                // t stays null for note rows and blank rows, so those rows take up vertical space
                // but place no pin.
                Tuple<IHtmlElement, IHtmlElement> t = null;

                // Number of rows
                // TrFbFunNote check
                var height = CellHeight;
                // Note rows add 16 pixels through noteRowCount; every other row, blank ones
                // included, adds 67 through arrowWireCount.
                if (0 != ((long)ClassType.TrFbFunNote &
                         (long)tdElem.LinkToFunctionBlockArgTr[i].ClassType))
                {
                    noteRowCount++;
                    height = NoteHeight;
                }
                else
                {
                    arrowWireCount++;
                }

                // rowCount is the index into inOuts and rises only for rows that carry an
                // argument; the Count check skips rows once the pairs run out.
                if (!tdElem.LinkToFunctionBlockArgTr[i].BlankLine &&
                    0 == ((long)ClassType.TrFbFunNote &
                            (long)tdElem.LinkToFunctionBlockArgTr[i].ClassType))
                {
                    rowCount++;

                    // Prevent logically invalid values from being referenced
                    if (inOuts.Count > rowCount)
                    {
                        t = inOuts[rowCount];
                    }
                }

                if (t != null)
                {
                    // Input
                    var input = t.Item1;
                    if (input != null)
                    {
                        // The offset counts the title height, the wire rows before this one and
                        // the note rows so far. Example: rows wire, note, wire put the third row
                        // at td.Y + 40 + 67 + 16 = td.Y + 123.
                        input.OriginalPosition = new Rectangle(tdElem.OriginalPosition.X,
                            tdElem.OriginalPosition.Y + FbFunTitleHeight + ((arrowWireCount - 1) * CellHeight) + (noteRowCount * NoteHeight),
                            CellWidth, height);
                        input.Position = input.OriginalPosition;
                    }

                    // Output
                    var output = t.Item2;
                    if (output != null)
                    {
                        // The output pin sits one cell width to the right of the input pin, on the
                        // same row, and is always a full cell high.
                        output.OriginalPosition = new Rectangle(tdElem.OriginalPosition.X + CellWidth,
                            tdElem.OriginalPosition.Y + FbFunTitleHeight + ((arrowWireCount - 1) * CellHeight) + (noteRowCount * NoteHeight),
                            CellWidth, CellHeight);
                        output.Position = output.OriginalPosition;
                    }
                }
            }

            // Exposed input pin                                
            var exposedInputs = tdElem.FbFunArguments.GetPublicInputs();
            // Exposed pins start below all linked rows, using the final counters, and are stacked
            // by (i * 67) / 4 in integer math: 0, 16, 33 and so on, each 16 pixels high.
            for (int i = 0; i < exposedInputs.Count; i++)
            {
                var epin = exposedInputs[i];
                epin.OriginalPosition = new Rectangle(tdElem.OriginalPosition.X,
                    tdElem.OriginalPosition.Y + FbFunTitleHeight + ((arrowWireCount - 1) * CellHeight) + (noteRowCount * NoteHeight) + (i * CellHeight / 4),
                    CellWidth, NoteHeight);
                epin.Position = epin.OriginalPosition;
            }

            // Exposed output pin                
            var exposedOutputs = tdElem.FbFunArguments.GetPublicOutputs();
            for (int i = 0; i < exposedOutputs.Count; i++)
            {
                var epout = exposedOutputs[i];
                // Exposed outputs use the same X and Y formula as exposed inputs.
                epout.OriginalPosition = new Rectangle(tdElem.OriginalPosition.X,
                    tdElem.OriginalPosition.Y + FbFunTitleHeight + ((arrowWireCount - 1) * CellHeight) + (noteRowCount * NoteHeight) + (i * CellHeight / 4),
                    CellWidth, NoteHeight);
                epout.Position = epout.OriginalPosition;
            }
        }

        // Perform Function Block Argument Zooming.
        private static void CalcScalingPositionFunctionBlockArg(IHtmlElement tdElem, float fscale)
        {
            if ((tdElem.PartName != ClassType.Function && tdElem.PartName != ClassType.FunctionBlock) ||
                tdElem.FbFunArguments == null)
            {
                return;
            }

            var inOuts = tdElem.FbFunArguments.GetInputOutput();
            // Every input and output pair is scaled, including pairs that MapFunctionBlockArg left
            // unplaced; null sides are skipped.
            for (var i = 0; i < inOuts.Count; i++)
            {
                Tuple<IHtmlElement, IHtmlElement> t = inOuts[i];

                // Input
                var input = t.Item1;

                if (input != null)
                {
                    input.CalcScalingPosition(fscale);
                }

                // Output
                var output = t.Item2;

                if (output != null)
                {
                    output.CalcScalingPosition(fscale);
                }
            }

            // Exposed input pin                                
            var exposedInputs = tdElem.FbFunArguments.GetPublicInputs();
            foreach (var epin in exposedInputs)
            {
                epin.CalcScalingPosition(fscale);
            }

            // Exposed output pin                
            var exposedOutputs = tdElem.FbFunArguments.GetPublicOutputs();
            foreach (var epout in exposedOutputs)
            {
                epout.CalcScalingPosition(fscale);
            }
        }

        #endregion

        /// <summary>
        /// A spanning cell's start column and row index with its spans, all in grid units rather
        /// than pixels, used by Mapping to skip the columns it covers in later rows.
        /// </summary>
        public struct CombinedCell
        {
            public int col;
            public int row;
            public int colSpan;
            public int rowSpan;

            public CombinedCell(int col, int row, int colSpan, int rowSpan)
            {
                this.col = col;
                this.row = row;
                this.colSpan = colSpan;
                this.rowSpan = rowSpan;
            }
        }
    }
}
