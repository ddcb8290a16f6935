using System;
using System.Collections.Generic;
using System.Threading;

using Mileria.GXW3.ServiceBus.Managed.Background;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// Runs requests for services in the background, one worker per process: a request is sent to
    /// the service registered under its key (one that implements IBackgroundService) on the worker
    /// thread, in the order sent. A key's requests wait while it is suspended; suspensions nest, so
    /// each SuspendRequest needs its ResumeRequest. All schedulers share the one queue.
    /// </summary>
    public class BackgroundScheduler
    {
        private static readonly object s_lock = new object();
        private static readonly LinkedList<KeyValuePair<string, Dictionary<string, string>>> s_requests =
            new LinkedList<KeyValuePair<string, Dictionary<string, string>>>();
        private static readonly Dictionary<string, int> s_suspended = new Dictionary<string, int>();
        private static Thread s_worker;

        public void SuspendRequest(string key)
        {
            lock (s_lock)
            {
                int count;
                s_suspended.TryGetValue(key, out count);
                s_suspended[key] = count + 1;
            }
        }

        public void ResumeRequest(string key)
        {
            lock (s_lock)
            {
                int count;
                if (!s_suspended.TryGetValue(key, out count))
                {
                    return;
                }
                if (count > 1)
                {
                    s_suspended[key] = count - 1;
                }
                else
                {
                    s_suspended.Remove(key);
                }
                Monitor.PulseAll(s_lock);
            }
        }

        public void ASyncSendRequest(string key, Dictionary<string, string> args)
        {
            lock (s_lock)
            {
                s_requests.AddLast(new KeyValuePair<string, Dictionary<string, string>>(key, args));
                if (null == s_worker)
                {
                    s_worker = new Thread(Run);
                    s_worker.IsBackground = true;
                    s_worker.Start();
                }
                Monitor.PulseAll(s_lock);
            }
        }

        /// <summary>
        /// Takes the oldest request whose key is not suspended; the others keep their places.
        /// </summary>
        private static void Run()
        {
            while (true)
            {
                KeyValuePair<string, Dictionary<string, string>> request;
                lock (s_lock)
                {
                    LinkedListNode<KeyValuePair<string, Dictionary<string, string>>> node;
                    while (null == (node = NextRunnable()))
                    {
                        Monitor.Wait(s_lock);
                    }
                    request = node.Value;
                    s_requests.Remove(node);
                }

                IBackgroundService service;
                if (new ServiceProvider().ProvideService(out service, request.Key))
                {
                    service.Request(request.Value);
                }
            }
        }

        private static LinkedListNode<KeyValuePair<string, Dictionary<string, string>>> NextRunnable()
        {
            for (var node = s_requests.First; node != null; node = node.Next)
            {
                if (!s_suspended.ContainsKey(node.Value.Key))
                {
                    return node;
                }
            }
            return null;
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed.Background
{
    /// <summary>
    /// A service that takes requests from the BackgroundScheduler, on its worker thread.
    /// </summary>
    public interface IBackgroundService : IService
    {
        void Request(Dictionary<string, string> args);
    }
}
