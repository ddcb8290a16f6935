/*
 * Records one error with the ladder front end's NotAcceptable code into whichever result set the
 * caller passes in, and keeps no state of its own between calls.
 */
using System;

using Mileria.GXW3.Utility.Managed.Checker;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    internal class MilToTreeOnTranslationChecker : PrimitiveChecker
    {
        internal void RecordNotAcceptable(IEditableResultSet results)
        {
            results.RecordError(LadderFrontEndErrorCode.NotAcceptable, null, true, false, null, null);
        }
    }
}
