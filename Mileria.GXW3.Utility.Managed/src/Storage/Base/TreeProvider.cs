/*
 * Keeps one ElementTree per name, creating it lazily in GetTree under a lock and wiring its root
 * to a single shared SignalHandler with eleven slots: root deletion plus lifecycle events for
 * POUs, labels and multi-comment settings. Each callback finds the tree by the element's RootName
 * and forwards the element, cast to a concrete interface, to the matching ElementTree method. When
 * a root is deleting, its tree moves from the name-keyed map to an id-keyed detached map and is
 * cleared. Later, the erase callback registered with ElementServer disconnects that tree's slots
 * and disposes it. Once no live or detached trees remain, the handler is released, and the next
 * created tree registers again.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Standard.Managed;
    using System;
    using System.Collections.Generic;
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// An instance of Tree with Signal
    /// </summary>
    public class TreeProvider : Singleton<TreeProvider>, IDisposable
    {
        /// <summary>
        /// Is disposed object
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// lock object
        /// </summary>
        private object _lock = null;
        /// <summary>
        /// trees
        /// </summary>
        private Dictionary<string, ElementTree> _trees = null;
        /// <summary>
        /// Detach trees
        /// </summary>
        private Dictionary<ulong, ElementTree> _detachTrees = null;
        /// <summary>
        /// Handle of register some event
        /// </summary>
        private SignalHandler _handler = null;

        /// <summary>
        /// ctor
        /// </summary>
        private TreeProvider()
        {
            // The constructor is private, so no code outside this class can create a second
            // provider. The lock guards both maps in GetTree and in the signal callbacks.
            this._lock = new object();
            // Live trees are keyed by the name given to GetTree. The callbacks look them up by
            // IElement.RootName, so the two must match for events to reach a tree.
            this._trees = new Dictionary<string, ElementTree>();
            // Detached trees are keyed by the deleted root's element id, because EraseElement
            // receives only an id and looks trees up by that key.
            this._detachTrees = new Dictionary<ulong, ElementTree>();
        }
        
        /// <summary>
        /// de-ctor
        /// </summary>
        ~TreeProvider()
        {
            // The finalizer passes false, so the tree map is kept, but live trees and the handler
            // are still disposed if Dispose was never called.
            this.Dispose(false);
        }
        
        /// <summary>
        /// release object
        /// </summary>
        public void Dispose()
        {
            // Passing true also nulls the tree map; suppressing finalization then stops the
            // finalizer from running the same cleanup a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// release TreeProvider
        /// </summary>
        /// <param name="disposing">
        /// true - to deal with resource
        /// false - don't to deal with resource
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated calls harmless: after the first call, no tree or handler is
            // disposed again.
            if (!this._disposed)
            {
                // Only live trees are disposed here; trees in the detached map are disposed one at
                // a time by EraseElement.
                foreach (KeyValuePair<string, ElementTree> item in this._trees)
                {
                    item.Value.Dispose();
                }
                // The handler exists only after a tree with a non-null root was created, so it can
                // still be null here.
                if (null != this._handler)
                {
                    this._handler.Dispose();
                }

                // Only the explicit Dispose path drops the map reference; EraseElement checks for
                // that null.
                if (disposing)
                {
                    this._trees = null;
                }
            }

            // This is set outside the guard, so the flag ends up true whichever path reached this
            // method.
            this._disposed = true;
        }

        /// <summary>
        /// Erase element
        /// </summary>
        /// <param name="id">id of root</param>
        private void EraseElement(ulong id)
        {
            ElementTree tree;
            // Ids that were never detached by OnRootDeleting, or were already erased, are ignored.
            if (false == this._detachTrees.TryGetValue(id, out tree))
            { 
                return;
            }

            // Each id in SlotIds was returned by Connect in _CreateTree, so disconnecting them all
            // detaches this tree from the root's signals before it is disposed.
            foreach (ulong slot in tree.SlotIds)
            {
                tree.GetRoot().Disconnect(slot);
            }

            // The entry is removed before the emptiness check below, so erasing the last detached
            // tree counts as empty.
            this._detachTrees.Remove(id);
            tree.Dispose();

            // The map is null after Dispose(true), which is why the check accepts null as empty.
            // For example, with no live trees and one detached tree, erasing that tree leaves both
            // maps empty and takes this branch.
            if ((null == this._trees || 0 == this._trees.Count)
                && 0 == this._detachTrees.Count)
            {
                // This uses the same "TreeProvider" key that _CreateTree passed to
                // AttachEraseCallback.
                ElementServer.Instance.NotifyDetachEraseCallback("TreeProvider");

                // The handler is nulled as well as disposed, so the next _CreateTree builds a
                // fresh handler and attaches the erase callback again.
                if (null != this._handler)
                {
                    this._handler.Dispose();
                    this._handler = null;
                }
            }
        }
        
        /// <summary>
        /// Get Tree
        /// </summary>
        /// <param name="name">name of Tree</param>
        /// <returns>Tree</returns>
        public ITree GetTree(string name)
        {
            ElementTree tree;
            lock (this._lock)
            {
                // Lookup and insert share one lock, so two threads asking for the same new name
                // get one tree, not two.
                if (false == this._trees.TryGetValue(name, out tree))
                {
                    // The new tree is stored even when its root was null and no slots were
                    // connected, so later calls return that same unconnected tree.
                    tree = this._CreateTree(name);
                    this._trees.Add(name, tree);
                }
            }

            // The tree is returned outside the lock, and no lock is held while the caller uses it.
            return tree;
        }

        /// <summary>
        /// Create Tree
        /// </summary>
        /// <param name="name">name of tree</param>
        /// <returns>empty tree</returns>
        private ElementTree _CreateTree(string name)
        {
            // Connect signal
            ElementTree result = new ElementTree(name);
            // The root is needed both to connect slots and, through SlotIds, for EraseElement to
            // disconnect them later.
            IRoot r = result.GetRoot();
            // A tree without a root gets no slots, and its creation does not create the shared
            // handler.
            if (null == r)
            {
                return result;
            }

            // The handler and the erase callback are created only with the first rooted tree;
            // later trees reuse the same handler.
            if (null == this._handler)
            {
                this._handler = new SignalHandler();
                ElementServer.Instance.AttachEraseCallback("TreeProvider", this.EraseElement);
            }

            ulong slot = 0;
            // Root deletion is filtered with a Types value from the Base namespace rather than a
            // project element type. Its callback moves the tree into the detached map.
            slot = r.Connect(this._handler.CreateSlot(this.OnRootDeleting, Events.Deleting, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            // Every slot id is recorded right after Connect, so EraseElement can undo exactly the
            // connections made here.
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnPouCreated, Events.Created, Project.Types.Pou));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnPouDeleting, Events.Deleting, Project.Types.Pou));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnPouUpdating, Events.Updating, Project.Types.Pou));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnPouUpdated, Events.Updated, Project.Types.Pou));
            result.SlotIds.Add(slot);

            // Label events use the same pattern as the POU slots: created, deleting, updating and
            // updated.
            slot = r.Connect(this._handler.CreateSlot(this.OnLabelBaseCreated, Events.Created, Project.Types.LabelBase));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnLabelBaseDeleting, Events.Deleting, Project.Types.LabelBase));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnLabelBaseUpdating, Events.Updating, Project.Types.LabelBase));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnLabelBaseUpdated, Events.Updated, Project.Types.LabelBase));
            result.SlotIds.Add(slot);

            // Only created and deleting are connected for multi-comment settings.
            slot = r.Connect(this._handler.CreateSlot(this.OnMultiCommentSettingCreated, Events.Created, Project.Types.MultiCommentSetting));
            result.SlotIds.Add(slot);
            slot = r.Connect(this._handler.CreateSlot(this.OnMultiCommentSettingDeleting, Events.Deleting, Project.Types.MultiCommentSetting));
            result.SlotIds.Add(slot);

            return result;
        }
        
        #region callback

        /// <summary>
        /// Register root delete callback to tree provider
        /// </summary>
        /// <param name="e">root</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        private bool OnRootDeleting(IElement e, SignalArgs args)
        {
            // A slot can hand over elements of another kind; those are acknowledged with true and
            // not acted on.
            if (false == (e is IRoot))
            {
                return true;
            }

            // Moving the tree between maps happens under the lock, so GetTree and the other
            // callbacks never see it in both maps or in neither.
            lock (this._lock)
            {
                ElementTree item = null; //the disconnection of the tree
                // A root whose name has no live tree, for example one already detached, leaves
                // both maps unchanged.
                this._trees.TryGetValue(e.RootName, out item);
                if (null != item)
                {
                    this._trees.Remove(e.RootName);
                    // Add throws if this element id is already in the detached map.
                    this._detachTrees.Add(e.ElemId, item);
                    // The tree is cleared now and only disposed later, when EraseElement runs for
                    // this id.
                    item.Clear();
                }
            }
            return true;
        }

        /// <summary>
        /// Register pou create callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnPouCreated(IElement e, SignalArgs args)
        {
            // The slot filters by Project.Types.Pou, and this type test is a second check before
            // the element is cast.
            if (false == (e is IPou))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                // Events for a root name with no live tree, including a tree detached by
                // OnRootDeleting, are dropped.
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    // The cast picks which ElementTree overload runs; IPrgPou is tested first,
                    // then IFbPou.
                    if (e is IPrgPou)
                    {
                        tree.OnPouCreated((IPrgPou)e, args);
                    }
                    else if (e is IFbPou)
                    {
                        tree.OnPouCreated((IFbPou)e, args);
                    }
                    else
                    {
                        // Any IPou that is neither an IPrgPou nor an IFbPou is cast to IFunPou
                        // here.
                        tree.OnPouCreated((IFunPou)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register pou deleting callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnPouDeleting(IElement e, SignalArgs args)
        {
            // Routing is the same as in OnPouCreated, but it calls the tree's deleting overloads.
            if (false == (e is IPou))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    // IPrgPou is checked first, then IFbPou, and anything else is cast to IFunPou.
                    if (e is IPrgPou)
                    {
                        tree.OnPouDeleting((IPrgPou)e, args);
                    }
                    else if (e is IFbPou)
                    {
                        tree.OnPouDeleting((IFbPou)e, args);
                    }
                    else
                    {
                        tree.OnPouDeleting((IFunPou)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register pou updating callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnPouUpdating(IElement e, SignalArgs args)
        {
            // Updating events reach the tree only for renames and moves, which the next check
            // decides.
            if (false == (e is IPou))
            {
                return true;
            }

            string v;
            // The out value is discarded; only the presence of either key matters. An update that
            // carries neither "RenameElement" nor "Move_Element" returns before the lock is taken.
            if (false == args.TryGetValue("RenameElement", out v)
                && false == args.TryGetValue("Move_Element", out v))
            {
                return true;
            }

            // The key check runs outside the lock, so filtered updates never wait on other
            // callbacks.
            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    if (e is IPrgPou)
                    {
                        tree.OnPouUpdating((IPrgPou)e, args);
                    }
                    else if (e is IFbPou)
                    {
                        tree.OnPouUpdating((IFbPou)e, args);
                    }
                    else
                    {
                        tree.OnPouUpdating((IFunPou)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register pou updated callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnPouUpdated(IElement e, SignalArgs args)
        {
            // This mirrors OnPouUpdating and uses the same two key filters, but it calls the
            // tree's updated overloads.
            if (false == (e is IPou))
            {
                return true;
            }

            string v;
            // An updated event without a rename or move key is acknowledged and not forwarded.
            if (false == args.TryGetValue("RenameElement", out v)
                && false == args.TryGetValue("Move_Element", out v))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    if (e is IPrgPou)
                    {
                        tree.OnPouUpdated((IPrgPou)e, args);
                    }
                    else if (e is IFbPou)
                    {
                        tree.OnPouUpdated((IFbPou)e, args);
                    }
                    else
                    {
                        tree.OnPouUpdated((IFunPou)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register labelbase create callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnLabelBaseCreated(IElement e, SignalArgs args)
        {
            // Label events are routed like POU events, but the concrete kinds are structure data,
            // local label and global label.
            if (false == (e is ILabelBase))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    // IStructureData is tested first, then ILocalLabel; any other ILabelBase is
                    // cast to IGlobalLabel.
                    if (e is IStructureData)
                    {
                        tree.OnLabelBaseCreated((IStructureData)e, args);
                    }
                    else if (e is ILocalLabel)
                    {
                        tree.OnLabelBaseCreated((ILocalLabel)e, args);
                    }
                    else
                    {
                        // The cast to IGlobalLabel is the fallback for every label that is neither
                        // structure data nor local.
                        tree.OnLabelBaseCreated((IGlobalLabel)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register labelbase deleting callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnLabelBaseDeleting(IElement e, SignalArgs args)
        {
            // Deleting labels are routed by the same type order as in OnLabelBaseCreated.
            if (false == (e is ILabelBase))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    if (e is IStructureData)
                    {
                        tree.OnLabelBaseDeleting((IStructureData)e, args);
                    }
                    else if (e is ILocalLabel)
                    {
                        tree.OnLabelBaseDeleting((ILocalLabel)e, args);
                    }
                    else
                    {
                        tree.OnLabelBaseDeleting((IGlobalLabel)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register labelbase updating callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnLabelBaseUpdating(IElement e, SignalArgs args)
        {
            // As with POUs, label updating is forwarded only for renames and moves.
            if (false == (e is ILabelBase))
            {
                return true;
            }

            // The discarded out value is shared by both lookups; finding either key is enough to
            // continue.
            string v;
            if (false == args.TryGetValue("RenameElement", out v)
                && false == args.TryGetValue("Move_Element", out v))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    if (e is IStructureData)
                    {
                        tree.OnLabelBaseUpdating((IStructureData)e, args);
                    }
                    else if (e is ILocalLabel)
                    {
                        tree.OnLabelBaseUpdating((ILocalLabel)e, args);
                    }
                    else
                    {
                        tree.OnLabelBaseUpdating((IGlobalLabel)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register labelbase updated callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnLabelBaseUpdated(IElement e, SignalArgs args)
        {
            // This follows OnLabelBaseUpdating step for step but calls the tree's updated
            // overloads.
            if (false == (e is ILabelBase))
            {
                return true;
            }

            // An update without a rename or move key is acknowledged without taking the lock.
            string v;
            if (false == args.TryGetValue("RenameElement", out v)
                && false == args.TryGetValue("Move_Element", out v))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    if (e is IStructureData)
                    {
                        tree.OnLabelBaseUpdated((IStructureData)e, args);
                    }
                    else if (e is ILocalLabel)
                    {
                        tree.OnLabelBaseUpdated((ILocalLabel)e, args);
                    }
                    else
                    {
                        tree.OnLabelBaseUpdated((IGlobalLabel)e, args);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Register multicommentsetting create callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnMultiCommentSettingCreated(IElement e, SignalArgs args)
        {
            // Multi-comment settings have a single interface, so the element is forwarded without
            // further type dispatch.
            if (false == (e is IMultiCommentSetting))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                // The tree is found by RootName under the lock, as in the other callbacks; a
                // missing tree drops the event.
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    tree.OnMultiCommentSettingCreated((IMultiCommentSetting)e, args);
                }
            }
            return true;
        }

        /// <summary>
        /// Register multi-comment setting deleting callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnMultiCommentSettingDeleting(IElement e, SignalArgs args)
        {
            // Routing is the same as in OnMultiCommentSettingCreated, forwarding to the tree's
            // deleting handler.
            if (false == (e is IMultiCommentSetting))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    tree.OnMultiCommentSettingDeleting((IMultiCommentSetting)e, args);
                }
            }
            return true;
        }

        /// <summary>
        /// Register multi-comment setting updating  callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnMultiCommentSettingUpdating(IElement e, SignalArgs args)
        {
            // Unlike the POU and label updating callbacks, this one applies no rename or move key
            // filter.
            if (false == (e is IMultiCommentSetting))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    tree.OnMultiCommentSettingUpdating((IMultiCommentSetting)e, args);
                }
            }
            return true;
        }

        /// <summary>
        /// Register multi-comment setting updated callback
        /// </summary>
        /// <param name="e">element</param>
        /// <param name="args">args</param>
        /// <returns>true-handle OK</returns>
        public bool OnMultiCommentSettingUpdated(IElement e, SignalArgs args)
        {
            // Updated events for multi-comment settings are also forwarded without checking the
            // args keys.
            if (false == (e is IMultiCommentSetting))
            {
                return true;
            }

            lock (this._lock)
            {
                ElementTree tree = null;
                this._trees.TryGetValue(e.RootName, out tree);
                if (null != tree)
                {
                    tree.OnMultiCommentSettingUpdated((IMultiCommentSetting)e, args);
                }
            }
            return true;
        }
        #endregion
    }
}
