/*
 * Bundles the checks around building a ladder tree from MIL. PreCheck examines the input sequence
 * and PostCheck examines the resulting tree node, each through a fresh checker passed to
 * CheckWith.
 */
using System;

using Mileria.GXW3.Utility.Managed.Checker;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    internal class MilToTreeTranslatorChecker : CompositeChecker
    {
        /// <summary>
        /// Created once along with this checker, so every caller using this instance shares the
        /// same on-translation checker.
        /// </summary>
        internal MilToTreeOnTranslationChecker OnTranslationChecker = new MilToTreeOnTranslationChecker();

        #region Pre-Check

        /// <summary>
        /// A new pre-checker is built for each call, so nothing carries over from one sequence to
        /// the next.
        /// </summary>
        internal void PreCheck(MilSequence mil, IEditableResultSet results)
        {
            CheckWith(new MilToTreeTranslatorPreChecker(mil), results);
        }

        #endregion Pre-Check

        #region Post-Check

        internal void PostCheck(LadderTreeNode cn, IEditableResultSet results)
        {
            CheckWith(new MilToTreeTranslatorPostChecker(cn), results);
        }

        #endregion Post-Check
    }
}
