/*
 * Runs a syntax check over ladder data. It opens the ladder storage and MIL storage, empties the
 * MIL storage, and converts every block through the syntax-check translator set in the
 * constructor. It then commits both storages and always closes them. The overrides turn off grid
 * normalization and indexing updates during this pass.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    class LadderFrontEndSyntaxCheck : LadderForwardFrontEnd
    {
        #region Constructor

        internal LadderFrontEndSyntaxCheck(PlatformAdapter pad) : base(pad) 
        {

            // Points t2m at the syntax-check translator, so block conversion in SyntaxCheck goes
            // through it.
            t2m = new TreeToMilTranslatorForSyntaxCheck(pad);
        }

        #endregion

        #region Methods

        internal void SyntaxCheck()
        {
            ILadderStorage ls = PlatformAdapter.LadderStorage;
            IMilStorage miLStorage = PlatformAdapter.MilStorage;

            try
            {
                #region ’ÊíŠG
                PlatformAdapter.OpenLadder(ls);

                // Opens MIL storage through its syntax-check entry point, not the ordinary open.
                PlatformAdapter.OpenMilForSyntaxCheck(miLStorage);

                miLStorage.PrepareMilCache();

                miLStorage.CreateTable();

                // All Delete
                miLStorage.Clear();

                // Both collections start empty. ConvertBlockForTranslateAll fills them by
                // reference, and nothing here reads them afterward.
                List<Id> BlockList = new List<Id>();
                HashSet<Id> omitBlockIdList = new HashSet<Id>();
                ConvertBlockForTranslateAll(ls, miLStorage, ref omitBlockIdList, ref BlockList);

                // MIL results are committed before the ladder storage.
                miLStorage.Commit();

                ls.Commit();

                #endregion
            }
            finally
            {
                // Any exception from closing is swallowed, so it cannot mask an exception thrown
                // in the try block.
                try
                {
                    miLStorage.Close();
                    ls.Close();
                }
                catch (System.Exception)
                {
                }
            }

        }

        protected override bool NormalizationGrid(Id id, ILadderStorage ls, IMilStorage ms,  LadderBlock blockItem, LadderTreeNode t, LadderBlockGrid g, MilSequence m, bool bIstError, bool bIstWarning, bool bWarning, ref HashSet<Id> omitBlockIdList, ref List<Id> BlockList, ref ResultSet results, string szRootName)
        {
            // Leaves the grid untouched and reports true for every block.
            return true;
        }

        /// <summary>
        /// Does nothing, so a syntax check never updates indexing.
        /// </summary>
        protected override void UpdateIndexing(double pos, Id id, string script)
        {
        }

        #endregion
    }
}
