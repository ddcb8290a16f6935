/*
 * Ties a native memory block to .NET disposal through three layers. The proxy forwards its calls
 * and version queries to a ServiceInstance, which holds a NativeHandle. Disposing the proxy
 * disposes the ServiceInstance, which disposes its handle. The handle hands a nonzero value stored
 * in the block to Module1.yc, then frees the block and clears its pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed;
namespace Mileria.GXW3.Standard
{
    internal partial class NativeHandle : IDisposable
    {
        /// <summary>
        /// Null while no block is held, so Release has nothing to free.
        /// </summary>
        private unsafe Detail.NativeBlockHeader* _ptr;
        public unsafe NativeHandle()
        {
            _ptr = null;
        }
        private unsafe void Release()
        {
            Detail.NativeBlockHeader* handle = _ptr;
            if (handle != null)
            {
                // Reads the 32-bit value at byte offset 4 of the block; zero means there is
                // nothing to pass to Module1.yc.
                uint resource = *(uint*)((byte*)handle + 4);
                if (resource != 0u)
                {
                    Module1.yc(resource);
                }
                // The block is freed with a size of 8 bytes, which covers the value read at offset
                // 4.
                Module1.delete((void*)handle, 8u);
            }
            // Clearing the pointer makes a second Release, for example from a repeated Dispose,
            // skip the null-checked branch instead of freeing the block twice.
            _ptr = null;
            // Keeps this object reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
        {
            // Releases whatever the value of A_0 is.
            Release();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace Mileria.GXW3.ServiceBus.Managed
{
    using native_type = Standard.NativeHandle;
    internal partial class ServiceInstance : IDisposable
    {
        private readonly native_type m_native;
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }
        public void Refresh()
        {
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
        {
            // The handle is disposed only when A_0 is true.
            if (A_0)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo
{
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using native_type = ServiceBus.Managed.ServiceInstance;
    public partial class SourcePositionInfoControllerProxy : ISourcePositionInfoController, IServiceProxy, IDisposable
    {
        private readonly native_type m_nativeSrcPosInfo;
        public virtual void SetNativeService(IntPtr impl)
        {
            m_nativeSrcPosInfo.Assign(impl);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual Boolean IsEmpty()
        {
            return m_nativeSrcPosInfo.IsEmpty();
        }
		
        /// <summary>
        /// The version properties return whatever the wrapped ServiceInstance holds in its version
        /// fields.
        /// </summary>
        public virtual Version InstanceVersion { get { return m_nativeSrcPosInfo.InstanceVersion; } }
        public virtual Version MinAppVersion { get { return m_nativeSrcPosInfo.MinAppVersion; } }
        public virtual Version MaxAppVersion { get { return m_nativeSrcPosInfo.MaxAppVersion; } }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual Boolean GetMilOffset(UInt64 pouId, UInt64 bodyId, GuidId blockId, LadderBlockGrid blockGrid, LadderGridLocation gridLocation, out UInt32 milOffset)
        {
            // Convenience overload that calls the full GetMilOffset with false for the extra
            // boolean argument and passes the other arguments unchanged.
            return GetMilOffset(pouId, bodyId, blockId, blockGrid, gridLocation, false, out milOffset);
        }
        private unsafe GuidId _ToManagedGUID(global::_GUID* nativeGuid)
        {
            byte* bytes = (byte*)nativeGuid;
            // Reads the native GUID as one 32-bit field, two 16-bit fields and eight single bytes,
            // in that order. The multi-byte fields are read in the process's native byte order.
            Guid guid = new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6),
                bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
            // Guid.ToString uses the hyphenated 32-digit hex form, so GuidId is built from text
            // such as 8-4-4-4-12 digit groups.
            return new GuidId(guid.ToString());
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
        {
            if (A_0)
            {
                // Disposing the proxy disposes the wrapped service, which in turn frees its native
                // block.
                m_nativeSrcPosInfo.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
