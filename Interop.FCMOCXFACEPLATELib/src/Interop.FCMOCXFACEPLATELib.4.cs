/*
 * Declares the COM interop face of the faceplate control. The event interface lists the control's
 * nine events, and its ComEventInterface attribute names the provider type through which the
 * runtime routes subscriptions. The coclass interface joins the dispatch interface with those
 * events, and its CoClass attribute lets code write new FCMOcxFacePlate() to get an
 * FCMOcxFacePlateClass instance. The provider implements each interface event by forwarding the
 * delegate to its own add_ and remove_ methods, while the class's properties and events have no
 * managed body and are supplied by the runtime.
 */
namespace FCMOCXFACEPLATELib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event side of the faceplate coclass: the add/remove pairs that
    /// _DFCMOcxFacePlateEvents_EventProvider implements over the control's connection point.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_DFCMOcxFacePlateEvents), typeof(_DFCMOcxFacePlateEvents_EventProvider))]
    public interface _DFCMOcxFacePlateEvents_Event
    {
        /// <summary>
        /// Subscribing through this interface is routed by the runtime to the provider type named
        /// in the ComEventInterface attribute.
        /// </summary>
        event _DFCMOcxFacePlateEvents_DetailClickEventHandler DetailClick;
        event _DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler RemoveOpeMark;
        event _DFCMOcxFacePlateEvents_BitSetEventHandler BitSet;
        event _DFCMOcxFacePlateEvents_WordSetEventHandler WordSet;
        event _DFCMOcxFacePlateEvents_ModalCheckEventHandler ModalCheck;
        event _DFCMOcxFacePlateEvents_ItemOperationEventHandler ItemOperation;
        event _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler IsRemovableLockoutTag;
        event _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler GetOpeMarkList;
        event _DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler UserAuthorityChange;
    }

    /// <summary>
    /// Coclass interface of the faceplate control: methods and events together, created as
    /// FCMOcxFacePlateClass.
    /// </summary>
    [ComImport, Guid("2525E3D4-1DC6-11D5-98E1-0050BF0AD007"), CoClass(typeof(FCMOcxFacePlateClass))]
    public interface FCMOcxFacePlate : _DFCMOcxFacePlate, _DFCMOcxFacePlateEvents_Event
    {
    }

    /// <summary>The provider's add/remove pairs are the interface's events.</summary>
    internal sealed partial class _DFCMOcxFacePlateEvents_EventProvider
    {
        /// <summary>
        /// Each event is implemented explicitly, so it is reachable only through the interface; add
        /// and remove simply forward the delegate to the provider's matching add_ and remove_
        /// methods, and an event added to the interface needs a matching line here.
        /// </summary>
        event _DFCMOcxFacePlateEvents_DetailClickEventHandler _DFCMOcxFacePlateEvents_Event.DetailClick { add { add_DetailClick(value); } remove { remove_DetailClick(value); } }
        event _DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler _DFCMOcxFacePlateEvents_Event.RemoveOpeMark { add { add_RemoveOpeMark(value); } remove { remove_RemoveOpeMark(value); } }
        event _DFCMOcxFacePlateEvents_BitSetEventHandler _DFCMOcxFacePlateEvents_Event.BitSet { add { add_BitSet(value); } remove { remove_BitSet(value); } }
        event _DFCMOcxFacePlateEvents_WordSetEventHandler _DFCMOcxFacePlateEvents_Event.WordSet { add { add_WordSet(value); } remove { remove_WordSet(value); } }
        event _DFCMOcxFacePlateEvents_ModalCheckEventHandler _DFCMOcxFacePlateEvents_Event.ModalCheck { add { add_ModalCheck(value); } remove { remove_ModalCheck(value); } }
        event _DFCMOcxFacePlateEvents_ItemOperationEventHandler _DFCMOcxFacePlateEvents_Event.ItemOperation { add { add_ItemOperation(value); } remove { remove_ItemOperation(value); } }
        event _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler _DFCMOcxFacePlateEvents_Event.IsRemovableLockoutTag { add { add_IsRemovableLockoutTag(value); } remove { remove_IsRemovableLockoutTag(value); } }
        event _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler _DFCMOcxFacePlateEvents_Event.GetOpeMarkList { add { add_GetOpeMarkList(value); } remove { remove_GetOpeMarkList(value); } }
        event _DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler _DFCMOcxFacePlateEvents_Event.UserAuthorityChange { add { add_UserAuthorityChange(value); } remove { remove_UserAuthorityChange(value); } }
    }

    /// <summary>Properties and events of the coclass, served by the control through its connection point.</summary>
    public partial class FCMOcxFacePlateClass
    {
        /// <summary>
        /// DispIds -504 and -514 are the standard dispatch IDs for the BorderStyle and Enabled
        /// stock properties of an ActiveX control; the InternalCall accessors have no managed body,
        /// so each get or set goes through the runtime to the COM object.
        /// </summary>
        [DispId(-504)]
        public virtual extern short BorderStyle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-514)]
        public virtual extern bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Like the properties, these events are extern and have no managed body; the runtime
        /// supplies them for the COM class.
        /// </summary>
        public virtual extern event _DFCMOcxFacePlateEvents_DetailClickEventHandler DetailClick;
        public virtual extern event _DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler RemoveOpeMark;
        public virtual extern event _DFCMOcxFacePlateEvents_BitSetEventHandler BitSet;
        public virtual extern event _DFCMOcxFacePlateEvents_WordSetEventHandler WordSet;
        public virtual extern event _DFCMOcxFacePlateEvents_ModalCheckEventHandler ModalCheck;
        public virtual extern event _DFCMOcxFacePlateEvents_ItemOperationEventHandler ItemOperation;
        public virtual extern event _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler IsRemovableLockoutTag;
        public virtual extern event _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler GetOpeMarkList;
        public virtual extern event _DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler UserAuthorityChange;
    }
}
