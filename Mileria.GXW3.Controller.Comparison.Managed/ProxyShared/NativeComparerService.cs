using System;
using Mileria.GXW3.Controller.Comparison.Native;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// The native side of a comparer proxy (compiled into each comparer proxy assembly that names
    /// it): the handle of the native comparer the broker loaded, and the service's version range.
    /// </summary>
    internal class NativeComparerService : IDisposable
    {
        private uint _handle;
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        /// <summary>Takes over the native comparer; the one held before is released.</summary>
        public void Assign(IntPtr impl)
        {
            Release();
            _handle = NativeComparers.Attach(impl);
        }

        public bool IsEmpty()
        {
            return _handle == 0u;
        }

        public int CompareSimple(ulong lhs, ulong rhs)
        {
            return NativeComparers.CompareSimple(_handle, lhs, rhs);
        }

        public int CompareDetail(ulong id)
        {
            return NativeComparers.CompareDetail(_handle, id);
        }

        private void Release()
        {
            if (_handle != 0u)
            {
                NativeComparers.Release(_handle);
                _handle = 0u;
            }
        }

        public void Dispose()
        {
            Release();
        }
    }
}
