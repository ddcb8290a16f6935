using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ServiceBus.Tests
{
    // Services keyed by their interfaces' full names; the bus finds their classes in this assembly
    // (ServiceBus.Tests.dll, named after the namespace) beside the ServiceBus assembly.
    public interface ISampleService : IService { }
    public class SampleService : ISampleService { }
    public interface IOtherService : IService { }
    public class OtherService : IOtherService { }
    public interface ISampleModule : IService { }
    public class SampleModule : ISampleModule, IModule { }

    public class ServiceBrokerTests
    {
        [Fact]
        public void ServicesAreCachedWithinTheLimitAndReleasedByClear()
        {
            var broker = ServiceBroker.Instance;
            var provider = new ServiceProvider();
            broker.Clear();
            broker.LimitCache(1);
            try
            {
                Assert.Equal(1u, broker.GetLimitCacheSize());

                ISampleService first, again;
                Assert.True(provider.ProvideService(out first));
                Assert.IsType<SampleService>(first);
                Assert.True(provider.ProvideService(out again));
                Assert.Same(first, again);

                // A second service pushes the first out of a cache of one.
                IOtherService other;
                Assert.True(provider.ProvideService(out other));
                Assert.True(provider.ProvideService(out again));
                Assert.NotSame(first, again);

                // Modules stay whatever the limit.
                ISampleModule module, moduleAgain;
                Assert.True(provider.ProvideService(out module));
                Assert.True(provider.ProvideService(out other));
                Assert.True(provider.ProvideService(out moduleAgain));
                Assert.Same(module, moduleAgain);

                broker.Clear();
                Assert.True(provider.ProvideService(out moduleAgain));
                Assert.NotSame(module, moduleAgain);

                IServiceProxy missing;
                Assert.False(provider.ProvideService(out missing));
                Assert.Null(missing);
            }
            finally
            {
                broker.LimitCache(1024);
                broker.Clear();
            }
        }
    }
}
