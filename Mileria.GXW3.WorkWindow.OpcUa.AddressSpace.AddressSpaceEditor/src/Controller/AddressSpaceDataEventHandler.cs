/*
 * A single shared instance carries the editor's data change notifications. Callers reach it
 * through Instance, subscribe to DataChanged, and call RaiseDataChanged with a change kind and,
 * optionally, the affected data. Each subscriber receives new event args built from those two
 * values. The file also defines the event args classes and ExpandCollapseState, a tree of per-row
 * expansion records.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Controller
{
    /// <summary>
    /// Raises data changed events for the address space editor
    /// </summary>
    public sealed class AddressSpaceDataEventHandler
    {
        /// <summary>
        /// Created eagerly when the type is initialized, so every Instance read returns this same
        /// object.
        /// </summary>
        private static readonly AddressSpaceDataEventHandler _instance = new AddressSpaceDataEventHandler();

        /// <summary>
        /// Private so no other instances can exist and all subscribers share one event.
        /// </summary>
        private AddressSpaceDataEventHandler()
        { }
        
        public event EventHandler<DataChangedEventArgs> DataChanged;

        /// <summary>
        /// Raise Data Changed
        /// </summary>
        public void RaiseDataChanged(DataChangedType dataChangedType, IAddressSpaceData data = null)
        {
            
            // With no subscribers nothing is raised; data stays null when the caller omits it.
            if (DataChanged != null)
                DataChanged(this, new DataChangedEventArgs{ DataChangesType = dataChangedType , data = data } );
        }

        /// Singleton Design pattern
        public static AddressSpaceDataEventHandler Instance
        {
            get
            {
                return _instance;
            }
        }
    }

    public enum DataChangedType
    {
        Updated,

        Deserialized,

        Modified,
        
        Display
    }

    public class DataChangedEventArgs : EventArgs
    {
        public DataChangedType DataChangesType { get; set; }
        public IAddressSpaceData data { get; set; }
    }

    public class DataSizeChangedEventArgs : EventArgs
    {
        public long FileSize { get; set; }
        public long CacheSize { get; set; }
    }

    public class ExpandCollapseState
    {
        public ulong TraceId;

        public long RowId;

        public AddressSpaceObjectType ObjectType;

        /// <summary>
        /// Nested child records, so one state can describe a whole subtree.
        /// </summary>
        public List<ExpandCollapseState> ChildStates;
    }


}
