/*
 * Hosts an ActiveX control as a Windows Forms control through AxHost and exposes its COM interface
 * as typed .NET properties, methods and events. AxHost calls AttachInterfaces to store the
 * control's dispatch interface in ocx, then CreateSink connects an event multicaster to the
 * control's event connection point, and DetachSink later disconnects it. The wrapper methods and
 * the BorderStyle property forward each call to ocx and throw InvalidActiveXStateException while
 * ocx is still null. The internal RaiseOn methods invoke the delegate fields that the public event
 * accessors update with a lock-free compare-and-swap loop.
 */
namespace AxFCMOCXFACEPLATELib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The Clsid attribute names the COM class AxHost creates. DefaultEvent makes DetailClick the
    /// event the designer wires on double-click, and DesignTimeVisible lets the control appear on
    /// design surfaces.
    /// </summary>
    [AxHost.ClsidAttribute("{2525e3d6-1dc6-11d5-98e1-0050bf0ad007}"), DefaultEvent("DetailClick"), DesignTimeVisible(true)]
    public class AxFCMOcxFacePlate : AxHost
    {
        /// <summary>
        /// Typed view of the hosted control. It stays null until AttachInterfaces succeeds, and
        /// every null check below keys off this field.
        /// </summary>
        private FCMOCXFACEPLATELib._DFCMOcxFacePlate ocx;
        /// <summary>
        /// Sink object created in CreateSink with a reference back to this control. It is kept in a
        /// field so it lives as long as the connection.
        /// </summary>
        private AxFCMOcxFacePlateEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the control's event interface, made in CreateSink and released in
        /// DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate fields for the public events, this one and those below. Null means no
        /// subscriber, and each field is only ever swapped whole by the accessors.
        /// </summary>
        private EventHandler DetailClickEvent;
        private EventHandler RemoveOpeMarkEvent;
        private _DFCMOcxFacePlateEvents_BitSetEventHandler BitSetEvent;
        private _DFCMOcxFacePlateEvents_WordSetEventHandler WordSetEvent;
        private _DFCMOcxFacePlateEvents_ModalCheckEventHandler ModalCheckEvent;
        private _DFCMOcxFacePlateEvents_ItemOperationEventHandler ItemOperationEvent;
        private _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler IsRemovableLockoutTagEvent;
        private _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler GetOpeMarkListEvent;
        private EventHandler UserAuthorityChangeEvent;

        /// <summary>
        /// Passes the same class id as the Clsid attribute, so AxHost creates the matching COM
        /// control when the handle is built.
        /// </summary>
        public AxFCMOcxFacePlate() : base("2525e3d6-1dc6-11d5-98e1-0050bf0ad007")
        {
        }

        /// <summary>
        /// -504 is the standard COM dispatch id for border style. The attribute keeps the value out
        /// of designer-generated code.
        /// </summary>
        [DispId(-504), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BorderStyle
        {
            get
            {
                // The value lives only in the COM control, so with no control attached there is
                // nothing to read, and the getter fails instead of returning a default.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// -514 is the standard COM dispatch id for Enabled. This override keeps the WinForms and
        /// COM views of the flag in step.
        /// </summary>
        [Browsable(true), DispId(-514), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                // The control's value is trusted only once it is attached and AxHost reports its
                // properties as valid. Before that, the value cached by the base Control is
                // returned, so reading Enabled early does not throw.
                if ((this.ocx != null) && this.PropsValid())
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base value is set first and unconditionally. A value set before the control
                // exists is kept and is reported by the getter's fallback path.
                base.Enabled = value;
                // Unlike BorderStyle, a missing control is not an error here; the value is simply
                // not forwarded.
                if (this.ocx != null)
                {
                    this.ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// The add and remove accessors replace the delegate field atomically instead of taking a
        /// lock. The same loop is repeated for every event in this class.
        /// </summary>
        public event EventHandler DetailClick
        {
            add
            {
                EventHandler handler;
                // Snapshot of the current invocation list. CompareExchange refreshes it when
                // another thread has changed the field meanwhile.
                EventHandler detailClickEvent = this.DetailClickEvent;
                do
                {
                    handler = detailClickEvent;
                    // Delegate.Combine builds a new list and leaves the old one untouched. When
                    // the field is null the result is just value.
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler, value);
                    // The new list is stored only if the field still holds the snapshot, and the
                    // value actually found there is returned. Example: the field holds A and this
                    // call builds A+B. If another thread has meanwhile stored A+C, the swap is
                    // skipped and A+C comes back. That differs from the snapshot, so the loop
                    // retries and stores A+C+B.
                    detailClickEvent = Interlocked.CompareExchange<EventHandler>(ref this.DetailClickEvent, handler3, handler);
                }
                while (detailClickEvent != handler);
            }
            remove
            {
                EventHandler handler;
                EventHandler detailClickEvent = this.DetailClickEvent;
                do
                {
                    handler = detailClickEvent;
                    // Delegate.Remove drops the last occurrence of value. If value was never
                    // added, the list comes back unchanged. Removing the only handler yields null,
                    // which the RaiseOn methods treat as no subscribers.
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler, value);
                    detailClickEvent = Interlocked.CompareExchange<EventHandler>(ref this.DetailClickEvent, handler3, handler);
                }
                while (detailClickEvent != handler);
            }
        }

        /// <summary>
        /// Same lock-free accessor pattern as DetailClick, over RemoveOpeMarkEvent.
        /// </summary>
        public event EventHandler RemoveOpeMark
        {
            add
            {
                EventHandler handler;
                EventHandler removeOpeMarkEvent = this.RemoveOpeMarkEvent;
                do
                {
                    handler = removeOpeMarkEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler, value);
                    removeOpeMarkEvent = Interlocked.CompareExchange<EventHandler>(ref this.RemoveOpeMarkEvent, handler3, handler);
                }
                while (removeOpeMarkEvent != handler);
            }
            remove
            {
                EventHandler handler;
                EventHandler removeOpeMarkEvent = this.RemoveOpeMarkEvent;
                do
                {
                    handler = removeOpeMarkEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler, value);
                    removeOpeMarkEvent = Interlocked.CompareExchange<EventHandler>(ref this.RemoveOpeMarkEvent, handler3, handler);
                }
                while (removeOpeMarkEvent != handler);
            }
        }

        /// <summary>
        /// Same lock-free accessor pattern, with a typed handler whose argument object carries the
        /// event's values as public fields.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_BitSetEventHandler BitSet
        {
            add
            {
                _DFCMOcxFacePlateEvents_BitSetEventHandler handler;
                _DFCMOcxFacePlateEvents_BitSetEventHandler bitSetEvent = this.BitSetEvent;
                do
                {
                    handler = bitSetEvent;
                    _DFCMOcxFacePlateEvents_BitSetEventHandler handler3 = (_DFCMOcxFacePlateEvents_BitSetEventHandler)Delegate.Combine(handler, value);
                    bitSetEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_BitSetEventHandler>(ref this.BitSetEvent, handler3, handler);
                }
                while (bitSetEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_BitSetEventHandler handler;
                _DFCMOcxFacePlateEvents_BitSetEventHandler bitSetEvent = this.BitSetEvent;
                do
                {
                    handler = bitSetEvent;
                    _DFCMOcxFacePlateEvents_BitSetEventHandler handler3 = (_DFCMOcxFacePlateEvents_BitSetEventHandler)Delegate.Remove(handler, value);
                    bitSetEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_BitSetEventHandler>(ref this.BitSetEvent, handler3, handler);
                }
                while (bitSetEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern over WordSetEvent. Its argument carries an item string and a
        /// double.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_WordSetEventHandler WordSet
        {
            add
            {
                _DFCMOcxFacePlateEvents_WordSetEventHandler handler;
                _DFCMOcxFacePlateEvents_WordSetEventHandler wordSetEvent = this.WordSetEvent;
                do
                {
                    handler = wordSetEvent;
                    _DFCMOcxFacePlateEvents_WordSetEventHandler handler3 = (_DFCMOcxFacePlateEvents_WordSetEventHandler)Delegate.Combine(handler, value);
                    wordSetEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_WordSetEventHandler>(ref this.WordSetEvent, handler3, handler);
                }
                while (wordSetEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_WordSetEventHandler handler;
                _DFCMOcxFacePlateEvents_WordSetEventHandler wordSetEvent = this.WordSetEvent;
                do
                {
                    handler = wordSetEvent;
                    _DFCMOcxFacePlateEvents_WordSetEventHandler handler3 = (_DFCMOcxFacePlateEvents_WordSetEventHandler)Delegate.Remove(handler, value);
                    wordSetEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_WordSetEventHandler>(ref this.WordSetEvent, handler3, handler);
                }
                while (wordSetEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern over ModalCheckEvent. Its argument carries a short value.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_ModalCheckEventHandler ModalCheck
        {
            add
            {
                _DFCMOcxFacePlateEvents_ModalCheckEventHandler handler;
                _DFCMOcxFacePlateEvents_ModalCheckEventHandler modalCheckEvent = this.ModalCheckEvent;
                do
                {
                    handler = modalCheckEvent;
                    _DFCMOcxFacePlateEvents_ModalCheckEventHandler handler3 = (_DFCMOcxFacePlateEvents_ModalCheckEventHandler)Delegate.Combine(handler, value);
                    modalCheckEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_ModalCheckEventHandler>(ref this.ModalCheckEvent, handler3, handler);
                }
                while (modalCheckEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_ModalCheckEventHandler handler;
                _DFCMOcxFacePlateEvents_ModalCheckEventHandler modalCheckEvent = this.ModalCheckEvent;
                do
                {
                    handler = modalCheckEvent;
                    _DFCMOcxFacePlateEvents_ModalCheckEventHandler handler3 = (_DFCMOcxFacePlateEvents_ModalCheckEventHandler)Delegate.Remove(handler, value);
                    modalCheckEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_ModalCheckEventHandler>(ref this.ModalCheckEvent, handler3, handler);
                }
                while (modalCheckEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern over ItemOperationEvent. Its argument carries item and result
        /// strings.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_ItemOperationEventHandler ItemOperation
        {
            add
            {
                _DFCMOcxFacePlateEvents_ItemOperationEventHandler handler;
                _DFCMOcxFacePlateEvents_ItemOperationEventHandler itemOperationEvent = this.ItemOperationEvent;
                do
                {
                    handler = itemOperationEvent;
                    _DFCMOcxFacePlateEvents_ItemOperationEventHandler handler3 = (_DFCMOcxFacePlateEvents_ItemOperationEventHandler)Delegate.Combine(handler, value);
                    itemOperationEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_ItemOperationEventHandler>(ref this.ItemOperationEvent, handler3, handler);
                }
                while (itemOperationEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_ItemOperationEventHandler handler;
                _DFCMOcxFacePlateEvents_ItemOperationEventHandler itemOperationEvent = this.ItemOperationEvent;
                do
                {
                    handler = itemOperationEvent;
                    _DFCMOcxFacePlateEvents_ItemOperationEventHandler handler3 = (_DFCMOcxFacePlateEvents_ItemOperationEventHandler)Delegate.Remove(handler, value);
                    itemOperationEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_ItemOperationEventHandler>(ref this.ItemOperationEvent, handler3, handler);
                }
                while (itemOperationEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern over IsRemovableLockoutTagEvent. Its argument carries an int
        /// value.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler IsRemovableLockoutTag
        {
            add
            {
                _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler;
                _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler isRemovableLockoutTagEvent = this.IsRemovableLockoutTagEvent;
                do
                {
                    handler = isRemovableLockoutTagEvent;
                    _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler3 = (_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler)Delegate.Combine(handler, value);
                    isRemovableLockoutTagEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler>(ref this.IsRemovableLockoutTagEvent, handler3, handler);
                }
                while (isRemovableLockoutTagEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler;
                _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler isRemovableLockoutTagEvent = this.IsRemovableLockoutTagEvent;
                do
                {
                    handler = isRemovableLockoutTagEvent;
                    _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler3 = (_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler)Delegate.Remove(handler, value);
                    isRemovableLockoutTagEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler>(ref this.IsRemovableLockoutTagEvent, handler3, handler);
                }
                while (isRemovableLockoutTagEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern over GetOpeMarkListEvent. Its argument carries five strings.
        /// </summary>
        public event _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler GetOpeMarkList
        {
            add
            {
                _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler;
                _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler getOpeMarkListEvent = this.GetOpeMarkListEvent;
                do
                {
                    handler = getOpeMarkListEvent;
                    _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler3 = (_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler)Delegate.Combine(handler, value);
                    getOpeMarkListEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler>(ref this.GetOpeMarkListEvent, handler3, handler);
                }
                while (getOpeMarkListEvent != handler);
            }
            remove
            {
                _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler;
                _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler getOpeMarkListEvent = this.GetOpeMarkListEvent;
                do
                {
                    handler = getOpeMarkListEvent;
                    _DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler3 = (_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler)Delegate.Remove(handler, value);
                    getOpeMarkListEvent = Interlocked.CompareExchange<_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler>(ref this.GetOpeMarkListEvent, handler3, handler);
                }
                while (getOpeMarkListEvent != handler);
            }
        }

        /// <summary>
        /// Same accessor pattern as DetailClick, over UserAuthorityChangeEvent, using the plain
        /// EventHandler signature.
        /// </summary>
        public event EventHandler UserAuthorityChange
        {
            add
            {
                EventHandler handler;
                EventHandler userAuthorityChangeEvent = this.UserAuthorityChangeEvent;
                do
                {
                    handler = userAuthorityChangeEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler, value);
                    userAuthorityChangeEvent = Interlocked.CompareExchange<EventHandler>(ref this.UserAuthorityChangeEvent, handler3, handler);
                }
                while (userAuthorityChangeEvent != handler);
            }
            remove
            {
                EventHandler handler;
                EventHandler userAuthorityChangeEvent = this.UserAuthorityChangeEvent;
                do
                {
                    handler = userAuthorityChangeEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler, value);
                    userAuthorityChangeEvent = Interlocked.CompareExchange<EventHandler>(ref this.UserAuthorityChangeEvent, handler3, handler);
                }
                while (userAuthorityChangeEvent != handler);
            }
        }

        /// <summary>
        /// This method shows the shape shared by all the wrapper methods below. If the control is
        /// not attached, it throws InvalidActiveXStateException tagged as a method invoke.
        /// Otherwise it passes the arguments unchanged to the COM method of the same name.
        /// </summary>
        public virtual void SetDetail(string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDetail", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDetail(pszString);
        }

        /// <summary>
        /// wData is passed by reference through to the COM call, so any value the control writes
        /// back is seen by the caller's variable.
        /// </summary>
        public virtual void SetData(ref short wData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetData(ref wData);
        }

        /// <summary>
        /// Both colours are passed as unsigned 32-bit values exactly as given; no conversion
        /// happens here.
        /// </summary>
        public virtual void SetOpeMark(string pszString, uint colFore, uint colBack)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetOpeMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOpeMark(pszString, colFore, colBack);
        }

        /// <summary>
        /// The enum value goes straight to the control, so which text slot is set is decided by the
        /// control.
        /// </summary>
        public virtual void SetText(FCMOCXFACEPLATELib.TEXT_ID wId, string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetText(wId, pszString);
        }

        /// <summary>
        /// The tag type, id, text and two colours are forwarded in this order, with no checks on
        /// the id.
        /// </summary>
        public virtual void SetMojiPattern(FCMOCXFACEPLATELib.TAG_TYPE nType, short nId, string pszString, uint colFore, uint colBack)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMojiPattern", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMojiPattern(nType, nId, pszString, colFore, colBack);
        }

        /// <summary>
        /// Forwards an enum-selected colour slot and a raw uint colour value.
        /// </summary>
        public virtual void SetColor(FCMOCXFACEPLATELib.COLOR_ID wId, uint colColor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColor(wId, colColor);
        }

        /// <summary>
        /// This declares a new virtual method with the same signature as Control.Refresh rather
        /// than overriding it. A call through a Control-typed reference runs the base method, while
        /// a call through this type reaches the COM control.
        /// </summary>
        public virtual void Refresh()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Refresh", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }

        /// <summary>
        /// The low and high limits and the grid count are forwarded unchanged; their order or range
        /// is not checked here.
        /// </summary>
        public virtual void SetScale(double dbPVLo, double dbPVHi, short nPVGrid)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetScale", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetScale(dbPVLo, dbPVHi, nPVGrid);
        }

        /// <summary>
        /// Passes the enum id of the button to clear.
        /// </summary>
        public virtual void ButtonClr(FCMOCXFACEPLATELib.BUTTON_ID wId)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ButtonClr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ButtonClr(wId);
        }

        /// <summary>
        /// Forwards a short tag code unchanged.
        /// </summary>
        public virtual void SetTagCode(short nTagCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTagCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetTagCode(nTagCode);
        }

        /// <summary>
        /// Takes no arguments; it only needs an attached control.
        /// </summary>
        public virtual void SetMonitorToolMode()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMonitorToolMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMonitorToolMode();
        }

        /// <summary>
        /// Forwards an id and a string.
        /// </summary>
        public virtual void SetAlmTag(short nId, string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAlmTag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAlmTag(nId, pszString);
        }

        /// <summary>
        /// Same shape as SetAlmTag, calling the COM SetMsgTag method.
        /// </summary>
        public virtual void SetMsgTag(short nId, string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMsgTag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMsgTag(nId, pszString);
        }

        /// <summary>
        /// Like SetData, but adds an int that the control receives as is. As with all ref
        /// parameters here, wData may be changed by the call.
        /// </summary>
        public virtual void SetData1(ref short wData, int bComState)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetData1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetData1(ref wData, bComState);
        }

        /// <summary>
        /// The only wrapper that returns a value. The int from the control is returned unchanged.
        /// </summary>
        public virtual int GetActiveHwnd()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetActiveHwnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int activeHwnd = this.ocx.GetActiveHwnd();
            return activeHwnd;
        }

        /// <summary>
        /// Extends SetData1 with a second int state; wData is again passed by reference.
        /// </summary>
        public virtual void SetData2State(ref short wData, int bComState, int nPlcState)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetData2State", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetData2State(ref wData, bComState, nPlcState);
        }

        /// <summary>
        /// SetScale's three values plus a direction and a base point, forwarded in the same order.
        /// </summary>
        public virtual void SetScaleAndDirection(double dbPVLo, double dbPVHi, short nPVGrid, short nDirection, double dbBasePoint)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetScaleAndDirection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetScaleAndDirection(dbPVLo, dbPVHi, nPVGrid, nDirection, dbBasePoint);
        }

        /// <summary>
        /// Forwards the int unchanged. Nothing here raises UserAuthorityChange; that event is fired
        /// only through RaiseOnUserAuthorityChange.
        /// </summary>
        public virtual void SetUserAuthority(int lUserAuthority)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUserAuthority", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetUserAuthority(lUserAuthority);
        }

        /// <summary>
        /// The int flag is passed as is, so any nonzero value reaches the control unchanged.
        /// </summary>
        public virtual void SetSVLimitExcess(int bExcess)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSVLimitExcess", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSVLimitExcess(bExcess);
        }

        /// <summary>
        /// Nine arguments go to the COM method in the same order: button number, tag code, on text
        /// and colours, off text and colours, and history type.
        /// </summary>
        public virtual void SetPBMojiPattern(short nButtonNo, short nTagCode, string pszOnString, uint colOnFore, uint colOnBack, string pszOffString, uint colOffFore, uint colOffBack, short nHistoryType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPBMojiPattern", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPBMojiPattern(nButtonNo, nTagCode, pszOnString, colOnFore, colOnBack, pszOffString, colOffFore, colOffBack, nHistoryType);
        }

        /// <summary>
        /// Forwards the two strings in open, close order.
        /// </summary>
        public virtual void SetFaceOpenClose(string pszOpenText, string pszCloseText)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFaceOpenClose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFaceOpenClose(pszOpenText, pszCloseText);
        }

        /// <summary>
        /// Forwards an id, a string and fore and back colours.
        /// </summary>
        public virtual void SetHTCLMojiPattern(short nId, string pszString, uint colFore, uint colBack)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetHTCLMojiPattern", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHTCLMojiPattern(nId, pszString, colFore, colBack);
        }

        /// <summary>
        /// SetData2State plus one more int; wData is passed by reference.
        /// </summary>
        public virtual void SetData3State(ref short wData, int bComState, int nPlcState, int bConnecting)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetData3State", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetData3State(ref wData, bComState, nPlcState, bConnecting);
        }

        /// <summary>
        /// Forwards an id and a string to the COM method of the same name.
        /// </summary>
        public virtual void SetAlm64Tag_GroupName(short nId, string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAlm64Tag_GroupName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAlm64Tag_GroupName(nId, pszString);
        }

        /// <summary>
        /// Same shape as SetAlm64Tag_GroupName, calling the COM SetMsg64Tag_GroupName method.
        /// </summary>
        public virtual void SetMsg64Tag_GroupName(short nId, string pszString)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMsg64Tag_GroupName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMsg64Tag_GroupName(nId, pszString);
        }

        /// <summary>
        /// Takes no arguments; it only needs an attached control.
        /// </summary>
        public virtual void CloseModelessDlgForMoniTool()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CloseModelessDlgForMoniTool", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseModelessDlgForMoniTool();
        }

        /// <summary>
        /// The int flag is forwarded unchanged.
        /// </summary>
        public virtual void EnableModelessDlgForMoniTool(int bEnable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableModelessDlgForMoniTool", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableModelessDlgForMoniTool(bEnable);
        }

        /// <summary>
        /// vData is typed object, so the interop layer marshals whatever the caller passes as a COM
        /// VARIANT.
        /// </summary>
        public virtual void SetDataArray(object vData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDataArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDataArray(vData);
        }

        /// <summary>
        /// AxHost calls this after AttachInterfaces. The connection is built from this.ocx, so it
        /// depends on that field already being set.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster receives this control so it can reach the wrapper while
                // delivering events.
                this.eventMulticaster = new AxFCMOcxFacePlateEventMulticaster(this);
                // Subscribes the multicaster to the control's _DFCMOcxFacePlateEvents connection
                // point. If this throws, the exception is caught and cookie stays null, so no
                // control events are delivered.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FCMOCXFACEPLATELib._DFCMOcxFacePlateEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the connection made in CreateSink. When cookie was never set, the resulting
        /// exception is caught, and teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM control exists. It is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast fails if the object does not implement _DFCMOcxFacePlate. That failure
                // is caught, ocx stays null, and the wrappers then throw
                // InvalidActiveXStateException.
                this.ocx = (FCMOCXFACEPLATELib._DFCMOcxFacePlate)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can fire the event. It invokes the current
        /// handler list with the given sender and arguments.
        /// </summary>
        internal void RaiseOnDetailClick(object sender, EventArgs e)
        {
            // Does nothing when no handler is subscribed, so firing with no subscribers is
            // harmless.
            if (this.DetailClickEvent != null)
            {
                this.DetailClickEvent(sender, e);
            }
        }

        internal void RaiseOnRemoveOpeMark(object sender, EventArgs e)
        {
            if (this.RemoveOpeMarkEvent != null)
            {
                this.RemoveOpeMarkEvent(sender, e);
            }
        }

        /// <summary>
        /// Same null check and invoke as RaiseOnDetailClick. Handlers get the argument object
        /// itself, so changes they make to its public fields are visible to the caller afterwards.
        /// </summary>
        internal void RaiseOnBitSet(object sender, _DFCMOcxFacePlateEvents_BitSetEvent e)
        {
            if (this.BitSetEvent != null)
            {
                this.BitSetEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for WordSet; handlers can change the fields of e.
        /// </summary>
        internal void RaiseOnWordSet(object sender, _DFCMOcxFacePlateEvents_WordSetEvent e)
        {
            if (this.WordSetEvent != null)
            {
                this.WordSetEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for ModalCheck; handlers can change the fields of e.
        /// </summary>
        internal void RaiseOnModalCheck(object sender, _DFCMOcxFacePlateEvents_ModalCheckEvent e)
        {
            if (this.ModalCheckEvent != null)
            {
                this.ModalCheckEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for ItemOperation; handlers can change the fields of e.
        /// </summary>
        internal void RaiseOnItemOperation(object sender, _DFCMOcxFacePlateEvents_ItemOperationEvent e)
        {
            if (this.ItemOperationEvent != null)
            {
                this.ItemOperationEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for IsRemovableLockoutTag; handlers can change the fields of e.
        /// </summary>
        internal void RaiseOnIsRemovableLockoutTag(object sender, _DFCMOcxFacePlateEvents_IsRemovableLockoutTagEvent e)
        {
            if (this.IsRemovableLockoutTagEvent != null)
            {
                this.IsRemovableLockoutTagEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for GetOpeMarkList; handlers can change the fields of e.
        /// </summary>
        internal void RaiseOnGetOpeMarkList(object sender, _DFCMOcxFacePlateEvents_GetOpeMarkListEvent e)
        {
            if (this.GetOpeMarkListEvent != null)
            {
                this.GetOpeMarkListEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnDetailClick, for UserAuthorityChange.
        /// </summary>
        internal void RaiseOnUserAuthorityChange(object sender, EventArgs e)
        {
            if (this.UserAuthorityChangeEvent != null)
            {
                this.UserAuthorityChangeEvent(sender, e);
            }
        }
    }
}
