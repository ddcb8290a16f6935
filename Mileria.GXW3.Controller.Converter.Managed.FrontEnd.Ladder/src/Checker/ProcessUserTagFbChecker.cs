/*
 * Records UnusableFunFbErr when a function block grid's definition uses a tag FB and the
 * platform's user tag FB usability checker reports that one cannot be used. The constructor casts
 * the incoming LadderBlockGrid to FunctionBlockCompositeGrid, which throws InvalidCastException
 * for any other grid type. Check reads the definition flag and asks the platform, and RecordError
 * builds the relative and absolute locations for the single error.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    /// <summary>ユーザタグFBの使用可否チェック</summary>
    internal class ProcessUserTagFbChecker : AbstractActiveChecker
    {
        FunctionBlockCompositeGrid FunctionBlockGrid;
        PlatformAdapter PlatformAdapter;

        public ProcessUserTagFbChecker(LadderBlockGrid LadderBlockGrid, PlatformAdapter pad)
        {
            FunctionBlockGrid = (FunctionBlockCompositeGrid)LadderBlockGrid;
            PlatformAdapter = pad;
        }

        /// <summary>使用可否チェック</summary>
        public override void Check(IEditableResultSet results)
        {
            // Both conditions must hold, so a definition that does not use a tag FB is never
            // checked against the platform.
            if (FunctionBlockGrid.FunctionBlock.FunctionBlockDef.UseTagFb
                && !PlatformAdapter.UserTagFbUsabilityChecker.CanUseUserTagFb()) {
                // The error is placed on row 0 at the grid geometry's InNameCol column.
                RecordError(results, new GridPos(FunctionBlockGrid.Geometry.InNameCol, 0));
                return;
            }
        }

        /// <summary>エラー記録</summary>
        private void RecordError(IEditableResultSet results, GridPos pos)
        {
            LadderGridLocation loc = new LadderGridLocation(pos);
            // The absolute location combines a POU id built from PlatformAdapter.BodyId, the
            // grid's block id and the same relative grid location, and an empty string list is
            // passed as the last argument.
            results.RecordError(LadderFrontEndErrorCode.UnusableFunFbErr
                                , loc, true, false
                                , new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId))
                                                           , new BlockLocation(FunctionBlockGrid.Id)
                                                           , loc)
                               , new List<string>());
        }
    }
}
