/*
 * Decides whether the function block in a ladder grid may be used by passing its data name to the
 * platform's process function checker for three checks in turn: tag FB, general process FB, then
 * tag access FB. The first check that fails records UnusableFunFbErr at the block's name column
 * and returns, so later checks are skipped. The error's absolute location is built from the
 * platform's body id, the grid's id and that grid position.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    /// <summary>
    /// Checks whether a process or tag function block may be used, reporting at most one error.
    /// </summary>
    internal class ProcessTagFbChecker : AbstractActiveChecker
    {
        FunctionBlockCompositeGrid FunctionBlockGrid;
        /// <summary>
        /// Supplies both the usability checks and the BodyId that places errors in the right
        /// program body.
        /// </summary>
        PlatformAdapter PlatformAdapter;
        public ProcessTagFbChecker(LadderBlockGrid LadderBlockGrid, PlatformAdapter pad)
        {
            // The cast throws if the grid given is not a function block grid.
            FunctionBlockGrid = (FunctionBlockCompositeGrid)LadderBlockGrid;
            PlatformAdapter = pad;
        }

        public override void Check(IEditableResultSet results)
        {
            // The same data name is used by all three checks, and their order decides which
            // failure is reported when more than one would fail.
            string dataName = FunctionBlockGrid.FunctionBlock.FunctionBlockDef.DataName;

            // UNIT共通命令等の使用可否チェック
            if (!PlatformAdapter.ProcessFunctionChecker.CheckUsabilityAboutTagFb(dataName))
            {
                RecordError(results, new GridPos(FunctionBlockGrid.Geometry.InNameCol, 0));
                return;
            }

            // プロセスFB、タグアクセスFBチェック
            if (!PlatformAdapter.ProcessFunctionChecker.CheckUsabilityAboutGeneralProcessFB(dataName))
            {
                RecordError(results, new GridPos(FunctionBlockGrid.Geometry.InNameCol, 0));
                return;
            }

            // タグアクセスFB固有チェック
            if (!PlatformAdapter.ProcessFunctionChecker.CheckUsabilityAboutTagAccessFb(dataName))
            {
                RecordError(results, new GridPos(FunctionBlockGrid.Geometry.InNameCol, 0));
                return;
            }
        }
        /// <summary>
        /// One grid location is used twice: as the relative location and as the innermost part of
        /// the absolute one.
        /// </summary>
        private void RecordError(IEditableResultSet results, GridPos pos)
        {
            // Points the error at the function block's name column on row 0, inside the body
            // identified by BodyId.
            LadderGridLocation loc = new LadderGridLocation(pos);
            results.RecordError(LadderFrontEndErrorCode.UnusableFunFbErr
                                , loc, true, false
                                , new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId))
                                                           , new BlockLocation(FunctionBlockGrid.Id)
                                                           , loc)
                               , new List<string>());
        }
    }
}
