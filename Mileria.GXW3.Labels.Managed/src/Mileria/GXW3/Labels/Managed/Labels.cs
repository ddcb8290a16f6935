/*
 * Three wrappers each own one native-side object, created with the wrapper and released through
 * the dispose pattern. Public Dispose runs Dispose(true), then suppresses finalization. The true
 * branch runs an empty hook, then disposes the held object inside finally, so the release still
 * happens if the hook throws. The false branch calls only an empty hook and leaves the held object
 * untouched. The classes share no state.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Labels.Managed
{
    public class LabelDefineBind : IDisposable
    {
        /// <summary>
        /// Owned by this wrapper and readonly, so it is never swapped; only Dispose(true) releases
        /// it.
        /// </summary>
        private readonly global::Mileria.GXW3.Standard.NativeLabelDefine m_native = new global::Mileria.GXW3.Standard.NativeLabelDefine();
        #pragma warning disable 1591
        private void OnDisposing() {}
        #pragma warning restore 1591
        #pragma warning disable 1591
        private void OnFinalizing() {}
        #pragma warning restore 1591
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // True marks an explicit Dispose call, the only path that frees the held object.
            if (A_0)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    // In finally so the held object is disposed even when OnDisposing throws.
                    m_native.Dispose();
                }
            }
            else
            {
                OnFinalizing();
            }
        }
        #pragma warning disable 1591
        public void Dispose()
        {
            Dispose(true);
            // Reached only if Dispose(true) returns normally; an exception from the release leaves
            // finalization enabled.
            GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591
    }
    
    public class DefineEnumerable : IDisposable
    {
        /// <summary>
        /// Same ownership rule as in LabelDefineBind: built with the wrapper and freed only by an
        /// explicit Dispose.
        /// </summary>
        private readonly global::Mileria.GXW3.Standard.NativeDefineEnumerable m_native = new global::Mileria.GXW3.Standard.NativeDefineEnumerable();
        #pragma warning disable 1591
        private void OnDisposing() {}
        #pragma warning restore 1591
        #pragma warning disable 1591
        private void OnFinalizing() {}
        #pragma warning restore 1591
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    m_native.Dispose();
                }
            }
            else
            {
                OnFinalizing();
            }
        }
        #pragma warning disable 1591
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591
    }
    
    public class DefineEnumerator : IDisposable
    {
        /// <summary>
        /// Held and released exactly like the other two wrappers' objects.
        /// </summary>
        private readonly global::Mileria.GXW3.Standard.NativeDefineEnumerator m_native = new global::Mileria.GXW3.Standard.NativeDefineEnumerator();
        #pragma warning disable 1591
        private void OnDisposing() {}
        #pragma warning restore 1591
        #pragma warning disable 1591
        private void OnFinalizing() {}
        #pragma warning restore 1591
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    m_native.Dispose();
                }
            }
            else
            {
                OnFinalizing();
            }
        }
        #pragma warning disable 1591
        public void Dispose()
        {
            // Releases the held object before finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #pragma warning restore 1591
    }
}
