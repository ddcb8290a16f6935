using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.ServiceBus.Managed;

// The ladder front end's service interface (in no part; 123's LadderFrontEnd implements it), with
// the members the symbol position controller (187) and the import/external-data converters call.
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder
{
    /// <summary>Ladder front end service: translation between the ladder grid and MIL.</summary>
    public interface ILadderFrontEnd : IService
    {
        /// <summary>Translates the MIL blocks back into the ladder body's grid.</summary>
        bool TranslateBackward(UInt64 id, List<MilBlock> milblocks, bool bErrorRollback);

        /// <summary>The MIL locations each of the grid locations of the block grid translates to.</summary>
        List<Tuple<LadderGridLocation, List<MilLocation>>> GetMilPosByGridModel(UInt64 id, LadderBlockGrid grid, List<LadderGridLocation> locationList, ref object platformAdapter, bool bEntityNoChange);

        /// <summary>The MIL sequence the block translates to.</summary>
        MilSequence GetMilBlockFromBlock(UInt64 id, Id blockId, LadderBlockGrid grid, ref object platformAdapter, bool bEntityNoChange);

        /// <summary>The MIL sequence the block translates to, with each grid location's MIL locations.</summary>
        MilSequence GetMilBlockAndLocationFromBlock(UInt64 id, Id blockId, LadderBlockGrid grid, ref object platformAdapter, ref List<Tuple<LadderGridLocation, List<MilLocation>>> gridToMilLocationList, bool bEntityNoChange);

        /// <summary>Fills the grid position relations of the block grid (which cells a cell connects to).</summary>
        bool CreateGridposRelations(UInt64 bodyId, LadderBlockGrid blockGrid, ref object platformAdapter, ref object gridToTreeLocTrans, ref object ladderForwardFrontEnd, ref Dictionary<GridPos, List<GridPos>> gridPosDictionary);
    }
}
