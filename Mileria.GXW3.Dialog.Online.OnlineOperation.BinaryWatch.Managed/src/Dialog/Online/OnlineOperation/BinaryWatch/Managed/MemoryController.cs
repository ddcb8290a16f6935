/*
 * Holds the data adapter, signal handler and active memory pane for a binary watch view, and
 * releases the adapter and handler through the dispose pattern. Select-all requests pass through
 * CanEditSelectAll, whose only check is that an active pane is set. Monitoring members are empty
 * virtual hooks.
 */
using System;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    public class MemoryController : IDisposable
    {
        public MemoryController()
        {
        }

        public MemoryController(MemoryDataAdapter dataAdapter)
        {
            DataAdapter = dataAdapter;
        }

        /// <summary>
        /// Passes false, so neither the handler nor the adapter is touched from the finalizer.
        /// </summary>
        ~MemoryController()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            // The handler and adapter are already released at this point, so finalization is
            // skipped.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (m_signalHandler != null)
                    {
                        m_signalHandler.Dispose();
                        m_signalHandler = null;
                    }

                    if (DataAdapter != null)
                    {
                        DataAdapter.Dispose();
                        // Nulling leaves later readers of DataAdapter with null rather than a
                        // disposed adapter.
                        DataAdapter = null;
                    }

                    // Set only on the disposing path, so a run from the finalizer leaves the flag
                    // false.
                    disposed = true;
                }
            }
        }

        public bool CanEditSelectAll()
        {
            // current active pane control is not selected
            if (!IsFocus())
                return false;

            return true;
        }

        public void EditSelectAll()
        {
            // Returns silently when no pane is active, so ActivePaneControl is never dereferenced
            // as null.
            if (!this.CanEditSelectAll())
                return;

            this.ActivePaneControl.EditSelectAll();
        }

        protected MemoryPaneControl ActivePaneControl
        {
            get
            {
                return this.activePaneControl;
            }
            set
            {
                this.activePaneControl  = value;
            }
        }

        private bool IsFocus()
        {
            // active pane control is null
            if (ActivePaneControl == null)
                return false;

            return true;
        }

        public MemoryDataAdapter DataAdapter { get; set; }

        public BinaryWatchControl BinaryWatchCtrl { get; set; }

        protected bool disposed = false;

        /// <summary>
        /// Created with each controller, which owns it until Dispose(true) releases it.
        /// </summary>
        protected SignalHandler m_signalHandler = new SignalHandler();

        protected bool IsReadOnly = false;

        private MemoryPaneControl activePaneControl;


        public virtual bool IsMonitor { get; set; }

        public virtual void StartMonitor()
        {
        }

        public virtual void StopMonitor()
        {
        }
    }
}
