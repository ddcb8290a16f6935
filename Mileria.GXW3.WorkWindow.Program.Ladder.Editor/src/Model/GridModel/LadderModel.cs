/*
 * Keeps an in-memory cache of ladder blocks for one program body and writes edited blocks back to
 * the body's storage. Blocks are read from storage as script text, translated into grid objects
 * and cached together with their storage position. Most cell and insert operations require the
 * block to be loaded this way first, and throw PROGRAMMING_ERROR otherwise. Edits change the
 * cached grid and queue the block id through UpdateLadderBlock, which also notifies every
 * registered view; SendUpdateLadderBlock later translates each queued, still-loaded grid back to
 * script and stores it. Storage change events reach the views through the per-view callback
 * dictionaries. MC/MCR ranges, index entries and NOP temporary record lookups all order blocks by
 * the cached storage positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// Holds three caches keyed by block id: grids, storage positions, and the views showing each
    /// block. Most removal paths drop an id from all three together, while SelectLadderBlocks fills
    /// only the first two and SetLadderBlockToViewDictionary the third.
    /// </summary>
    internal class LadderModel
    {
        #region Callbacks
        /// <summary>
        /// isPreCallBack is true for the call made before the model reacts to a storage change and
        /// false for the call made after it; blockId is null whenever updateModelType is ALL.
        /// </summary>
        public delegate void UpdateModelCallBack(Domain.Managed.Lang.Id blockId, GridModelCommon.UpdateModelType updateModelType, bool isPreCallBack);
        /// <summary>
        /// Keyed by view id, so one view holds at most one handler of this kind; the relay methods
        /// copy the keys before looping, so a handler may register or unregister views while it
        /// runs.
        /// </summary>
        public Dictionary<Domain.Managed.Lang.Id, UpdateModelCallBack> CallBackUpdateModel = new Dictionary<Domain.Managed.Lang.Id, UpdateModelCallBack>();

        /// <summary>
        /// A view answers with the row count it shows for the block; SendUpdateLadderBlock moves on
        /// to the next view while the answer is 0.
        /// </summary>
        public delegate int GetBlockRowNumCallBack(Domain.Managed.Lang.Id blockId);
        public Dictionary<Domain.Managed.Lang.Id, GetBlockRowNumCallBack> CallBackGetBlockRowNum = new Dictionary<Domain.Managed.Lang.Id, GetBlockRowNumCallBack>();

        /// <summary>
        /// Called by UpdateLadderBlock for every queued change; insert and insertTarget pass
        /// through unchanged, and InsertNewLadderBlock sets insert to true with the storage anchor
        /// block as insertTarget.
        /// </summary>
        public delegate void UpdateDataCollectionCallBack(Domain.Managed.Lang.Id blockId, bool insert, Domain.Managed.Lang.Id insertTarget);
        public Dictionary<Domain.Managed.Lang.Id, UpdateDataCollectionCallBack> CallBackUpdateDataCollection = new Dictionary<Domain.Managed.Lang.Id, UpdateDataCollectionCallBack>();

        /// <summary>
        /// The model passes isDo and update to every view unchanged and keeps no state of its own
        /// for them.
        /// </summary>
        public delegate void ReserveSendNotifyCallBack(bool isDo, bool update);
        public Dictionary<Domain.Managed.Lang.Id, ReserveSendNotifyCallBack> CallBackReserveSendNotify = new Dictionary<Domain.Managed.Lang.Id, ReserveSendNotifyCallBack>();

        /// <summary>
        /// Screen and print views are registered in separate dictionaries, so SetStatementVisible
        /// reaches only screen views and SetStatementVisibleForPrint only print views.
        /// </summary>
        public delegate void UpdateStatementVisibleCallBack(bool isStatementVisible);
        public Dictionary<Domain.Managed.Lang.Id, UpdateStatementVisibleCallBack> CallBackUpdateStatementVisible = new Dictionary<Domain.Managed.Lang.Id, UpdateStatementVisibleCallBack>();
        public Dictionary<Domain.Managed.Lang.Id, UpdateStatementVisibleCallBack> CallBackUpdateStatementVisibleForPrint = new Dictionary<Domain.Managed.Lang.Id, UpdateStatementVisibleCallBack>();
        /// <summary>
        /// Note visibility uses the same split into screen and print dictionaries as statement
        /// visibility.
        /// </summary>
        public delegate void UpdateNoteVisibleCallBack(bool isNoteVisible);
        public Dictionary<Domain.Managed.Lang.Id, UpdateNoteVisibleCallBack> CallBackUpdateNoteVisible = new Dictionary<Domain.Managed.Lang.Id, UpdateNoteVisibleCallBack>();
        public Dictionary<Domain.Managed.Lang.Id, UpdateNoteVisibleCallBack> CallBackUpdateNoteVisibleForPrint = new Dictionary<Domain.Managed.Lang.Id, UpdateNoteVisibleCallBack>();

        /// <summary>
        /// Receives the block a view should scope to; relayed by SetPosScopeForViewModel without
        /// any change to the model.
        /// </summary>
        public delegate void UpdatePosScopeCallBack(Domain.Managed.Lang.Id blockId);
        public Dictionary<Domain.Managed.Lang.Id, UpdatePosScopeCallBack> CallBackUpdatePosScope = new Dictionary<Domain.Managed.Lang.Id, UpdatePosScopeCallBack>();

        /// <summary>
        /// Every view receives the same array instance, so a handler that writes into it changes
        /// what later handlers see.
        /// </summary>
        public delegate void UpdateViewColsWidthCallBack(int[] viewColsWidth);
        public Dictionary<Domain.Managed.Lang.Id, UpdateViewColsWidthCallBack> CallBackUpdateViewColsWidth = new Dictionary<Domain.Managed.Lang.Id, UpdateViewColsWidthCallBack>();

        #endregion

        #region Variables
        /// <summary>
        /// Context handed to every script/grid translator this model creates; replaceable through
        /// GetTranslatorContext.
        /// </summary>
        private Utility.Managed.Translator.Lang.TranslatorContext TranslatorContext;
        /// <summary>
        /// Block ids waiting to be written to storage, in the order first queued and without
        /// duplicates; emptied by SendUpdateLadderBlock and CancelUpdateLadderBlock.
        /// </summary>
        private List<Domain.Managed.Lang.Id> m_updateBlockBuffer = new List<Domain.Managed.Lang.Id>();
        /// <summary>
        /// A block counts as loaded exactly when its id is a key here; IsLoadedBlock and most
        /// accessors rely on this.
        /// </summary>
        private Dictionary<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid> m_ladderBlockDictionary = new Dictionary<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid>();
        /// <summary>
        /// Storage position of each cached block, read for index entries, MC/MCR ordering and NOP
        /// record lookups; GetStoragePos falls back to storage for ids missing here.
        /// </summary>
        private Dictionary<Domain.Managed.Lang.Id, double> m_ladderBlockPosDictionary = new Dictionary<Domain.Managed.Lang.Id, double>();
        /// <summary>
        /// For each block, the set of view ids showing it; a block in more than one view turns
        /// SINGLE and MULTI updates into ALL in OnUpdateStorage.
        /// </summary>
        private Dictionary<Domain.Managed.Lang.Id, HashSet<Domain.Managed.Lang.Id>> m_ladderBlockToViewDictionary = new Dictionary<Domain.Managed.Lang.Id, HashSet<Domain.Managed.Lang.Id>>();
        public string exportPath;
        protected PlatformAdapter m_platformAdapter;
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody m_ldBody;
        /// <summary>
        /// While true, DeleteLadderBlock holds storage events and collects the deleted ids in
        /// m_deleteNotifyList; set by StartDeleteLadderBlock and cleared by EndDeleteLadderBlock.
        /// </summary>
        private bool m_isDeleteNotifyListExec = false;
        private List<Domain.Managed.Lang.Id> m_deleteNotifyList = new List<Domain.Managed.Lang.Id>();
        /// <summary>
        /// Bounds of the unrestricted scope returned by CalcPosScope; MIN_POS has no initializer
        /// and so keeps the default 0.
        /// </summary>
        private readonly double MIN_POS;
        private readonly double MAX_POS = 1000000.1;
        /// <summary>
        /// While true, DeselectLadderBlock leaves a loaded block and all its cache entries in
        /// place.
        /// </summary>
        internal bool inDeleteElements = false;
        private StatementTreeController m_statementTreeController;
        /// <summary>
        /// m_MCList holds MC starts and m_MCRList MCR ends; m_MCMCRRangeList holds the merged
        /// ranges that UpdateMCMCRRange rebuilds from the two.
        /// </summary>
        internal MCMCRRangeList m_MCMCRRangeList;
        internal MCMCRRangeList m_MCList;
        internal MCMCRRangeList m_MCRList;

        public Dictionary<Domain.Managed.Lang.Variable, string> dicSavedLabel;
        public HashSet<string> hashSavedImage;

        /// <summary>
        /// Zero padding gives every non-negative position below 10^10 the same width, so these
        /// strings compare as text in numeric order.
        /// </summary>
        private readonly string indexer_pos_format = "0000000000.00000000";
        internal readonly char Delimit_Semi_Colon = ';';
        internal readonly string Delimit_Tab = "\t";
        internal readonly string Delimit_Comma = ",";
        internal readonly string Array_Bracket = "[";
        /// <summary>
        /// SC starts script index entries written by SetIndexScript and DE starts delete entries
        /// written by AddDeleteIndex; excludeIST is appended to a delete entry's position when no
        /// IST program was deleted.
        /// </summary>
        internal static readonly String headerscript = "SC";
        internal static readonly String headersingleElement = "SI";
        internal static readonly String headerinst = "IN";
        internal static readonly String headerpointer = "PO";
        internal static readonly String headerDelete = "DE";
        internal static readonly String excludeIST = "IST";

        public String szSelectedFolder = null;
        public Dictionary<String, String> dicSavedCode;

        #endregion

        /// <summary>
        /// Fetches the body by id, hooks both storage callbacks, optionally opens the body, builds
        /// its tables and creates the three MC/MCR lists over the same ladder storage. A comparison
        /// adapter gets no statement tree controller. m_nopCount starts at -1 so the first
        /// GetNOPCount call does a full count.
        /// </summary>
        internal LadderModel(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            this.m_platformAdapter = platformAdapter;
            // Storage callbacks are registered before opening so no change is missed.
            m_ldBody = m_platformAdapter.GetBodyElement(bodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            m_ldBody.SetCallLadderStorageChange(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack(OnUpdateStorage));
            // Block list changes go to a separate handler that clears every cache between its pre
            // and post view calls.
            m_ldBody.SetCallLadderStorageChangeBlockList(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack(OnUpdateStorageBlockList));
            if (firstOpen)
            {
                m_ldBody.Open();
            }

            // Tables are built on every construction, whether or not this call opened the body.
            m_ldBody.CreateTable();
            if (!(m_platformAdapter is PlatformAdapterComparison))
            {
                m_statementTreeController = new StatementTreeController(m_ldBody, bodyId, m_platformAdapter);
            }
            // All three lists share the body's ladder storage; the Merge list is the one
            // UpdateMCMCRRange rebuilds by copying the Mc kind.
            m_MCMCRRangeList = new MCMCRRangeList(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.McMcrMngKind.Merge, m_platformAdapter, m_ldBody.GetLadderStorage());
            m_MCList = new MCMCRRangeList(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.McMcrMngKind.Mc, m_platformAdapter, m_ldBody.GetLadderStorage());
            m_MCRList = new MCMCRRangeList(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.McMcrMngKind.Mcr, m_platformAdapter, m_ldBody.GetLadderStorage());
            // A new context is created for every model; it changes later only through the
            // GetTranslatorContext setter.
            this.TranslatorContext = new Mileria.GXW3.Utility.Managed.Translator.Lang.EntityTranslatorContext();
            m_nopCount = -1;
            if (firstOpen)
            {
                // Modification marks are cleared only on first open.
                LDBody.GetLadderStorage().ClearLineModificationMarking();
            }
        }

        /// <summary>
        /// Unhooks both storage callbacks; any exception raised while doing so is swallowed, so
        /// this method does not throw.
        /// </summary>
        internal void FinalizeModel()
        {
            try
            {
                m_ldBody.RemoveCallLadderStorageChange(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack(OnUpdateStorage));
                m_ldBody.RemoveCallLadderStorageChangeBlockList(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack(OnUpdateStorageBlockList));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Queues the block for the next SendUpdateLadderBlock and notifies every view's data
        /// collection handler at once, so views react before anything is written to storage. insert
        /// and insertTarget are only passed on to the views.
        /// </summary>
        public void UpdateLadderBlock(Domain.Managed.Lang.Id blockId, bool insert = false, Domain.Managed.Lang.Id insertTarget = null)
        {
            // Duplicates are ignored so each block is written once per SendUpdateLadderBlock.
            if (!this.m_updateBlockBuffer.Contains(blockId))
            {
                this.m_updateBlockBuffer.Add(blockId);
            }
            if (this.CallBackUpdateDataCollection.Count != 0)
            {
                // Keys are copied so a callback may add or remove views during the loop.
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateDataCollection.Keys.ToArray())
                {
                    this.CallBackUpdateDataCollection[viewID](blockId, insert, insertTarget);
                }
            }
        }

        /// <summary>
        /// Queues the block like UpdateLadderBlock but calls no view handler.
        /// </summary>
        public void UpdateLadderBlockCashless(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Id insertTarget = null)
        {
            if (!this.m_updateBlockBuffer.Contains(blockId))
            {
                this.m_updateBlockBuffer.Add(blockId);
            }
        }

        /// <summary>
        /// Drops every queued id so the next SendUpdateLadderBlock writes nothing for them; the
        /// cached grids keep their edits.
        /// </summary>
        public void CancelUpdateLadderBlock()
        {
            this.m_updateBlockBuffer.Clear();
        }

        /// <summary>
        /// Relays to every registered view; with none registered nothing happens.
        /// </summary>
        public void ReserveSendNotify(bool isDo, bool update = true)
        {
            if (this.CallBackReserveSendNotify.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackReserveSendNotify.Keys.ToArray())
                {
                    this.CallBackReserveSendNotify[viewID](isDo, update);
                }
            }
        }

        /// <summary>
        /// Reaches screen views only; print views are toggled by SetStatementVisibleForPrint.
        /// </summary>
        public void SetStatementVisible(bool isStatementVisible)
        {
            if (this.CallBackUpdateStatementVisible.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateStatementVisible.Keys.ToArray())
                {
                    this.CallBackUpdateStatementVisible[viewID](isStatementVisible);
                }
            }
        }
        
        /// <summary>
        /// Reaches only the views registered in the print dictionary.
        /// </summary>
        public void SetStatementVisibleForPrint(bool isStatementVisible)
        {
            if (this.CallBackUpdateStatementVisibleForPrint.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateStatementVisibleForPrint.Keys.ToArray())
                {
                    this.CallBackUpdateStatementVisibleForPrint[viewID](isStatementVisible);
                }
            }
        }

        /// <summary>
        /// Reaches screen views only; print views are toggled by SetNoteVisibleForPrint.
        /// </summary>
        public void SetNoteVisible(bool isNoteVisible)
        {
            if (this.CallBackUpdateNoteVisible.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateNoteVisible.Keys.ToArray())
                {
                    this.CallBackUpdateNoteVisible[viewID](isNoteVisible);
                }
            }
        }

        /// <summary>
        /// Reaches only the views registered in the print note dictionary.
        /// </summary>
        public void SetNoteVisibleForPrint(bool isNoteVisible)
        {
            if (this.CallBackUpdateNoteVisibleForPrint.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateNoteVisibleForPrint.Keys.ToArray())
                {
                    this.CallBackUpdateNoteVisibleForPrint[viewID](isNoteVisible);
                }
            }
        }

        /// <summary>
        /// Each view is told to scope to blockId; the model stores nothing for it.
        /// </summary>
        public void SetPosScopeForViewModel(Domain.Managed.Lang.Id blockId)
        {
            if (this.CallBackUpdatePosScope.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdatePosScope.Keys.ToArray())
                {
                    this.CallBackUpdatePosScope[viewID](blockId);
                }
            }
        }

        /// <summary>
        /// Relays the widths to every registered view unchanged.
        /// </summary>
        public void UpdateViewColsWidth(int[] viewColsWidth)
        {
            if (this.CallBackUpdateViewColsWidth.Count != 0)
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateViewColsWidth.Keys.ToArray())
                {
                    this.CallBackUpdateViewColsWidth[viewID](viewColsWidth);
                }
            }
        }

        /// <summary>
        /// Translators are built inside each method from the current value, so a context set here
        /// is used by every translator created afterwards.
        /// </summary>
        internal Mileria.GXW3.Utility.Managed.Translator.Lang.TranslatorContext GetTranslatorContext
        {
            get
            {
                return TranslatorContext;
            }
            set
            {
                TranslatorContext = value;
            }
        }

        /// <summary>
        /// Writes every queued block that is still loaded: the grid is translated to script, given
        /// a row count and block type, and stored with its Translated flag, in queue order.
        /// </summary>
        public virtual void SendUpdateLadderBlock()
        {
            // One translator is reused for every block written in this pass.
            Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator gridToScript = new Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator(this.TranslatorContext);
            bool bModify = false;
            foreach (Domain.Managed.Lang.Id blockId in this.m_updateBlockBuffer)
            {
                // Ids no longer in the grid cache, e.g. after DeselectLadderBlock, are skipped.
                if (IsLoadedBlock(blockId))
                {
                    var ladderBlockGrid = this.m_ladderBlockDictionary[blockId];

                    // blockRow stays 0 when no view is registered or every view answers 0.
                    int blockRow = 0;
                    if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
                    {
                        blockRow = 1;
                    }
                    else
                    {
                        // The first view reporting a non-zero row count wins; statements always
                        // store one row.
                        foreach (Domain.Managed.Lang.Id viewID in this.CallBackGetBlockRowNum.Keys.ToArray())
                        {
                            blockRow = this.CallBackGetBlockRowNum[viewID](blockId);
                            if (blockRow != 0)
                            {
                                break;
                            }
                        }
                    }
                    // The script is built from the cached grid, so edits made directly on the grid
                    // object are written too.
                    String strBlock = gridToScript.Translate(ladderBlockGrid);

                    // 0xff marks a non-statement block; statements get STATEMENT or
                    // SECTION_STATEMENT.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType statementType = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType)0xff;
                    if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
                    {
                        Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid _statement = ladderBlockGrid as Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid;
                        statementType = GetStatementBlockType(_statement.Statement);
                    }

                    // Storage receives the grid's own Id with its script, row count, type and
                    // Translated flag; e.g. a circuit reported as 3 rows by the first view is
                    // stored with blockRow 3 and type 0xff.
                    this.m_ldBody.UpdateBlock(ladderBlockGrid.Id, strBlock, blockRow, (int)statementType, ladderBlockGrid.Translated, true);

                    bModify |= CallStatementTreeController(blockId, GridModelCommon.UpdateType.UPDATE, ladderBlockGrid);
                }
            }

            // The buffer is cleared even for unloaded ids, so queued updates for blocks unloaded
            // meanwhile are dropped.
            this.m_updateBlockBuffer.Clear();
            if (bModify)
            {
                m_platformAdapter.SetScopeBlockId(m_ldBody.Id, null);
            }
        }

        /// <summary>
        /// Maps a storage modification to a view update kind: Insert gives MULTI and Update gives
        /// SINGLE for the changed block, and anything else gives ALL with a null block. Nothing
        /// happens when no view is registered.
        /// </summary>
        internal virtual void OnUpdateStorage(ulong elementId, Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.ModificationType modificationType)
        {
            if ((this.CallBackUpdateModel.Count != 0))
            {
                // blockId2 is the id the views receive; it becomes null for full updates.
                var blockId2 = blockId;
                GridModelCommon.UpdateModelType updateModelType = GridModelCommon.UpdateModelType.ALL;
                switch (modificationType)
                {
                    case Domain.Managed.Lang.ModificationType.Insert: // 行挿入
                        updateModelType = GridModelCommon.UpdateModelType.MULTI;
                        break;
                    case Domain.Managed.Lang.ModificationType.Update: // メンバー変更
                        updateModelType = GridModelCommon.UpdateModelType.SINGLE;
                        break;
                    default:
                        blockId2 = null;
                        updateModelType = GridModelCommon.UpdateModelType.ALL;
                        break;
                }
                //ビューの重なりがある場合はUPDATE_MODEL_TYPE.ALLとする
                if ((GridModelCommon.UpdateModelType.ALL != updateModelType) && (this.m_ladderBlockToViewDictionary.ContainsKey(blockId2)))
                {
                    // The ALL test before ContainsKey keeps a null id out of the lookup, since
                    // Dictionary.ContainsKey throws on a null key.
                    HashSet<Domain.Managed.Lang.Id> viewIDSet = this.m_ladderBlockToViewDictionary[blockId2];
                    // e.g. a block shown in two split views gets ALL, so both views reload instead
                    // of one block being patched.
                    if (1 < viewIDSet.Count)
                    {
                        updateModelType = GridModelCommon.UpdateModelType.ALL;
                    }
                }

                // Full updates send a pre-call to every view before the main call, so views can
                // drop state before the model reloads.
                if (GridModelCommon.UpdateModelType.ALL == updateModelType)
                {
                    foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateModel.Keys.ToArray())
                    {
                        this.CallBackUpdateModel[viewID](blockId2, updateModelType, true);
                    }
                }
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateModel.Keys.ToArray())
                {
                    this.CallBackUpdateModel[viewID](blockId2, updateModelType, false);
                }
            }
        }

        /// <summary>
        /// The changed block id is ignored; every view gets an ALL pre-call, the caches are
        /// cleared, then every view gets an ALL post-call. With no view registered the caches are
        /// left as they are.
        /// </summary>
        internal void OnUpdateStorageBlockList(ulong elementId, Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.ModificationType modificationType)
        {
            if ((this.CallBackUpdateModel.Count != 0))
            {
                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateModel.Keys.ToArray())
                {
                    // A block list change always forces a full update and clears all cached grids,
                    // positions and view links between the pre and post calls.
                    blockId = null;
                    this.CallBackUpdateModel[viewID](blockId, GridModelCommon.UpdateModelType.ALL, true);
                }

                if (this.m_ladderBlockDictionary.Count != 0)
                {
                    this.m_ladderBlockDictionary.Clear();
                }
                if (this.m_ladderBlockPosDictionary.Count != 0)
                {
                    this.m_ladderBlockPosDictionary.Clear();
                }
                if (m_ladderBlockToViewDictionary.Count != 0)
                {
                    m_ladderBlockToViewDictionary.Clear();
                }

                foreach (Domain.Managed.Lang.Id viewID in this.CallBackUpdateModel.Keys.ToArray())
                {
                    blockId = null;
                    this.CallBackUpdateModel[viewID](blockId, GridModelCommon.UpdateModelType.ALL, false);
                }
            }
        }

        /// <summary>ビューIDとブロックIDの関連付け</summary>
        internal virtual void SetLadderBlockToViewDictionary(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Id viewId)
        {
            // The view set is created on the first link; linking the same view again still leaves
            // one entry.
            if (!(m_ladderBlockToViewDictionary.ContainsKey(blockId)))
            {
                m_ladderBlockToViewDictionary.Add(blockId, new HashSet<Domain.Managed.Lang.Id>());
            }

            if (!(this.m_ladderBlockToViewDictionary[blockId].Contains(viewId)))
            {
                m_ladderBlockToViewDictionary[blockId].Add(viewId);
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by the caller alter the view
        /// links that OnUpdateStorage reads.
        /// </summary>
        internal virtual Dictionary<Domain.Managed.Lang.Id, HashSet<Domain.Managed.Lang.Id>> GetLadderlockToViewDictionary()
        {
            return m_ladderBlockToViewDictionary;
        }

        public int GetTotalBlockCount()
        {
            return m_ldBody.GetBlockCount("");
        }

        /// <summary>
        /// [Title]以外のブロック行数を取得する
        /// </summary>
        internal int GetEndBlockCount()
        {
            return m_ldBody.GetEndBlockCount();
        }

        /// <summary>
        /// Closes the body; unhooking the storage callbacks is done separately by FinalizeModel.
        /// </summary>
        internal void Close()
        {
            m_ldBody.Close();
        }

        public Domain.Managed.Lang.Id[] GetStatementBlockIds()
        {
            return m_ldBody.GetStatementBlockIDs();
        }

        public Domain.Managed.Lang.Id[] GetOrderedStatementxBlockIds()
        {
            return m_ldBody.GetOrderedStatementxBlockIds();
        }

        /// <summary>
        /// Drops every cached statement grid, deletes all statement blocks in storage, then queues
        /// the dropped ids so views are told; SendUpdateLadderBlock skips them because they are no
        /// longer loaded. Statements that were never loaded are deleted in storage without a view
        /// notice.
        /// </summary>
        public void DeleteAllStatementBlock()
        {
			List<Domain.Managed.Lang.Id> deleteidlist = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();
            // Ids are collected first because removing entries while enumerating the dictionary's
            // Values would throw.
            foreach (Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid in m_ladderBlockDictionary.Values)
            {
                if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
                {
					deleteidlist.Add(ladderBlockGrid.Id);
                }
            }
            foreach(Domain.Managed.Lang.Id deleteid in deleteidlist)
            {
                this.m_ladderBlockDictionary.Remove(deleteid);
                this.m_ladderBlockPosDictionary.Remove(deleteid);
                this.m_ladderBlockToViewDictionary.Remove(deleteid);
            }
            // The storage delete runs after the caches are cleared and before the views are
            // notified.
            this.m_ldBody.DeleteAllStatementBlock();
            foreach (Domain.Managed.Lang.Id deleteid in deleteidlist)
            {
                this.UpdateLadderBlock(deleteid);
            }
            CallStatementTreeController(null, GridModelCommon.UpdateType.DELETE);
        }

        /// <summary>
        /// The scope tuple has the same shape as the one CalcPosScope returns: a flag, then minimum
        /// and maximum positions.
        /// </summary>
        public virtual int GetLadderBlockIndex(Domain.Managed.Lang.Id blockId, bool isStatementVisible, System.Tuple<bool, double, double> treeStatementScope)
        {
            return this.m_ldBody.GetBlockIndexWithBlockType(blockId, isStatementVisible, treeStatementScope);
        }

        /// <summary>
        /// Reads up to blockCount blocks from storage around blockIndex, translates those not yet
        /// cached into grids, caches grid and position, and returns the ids in the order storage
        /// gave them.
        /// </summary>
        public virtual Domain.Managed.Lang.Id[] SelectLadderBlocks(
                int blockIndex,
                int blockCount,
                GridModelCommon.Direction direction,
                bool isStatementVisible,
                System.Tuple<bool, double, double> treeStatementScope)
        {
            // Any direction other than DOWN or UP searches both ways.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection dir = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection.BOTH;
            if (GridModelCommon.Direction.DOWN == direction)
            {
                dir = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection.Forward;
            }
            else if (GridModelCommon.Direction.UP == direction)
            {
                dir = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection.Backward;
            }
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> ladderBlocks = m_ldBody.GetBlockItemsList(
                blockIndex, blockCount, dir, isStatementVisible, treeStatementScope);

            // Sized to the list storage returned, so every slot is filled by the loop.
            Domain.Managed.Lang.Id[] selectedBlock = new Domain.Managed.Lang.Id[ladderBlocks.Count];

            int i = 0;
            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
                new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                    m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, TranslatorContext);
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlock in ladderBlocks)
            {
                Domain.Managed.Lang.Id blockId = ladderBlock.Id;
                double blockPos = ladderBlock.Pos;
                selectedBlock[i++] = blockId;
                // Already loaded blocks keep their edited grid; only the id and position are
                // recorded.
                if (!IsLoadedBlock(blockId))
                {
                    string strBlock = ladderBlock.Data;
                    // Default grid: an empty, unbroken circuit with zero width, kept when the
                    // stored text is empty.
                    Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid = new Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(blockId, 0) { IsBroken = false };

                    try
                    {
                        // Empty stored text leaves an empty, unbroken circuit.
                        if (!String.IsNullOrEmpty(strBlock))
                        {
                            ladderBlockGrid = scriptToGrid.Translate(blockId, strBlock, "Project");
                        }
                    }
                    catch (Domain.Managed.Lang.Ladder.GridModel.PouDefNotFoundException)
                    {
                        // A block naming an unknown POU becomes a broken circuit whose only cell
                        // is a pointer at (0,0). Other exceptions are not caught and end the loop,
                        // leaving blocks handled before it cached.
                        ladderBlockGrid = new Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(blockId, 0) { IsBroken = true };
                        ladderBlockGrid.SetCell(
                            new Domain.Managed.Grid.GridPos(0, 0),
                            new Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Domain.Managed.Lang.Ladder.CircuitModel.Pointer(null)));
                    }

                    // The stored block's id, translated flag and conversion target are copied onto
                    // the grid, overriding whatever the translator set.
                    ladderBlockGrid.Id = blockId;
                    ladderBlockGrid.Translated = ladderBlock.Translated;
                    ladderBlockGrid.ConvTarget = ladderBlock.ConvTarget;
                    m_ladderBlockDictionary.Add(blockId, ladderBlockGrid);
                }

                // A position already cached is kept even if storage now reports a different one.
                if (!m_ladderBlockPosDictionary.ContainsKey(blockId))
                {
                    this.m_ladderBlockPosDictionary.Add(blockId, blockPos);
                }
            }
            return selectedBlock;
        }

        /// <summary>
        /// Reads forward with no position scope and returns only wide circuits without function or
        /// function block parts, caching each returned block like SelectLadderBlocks; blocks that
        /// do not qualify are neither cached nor returned.
        /// </summary>
        public virtual Domain.Managed.Lang.Id[] SelectLadderBlocksForWrap(int blockIndex, int blockCount, bool isStatementVisible)
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> ladderBlocks = m_ldBody.GetBlockItemsList(
                blockIndex, blockCount,
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection.Forward, isStatementVisible, null);

            List<Domain.Managed.Lang.Id> pouIds = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();
            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
                new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                    m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, TranslatorContext);

            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlock in ladderBlocks)
            {
                // Column count is read from the text between "dim=" and the next "x"; a failed
                // parse leaves 0, which excludes the block.
                int d = ladderBlock.Data.IndexOf("dim=");
                int i = d + 4;
                // With "dim=12x3", i points at '1' and the next "x" is two characters on, so x is
                // 2 and the substring is "12". With no "dim=", or no "x" after it, x is negative
                // and the string is empty.
                int x = (d < 0) ? -1 : ladderBlock.Data.IndexOf("x", i) - i;
                String szColSize = (x < 0) ? String.Empty : ladderBlock.Data.Substring(i, x);

                int colsize = 0;
                int.TryParse(szColSize, out colsize);
                // Only circuits at least CircuitContact + 2 columns wide, with no function block
                // or function, are returned for wrapping.
                if (colsize >= m_platformAdapter.LadderOptionAccessor.CircuitContact + 2 && -1 == ladderBlock.Data.IndexOf("fbcs{") && -1 == ladderBlock.Data.IndexOf("funcs{"))
                {
                    // For example, with CircuitContact 11 a circuit 13 columns wide qualifies and
                    // one 12 columns wide does not.
                    Domain.Managed.Lang.Id blockId = ladderBlock.Id;
                    double blockPos = ladderBlock.Pos;

                    if (!IsLoadedBlock(blockId))
                    {
                        string strBlock = ladderBlock.Data;
                        Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid = new Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(blockId, 0) { IsBroken = false };

                        try
                        {
                            if (!String.IsNullOrEmpty(strBlock))
                            {
                                ladderBlockGrid = scriptToGrid.Translate(blockId, strBlock, "Project");
                            }
                        }
                        catch (Domain.Managed.Lang.Ladder.GridModel.PouDefNotFoundException)
                        {
                            ladderBlockGrid = new Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(blockId, 0) { IsBroken = true };
                            ladderBlockGrid.SetCell(
                                new Domain.Managed.Grid.GridPos(0, 0),
                                new Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Domain.Managed.Lang.Ladder.CircuitModel.Pointer(null)));
                        }

                        ladderBlockGrid.Id = blockId;
                        ladderBlockGrid.Translated = ladderBlock.Translated;
                        ladderBlockGrid.ConvTarget = ladderBlock.ConvTarget;
                        m_ladderBlockDictionary.Add(blockId, ladderBlockGrid);
                    }

                    if (!m_ladderBlockPosDictionary.ContainsKey(blockId))
                    {
                        this.m_ladderBlockPosDictionary.Add(blockId, blockPos);
                    }
                    // Qualifying ids are returned in storage order, including blocks that were
                    // already cached.
                    pouIds.Add(blockId);
                }
            }
            return pouIds.ToArray();
        }

        /// <summary>
        /// Translates every section statement block from storage without caching it and returns id
        /// and text pairs for those that become a StatementGrid. Translation exceptions are not
        /// caught here, unlike in SelectLadderBlocks.
        /// </summary>
        public List<System.Tuple<Domain.Managed.Lang.Id, string>> GetSectionStatementLadderBlocks()
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> ladderBlocks = m_ldBody.GetSectionStatementBlockItemsList();

            List<System.Tuple<Domain.Managed.Lang.Id, string>> statementList = new List<System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, string>>();
            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
                new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                    m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, TranslatorContext);

            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlock in ladderBlocks)
            {
                Domain.Managed.Lang.Id blockId = ladderBlock.Id;
                string strBlock = ladderBlock.Data;

                Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid =
                    scriptToGrid.Translate(blockId, strBlock, "Project");

                ladderBlockGrid.Id = blockId;

                if (ladderBlockGrid is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
                {
                    Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid statement = ladderBlockGrid as Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid;
                    System.Tuple<Domain.Managed.Lang.Id, string> temp = new System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, string>(blockId, statement.Statement.Text);
                    statementList.Add(temp);
                }
            }

            return statementList;
        }

        /// <summary>
        /// Sets the NOP count to 0 rather than -1, so GetNOPCount returns 0 without counting.
        /// Cached NOP grids are dropped and storage deletes every NOP; unlike
        /// DeleteAllStatementBlock nothing is queued and no view handler runs. Returns the list
        /// storage gives back.
        /// </summary>
        public List<Domain.Managed.Lang.Id> DeleteAllNOPBlock()
        {
            // Resetting to 0 here means later NOP inserts add to a known count of 0.
            m_nopCount = 0;
			List<Domain.Managed.Lang.Id> deleteidlist = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();
            foreach (Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid in m_ladderBlockDictionary.Values)
            {
                if (ladderBlockGrid is Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid)
                {
					deleteidlist.Add(ladderBlockGrid.Id);
                }
            }
            foreach(Domain.Managed.Lang.Id deleteid in deleteidlist)
            {
                this.m_ladderBlockDictionary.Remove(deleteid);
                this.m_ladderBlockPosDictionary.Remove(deleteid);
                this.m_ladderBlockToViewDictionary.Remove(deleteid);
            }

            return  m_ldBody.DeleteAllNOPBlock();
        }

        public int GetLadderBlockType(Domain.Managed.Lang.Id blockId)
        {
            return LDBody.GetLadderBlockType(blockId);
        }

        /// <summary>
        /// blockType is passed to storage as its integer value and selects which kind of block
        /// counts as next.
        /// </summary>
        public Domain.Managed.Lang.Id GetNextBlockId(Domain.Managed.Lang.Id blockId, GridModelCommon.BlockType blockType)
        {
            return LDBody.GetNextBlockId(blockId, (int)blockType);
        }

        public Tuple<Domain.Managed.Lang.Id, int> GetNextBlockIdAndType(Domain.Managed.Lang.Id blockId, GridModelCommon.BlockType blockType)
        {
            return LDBody.GetNextBlockIdAndType(blockId, (int)blockType);
        }

        public Domain.Managed.Lang.Id GetPreviousBlockId(Domain.Managed.Lang.Id blockId, GridModelCommon.BlockType blockType)
        {
            return LDBody.GetPreviousBlockId(blockId, (int)blockType);
        }

        /// <summary>
        /// Reaches ladder storage directly instead of going through the body like the neighbouring
        /// lookups.
        /// </summary>
        public List<Domain.Managed.Lang.Id> GetPreviousBlockIdList(Domain.Managed.Lang.Id blockId, GridModelCommon.BlockType blockType)
        {
            return LDBody.GetLadderStorage().GetPreviousBlockIdList(blockId, (int)blockType);
        }

        public Tuple<Domain.Managed.Lang.Id, int> GetPreviousBlockIdAndType(Domain.Managed.Lang.Id blockId, GridModelCommon.BlockType blockType)
        {
            return LDBody.GetPreviousBlockIdAndType(blockId, (int)blockType);
        }

        /// <summary>
        /// The property and m_ldBody are the same field, so methods using either see a replaced
        /// body.
        /// </summary>
        internal virtual Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody LDBody
        {
            get
            {
                return this.m_ldBody;
            }
            set
            {
                this.m_ldBody = value;
            }
        }

        /// <summary>
        /// -1 means not yet counted; the constructor sets -1, DeleteAllNOPBlock sets 0, GetNOPCount
        /// stores its result and InsertNewNOPLadderBlock adds to it when it is known.
        /// </summary>
        internal int m_nopCount { set; get; }

        /// <summary>
        /// Counts NOPs over cached grids first and then stored NOP blocks not already seen, so an
        /// edited cached NOP wins over its stored copy. Example: a cached fixed NOP of 5 and a
        /// stored, uncached plain NOP give 6.
        /// </summary>
        public int GetNOPCount()
        {
            // -1 means not yet counted; a fixed-number NOP adds its count and any other NOP adds
            // one.
            if (this.m_nopCount >= 0)
            {
                return this.m_nopCount;
            }

            // Stored NOP blocks are read and translated before counting starts.
            var nopBlocks = GetAllNopBlocks();
            int nopCount = 0;

            // 回路を検索する。
            List<Domain.Managed.Lang.Id> finddedBlockIds = new List<Domain.Managed.Lang.Id>();
            foreach (KeyValuePair<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid> item in
                from x in this.m_ladderBlockDictionary where x.Value is Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid select x)
            {
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.NopCell c = ((Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid)item.Value).Cell;
                if (c.Nop is Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)
                {
                    nopCount += ((Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)c.Nop).Number;
                }
                else if (null != c.Nop)
                {
                    ++nopCount;
                }
                else if (null == c)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3NotImplementedException(@"Null Nop.Cell was found.");
                }
                else
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3NotImplementedException(@"Unknown Nop.Cell was found.");
                }

                // Ids counted from the cache are remembered so the storage pass below skips them.
                finddedBlockIds.Add(item.Key);
            }

            // ストレージから回路を検索する。
            foreach (KeyValuePair<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid> item in
                        from x in nopBlocks where x.Value is Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid select x)
            {
                // Blocks already counted from the cache are skipped so loaded and stored NOPs are
                // counted once.
                if (!finddedBlockIds.Contains(item.Key))
                {
                    Domain.Managed.Lang.Ladder.GridModel.LadderCell.NopCell c = ((Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid)item.Value).Cell;

                    if (c.Nop is Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)
                    {
                        nopCount += ((Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)c.Nop).Number;
                    }
                    else if (null != c.Nop)
                    {
                        ++nopCount;
                    }
                    else if (null == c)
                    {
                        throw new Mileria.GXW3.Exception.Managed.Gxw3NotImplementedException(@"Null Nop.Cell was found.");
                    }
                    else
                    {
                        throw new Mileria.GXW3.Exception.Managed.Gxw3NotImplementedException(@"Unknown Nop.Cell was found.");
                    }
                }
            }

            // The result is kept and returned by later calls until it is reset or changed by a NOP
            // insert.
            this.m_nopCount = nopCount;
            return this.m_nopCount;
        }

        /// <summary>
        /// Starts false; SetTranslatedBlock sets it false for an untranslated block and only
        /// SetTranslatedModel sets it true.
        /// </summary>
        private bool TranslatedModel { get; set; }

        public void SetTranslatedModel(bool isTranslated)
        {
            TranslatedModel = isTranslated;
        }

        public bool IsTranslatedModel()
        {
            return TranslatedModel;
        }

        /// <summary>
        /// Row count of the cached grid's dimension; unloaded blocks throw PROGRAMMING_ERROR, so
        /// callers must select the block first.
        /// </summary>
        public int GetLadderBlockRowCount(Domain.Managed.Lang.Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                return this.m_ladderBlockDictionary[blockId].Dimension.RowSize;
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Removes a loaded block from the grid, position and view caches. Each cache missing the
        /// id throws PROGRAMMING_ERROR, and the earlier removals have already happened when a later
        /// check throws, so the block must have been selected and linked to a view first.
        /// </summary>
        public void DeselectLadderBlock(Domain.Managed.Lang.Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                // During element deletion the block stays loaded and this returns early.
                if (inDeleteElements)
                {
                    return;
                }
                this.m_ladderBlockDictionary.Remove(blockId);
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
            {
                this.m_ladderBlockPosDictionary.Remove(blockId);
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (this.m_ladderBlockToViewDictionary.ContainsKey(blockId))
            {
                this.m_ladderBlockToViewDictionary.Remove(blockId);
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>回路の各行のどこまでセルが存在するかを取得する</summary>
        internal int GetMaxColCountByCircuitEachRow(Domain.Managed.Lang.Id blockId, int rowCount)
        {
            // rowCount is the row index scanned; e.g. cells at columns 0 and 3 and a connection at
            // column 5 on row 2 give 6 for rowCount 2.
            int maxCol = 0;

            // An unloaded block gives null here and so reaches the throw below.
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = this.GetLadderBlock(blockId);
            if (ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
            {
                var circuitBlock = (Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)ladderBlock;
                foreach (Domain.Managed.Grid.GridPos pos in circuitBlock.FlatGrid.Cells.Keys)
                {
                    if ((pos.Row == rowCount) && (pos.Col > maxCol))
                    {
                        maxCol = pos.Col;
                    }
                }
                foreach (Domain.Managed.Grid.GridPos pos in circuitBlock.FlatGrid.Connected.Keys)
                {
                    if ((pos.Row == rowCount) && (pos.Col > maxCol))
                    {
                        maxCol = pos.Col;
                    }
                }
            }
            else if (ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            {
                return 0;
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Returns one past the rightmost cell or connection on the row; a row with none gives
            // 1, and POU blocks give 0.
            return maxCol + 1;
        }

        /// <summary>列を追加した分だけBlockの行数を再計算する</summary>
        internal void AdjustmentDimension(Domain.Managed.Lang.Id blockId, int rowCount)
        {
            // Shrinks the flat grid's row size by rowCount and keeps its columns, e.g. 5 rows and
            // rowCount 2 leave 3. Loaded blocks other than circuits are left unchanged and
            // unloaded ones throw.
            if (IsLoadedBlock(blockId))
            {
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    Domain.Managed.Grid.GridDim blockDim = ((Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)(this.m_ladderBlockDictionary[blockId])).FlatGrid.Dimension;

                    ((Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)this.m_ladderBlockDictionary[blockId]).FlatGrid.Dimension = new Domain.Managed.Grid.GridDim(
                        blockDim.ColSize, blockDim.RowSize - rowCount);
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns null for unloaded ids, whereas most accessors in this class throw.
        /// </summary>
        internal virtual Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid GetLadderBlock(Domain.Managed.Lang.Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                return m_ladderBlockDictionary[blockId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new grid from the stored text without caching it, so edits to the result do not
        /// reach the model; translation exceptions propagate.
        /// </summary>
        internal Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid GetLadderBlockFromStorage(Domain.Managed.Lang.Id blockId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlockEntity = m_ldBody.GetLadderBlock(blockId);

            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
                new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, TranslatorContext);
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = scriptToGrid.Translate(ladderBlockEntity.Id, ladderBlockEntity.Data, "Project");
            ladderBlock.Id = ladderBlockEntity.Id;
            ladderBlock.Translated = ladderBlockEntity.Translated;
            ladderBlock.ConvTarget = ladderBlockEntity.ConvTarget;

            return ladderBlock;
        }

        /// <summary>
        /// Same as the overload above, and also returns the stored block type as an int.
        /// </summary>
        internal Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid GetLadderBlockFromStorage(Domain.Managed.Lang.Id blockId, out int blockType)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlockEntity = m_ldBody.GetLadderBlock(blockId);

            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
                new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, TranslatorContext);
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = scriptToGrid.Translate(ladderBlockEntity.Id, ladderBlockEntity.Data, "Project");
            ladderBlock.Id = ladderBlockEntity.Id;
            ladderBlock.Translated = ladderBlockEntity.Translated;
            ladderBlock.ConvTarget = ladderBlockEntity.ConvTarget;
            blockType = ladderBlockEntity.BlockType;

            return ladderBlock;
        }

        internal virtual bool IsLoadedBlock(Domain.Managed.Lang.Id blockId)
        {
            return m_ladderBlockDictionary.ContainsKey(blockId);
        }

        /// <summary>
        /// ladderBlock.Id keys every cache, while blockId is only the storage anchor and the
        /// insertTarget the views receive. The grid's id must not already be cached, since
        /// Dictionary.Add would throw after storage has inserted the block. posIncr, iContinueCount
        /// and bFirstInContinuePaste are passed to storage only.
        /// </summary>
        internal virtual void InsertNewLadderBlock(
            Domain.Managed.Lang.Id blockId,
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType blockType, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste=false
        )
        {
            // Storage insertion comes first because it returns the position the cache needs; the
            // block is cached before UpdateLadderBlock so views can find it.
            Tuple<bool, double> info = this.m_ldBody.InsertBlock(blockId, ladderBlock.Id, (int)blockType, ladderBlock.Translated, true, posIncr, iContinueCount, bFirstInContinuePaste);
            this.m_ladderBlockDictionary.Add(ladderBlock.Id, ladderBlock);
            this.UpdateLadderBlock(ladderBlock.Id, true, blockId);

            // When storage reports positions were renumbered, every cached position is reloaded;
            // otherwise only the new block's position is added.
            if (info.Item1)
            {
                this.m_ladderBlockPosDictionary.Clear();
                Domain.Managed.Lang.Id[] ids = this.m_ladderBlockDictionary.Keys.ToArray();
                // Positions come back in the order of the ids, so index i pairs them; e.g. ids [a,
                // b] with [1.5, 2.0] cache a at 1.5 and b at 2.0.
                List<Double> pos = this.m_ldBody.GetLadderBlockPos(new List<Domain.Managed.Lang.Id>(ids));
                for (int i = 0; i < ids.Length; ++i)
                {
                    this.m_ladderBlockPosDictionary.Add(ids[i], pos[i]);
                }
            }
            else
            {
                this.m_ladderBlockPosDictionary.Add(ladderBlock.Id, info.Item2);
            }
        }

        /// <summary>
        /// Creates a circuit viewColsWidth wide with a generated id and a pointer at (0,0), inserts
        /// it at the adjusted insert point and returns the new id. A null blockId skips the
        /// adjustment and is passed to storage as is.
        /// </summary>
        public virtual Domain.Managed.Lang.Id InsertNewCircuitLadderBlock(Domain.Managed.Lang.Id blockId, int viewColsWidth, bool isStatementVisible, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            if (blockId != null)
            {
                blockId = GetInsertBlockId(blockId, isStatementVisible);
            }
            Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid ladderBlock = new Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(m_platformAdapter.GenerateId(), viewColsWidth);
            ladderBlock.SetCell(
                new Domain.Managed.Grid.GridPos(0, 0),
                new Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(
                new Domain.Managed.Lang.Ladder.CircuitModel.Pointer(null)
                )
            );

            InsertNewLadderBlock(blockId, ladderBlock, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.CIRCUIT, posIncr,iContinueCount, bFirstInContinuePaste);

            bool boSetScope = false;
            Domain.Managed.Lang.Id scopeBlockId = m_platformAdapter.GetScopeBlockId(m_ldBody.Id);
            // Inserting at the current scope block clears the position scope.
            if (scopeBlockId != null && blockId != null)
            {
                // The adjusted insert point, not the block the caller passed, is compared with the
                // scope block.
                boSetScope = scopeBlockId.Equals(blockId);
            }
            if (boSetScope)
            {
                m_platformAdapter.RemovePosScope(m_ldBody.Id);
            }

            return ladderBlock.Id;
        }

        /// <summary>
        /// A null anchor throws PROGRAMMING_ERROR. Unlike circuits, GetInsertBlockId is not
        /// applied, so only the NOP step below moves the insert point whatever the statement
        /// visibility. The block type is STATEMENT or SEC_STATEMENT as chosen by
        /// GetStatementBlockType.
        /// </summary>
        public Domain.Managed.Lang.Id InsertNewStatementLadderBlock(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Ladder.CircuitModel.Statement statement, Domain.Managed.Grid.GridDim dim, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            if (blockId != null)
            {
                {
                    Domain.Managed.Lang.Id tmpId = blockId;
                    var val = this.GetPreviousBlockIdAndType(tmpId, GridModelCommon.BlockType.ALL);
                    // A statement inserted right after a NOP goes before that NOP instead.
                    if (val.Item1 != null && val.Item2 == (int)GridModelCommon.BlockType.NOP)
                    {
                        blockId = val.Item1;
                    }
                }
            }
            else
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid statementGrid = new Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid(statement, dim);
            InsertNewLadderBlock(blockId, statementGrid, GetStatementBlockType(statement), posIncr, iContinueCount, bFirstInContinuePaste);
            return statementGrid.Id;
        }

        /// <summary>
        /// The test uses string.StartsWith with a string argument, which is case-sensitive and
        /// culture-sensitive; e.g. "[Title]Main" gives SEC_STATEMENT and "Main" gives STATEMENT.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType GetStatementBlockType(Domain.Managed.Lang.Ladder.CircuitModel.Statement statement)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType type = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.STATEMENT;

            const String title = "[Title]";
            if (statement.Text.StartsWith(title))
            {
                type = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.SEC_STATEMENT;
            }
            return type;
        }

        /// <summary>
        /// Adds addNop.Number NOPs at the insert point, either by growing the NOP block just before
        /// it or by inserting a new NOP block, and returns the id of the NOP block changed or
        /// created.
        /// </summary>
        public Domain.Managed.Lang.Id InsertNewNOPLadderBlock(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop addNop, Domain.Managed.Grid.GridDim dim)
        {
            // The cached NOP count grows only once it has been counted; -1 stays so the next
            // GetNOPCount recounts.
            if (this.m_nopCount >= 0)
            {
                this.m_nopCount += addNop.Number;
            }

            if (blockId != null)
            {
                // NOPs are never placed in front of a statement; the insert point moves to the
                // next circuit.
                if (this.GetLadderBlock(blockId) is Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid)
                {
                    blockId = this.GetNextBlockId(blockId, GridModelCommon.BlockType.CIRCUIT);
                }
                Tuple<Domain.Managed.Lang.Id, int> val = GetPreviousBlockIdAndType(blockId, GridModelCommon.BlockType.ALL);
                // A NOP right before the insert point absorbs the new count instead of adding a
                // second NOP block.
                if (val.Item1 != null && val.Item2 == (int)GridModelCommon.BlockType.NOP)
                {
                    Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid gb = this.GetLadderBlock(val.Item1);
                    if (gb == null)
                    {
                        // A preceding NOP that is not cached is translated from storage and cached
                        // so its number can be changed in place.
                        gb = this.GetAllNopBlocks()[val.Item1];
                        m_ladderBlockDictionary.Add(val.Item1, gb);
                    }
                    Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid nb = (Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid)gb;
                    Domain.Managed.Lang.Ladder.GridModel.LadderCell.NopCell c = nb.Cell;
                    ((Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)c.Nop).Number = ((Domain.Managed.Lang.Ladder.CircuitModel.FixedNumberNop)c.Nop).Number + addNop.Number;
                    // The grown NOP is queued with insert true and the insert point as target,
                    // like a newly inserted block.
                    this.UpdateLadderBlock(nb.Id, true, blockId);
                    return nb.Id;
                }
                else
                {
                    Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid nb = new Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid(addNop, dim);
                    InsertNewLadderBlock(blockId, nb, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.NOP, -1, -1, false);
                    return nb.Id;
                }
            }
            else
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Wraps function in a composite grid with a generated id, inserts it as FUN, then sets the
        /// pointer at (0,0) through SetCell, which stores it as the composite's PointerCell and
        /// queues the block again; the queue keeps one entry but the views are notified twice.
        /// Storage receives the default -1 placement arguments.
        /// </summary>
        public Domain.Managed.Lang.Id InsertNewFunction(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Ladder.GridModel.Block.FunctionGrid function, int viewColsWidth, bool isStatementVisible)
        {
            if (blockId != null)
            {
                blockId = GetInsertBlockId(blockId, isStatementVisible);
            }
            Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid ladderBlock =
                new Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid(m_platformAdapter.GenerateId(), function, viewColsWidth, m_platformAdapter.LabelDatabase);

            InsertNewLadderBlock(blockId, ladderBlock, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.FUN);
            SetCell(
                ladderBlock.Id,
                new Domain.Managed.Grid.GridPos(0, 0),
                new Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Domain.Managed.Lang.Ladder.CircuitModel.Pointer(null)));
            return ladderBlock.Id;
        }

        /// <summary>
        /// Same sequence as InsertNewFunction for a function block, inserted as FB, with the
        /// placement arguments passed through to storage.
        /// </summary>
        public Domain.Managed.Lang.Id InsertNewFunctionBlock(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockGrid functionBlock, int viewColsWidth, bool isStatementVisible, int posIncr = -1, int iContinueCount = -1, bool bFirstInContinuePaste = false)
        {
            if (blockId != null)
            {
                blockId = GetInsertBlockId(blockId, isStatementVisible);
            }
            Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid ladderBlock =
                new Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid(m_platformAdapter.GenerateId(), functionBlock, viewColsWidth, m_platformAdapter.LabelDatabase);

            InsertNewLadderBlock(blockId, ladderBlock, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.FB, posIncr, iContinueCount, bFirstInContinuePaste);
            SetCell(
                ladderBlock.Id,
                new Domain.Managed.Grid.GridPos(0, 0),
                new Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Domain.Managed.Lang.Ladder.CircuitModel.Pointer(null)));
            return ladderBlock.Id;
        }

        /// <summary>
        /// blockId is passed to storage as given, without GetInsertBlockId adjustment.
        /// </summary>
        public Domain.Managed.Lang.Id InsertNewEndLadderBlock(Domain.Managed.Lang.Id blockId, Domain.Managed.Lang.Ladder.GridModel.LadderCell.EndCellType endCellType, Domain.Managed.Grid.GridDim dim)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.EndBlockGrid ladderBlock = new Domain.Managed.Lang.Ladder.GridModel.Block.EndBlockGrid(m_platformAdapter.GenerateId(), endCellType, dim);
            InsertNewLadderBlock(blockId, ladderBlock, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.END);

            return ladderBlock.Id;
        }

        protected Domain.Managed.Lang.Id GetInsertBlockId(Domain.Managed.Lang.Id blockId, bool isStatementVisible)
        {
            Domain.Managed.Lang.Id blockIdResult = blockId;
            Domain.Managed.Lang.Id prevBlockId = null;

            // With statements shown, only a preceding NOP moves the insert point; with them
            // hidden, the point moves to the block after the previous statement, or to a preceding
            // NOP unless inserting before END.
            if (isStatementVisible)
            {
                Tuple<Domain.Managed.Lang.Id, int> val = this.GetPreviousBlockIdAndType(blockId, GridModelCommon.BlockType.ALL);
                if (val.Item1 != null && ((int)GridModelCommon.BlockType.NOP) == val.Item2)
                {
                    blockIdResult = val.Item1;
                }
            }
            else
            {
                // With statements hidden, the insert point moves to the block right after the
                // previous statement, if there is one.
                prevBlockId = this.GetPreviousBlockId(blockId, GridModelCommon.BlockType.STATEMENT);
                if (prevBlockId != null)
                {
                    blockIdResult = GetNextBlockId(prevBlockId, GridModelCommon.BlockType.ALL);
                }
                else
                {
                    prevBlockId = this.GetPreviousBlockId(blockId, GridModelCommon.BlockType.NOP);
                    if (prevBlockId != null && !blockId.Equals(GetEndBlockId()))
                    {
                        blockIdResult = prevBlockId;
                    }
                }
            }
            return blockIdResult;
        }

        /// <summary>
        /// Deletes one block from storage and the caches. A loaded circuit first drops its MC/MCR
        /// entries and IST programs; loaded blocks then lose their grid, position and view link and
        /// get a delete index entry at the old position. Unloaded NOP and statement blocks go
        /// straight to storage. Returns blockId unchanged.
        /// </summary>
        public Domain.Managed.Lang.Id DeleteLadderBlock(Domain.Managed.Lang.Id blockId, bool bStatementVisible, bool update = true)
        {
            bool bIsFoldBlock = false;

            // NaN stands for no known position; only a real position leads to a delete index entry
            // below.
            double blockPos = Double.NaN;
            // Unloaded blocks may be deleted only if they are NOPs or statements; any other type
            // throws.
            if (!IsLoadedBlock(blockId))
            {
                int type = this.GetLadderBlockType(blockId);
                if (((int)GridModelCommon.BlockType.NOP) == type)
                {
                    bIsFoldBlock = true;
                }
                else if (((int)GridModelCommon.BlockType.SEC_STATEMENT == type) || ((int)GridModelCommon.BlockType.STATEMENT) == type)
                {
                    bIsFoldBlock = true;
                }
                else
                {
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }

            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid deletedblock = null;
            bool boDeleteIST = false;

            if (!bIsFoldBlock)
            {
                // MC/MCR and IST cleanup reads the grid, so it runs before the grid is removed.
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    this.CheckDeleteMCMCRRange(blockId);
                    // True when at least one IST program was deleted, which selects the plain form
                    // of the delete index entry.
                    boDeleteIST = this.CheckDeleteIstRange(blockId);
                }
                deletedblock = m_ladderBlockDictionary[blockId];
                // Without a cached position, no delete index entry is written below.
                if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
                {
                    blockPos = this.m_ladderBlockPosDictionary[blockId];
                    this.m_ladderBlockDictionary.Remove(blockId);
                    this.m_ladderBlockPosDictionary.Remove(blockId);
                    this.m_ladderBlockToViewDictionary.Remove(blockId);
                }
            }

            //ペア行に対して操作された場合、ペア行を削除する
            if (((int)GridModelCommon.BlockType.SEC_STATEMENT == GetLadderBlockType(blockId))
                || ((int)GridModelCommon.BlockType.STATEMENT == GetLadderBlockType(blockId)))
            {
                // The block type is read from storage before the block is deleted there, so it is
                // still known.
                var translatorStrToId = new Utility.Managed.Translator.Lang.StringToIdTranslator(TranslatorContext);
                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord rec in GetNopTemporaryRecord())
                {
                    // Record GUID strings are turned into ids with the model's translator context
                    // so they can be compared with blockId.
                    Domain.Managed.Lang.Id startblockid = (Domain.Managed.Lang.Id)translatorStrToId.Translate(rec.StartGUID);
                    Domain.Managed.Lang.Id modifyblockid = (Domain.Managed.Lang.Id)translatorStrToId.Translate(rec.ModifyGUID);
                    Domain.Managed.Lang.Id endblockid = (Domain.Managed.Lang.Id)translatorStrToId.Translate(rec.EndGUID);

                    // Because of the break, only the group of the first record naming this block
                    // is deleted.
                    if (blockId.Equals(startblockid) || blockId.Equals(modifyblockid) || blockId.Equals(endblockid))
                    {
                        DeleteNopTempRecordByGroupId(rec.GroupId);
                        break;
                    }
                }
            }

            // During a batch delete, storage events are held and ids collected for
            // CallDeleteSectionStatementsEvent.
            if(!m_isDeleteNotifyListExec)
            {
                this.m_ldBody.DeleteBlock(blockId);
            }
            else
            {
                this.m_ldBody.DeleteBlockHoldEvent(blockId);
                this.m_deleteNotifyList.Add(blockId);
            }

            if (!Double.IsNaN(blockPos))
            {
                // With boDeleteIST false the entry carries the IST marker after the position, as
                // AddDeleteIndex shows.
                AddDeleteIndex(blockId, blockPos, boDeleteIST);
            }

            if (update)
            {
                // Views learn of the delete through UpdateLadderBlock's handlers; the id it queues
                // is removed again just below.
                UpdateLadderBlock(blockId);
            }

            // A deleted block is dropped from the buffer so SendUpdateLadderBlock never writes it
            // back.
            if (m_updateBlockBuffer.Contains(blockId))
            {
                m_updateBlockBuffer.Remove(blockId);
            }

            if (null != deletedblock && CallStatementTreeController(blockId, GridModelCommon.UpdateType.UPDATE, deletedblock))
            {
                m_platformAdapter.RemovePosScope(m_ldBody.Id);
            }

            return blockId;
        }

        /// <summary>
        /// Starts a batch: until EndDeleteLadderBlock, DeleteLadderBlock holds storage events and
        /// collects ids. Clearing here drops ids left from an earlier batch that were never sent.
        /// </summary>
        public void StartDeleteLadderBlock()
        {
            this.m_isDeleteNotifyListExec = true;
            this.m_deleteNotifyList.Clear();
        }

        /// <summary>
        /// The collected ids stay in place; CallDeleteSectionStatementsEvent sends and clears them
        /// and may be called after this.
        /// </summary>
        public void EndDeleteLadderBlock()
        {
            this.m_isDeleteNotifyListExec = false;
        }

        /// <summary>
        /// Sends the collected ids in one storage call when there are any, and empties the list in
        /// every case.
        /// </summary>
        public void CallDeleteSectionStatementsEvent()
        {
            if (0 < this.m_deleteNotifyList.Count)
            {
                this.m_ldBody.CallDeleteSectionStatementsEvent(this.m_deleteNotifyList);
            }
            this.m_deleteNotifyList.Clear();
        }

        /// <summary>
        /// Unloaded blocks throw PROGRAMMING_ERROR. Setting true never raises the model flag again;
        /// e.g. SetTranslatedBlock(id, false) on an END grid stores true and leaves the model flag
        /// alone.
        /// </summary>
        public void SetTranslatedBlock(Domain.Managed.Lang.Id blockId, bool isTranslated)
        {
            if (IsLoadedBlock(blockId))
            {
                // END blocks are always marked translated, and any untranslated block marks the
                // whole model untranslated.
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.EndBlockGrid)
                {
                    isTranslated = true;
                }
                this.m_ladderBlockDictionary[blockId].Translated = isTranslated;
                if (!isTranslated)
                {
                    SetTranslatedModel(isTranslated);
                }

            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Reads the cached flag, which storage receives only when the block is next sent.
        /// </summary>
        public virtual bool IsTranslatedBlock(Domain.Managed.Lang.Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                return this.m_ladderBlockDictionary[blockId].Translated;
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Routes by grid type: circuits go through MC/MCR and IST handling and size growth, POU
        /// composites through argument-aware placement, and other grids set the cell directly.
        /// update false lets a caller set several cells before queueing the block once; unloaded
        /// blocks throw.
        /// </summary>
        internal void SetCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell, bool update = true)
        {
            if (IsLoadedBlock(blockId))
            {
                if(this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    SetCellForCircuitBlockGrid(blockId, modelPos, cell);
                }
                else if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
                {
                    SetCellForPouCompositeGrid(blockId, modelPos, cell);
                }
                else
                {
                    this.m_ladderBlockDictionary[blockId].SetCell(modelPos, cell);
                }

                if (update)
                {
                    this.UpdateLadderBlock(blockId);
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        internal void SetIndexCell(String header, String instruction, Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            Double pos = 0d;
            // A block with no cached position is indexed at 0, written as 0000000000.00000000.
            if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
            {
                pos = this.m_ladderBlockPosDictionary[blockId];
            }
            // Index entries are header;instruction;position;block;cell, with position padded to
            // ten integer and eight fraction digits, e.g. 3.25 gives 0000000003.25000000.
            m_ldBody.AddIndexing(header + Delimit_Semi_Colon + instruction + Delimit_Semi_Colon + pos.ToString(this.indexer_pos_format, Standard.Managed.Globalization.NumberFormat.DefaultInfo) + Delimit_Semi_Colon + blockId + Delimit_Semi_Colon + modelPos);
        }

        /// <summary>
        /// Loaded blocks only; others are skipped without error. The entry is
        /// SC;position;block;script, with the grid translated afresh from the cache.
        /// </summary>
        internal void SetIndexScript(Domain.Managed.Lang.Id blockId)
        {
            if (this.m_ladderBlockDictionary.ContainsKey(blockId))
            {
                Double pos = 0d;
                if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
                {
                    pos = this.m_ladderBlockPosDictionary[blockId];
                }
                Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator gridToScript = new Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator(this.TranslatorContext);
                String str = gridToScript.Translate(this.m_ladderBlockDictionary[blockId]);
                m_ldBody.AddIndexing(headerscript + Delimit_Semi_Colon + pos.ToString(this.indexer_pos_format, Standard.Managed.Globalization.NumberFormat.DefaultInfo) + Delimit_Semi_Colon + blockId + Delimit_Semi_Colon + str);
            }
        }

        /// <summary>
        /// The two-argument form always writes the plain delete entry, as if IST programs had been
        /// deleted.
        /// </summary>
        internal void AddDeleteIndex(Domain.Managed.Lang.Id blockId, Double storagePos)
        {
            AddDeleteIndex(blockId, storagePos, true);
        }

        internal void AddDeleteIndex(Domain.Managed.Lang.Id blockId, Double storagePos, bool isDeleteIST)
        {
            if (isDeleteIST)
            {
                // e.g. position 3.25 with IST deleted gives "DE;0000000003.25000000;" followed by
                // the block id.
                m_ldBody.AddIndexing(LadderModel.headerDelete + Delimit_Semi_Colon + storagePos.ToString(this.indexer_pos_format, Standard.Managed.Globalization.NumberFormat.DefaultInfo) + Delimit_Semi_Colon + blockId);
            }
            else
            {
                // Without IST deletion "IST" is appended directly to the position, e.g.
                // 0000000003.25000000IST.
                m_ldBody.AddIndexing(LadderModel.headerDelete + Delimit_Semi_Colon + storagePos.ToString(this.indexer_pos_format, Standard.Managed.Globalization.NumberFormat.DefaultInfo) + LadderModel.excludeIST + Delimit_Semi_Colon + blockId);
            }
        }

        /// <summary>
        /// Cell-level delete entry DE;position;block;cell, with position 0 for blocks that have no
        /// cached position.
        /// </summary>
        internal void AddDeleteIndex(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            Double pos = 0d;
            if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
            {
                pos = this.m_ladderBlockPosDictionary[blockId];
            }
            m_ldBody.AddIndexing(LadderModel.headerDelete + Delimit_Semi_Colon + pos.ToString(this.indexer_pos_format, Standard.Managed.Globalization.NumberFormat.DefaultInfo) + Delimit_Semi_Colon + blockId + Delimit_Semi_Colon + modelPos);
        }

        private void SetCellForCircuitBlockGrid(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell)
        {
            // The existing MC or MCR entry on this row is removed before a new one is created, so
            // replacing an MC with another MC on the same row leaves one entry.
            CheckDeleteMCMCRCellNew(blockId, modelPos, cell);
            CheckCreateMCMCRCell(blockId, modelPos, cell);

            // The cell is stored before the IST position is written so that GetStoragePos and the
            // block's cells agree when the IST child reads its parent position.
            this.m_ladderBlockDictionary[blockId].SetCell(modelPos, cell);
            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)
            {
                // The position string pads the storage position to ten integer and eight fraction
                // digits and row and column to five digits, e.g. pos 12.5, row 3, col 7 gives
                // "Pos=0000000012.50000000,...,Row=00003,Col=00007".
                string pos = "Pos=" + GetStoragePos(blockId).ToString(@"0000000000.00000000", Standard.Managed.Globalization.NumberFormat.DefaultInfo) + ",BlockID=" + blockId + ",Row=" + modelPos.Row.ToString(@"00000") + ",Col=" + modelPos.Col.ToString(@"00000");
                // The IST program is looked up as a child of the body by the cell's Storage value;
                // anything that is not an IIstBlock is left untouched.
                Mileria.GXW3.Entity.Managed.Framework.IElement p = m_ldBody.FindChild(((Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)cell).Ist.Storage);
                if (p is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)
                {
                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)p).ParentPosition = pos;
                }
            }

            // Dimension only grows here: a cell of width 2 set at column 9 in a block 8 columns
            // wide makes it 11 columns, while a smaller cell never shrinks it.
            Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid temp = (Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)this.m_ladderBlockDictionary[blockId];
            temp.Dimension = new Domain.Managed.Grid.GridDim(
                Math.Max(temp.Dimension.ColSize, modelPos.Col + cell.Dimension.ColSize),
                Math.Max(temp.Dimension.RowSize, modelPos.Row + cell.Dimension.RowSize));
        }

        /// <summary>
        /// Places a cell in a function or function block composite: command cells crossing the
        /// value columns are rejected, paired argument heights are equalized, the last argument
        /// grows when the edited row lies past its end, and the cell is then stored as the pointer,
        /// in a circuit argument, or in a variable argument's value column.
        /// </summary>
        private void SetCellForPouCompositeGrid(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock = (Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)this.m_ladderBlockDictionary[blockId];

            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)
            {
                // A command cell spans its argument count; it is rejected if it would straddle the
                // input value column or run past the block's column size on the output side.
                int endCol = modelPos.Col + (cell as Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell).ArgumentCount;
                // e.g. with InValueCol 4, a 2-argument command at column 3 ends at 5 and is
                // rejected while one at column 2 ends at 4 and is allowed; with OutValueCol 8 and
                // ColSize 12, a 3-argument command at column 9 ends at 12 and is rejected.
                if ((modelPos.Col <= pouBlock.Geometry.InValueCol) && (endCol > pouBlock.Geometry.InValueCol) ||
                    ((modelPos.Col >= pouBlock.Geometry.OutValueCol) && (endCol >= pouBlock.Geometry.ColSize)))
                {
                    throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            // 開始位置のView行が入り引数の互換をとる
            int outGridCount = 0;
            // Both totals start at 0 and are filled by the two loops below.
            int inGridCount = 0;

            int maxGrid = 0;
            int minGrid = 0;
            // maxGrid and minGrid are the larger and smaller of the input and output argument
            // counts; the loop below pairs rows only up to minGrid.
            if (pouBlock.InGrids.Count > pouBlock.OutGrids.Count)
            {
                maxGrid = pouBlock.InGrids.Count;
                minGrid = pouBlock.OutGrids.Count;
            }
            else
            {
                maxGrid = pouBlock.OutGrids.Count;
                minGrid = pouBlock.InGrids.Count;
            }

            // For each paired input/output argument, the shorter circuit-block argument is
            // stretched to the taller one's row count so both sides keep the same height; variable
            // arguments are never resized.
            for (int i = 0; i < minGrid; i++)
            {
                if ((pouBlock.OutGrids.Count > i) && (pouBlock.InGrids.Count > i))
                {
                    if (pouBlock.InGrids[i].Dimension.RowSize > pouBlock.OutGrids[i].Dimension.RowSize)
                    {
                        if (pouBlock.OutGrids[i] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                        {
                            pouBlock.OutGrids[i].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.OutGrids[i].Dimension.ColSize, pouBlock.InGrids[i].Dimension.RowSize);
                        }
                    }
                    else if (pouBlock.InGrids[i].Dimension.RowSize < pouBlock.OutGrids[i].Dimension.RowSize)
                    {
                        if (pouBlock.InGrids[i] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                        {
                            pouBlock.InGrids[i].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.InGrids[i].Dimension.ColSize, pouBlock.OutGrids[i].Dimension.RowSize);
                        }
                    }


                    // Each pair contributes its taller row count to both running totals, e.g.
                    // in-arg 2 rows and out-arg 3 rows add 3 to each.
                    int rowSize = Math.Max(pouBlock.InGrids[i].Dimension.RowSize, pouBlock.OutGrids[i].Dimension.RowSize);

                    outGridCount += rowSize;
                    inGridCount += rowSize;
                }
            }

            // Unpaired arguments on the longer side are added to the opposite total, so each total
            // is the number of rows the other side must search through.
            if (pouBlock.InGrids.Count > pouBlock.OutGrids.Count)
            {
                // e.g. inputs of 1, 2 and 1 rows and one 2-row output: the pair adds 2 to both
                // totals, then the inputs at indexes 1 and 2 add 3 to outGridCount, giving
                // inGridCount 2 and outGridCount 5.
                for (int i = minGrid; i < maxGrid; i++)
                {
                    outGridCount += pouBlock.InGrids[i].Dimension.RowSize;
                }
            }
            else
            {
                for (int i = minGrid; i < maxGrid; i++)
                {
                    inGridCount += pouBlock.OutGrids[i].Dimension.RowSize;
                }
            }

            int tempCount = 0;

            // クリックしたgridの先頭部分を取得(Grid)する。
            if (!modelPos.IsPos(0, 0) && !(modelPos.IsPos(-1, -1)))
            {
                // Growth runs for any position other than (0,0) and (-1,-1), on the input or
                // output side according to the column.
                if (modelPos.Col <= pouBlock.Geometry.InValueCol)
                {
                    // 変数行数分検索する。
                    int rowCount = 0;
                    // Walks upward from the clicked row while each row still maps back to itself;
                    // rowCount ends as the number of rows past the argument's top, and the last
                    // input argument is grown by that many rows.
                    for (rowCount = 0; rowCount < inGridCount; rowCount++)
                    {
                        GetPouCompositeArgGridByModelPos(blockId, new Domain.Managed.Grid.GridPos(modelPos.Col, modelPos.Row - rowCount), out tempCount, pouBlock);
                        // e.g. clicking row 7 when rows 7 and 6 report themselves and row 5 does
                        // not stops with rowCount 2, so the last input argument grows by 2 rows.
                        if ((modelPos.Row - rowCount) != tempCount)
                        {
                            break;
                        }
                    }
                    if (rowCount > 0)
                    {
                        if (pouBlock.InGrids[pouBlock.InGrids.Count - 1] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                        {
                            pouBlock.InGrids[pouBlock.InGrids.Count - 1].Dimension =
                                new Domain.Managed.Grid.GridDim(pouBlock.InGrids[pouBlock.InGrids.Count - 1].Dimension.ColSize, pouBlock.InGrids[pouBlock.InGrids.Count - 1].Dimension.RowSize + rowCount);
                        }

                        // When an output argument exists at the same index, it is raised to match
                        // the enlarged input argument so the paired rows stay aligned.
                        if (pouBlock.OutGrids.Count >= pouBlock.InGrids.Count)
                        {
                            if ((pouBlock.OutGrids[pouBlock.InGrids.Count - 1].Dimension.RowSize < pouBlock.InGrids[pouBlock.InGrids.Count - 1].Dimension.RowSize) &&
                                (pouBlock.OutGrids[pouBlock.InGrids.Count - 1] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid))
                            {
                                pouBlock.OutGrids[pouBlock.InGrids.Count - 1].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.OutGrids[pouBlock.InGrids.Count - 1].Dimension.ColSize, pouBlock.InGrids[pouBlock.InGrids.Count - 1].Dimension.RowSize);
                            }
                        }
                    }
                }
                else if (modelPos.Col >= pouBlock.Geometry.OutValueCol)
                {
                    // 変数行数分検索する。
                    int rowCount = 0;
                    // Mirror of the input-side walk, bounded by outGridCount, growing the last
                    // output argument and then raising the input argument at the same index.
                    for (rowCount = 0; rowCount < outGridCount; rowCount++)
                    {
                        GetPouCompositeArgGridByModelPos(blockId, new Domain.Managed.Grid.GridPos(modelPos.Col, modelPos.Row - rowCount), out tempCount, pouBlock);
                        if ((modelPos.Row - rowCount) != tempCount)
                        {
                            break;
                        }
                    }
                    if (rowCount > 0)
                    {
                        if (pouBlock.OutGrids[pouBlock.OutGrids.Count - 1] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                        {
                            pouBlock.OutGrids[pouBlock.OutGrids.Count - 1].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.OutGrids[pouBlock.OutGrids.Count - 1].Dimension.ColSize, pouBlock.OutGrids[pouBlock.OutGrids.Count - 1].Dimension.RowSize + rowCount);
                        }

                        if (pouBlock.InGrids.Count >= pouBlock.OutGrids.Count)
                        {
                            if ((pouBlock.InGrids[pouBlock.OutGrids.Count - 1].Dimension.RowSize < pouBlock.OutGrids[pouBlock.OutGrids.Count - 1].Dimension.RowSize) &&
                                (pouBlock.InGrids[pouBlock.OutGrids.Count - 1] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid))
                            {
                                pouBlock.InGrids[pouBlock.OutGrids.Count - 1].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.InGrids[pouBlock.OutGrids.Count - 1].Dimension.ColSize, pouBlock.OutGrids[pouBlock.OutGrids.Count - 1].Dimension.RowSize);
                            }
                        }
                    }
                }
            }

            // The pointer cell of a POU block lives outside its argument grids, so only (0,0) with
            // a PointerCell goes to the PointerCell property.
            if (modelPos.IsPos(0, 0) && (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell))
            {
                pouBlock.PointerCell = (Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell)cell;
            }
            else if (modelPos.Col <= pouBlock.Geometry.InValueCol)
            {
                Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid = GetArgGrid(pouBlock, modelPos);
                if (argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                {
                    // The cell goes into the composite at the clicked position, while the new size
                    // is derived from the argument grid's size; e.g. an argument 4 wide and 2 high
                    // with a 1-cell element at (5,0) gives 6 by 2.
                    this.m_ladderBlockDictionary[blockId].SetCell(modelPos, cell);

                    pouBlock.Dimension =
                        new Domain.Managed.Grid.GridDim(Math.Max(argGrid.Dimension.ColSize, modelPos.Col + cell.Dimension.ColSize),
                        Math.Max(argGrid.Dimension.RowSize, modelPos.Row + cell.Dimension.RowSize));
                }
                else if (argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                {
                    // A variable argument holds one value, so the cell is always placed in the
                    // input value column whatever column was clicked.
                    pouBlock.SetCell(new Mileria.GXW3.Domain.Managed.Grid.GridPos(pouBlock.Geometry.InValueCol, modelPos.Row), cell);
                }

            }
            else if (modelPos.Col >= pouBlock.Geometry.OutValueCol)
            {
                Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid = GetArgGrid(pouBlock, modelPos);
                if (argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                {
                    // Placing a coil on the output side clears every cell from this column to the
                    // end of the output circuit area on this row, since a coil must end the row.
                    if ((cell.Key.Equals(@"c")) ||
                        ((cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell) && (((Domain.Managed.Lang.Ladder.GridModel.LadderCell.ElementCell)(cell as Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)).Element.IsCoil)))
                    {
                        // coilをセットする場合、引数の設置・Contactを排除する
                        int totalArgCount = pouBlock.Geometry.OutValueCol + pouBlock.Geometry.OutCircuitBlockColSize;
                        // e.g. OutValueCol 8 and OutCircuitBlockColSize 4 clear every column from
                        // the clicked one up to 11 on that row.
                        for (int i = modelPos.Col; i < totalArgCount; ++i)
                        {
                            pouBlock.DeleteCell(new Domain.Managed.Grid.GridPos(i, modelPos.Row));
                        }
                    }

                    // Set after the clearing so the new coil itself is not deleted.
                    pouBlock.SetCell(modelPos, cell);

                    pouBlock.Dimension =
                        new Domain.Managed.Grid.GridDim(Math.Max(argGrid.Dimension.ColSize, modelPos.Col + cell.Dimension.ColSize),
                        Math.Max(argGrid.Dimension.RowSize, modelPos.Row + cell.Dimension.RowSize));
                }
                else if (argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                {
                    pouBlock.SetCell(new Mileria.GXW3.Domain.Managed.Grid.GridPos(pouBlock.Geometry.OutValueCol, modelPos.Row), cell);
                }
            }
            else
            {
                // Columns strictly between the input value column and output value column belong
                // to the POU body and cannot be edited.
                throw new Exception.LDApplicationException(Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>ModelPos位置のArgGridを返す</summary>
        internal static Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid GetPouCompositeArgGridByModelPos(Domain.Managed.Lang.Id blockID, Domain.Managed.Grid.GridPos modelPos, out int gridRow, Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock)
        {
            // gridRow is 0 whenever no argument grid is found, and callers compare it with the
            // requested row to detect the top of an argument.
            gridRow = 0;
            Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid grid;
            // Columns up to InValueCol search input arguments and columns from OutValueCol search
            // output arguments; columns in between return null without any lookup.
            if (modelPos.Col <= pouBlock.Geometry.InValueCol)
            {
                Domain.Managed.Grid.GridAndPos<Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> grap = pouBlock.GetInArgGrid(modelPos);
                grid = grap == null ? null : grap.Grid;
                gridRow = grap == null ? 0 : grap.Pos.Row;
            }
            else if (modelPos.Col >= pouBlock.Geometry.OutValueCol)
            {
                Domain.Managed.Grid.GridAndPos<Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> grap = pouBlock.GetOutArgGrid(modelPos);
                grid = grap == null ? null : grap.Grid;
                gridRow = grap == null ? 0 : grap.Pos.Row;
            }
            else
            {
                return null;
            }
            return grid;
        }

        /// <summary>
        /// Uses the same column split as GetPouCompositeArgGridByModelPos without reporting a row;
        /// null for body columns or when no argument covers the position.
        /// </summary>
        private Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid GetArgGrid(Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock, Domain.Managed.Grid.GridPos modelPos)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid = null;
            // The lambda wraps either the input or output lookup and turns a null GridAndPos into
            // a null ArgGrid.
            Func<Func<Domain.Managed.Grid.GridAndPos<Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid>>, Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> act =
            getArgGrid =>
            {
                Domain.Managed.Grid.GridAndPos<Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid> gridAndPos = getArgGrid();
                return gridAndPos == null ? null : gridAndPos.Grid;
            };
            if (modelPos.Col <= pouBlock.Geometry.InValueCol)
            {
                argGrid = act(() => pouBlock.GetInArgGrid(modelPos));
            }
            else if (modelPos.Col >= pouBlock.Geometry.OutValueCol)
            {
                argGrid = act(() => pouBlock.GetOutArgGrid(modelPos));
            }

            return argGrid;
        }

        /// <summary>
        /// Unloaded blocks throw PROGRAMMING_ERROR rather than returning a blank cell.
        /// </summary>
        internal virtual Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase GetCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            if (IsLoadedBlock(blockId))
            {
                // For POU blocks (0,0) is answered from PointerCell rather than the grid, matching
                // how SetCell and DeleteCell store it.
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid &&
                    modelPos.IsPos(0, 0))
                {
                    return ((Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)this.m_ladderBlockDictionary[blockId]).PointerCell;
                }
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell = this.m_ladderBlockDictionary[blockId].GetCell(modelPos);
                if (null != cell)
                {
                    return cell;
                }
                else
                {
                    // Empty positions return a new BlankCell, never null, so callers can type-test
                    // without a null check.
                    return new Domain.Managed.Lang.Ladder.GridModel.LadderCell.BlankCell();
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// For POU composites (0,0) clears PointerCell and other positions go to the composite's
        /// DeleteCell; grid kinds other than circuits and POU composites throw, as do unloaded
        /// blocks.
        /// </summary>
        public void DeleteCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, bool update = true)
        {
            if (IsLoadedBlock(blockId))
            {
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    // MC/MCR and IST bookkeeping must run before the cell is removed because both
                    // read the current cell at this position.
                    CheckDeleteMCMCRCell(blockId, modelPos);
                    CheckDeleteIstCell(blockId, modelPos);
                    ((Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)this.m_ladderBlockDictionary[blockId]).DeleteCell(modelPos);
                }
                else if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
                {
                    if (modelPos.IsPos(0, 0))
                    {
                        ((Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)this.m_ladderBlockDictionary[blockId]).PointerCell = null;
                    }
                    else
                    {
                        ((Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)this.m_ladderBlockDictionary[blockId]).DeleteCell(modelPos);
                    }
                }
                else
                {
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                if (update)
                {
                    this.UpdateLadderBlock(blockId);
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Removes the cell from a circuit without the MC/MCR and IST handling that DeleteCell
        /// performs, so any IST program behind it stays in storage.
        /// </summary>
        public void RemoveIstCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, bool update = true)
        {
            if (IsLoadedBlock(blockId))
            {
                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    ((Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)this.m_ladderBlockDictionary[blockId]).DeleteCell(modelPos);
                }
                else
                {
                    throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                if (update)
                {
                    this.UpdateLadderBlock(blockId);
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Removes trailing BlankCells from every row of a loaded circuit; other or unloaded blocks
        /// are left alone and the dimension is not recalculated here.
        /// </summary>
        internal void CellsOptimization(Domain.Managed.Lang.Id blockId)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = this.GetLadderBlock(blockId);
            if (ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
            {
                Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid circuit = (Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)ladderBlock;
                // MaxCellRow is re-evaluated on every pass, so rows emptied earlier in the loop
                // shorten the scan.
                for (int row = 0; circuit.FlatGridEditor.MaxCellRow() >= row; ++row)
                {
                    // Cells of each row are visited right to left and trailing BlankCells are
                    // removed until the first non-blank cell, so blanks between elements are kept.
                    foreach (KeyValuePair<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.Cell> item in
                        (from val in circuit.FlatGrid.Cells
                        where (val.Key.Row == row)
                        orderby val.Key.Col descending
                        select val).ToArray())
                    {
                        // e.g. a row with elements at columns 0 and 2 and blanks at 1, 3 and 4
                        // loses columns 3 and 4 and keeps the blank at 1.
                        if (!(item.Value is Domain.Managed.Lang.Ladder.GridModel.LadderCell.BlankCell))
                        {
                            break;
                        }
                        circuit.FlatGrid.DeleteCell(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Shifts one row's cells and connections right, then recomputes the width from what
        /// remains; non-circuit or unloaded blocks are ignored and the row count is kept.
        /// </summary>
        internal void InsertColForCircuitBlock(Domain.Managed.Lang.Id blockId, int row, int col, int colCount)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = GetLadderBlock(blockId);
            if (!(ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid))
            {
                return;
            }

            Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid block = ladderBlock as Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid;

            // 対象行を列挿入
            InsertCol(block.FlatGrid, row, col, colCount);

            // colcount=0の場合は変化ないの変更検知されない。
            int maxCol = 0;
            // Width is recomputed from the rightmost cell or connection plus one; with no cells
            // and no connections the width becomes 0.
            if (0 < block.FlatGrid.Cells.Count())
            {
                // e.g. cells up to column 5 and a connection at column 7 give a width of 8.
                maxCol = block.FlatGrid.Cells.Max(val => val.Key.Col) + 1;
            }
            if (0 < block.FlatGrid.Connected.Count())
            {
                maxCol = Math.Max(maxCol, block.FlatGrid.Connected.Max(val => val.Key.Col) + 1);
            }
            block.FlatGrid.Dimension = new Domain.Managed.Grid.GridDim(maxCol, block.FlatGrid.Dimension.RowSize);
        }

        internal void InsertCol(Domain.Managed.Lang.Ladder.GridModel.Block.FlatGrid flatGrid, int row, int col, int colCount)
        {
            // Cells at or right of col are shifted right by colCount, highest column first, so a
            // moved cell never lands on a key not yet moved.
            foreach (KeyValuePair<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.Cell> item in
                (from val in flatGrid.Cells
                where (val.Key.Row == row)
                orderby val.Key.Col descending
                where (col <= val.Key.Col)
                select val).ToArray())
            {
                flatGrid.Cells.Add(new Domain.Managed.Grid.GridPos(item.Key.Col + colCount, item.Key.Row), item.Value);
                flatGrid.Cells.Remove(item.Key);
            }
            // Connections shift only when their column is greater than col; e.g. inserting at
            // column 3 moves a connection at 4 but not one at 3.
            foreach (KeyValuePair<Domain.Managed.Grid.GridPos, bool> item in
                (from val in flatGrid.Connected
                where (val.Key.Row == row)
                orderby val.Key.Col descending
                where (col <= val.Key.Col - 1)
                select val).ToArray())
            {
                flatGrid.Connected.Add(new Domain.Managed.Grid.GridPos(item.Key.Col + colCount, item.Key.Row), item.Value);
                flatGrid.Connected.Remove(item.Key);
            }
        }

        /// <summary>
        /// Marks length positions downward from modelPos; e.g. (2,1) with length 3 sets (2,1),
        /// (2,2) and (2,3), and length 0 or less sets nothing.
        /// </summary>
        public void SetVLineConnected(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, int length)
        {
            for (int i = 0; i < length; ++i)
            {
                Domain.Managed.Grid.GridPos pos = new Domain.Managed.Grid.GridPos(modelPos.Col, modelPos.Row + i);
                SetConnected(blockId, pos, true);
            }
        }

        /// <summary>
        /// A circuit grows to include a newly set connection, but clearing one never shrinks it;
        /// other grid kinds store the flag without a size change. Unloaded blocks throw.
        /// </summary>
        public void SetConnected(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, bool b)
        {
            if (IsLoadedBlock(blockId))
            {
                this.m_ladderBlockDictionary[blockId].SetConnected(modelPos, b);

                if (this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
                {
                    if (b)
                    {
                        Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid temp = (Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)this.m_ladderBlockDictionary[blockId];
                        temp.Dimension = new Domain.Managed.Grid.GridDim(
                                    Math.Max(temp.Dimension.ColSize, modelPos.Col + 1),
                                    Math.Max(temp.Dimension.RowSize, modelPos.Row + 1));
                    }
                }
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        public virtual bool IsVLineConnected(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            if (IsLoadedBlock(blockId))
            {
                // For POU blocks rows below the argument area always report no vertical line,
                // whatever the grid stores.
                if (!IsPouVLineConnected(blockId, modelPos))
                {
                    return false;
                }
                return this.m_ladderBlockDictionary[blockId].IsConnected(modelPos);
            }
            else
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        public virtual bool IsPouVLineConnected(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            // Must be called for a loaded block, since the dictionary indexer throws for an
            // unknown id; non-POU blocks report true.
            if (!(this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid))
            {
                return true;
            }

            // The count starts at 1 for the pointer row, then adds the taller side of each paired
            // argument and the unpaired rows on the queried side.
            int gridRow = 1;

            // 開始位置のView行が入り引数の互換をとる
            Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock = this.m_ladderBlockDictionary[blockId] as Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid;

            // Only paired indexes take the taller side; the rest of the longer list is added below
            // for the queried side.
            int minGrid = Math.Min(pouBlock.InGrids.Count, pouBlock.OutGrids.Count);

            for (int i = 0; i < minGrid; i++)
            {
                gridRow += Math.Max(pouBlock.InGrids[i].Dimension.RowSize, pouBlock.OutGrids[i].Dimension.RowSize);
            }

            if (modelPos.Col <= pouBlock.Geometry.InValueCol)
            {
                for (int i = minGrid; i < pouBlock.InGrids.Count; i++)
                {
                    gridRow += pouBlock.InGrids[i].Dimension.RowSize;
                }
            }
            else
            {
                for (int i = minGrid; i < pouBlock.OutGrids.Count; i++)
                {
                    gridRow += pouBlock.OutGrids[i].Dimension.RowSize;
                }
            }
            // e.g. inputs of 2 and 1 rows with one 3-row output give 1 + 3 + 1 = 5 on the input
            // side, so rows up to 5 report true and row 6 reports false.
            if (gridRow < modelPos.Row)
            {
                return false;
            }

            return true;
        }

        internal void CheckCreateMCMCRCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell)
        {
            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)
            {
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell cc = (Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)cell;
                // An MC's first two arguments become its nest and name; an MCR keeps only its
                // nest.
                if (@"MC".Equals(cc.CommandName))
                {
                    // StartPos holds block id, cell position and storage position; only the
                    // storage position is used when comparing ranges, so the block must already
                    // have an entry in the position dictionary or the lookup throws.
                    this.m_MCList.Add(new MCMCRRange
                    {
                        StartPos = new Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double>(blockId, modelPos, m_ladderBlockPosDictionary[blockId]),
                        Nest = cc.Element.Args[0],
                        Name = cc.Element.Args[1],
                    });

                    UpdateMCMCRRange();
                }
                else if(@"MCR".Equals(cc.CommandName))
                {
                    this.m_MCRList.Add(new MCMCRRange
                    {
                        EndPos = new Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double>(blockId, modelPos, m_ladderBlockPosDictionary[blockId]),
                        Nest = cc.Element.Args[0],
                    });

                    UpdateMCMCRRange();
                }
            }
        }

        /// <summary>
        /// Acts on the incoming cell: placing an MC or MCR removes any entry of the same kind on
        /// that row of the block and rebuilds the merged ranges.
        /// </summary>
        internal void CheckDeleteMCMCRCellNew(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos, Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell)
        {
            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)
            {
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell cc = (Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)cell;
                if (@"MC".Equals(cc.CommandName))
                {
                    // Deletion matches by block and row only; column -1 stands for any column in
                    // that row.
                    Domain.Managed.Grid.GridPos deletePos = new Domain.Managed.Grid.GridPos(-1, modelPos.Row);
                    this.m_MCList.DeleteByStartPos(blockId, deletePos);

                    UpdateMCMCRRange();
                }
                else if (cc.CommandName.CompareTo(@"MCR") == 0)
                {
                    Domain.Managed.Grid.GridPos deletePos = new Domain.Managed.Grid.GridPos(-1, modelPos.Row);
                    this.m_MCRList.DeleteByEndPos(blockId, deletePos);

                    UpdateMCMCRRange();
                }
            }
        }

        /// <summary>
        /// Acts on the cell currently stored at the position, read through GetCell, so DeleteCell
        /// calls it before removing the cell.
        /// </summary>
        internal void CheckDeleteMCMCRCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell = GetCell(blockId, modelPos);
            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)
            {
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell cc = (Domain.Managed.Lang.Ladder.GridModel.LadderCell.CommandCell)cell;
                if (cc.CommandName.CompareTo(@"MC") == 0)
                {
                    Domain.Managed.Grid.GridPos deletePos = new Domain.Managed.Grid.GridPos(-1, modelPos.Row);
                    this.m_MCList.DeleteByStartPos(blockId, deletePos);

                    UpdateMCMCRRange();
                }
                else if (cc.CommandName.CompareTo(@"MCR") == 0)
                {
                    Domain.Managed.Grid.GridPos deletePos = new Domain.Managed.Grid.GridPos(-1, modelPos.Row);
                    this.m_MCRList.DeleteByEndPos(blockId, deletePos);

                    UpdateMCMCRRange();
                }
            }
        }

        private void CheckDeleteMCMCRRange(Domain.Managed.Lang.Id blockId)
        {
            // 削除するブロック内にMCMCRがあったら削除する。
            List<MCMCRRange> tempMCMCRRange = this.m_MCMCRRangeList.GetListByBlockID(blockId);
            if (tempMCMCRRange.Count != 0)
            {
                // When any merged range touches the block, all MC starts and MCR ends in the block
                // are removed.
                this.m_MCList.DeleteByStartPos(blockId);
                // The block-wide removals ignore rows and drop every MC start and MCR end recorded
                // for the block.
                this.m_MCRList.DeleteByEndtPos(blockId);
                UpdateMCMCRRange();
            }
        }

        public void UpdateMCMCRRange()
        {
            // The merged list is rebuilt from the MC list each time, then end positions are
            // assigned in two passes; this order matters because the nest pass reads ends set by
            // the first pass.
            this.m_MCMCRRangeList.Copy(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.McMcrMngKind.Mc);
            // Both passes work on the freshly copied list, so ends assigned earlier are discarded
            // on every rebuild.
            UpdateMCMCRRangeWithoutNest();
            UpdateMCMCRRangeWithNest();
        }

        private void UpdateMCMCRRangeWithoutNest()
        {
            List<MCMCRRange> MClist = this.m_MCMCRRangeList.GetList();
            List<MCMCRRange> MCRlist = this.m_MCRList.GetList();

            // Each MC takes the nearest MCR with the same nest that is at or after its start
            // position; an earlier end is replaced by a closer one.
            foreach (MCMCRRange temp in MClist)
            {
                foreach (MCMCRRange tempMCR in MCRlist)
                {
                    if (tempMCR.Nest.Equals(temp.Nest))
                    {
                        if (temp.EndPos == null)
                        {
                            // e.g. an MC with nest N0 at 1.0 and MCRs with nest N0 at 3.0 then
                            // 2.0: it first takes 3.0, then 2.0 replaces it because 3.0 is not
                            // before 2.0. MCRs before the MC's start are never taken.
                            if (IsFastPos(temp.StartPos, tempMCR.EndPos) == true)
                            {
                                temp.EndPos = tempMCR.EndPos;
                                this.m_MCMCRRangeList.Update(temp);
                            }
                        }
                        else
                        {
                            if (IsFastPos(temp.StartPos, tempMCR.EndPos) == true &&
                                IsFastPos(temp.EndPos, tempMCR.EndPos) == false)
                            {
                                temp.EndPos = tempMCR.EndPos;
                                this.m_MCMCRRangeList.Update(temp);
                            }
                        }
                    }
                }
            }
        }

        private void UpdateMCMCRRangeWithNest()
        {
            List<MCMCRRange> MCMCRlist = this.m_MCMCRRangeList.GetList();

            // An MC starting inside another closed range inherits the enclosing range's end when
            // it has none, or when the enclosing end comes earlier.
            foreach (MCMCRRange temp in MCMCRlist)
            {
                foreach (MCMCRRange tempMCR in MCMCRlist)
                {
                    if (tempMCR.EndPos != null)
                    {
                        // e.g. range A from 1.0 to 5.0 and range B starting at 2.0 with end 6.0: B
                        // lies inside A and its end becomes 5.0.
                        if (IsFastPos(tempMCR.StartPos, temp.StartPos) == true &&
                            IsFastPos(temp.StartPos, tempMCR.EndPos) == true)
                        {
                            if (temp.EndPos == null)
                            {
                                temp.EndPos = tempMCR.EndPos;
                                this.m_MCMCRRangeList.Update(temp);
                            }
                            else
                            {
                                if (IsFastPos(tempMCR.EndPos, temp.EndPos) == true)
                                {
                                    temp.EndPos = tempMCR.EndPos;
                                    this.m_MCMCRRangeList.Update(temp);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the first position is at or before the second; equal storage positions
        /// count as earlier, so two points in one block always compare true both ways.
        /// </summary>
        internal bool IsFastPos(Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double> comparePos,
            Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double> comparedPos)
        {
            bool ret = true;

            // Only Item3, the storage position, is compared; the block ids and cell positions are
            // ignored.
            double pos1 = comparePos.Item3;
            double pos2 = comparedPos.Item3;

            if (pos1 > pos2)
            {
                ret = false;
            }

            return ret;
        }

        public virtual MCMCRRange GetMCMCRRange(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            // Picks the range containing the position whose start is latest, i.e. the innermost;
            // an open range with no end contains everything after its start.
            MCMCRRange range = new MCMCRRange();
            List<MCMCRRange> MCMCRlist = this.m_MCMCRRangeList.GetList();
            // The position comes from the cache or from storage through GetStoragePos, so an
            // unloaded block can be queried.
            double blockPos = this.GetStoragePos(blockId);
            var compPos = new Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double>(blockId, modelPos, blockPos);
            foreach (MCMCRRange temp in MCMCRlist)
            {
                if (IsFastPos(temp.StartPos, compPos) == true)
                {
                    if (temp.EndPos == null ||
                       IsFastPos(compPos, temp.EndPos) == true)
                    {
                        if (range.StartPos == null)
                        {
                            range = temp;
                        }
                        else
                        {
                            // e.g. ranges starting at 1.0 and 2.0 that both contain 2.5: the one
                            // starting at 2.0 is returned.
                            if (IsFastPos(range.StartPos, temp.StartPos) == true)
                            {
                                range = temp;
                            }
                        }
                    }
                }
            }

            // The placeholder range has no StartPos, so null is returned when no range contains
            // the position.
            if (range.StartPos == null)
            {
                return null;
            }

            return range;
        }

        /// <summary>
        /// Matches the block and compares viewPos.Row directly with the MC's stored row; the column
        /// is ignored.
        /// </summary>
        public bool IsExistenceMC(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos viewPos)
        {
            List<MCMCRRange> list = this.m_MCList.GetListByBlockID(blockId);
            foreach (MCMCRRange item in list)
            {
                if (item.StartPos.Item2.Row == viewPos.Row)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test against MCR end rows of the block.
        /// </summary>
        public bool IsExistenceMCR(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos viewPos)
        {
            List<MCMCRRange> list = this.m_MCRList.GetListByBlockID(blockId);
            foreach (MCMCRRange item in list)
            {
                if (item.EndPos.Item2.Row == viewPos.Row)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each MC in the block, looks for a correction entry whose cell variable equals the
        /// MC's nest and whose entry at the same index in mcLastCellList equals its name. A match
        /// moves the MC start to that entry's first position, keeping block id and storage
        /// position. Every correctList entry must hold an ArgumentViewCell or the cast throws.
        /// </summary>
        public void CorrectMCRangeList(Domain.Managed.Lang.Id blockId, List<Tuple<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.GridPos, Model.GridModel.LadderViewCell.ViewCell>> correctList, List<Model.GridModel.LadderViewCell.ViewCell> mcLastCellList)
        {
            List<MCMCRRange> MClist = this.m_MCList.GetListByBlockID(blockId);
            Tuple<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.GridPos, Model.GridModel.LadderViewCell.ViewCell> temp = null;

            foreach (MCMCRRange mc in MClist)
            {
                for (int i = 0; i < correctList.Count; i++)
                {
                    temp = correctList.ElementAt(i);

                    Model.GridModel.LadderViewCell.ArgumentViewCell arg = (Model.GridModel.LadderViewCell.ArgumentViewCell)temp.Item3;

                    if (mc.Nest is Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg &&
                        (mc.Nest as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable.Equals(arg.Variable))
                    {
                        // The nest match uses correctList entry i and the name match uses
                        // mcLastCellList entry i, so both lists must be index-aligned.
                        arg = (Model.GridModel.LadderViewCell.ArgumentViewCell)mcLastCellList.ElementAt(i);
                        if (mc.Name is Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg &&
                            (mc.Name as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable.Equals(arg.Variable))
                        {
                            // 挿入または削除イベントを受けてMCのレンジを修正する
                            mc.StartPos = new Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double>(mc.StartPos.Item1, temp.Item1, mc.StartPos.Item3);
                            this.m_MCList.Update(mc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MCRs match on nest only, and every matching entry is applied in turn, so the last match
        /// in correctList decides EndPos.
        /// </summary>
        public void CorrectMCRRangeList(Domain.Managed.Lang.Id blockId, List<Tuple<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.GridPos, Model.GridModel.LadderViewCell.ViewCell>> correctList)
        {
            List<MCMCRRange> MCRlist = this.m_MCRList.GetListByBlockID(blockId);
            foreach (MCMCRRange mcr in MCRlist)
            {
                foreach (Tuple<Domain.Managed.Grid.GridPos, Domain.Managed.Grid.GridPos, Model.GridModel.LadderViewCell.ViewCell> temp in correctList)
                {
                    Model.GridModel.LadderViewCell.ArgumentViewCell arg = (Model.GridModel.LadderViewCell.ArgumentViewCell)temp.Item3;

                    if (mcr.Nest is Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg &&
                       (mcr.Nest as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable.Equals(arg.Variable))
                    {
                        mcr.EndPos = new Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos, double>(mcr.EndPos.Item1, temp.Item1, mcr.EndPos.Item3);
                        this.m_MCRList.Update(mcr);
                    }
                }
            }
        }

        /// <summary>
        /// Matches MCs whose start tuple equals the range's start; Tuple equality compares block
        /// id, cell position and storage position item by item. The nest and name variables are
        /// replaced in place as the flags select.
        /// </summary>
        public void CorrectMCRangeLabel(MCMCRRange mcmcrRange, Model.GridModel.LadderViewCell.ArgumentViewCell argNest, Model.GridModel.LadderViewCell.ArgumentViewCell argName, bool updateNest, bool updateName)
        {
            List<MCMCRRange> MClist = this.m_MCList.GetListByBlockID(mcmcrRange.StartPos.Item1);

            foreach (MCMCRRange mc in MClist)
            {
                if (mc.StartPos.Equals(mcmcrRange.StartPos))
                {
                    if (updateNest)
                    {
                        (mc.Nest as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable = argNest.Variable;
                    }

                    if (updateName)
                    {
                        (mc.Name as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable = argName.Variable;
                    }

                    this.m_MCList.Update(mc);
                }

            }
        }

        /// <summary>
        /// Does nothing for a range without an end; otherwise matches MCRs by their full end tuple
        /// and replaces the nest variable.
        /// </summary>
        public void CorrectMCRRangeLabel(MCMCRRange mcmcrRange, Model.GridModel.LadderViewCell.ArgumentViewCell argNest)
        {
            if (mcmcrRange.EndPos != null)
            {
                List<MCMCRRange> MCRlist = this.m_MCRList.GetListByBlockID(mcmcrRange.EndPos.Item1);

                foreach (MCMCRRange mcr in MCRlist)
                {
                    if (mcr.EndPos.Equals(mcmcrRange.EndPos))
                    {
                        (mcr.Nest as Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable = argNest.Variable;

                        this.m_MCRList.Update(mcr);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes count steps in storage, resyncs the undo/redo index and stamps the modified date;
        /// this method itself does not reload any cached grid.
        /// </summary>
        public void Undo(int count)
        {
            this.m_ldBody.Undo(count);

            // Undo/RedoインデックスのSync
            this.m_ldBody.UpdateUndoRedoIndexer();

            if (CallStatementTreeController(null, GridModelCommon.UpdateType.UNDO))
            {
                m_platformAdapter.RemovePosScope(m_ldBody.Id);
            }

            this.m_ldBody.UpdateModifiedDate();
        }

        /// <summary>
        /// Print variant: no statement tree step and no modified date change.
        /// </summary>
        public void UndoForPrint()
        {
            this.m_ldBody.UndoForPrint();

            // Undo/RedoインデックスのSync
            this.m_ldBody.UpdateUndoRedoIndexer();
        }

        /// <summary>
        /// Same sequence as Undo in the redo direction.
        /// </summary>
        public void Redo(int count)
        {
            this.m_ldBody.Redo(count);

            // Undo/RedoインデックスのSync
            this.m_ldBody.UpdateUndoRedoIndexer();

            if (CallStatementTreeController(null, GridModelCommon.UpdateType.REDO))
            {
                m_platformAdapter.RemovePosScope(m_ldBody.Id);
            }

            this.m_ldBody.UpdateModifiedDate();
        }

        /// <summary>
        /// Commits through the body; the model's caches and queue are not changed.
        /// </summary>
        public void Commit()
        {
            this.m_ldBody.Commit();
        }

        public void CreateCheckpoint()
        {
            this.m_ldBody.CreateCheckpoint();
        }

        public void CreateCheckpointForPrint()
        {
            this.m_ldBody.CreateCheckpointForPrint();
        }

        public virtual Domain.Managed.Lang.Id[] GetAllFoldBlock()
        {
            return this.m_ldBody.GetAllFoldBlock();
        }

        public void InsertFoldBlock(Domain.Managed.Lang.Id foldBlockId)
        {
            this.m_ldBody.InsertFoldBlock(foldBlockId);
        }

        public void DeleteFoldBlock(Domain.Managed.Lang.Id unfoldBlockId)
        {
            this.m_ldBody.DeleteFoldBlock(unfoldBlockId);
        }

        private bool CallStatementTreeController(Domain.Managed.Lang.Id blockId, GridModelCommon.UpdateType type, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid = null)
        {
            return false;
        }

        /// <summary>
        /// Computes the position range a section statement covers: from its position up to the next
        /// section statement or END, returning flag true with min, max and the block bounding the
        /// range. With statements hidden, min moves to the first circuit after the statement.
        /// </summary>
        internal System.Tuple<bool, double, double> CalcPosScope(Domain.Managed.Lang.Id blockId, out Domain.Managed.Lang.Id replaceDummyBlockId, bool isStatementVisible)
        {
            double min = MIN_POS;
            double max = MAX_POS;
            replaceDummyBlockId = null;

            if (blockId == null)
            {
                // A null block gives the unrestricted scope MIN_POS to MAX_POS with the flag
                // false.
                return new System.Tuple<bool, double, double>(false, min, max);
            }

            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> l = m_ldBody.GetSectionStatementBlockItemsList();
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock endBlock = m_ldBody.GetEndBlockItem();
            // The END block is appended so the last section statement still has a following bound.
            l.Add(endBlock);

            // If blockId is neither a section statement nor END, nothing matches and the range
            // MIN_POS to MAX_POS comes back with the flag still true.
            bool isRange = false;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock lb in l)
            {
                // min becomes the matching statement's position and max the next section
                // statement's or END's position; that block id is returned as the replacement.
                if (lb.Id.Equals(blockId))
                {
                    // e.g. section statements at 10 and 20 and END at 30: the block at 10 gives
                    // min 10, max 20 and the block at 20 as replacement; END itself gives min 30
                    // and max MAX_POS.
                    min = lb.Pos;
                    isRange = true;
                }
                else if (isRange)
                {
                    max = lb.Pos;
                    replaceDummyBlockId = lb.Id;
                    break;
                }
            }

            // Guards against a following block stored at a lower position, which would give an
            // empty or inverted scope.
            if (min > max)
            {
                max = min;
            }

            // With statements hidden the scope starts at the next circuit instead, but never
            // beyond max.
            if (!isStatementVisible)
            {
                // Pos補正
                Domain.Managed.Lang.Id next = GetNextBlockId(blockId, GridModelCommon.BlockType.CIRCUIT);
                // e.g. min 10 and max 20 with the next circuit at 12 gives min 12; a next circuit
                // at 25 gives min 20.
                if (next != null)
                {
                    List<double> pos = m_ldBody.GetLadderBlockPos(new List<Domain.Managed.Lang.Id> { next });
                    if (pos[0] < max)
                    {
                        min = pos[0];
                    }
                    else
                    {
                        min = max;
                    }
                }
            }

            // The END block has no successor to replace, so no replacement id is given.
            if (endBlock.Id.Equals(blockId))
            {
                replaceDummyBlockId = null;
            }

            return new System.Tuple<bool, double, double>(true, min, max);
        }

        public Domain.Managed.Lang.Id GetEndBlockId()
        {
            return m_ldBody.GetEndBlockItem().Id;
        }

        /// <summary>
        /// Deletes the IST program behind an IST cell through its storage child; the cell itself
        /// stays in the grid.
        /// </summary>
        private bool CheckDeleteIstCell(Domain.Managed.Lang.Id blockId, Domain.Managed.Grid.GridPos modelPos)
        {
            Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase cell = GetCell(blockId, modelPos);
            bool result = false;
            if (cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)
            {
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell ist = cell as Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell;
                Mileria.GXW3.Entity.Managed.Framework.IElement c = m_ldBody.FindChild(ist.Ist.Storage);
                if (c is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock ib = c as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;
                    // An IST already marked deleted is skipped, so repeated calls report false.
                    if (!ib.Deleted)
                    {
                        ib.DeleteStProgram();
                        result = true;
                    }
                }
            }
            return result;
        }

        private bool CheckDeleteIstRange(Domain.Managed.Lang.Id blockId)
        {
            bool result = false;
            // Unloaded blocks return false; cells outside the grid's dimension are not visited.
            if (IsLoadedBlock(blockId))
            {
                Domain.Managed.Grid.GridDim dimen = m_ladderBlockDictionary[blockId].Dimension;
                // Every cell of the block is checked and all IST programs are deleted; the result
                // is true if at least one was deleted.
                for (int row = 0; row < dimen.RowSize; row++)
                {
                    for (int col = 0; col < dimen.ColSize; col++)
                    {
                        if (CheckDeleteIstCell(blockId, new Domain.Managed.Grid.GridPos(col, row)))
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>ViewCellが何行目に配置されているかを返す</summary>
        internal int GetPouArgViewRow(Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock, Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid, bool isInGrid, bool isNoteVisible)
        {
            // Counting starts at 1 for the pointer row above the arguments.
            int gridRow = 1;
            int argIdx = 0;

            if (isInGrid)
            {
                // Rows above the argument are counted as the taller side of each earlier
                // input/output pair, plus note rows of earlier output arguments when notes are
                // shown; a missing label gives index -1 and the loop adds nothing.
                argIdx = pouBlock.InGrids.FindIndex(arg => ((Mileria.GXW3.Domain.Managed.Lang.Label)arg.Label).Equals(argGrid.Label));
            }
            else
            {
                argIdx = pouBlock.OutGrids.FindIndex(arg => ((Mileria.GXW3.Domain.Managed.Lang.Label)arg.Label).Equals(argGrid.Label));
            }

            // e.g. input index 2 with earlier pairs of 1/2 and 3/1 rows and notes hidden gives 1 +
            // 2 + 3 = 6.
            for (int i = 0; i < argIdx; i++)
            {
                int inGridRow = 0;
                int outGridRow = 0;

                if (pouBlock.InGrids.Count > i)
                {
                    inGridRow = pouBlock.InGrids[i].Dimension.RowSize;
                }
                if (pouBlock.OutGrids.Count > i)
                {
                    outGridRow = pouBlock.OutGrids[i].Dimension.RowSize;
                }
                gridRow += Math.Max(inGridRow, outGridRow);

                int noteRow = 0;
                if (isNoteVisible &&
                    (pouBlock.OutGrids.Count > i) &&
                    HasNoteArgGrid(pouBlock.OutGrids[i], i, false, out noteRow))
                {
                    gridRow += noteRow;
                }
            }

            // A note on the argument's own top row pushes it down one row.
            if (isNoteVisible && (pouBlock.OutGrids.Count > argIdx))
            {
                // The note check here reads the output argument at the same index, even when an
                // input argument is being placed.
                int noteRow = 0;
                if (HasNoteArgGrid(pouBlock.OutGrids[argIdx], argIdx, true, out noteRow))
                {
                    gridRow++;
                }
            }

            return gridRow;
        }

        internal bool HasNoteArgGrid(Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid grid, int argIndex, bool onlyTopRow, out int noteNum)
        {
            noteNum = 0;
            bool isHasNote = false;

            if (grid is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
            {
                // The first argument never counts a note; variable arguments add at most one note
                // row.
                if ((((Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)(grid)).Note != null) && (argIndex != 0))
                {
                    noteNum = 1;
                    isHasNote = true;
                }
            }
            else if (grid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
            {
                int range = grid.Dimension.RowSize;
                if (onlyTopRow)
                {
                    range = 1;
                }

                Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid cbo = (Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)grid;
                // e.g. the argument at index 1 with noted elements on rows 0 and 2 of three rows
                // gives noteNum 2; with onlyTopRow only row 0 is scanned, giving 1.
                for (int argRow = 0; argRow < range; argRow++)
                {
                    for (int argCol = 0; argCol < grid.Dimension.ColSize; argCol++)
                    {
                        Domain.Managed.Grid.Cell cell = cbo.GetCell(new Domain.Managed.Grid.GridPos(argCol, argRow));
                        if ((cell is Domain.Managed.Lang.Ladder.GridModel.LadderCell.ElementCell) && (((Domain.Managed.Lang.Ladder.GridModel.LadderCell.ElementCell)(cell)).Element.Note != null))
                        {
                            // Each row with a noted element adds one; for the first argument its
                            // top row is excluded.
                            if ((argIndex != 0) || (argRow != 0))
                            {
                                noteNum++;
                                isHasNote = true;
                                break;
                            }
                        }
                    }
                }
            }
            return isHasNote;
        }

        /// <summary>
        /// Decides how an OR branch at viewPos joins a POU: Insert when the block itself is a POU
        /// composite, Add when row 0 of a block follows a cached POU found as the previous FB, and
        /// Off otherwise. fbBlockID is overwritten with the previous FB id, possibly null, whenever
        /// the block is not a POU.
        /// </summary>
        internal GridModelCommon.InsertORtoPOU ChecckCreatePouORBlock(Domain.Managed.Lang.Id blockID, Domain.Managed.Grid.GridPos viewPos, int totalColCount,
            ref Domain.Managed.Grid.GridPos fbVlineBase, ref Domain.Managed.Grid.GridPos fbViewPos, ref Domain.Managed.Lang.Id fbBlockID)
        {
            GridModelCommon.InsertORtoPOU ret = GridModelCommon.InsertORtoPOU.Off;

            // Output variable positions never take an OR insertion.
            if (Controller.Common.PouCompositeCellOperator.IsOutVariable(viewPos, totalColCount))
            {
                return ret;
            }

            if (this.GetLadderBlock(blockID) is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)
            {
                // 計算行にPOUがある場合は直接行挿入で対応
                ret = GridModelCommon.InsertORtoPOU.Insert;
                // Inside a POU the vertical line starts one row above the clicked row and the row
                // is inserted directly.
                fbVlineBase = new Mileria.GXW3.Domain.Managed.Grid.GridPos(viewPos.Col, viewPos.Row - 1);
                fbViewPos = viewPos;
                fbBlockID = blockID;
            }
            else
            {
                fbBlockID = this.GetPreviousBlockId(blockID, GridModelCommon.BlockType.FB);
                // 計算行の前がFunctionBlockの最終行の場合はAddで対応する
                if ((fbBlockID != null) && (this.GetLadderBlock(fbBlockID) is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid) && (viewPos.Row == 0))
                {
                    ret = GridModelCommon.InsertORtoPOU.Add;
                    // e.g. a previous FB of 4 rows puts the line base on row 3 and the new
                    // position on row 4, just below it.
                    int rowCount = GetLadderBlockRowCount(fbBlockID);
                    fbVlineBase = new Mileria.GXW3.Domain.Managed.Grid.GridPos(viewPos.Col, rowCount - 1);
                    fbViewPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos(viewPos.Col, rowCount);
                }
            }
            return ret;
        }

        internal bool CheckPresenceArgGrid(Domain.Managed.Lang.Id blockID, Domain.Managed.Grid.GridPos modelPos)
        {
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = this.GetLadderBlock(blockID);
            // Non-POU or unloaded blocks report true.
            if (!(ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid))
            {
                return true;
            }

            Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock = ladderBlock as Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid;

            int minGrid = 0;
            if (pouBlock.InGrids.Count < pouBlock.OutGrids.Count)
            {
                minGrid = pouBlock.InGrids.Count;
            }
            else
            {
                minGrid = pouBlock.OutGrids.Count;
            }

            // Paired arguments are aligned to the same height before the start row is computed, so
            // this check also modifies the block.
            for (int i = 0; i < minGrid; i++)
            {
                if (pouBlock.InGrids[i].Dimension.RowSize > pouBlock.OutGrids[i].Dimension.RowSize)
                {
                    if (pouBlock.OutGrids[i] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                    {
                        pouBlock.OutGrids[i].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.OutGrids[i].Dimension.ColSize, pouBlock.InGrids[i].Dimension.RowSize);
                    }
                }
                else if (pouBlock.InGrids[i].Dimension.RowSize < pouBlock.OutGrids[i].Dimension.RowSize)
                {
                    if (pouBlock.InGrids[i] is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid)
                    {
                        pouBlock.InGrids[i].Dimension = new Domain.Managed.Grid.GridDim(pouBlock.InGrids[i].Dimension.ColSize, pouBlock.OutGrids[i].Dimension.RowSize);
                    }
                }
            }

            Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid argGrid = GetArgGrid(pouBlock, modelPos);
            bool isInGrid = false;

            if (modelPos.Col <= pouBlock.Geometry.InValueCol)
            {
                isInGrid = true;
            }
            int startRow = GetPouArgViewRow(pouBlock, argGrid, isInGrid, false);

            // True only if the row lies within the argument's rows starting at its view row,
            // computed with notes hidden.
            if (modelPos.Row < startRow + argGrid.Dimension.RowSize)
            {
                // Only the upper bound is tested: with start row 4 and a 2-row argument, rows up
                // to 5 give true and row 6 gives false.
                return true;
            }
            else
            {
                return false;
            }
        }

        internal virtual double GetStoragePos(Domain.Managed.Lang.Id blockId)
        {
            double pos = 0d;
            // Unloaded blocks fall back to the storage cache position.
            if (this.m_ladderBlockPosDictionary.ContainsKey(blockId))
            {
                pos = this.m_ladderBlockPosDictionary[blockId];
            }
            else
            {
                pos = this.m_ldBody.GetLadderStorage().GetLadderPosFromCash(blockId);
            }

            return pos;
        }

        /// <summary>
        /// Begin and End only forward to ladder storage; the model keeps no state between them.
        /// </summary>
        internal virtual void BeginEventTransaction()
        {
            this.m_ldBody.GetLadderStorage().BeginEventTransaction();
        }

        internal void EndEventTransaction()
        {
            this.m_ldBody.GetLadderStorage().EndEventTransaction();
        }

        internal virtual void AdjustJumpBlockForNop(ref Domain.Managed.Lang.Id blockId, ref Domain.Managed.Grid.GridPos modelPos)
        {
            // Non-NOP loaded blocks are kept; otherwise the jump moves to the next circuit.
            if (this.m_ladderBlockDictionary.ContainsKey(blockId) &&
                !(this.m_ladderBlockDictionary[blockId] is Domain.Managed.Lang.Ladder.GridModel.Block.NopBlockGrid))
            {
                return;
            }
            // Blocks not in the cache move on as well, whatever their type, because the keep test
            // needs a cached grid.
            blockId = this.GetNextBlockId(blockId, GridModelCommon.BlockType.CIRCUIT);

            if (this.m_ladderBlockDictionary.ContainsKey(blockId) &&
                this.m_ladderBlockDictionary[blockId].GetCell(modelPos) is Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell)
            {
                return;
            }
            // If that circuit has no pointer at the position, the column moves by one.
            modelPos = modelPos.Diff(1, 0);
        }

        /// <summary>
        /// Translates every stored NOP block into a new grid without caching it; only the storage
        /// read is guarded, so translation exceptions propagate.
        /// </summary>
        public Dictionary<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid> GetAllNopBlocks()
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> blocks = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock>();

            // A storage failure is swallowed and yields an empty dictionary, so NOP counting
            // continues with loaded blocks only.
            try
            {
                blocks = this.m_ldBody.GetLadderStorage().GetAllNopBlockItemsList();
            }
            catch
            {

            }

            Dictionary<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid> nopBlocks = new Dictionary<Domain.Managed.Lang.Id, Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid>();

            Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGrid =
            new Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                this.m_platformAdapter.LabelDatabase, this.m_platformAdapter.FunctionBlockDatabase, this.m_platformAdapter.FunctionDatabase, this.TranslatorContext);

            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock blockItem in blocks)
            {
                string strBlock = blockItem.Data;

                Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid =
                        scriptToGrid.Translate(blockItem.Id, strBlock, "Project");

                ladderBlockGrid.Id = blockItem.Id;
                ladderBlockGrid.Translated = blockItem.Translated;
                ladderBlockGrid.ConvTarget = blockItem.ConvTarget;

                nopBlocks.Add(blockItem.Id, ladderBlockGrid);
            }

            return nopBlocks;
        }

        public bool CheckLastBlock(Domain.Managed.Lang.Id blockId)
        {
            bool isLast = true;
            int colSize = -1;
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlock = this.GetLadderBlock(blockId);
            if (ladderBlock is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
            {
                colSize = ((Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)ladderBlock).Dimension.ColSize;
            }

            // Only a loaded circuit with zero columns counts as last; any other block type gives
            // colSize -1 and so false.
            if (colSize != 0)
            {
                isLast = false;
            }

            return isLast;
        }

        internal void InsertNopTempRecord(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord record)
        {
            this.m_ldBody.InsertNopTempRecord(record);
        }

        internal void UpdateNopTempRecord(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord record)
        {
            this.m_ldBody.UpdateNopTempRecord(record);
        }

        internal void DeleteNopTempRecordByGroupId(long groupId)
        {
            this.m_ldBody.DeleteNopTempRecordByGroupId(groupId);
        }

        internal List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord> GetNopTemporaryRecord()
        {
            return m_ldBody.GetNopTemporaryRecord();
        }

        internal Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord GetNopTemporaryRecord(Domain.Managed.Lang.Id blockId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.NopTemporaryRecord rec = null;

            // Unloaded blocks return null, as does a loaded block inside no record.
            if (IsLoadedBlock(blockId))
            {
                double blockPos = m_ladderBlockPosDictionary[blockId];
                // Block is inside a record when start <= pos <= end, inclusive; the first match in
                // storage order is returned.
                var nops = GetNopTemporaryRecord().Where(val => (val.StartPos <= blockPos && blockPos <= val.EndPos));

                if (0 < nops.Count())
                {
                    rec = nops.First();
                }
            }

            return rec;
        }

        internal virtual bool IsNopTempraryBlock(Domain.Managed.Lang.Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                double blockPos = m_ladderBlockPosDictionary[blockId];
                // Bounds are exclusive and use ModifyPos, not EndPos, so the start block and
                // anything from ModifyPos on are outside.
                var nops = GetNopTemporaryRecord().Where(val => (val.StartPos < blockPos && blockPos < val.ModifyPos));

                // e.g. a record with start 10, modify 15 and end 20 counts positions above 10 and
                // below 15, while GetNopTemporaryRecord would match 10 through 20. Unloaded blocks
                // report false.
                return 0 < nops.Count();
            }

            return false;
        }

        internal List<double> GetLadderBlockPos(List<Domain.Managed.Lang.Id> idList)
        {
            return this.m_ldBody.GetLadderBlockPos(idList);
        }

        internal void SetSelectionPosList(List<Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos>> selectionBlockIdList, List<Tuple<Domain.Managed.Lang.Id, Domain.Managed.Grid.GridPos>> errorSelectionList)
        {
            // Both lists are passed to ladder storage as given.
            m_ldBody.GetLadderStorage().SetSelectionPosList(selectionBlockIdList, errorSelectionList);
        }

        public void SetLineModificationMarking()
        {
            m_ldBody.GetLadderStorage().SetLineModificationMarking();
        }

        internal bool IsFBFUNArgEmpty(Domain.Managed.Lang.Ladder.GridModel.Block.ArgGrid grid, bool bIn)
        {
            // Input arguments ignore elements with operator "c" and output arguments those with
            // "a"; the argument is empty when no other element remains, or when a variable
            // argument has no value cell.
            bool result = false;
            String szOperator = string.Empty;

            if (bIn)
            {
                szOperator = "c";
            }
            else
            {
                szOperator = "a";
            }

            // e.g. an input argument whose only element cell has operator "c" is empty, and adding
            // any other element cell makes it non-empty; cells that are not ElementCell never
            // count, and grids of other types give false.
            if ((
                    ((grid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid) && 
                    ((grid as Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid).FlatGrid.Cells.Where(p=> ((p.Value is Domain.Managed.Lang.Ladder.GridModel.LadderCell.ElementCell) && 
                        ((p.Value as Domain.Managed.Lang.Ladder.GridModel.LadderCell.ElementCell).Operator.Equals(szOperator) == false)))).Count() == 0)
                ) ||
                ((grid is Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid) && 
                ((grid as Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid).VariableCell == null)))
            {
                result = true;
            }

            return result;
        }
    }
}
