/*
 * Post-check for a ladder tree node. The constructor accepts the node but does not keep it, and
 * the CheckAndProcess override has an empty body, so running this checker records nothing itself.
 */
using System;

using Mileria.GXW3.Utility.Managed.Checker;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    internal class MilToTreeTranslatorPostChecker : ActiveCompositeChecker
    {
        internal MilToTreeTranslatorPostChecker(LadderTreeNode cn)
            : base()
        {
        }

        public override void CheckAndProcess(IEditableResultSet results)
        {
        }
    }
}
