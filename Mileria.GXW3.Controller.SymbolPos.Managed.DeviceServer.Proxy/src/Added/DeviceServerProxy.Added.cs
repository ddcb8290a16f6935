using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Native;

// The parts of this mixed assembly the decompiler left out: the native service holder `NativeDeviceServer`, the
// wide-string reader Module1.tu and the proxy's GetDeviceData, on the device name analyser of the
// native stand-in.

internal static partial class Module1
{
    /// <summary>Reads a 32-bit runtime wide string: inline when it fits 7 characters, else through its pointer.</summary>
    internal static unsafe string tu(std.DeviceRecordWideString* s)
    {
        int length = s->_Mysize;
        if (length <= 0)
        {
            return string.Empty;
        }
        char* chars = s->_Myres < 8 ? (char*)s : (char*)new IntPtr(*(int*)s).ToPointer();
        return new string(chars, 0, length);
    }
}

namespace Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer
{
    /// <summary>The native device server the proxy is attached to.</summary>
    internal sealed class NativeDeviceServer : IDisposable
    {
        private IntPtr m_impl;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; } = new Mileria.GXW3.AppEnvironment.Managed.Version();

        public void Assign(IntPtr impl)
        {
            m_impl = impl;
        }

        public bool IsEmpty()
        {
            return m_impl == IntPtr.Zero;
        }

        public void Dispose()
        {
            m_impl = IntPtr.Zero;
        }
    }

    public partial class DeviceServerProxy
    {
        public DeviceServerProxy()
        {
            _native = new NativeDeviceServer();
        }

        /// <summary>
        /// The device <paramref name="target"/> names split into its parts: the base device, its
        /// index device (Z), bit index and radix; null without a native service or for a name that
        /// is no device.
        /// </summary>
        public virtual DeviceData GetDeviceData(string target)
        {
            DeviceName name = _native.IsEmpty() ? null : DeviceNameAnalyzer.Analyze(target);
            if (name == null)
            {
                return null;
            }
            var data = new DeviceData
            {
                Name = name.Name,
                Kind = name.Kind,
                IsLocalDevice = name.IsLocal,
                IsIndirection = name.IsIndirect,
                BitIndex = name.BitIndex,
                Digit = name.Radix,
                Base = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.Device { Name = name.Name, Symbol = name.Symbol, Number = name.Number },
            };
            if (name.IndexSymbol != null)
            {
                data.BaseIndex = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.Device { Name = name.IndexSymbol + name.IndexNumber, Symbol = name.IndexSymbol, Number = name.IndexNumber };
            }
            return data;
        }
    }
}
