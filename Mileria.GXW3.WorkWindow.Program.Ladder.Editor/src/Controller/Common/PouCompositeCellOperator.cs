/*
 * Maps cursor positions in a composite POU block to an argument side and an argument grid. View
 * positions are turned into model positions through the LadderViewModel, with a fallback to the
 * complement position when there is no direct mapping. Model columns at or left of the input value
 * column belong to input arguments, columns at or right of the output value column belong to
 * output arguments, and columns between have none. The in/out side of a view cell is decided
 * separately by comparing its column with the block's horizontal midpoint.
 * GetPouCompositeVariableType combines the argument lookup with the platform adapter's label
 * typing.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal static class PouCompositeCellOperator
    {
        /// <summary>
        /// Divisor for the midpoint. It is a mutable static field, so changing it moves the
        /// midpoint for every caller.
        /// </summary>
        internal static int DivisionNumber = 2;

        internal static bool IsOutVariable(GridPos viewPos, int totalColCount)
        {
            int pouCompositeCenterPosition = GetPouCompositeCenterPosition(totalColCount);
            // The view column is offset by the pointer column width before the comparison, and
            // integer division rounds the midpoint down. Taking ColSize as 1 with 21 columns, the
            // midpoint is 10: view column 12 is output and view column 11 is input.
            int gridCol = viewPos.Col - PointerGridGeometry.ColSize;
            return pouCompositeCenterPosition < gridCol;
        }

        internal static int GetPouCompositeCenterPosition(int totalColCount)
        {
            return (totalColCount - PointerGridGeometry.ColSize) / DivisionNumber;
        }

        internal static ArgGrid GetPouCompositeArgGridByViewPos(Id blockID, GridPos viewPos, out int gridRow,LadderViewModel ladderViewModel)
        {
            GridPos modelPos = ladderViewModel.ConvertToModelPos(blockID, viewPos);
            // (-1,-1) means the view cell has no direct model position. The complement position's
            // second item is used instead; without one, the result is null with row 0.
            if (modelPos.IsPos(-1, -1))
            {
                var compPos = ladderViewModel.GetComplementPos(blockID, viewPos);
                if (null == compPos)
                {
                    gridRow = 0;
                    return null;
                }
                modelPos = compPos.Item2;
            }
            return GetPouCompositeArgGridByModelPos(blockID, modelPos, out gridRow, ladderViewModel);
        }

        internal static ArgGrid GetPouCompositeArgGridByModelPos(Id blockID, GridPos modelPos, out int gridRow, LadderViewModel ladderViewModel)
        {
            // gridRow is set first so that every return leaves it assigned. A missing argument or
            // a negative row yields 0.
            gridRow = 0;
            ArgGrid argGrid;
            var pouCompositeGrid = ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid;
            
            // Only PouCompositeGrid blocks have argument grids; any other block gives null.
            if (null == pouCompositeGrid)
            {
                return null;
            }
            if (modelPos.Col <= pouCompositeGrid.Geometry.InValueCol)
            {
                var argGridAndPos = pouCompositeGrid.GetInArgGrid(modelPos);
                argGrid = null == argGridAndPos ? null : argGridAndPos.Grid;
                gridRow = null == argGridAndPos || 0 > argGridAndPos.Pos.Row ? 0 : argGridAndPos.Pos.Row;

            }
            else if (modelPos.Col >= pouCompositeGrid.Geometry.OutValueCol)
            {
                var argGridAndPos = pouCompositeGrid.GetOutArgGrid(modelPos);
                argGrid = null == argGridAndPos ? null : argGridAndPos.Grid;
                gridRow = null == argGridAndPos || 0 > argGridAndPos.Pos.Row ? 0 : argGridAndPos.Pos.Row;
            }
            else
            {
                return null;
            }
            return argGrid;
        }

        internal static PouCompositeVariableInOut GetPouCompositeVariableInOutType(Id blockId, GridPos viewPos, LadderViewModel ladderViewModel ,int totalColCount)
        {
            if (ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
            {
                // The POU body cell itself counts as neither input nor output.
                if(ladderViewModel.GetCell(blockId, viewPos) is PouViewCell)
                {
                    return PouCompositeVariableInOut.NONE;
                }
                if (IsOutVariable(viewPos, totalColCount))
                {
                    return PouCompositeVariableInOut.OUT;
                }
                return PouCompositeVariableInOut.IN;
            }
            return PouCompositeVariableInOut.NONE;
        }

        /// <summary>
        /// Returns NONE when there is no argument grid. An undefined label gives
        /// VDeviceWithoutArg for a variable grid and BIT otherwise.
        /// </summary>
        internal static VariableType GetPouCompositeVariableType(Id blockId, GridPos viewPos,PlatformAdapter platformAdapter, LadderViewModel ladderViewModel)
        {
            // initial value set to UNKNOWN
            VariableType variableType = VariableType.NONE;
            int gridRow;
            var argGrid = GetPouCompositeArgGridByViewPos(blockId, viewPos, out gridRow, ladderViewModel);
            if (null != argGrid)
            {
                if (!(argGrid.Label is UndefinedLabel))
                {
                    variableType = platformAdapter.GetVariableTypeWithSystemStruct(argGrid.Label);
                    // A BIT type on a label that the platform does not treat as a bool variable is
                    // reported as BitSpecialLabel_R31700.
                    if ((VariableType.BIT == variableType) && (!platformAdapter.IsBoolVariable(argGrid.Label)))
                    {
                        variableType = VariableType.BitSpecialLabel_R31700;
                    }
                }
                else if (argGrid is VariableArgGrid)
                {
                    variableType = VariableType.VDeviceWithoutArg;
                }
                else
                {
                    variableType = VariableType.BIT;
                }
            }
            return variableType;
        }
    }
}
