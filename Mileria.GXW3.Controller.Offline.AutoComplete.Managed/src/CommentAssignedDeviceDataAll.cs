/*
 * Builds and caches the auto-complete list of comment-assigned devices for one element and sub
 * type, and rebuilds it only when the element, the sub type or the Invalidated flag has changed.
 * Initialize reads the project's common option, parses its arguments, connects signal slots once,
 * then clears the table and calls MakeData. The slot callbacks and OptionChanged only set
 * Invalidated, so the rebuild happens lazily on the next Initialize. InvalidateData disconnects
 * all five slots, zeroes their ids and clears the table, so the next accepted Initialize
 * reconnects and rebuilds.
 */
using System;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class CommentAssignedDeviceDataAll : CommentAssignedDeviceData
    {
        #region Field
        /// <summary>
        /// Element id the current table was built for; Initialize compares it with the incoming id
        /// to decide whether to rebuild.
        /// </summary>
        ulong ElementId;
        /// <summary>
        /// Set once the handler has been released, so a second Dispose call does not touch it
        /// again.
        /// </summary>
        private bool m_bDisposed;
        /// <summary>
        /// Creates the callback slots connected in Initialize; it is disposed only on an explicit
        /// Dispose.
        /// </summary>
        private SignalHandler m_sigHandler;
        /// <summary>
        /// Slot ids use zero as "not connected"; Initialize connects only while an id is zero, and
        /// InvalidateData resets each id to zero after disconnecting it.
        /// </summary>
        private ulong m_slotIdLocalDeviceCommentUpdated;
        private ulong m_slotIdLocalDeviceCommentDeleted;
        private ulong m_slotIdGlobalDeviceCommentUpdated;
        private ulong m_slotIdGlobalDeviceCommentDeleted;
        private ulong m_slotIdMultiCommentSettingUpdated;
        /// <summary>
        /// The exact element the multi-comment slot was connected to, kept so InvalidateData
        /// disconnects from that same element.
        /// </summary>
        private IElement m_multiCommentSetting;
        /// <summary>
        /// Starts at -1, which is also a valid sub type, so the first build is forced by
        /// Invalidated rather than by this value.
        /// </summary>
        private int SubType = -1;
        /// <summary>
        /// Starts true, so the first Initialize that passes the checks always builds the table.
        /// </summary>
        private bool Invalidated = true;
        #endregion Field
        #region Constructor
        internal CommentAssignedDeviceDataAll()
        {
            m_sigHandler = new SignalHandler();
            // The table is created once here; Initialize and InvalidateData only clear it and
            // never replace it.
            m_dataTable = CreateDataTable();
        }
        #endregion Constructor
        #region Override the Dispose function
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                // Managed resources are released only on an explicit Dispose, not from a finalizer
                // path.
                if (disposing && m_sigHandler != null)
                {
                    m_sigHandler.Dispose();
                    m_sigHandler = null;
                }

                m_bDisposed = true;
            }

            // The base class is disposed on every call, even when this instance was already
            // disposed.
            base.Dispose(disposing);
        }
        #endregion
        #region Methods
        //subType is -1/0/1.
        public override void Initialize(object subType, object initData)
        {
            // Defaults to enabled, so a project without a common option still gets the list.
            bool bAutoCompleteCommentAssignedDevice = true;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ICommonOption commonOpt = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Option.Types.CommonOption) as ICommonOption;
                if (null != commonOpt)
                {
                    // The option value is unboxed directly to bool.
                    bAutoCompleteCommentAssignedDevice = (bool)commonOpt["AutoCompleteCommentAssignedDevice"];
                }
            }

            // When the option is off, nothing is connected, built or marked valid; any existing
            // table contents stay as they are.
            if(!bAutoCompleteCommentAssignedDevice)
            {
                // Nothing to do
                return;
            }

            // The id stays NotElementId when initData is neither a pair of ulongs nor a single
            // ulong.
            ulong ulElementId = NotElementId;
            var intSubType = 0;

            if (initData is Tuple<ulong, ulong>)
            {
                // For a pair, only the second item is used as the element id; the first is
                // ignored.
                ulElementId = (initData as Tuple<ulong, ulong>).Item2;
            }
            else if (initData is ulong)
            {
                ulElementId = (ulong)initData;
            }

            // Anything other than a boxed int of -1, 0 or 1 returns without changing the cached
            // id, sub type or flag.
            if (null == subType || !(subType is int) || 
                  ( -1 != (int)subType && 0 != (int)subType && 1 != (int)subType ))
            {
                return;
            }
            intSubType = (int)subType;

            // Cache hit example: calling Initialize(0, 5UL) twice with no signal in between makes
            // the second call return here without touching the table.
            if ( !Invalidated 
                && ulElementId == ElementId
                && intSubType == SubType )
            {// Nothing to do
                return;
            }
            // The new key is stored before building, so a later call with the same key is treated
            // as cached once Invalidated is cleared.
            ElementId = ulElementId;
            SubType = intSubType;

            //Register events
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The multi-comment slot is connected only once, to the first MultiCommentSetting
                // under the project root.
                if (0 == m_slotIdMultiCommentSettingUpdated)
                {
                    IRoot projElem = entityProvider.FindRoot("Project");
                    m_multiCommentSetting = ((IElement)projElem).FindFirstDescendant(Project.Types.MultiCommentSetting);
                    m_slotIdMultiCommentSettingUpdated = m_multiCommentSetting.Connect(m_sigHandler.CreateSlot(new CallBack(MultiCommentSettingUpdated), Events.Updated, Project.Types.MultiCommentSetting));
                }
                // All four device comment slots are connected together, gated only by the
                // local-updated id, because InvalidateData clears all four at the same time.
                if (0 == m_slotIdLocalDeviceCommentUpdated)
                {
                    IRoot projElem = entityProvider.FindRoot("Project");
                    // Updates and deletions of local and global device comments all route to
                    // DeviceCommentUpdated, which only marks the data stale.
                    m_slotIdLocalDeviceCommentUpdated = ((IElement)projElem).Connect(m_sigHandler.CreateSlot(new CallBack(DeviceCommentUpdated), Events.Updated, Project.Types.LocalDeviceComment));
                    m_slotIdLocalDeviceCommentDeleted = ((IElement)projElem).Connect(m_sigHandler.CreateSlot(new CallBack(DeviceCommentUpdated), Events.Deleted, Project.Types.LocalDeviceComment));
                    m_slotIdGlobalDeviceCommentUpdated = ((IElement)projElem).Connect(m_sigHandler.CreateSlot(new CallBack(DeviceCommentUpdated), Events.Updated, Project.Types.GlobalDeviceComment));
                    m_slotIdGlobalDeviceCommentDeleted = ((IElement)projElem).Connect(m_sigHandler.CreateSlot(new CallBack(DeviceCommentUpdated), Events.Deleted, Project.Types.GlobalDeviceComment));
                }
            }

            //Make data
            m_dataTable.Clear();
            // The table is cleared first so rows from the previous element or sub type are not
            // kept, then rebuilt with an empty filter string.
            MakeData(ulElementId, "", intSubType);

            // Cleared only after MakeData returns, so if MakeData throws, the flag stays true and
            // the next call retries.
            Invalidated = false;
        }

        /// <summary>
        /// Disconnects every slot and marks the data stale; after this, no further change signals
        /// arrive until Initialize reconnects.
        /// </summary>
        public override void InvalidateData()
        {
            //
            // Unregister slots
            //
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot projElem = entityProvider.FindRoot("Project");
                // Each id is disconnected only if nonzero, so calling this twice or before any
                // Initialize is harmless.
                if (0 != m_slotIdLocalDeviceCommentUpdated)
                {
                    ((IElement)projElem).Disconnect(m_slotIdLocalDeviceCommentUpdated);
                    m_slotIdLocalDeviceCommentUpdated = 0;
                }
                if (0 != m_slotIdLocalDeviceCommentDeleted)
                {
                    ((IElement)projElem).Disconnect(m_slotIdLocalDeviceCommentDeleted);
                    m_slotIdLocalDeviceCommentDeleted = 0;
                }
                if (0 != m_slotIdGlobalDeviceCommentUpdated)
                {
                    ((IElement)projElem).Disconnect(m_slotIdGlobalDeviceCommentUpdated);
                    m_slotIdGlobalDeviceCommentUpdated = 0;
                }
                if (0 != m_slotIdGlobalDeviceCommentDeleted)
                {
                    ((IElement)projElem).Disconnect(m_slotIdGlobalDeviceCommentDeleted);
                    m_slotIdGlobalDeviceCommentDeleted = 0;
                }
             }
             // The multi-comment slot lives on a different element from the project root, so it is
             // disconnected through the stored element.
             if (0 != m_slotIdMultiCommentSettingUpdated)
             {
                if (null != m_multiCommentSetting)
                {
                    m_multiCommentSetting.Disconnect(m_slotIdMultiCommentSettingUpdated);
                    m_multiCommentSetting = null;
                }
                // The id is reset even when no element was stored, so the next Initialize
                // reconnects.
                m_slotIdMultiCommentSettingUpdated = 0;
             }

            // The table is cleared but kept, because Initialize reuses it without recreating it.
            m_dataTable.Clear();
            Invalidated = true;
        }

        /// <summary>
        /// A device comment change does not rebuild immediately; it only forces the next Initialize
        /// past its cache check.
        /// </summary>
        private bool DeviceCommentUpdated( IElement sender, SignalArgs e )
        {
            Invalidated = true;
            return true;
        }

        /// <summary>
        /// Any option change forces the next Initialize to rebuild, including a re-read of the
        /// AutoCompleteCommentAssignedDevice option.
        /// </summary>
        public override bool OptionChanged()
        {
            Invalidated = true;
            return true;
        }

        private bool MultiCommentSettingUpdated( IElement sender, SignalArgs e )
        {
            // Only updates that carry one of these two values invalidate the list; other
            // multi-comment setting changes are ignored.
            if ( e.ContainsValue( "SetVisibleNo." )
            ||   e.ContainsValue( "SetAllCommentMultiSetting." )
            )
            {
                Invalidated = true;
            }
            // Returns true whether or not the update was relevant.
            return true;
        }
        #endregion Method
    }
}
