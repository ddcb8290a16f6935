/*
 * Bridges COM connection-point events to .NET delegates for nine events. The constructor treats
 * the given object as a connection-point container. The first handler added to any event calls
 * Init, which looks up one shared connection point and creates an empty list. Each add_ call
 * advises a new sink helper on that point and stores the returned cookie with the handler. Each
 * remove_ call finds the first helper whose delegate for its event equals the handler, unadvises
 * it by cookie and drops it. When the last helper goes, the point is released and both fields are
 * nulled, so the next add_ starts over; every add_ and remove_ locks on the instance.
 */
#pragma warning disable 1591

namespace FCMOCXFACEPLATELib {
    
    
    /// <summary>
    ///_DFCMOcxFacePlateEvents_EventProvider クラスは _DFCMOcxFacePlateEvents_Event インターフェイスのラッパーであり、イベント ハンドラを追加および削除するメソッドを提供します。
    /// </summary>
    internal sealed partial class _DFCMOcxFacePlateEvents_EventProvider : _DFCMOcxFacePlateEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Cast once in the constructor and kept for the object's lifetime, because Init reads it
        /// again each time the connection point has to be looked up after a full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, in the order the handlers were added. It is
        /// null before the first add and again after the last remove. Init sets it together with
        /// m_ConnectionPoint, and the remove path clears both together.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The one connection point shared by every sink helper, whichever event the helper serves.
        /// Each helper is advised on it separately and later unadvised by its own cookie.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        ///ConnectionPointContainer を受け取る _DFCMOcxFacePlateEvents_EventProvider クラスのコンストラクタです。
        /// </summary>
        public _DFCMOcxFacePlateEvents_EventProvider(object container) {
            // A container that does not implement IConnectionPointContainer fails here with
            // InvalidCastException. A null container is stored as null and only fails later, when
            // the first add_ call reaches Init.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        ///ConnectionPointContainer 列挙が終了および切り離されたときに使用できるメソッド定義 
        /// </summary>
        public void Dispose() {
            // Invoking the virtual Finalize through reflection dispatches to the most-derived
            // override on this instance, so the instance's finalizer runs now. Dispose takes no
            // lock and changes neither field itself.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from running that finalizer a second time, since it was
            // just run explicitly.
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        ///DetailClick イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_DetailClick(_DFCMOcxFacePlateEvents_DetailClickEventHandler handler) {
            // Every remove_ method follows this pattern; only the delegate field it compares
            // differs. With no list (nothing added yet, or everything removed) the call does
            // nothing. An unmatched or null handler also leaves everything unchanged.
            try {
                // Uses the same monitor as every add_ and remove_ method, so the list, its count
                // and the connection point cannot change under this search.
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    // The count is read before any removal. It stays usable because the loop
                    // breaks right after its single RemoveAt, so the shifted indexes are never
                    // visited.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The null check skips helpers made for other events, whose field for this
                        // event was never set. Static Equals compares delegates by target and
                        // method, so a newly built delegate for the same method matches. Only the
                        // first match is removed, so a handler added twice needs two remove calls.
                        if (((helper.m_DetailClickDelegate != null) 
                                    && Equals(helper.m_DetailClickDelegate, handler))) {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone from the list, and the exception
                            // propagates after the lock is released.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty. Example: one handler added, count is 1; it is removed,
                            // the point is released and both fields become null, so the next add_
                            // runs Init again.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                // Runs even when Unadvise or ReleaseComObject throws, so a failure inside does not
                // leave the monitor held.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///DetailClick イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_DetailClick(_DFCMOcxFacePlateEvents_DetailClickEventHandler handler) {
            // Every add_ method follows this pattern; only the delegate field it sets differs.
            // Adding the same handler twice creates two helpers and two advise connections, and
            // both helpers hold that handler.
            try {
                System.Threading.Monitor.Enter(this);
                // A null point means either this is the first add, or the last handler was
                // removed. In both cases Init looks the point up again and creates a new empty
                // list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each handler gets its own sink object, so N handlers mean N separate advise
                // connections on the one shared point.
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                // The connection point keeps the helper as the sink to call back, and the cookie
                // it returns is the key remove_ passes to Unadvise. If Advise throws, nothing is
                // listed, while a point and list just made by Init stay in place.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DetailClickDelegate = handler;
                // A helper is listed only after Advise succeeds, so every helper in the list has a
                // cookie that remove_ can pass to Unadvise.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                // Releases the lock whether Init, Advise or the list add failed.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///RemoveOpeMark イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_RemoveOpeMark(_DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler handler) {
            // Same search and teardown as remove_DetailClick, matching on the RemoveOpeMark field;
            // helpers made for other events have that field null and are skipped.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_RemoveOpeMarkDelegate != null) 
                                    && Equals(helper.m_RemoveOpeMarkDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The size before removal decides teardown here too. Example: with
                            // three helpers of mixed events, count is 3, one is removed, and the
                            // point stays open for the other two.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///RemoveOpeMark イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_RemoveOpeMark(_DFCMOcxFacePlateEvents_RemoveOpeMarkEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the RemoveOpeMark field of a
            // new helper.
            try {
                System.Threading.Monitor.Enter(this);
                // This shares the one connection point with every other event, so the point may
                // already exist because of a handler for a different event.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RemoveOpeMarkDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///BitSet イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_BitSet(_DFCMOcxFacePlateEvents_BitSetEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the BitSet field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_BitSetDelegate != null) 
                                    && Equals(helper.m_BitSetDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Only the helper list's size decides teardown, not how many BitSet
                            // handlers remain, since the list is shared by all events.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///BitSet イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_BitSet(_DFCMOcxFacePlateEvents_BitSetEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the BitSet field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                // A new cookie is issued per call, so two BitSet handlers each hold their own
                // cookie and are unadvised independently.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BitSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///WordSet イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_WordSet(_DFCMOcxFacePlateEvents_WordSetEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the WordSet
            // field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_WordSetDelegate != null) 
                                    && Equals(helper.m_WordSetDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie saved when this helper was advised, so the
                            // other helpers stay connected.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///WordSet イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_WordSet(_DFCMOcxFacePlateEvents_WordSetEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the WordSet field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_WordSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ModalCheck イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_ModalCheck(_DFCMOcxFacePlateEvents_ModalCheckEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the ModalCheck
            // field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ModalCheckDelegate != null) 
                                    && Equals(helper.m_ModalCheckDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                // Releasing the point here means the next add_ for any event, not
                                // only ModalCheck, will call Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ModalCheck イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_ModalCheck(_DFCMOcxFacePlateEvents_ModalCheckEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the ModalCheck field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ModalCheckDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ItemOperation イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_ItemOperation(_DFCMOcxFacePlateEvents_ItemOperationEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the ItemOperation
            // field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ItemOperationDelegate != null) 
                                    && Equals(helper.m_ItemOperationDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // The list is nulled rather than left empty, so the null check at
                                // the top of every remove_ turns later calls into no-ops until an
                                // add_ runs.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///ItemOperation イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_ItemOperation(_DFCMOcxFacePlateEvents_ItemOperationEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the ItemOperation field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ItemOperationDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///IsRemovableLockoutTag イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_IsRemovableLockoutTag(_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the
            // IsRemovableLockoutTag field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_IsRemovableLockoutTagDelegate != null) 
                                    && Equals(helper.m_IsRemovableLockoutTagDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///IsRemovableLockoutTag イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_IsRemovableLockoutTag(_DFCMOcxFacePlateEvents_IsRemovableLockoutTagEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the IsRemovableLockoutTag
            // field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IsRemovableLockoutTagDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///GetOpeMarkList イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_GetOpeMarkList(_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the
            // GetOpeMarkList field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_GetOpeMarkListDelegate != null) 
                                    && Equals(helper.m_GetOpeMarkListDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///GetOpeMarkList イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_GetOpeMarkList(_DFCMOcxFacePlateEvents_GetOpeMarkListEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the GetOpeMarkList field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetOpeMarkListDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///UserAuthorityChange イベントのイベント ハンドラ コレクションからイベント ハンドラを削除します。
        /// </summary>
        public void remove_UserAuthorityChange(_DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler handler) {
            // Same search and teardown as the other remove_ methods, matching on the
            // UserAuthorityChange field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int index = 0;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (
                    ; (index < count); index = (index + 1)) {
                        _DFCMOcxFacePlateEvents_SinkHelper helper = ((_DFCMOcxFacePlateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_UserAuthorityChangeDelegate != null) 
                                    && Equals(helper.m_UserAuthorityChangeDelegate, handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // After this teardown both fields are null, which is the same state as
                            // a freshly built provider.
                            if ((count <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///UserAuthorityChange イベントのイベント ハンドラ コレクションにイベント ハンドラを追加します。
        /// </summary>
        public void add_UserAuthorityChange(_DFCMOcxFacePlateEvents_UserAuthorityChangeEventHandler handler) {
            // Same setup as add_DetailClick, storing the handler in the UserAuthorityChange field.
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DFCMOcxFacePlateEvents_SinkHelper helper = new _DFCMOcxFacePlateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_UserAuthorityChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///イベントに対応するのに必要な COM ポイントを初期化します。
        /// </summary>
        private void Init() {
            // Called only from add_ methods while the instance lock is held, and only when
            // m_ConnectionPoint is null, so two threads cannot run it at the same time.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The Guid(byte[]) constructor requires exactly 16 bytes. This value is the interface
            // identifier passed to FindConnectionPoint.
            System.Guid connectionPointGuid = new System.Guid(new byte[] {
                        213,
                        227,
                        37,
                        37,
                        198,
                        29,
                        213,
                        17,
                        152,
                        225,
                        0,
                        80,
                        191,
                        10,
                        208,
                        7});
            // If the container has no connection point for this identifier, the COM failure
            // surfaces as an exception here. Neither field has been assigned yet, so the calling
            // add_ fails and the next add_ tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref connectionPointGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // A fresh list every time. Helpers from before the last teardown were already removed
            // one by one, so none carry over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }
}
#pragma warning restore 1591
