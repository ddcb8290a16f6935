// The base of the client library's per-series proxies (058's CDZClientLibTypeRProxy): its class
// was not in the first commit. Only what the proxies call is here: construction and the dispose
// pattern they override.
using System;

namespace GalleRex.Elvivia
{
    public class CDZClientLibBaseProxy : IDisposable
    {
        public CDZClientLibBaseProxy()
        {
        }

        /// <summary>The base holds nothing of its own to release.</summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
