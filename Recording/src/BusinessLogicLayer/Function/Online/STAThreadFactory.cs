/*
 * Creates threads in single-threaded apartment state. Start runs a delegate on such a thread and
 * blocks until it ends, while StartAsync returns as soon as the thread starts.
 */
using System.Threading;

namespace Recording.BusinessLogicLayer.Function.Online
{
    internal static class STAThreadFactory
    {
        internal static Thread Create(ThreadStart start)
        {
            var thread = new Thread(start);
            // Apartment state must be set before the thread starts, because changing it afterwards
            // throws.
            thread.SetApartmentState(ApartmentState.STA);
            return thread;
        }

        /// <summary>
        /// STAモードでスレッドを開始する
        /// </summary>
        /// <param name="start"></param>
        internal static void Start(ThreadStart start)
        {
            var thread = Create(start);
            thread.Start();
            // Join makes Start synchronous even though the work runs on a separate thread.
            thread.Join();
        }

        /// <summary>
        /// STAモードでスレッドを開始する
        /// </summary>
        /// <param name="start"></param>
        internal static void StartAsync(ThreadStart start)
        {
            var thread = Create(start);
            thread.Start();
        }
    }
}
