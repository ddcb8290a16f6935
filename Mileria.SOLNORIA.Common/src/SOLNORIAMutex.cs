using System;
using System.Threading;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// A named system mutex that keeps two tools from changing the same data at once. WaitOne
    /// gives the held mutex (released on Dispose), or null when another holder has it.
    /// </summary>
    public sealed class SOLNORIAMutex : IDisposable
    {
        private Mutex m_cMutex;

        private SOLNORIAMutex(Mutex cMutex)
        {
            m_cMutex = cMutex;
        }

        /// <summary>
        /// Takes the mutex of the name without waiting; null when it is held elsewhere.
        /// </summary>
        public static SOLNORIAMutex WaitOne(string strName)
        {
            Mutex cMutex = new Mutex(false, strName);
            try
            {
                if (cMutex.WaitOne(0, false))
                {
                    return new SOLNORIAMutex(cMutex);
                }
            }
            catch (AbandonedMutexException)
            {
                return new SOLNORIAMutex(cMutex);
            }
            cMutex.Dispose();
            return null;
        }

        /// <summary>
        /// Whether the mutex of the name is held now.
        /// </summary>
        public static bool IsLocked(string strName)
        {
            using (SOLNORIAMutex cMutex = WaitOne(strName))
            {
                return cMutex == null;
            }
        }

        public void Dispose()
        {
            if (m_cMutex != null)
            {
                m_cMutex.ReleaseMutex();
                m_cMutex.Dispose();
                m_cMutex = null;
            }
        }
    }
}
