/*
 * Rejects the MC, MCR and NOPLF operators inside a function block composite by recording
 * FBNotUsedOperator for each direct child that contains one of them. Check tests every child
 * against every name in the static Prohibited set, so a child that contains two listed operators
 * produces two errors at the same place.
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
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    internal class FunctionBlockCompositeCheckerForImport : AbstractActiveChecker
    {

        FunctionBlockCompositeNode FunctionBlockComposite;

        internal FunctionBlockCompositeCheckerForImport(FunctionBlockCompositeNode functionBlockComposite 
                                                      )
        {
            this.FunctionBlockComposite = functionBlockComposite;
        }

        public override void Check(IEditableResultSet results)
        {
            // 使用不可命令チェック
            foreach (var cn in (FunctionBlockComposite as LadderTreeCompositeNode).Children)
            {
                foreach (var name in Prohibited)
                {
                    if (cn.HasElement(name))
                    {
                        // Falls back to grid position (0, 0) when the composite's source location
                        // is not a grid location, because the as cast below then yields null.
                        GridPos gp = new GridPos(0, 0);
                        LadderGridLocation ctfl = (FunctionBlockComposite as LadderFrontEndTreeNode).SourceLocation.LadderLocation as LadderGridLocation;
                        if (null != ctfl)
                        {
                            gp = new GridPos(ctfl.GridPos.Col, ctfl.GridPos.Row);
                        }

                        // Both the relative and the absolute location point at the composite's own
                        // cell rather than at the child holding the operator, so every error from
                        // one composite lands on the same position.
                        results.RecordError(LadderFrontEndErrorCode.FBNotUsedOperator
                          , new LadderGridLocation(gp), true
                          , false
                          , new AbsoluteLadderLocation(
                                            new PouLocation(FunctionBlockComposite.PouDef.PouId)
                                          , new BlockLocation(FunctionBlockComposite.Id)
                                          , new LadderGridLocation(gp)
                                           )
                          );
                    }
                }
            }
        }

        /// <summary>
        /// Operator names rejected inside the composite; each one is matched through the child's
        /// HasElement, one call per name.
        /// </summary>
        private static HashSet<string> Prohibited = new HashSet<string>()
        {
            "MC", "MCR", "NOPLF",
        };
    }
}
