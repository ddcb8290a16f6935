/*
 * Tests ServiceBroker caching through ServiceProvider, and the suspend and resume of
 * BackgroundScheduler. The sample interfaces and classes give the bus something to find by
 * interface full name in this assembly. SampleWorker records each request's Name in a static list
 * and signals an event that the scheduler test waits on. ServiceBroker.Instance is shared, so the
 * class joins the ServiceBroker collection and does not run beside other tests that use it.
 */
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using System.Collections.Generic;
using System.Threading;
using Mileria.GXW3.ServiceBus.Managed.Background;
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
    public interface ISampleWorker : IBackgroundService { }
    public class SampleWorker : ISampleWorker
    {
        /// <summary>
        /// Static and never cleared, so every request sent to the worker during the run collects
        /// here. Request can run on a scheduler thread, which is why access is locked.
        /// </summary>
        public static readonly List<string> Done = new List<string>();
        public static readonly AutoResetEvent Ran = new AutoResetEvent(false);
        public void Request(Dictionary<string, string> args)
        {
            lock (Done) { Done.Add(args["Name"]); }
            Ran.Set();
        }
    }

    [Collection("ServiceBroker")]
    public class ServiceBrokerTests
    {
        [Fact]
        public void ServicesAreCachedWithinTheLimitAndReleasedByClear()
        {
            var broker = ServiceBroker.Instance;
            var provider = new ServiceProvider();
            broker.Clear();
            // Clearing first and then setting a limit of one means the eviction steps below start
            // from an empty cache.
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
                // SampleModule also implements IModule. The IOtherService request in between would
                // push a plain service out of a cache of one, yet the same module instance comes
                // back.
                Assert.True(provider.ProvideService(out module));
                Assert.True(provider.ProvideService(out other));
                Assert.True(provider.ProvideService(out moduleAgain));
                Assert.Same(module, moduleAgain);

                // Clear drops modules as well, so the next request builds a new instance.
                broker.Clear();
                Assert.True(provider.ProvideService(out moduleAgain));
                Assert.NotSame(module, moduleAgain);

                IServiceProxy missing;
                Assert.False(provider.ProvideService(out missing));
                Assert.Null(missing);
            }
            finally
            {
                // Leaves a limit of 1024 and an empty cache for whatever runs next in the
                // collection.
                broker.LimitCache(1024);
                broker.Clear();
            }
        }

        [Fact]
        public void BackgroundRequestsWaitWhileTheirServiceIsSuspended()
        {
            const string key = "ServiceBus.Tests.ISampleWorker";
            var scheduler = new BackgroundScheduler();
            scheduler.SuspendRequest(key);
            scheduler.ASyncSendRequest(key, new Dictionary<string, string> { { "Name", "first" } });
            // Waiting 300 ms with no signal shows that the request is held while its key is
            // suspended; false is the expected result here.
            Assert.False(SampleWorker.Ran.WaitOne(300));

            scheduler.ResumeRequest(key);
            Assert.True(SampleWorker.Ran.WaitOne(5000));
            lock (SampleWorker.Done) { Assert.Equal(new[] { "first" }, SampleWorker.Done); }
        }
    }
}
