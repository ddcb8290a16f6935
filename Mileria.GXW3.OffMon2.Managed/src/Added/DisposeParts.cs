using Mileria.GXW3.OffMon2.Native;

// The release halves of the wrappers' Dispose patterns, missing from the first commit. As in a
// C++/CLI destructor, DisposeManaged runs the finalizer's release; a wrapper drops its native
// object, and a reader or version also frees the reader module it holds.
namespace Mileria.GXW3.OffMon2.Managed
{
    public partial class DeviceCommentImpl
    {
        private void DisposeManaged() { DisposeUnmanaged(); }
        private unsafe void DisposeUnmanaged() { _native = null; }
    }

    public partial class LogRecordImpl
    {
        private void DisposeManaged() { DisposeUnmanaged(); }
        private unsafe void DisposeUnmanaged() { _native = null; }
    }

    public partial class ProgressInfoImpl
    {
        private void DisposeManaged() { DisposeUnmanaged(); }
        private unsafe void DisposeUnmanaged() { _native = null; }
    }

    public partial class LogReaderImpl
    {
        private unsafe void DisposeUnmanaged()
        {
            _native = null;
            if (_hModule != null)
            {
                NativeMethods.FreeLibrary(_hModule);
                _hModule = null;
            }
        }
    }

    public partial class VersionImpl
    {
        private unsafe void DisposeUnmanaged()
        {
            _native = null;
            if (_hModule != null)
            {
                NativeMethods.FreeLibrary(_hModule);
                _hModule = null;
            }
        }
    }
}
