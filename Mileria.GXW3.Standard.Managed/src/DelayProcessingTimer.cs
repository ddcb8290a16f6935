namespace Mileria.GXW3.Standard.Managed
{
    using System;
    using System.ComponentModel;
    using System.Timers;

    /// <summary>
    /// Runs the Elapsed handlers once, Interval milliseconds after the last Start. Cancel stops a
    /// pending run; ReadyToRun runs a pending one at once. With VolatileProcessing the handlers are
    /// for one run only: they are dropped once they have run or the run is cancelled.
    /// </summary>
    public class DelayProcessingTimer : Component
    {
        private readonly Timer m_timer = new Timer();
        private ElapsedEventHandler m_elapsed;

        public DelayProcessingTimer()
        {
            m_timer.AutoReset = false;
            m_timer.Elapsed += OnTimerElapsed;
        }

        public DelayProcessingTimer(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event ElapsedEventHandler Elapsed
        {
            add { m_elapsed += value; }
            remove { m_elapsed -= value; }
        }

        public double Interval
        {
            get { return m_timer.Interval; }
            set { m_timer.Interval = value; }
        }

        public ISynchronizeInvoke SynchronizingObject
        {
            get { return m_timer.SynchronizingObject; }
            set { m_timer.SynchronizingObject = value; }
        }

        public bool VolatileProcessing { get; set; }

        public void Start()
        {
            m_timer.Stop();
            m_timer.Start();
        }

        public void Cancel()
        {
            m_timer.Stop();
            if (VolatileProcessing)
            {
                m_elapsed = null;
            }
        }

        public void ReadyToRun()
        {
            if (m_timer.Enabled)
            {
                m_timer.Stop();
                Run(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Run(e);
        }

        private void Run(ElapsedEventArgs e)
        {
            ElapsedEventHandler handlers = m_elapsed;
            if (VolatileProcessing)
            {
                m_elapsed = null;
            }
            if (handlers != null)
            {
                handlers(this, e);
            }
        }
    }
}
