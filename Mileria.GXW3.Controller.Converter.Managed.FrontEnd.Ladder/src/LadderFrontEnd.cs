/*
 * Exposes ladder translation and storage control for one ladder body, or for all of them, looked
 * up by numeric id. Each public operation looks up the element, checks that it is an ILdBody, and
 * builds a fresh PlatformAdapter rooted at that id. Work is then handed to the forward, backward,
 * syntax-check or location translators. Most methods turn any exception into false or null rather
 * than propagating it. Storage methods share the body's PrepareForRunWrite flag. PrepareStorage
 * sets it and takes checkpoints; CommitStorage, CommitAllStorage or RollbackStorage later act only
 * on flagged bodies and clear the flag. GetMilStorage hands out mil storage only while the flag is
 * set.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.ServiceBus.Managed;
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder
{
    /// <summary>
    /// Stateless apart from the entity provider and constant settings, so every call rebuilds its
    /// PlatformAdapter unless the caller passes one back in through a ref parameter.
    /// </summary>
    public class LadderFrontEnd : ILadderFrontEnd, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Number of undo steps applied to ladder storage by RollbackStorage and
        /// RollbackLadderStorage, so each rollback reverts exactly one recorded step.
        /// </summary>
        static readonly int RollbackCount = 1;
        /// <summary>
        /// Batch size used by UndefinedFBFUNSync when paging blocks out of ladder storage; at most
        /// this many blocks are fetched per GetAllBlockItemList call.
        /// </summary>
        static readonly int DBAccessNumber = 50;
        /// <summary>
        /// Custom numeric format for the block position in index entries: ten integer digits and
        /// eight fraction digits, zero-padded, so a Pos of 12.5 becomes 0000000012 and 50000000
        /// around the separator given by DefaultInfo.
        /// </summary>
        readonly string indexer_pos_format = "0000000000.00000000";
        /// <summary>
        /// Version values returned unchanged by the three IVersionable properties below; nothing in
        /// this class modifies them.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        /// <summary>
        /// Single lookup service used by every method to resolve ids into project elements; it is
        /// created once per front-end instance.
        /// </summary>
        private EntityProvider EntityProvider = new EntityProvider();
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        /// <summary>
        /// Runs a full forward translation of one ladder body. It returns true on success and false
        /// for a missing or non-ladder id or for any exception raised during translation.
        /// </summary>
        public bool Translate(UInt64 id)
        {
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                // The id must resolve to an ILdBody; throwing here lets the catch below report the
                // bad id as false, like any other failure.
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platformAdapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                // The label cache is prepared before the forward front end is built so that
                // translation reads labels from the warmed cache.
                platformAdapter.LabelDatabase._PrepareCache();
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd forward = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd(platformAdapter);
                forward.TranslateAll();
                return true;
            }
            catch(NotOutOfMemoryException)
            {                
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Forward translation used when reading from the PLC; unlike Translate it uses the
        /// caller's root name both for the adapter and for TranslateAllForPLCRead, and it does not
        /// prepare the label cache.
        /// </summary>
        public bool TranslateForPLCRead(UInt64 id, String szRootName)
        {
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platform = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), szRootName);
                // The PLC-read flag is set before the forward front end is constructed, so that
                // the front end sees the adapter already in that mode.
                platform.IsTranslateForPLCRead = true;
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd forward = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd(platform);
                forward.TranslateAllForPLCRead(szRootName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Forward translation through TranslateAllForMelsapl with the fixed root name Project. It
        /// skips the label cache preparation, and all failures, including a bad id, become false.
        /// </summary>
        public bool TranslateForMelsapl(UInt64 id)
        {
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platform = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd forward = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd(platform);
                forward.TranslateAllForMelsapl("Project");
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Walks every block of the ladder body and runs UndefinedFBFUNRestore on each block not
        /// yet marked Translated. It returns silently for an unknown or non-ladder id, and
        /// exceptions from opening or paging storage are not caught here.
        /// </summary>
        public void UndefinedFBFUNSync(UInt64 id)
        {
            IElement element = this.EntityProvider.FindElement(id);
            if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
            {
                return;
            }
            PlatformAdapter platform = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
            // Ladder storage must be open before GetBlockCount and GetAllBlockItemList are used.
            // It is closed at the end of this method, but only when no exception escapes.
            platform.OpenLadder(platform.LadderStorage);

            int blockSize = DBAccessNumber;
            int num = 0;
            // Blocks are read in pages rather than all at once; lAcc is the index of the next
            // block to fetch and blockSize shrinks for the final partial page.
            int count = platform.LadderStorage.GetBlockCount("");
            int lAcc = 0;
            do
            {
                // num is the zero-based page index. With count 120, the pages are 0, 1 and 2,
                // fetching 50, 50 and 20 blocks at start indexes 0, 50 and 100.
                num = lAcc / DBAccessNumber;
                // Trims the last page to the remaining blocks. With count 120 on page 2, 50 > 120
                // - 100, so blockSize becomes 20. With count 0, blockSize becomes 0, one empty
                // fetch is made and the loop ends because 0 < 0 is false.
                if (DBAccessNumber > (count - num * DBAccessNumber)) { blockSize = count - num * DBAccessNumber; }
                List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> blockInfoBuf =
                                                        platform.LadderStorage.GetAllBlockItemList(lAcc, blockSize);
                // Advancing by the actual page size makes lAcc reach exactly count, which ends the
                // do-while after the last page.
                lAcc += blockSize;

                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock blockItem in blockInfoBuf)
                {
                    // Translated blocks are left alone; only untranslated blocks can hold the
                    // undefined function block or function references that the restore step tries
                    // to resolve.
                    if (true == blockItem.Translated) { continue; }
                    this.UndefinedFBFUNRestore(blockItem, id);
                }
            } while (lAcc < count);
            platform.LadderStorage.Close();
        }

        /// <summary>
        /// Re-parses one block's script into a grid and tries to bind undefined function block
        /// definitions, instances or function definitions against the current databases. When
        /// something resolves, it rebuilds the composite grid, writes the new script back to the
        /// body and adds an index entry. Any exception leaves the block as it was, apart from
        /// writes already done, and is swallowed.
        /// </summary>
        private void UndefinedFBFUNRestore(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock blockItem, UInt64 ldid)
        {
            // A new adapter and new translators are built for every block, so each restore works
            // against freshly loaded label, function block and function databases for the body.
            PlatformAdapter platformAdapter = new PlatformAdapter(ldid, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldbody = this.EntityProvider.FindElement(ldid) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGridTranslator =
                new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                                    platformAdapter.LabelDatabase, platformAdapter.FunctionBlockDatabase, platformAdapter.FunctionDatabase, platformAdapter.TranslatorContext);
            Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator gridToScriptTranslator =
                new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator(platformAdapter.TranslatorContext);
            
            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid blockgrid = null;
            String newblockscript = null;
            try
            {
                // Parses the stored script text into a grid model using the block id and the
                // Project root. A parse failure lands in the catch and skips this block.
                blockgrid = scriptToGridTranslator.Translate(
                    blockItem.Id, blockItem.Data, "Project");
                // The grid keeps the stored Translated flag, so the rebuilt script written back
                // below carries the same state.
                blockgrid.Translated = blockItem.Translated;

                if (blockgrid is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid)
                {
                    Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid fb_composite =
                                            blockgrid as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid;

                    // Set when either the definition or the instance was resolved; only then is
                    // the block rebuilt and rewritten.
                    bool bundef = false;
                    // A function block block is a candidate when its definition is not defined, or
                    // its instance is an UndefinedLabel, or, in an M2G project, its instance still
                    // contains an undefined variable.
                    if (false == fb_composite.FunctionBlock.BDefined || 
                        (fb_composite.FunctionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel) ||
                        (PlatformAdapter.IsM2GProject() && platformAdapter.HasUndefinedVariable(fb_composite.FunctionBlock.Instance)))
                    {
                        //FB
                        Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef fb_def = fb_composite.FunctionBlock.FunctionBlockDef;
                        //Instance
                        Mileria.GXW3.Domain.Managed.Lang.Variable instance = fb_composite.FunctionBlock.Instance;
                        //defined
                        bool undefined = fb_composite.FunctionBlock.BDefined;
                        // Only an undefined definition is looked up again; the database entry is
                        // fetched by the definition's DataName under the adapter's root name.
                        if (false == fb_composite.FunctionBlock.BDefined)
                        {
                            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef fb_dbdef =
                                platformAdapter.FunctionBlockDatabase.GetDefStringArg(((Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef)fb_composite.FunctionBlock.FunctionBlockDef).DataName, platformAdapter.m_szRootName);
                            // The database definition replaces the old one only when it is
                            // non-null and Equals the block's current definition under the label
                            // database. Otherwise fb_def stays as parsed and undefined keeps the
                            // BDefined value read above.
                            if (null != fb_dbdef && true == fb_composite.FunctionBlock.FunctionBlockDef.Equals(fb_dbdef, platformAdapter.LabelDatabase))
                            {
                                fb_def = fb_dbdef;
                                undefined = true;
                                bundef = true;
                            }
                        }
                        // Instance resolution is attempted only when the instance still holds an
                        // undefined variable. An UndefinedLabel is re-parsed from its name, and in
                        // an M2G project an ArrayMember is re-parsed from its user string. Other
                        // instance kinds leave valiable null.
                        if (true == platformAdapter.HasUndefinedVariable(fb_composite.FunctionBlock.Instance))
                        {
                            Mileria.GXW3.Domain.Managed.Lang.Variable valiable = null;
                            if (fb_composite.FunctionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel)
                            {
                                valiable = platformAdapter.UserStringToVariable(
                                    (fb_composite.FunctionBlock.Instance as Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel).Name,
                                        Mileria.GXW3.Domain.Managed.Lang.VariableType.INVALID);
                            }
                            else if(PlatformAdapter.IsM2GProject() && fb_composite.FunctionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.ArrayMember)
                            {
                                valiable = platformAdapter.UserStringToVariable(
                                    platformAdapter.VariableToUserString(fb_composite.FunctionBlock.Instance),
                                        Mileria.GXW3.Domain.Managed.Lang.VariableType.INVALID);
                            }
                            // The re-parsed variable is accepted only if it is now a Label, or, in
                            // an M2G project, an ArrayMember with no remaining undefined
                            // variables. A null or still-undefined result keeps the old instance.
                            if (valiable is Mileria.GXW3.Domain.Managed.Lang.Label || 
                                (PlatformAdapter.IsM2GProject() && (valiable is Mileria.GXW3.Domain.Managed.Lang.ArrayMember) && (!platformAdapter.HasUndefinedVariable(valiable))))
                            {
                                instance = valiable;
                                bundef = true;
                            }
                        }
                        // Builds a replacement composite grid that keeps the original block id and
                        // column width. It then carries over the argument grids and pointer cell
                        // from the parsed grid, so that only the definition and instance change.
                        if (true == bundef)
                        {
                            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockGrid fb_base_grid =
                                new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockGrid(
                                            new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlock(fb_def, instance, undefined));
                            // The new composite is constructed from the resolved definition and
                            // instance, so its input and output argument grids are laid out from
                            // that definition rather than copied from the old grid.
                            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid fb_compositor_grid =
                                new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionBlockCompositeGrid(
                                                fb_composite.Id, fb_base_grid, fb_composite.Geometry.ColSize, platformAdapter.LabelDatabase);

                            // When undefined is false, meaning the definition was not replaced,
                            // inputs and outputs that were VariableArgGrid in the old grid are
                            // switched to variable arguments in the new grid at the same index.
                            // The loops index the new grid with the old grid's counts, so the two
                            // must line up.
                            if (false == undefined)
                            {
                                for (int i = 0; i < fb_composite.InGrids.Count; i++)
                                {
                                    if (fb_composite.InGrids[i] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                                    {
                                        fb_compositor_grid.ChangeInArgToVariable(fb_compositor_grid.InGrids[i].Label);
                                    }
                                }

                                for (int i = 0; i < fb_composite.OutGrids.Count; i++)
                                {
                                    if (fb_composite.OutGrids[i] is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.VariableArgGrid)
                                    {
                                        fb_compositor_grid.ChangeOutArgToVariable(fb_compositor_grid.OutGrids[i].Label);
                                    }
                                }
                            }

                            // Argument contents are transferred from the old grids to the new
                            // ones, inputs with the tag c and outputs with the tag a. This runs
                            // after the variable-argument switch so the transfer targets the final
                            // argument kinds.
                            platformAdapter.InOutArgGridTransfer(fb_composite.InGrids, fb_compositor_grid.InGrids, "c");
                            platformAdapter.InOutArgGridTransfer(fb_composite.OutGrids, fb_compositor_grid.OutGrids, "a");

                            // The pointer cell is copied over so the rebuilt block keeps the same
                            // cell position as the parsed one.
                            fb_compositor_grid.PointerCell = fb_composite.PointerCell;
                            blockgrid = fb_compositor_grid;
                            newblockscript = gridToScriptTranslator.Translate(blockgrid);
                            // The regenerated script replaces the stored block under the same id;
                            // the index entry that follows uses the same script text, so the two
                            // stay consistent.
                            ldbody.UpdateBlock(blockgrid.Id, newblockscript, false, true);

                            // Index entry layout is SC, then the zero-padded position, the block
                            // id and the new script, separated by semicolons; for example, Pos 3
                            // and id 7 give SC;0000000003 plus eight fraction zeros;7;script.
                            ldbody.AddIndexing("SC;" + blockItem.Pos.ToString(this.indexer_pos_format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo) + ";" + blockgrid.Id.ToString() + ";" + newblockscript);
                        }
                    }
                }
                else if (blockgrid is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid)
                {
                    Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid fun_composite =
                                            blockgrid as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid;
                    
                    // For a function block, only an undefined function definition is considered.
                    // It is replaced when the database has a definition with the same DataName
                    // that Equals the current one under the label database.
                    if (false == fun_composite.Function.BDefined)
                    {
                        //Function
                        Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef fun_def = 
                            platformAdapter.FunctionDatabase.GetDefStringArg(((Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef)fun_composite.Function.FunctionDef).DataName, platformAdapter.m_szRootName);
                        if (null != fun_def && true == fun_composite.Function.FunctionDef.Equals(fun_def, platformAdapter.LabelDatabase))
                        {
                            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionGrid fun_base_grid =
                                new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionGrid(
                                            new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.Function(fun_def, true));
                            Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid fun_compositor_grid =
                                new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.FunctionCompositeGrid(
                                            fun_composite.Id, fun_base_grid, fun_composite.Geometry.ColSize, platformAdapter.LabelDatabase);

                            platformAdapter.InOutArgGridTransfer(fun_composite.InGrids, fun_compositor_grid.InGrids, "c");
                            platformAdapter.InOutArgGridTransfer(fun_composite.OutGrids, fun_compositor_grid.OutGrids, "a");

                            fun_compositor_grid.PointerCell = fun_composite.PointerCell;
                            blockgrid = fun_compositor_grid;
                            newblockscript = gridToScriptTranslator.Translate(blockgrid);
                            ldbody.UpdateBlock(blockgrid.Id, newblockscript, false, true);

                            ldbody.AddIndexing("SC;" + blockItem.Pos.ToString(this.indexer_pos_format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo) + ";" + blockgrid.Id.ToString() + ";" + newblockscript);
                        }
                    }
                }
            }
            catch
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Backward translation with no mil storage supplied, no checkpoint and a commit at the
        /// end, using the storage-based overload below.
        /// </summary>
        public bool TranslateBackward(UInt64 id)
        {
            return TranslateBackward(id, (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage)null, false, true);
        }

        /// <summary>
        /// In-memory backward translation of the given mil blocks. bErrorRollback is passed both as
        /// the checkpoint flag and as the rollback flag, and commit is always requested, so asking
        /// for rollback also creates the checkpoint needed to roll back to.
        /// </summary>
        public bool TranslateBackward(UInt64 id, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilBlock> milblocks, bool bErrorRollback)
        {
            return TranslateBackwardInMemory(id, milblocks, bErrorRollback, true, bErrorRollback);
        }

        /// <summary>
        /// Runs LadderBackwardFrontEnd.TranslateAll with the caller's storage, checkpoint and
        /// commit flags. It returns false for a non-ladder id or any exception, including
        /// out-of-memory.
        /// </summary>
        public bool TranslateBackward(UInt64 id, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage, bool bCreateCheckpoint, bool bDoCommit)
        {
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platformAdapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward.LadderBackwardFrontEnd backward = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward.LadderBackwardFrontEnd(platformAdapter);
                backward.TranslateAll(milStorage, bCreateCheckpoint, bDoCommit);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the extended backward front end on an in-memory list of mil blocks.
        /// </summary>
        public bool TranslateBackwardInMemory(UInt64 id, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilBlock> milblocks, bool bCreateCheckpoint, bool bDoCommit, bool bErrorRollback)
        {
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platformAdapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward.ExtendedLadderBackwardFrontEnd extended_backward =
                    new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward.ExtendedLadderBackwardFrontEnd(platformAdapter);
                extended_backward.TranslateAll(milblocks, bCreateCheckpoint, bDoCommit, bErrorRollback);
                return true;
            }
            catch(OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps ladder grid locations to mil locations for a grid model. The adapter passed through
        /// platformAdapter is reused across calls when it already targets this body. Otherwise a
        /// new one is created and written back to the ref parameter, so the caller can cache it. It
        /// returns null on any failure.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> GetMilPosByGridModel(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation> locationList, ref object platformAdapter, bool bEntityNoChange)
        {
            try
            {
                PlatformAdapter adapter = null;
                // A null or foreign object is replaced by a new adapter; the caller's reference is
                // updated so the next call can reuse it.
                if (!(platformAdapter is PlatformAdapter))
                {
                    adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                    platformAdapter = adapter;
                }
                else
                {
                    adapter = platformAdapter as PlatformAdapter;
                    // An adapter built for a different body id is not reused, because its storage
                    // and databases belong to that other body.
                    if (adapter.BodyId != id)
                    {
                        adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                        platformAdapter = adapter;
                    }
                }

                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                // EntityNoChange is set on the translator before the lookup, so the flag is in
                // force for the whole query.
                gridToMilTranslator.EntityNoChange = bEntityNoChange;
                List<Tuple<LadderGridLocation, List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> milLocationByGrid = gridToMilTranslator.GetMilPosByGridModel(grid, locationList, null);
                return milLocationByGrid;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup with EntityNoChange false.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> GetMilPosByGridModel(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation> locationList, ref object platformAdapter)
        {
            return GetMilPosByGridModel(id, grid, locationList, ref platformAdapter, false);
        }

        /// <summary>
        /// Maps grid locations to mil locations for a block identified by id, using a fresh adapter
        /// each call and returning null on failure.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> GetMilPosByBlockId(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Id blockId, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation> locationList)
        {
            try
            {
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                List<Tuple<LadderGridLocation, List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> milLocationByGrid = gridToMilTranslator.GetMilPosByBlockId(blockId, locationList);
                return milLocationByGrid;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the mil sequence produced for one block, reusing or replacing the caller's
        /// cached adapter by the same body-id rule as GetMilPosByGridModel. It returns null on
        /// failure.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Mil.MilSequence GetMilBlockFromBlock(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Id blockId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid, ref object platformAdapter, bool bEntityNoChange)
        {
            try
            {
                PlatformAdapter adapter = null;
                if (!(platformAdapter is PlatformAdapter))
                {
                    adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                    platformAdapter = adapter;
                }
                else
                {
                    adapter = platformAdapter as PlatformAdapter;
                    if (adapter.BodyId != id)
                    {
                        adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                        platformAdapter = adapter;
                    }
                }
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                gridToMilTranslator.EntityNoChange = bEntityNoChange;
                return gridToMilTranslator.GetMilBlockFromBlock(id, blockId, grid);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Like GetMilBlockFromBlock, but the translator also fills gridToMilLocationList through
        /// the ref parameter with grid-to-mil location pairs for the same block.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Mil.MilSequence GetMilBlockAndLocationFromBlock(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Id blockId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid, ref object platformAdapter, ref List<Tuple<LadderGridLocation, List<Mileria.GXW3.Domain.Managed.Mil.MilLocation>>> gridToMilLocationList, bool bEntityNoChange)
        {
            try
            {
                PlatformAdapter adapter = null;
                if (!(platformAdapter is PlatformAdapter))
                {
                    adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                    platformAdapter = adapter;
                }
                else
                {
                    adapter = platformAdapter as PlatformAdapter;
                    if (adapter.BodyId != id)
                    {
                        adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                        platformAdapter = adapter;
                    }
                }
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                gridToMilTranslator.EntityNoChange = bEntityNoChange;
                return gridToMilTranslator.GetMilBlockAndLocationFromBlock(id, blockId, grid, ref gridToMilLocationList);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// String-based variant that maps grid locations given as strings to lists of integer mil
        /// positions for a grid script; it uses a fresh adapter and returns null on failure.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<string, System.Collections.Generic.List<int>>> GetMilPosByGridScript(UInt64 id, string gridScript, System.Collections.Generic.List<string> locationList)
        {
            try
            {
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                List<Tuple<string, List<int>>> milLocationByGrid = gridToMilTranslator.GetMilPosByGridScript(gridScript, locationList);
                return milLocationByGrid;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// String-based variant keyed by a block id string instead of a script; it otherwise
        /// behaves like GetMilPosByGridScript.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<string, System.Collections.Generic.List<int>>> GetMilPosByBlockIdString(UInt64 id, string idString, System.Collections.Generic.List<string> locationList)
        {
            try
            {
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator gridToMilTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToMilLocationTranslator(adapter);
                List<Tuple<string, List<int>>> milLocationByGrid = gridToMilTranslator.GetMilPosByBlockIdString(idString, locationList);
                return milLocationByGrid;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reverse mapping from mil locations to grid locations for a grid model. A fresh ResultSet
        /// is passed to the translator and is not returned to the caller.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Mil.MilLocation, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation>>> GetGridPosByGridModel(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid grid, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilLocation> locationList)
        {
            try
            {
                ResultSet result = new ResultSet();
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project"); 
                
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator milToGridTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator(adapter);
                List<Tuple<Mileria.GXW3.Domain.Managed.Mil.MilLocation, List<LadderGridLocation>>> gridLocationByMil = milToGridTranslator.GetGridPosByGridModel(grid, locationList, result);
                return gridLocationByMil;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reverse mapping for a block identified by id, with the same fresh ResultSet and
        /// null-on-failure handling as GetGridPosByGridModel.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<Mileria.GXW3.Domain.Managed.Mil.MilLocation, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation>>> GetGridPosByBlockId(UInt64 id, Mileria.GXW3.Domain.Managed.Lang.Id blockId, System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Mil.MilLocation> locationList)
        {
            try
            {
                ResultSet result = new ResultSet();
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");

                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator milToGridTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator(adapter);
                List<Tuple<Mileria.GXW3.Domain.Managed.Mil.MilLocation, List<LadderGridLocation>>> gridLocationByMil = milToGridTranslator.GetGridPosByBlockId(blockId, locationList, result);
                return gridLocationByMil;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// String-based reverse mapping for a grid script; the translator receives null as its
        /// result set here.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<int, System.Collections.Generic.List<string>>> GetGridPosByGridScript(UInt64 id, string gridScript, System.Collections.Generic.List<int> locationList)
        {
            try
            {
                PlatformAdapter adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator milToGridTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator(adapter);
                List<Tuple<int, List<string>>> gridLocationByMil = milToGridTranslator.GetGridPosByGridScript(gridScript, locationList, null);
                return gridLocationByMil;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup with EntityNoChange false.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<int, System.Collections.Generic.List<string>>> GetGridPosByBlockIdString(UInt64 id, string idString, System.Collections.Generic.List<int> locationList)
        {
            return GetGridPosByBlockIdString(id, idString, locationList, false);
        }
        /// <summary>
        /// String-based reverse mapping by block id string that opens ladder storage around the
        /// query.
        /// </summary>
        public System.Collections.Generic.List<System.Tuple<int, System.Collections.Generic.List<string>>> GetGridPosByBlockIdString(UInt64 id, string idString, System.Collections.Generic.List<int> locationList, bool bEntityNoChange)
        {
            PlatformAdapter adapter = null;
            // The adapter is built in its own try so that the finally below runs only once an
            // adapter exists to close storage on.
            try
            {
                adapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
            }
            catch
            {
                return null;
            }
            try
            {
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator milToGridTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.MilToGridLocationTranslator(adapter);
                milToGridTranslator.EntityNoChange = bEntityNoChange;
                // Ladder storage is opened before the lookup, which reads blocks from it; the
                // finally closes it whether the lookup succeeds or throws.
                adapter.OpenLadder(adapter.LadderStorage);
                List<Tuple<int, List<string>>> gridLocationByMil = milToGridTranslator.GetGridPosByBlockIdString(idString, locationList);
                return gridLocationByMil;
            }
            catch
            {
                return null;
            }
            finally
            {
                adapter.LadderStorage.Close();
            }
        }

        /// <summary>
        /// Builds grid-position relations for one block into gridPosDictionary. It caches the
        /// adapter, the grid-to-tree translator and the forward front end through ref parameters so
        /// repeated calls for the same body reuse them. It returns false on any failure.
        /// </summary>
        public bool CreateGridposRelations(UInt64 bodyId, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid blockGrid, ref object platformAdapter, ref object gridToTreeLocTrans, ref object ladderForwardFrontEnd, ref Dictionary<GridPos, List<GridPos>> gridPosDictionary)
        {
            try
            {
                PlatformAdapter pAdapter = null;
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToTreeLocationTranslator gridToTreeLocationTranslator = null;
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd lfFEnd = null;
                // The adapter and tree translator are created together only on the first call. On
                // later calls both are taken from the refs, and if gridToTreeLocTrans is not a
                // GridToTreeLocationTranslator the call below throws and the catch returns false.
                if (platformAdapter == null)
                {
                    pAdapter = new PlatformAdapter(bodyId, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                    platformAdapter = pAdapter;
                    gridToTreeLocationTranslator = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToTreeLocationTranslator(pAdapter);
                    gridToTreeLocTrans = gridToTreeLocationTranslator;
                }
                else
                {
                    pAdapter = platformAdapter as PlatformAdapter;
                    gridToTreeLocationTranslator = gridToTreeLocTrans as Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator.GridToTreeLocationTranslator;
                }

                // Untranslated blocks are first converted for data flow by the forward front end;
                // translated blocks go straight to relation building.
                if (blockGrid.Translated == false)
                {
                    if (ladderForwardFrontEnd == null)
                    {
                        // The cached label database is prepared only when the forward front end is
                        // first created, so later calls reuse the cache warmed here.
                        pAdapter.CachedLabelDatabase._PrepareCache();

                        lfFEnd = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd(pAdapter);
                        ladderForwardFrontEnd = lfFEnd;
                    }
                    else
                    {
                        lfFEnd = ladderForwardFrontEnd as Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderForwardFrontEnd;
                    }

                    // A block that cannot be converted yields false without touching
                    // gridPosDictionary.
                    if (lfFEnd.TryConvertBlockForDataFlow(blockGrid) == false)
                    {
                        return false;
                    }
                }

                // The dictionary is passed by ref, so the translator may fill or replace the
                // caller's instance.
                if (gridToTreeLocationTranslator.CreateGridposRelations(blockGrid, ref gridPosDictionary) == false)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens ladder and mil storage for one body, takes a checkpoint in each and marks the body
        /// PrepareForRunWrite. It returns false if the body was already marked or anything fails.
        /// The checkpoints are taken before the flag is checked.
        /// </summary>
        public bool PrepareStorage(UInt64 id)
        {
            bool ret = true;
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platform = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = platform.LadderStorage;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage = platform.MilStorage;
                platform.OpenLadder(ladderStorage);
                platform.OpenMil(milStorage);
                // These checkpoints are what RollbackStorage later returns the mil storage to,
                // through RollbackToCheckpoint.
                ladderStorage.CreateCheckpoint();
                milStorage.CreateCheckpoint();

                // An already-set flag is reported as false and left set; only a clear flag is
                // switched on here.
                if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == true)
                {
                    ret = false;
                }
                else
                {
                    ((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite = true;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Commits and closes ladder and mil storage for every ladder body marked
        /// PrepareForRunWrite, then clears the flag on all bodies. It returns true when there are
        /// no bodies, and false if any commit step throws; bodies after the failing one are then
        /// not committed.
        /// </summary>
        public bool CommitAllStorage()
        {
            bool result = true;
            IElement[] elementList = this.EntityProvider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            // No ladder bodies means nothing to commit, which counts as success.
            if (null == elementList)
            {
                return true;
            }
            try
            {
                foreach (IElement element in elementList)
                {
                    if (null == element)
                    {
                        continue;
                    }

                    if (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                    {
                        continue;
                    }

                    // Unmarked bodies were not prepared and are skipped, so their storage is not
                    // committed.
                    if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == false)
                    {
                        continue;
                    }

                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = (element as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetLadderStorage();
                    // Ladder storage is committed, closed and has its number position reset. Then
                    // mil storage is committed, closed and has its cache released, in that order
                    // for each body.
                    ladderStorage.Commit();
                    ladderStorage.Close();
                    ladderStorage.ResetNumberPos();
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage = (element as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetMilStorage();
                    milStorage.Commit();
                    milStorage.Close();
                    milStorage.ReleaseMilCache();
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                // The flag is cleared even after a failure, so a later PrepareStorage on these
                // bodies can succeed again.
                foreach (IElement element in elementList)
                {
                    if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == true)
                    {
                        ((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Single-body counterpart of CommitAllStorage. An unknown or non-ladder id throws outside
        /// the try instead of returning false. An unmarked body returns true without committing,
        /// and the finally clears the flag on every path that reaches the try.
        /// </summary>
        public bool CommitStorage(UInt64 Id)
        {
            bool result = true;
            IElement element = this.EntityProvider.FindElement(Id);
            if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
            {
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }
            try
            {
                if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == false)
                {
                    return true;
                }
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = (element as
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetLadderStorage();
                ladderStorage.Commit();
                ladderStorage.Close();
                ladderStorage.ResetNumberPos();
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage = (element as
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetMilStorage();
                milStorage.Commit();
                milStorage.Close();
                milStorage.ReleaseMilCache();
            }
            catch
            {
                result = false;
            }
            finally
            {
                (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).PrepareForRunWrite = false;
            }
            return result;
        }
        /// <summary>
        /// Reverts every ladder body marked PrepareForRunWrite and returns display names of the
        /// program POUs that were rolled back. Exceptions stop the loop silently, and the names
        /// gathered so far are still returned. The finally clears the flag on all bodies.
        /// </summary>
        public List<String> RollbackStorage()
        {
            List<String> rollBackNames = new List<String>();
            IElement[] elementList = this.EntityProvider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            if (null == elementList)
            {
                return rollBackNames;
            }
            try
            {
                foreach (IElement element in elementList)
                {
                    if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == false)
                    {
                        continue;
                    }
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = (element as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetLadderStorage();
                    // Ladder storage is undone by RollbackCount steps, one step, and the body's
                    // undo and redo indexer is refreshed before the result is committed and
                    // closed.
                    ladderStorage.Undo(RollbackCount);
                    (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).UpdateUndoRedoIndexer();
                    ladderStorage.Commit();
                    ladderStorage.Close();
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage milStorage = (element as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetMilStorage();
                    // The mil cache is released before rolling back to the checkpoint taken in
                    // PrepareStorage; the rolled-back state is then committed and closed.
                    milStorage.ReleaseMilCache();
                    milStorage.RollbackToCheckpoint();
                    milStorage.Commit();
                    milStorage.Close();
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou prgpou =
                        (element.Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou);
                    if (null != prgpou)
                    {
                        string pou_name = prgpou.Name;
                        // For an LD program POU, the body name is appended, so POU Main with body
                        // B1 is reported as Main Zoom(B1); other language types report the POU
                        // name alone.
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.LD ==
                                prgpou.LangType)
                        {
                            pou_name = pou_name + " Zoom(" + element.Name + ")";
                        }
                        rollBackNames.Add(pou_name);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Clears the flag on every body, whether or not its rollback completed, so each
                // preparation is consumed exactly once.
                foreach (IElement element in elementList)
                {
                    if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == true)
                    {
                        ((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite = false;
                    }
                }
            }
            return rollBackNames;
        }
        /// <summary>
        /// Returns the body's mil storage only while it is marked PrepareForRunWrite; unknown ids,
        /// non-ladder elements and unmarked bodies all give null.
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage GetMilStorage(UInt64 Id)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMilStorage result = null;
            IElement element = this.EntityProvider.FindElement(Id);
            if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
            {
                return result;
            }
            if (((element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody) as
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).PrepareForRunWrite == true)
            {
                result = (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetMilStorage();
            }
            return result;
        }
        /// <summary>
        /// Ladder-only preparation that opens ladder storage and takes a checkpoint, without
        /// touching mil storage or the PrepareForRunWrite flag. It returns false for a missing body
        /// or any failure.
        /// </summary>
        public bool PrepareLadderStorage(UInt64 ldBodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody =
                this.EntityProvider.FindElement(ldBodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            if (null == ldBody)
            {
                return false;
            }
            bool result = true;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = null;
            try
            {
                PlatformAdapter platform = new PlatformAdapter(ldBodyId, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                ladderStorage = platform.LadderStorage;
                platform.OpenLadder(ladderStorage);
            }
            catch
            {
                result = false;
            }
            if (result == false)
            {
                return result;
            }

            // The checkpoint is taken in a separate try so that a failure here can close the
            // storage that the first step opened.
            try
            {
                ladderStorage.CreateCheckpoint();
            }
            catch
            {
                ladderStorage.Close();
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Commits, closes and resets the number position of the body's ladder storage, returning
        /// false if the body is missing or any step throws; mil storage and the flag are not
        /// involved.
        /// </summary>
        public bool CommitLadderStorage(UInt64 ldBodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody =
                this.EntityProvider.FindElement(ldBodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            if (null == ldBody)
            {
                return false;
            }
            bool result = true;
            try
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = ldBody.GetLadderStorage();
                ladderStorage.Commit();
                ladderStorage.Close();
                ladderStorage.ResetNumberPos();
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Undoes one step of the body's ladder storage, refreshes the undo and redo indexer, then
        /// commits and closes. It returns false for a missing body or any exception.
        /// </summary>
        public bool RollbackLadderStorage(UInt64 ldBodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody =
                this.EntityProvider.FindElement(ldBodyId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
            if (null == ldBody)
            {
                return false;
            }
            bool result = true;
            try
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage ladderStorage = ldBody.GetLadderStorage();
                ladderStorage.Undo(RollbackCount);
                ldBody.UpdateUndoRedoIndexer();
                ladderStorage.Commit();
                ladderStorage.Close();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Runs the forward syntax checker on one ladder body after preparing the label cache. It
        /// returns true when the check runs to completion and false for a bad id or any exception
        /// thrown during the check.
        /// </summary>
        public bool SyntaxCheck(UInt64 id)
        { 
            try
            {
                IElement element = this.EntityProvider.FindElement(id);
                if (null == element || element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody == null)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
                }
                PlatformAdapter platformAdapter = new PlatformAdapter(id, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");
                platformAdapter.LabelDatabase._PrepareCache();
                Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderFrontEndSyntaxCheck forwardSyntax = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.LadderFrontEndSyntaxCheck(platformAdapter);
                forwardSyntax.SyntaxCheck();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
