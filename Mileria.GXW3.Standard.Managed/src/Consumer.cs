/*
 * Runs one background worker that hands queued requests, in arrival order, to the DispatchRequest
 * delegate. SendRequest feeds a Channel, where each item either completes the oldest pending Take
 * or is buffered until the worker asks for it. Consumer and Channel share one
 * CancellationTokenSource: Cancel trips it, which clears the buffer, cancels pending takes and
 * then waits for the worker loop to exit.
 */
using System;
using System.Threading;
using System.Threading.Tasks;


namespace Mileria.GXW3.Standard.Managed
{
    internal class Channel<T> {
        private readonly System.Collections.Generic.Queue<T> _collection = new System.Collections.Generic.Queue<T>();
        private readonly System.Collections.Generic.Queue<TaskCompletionSource<T>> _waiting =
            new System.Collections.Generic.Queue<TaskCompletionSource<T>>();

        public Channel(CancellationToken token) {
            // When the token is canceled, Canceled runs; if it is already canceled, Register runs
            // it at once.
            token.Register(()=>Canceled());
        }

        public void Add(T item) {
            // The waiter is chosen under the lock but completed after it, so continuations that
            // TrySetResult may run synchronously do not run while the lock is held.
            TaskCompletionSource<T> resolver = null;
            lock (_collection) {
                if (_waiting.Count > 0)
                    resolver = _waiting.Dequeue();
                else
                    _collection.Enqueue(item);
            }
            if (resolver != null)
                resolver.TrySetResult(item);
        }

        public Task<T> Take() {
            return Take(new CancellationToken());
        }

        public Task<T> Take(CancellationToken token) {
            // An item is dequeued while the lock is held, so the queue cannot change between the
            // count check and the dequeue.
            lock (_collection) { 
                if (_collection.Count > 0)
                    return Task.FromResult(_collection.Dequeue());
                // With nothing buffered, the caller gets a task that the next Add completes.
                var ret = new TaskCompletionSource<T>();
                _waiting.Enqueue(ret);
                return ret.Task;
            }
        }

        private void Canceled() {
            lock(_collection) {
                _collection.Clear();
                while (_waiting.Count > 0) { 
                    var tr = _waiting.Dequeue();
                    tr.TrySetCanceled();
                }
            }
        }
    }

    public class Consumer<T> {

        public Action<T> DispatchRequest { get; set; }

        private Channel<T> _channel;
        private CancellationTokenSource _cts;
        private Task _task;

        public Consumer() {
            _cts = new CancellationTokenSource();
            _channel = new Channel<T>(_cts.Token);
        }

        public bool Start() {
            if (DispatchRequest == null)
                return false;
            _task = Task.Factory.StartNew(() => Run(_cts.Token));
            return true;
        }

        private void Run(CancellationToken token) {
            // A canceled Take task makes Result throw AggregateException, which is caught below
            // and ends the worker.
            try {
                while (!token.IsCancellationRequested) {
                    T req = _channel.Take(token).Result;
                    try {
                        // Checking again after the item arrives keeps an item taken just before
                        // cancellation from being dispatched; the exception is swallowed and the
                        // loop condition then ends the loop.
                        token.ThrowIfCancellationRequested();
                        DispatchRequest(req);
                    }
                    catch (OperationCanceledException) {}
                }
            }
            catch (AggregateException) {}
        }

        public void SendRequest(T request) {
            if (_channel != null)
                _channel.Add(request);
        }

        public void Cancel() {
            if (_channel != null) {
                // Canceling runs Channel.Canceled, which cancels the worker's pending Take, so the
                // Wait below can return.
                _cts.Cancel();
                _cts.Dispose();
                _task.Wait();
            }
        }
    }
}
