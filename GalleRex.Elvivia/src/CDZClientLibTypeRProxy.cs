/*
 * Adds no behavior of its own. Construction and disposal both pass straight to
 * CDZClientLibBaseProxy, and disposal forwards its flag unchanged.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia
{
    public class CDZClientLibTypeRProxy : CDZClientLibBaseProxy
    {
        public CDZClientLibTypeRProxy() : base()
        {
        }

        /// <summary>
        /// 操作させるためのダミー
        /// </summary>
        private void ata()
        {
        }

        private void atb()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool h)
        {
            // A true h leads to base.Dispose(true) and false to base.Dispose(false), so the base
            // sees exactly the flag it was given.
            if (h)
            {
                try
                {
                    // Because base.Dispose runs inside a finally block, a thread abort on .NET
                    // Framework cannot interrupt it partway through.
                    try { }
                    finally { base.Dispose(true); }
                }
                finally { }
            }
            else
            {
                try { }
                finally { base.Dispose(false); }
            }
        }
    }
}
