/*
 * Wraps a native engine progress object that is created on first use to report a generic
 * operation. BeginProcess allocates and constructs the object once, then starts it with a message.
 * UpdateProcess and EndProcess forward to that same object, so they depend on BeginProcess having
 * run first. Dispose releases it through ReleaseProgress.
 */
using System;
using System.Runtime.InteropServices;

using Mileria.Taldero;
using Mileria.Taldero.Engine;
using Mileria.Taldero.Reload;

namespace Mileria.Taldero.CLI.Progress
{
    public unsafe partial class PrintProgress : IDisposable
    {
        /// <summary>
        /// Null until the first BeginProcess call, then reused by every later call instead of being
        /// recreated.
        /// </summary>
        private Mileria.Taldero.Engine.Progress* m_Progress;

        public PrintProgress()
        {
            m_Progress = (Mileria.Taldero.Engine.Progress*)null;
        }

        public virtual void BeginProcess(char* lpszMessage)
        {
            if (m_Progress == null)
            {
                Mileria.Taldero.Engine.Progress* progress = (Mileria.Taldero.Engine.Progress*)NativeMethods.New(28u);
                Mileria.Taldero.Engine.Progress* progressPointer;
                // If Construct throws, this stays false and the finally block frees the raw block
                // with the same size passed to New, so a failed construction leaks nothing.
                bool constructed = false;
                try
                {
                    if (progress != null)
                    {
                        progressPointer = Mileria.Taldero.Engine.Progress.Construct(progress);
                    }
                    else
                    {
                        progressPointer = (Mileria.Taldero.Engine.Progress*)null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        NativeMethods.Delete(progress, 28u);
                    }
                }
                m_Progress = progressPointer;
            }
            m_Progress->Begin(eProgressType.ePTGeneric, lpszMessage);
            // Keeps this wrapper reachable until the native call has returned.
            GC.KeepAlive((object)this);
        }

        public virtual void EndProcess()
        {
            m_Progress->End(0);
            GC.KeepAlive((object)this);
        }

        public virtual void UpdateProcess(char* lpszMessage)
        {
            m_Progress->Update(lpszMessage);
            GC.KeepAlive((object)this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit disposing path releases the native object; a call with false does
            // nothing.
            if (disposing)
            {
                this.ReleaseProgress();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
