/*
 * Ties native memory to managed version data through one three-layer chain repeated for six
 * service kinds. A Native* class holds one unsafe pointer to a Detail struct and frees it. An
 * *InfoHolder keeps that owner plus three Version values. A public *ControllerProxy keeps the
 * holder and forwards every call to it. A caller hands a native handle to SetNativeService, reads
 * IsEmpty and the versions, and then calls Dispose, which runs proxy, then holder, then native
 * owner, where the pointer is released. Version here is the AppEnvironment.Managed type chosen by
 * the using alias, not System.Version.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;
using Mileria.GXW3.AppEnvironment.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Standard
{
    internal partial class NativeBlock : IDisposable
    {
        /// <summary>
        /// Points at the native detail block this object releases. Null means there is nothing to
        /// free, and ReleaseNative treats it that way.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.BlockDetail* _ptr;
        /// <summary>
        /// Starts with a null pointer, so disposing before any block is attached only clears the
        /// field again.
        /// </summary>
        public unsafe NativeBlock()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.BlockDetail*)null;
        }
        /// <summary>
        /// Frees the block in a fixed order: a nonzero reference count is handed to Module1.ebc
        /// first, then the block goes to Module1.delete, then the field is cleared.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // Copies the pointer to a local so the null test, the count read and the delete all
            // act on one value before _ptr is cleared.
            Mileria.GXW3.Standard.Detail.BlockDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.BlockDetail*)null)
            {
                // Reads the count from inside the block, so this must happen before the delete
                // frees that memory.
                uint refcnt = ptr->refcnt;
                // A count of 3 calls Module1.ebc(3) and then deletes. A count of 0 skips the call
                // and goes straight to the delete.
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                // Passes the pointer and the size 8 to the delete routine. After this line the
                // block must not be touched through ptr.
                Module1.delete((void*)ptr, 8u);
            }
            // Clearing the field makes a second Dispose find null and skip both ebc and delete, so
            // the block is freed at most once per pointer.
            _ptr = (Mileria.GXW3.Standard.Detail.BlockDetail*)null;
            // Keeps this object reachable until the pointer has been cleared, so it cannot be
            // collected while the release is still running.
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        /// <summary>
        /// Releases now and takes the object off the finalization queue, since the native block is
        /// already gone.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class InstanceInfoHolder : IDisposable
    {
        /// <summary>
        /// Owner of this holder's native block. Disposing the holder disposes this object.
        /// </summary>
        private readonly NativeBlock m_native;
        /// <summary>
        /// These three values are returned as stored. The properties below do no copying,
        /// defaulting or null checks.
        /// </summary>
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Has an empty body: calling it at any time changes no state.
        /// </summary>
        public void ReservedHookInstance()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public partial class AutoDetectControllerProxy : IAutoDetectController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// The holder that every member of this proxy forwards to.
        /// </summary>
        private readonly InstanceInfoHolder m_lpcNative;
        /// <summary>
        /// Hands the raw handle to the holder's Assign unchanged. The proxy neither checks impl nor
        /// keeps its own copy.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            m_lpcNative.Assign(impl);
            return;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }
        /// <summary>
        /// Each read goes to the holder again, so the value reflects the holder at the moment of
        /// the read, not at construction.
        /// </summary>
        public virtual Version InstanceVersion
        {
            get
            {
                return m_lpcNative.InstanceVersion;
            }
        }
        public virtual Version MinAppVersion
        {
            get
            {
                return m_lpcNative.MinAppVersion;
            }
        }
        public virtual Version MaxAppVersion
        {
            get
            {
                return m_lpcNative.MaxAppVersion;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_lpcNative.Dispose();
            }
        }
        /// <summary>
        /// Entry point of the whole disposal chain for this service kind. Calling it twice reaches
        /// ReleaseNative twice, which the cleared pointer makes harmless.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeBuffer : IDisposable
    {
        /// <summary>
        /// Native buffer detail pointer. It follows the same null-means-empty rule as the block
        /// owner above.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.BufferDetail* _ptr;
        public unsafe NativeBuffer()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.BufferDetail*)null;
        }
        /// <summary>
        /// Frees the buffer detail block with the same count, delete and clear sequence.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            Mileria.GXW3.Standard.Detail.BufferDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.BufferDetail*)null)
            {
                uint refcnt = ptr->refcnt;
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                // Frees with size 8 only after any nonzero count has been handed to ebc.
                Module1.delete((void*)ptr, 8u);
            }
            // Clearing before returning makes repeated disposal skip the delete.
            _ptr = (Mileria.GXW3.Standard.Detail.BufferDetail*)null;
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class OperationInfoHolder : IDisposable
    {
        /// <summary>
        /// The buffer owner this holder disposes. Its version fields are independent of the other
        /// holders' fields.
        /// </summary>
        private readonly NativeBuffer m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Empty hook: the body returns at once.
        /// </summary>
        public void ReservedHookOperation()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public partial class CommonOperationControllerProxy : ICommonOperationController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Holder used by the common-operation proxy. All of this proxy's state lives there.
        /// </summary>
        private readonly OperationInfoHolder m_lpcNative;
        /// <summary>
        /// Passes the handle through to Assign. What counts as empty afterwards is decided by the
        /// holder's IsEmpty.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            m_lpcNative.Assign(impl);
            return;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }
        /// <summary>
        /// Forwarded read with no caching in the proxy.
        /// </summary>
        public virtual Version InstanceVersion
        {
            get
            {
                return m_lpcNative.InstanceVersion;
            }
        }
        public virtual Version MinAppVersion
        {
            get
            {
                return m_lpcNative.MinAppVersion;
            }
        }
        public virtual Version MaxAppVersion
        {
            get
            {
                return m_lpcNative.MaxAppVersion;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_lpcNative.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeCache : IDisposable
    {
        /// <summary>
        /// Cache detail pointer. Null marks it as already released or never set.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.CacheDetail* _ptr;
        public unsafe NativeCache()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.CacheDetail*)null;
        }
        /// <summary>
        /// Same release sequence, applied to the cache detail block.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            Mileria.GXW3.Standard.Detail.CacheDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.CacheDetail*)null)
            {
                // Read before the delete because the count lives inside the memory being freed.
                uint refcnt = ptr->refcnt;
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                Module1.delete((void*)ptr, 8u);
            }
            // Clearing stops a second call from deleting the same cache block again.
            _ptr = (Mileria.GXW3.Standard.Detail.CacheDetail*)null;
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class CondTestInfoHolder : IDisposable
    {
        /// <summary>
        /// The cache owner, disposed only when this holder is disposed explicitly.
        /// </summary>
        private readonly NativeCache m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Empty hook with no effect on state.
        /// </summary>
        public void ReservedHookCondTest()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public partial class CondDeviceTestControllerProxy : ICondDeviceTestController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Holder for the conditional device test proxy. Versions and emptiness are read from it on
        /// every call.
        /// </summary>
        private readonly CondTestInfoHolder m_lpcNative;
        /// <summary>
        /// Hands impl to the holder as is, with no check here.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            m_lpcNative.Assign(impl);
            return;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }
        public virtual Version InstanceVersion
        {
            get
            {
                return m_lpcNative.InstanceVersion;
            }
        }
        public virtual Version MinAppVersion
        {
            get
            {
                return m_lpcNative.MinAppVersion;
            }
        }
        public virtual Version MaxAppVersion
        {
            get
            {
                return m_lpcNative.MaxAppVersion;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_lpcNative.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeHandle : IDisposable
    {
        /// <summary>
        /// Handle detail pointer, managed under the same null-means-empty rule.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.HandleDetail* _ptr;
        public unsafe NativeHandle()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.HandleDetail*)null;
        }
        /// <summary>
        /// Releases the handle detail: a nonzero count goes to ebc, then delete, then the field is
        /// cleared.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            Mileria.GXW3.Standard.Detail.HandleDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.HandleDetail*)null)
            {
                uint refcnt = ptr->refcnt;
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                Module1.delete((void*)ptr, 8u);
            }
            // Clearing makes Dispose idempotent for this owner.
            _ptr = (Mileria.GXW3.Standard.Detail.HandleDetail*)null;
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NavigatorInfoHolder : IDisposable
    {
        /// <summary>
        /// The handle owner disposed by this holder.
        /// </summary>
        private readonly NativeHandle m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Empty hook: nothing is read or changed.
        /// </summary>
        public void ReservedHookNavigator()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public partial class DataNavigatorControllerProxy : IDataNavigatorController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Holder behind the data navigator proxy.
        /// </summary>
        private readonly NavigatorInfoHolder m_lpcNative;
        /// <summary>
        /// Forwards the handle to Assign without validating it.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            m_lpcNative.Assign(impl);
            return;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }
        public virtual Version InstanceVersion
        {
            get
            {
                return m_lpcNative.InstanceVersion;
            }
        }
        public virtual Version MinAppVersion
        {
            get
            {
                return m_lpcNative.MinAppVersion;
            }
        }
        public virtual Version MaxAppVersion
        {
            get
            {
                return m_lpcNative.MaxAppVersion;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_lpcNative.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeStore : IDisposable
    {
        /// <summary>
        /// Store detail pointer, released by ReleaseNative below.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.StoreDetail* _ptr;
        public unsafe NativeStore()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.StoreDetail*)null;
        }
        /// <summary>
        /// Same sequence as the other owners: the count check, then the delete with size 8, then
        /// the null reset.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            Mileria.GXW3.Standard.Detail.StoreDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.StoreDetail*)null)
            {
                uint refcnt = ptr->refcnt;
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                Module1.delete((void*)ptr, 8u);
            }
            // Resetting to null turns any later ReleaseNative into a no-op.
            _ptr = (Mileria.GXW3.Standard.Detail.StoreDetail*)null;
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class OffMonInfoHolder : IDisposable
    {
        /// <summary>
        /// The store owner that this holder disposes.
        /// </summary>
        private readonly NativeStore m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Empty hook, safe to call repeatedly since it changes nothing.
        /// </summary>
        public void ReservedHookOffMon()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public partial class OffMonControllerProxy : IOffMonController, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Holder behind the OffMon proxy. Every member reads through it.
        /// </summary>
        private readonly OffMonInfoHolder m_lpcNative;
        /// <summary>
        /// Handle goes straight to Assign on the holder.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            m_lpcNative.Assign(impl);
            return;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }
        public virtual Version InstanceVersion
        {
            get
            {
                return m_lpcNative.InstanceVersion;
            }
        }
        public virtual Version MinAppVersion
        {
            get
            {
                return m_lpcNative.MinAppVersion;
            }
        }
        public virtual Version MaxAppVersion
        {
            get
            {
                return m_lpcNative.MaxAppVersion;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_lpcNative.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Same pointer-owning pattern as the partial owners, declared here as a complete, non-partial
    /// class.
    /// </summary>
    internal class NativeTable : IDisposable
    {
        /// <summary>
        /// Table detail pointer. ReleaseNative frees it only when it is non-null.
        /// </summary>
        private unsafe Mileria.GXW3.Standard.Detail.TableDetail* _ptr;
        public unsafe NativeTable()
        {
            _ptr = (Mileria.GXW3.Standard.Detail.TableDetail*)null;
        }
        /// <summary>
        /// Same count, delete and clear sequence for the table detail block.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            Mileria.GXW3.Standard.Detail.TableDetail* ptr = _ptr;
            if (ptr != (Mileria.GXW3.Standard.Detail.TableDetail*)null)
            {
                uint refcnt = ptr->refcnt;
                if (refcnt > 0u)
                {
                    Module1.ebc(refcnt);
                }
                Module1.delete((void*)ptr, 8u);
            }
            // Clearing makes repeated Dispose calls skip the delete.
            _ptr = (Mileria.GXW3.Standard.Detail.TableDetail*)null;
            GC.KeepAlive(this);
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// Holder that creates its own native owner, unlike the partial holders above, whose owner
    /// field has no initializer here.
    /// </summary>
    internal class TableInfoHolder : IDisposable
    {
        /// <summary>
        /// Created together with the holder, so m_native is set from construction and the Dispose
        /// below always reaches a NativeTable instance.
        /// </summary>
        private readonly NativeTable m_native = new NativeTable();
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }
        /// <summary>
        /// Empty hook: calling it has no effect.
        /// </summary>
        public void ReservedHookTable()
        {
            return;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
    }
}
