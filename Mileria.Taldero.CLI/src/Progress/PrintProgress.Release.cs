/*
 * Tears down the native progress object: it is destructed, its block is freed and the pointer is
 * nulled, so a repeat call does nothing; the finalizer goes through Dispose(false).
 */
using System;

using Mileria.Taldero.Engine;

namespace Mileria.Taldero.CLI.Progress
{
    public unsafe partial class PrintProgress
    {
        /// <summary>Destroys the native progress object and frees its 28-byte block.</summary>
        private void ReleaseProgress()
        {
            if (m_Progress != null)
            {
                Mileria.Taldero.Engine.Progress.Destruct(m_Progress);
                NativeMethods.Delete(m_Progress, 28u);
                m_Progress = (Mileria.Taldero.Engine.Progress*)null;
            }
        }

        ~PrintProgress()
        {
            this.Dispose(false);
        }
    }
}
