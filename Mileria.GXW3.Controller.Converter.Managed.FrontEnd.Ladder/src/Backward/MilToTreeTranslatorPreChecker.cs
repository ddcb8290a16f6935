/*
 * Validates one MIL sequence before translation. The sequence is stored at construction, and
 * CheckAndProcess then runs a ladder MIL check on it, followed by a function-block check.
 */
using System;

using Mileria.GXW3.Utility.Managed.Checker;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    internal class MilToTreeTranslatorPreChecker : ActiveCompositeChecker
    {
        MilSequence Mil;

        internal MilToTreeTranslatorPreChecker(MilSequence mil)
            : base()
        {
            Mil = mil;
        }

        public override void CheckAndProcess(IEditableResultSet results)
        {
            CheckWith(new Mileria.GXW3.Utility.Managed.Checker.Mil.LadderMilChecker(Mil), results);

            // Both checks write into the same result set. The ladder check runs first even for
            // function-block sequences.
            if (MilDef.IsFunctionBlockMil(Mil))
            {
                CheckWith(new Mileria.GXW3.Utility.Managed.Checker.Mil.FunctionBlockMilChecker(Mil), results);
            }
        }
    }
}
