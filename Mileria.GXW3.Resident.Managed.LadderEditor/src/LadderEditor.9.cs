/*
 * Part of the ladder editor: it handles disposal, finds label IDs by name, recomputes the stored
 * row size of every ladder block, caches label databases per local-label element, and commits
 * every ladder body. The row-size and commit routines both walk the bodies from GetLdBodys, open a
 * SafeConnection around each, and end with GC.KeepAlive so the editor stays reachable until the
 * loop finishes. Label databases live in m_cacheLabelDatabases, which this class and its other
 * parts share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resident.Managed.Base;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProjectAssistants = Mileria.GXW3.Utility.Managed.Storage.Base;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    sealed partial class LadderEditor : IResident, IDisposable
    {
        public void Dispose()
        {
            // Runs the disposing path first, then stops the finalizer from running, since cleanup
            // has already been done.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds to LocalLabelIds the Item2 ID of each entry whose Item1 equals the global name
        /// after upper-casing. The comparison is case-sensitive, so only entries already stored in
        /// upper case can match. Every match is appended, including duplicates, and a null name or
        /// an empty list adds nothing.
        /// </summary>
        void GetSameNameLabelIds(string GlobalLabelName, List<Tuple<string, ulong, int>> LocalLabelNames, ref List<ulong> LocalLabelIds)
        {
            bool isTrue = true;
            if (GlobalLabelName != null && LocalLabelNames.Count != 0)
            {
                string _assistWord = GlobalLabelName.ToUpper(GXW3CultureInfo.CurrentCulture);
                foreach (var localLabel in LocalLabelNames)
                {
                    if (isTrue == _assistWord.Equals(localLabel.Item1))
                    {
                        LocalLabelIds.Add(localLabel.Item2);
                    }
                }
            }
        }

        private void ResetRowSize(IElement element)
        {
            // The element must implement ILadderOption, because the indexer reads below would fail
            // on the null that "as" returns otherwise.
            Option.ILadderOption ladderOption = element as Option.ILadderOption;
            bool isStatementMode = ladderOption["ShowStatement"];
            bool isCommentsMode = ladderOption["ShowNote"];
            int adaptModeCount = ladderOption.ContactCount;
            var translatorContext = new Mileria.GXW3.Utility.Managed.Translator.Lang.EntityTranslatorContext();
            var entityAdapterFactory = new ProjectAssistants.EntityAdapterFactory();
            // The adapter factory and the function and function-block databases are built once and
            // shared by every body, while a label database is built for each body.
            var entityFunctionBlockDatabase = new ProjectAssistants.EntityFunctionBlockDatabase(entityAdapterFactory, PROJECT_ROOT_NAME);
            var entityFunctionDatabase = new ProjectAssistants.EntityFunctionDatabase(entityAdapterFactory, PROJECT_ROOT_NAME);
            List<ILdBody> ldBodyList = GetLdBodys();
            foreach (ILdBody lpLdBody in ldBodyList)
            {
                using (SafeConnection safeConnection = new SafeConnection(lpLdBody, true, (int)Module1.GetCurrentThreadId()))
                {
                    var entityLabelDatabase = new ProjectAssistants.EntityLabelDatabase(new PouId(GetLocalLabel(lpLdBody).Id), entityAdapterFactory, PROJECT_ROOT_NAME);
                    var scriptToGridTranslator = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                        entityLabelDatabase, entityFunctionBlockDatabase, entityFunctionDatabase, translatorContext);
                    // Reads every block, from index 0 through the count the body reports.
                    int count = lpLdBody.GetBlockCount("");
                    List<LadderBlock> ladderBlockValueTupleList = lpLdBody.GetBlockItemsList(0, count, SearchDirection.SearchByMIU, isStatementMode, null);
                    ILadderStorage store = lpLdBody.GetLadderStorage();
                    // The row-size updates for one body are grouped between BeginEventTransaction
                    // and EndEventTransaction.
                    store.BeginEventTransaction();
                    for (int i = 0; i < ladderBlockValueTupleList.Count; ++i)
                    {
                        LadderBlock itemLadderBlockGrid = ladderBlockValueTupleList[i];
                        string schemaName = PROJECT_ROOT_NAME;
                        string ladderBlockString = itemLadderBlockGrid.Data;
                        Mileria.GXW3.Domain.Managed.Lang.Id itemPouId = itemLadderBlockGrid.Id;
                        var ladderGrid = scriptToGridTranslator.Translate(itemPouId, ladderBlockString, schemaName);
                        var value = ladderGrid.Dimension.RowSize;
                        // The new size is the grid's own row count plus the extra rows the display
                        // options need. For example, a grid of 5 rows with an offset of 2 is
                        // stored as 7.
                        value = GetOffsetRowCount(ladderGrid, isStatementMode, isCommentsMode, adaptModeCount) + value;
                        lpLdBody.UpdateRowSize(itemLadderBlockGrid.Id, value);
                    }
                    store.EndEventTransaction();
                }
            }
            // Keeps the editor alive until every body has been processed.
            GC.KeepAlive(this);
        }

        void CreateOrGetEntityLabelDatabase(ILdBody ldBody, out AbstractLabelDatabase lpLabelDatabase)
        {
            IElement lpLadderElementParent = ldBody.Parent;
            uint childrenType = Project.Types.LocalLabel;
            // The cache key is the first LocalLabel child of the body's parent, so bodies that
            // share a parent share one database.
            IElement lpLocalLabelElement = lpLadderElementParent.FindFirstChild(childrenType);

            // On a miss, a database is created and added to the cache; later calls for the same
            // element reuse it.
            if (!m_cacheLabelDatabases.TryGetValue(lpLocalLabelElement.Id, out lpLabelDatabase))
            {
                var pEntityLabelDatabase = new ProjectAssistants.EntityLabelDatabase(
                    new PouId(lpLocalLabelElement.Id),
                    new ProjectAssistants.EntityAdapterFactory(),
                    PROJECT_ROOT_NAME
                    );
                lpLabelDatabase = pEntityLabelDatabase;
                m_cacheLabelDatabases.Add(lpLocalLabelElement.Id, pEntityLabelDatabase);
            }
        }

        void ClearUndoBuffer()
        {
            List<ILdBody> ldBodyList = GetLdBodys();
            foreach (ILdBody ldBody in ldBodyList)
            {
                // Each body is committed inside its own connection on the current thread.
                using (SafeConnection safeConnectionKeepAlive = new SafeConnection(ldBody, true, (int)Module1.GetCurrentThreadId()))
                {
                    ldBody.Commit();
                }
            }
            GC.KeepAlive(this);
        }

        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        static int SQL_LABEL_MAX = 900;
    }
}
