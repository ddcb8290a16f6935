/*
 * Holds the options used when a ladder is laid out onto a grid: whether notes and PI statements
 * are shown, a name-keyed table of grid dimensions, and a callback that gives the column count for
 * an argument at a grid position.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    public class AllocateCondition
    {
        public delegate int ArgToColSizeDelegate(CircuitElementArg arg,GridPos pos);
        public bool ShowNote = false;
        public bool ShowPIStatement = false;
        public Dictionary<String, GridDim> Dimensions = new Dictionary<string, GridDim>();
        /// <summary>
        /// The default callback returns 1 for every argument and position, so each argument takes
        /// one column unless a caller replaces it.
        /// </summary>
        public ArgToColSizeDelegate ArgToColSize = delegate(CircuitElementArg arg, GridPos pos)
        {
            return 1;
        };
        public AllocateCondition()
        {

        }
        public AllocateCondition(
            Boolean showNote,
            Dictionary<String, GridDim> dimensions)
        {
            // Stores the caller's dictionary object itself, so later changes to it show up here;
            // ShowPIStatement stays false.
            ShowNote = showNote;
            Dimensions = dimensions;
        }
    }
}
