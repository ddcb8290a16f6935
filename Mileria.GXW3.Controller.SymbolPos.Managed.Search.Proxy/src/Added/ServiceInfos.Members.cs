/*
 * Five native service holders follow one pattern. The constructor creates the holder's native
 * handle and sets the instance, minimum and maximum application versions to a default-constructed
 * Version. Assign stores the address handed in, and IsEmpty reports whether that address is zero.
 * Unlike the device comment holder, these keep no shared registry, so an address stays in place
 * until Assign replaces it.
 */
using System;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The members of the search services' native holders the decompiler left out: their construction,
// the native service address the ServiceBus hands in (Assign) and whether they hold one (IsEmpty).
// The version fields start at the version every service of this assembly reports.
namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NativeServiceHandle
    {
        /// <summary>
        /// Stays IntPtr.Zero from construction until Assign is called.
        /// </summary>
        private IntPtr m_impl;

        public NativeServiceHandle()
        {
            // Each holder creates its own handle type: a search handle here, and a record, slot,
            // table or cache handle in the others.
            m_native = new NativeSearchHandle();
            _instVersion = new Version();
            _minAppVersion = new Version();
            _maxAppVersion = new Version();
        }

        /// <summary>
        /// Replaces any earlier address. Assigning IntPtr.Zero is the only way to make IsEmpty true
        /// again.
        /// </summary>
        public void Assign(IntPtr impl) { m_impl = impl; }

        public bool IsEmpty() { return m_impl == IntPtr.Zero; }
    }

    partial class DeviceListServiceInfo
    {
        private IntPtr m_impl;

        public DeviceListServiceInfo()
        {
            m_native = new NativeRecordHandle();
            _instVersion = new Version();
            _minAppVersion = new Version();
            _maxAppVersion = new Version();
        }

        public void Assign(IntPtr impl) { m_impl = impl; }

        public bool IsEmpty() { return m_impl == IntPtr.Zero; }
    }

    partial class DeviceSearchServiceInfo
    {
        private IntPtr m_impl;

        public DeviceSearchServiceInfo()
        {
            m_native = new NativeSlotHandle();
            _instVersion = new Version();
            _minAppVersion = new Version();
            _maxAppVersion = new Version();
        }

        public void Assign(IntPtr impl) { m_impl = impl; }

        public bool IsEmpty() { return m_impl == IntPtr.Zero; }
    }

    partial class DtvSearchServiceInfo
    {
        private IntPtr m_impl;

        public DtvSearchServiceInfo()
        {
            m_native = new NativeTableHandle();
            _instVersion = new Version();
            _minAppVersion = new Version();
            _maxAppVersion = new Version();
        }

        public void Assign(IntPtr impl) { m_impl = impl; }

        public bool IsEmpty() { return m_impl == IntPtr.Zero; }
    }

    partial class InstructionSearchServiceInfo
    {
        private IntPtr m_impl;

        public InstructionSearchServiceInfo()
        {
            m_native = new NativeCacheHandle();
            _instVersion = new Version();
            _minAppVersion = new Version();
            _maxAppVersion = new Version();
        }

        public void Assign(IntPtr impl) { m_impl = impl; }

        public bool IsEmpty() { return m_impl == IntPtr.Zero; }
    }
}
