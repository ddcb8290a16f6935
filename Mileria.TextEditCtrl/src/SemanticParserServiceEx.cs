/*
 * Extends the threaded parse dispatcher so semantic parsing can be paused, cancelled, deduplicated
 * per document, and forced for one document ahead of the rest. While Enabled is false, requests go
 * to a private pending list instead of the base ParseQueue, and turning it back on re-queues them.
 * Each document is identified by its ParseHashKey, and a new request for a key replaces the queued
 * one for that key. Cancelling is done through a shared SemanticParseCanceled flag; methods that
 * stop a running parse set it and then block on WaitForParse. Where both locks are held,
 * pendingParseQueue is taken before ParseQueue.
 */
using System.Collections.Generic;

namespace Mileria.TextEditCtrl
{
    public class SemanticParserServiceEx : ActiproSoftware.Text.Parsing.Implementation.ThreadedParseRequestDispatcher
    {
        /// <summary>
        /// Holds requests deferred while Enabled is false. It also serves as a lock object, and
        /// wherever it is nested with ParseQueue it is locked first.
        /// </summary>
        private List<ActiproSoftware.Text.Parsing.IParseRequest> pendingParseQueue = new List<ActiproSoftware.Text.Parsing.IParseRequest>();
        private bool semanticParseCanceled = false;

        public bool IsFBArrayAllowed { get; set; }

        private bool enabled = true;
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                if (this.enabled == value) return;
                this.enabled = value;
                // Both locks are held so no request can fall between the two lists while they are
                // moved. Re-queuing goes through this class's QueueRequest with Enabled already
                // true, so each request is deduplicated against ParseQueue again. The nested
                // ParseQueue lock inside QueueRequest re-enters a lock this thread already holds.
                lock (this.pendingParseQueue)
                {
                    lock (base.ParseQueue)
                    {
                        if (this.enabled)
                        {
                            // 將待解析文件重新加入 QueueRequest()
                            foreach (ActiproSoftware.Text.Parsing.IParseRequest request in this.pendingParseQueue)
                            {
                                QueueRequest(request as SemanticParserServiceRequestEx);
                            }
                            this.pendingParseQueue.Clear();
                        }
                        else
                        {
                            // 將需要等待解析的文件暫存起來
                            this.pendingParseQueue.AddRange(base.ParseQueue);
                            base.ParseQueue.Clear();
                        }
                    }
                }
            }
        }

        public bool SemanticParseCanceled
        {
            get
            {
                return this.semanticParseCanceled;
            }

            set
            {
                // Written under the ParseQueue lock so the change is ordered with queue edits made
                // under that same lock; the getter reads without locking.
                lock (base.ParseQueue)
                {
                    this.semanticParseCanceled = value;
                }
            }
        }

        public int PendingRequestCount
        {
            get
            {
                // Counts requests in both lists, taking the locks in the same order as the Enabled
                // setter.
                lock (this.pendingParseQueue)
                {
                    lock (base.ParseQueue)
                    {
                        return base.ParseQueue.Count + this.pendingParseQueue.Count;
                    }
                }
            }
        }

        /// <summary>
        /// The base dispatcher receives 1 as its thread limit, so one request runs at a time and
        /// CurrentParseRequest identifies it.
        /// </summary>
        public SemanticParserServiceEx()
            : base(1)
        {
        }

        // 語意解析停掉後即不再分析
        public void Stop()
        {
            // Only the base queue is cleared; requests deferred in pendingParseQueue are kept, and
            // the cancel flag is left set.
            lock (base.ParseQueue)
            {
                base.ParseQueue.Clear();
                this.semanticParseCanceled = true;
            }
        }

        /// <summary>
        /// In the enabled path, a request for the document now being parsed raises the cancel flag
        /// first. The newest queued request with the same ParseHashKey is then removed before the
        /// new one is queued. Example: with ParseQueue [A, B], a new A' arrives, A is removed, B
        /// stays, and A' is queued in A's place.
        /// </summary>
        public override void QueueRequest(ActiproSoftware.Text.Parsing.IParseRequest request)
        {
            if (request == null) return;

            // 判斷是否允許語意解析
            if (this.Enabled)
            {
                // 解析中的文件再次被通知變更時，取消解析
                if (!this.SemanticParseCanceled && base.CurrentParseHashKey == request.ParseHashKey)
                {
                    this.SemanticParseCanceled = true;
                }

                lock (base.ParseQueue)
                {
                    // 把解析同一文件的排程移除
                    for (int i = base.ParseQueue.Count - 1; i >= 0; i--)
                    {
                        SemanticParserServiceRequestEx req = base.ParseQueue[i] as SemanticParserServiceRequestEx;
                        if (req != null && req.ParseHashKey == request.ParseHashKey)
                        {
                            base.ParseQueue.RemoveAt(i);
                            break;
                        }
                    }
                }

                // 重加新的解析排程
                base.QueueRequest(request);
            }
            else
            {
                lock (this.pendingParseQueue)
                {
                    // Here the old deferred request is removed and the new one appended, so a
                    // re-requested document moves to the end of pendingParseQueue.
                    for (int i = 0; i < this.pendingParseQueue.Count; i++)
                    {
                        SemanticParserServiceRequestEx req = this.pendingParseQueue[i] as SemanticParserServiceRequestEx;
                        if (req != null && req.ParseHashKey == request.ParseHashKey)
                        {
                            this.pendingParseQueue.RemoveAt(i);
                            break;
                        }
                    }
                    this.pendingParseQueue.Add(request);
                }
            }
        }

        public void StopCurrentSemanticParse(DocumentEx documentEx)
        {
            string parseHashKey = SemanticParserServiceRequestEx.GetParseHashKey(documentEx);
            // Returns at once unless this document is the one being parsed. The loop repeats
            // WaitForParse while the flag stays set and this key is still current, so it returns
            // once either of those changes.
            if (base.CurrentParseHashKey == parseHashKey)
            {
                this.SemanticParseCanceled = true;
                while (this.SemanticParseCanceled && base.CurrentParseHashKey == parseHashKey)
                {
                    base.WaitForParse(parseHashKey);
                }
            }
        }

        public void StopSemanticParse(DocumentEx documentEx)
        {
            string parseHashKey = SemanticParserServiceRequestEx.GetParseHashKey(documentEx);
            // The base queue and the deferred list are each searched under their own lock, without
            // nesting. The newest request for this document is removed from each before any
            // running parse of it is stopped.
            List<List<ActiproSoftware.Text.Parsing.IParseRequest>> queues = new List<List<ActiproSoftware.Text.Parsing.IParseRequest>>()
            {
                base.ParseQueue, this.pendingParseQueue
            };

            foreach (var queue in queues)
            {
                lock (queue)
                {
                    for (int i = queue.Count - 1; i >= 0; i--)
                    {
                        SemanticParserServiceRequestEx req = queue[i] as SemanticParserServiceRequestEx;
                        if (req != null && req.ParseHashKey == parseHashKey)
                        {
                            queue.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            // 停止已開始解析的文件
            this.StopCurrentSemanticParse(documentEx);
        }

        public void SuspendSemanticParse(bool reenqueue = false)
        {
            SemanticParserServiceRequestEx currentParseRequest;
            // Captures the running request under the lock, then cancels and waits outside it, so
            // this class's other ParseQueue users are not held up during the wait.
            lock (base.ParseQueue)
            {
                currentParseRequest = base.CurrentParseRequest as SemanticParserServiceRequestEx;
                if (currentParseRequest == null || ActiproSoftware.Text.Parsing.ParseRequestState.Completed == currentParseRequest.State)
                    return;
            }
            this.SemanticParseCanceled = true;
            base.WaitForParse(currentParseRequest.ParseHashKey);

            // With reenqueue set, the document of the cancelled request is asked to reparse; a
            // target that is not a DocumentEx is skipped.
            if (reenqueue)
            {
                DocumentEx document = currentParseRequest.Target as DocumentEx;
                if (document != null)
                {
                    document.Reparse();
                }
            }
        }

        // 停掉正在解析的 document，判斷是否語意解析未啟動，優先解析指定的 document，其它排程等待。
        // 完成解析後，回復啟動語意解析。
        public void ReparseNow(DocumentEx documentEx)
        {
            if (documentEx == null) return;

            documentEx.SemanticParsePriority = int.MaxValue;
            // Disabling first moves every queued request into pendingParseQueue, and any request
            // queued before the finally block also lands there. Setting Enabled back to true then
            // re-queues them in list order through QueueRequest.
            this.Enabled = false;
            try
            {
                this.StopSemanticParse(documentEx);
                this.SuspendSemanticParse(true);
                if (!documentEx.SemanticParsingEnabled)
                {
                    documentEx.SemanticParsingEnabled = true;
                }
                else
                {
                    documentEx.Reparse();
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        public bool IsParsing(string parseHashKey)
        {
            // A null or empty key returns false without taking the lock.
            if (string.IsNullOrEmpty(parseHashKey)) return false;
            bool isParsing = false;
            lock (base.ParseQueue)
            {
                isParsing = base.CurrentParseHashKey == parseHashKey;
            }
            return isParsing;
        }

        public bool IsInParse(string parseHashKey)
        {
            // Checks only the running request and ParseQueue; requests deferred in
            // pendingParseQueue while Enabled is false are not found here.
            lock (base.ParseQueue)
            {
                if (base.CurrentParseRequest != null && base.CurrentParseRequest.ParseHashKey == parseHashKey)
                    return true;

                for (int i = 0; i < base.ParseQueue.Count; i++)
                {
                    if (base.ParseQueue[i].ParseHashKey == parseHashKey)
                        return true;
                }
                return false;
            }
        }
    }
}
