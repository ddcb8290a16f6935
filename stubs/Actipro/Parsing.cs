// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Parsing): parse requests, parse data and
// the dispatcher that runs requests on a worker thread, highest priority first, one per hash key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Text.Parsing
{
    /// <summary>
    /// Parse requests are queued by hash key, and queuing a key again drops that key's waiting
    /// request. The queue is ordered by priority, highest first, and equal priorities keep arrival
    /// order because a new request goes before the first one of lower priority. Up to maxThreads
    /// background threads take requests from the head of the queue. Each one runs the language's
    /// IParser and hands any non-null result to the target CodeDocument. IsBusy and WaitForParse
    /// read the same two locks, and WaitForParse wakes on each finished request or every 50 ms
    /// until nothing matching the key is queued or running.
    /// </summary>
    public interface IParseData { }

    public enum ParseRequestState { Queued, Parsing, Completed, Aborted }

    public interface IParseRequest
    {
        string ParseHashKey { get; }
        int Priority { get; }
        object Target { get; }
        ISyntaxLanguage Language { get; }
        ITextBufferReader TextBufferReader { get; }
        ITextSnapshot Snapshot { get; }
        object Tag { get; }
        ParseRequestState State { get; set; }
    }

    public interface IParser
    {
        IParseData Parse(IParseRequest request);
    }

    public interface IParseRequestDispatcher
    {
        void QueueRequest(IParseRequest request);
        bool IsBusy { get; }
        void WaitForParse(string parseHashKey, int maximumWaitTime);
    }

    public static class AmbientParseRequestDispatcherProvider
    {
        public static IParseRequestDispatcher Dispatcher { get; set; }
    }

    public class ParseDataPropertyChangedEventArgs : EventArgs
    {
        public ParseDataPropertyChangedEventArgs(IParseData oldValue, IParseData newValue) { OldValue = oldValue; NewValue = newValue; }
        public IParseData OldValue { get; }
        public IParseData NewValue { get; }
    }

    public enum ParseErrorLevel { Information, Warning, Error }

    public interface IParseError
    {
        string Description { get; }
        ParseErrorLevel Level { get; }
        TextPositionRange PositionRange { get; }
    }

    public interface IParseErrorProvider
    {
        IEnumerable<IParseError> Errors { get; }
    }
}

namespace ActiproSoftware.Text.Parsing.Implementation
{
    public class ParseError : IParseError
    {
        public ParseError() { Level = ParseErrorLevel.Error; }
        public ParseError(ParseErrorLevel level, string description, TextPositionRange positionRange) { Level = level; Description = description; PositionRange = positionRange; }
        public string Description { get; set; }
        public ParseErrorLevel Level { get; set; }
        public TextPositionRange PositionRange { get; set; }
        public override string ToString() => Level + " " + PositionRange.StartPosition + ": " + Description;
    }

    public class ParseRequest : IParseRequest
    {
        public ParseRequest(string parseHashKey, ITextBufferReader textBufferReader, ISyntaxLanguage language, object target)
        { ParseHashKey = parseHashKey; TextBufferReader = textBufferReader; Language = language; Target = target; }
        public string ParseHashKey { get; set; }
        public int Priority { get; set; }
        public object Target { get; }
        public ISyntaxLanguage Language { get; }
        public ITextBufferReader TextBufferReader { get; }
        public ITextSnapshot Snapshot { get; set; }
        public object Tag { get; set; }
        public ParseRequestState State { get; set; }

        /// <summary>Runs the language's parser on the request and hands the result to its document.</summary>
        public static void Run(IParseRequest request)
        {
            request.State = ParseRequestState.Parsing;
            IParseData data = null;
            try { data = request.Language?.GetService<IParser>()?.Parse(request); }
            finally { request.State = ParseRequestState.Completed; }
            var doc = request.Target as CodeDocument;
            // a parse that gave nothing (stopped, or failed) leaves the document's last parse data
            if (doc != null && data != null) doc.OnParseCompleted(request, data);
        }
    }

    /// <summary>Runs parse requests on worker threads; a newer request for a hash key replaces a queued one.</summary>
    public class ThreadedParseRequestDispatcher : IParseRequestDispatcher
    {
        private readonly List<IParseRequest> queue = new List<IParseRequest>();
        private readonly object gate = new object();
        private readonly int maxThreads;
        private int running;
        public ThreadedParseRequestDispatcher() : this(1) { }
        public ThreadedParseRequestDispatcher(int maxThreads) { this.maxThreads = Math.Max(1, maxThreads); }
        protected List<IParseRequest> ParseQueue => queue;
        protected IParseRequest CurrentParseRequest { get; private set; }
        protected string CurrentParseHashKey => CurrentParseRequest?.ParseHashKey;
        public bool IsBusy { get { lock (gate) return running > 0 || queue.Count > 0; } }

        public virtual void QueueRequest(IParseRequest request)
        {
            if (request == null) return;
            lock (queue)
            {
                queue.RemoveAll(r => r.ParseHashKey == request.ParseHashKey);
                int i = queue.FindIndex(r => r.Priority < request.Priority);
                if (i < 0) queue.Add(request); else queue.Insert(i, request);
                request.State = ParseRequestState.Queued;
            }
            lock (gate)
            {
                if (running >= maxThreads) return;
                running++;
            }
            new Thread(Work) { IsBackground = true, Name = "Parse" }.Start();
        }

        private void Work()
        {
            while (true)
            {
                IParseRequest next;
                // gate before queue, as WaitForParse takes them (the other order deadlocks with it)
                lock (gate)
                lock (queue)
                {
                    if (queue.Count == 0) { running--; Monitor.PulseAll(gate); return; }
                    next = queue[0];
                    queue.RemoveAt(0);
                    CurrentParseRequest = next;
                }
                try { ParseRequest.Run(next); }
                catch { next.State = ParseRequestState.Aborted; }
                lock (queue) CurrentParseRequest = null;
                lock (gate) Monitor.PulseAll(gate);
            }
        }

        /// <summary>Waits until no request with the key (or none at all, for null) is queued or running.</summary>
        public void WaitForParse(string parseHashKey, int maximumWaitTime = -1)
        {
            var until = maximumWaitTime < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(maximumWaitTime);
            lock (gate)
            {
                while (DateTime.Now < until)
                {
                    bool pending;
                    lock (queue) pending = parseHashKey == null ? (queue.Count > 0 || CurrentParseRequest != null) : (queue.Any(r => r.ParseHashKey == parseHashKey) || CurrentParseHashKey == parseHashKey);
                    if (!pending) return;
                    Monitor.Wait(gate, 50);
                }
            }
        }
        public void WaitForParse(string parseHashKey) => WaitForParse(parseHashKey, -1);
    }
}
