using System;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;

// The parts of this mixed assembly the decompiler left out: the wrappers' attach to a native
// service object and the holders' Assign/IsEmpty, on the online operation engine stand-in. A wrapper's
// 8-byte block keeps the engine's session handle at +4, where ReleaseNative reads it back.

namespace Mileria.GXW3.Standard
{
    internal partial class NativeBlock
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleaseNative();
            var block = (Detail.BlockDetail*)CppRuntime.CppHeap.New(8u);
            block->refcnt = OnlineOperationEngine.Open(impl);
            _ptr = block;
        }

        /// <summary>The engine's session handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : _ptr->refcnt; }
        }
    }

    internal partial class NativeBuffer
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleaseNative();
            var block = (Detail.BufferDetail*)CppRuntime.CppHeap.New(8u);
            block->refcnt = OnlineOperationEngine.Open(impl);
            _ptr = block;
        }

        /// <summary>The engine's session handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : _ptr->refcnt; }
        }
    }

    internal partial class NativeCache
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleaseNative();
            var block = (Detail.CacheDetail*)CppRuntime.CppHeap.New(8u);
            block->refcnt = OnlineOperationEngine.Open(impl);
            _ptr = block;
        }

        /// <summary>The engine's session handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : _ptr->refcnt; }
        }
    }

    internal partial class NativeHandle
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleaseNative();
            var block = (Detail.HandleDetail*)CppRuntime.CppHeap.New(8u);
            block->refcnt = OnlineOperationEngine.Open(impl);
            _ptr = block;
        }

        /// <summary>The engine's session handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : _ptr->refcnt; }
        }
    }

    internal partial class NativeStore
    {
        /// <summary>Attaches the native service at <paramref name="impl"/>, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleaseNative();
            var block = (Detail.StoreDetail*)CppRuntime.CppHeap.New(8u);
            block->refcnt = OnlineOperationEngine.Open(impl);
            _ptr = block;
        }

        /// <summary>The engine's session handle; 0 when none is held.</summary>
        public unsafe uint Handle
        {
            get { return _ptr == null ? 0u : _ptr->refcnt; }
        }
    }

}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class InstanceInfoHolder
    {
        public InstanceInfoHolder()
        {
            m_native = new Mileria.GXW3.Standard.NativeBlock();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The native session; null when none is attached or it has been released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_native.Handle); }
        }
    }

    internal partial class OperationInfoHolder
    {
        public OperationInfoHolder()
        {
            m_native = new Mileria.GXW3.Standard.NativeBuffer();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The native session; null when none is attached or it has been released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_native.Handle); }
        }
    }

    internal partial class CondTestInfoHolder
    {
        public CondTestInfoHolder()
        {
            m_native = new Mileria.GXW3.Standard.NativeCache();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The native session; null when none is attached or it has been released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_native.Handle); }
        }
    }

    internal partial class NavigatorInfoHolder
    {
        public NavigatorInfoHolder()
        {
            m_native = new Mileria.GXW3.Standard.NativeHandle();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The native session; null when none is attached or it has been released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_native.Handle); }
        }
    }

    internal partial class OffMonInfoHolder
    {
        public OffMonInfoHolder()
        {
            m_native = new Mileria.GXW3.Standard.NativeStore();
        }

        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The native session; null when none is attached or it has been released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_native.Handle); }
        }
    }

}
