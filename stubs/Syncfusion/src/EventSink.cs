// Stand-in for Syncfusion.Windows.Forms.Diagram's EventSink: the base of a document's event sink,
// holding the event keys and letting a caller hold events back (Pause) and let them through again
// (Resume).
namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A service of the diagram that can be held back (Pause) and let go again (Resume).</summary>
    public abstract class Service
    {
        private int m_pauseLevel;

        /// <summary>True while a Pause has no matching Resume.</summary>
        public bool IsPaused
        {
            get { return m_pauseLevel > 0; }
        }

        /// <summary>Ends the service's work (nothing to end by default).</summary>
        public virtual void Stop()
        {
        }

        public virtual void Pause()
        {
            m_pauseLevel++;
        }

        public virtual void Resume()
        {
            if (m_pauseLevel > 0)
            {
                m_pauseLevel--;
            }
        }
    }

    public abstract partial class EventSink : Service
    {
        internal static readonly EventKey m_keyPropertyChanged = new EventKey();
        internal static readonly EventKey m_keySelectionChanging = new EventKey();
        internal static readonly EventKey m_keySelectionChanged = new EventKey();

        /// <summary>Starts passing events on.</summary>
        public abstract void Start();

        protected abstract void AddHandler(EventKey key, System.Delegate handler);

        protected abstract void RemoveHandler(EventKey key, System.Delegate handler);
    }

    public partial class DocumentEventSink : EventSink
    {
        /// <summary>Ends a pause, or restarts a sink that was stopped.</summary>
        public override void Resume()
        {
            if (IsPaused)
            {
                base.Resume();
            }
            else if (ServiceStatus == ServiceStatus.Disabled)
            {
                Start();
            }
        }
    }
}
