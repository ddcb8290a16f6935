/*
 * Compiles a native-service proxy class at run time as SampleNative.Proxy.dll beside the
 * ServiceProvider assembly. It then checks that ServiceProvider returns one cached, non-empty
 * proxy for the key SampleNative.INativeThing. Once the cached proxy is emptied, a new one is
 * built, and ServiceBroker.Clear disposes the cached proxy.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ServiceBus.Tests
{
    [Collection("ServiceBroker")]
    public class ServiceProxyTests
    {
        [Fact]
        public void ProxiesGetTheirNativeServiceAreReloadedWhenEmptiedAndDisposedOnClear()
        {
            // A native service's proxy ships alone, as SampleNative.Proxy.dll beside the bus.
            string dir = Path.GetDirectoryName(typeof(ServiceProvider).Assembly.Location);
            var options = new CompilerParameters(new[] { typeof(IServiceProxy).Assembly.Location, typeof(Mileria.GXW3.AppEnvironment.Managed.Version).Assembly.Location, "System.dll" },
                Path.Combine(dir, "SampleNative.Proxy.dll"));
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "namespace SampleNative { public class NativeThingProxy : Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {" +
                " public static int Disposed; System.IntPtr _impl;" +
                " public void SetNativeService(System.IntPtr impl) { _impl = impl; } public bool IsEmpty() { return _impl == System.IntPtr.Zero; }" +
                " public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return null; } }" +
                " public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return null; } }" +
                " public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return null; } }" +
                " public void Dispose() { Disposed++; } } }");
            Assert.False(results.Errors.HasErrors);

            var provider = new ServiceProvider();
            const string key = "SampleNative.INativeThing";
            IServiceProxy proxy, again;
            Assert.True(provider.ProvideService(out proxy, key));
            // The proxy is empty only while its stored pointer is IntPtr.Zero, so non-empty shows
            // the bus passed a non-zero native pointer to SetNativeService.
            Assert.False(proxy.IsEmpty());
            Assert.True(provider.ProvideService(out again, key));
            Assert.Same(proxy, again);

            // Emptying the cached proxy makes the next request load a fresh proxy instead of
            // returning this one.
            proxy.SetNativeService(IntPtr.Zero);
            Assert.True(provider.ProvideService(out again, key));
            Assert.NotSame(proxy, again);
            Assert.False(again.IsEmpty());

            // The class exists only in the assembly compiled above, so its static counter is read
            // by reflection. A count of 1 after Clear shows that only the cached proxy was
            // disposed, not the emptied one it replaced.
            var disposed = again.GetType().GetField("Disposed");
            ServiceBroker.Instance.Clear();
            Assert.Equal(1, (int)disposed.GetValue(null));
        }
    }
}
