/*
 * Extends the diagram library's document event sink with three extra events: a group change, and a
 * "changing" and a "changed" notification for slot connections. Each event is stored under its own
 * static key through the base class's AddHandler and RemoveHandler. Each Raise method rejects null
 * arguments, then calls the high-priority handler for its key unconditionally. It calls the
 * ordinary handler only while ServiceStatus is Normal or Undo, so in any other status only
 * high-priority subscribers hear of the change.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.QnXData;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// This class is the base class for all EventSinks.
    /// </summary>
    public class BaseDocumentEventSink : Syncfusion.Windows.Forms.Diagram.DocumentEventSink
    {
        /// <summary>
        /// Static, so every sink instance uses the same key object. The key is compared by
        /// identity, which is why each key needs its own new EventKey instance.
        /// </summary>
        private static readonly EventKey m_keyGroupChanged = new EventKey();

        /// <summary>
        /// The changing and changed events use separate key objects, so subscribers to one never
        /// receive the other.
        /// </summary>
        private static readonly EventKey m_keySlotConnectionChanging = new EventKey();
        private static readonly EventKey m_keySlotConnectionChanged = new EventKey();

        #region Events
        //変更後の操作

        /// <summary>
        /// A Group has changed. 
        /// </summary>
        public event GroupChangedEventHandler GroupChanged
        {
            add
            {
                // Registration is delegated to the base class under the group key; combining
                // several subscribers into one delegate is left to the base handler store.
                base.AddHandler(m_keyGroupChanged, value);
            }
            remove
            {
                RemoveHandler(m_keyGroupChanged, value);
            }
        }
        
        //QnX専用スロット操作

        /// <summary>
        /// スロットに子デバイスをマウントする前に実行されるイベント
        /// </summary>
        public event SlotConnectionChangingHandler QnXUnitConfig_SlotConnectionChanging
        {
            add
            {
                AddHandler(m_keySlotConnectionChanging, value);
            }
            remove
            {
                RemoveHandler(m_keySlotConnectionChanging, value);
            }
        }

        /// <summary>
        /// スロットに子デバイスをマウントした後に実行されるイベント
        /// </summary>
        public event SlotConnectionChangedHandler QnXUnitConfig_SlotConnectionChanged
        {
            add
            {
                AddHandler(m_keySlotConnectionChanged, value);
            }
            remove
            {
                RemoveHandler(m_keySlotConnectionChanged, value);
            }
        }
        #endregion

        #region Methods
        //イベント実装部

        /// <summary>
        /// Raises the GroupChanged event. 
        /// </summary>
        /// <param name="evtArgs">
        /// The event argument. 
        /// </param>
        public virtual void RaiseGroupChanged(GroupEventArgs evtArgs)
        {
            // Null arguments are rejected before any handler runs, so no subscriber ever receives
            // null.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // High-priority handlers run first and regardless of ServiceStatus. A missing entry,
            // or one of another delegate type, yields null through the as-cast and is skipped.
            GroupChangedEventHandler highPriorityHandler = HighPriorityHandlers[m_keyGroupChanged]
              as GroupChangedEventHandler;
            if (highPriorityHandler != null)
            {
                highPriorityHandler(evtArgs);
            }

            // In any ServiceStatus other than Normal or Undo, ordinary subscribers are not
            // notified at all, although high-priority ones already have been.
            if (this.ServiceStatus == ServiceStatus.Normal || this.ServiceStatus == ServiceStatus.Undo)
            {
                // The group delegate takes only the event arguments and no sender, unlike the two
                // slot events below, which pass this sink as sender.
                GroupChangedEventHandler handler = Handlers[m_keyGroupChanged] as GroupChangedEventHandler;
                if (handler != null)
                {
                    handler(evtArgs);
                }
            }
        }
        
        //QnX専用スロット操作

        /// <summary>
        /// Raises the SlotConnectionChanging event. 
        /// </summary>
        /// <param name="evtArgs">
        /// The event argument. 
        /// </param>
        public virtual void RaiseSlotConnectionChanging(CollectionExEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // One local is reused for both lookups. The high-priority delegate is called first
            // with this sink as sender, then it is replaced by the ordinary delegate.
            SlotConnectionChangingHandler handler = HighPriorityHandlers[m_keySlotConnectionChanging] as SlotConnectionChangingHandler;
            if (handler != null)
            {
                handler(this, evtArgs);
            }

            if (this.ServiceStatus == ServiceStatus.Normal || this.ServiceStatus == ServiceStatus.Undo)
            {
                handler = Handlers[m_keySlotConnectionChanging] as SlotConnectionChangingHandler;
                if (handler != null)
                {
                    handler(this, evtArgs);
                }
            }
        }

        /// <summary>
        /// Raises the SlotConnectionChanged event. 
        /// </summary>
        /// <param name="evtArgs">
        /// The event argument. 
        /// </param>
        public virtual void RaiseSlotConnectionChanged(CollectionExEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // Follows the same two-stage order as RaiseSlotConnectionChanging, with the changed
            // key.
            SlotConnectionChangedHandler handler = HighPriorityHandlers[m_keySlotConnectionChanged] as SlotConnectionChangedHandler;
            if (handler != null)
            {
                handler(this, evtArgs);
            }

            if (this.ServiceStatus == ServiceStatus.Normal || this.ServiceStatus == ServiceStatus.Undo)
            {
                handler = Handlers[m_keySlotConnectionChanged] as SlotConnectionChangedHandler;
                if (handler != null)
                {
                    handler(this, evtArgs);
                }
            }
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BaseDocumentEventSink() { }
    }
}
