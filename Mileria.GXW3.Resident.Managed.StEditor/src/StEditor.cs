/*
 * Keeps semantic parsing of structured-text bodies in step with changes to the project model.
 * InitializeResident starts the parser service, creates a hidden worker control that later parse
 * work is marshalled to, and connects signal slots on the Project, option, SystemInfo and User
 * roots. The handlers read the keys in each signal's arguments to decide whether to clear analyzer
 * caches and which ST bodies to reparse, either through Reparse or through ReparseRange over
 * collected body ids. Each body storage raises device/label and argument-list queries, which are
 * answered by IntellisenseAnalyzer objects borrowed from the pooled m_analyzerStore under Monitor
 * locks, together with labelReferenceLock and an entity provider lock. FinalizeResident stops the
 * service, waits for parsing, then clears the pool and disposes the signal handler.
 */
namespace Mileria.GXW3.Resident.Managed.StEditor
{
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.TextEditCtrl;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Threading;
    using Mileria.GXW3.Resident.Managed.Base;

    public partial class StEditor : IResident, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        #region Member variables

        /// <summary>
        /// シグナル ハンドラ
        /// </summary>
        private Mileria.GXW3.Entity.Managed.SignalHandler m_signalHandler;

        /// <summary>
        /// Control for invoking
        /// </summary>
        private System.Windows.Forms.Control m_workerControl;

		#endregion

		#region Private method
        /// <summary>
        /// Parses the signal value stored under key into a map from row number to name. The value
        /// is tab-separated entries of the form row, vertical tab, value, and entries that
        /// SeparateRowValue rejects are skipped. With keepTop true the first entry for a row wins,
        /// otherwise the last one does: for "1\vA\t1\vB" the result is {1:"A"} with keepTop and
        /// {1:"B"} without. OnLabelChanged and the change checks read before-lists with keepTop and
        /// after-lists without.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> GetNameList(Mileria.GXW3.Entity.Managed.SignalArgs e, string key, bool keepTop)
        {
            // Stays null when the key is absent, so callers can tell "not sent" (null) from "sent
            // but nothing parsed" (an empty map).
            System.Collections.Generic.Dictionary<int, string> nameList = null;
            string names;
            if (e.TryGetValue(key, out names))
            {
                nameList = new System.Collections.Generic.Dictionary<int, string>();
                string[] lines = names.Split(new char[] { '\t' });
                foreach (string name in lines)
                {
                    int row;
                    string value;
                    if (this.SeparateRowValue(name, out row, out value))
                    {
                        // With keepTop, a row already in the map is never overwritten; without it,
                        // each later entry for the same row replaces the earlier one.
                        if (false == keepTop || !nameList.ContainsKey(row))
                        {
                            nameList[row] = value;
                        }
                    }
                }
            }

            return nameList;
        }

        /// <summary>
        /// ExtendDataに格納された"行;value"を分割します。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool SeparateRowValue(string name, out int row, out string value)
        {
            // Both outs are set before any return, so a rejected entry leaves row 0 and value
            // null.
            row = 0;
            value = null;
            // Only the first vertical tab splits the entry, and any later ones stay in value:
            // "3\vA\vB" gives row 3 and value "A\vB".
            int idx = name.IndexOf('\v');
            if (-1 == idx)
            {
                return false;
            }
            else
            {
                // The prefix must parse as an int: "\vX" has an empty prefix and "x\vY" a
                // non-numeric one, so both are rejected.
                if (!int.TryParse(name.Substring(0, idx), out row))
                {
                    return false;
                }
                else
                {
                    // The value may be empty when the separator is the last character: "2\v" gives
                    // row 2 and "".
                    value = name.Substring(idx + 1);
                    return true;
                }
            }
        }

        /// <summary>
        /// Wires a body's storage to this class's query handlers, then schedules
        /// StartSemanticParse. With delay true (startup) the call is queued on the current thread's
        /// dispatcher. With delay false (OnBodyCreated) it is posted to the worker control. The
        /// storage opened here is closed in finally before the queued call runs, and
        /// StartSemanticParse opens the storage again with GetStStorage.
        /// </summary>
        private void DelayStartSemanticParse(Mileria.GXW3.Entity.Managed.Framework.IElement element, bool delay)
        {
            // The element must be an IStBody. The as-cast otherwise yields null and GetStStorage
            // throws NullReferenceException before the try begins.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
            try
            {
                // Both lambdas pass the raising storage as sender. GetLockedAnalyzer later casts
                // that sender to IStStorage to find the body and its POU, so the sender must stay
                // the storage.
                storage.QueryDeviceOrLabel += new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.QueryDeviceOrLabelEventHandler(
                    (s, a) => this.QueryDeviceOrLabel(s, a));
                storage.QueryArgumentList += new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.QueryArgumentListEventHandler(
                    (s, a) => this.QueryArgumentList(s, a));
                Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
                storage.IndexingDataChanged += delegate
                {
                };

                // At startup the parse is queued on Dispatcher.CurrentDispatcher at
                // DispatcherPriority.Loaded, so it runs only once this thread pumps its dispatcher
                // and reaches that priority.
                if (delay)
                {
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                        System.Windows.Threading.DispatcherPriority.Loaded,
                        new StartSemanticParseDelegate(this.StartSemanticParse),
                        element);
                }
                else
                {
                    // Control.BeginInvoke posts to the thread that created m_workerControl and
                    // returns without waiting. The element is passed as the single array argument
                    // matching StartSemanticParseDelegate.
                    this.m_workerControl.BeginInvoke(new StartSemanticParseDelegate(this.StartSemanticParse), new object[] { element });
                }
            }
            finally
            {
                // The storage is closed even if attaching the handlers or scheduling throws.
                storage.Close();
            }
        }
		
		/// <summary>
		/// Signature shared by both scheduling paths in DelayStartSemanticParse, so
		/// StartSemanticParse can be queued on either the dispatcher or the worker control.
		/// </summary>
		private delegate void StartSemanticParseDelegate(Mileria.GXW3.Entity.Managed.Framework.IElement element);

        /// <summary>
        /// Delegate shape for passing a label change with its parent id, element id, and the before
        /// and after row-to-name maps built by GetNameList.
        /// </summary>
        private delegate void LabelChangedDelegate(
            ulong parentId,
            ulong elemId,
            System.Collections.Generic.Dictionary<int, string> nameListBefore,
            System.Collections.Generic.Dictionary<int, string> nameListAfter);

        private delegate void StartSyntaxErrorsDelegate();

        /// <summary>
        /// Runs on the thread it was scheduled to. It reopens the body's storage, pushes the
        /// current auto-sync setting into it and turns on semantic parsing for its DocumentHolder.
        /// Every exception is swallowed, so a body that vanished between scheduling and running, or
        /// a data source that is not a DocumentHolder, simply stays unparsed.
        /// </summary>
        private void StartSemanticParse(Mileria.GXW3.Entity.Managed.Framework.IElement element)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
            try
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
                try
                {
                    // m_autoSyncWithLabel is read when this runs, not when it was scheduled, so a
                    // LabelOption change made in between is honoured.
                    storage.AutoSyncWithLabel = this.m_autoSyncWithLabel;
                    (storage.DataSource as Mileria.TextEditCtrl.DocumentHolder).SemanticParsingEnabled = true;
                }
                finally
                {
                    // The storage is closed whether or not enabling the parse threw, and the outer
                    // catch then absorbs the exception.
                    storage.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// To stop semantic parser. This method is for body deletion.
        /// </summary>
        /// <param name="elemId"></param>
        private void StopSemanticParse(ulong elemId)
        {
            // Only the element id identifies what to stop. The holder is built with empty text and
            // null so that its StopSemanticParse can be reached. OnBodyDeleted and ReparseRange
            // call this with just an id, even when the body element may no longer exist.
            var document = new DocumentHolder(elemId, string.Empty, null);
            document.StopSemanticParse();
        }

		/// <summary>
        /// Device/ラベルクエリイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private void QueryDeviceOrLabel(
            object sender,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.QueryDeviceOrLabelEventArgs e)
        {
            // Three independent locks are tracked: the borrowed analyzer's monitor (lockTaken),
            // labelReferenceLock, and the provider lock. The finally releases each one only if its
            // flag says it was taken, because Monitor.Exit without ownership throws
            // SynchronizationLockException.
            bool lockTaken = false;
            IntellisenseAnalyzer analyzer = null;

            bool labelLockTaken = false;
            bool providerLockTaken = false;
            
            Mileria.GXW3.Entity.Managed.EntityProvider provider = null;

            try
            {
                // InvokeRequired is true off the worker control's thread, which is the case when
                // the parser asks from its own thread. Only then does the handler wait on
                // labelReferenceLock, which OnSystemStatusUpdated holds between the
                // StartDeleteProjectElement and EndDeleteProjectElement signals. Waiting in 10 ms
                // TryEnter slices lets a cancelled parse leave instead of blocking.
                if (this.m_workerControl.InvokeRequired)
                {
                    while (!labelLockTaken)
                    {
                        System.Threading.Monitor.TryEnter(this.labelReferenceLock, 10, ref labelLockTaken);
                        // Cancellation is checked after each attempt. If the lock was taken in the
                        // same pass, the return still runs the finally, which releases it.
                        if (Mileria.TextEditCtrl.TextEditParserService.SemanticParseCanceled)
                        {
                            return;
                        }
                    }
                }

                // A new provider is created for each query and disposed in the finally. It is
                // created only after the label lock wait, so an early return above leaves it null.
                provider = new Mileria.GXW3.Entity.Managed.EntityProvider();
                // Off the worker thread the provider lock is polled in the same way: cancellation
                // is checked before each TryLock, with a 10 ms sleep after each failure.
                if (this.m_workerControl.InvokeRequired)
                {
                    while (!providerLockTaken)
                    {
                        if (Mileria.TextEditCtrl.TextEditParserService.SemanticParseCanceled)
                        {
                            return;
                        }

                        providerLockTaken = provider.TryLock();
                        if (!providerLockTaken)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }

                // Borrows a pooled analyzer already locked by this thread and bound to this
                // provider. A null result means initialization failed, and e is left exactly as
                // the caller sent it.
                analyzer = this.GetLockedAnalyzer(sender, provider, ref lockTaken);
                if (analyzer == null)
                {
                    return;
                }
                // With id 0 this returns at once on the worker thread. From any other thread it
                // asks every pooled analyzer to clear its cache for id 0.
                this.ClearLabelDefinitionCache(0uL);
                // Defaults are written first: AnswerType 0, UsedType 2, AccessType 0. The checks
                // below overwrite AnswerType with the number of the query type that matched, and
                // UsedType with 0 or 2.
                e.AnswerType = 0;
                e.UsedType = 2;
                e.AccessType = 0;

                LabelType typeData;
                bool safeData;

                // Device
                if (e.QueryTypes.Contains(1)
                    && analyzer.IsDeveiceString(e.Name))
                {
                    // A device match ends the query at once, and the label lookup is skipped.
                    e.AnswerType = 1;
                    return;
                }

                // Global data
                if (e.QueryTypes.Contains(2)
                    || e.QueryTypes.Contains(3))
                {
                    // GetLabelType fills this list. Its last entry being non-null or absent
                    // decides UsedType for label answers.
                    System.Collections.Generic.List<System.Tuple<ulong, int>> relations = new List<System.Tuple<ulong, int>>();
                    // The scope is set from e.Context before GetLabelType, so the lookup below
                    // runs against that context.
                    analyzer.SetFbFunScope(e.Context);
                    safeData = false;
                    // safeData is passed by ref but is read back only when the result is Global,
                    // into StandardSafety.
                    typeData = analyzer.GetLabelType(e.Name, ref safeData, relations);
                    // An undefined name falls back to the built-in library lookup. That result
                    // goes straight into the switch, and StandardSafety is left untouched.
                    if (typeData == LabelType.Undefine)
                    {
                        typeData = analyzer.GetBuildinLibLabelType(e.Context, e.Name);
                    }
                    else if (LabelType.Global == typeData)
                    {
                        e.StandardSafety = safeData;
                    }

                    // Each case answers only when its own query type was asked for, otherwise it
                    // breaks and control falls through to the later checks. For example, a Global
                    // label queried with {3, 4} breaks here and is then tested with IsFunction for
                    // type 4.
                    switch (typeData)
                    {
                        case LabelType.Global:
                            if (e.QueryTypes.Contains(2))
                            {
                                e.AnswerType = 2;
                                // An empty list counts as valid; otherwise the last tuple must be
                                // non-null. For relations [(5,0), null] UsedType becomes 2, and
                                // for [(5,0)] it becomes 0.
                                bool isValid = (relations.Count == 0) || (relations[relations.Count - 1] != null);
                                e.UsedType = isValid ? 0 : 2;
                                e.Relations = relations;
                                return;
                            }

                            break;
                        case LabelType.Local:
                            if (e.QueryTypes.Contains(3))
                            {
                                e.AnswerType = 3;
                                // The same validity rule as the global case, applied to a local
                                // label.
                                bool isLocalValid = (relations.Count == 0) || (relations[relations.Count - 1] != null);
                                e.UsedType = isLocalValid ? 0 : 2;
                                e.Relations = relations;
                                return;                          
                            }

                            break;
                        // For FunctionOrLocal a function answer (4) is preferred when requested
                        // and IsFunction agrees; otherwise the name is answered as a local label
                        // (3) if type 3 was requested.
                        case LabelType.FunctionOrLocal:
                            if (e.QueryTypes.Contains(4) && analyzer.IsFunction(e.Name))
                            {
                                e.AnswerType = 4;
                                return;                                                        
                            }

                            if (e.QueryTypes.Contains(3))
                            {
                                e.AnswerType = 3;
                                bool isFunctionOrLocalValid = (relations.Count == 0) || (relations[relations.Count - 1] != null);
                                e.UsedType = isFunctionOrLocalValid ? 0 : 2;
                                e.Relations = relations;
                                return;
                            }

                            break;
                    }
                }

                // Local
                if (e.QueryTypes.Contains(4))
                {
                    // Reached only when nothing above returned. The function check here runs
                    // whatever label type was found, or when no label query type was asked at all.
                    if (analyzer.IsFunction(e.Name))
                    {
                        e.AnswerType = 4;
                        return;
                    }
                }
                // Internal instruction
                if (e.QueryTypes.Contains(7))
                {
                    // This is the last check. AnswerType 7 is set without returning, and the
                    // finally still runs.
                    if (analyzer.IsInternalInstruction(e.Name))
                    {
                        e.AnswerType = 7;
                    }
                }
            }
            finally
            {
                // Release order is: analyzer (UnlockAnalyzer accepts null), then
                // labelReferenceLock, then the provider lock and provider disposal.
                UnlockAnalyzer(analyzer, lockTaken);
                if (labelLockTaken)
                {
                    System.Threading.Monitor.Exit(this.labelReferenceLock);
                }

                // The provider is null when the label lock wait returned early, before it was
                // created.
                if (provider != null)
                {
                    if (providerLockTaken)
                    { 
                        provider.Unlock();
                    }

                    provider.Dispose();
                    provider = null;
                }
            }
        }        
        
        /// <summary>
        /// ArgumentListクエリイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private void QueryArgumentList(
            object sender,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.QueryArgumentListEventArgs e)
        {
            // Uses the same three-lock protocol as QueryDeviceOrLabel: a label lock and a provider
            // lock, both polled off the worker thread with cancellation checks, then a borrowed
            // analyzer, all released in the finally.
            bool lockTaken = false;
            IntellisenseAnalyzer analyzer = null;

            bool labelLockTaken = false;
            bool providerLockTaken = false;
            
            Mileria.GXW3.Entity.Managed.EntityProvider provider = null;

            try
            {
                // Off the worker thread, waits on labelReferenceLock in 10 ms slices and leaves if
                // the semantic parse is cancelled.
                if (this.m_workerControl.InvokeRequired)
                {
                    while (!labelLockTaken)
                    {
                        System.Threading.Monitor.TryEnter(this.labelReferenceLock, 10, ref labelLockTaken);
                        if (Mileria.TextEditCtrl.TextEditParserService.SemanticParseCanceled)
                        {
                            return;
                        }
                    }
                }

                provider = new Mileria.GXW3.Entity.Managed.EntityProvider();
                // The provider lock is polled only off the worker thread, with a 10 ms sleep after
                // each failed TryLock.
                if (this.m_workerControl.InvokeRequired)
                {
                    while (!providerLockTaken)
                    {
                        if (Mileria.TextEditCtrl.TextEditParserService.SemanticParseCanceled)
                        {
                            return;
                        }

                        providerLockTaken = provider.TryLock();
                        if (!providerLockTaken)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }

                // Borrows a pooled analyzer for this storage, initializing it when the owner
                // differs from the last one recorded.
                analyzer = this.GetLockedAnalyzer(sender, provider, ref lockTaken);

                string displayText;
                ulong id = 0;
                // The fourth argument is the flag the inline comment names. The display text is
                // discarded, and the label id that comes back is passed on as ArgumentLabelId.
                e.ArgumentList = analyzer.GetArgumentList(e.Name, e.Type, e.ReferenceId, false/*引数名表示*/, out displayText, out id);
                e.ArgumentLabelId = id;
            }
            finally
            {
                // Locks are released in the same order as in QueryDeviceOrLabel, each only if it
                // was taken.
                UnlockAnalyzer(analyzer, lockTaken);
                if (labelLockTaken)
                {
                    System.Threading.Monitor.Exit(this.labelReferenceLock);
                }

                if (provider != null)
                {
                    if (providerLockTaken)
                    {
                        provider.Unlock();
                    }

                    provider.Dispose();
                    provider = null;
                }
            }
        }

		/// <summary>
        /// プロジェクト情報Body_Createdイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnBodyCreated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // New bodies are posted through the worker control (delay false), unlike startup,
            // which goes through the dispatcher. Every signal handler here returns true.
            this.DelayStartSemanticParse(sender, false);
            return true;
        }

        /// <summary>
        /// プロジェクト情報Body_Updatedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnBodyUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Only updates carrying the Change_Security_Info key act; other StBody updates are
            // ignored.
            if (e.ContainsKey("Change_Security_Info"))
            {
                (sender as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody).ChangeSecurityInfo();
            }

            return true;
        }

        /// <summary>
        /// Body_Deletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnBodyDeleted(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // DelId is parsed as hex. A result of 0 means the key was missing or unparsable, and
            // then nothing is stopped.
            ulong delId = GetDeletedElementId(e);
            if (0 != delId)
            {
                this.StopSemanticParse(delId);
            }

            return true;
        }

        /// <summary>
        /// プロジェクト情報LabelBase_Updatedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnLabelBaseUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Updates that only carry CompiledFlag cause no cache clear and no reparse.
            if (e.ContainsKey("CompiledFlag"))
            {
                return true;
            }
            else if (e.ContainsKey("RenameElement") && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData == sender.Type)
            {
				#region 構造体のEnumMemberの変更
                // Renaming a StructureData element triggers a full Reparse.
                this.Reparse();
                #endregion
            }
            else
            {
                // Walks every ancestor. Anything under BuildinLibFbFunFolder is ignored outright,
                // even when an FbPou or FunPou ancestor was seen first, because the walk keeps
                // going after isInFb is set.
                bool isInFb = false;
                for (Mileria.GXW3.Entity.Managed.Framework.IElement parent = sender.Parent;
                    null != parent;
                    parent = parent.Parent)
                {
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.BuildinLibFbFunFolder == parent.Type)
                    {
                        return true;
                    }
                    else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou == parent.Type || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou == parent.Type)
                    {
                        isInFb = true;
                    }
                }

                // A LocalLabel outside any FB or function reports its parent's id. Global labels
                // and labels inside an FB or function report the Project root's id instead.
                if (!isInFb && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel == sender.Type)
                {
                    // FBの場合とFBの場合以外を分ける
                    // したのはEntityProvider::FindRootのコストを減らすため
                    this.OnLabelChanged(sender.Parent.Id, sender.Id, e);
                }
                else
                {
                    // The provider lives only long enough to read the root's Id.
                    using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                    {
                        this.OnLabelChanged(provider.FindRoot("Project").Id, sender.Id, e);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// プロジェクト情報LabelBase_Deletedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnLabelBaseDeleted(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            //PLC読込み中は無視
            if (this.IsPCReading())
            {
                // While PLC data is being read, deletions neither clear caches nor reparse.
                return true;
            }

            // A missing DelId gives 0, and ClearLabelDefinitionCache(0) on the worker thread does
            // nothing.
            ulong delId = GetDeletedElementId(e);
            this.ClearLabelDefinitionCache(delId);

            // Deleting from a global label folder or structure folder reparses everything. An
            // FbPou reparses the bodies using that FB's name. Other sender types only get the
            // cache clear.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder == sender.Type || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureFolder == sender.Type)
            {
                this.Reparse();
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou == sender.Type)
            {
                this.ReparseByLabelDefinition(new List<ulong>(), sender.Name);
            }

            return true;
        }

        /// <summary>
        /// IConvertDataUpdated シグナルイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private bool OnConvertDataUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // 変換開始
            if (e.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ConvertDataEventKeys.cnstwsConvertStart))
            {
                // At conversion start, the cross-reference and error line indicators are removed
                // from the storage of every ST body in the project.
                using (var provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    foreach (var item in provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
                    {
                        (item as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody)
                         .GetStStorage()
                         .RemoveLineIndicators(new HashSet<string>
                          {
                              "CrossReferenceLineIndicator",
                              "ErrorLineIndicator"
                          });
                    }
                }
            }

            return true;
        }
        #endregion

        #region Protected method
        /// <summary>
        /// Called when any label is changed.
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="elemId"></param>
        /// <param name="e"></param>
        private void OnLabelChanged(ulong parentId, ulong elemId, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Before-names keep the first entry per row and after-names keep the last. Either list
            // is null when its key is missing.
            var nameListBefore = this.GetNameList(e, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameBeforeLabelName, true);
            var nameListAfter = this.GetNameList(e, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameAfterLabelName, false);

            // If any row of the auto-sync map is "1", the label's cache is cleared and the change
            // goes to DelayedLabelChanged. All of the filtering below is skipped, including the
            // PLC-reading check.
            var mixture = this.GetNameList(e, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameLabelAutoSync, true);
            if (null != mixture && mixture.ContainsValue("1"))
            {
                this.ClearLabelDefinitionCache(elemId);
                this.DelayedLabelChanged(parentId, elemId, nameListBefore, nameListAfter, mixture);
                return;
            }

            // AutoSync に関連しない外部からの自動変更

            if (e.ContainsKey("ExternalData")
                || e.ContainsKey("RebuildInstance")
                || e.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameReplaceDataType))
            {
                // Automatic changes from outside (ExternalData, RebuildInstance, data type
                // replacement) leave caches and bodies untouched.
                return;
            }
            else if (this.IsPCReading())
            {
                // While PLC data is being read, label changes are ignored.
                return;
            }
            
            string type;
            // Without a change type nothing happens; not even the cache is cleared.
            if (!e.TryGetValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameType, out type))
            {
                return;
            }

            // The cache is cleared before deciding whether to reparse, so an Update that changes
            // nothing relevant still drops the cached definition.
            this.ClearLabelDefinitionCache(elemId);

            // Undo and Redo always reparse, since the before and after lists are not compared for
            // them.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeUndo == type || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeRedo == type)
            {
                this.ReparseWithLabelChanged(elemId, nameListBefore, nameListAfter);
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeUpdate == type)
            {
                // An Update reparses only on a real change: a case-insensitive name difference, a
                // data type difference, or a class string difference. "Foo" to "FOO" alone counts
                // as no name change.
                if (this.IsNameChanged(nameListBefore, nameListAfter)
                    || this.IsTypeChanged(e) 
                    || this.IsClassChanged(e))
                {
                    this.ReparseWithLabelChanged(elemId, nameListBefore, nameListAfter);
                }
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeCreate == type || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeDelete == type)
            {
                // Create is judged by the after-names and Delete by the before-names. A reparse
                // happens only if some row holds a non-empty name, so a Create whose after-list is
                // {0:""} reparses nothing.
                var changingNameList = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeCreate == type ? nameListAfter : nameListBefore;
                if (this.ExistDefinedLabel(changingNameList))
                {
                    this.ReparseWithLabelChanged(elemId, nameListBefore, nameListAfter);
                }
            }
            else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypePaste == type
                || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeRebuildInstance == type
                || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeUnDefineLabel == type)
            {
                // Paste, instance rebuild and undefine always reparse. Any other change type stops
                // after the cache clear.
                this.ReparseWithLabelChanged(elemId, nameListBefore, nameListAfter);
            }
        }

        /// <summary>
        /// Compares before and after data type names row by row and returns true at the first
        /// differing row. The result is false when either list is missing. Every before row must
        /// also exist in the after list, since the indexer throws KeyNotFoundException otherwise.
        /// </summary>
        private bool IsTypeChanged(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            Dictionary<int, string> beforeType = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameBeforeDataTypeName, true);
            if ( null == beforeType )
            {
                return false;
            }

            var afterType = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameAfterDataTypeName, false);
            if (null == afterType)
            {
                return false;
            }

            foreach (var item in beforeType)
            {
                // A row whose before and after types are both null or empty counts as changed:
                // before "" and after "" returns true.
                if (string.IsNullOrEmpty(item.Value) && string.IsNullOrEmpty(afterType[item.Key]))
                {
                    return true;
                }
                
                // The comparison is OrdinalIgnoreCase, so "INT" and "int" match, while "INT" and
                // "DINT" count as a change.
                if (0 != string.Compare(item.Value, afterType[item.Key], StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }        

        /// <summary>
        /// True when at least one row carries a non-empty name. Null and empty maps give false.
        /// </summary>
        private bool ExistDefinedLabel(System.Collections.Generic.Dictionary<int, string> nameList)
        {
            if (null == nameList)
            {
                return false;
            }
            else
            {
                return nameList.Any(pair => !string.IsNullOrEmpty(pair.Value));
            }            
        }

        /// <summary>
        /// Case-insensitive row-by-row name comparison. It returns false when either list is null
        /// and true at the first differing row. Every before row key must exist in the after list.
        /// </summary>
        private bool IsNameChanged(Dictionary<int, string> nameListBefore, Dictionary<int, string> nameListAfter)
        {
            if (null == nameListBefore || null == nameListAfter)
            {
                return false;
            }

            foreach (var pair in nameListBefore)
            {
                if (0 != string.Compare(pair.Value, nameListAfter[pair.Key], StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parses each row's before and after class as an int cast to ClassTypeID, using 99 for an
        /// unparsable string. The result is true when any row crosses between the I/O and non-I/O
        /// groups of IsClassIO. Var_Input to Var_Output stays I/O and gives false.
        /// </summary>
        private bool IsClassIOChanged(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            var beforeClass = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameBeforeClass, true);
            if ( null == beforeClass )
            {
                return false;
            }

            var afterClass = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameAfterClass, false);
            if (null == afterClass)
            {
                return false;
            }

            foreach (var item in beforeClass)
            {
                int intBefore;
                ClassTypeID before = (ClassTypeID)((int.TryParse(item.Value, out intBefore)) ? intBefore : 99);
                
                int intAfter;
                ClassTypeID after = (ClassTypeID)((int.TryParse(afterClass[item.Key], out intAfter)) ? intAfter : 99);

                if (this.IsClassIO(before) != this.IsClassIO(after))
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Exactly five members count as I/O. Every other value, including any cast from an unknown
        /// number, is false.
        /// </summary>
        private bool IsClassIO(ClassTypeID id)
        {
            switch (id)
            {
                case ClassTypeID.Var_Input:
                case ClassTypeID.Var_Input_Retain:
                case ClassTypeID.Var_Output:
                case ClassTypeID.Var_Output_Retain:
                case ClassTypeID.Var_In_Out:
                    return true;

                default: 
                    return false;
            }
        }

        /// <summary>
        /// Unlike IsClassIOChanged, this compares the raw class strings with ordinal,
        /// case-sensitive !=, so "1" against "01" counts as changed. The before and after lists are
        /// read with the same keepTop rules as the name lists.
        /// </summary>
        private bool IsClassChanged(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            Dictionary<int, string> beforeClass = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameBeforeClass, true);
            if ( null == beforeClass )
            {
                return false;
            }

            var afterClass = this.GetNameList(args, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameAfterClass, false);
            if (null == afterClass)
            {
                return false;
            }

            foreach (var item in beforeClass)
            {
                if (item.Value != afterClass[item.Key])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks up the first PLC data operation element under the User root. A missing element
        /// counts as not reading.
        /// </summary>
        private bool IsPCReading()
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation data =
                    provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation, "User") as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                if (null != data)
                {
                    if (data.GetPLCReadingFlg())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// This lock is held by OnSystemStatusUpdated while project elements are deleted and polled
        /// by both query handlers off the worker thread. Monitor locks belong to a thread, so the
        /// thread that entered it must be the one that exits it.
        /// </summary>
        private object labelReferenceLock = new object();
        #endregion
        
        #region IResident メンバ

        /// <summary>
        /// Residentの初期化処理を行います。
        /// </summary>
        /// <returns>処理の結果成功した場合は true、それ以外の場合は false</returns>
        public bool InitializeResident()
        {
            // The parser service is started before any body is scheduled for semantic parsing
            // further down.
            Mileria.TextEditCtrl.TextEditParserService.Start();
            
            // ワーカー コントロールを生成し、ハンドルを確保しておく
            this.m_workerControl = new System.Windows.Forms.Control();
            // CreateControl forces the window handle now, so InvokeRequired, Invoke and
            // BeginInvoke work from the start. The calling thread becomes the worker thread:
            // InvokeRequired elsewhere means "not on this thread".
            this.m_workerControl.CreateControl();
            this.m_workerControl.Visible = false;

            // This handler owns every slot created below, and FinalizeResident disposes it.
            this.m_signalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot prjRoot = provider.FindRoot("Project");

                // StBody Created
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, e) => this.OnBodyCreated(sender, e),
                        Mileria.GXW3.Entity.Managed.Events.Created,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody));
                
                // StBody Updated
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                        (e, s) => this.OnBodyUpdated(e, s),
                        Mileria.GXW3.Entity.Managed.Events.Updated,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody));

                // StBody Deleted
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnBodyDeleted(sender, signal),
                        Mileria.GXW3.Entity.Managed.Events.Deleted,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody));

                // LabelBase Updated
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnLabelBaseUpdated(sender, signal),
                        Mileria.GXW3.Entity.Managed.Events.Updated,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase));

    			// LabelBase Deleted
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                        (e, s) => this.OnLabelBaseDeleted(e, s),
                        Mileria.GXW3.Entity.Managed.Events.Deleted,
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase));

                // ConvertData Updated
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnConvertDataUpdated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ConvertData));

                // FbPou Updated
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnFbUpdated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou));

                // FbPou Created
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnFbCreated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Created,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou));

                // FunPou Updated
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (e, s) => this.OnFunUpdated(e, s),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou));

                // FunPou Created or FunPou Deleted
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (e, s) => this.OnFunCreatedOrDeleted(e, s),
                    Mileria.GXW3.Entity.Managed.Events.Created,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou));
                // FunPou deletion shares its handler with creation. Both are filtered for built-in
                // library functions and otherwise reparse everything.
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (e, s) => this.OnFunCreatedOrDeleted(e, s),
                    Mileria.GXW3.Entity.Managed.Events.Deleted,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou));

                // The LabelOption element under the project root supplies the initial auto-sync
                // value and sends later changes to OnLabelOptionUpdated.
                Mileria.GXW3.Entity.Managed.Framework.IElement optionRoot = prjRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LabelOption);
                optionRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnLabelOptionUpdated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LabelOption));
                // Auto-sync defaults to true until the option value is read just below.
                this.m_autoSyncWithLabel = true;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILabelOption labelOption = optionRoot as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILabelOption;

                if (null != optionRoot)
                {
                    // The option's LabelAutoSynchro entry is read as a bool and becomes the value
                    // pushed into every storage.
                    this.m_autoSyncWithLabel = labelOption["LabelAutoSynchro"];
                }

                // Project updates go to OnCPUTypeChanged. The FB-array permission is also set once
                // now from the current PCType, when a project element exists.
                prjRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnCPUTypeChanged(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project));
                var prj = prjRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                if (null != prj)
                {
                    this.SetIsFBArrayAllowed(prj.PCType);
                }

                // SystemStatus Updating and Updated drive parser waits, deletion locking and
                // suspend/resume.
                Mileria.GXW3.Entity.Managed.Framework.IRoot sysRoot = provider.FindRoot("SystemInfo");

                // SystemStatus Updating
                sysRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnSystemStatusUpdating(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updating,
                    Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus));

                // SystemStatus Updated
                sysRoot.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnSystemStatusUpdated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus));

                // PLCDLやPCダウンロードをしたときにPLCDataOperationが更新されていることにする（再起動後の状態と合わせるため）
                Mileria.GXW3.Entity.Managed.Framework.IRoot userRoot = provider.FindRoot("User");
                // The User-root PLC data operation element is looked up so its reading flag can
                // switch the parser on and off.
                Mileria.GXW3.Entity.Managed.Framework.IElement plcData =
                    userRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                plcData.Connect(this.m_signalHandler.CreateSlot(
                    (sender, signal) => this.OnPLCDataOperationUpdated(sender, signal),
                    Mileria.GXW3.Entity.Managed.Events.Updated,
                    Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation));

                // Startup to be analysed
                foreach (var stBody in prjRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
                {
                    // Existing bodies go through the dispatcher at Loaded priority instead of the
                    // worker control, so their parse is queued behind this thread's current
                    // dispatcher work.
                    this.DelayStartSemanticParse(stBody, true);
                }
            }

            // The result is always true; a failure anywhere above surfaces as an exception
            // instead.
            return true;
        }

        /// <summary>
        /// Residentの終了処理を行います。
        /// </summary>
        /// <returns>処理の結果成功した場合は true、それ以外の場合は false</returns>
        public bool FinalizeResident()
        {
            // The service is stopped first, then WaitForParse is called before the worker control,
            // analyzers and handler are let go.
            Mileria.TextEditCtrl.TextEditParserService.Stop();
            Mileria.TextEditCtrl.TextEditParserService.WaitForParse(null, -1);

            // ワーカー コントロールを破棄する
            this.m_workerControl = null;

            // The pool is cleared under the same SyncRoot lock that GetLockedAnalyzer and the
            // cache-clearing methods take.
            lock (((System.Collections.ICollection)this.m_analyzerStore).SyncRoot)
            {
                this.m_analyzerStore.Clear();
            }

            // Disposing the handler last keeps signal slots alive until the parser has been
            // stopped and the pool emptied.
            this.m_signalHandler.Dispose();
            this.m_signalHandler = null;

            return true;
        }

        #endregion

        #region IVersionable メンバ

        /// <summary>
        /// このインスタンスのバージョン情報を取得します。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            // Returns the instance version field set in the field initializers.
            get { return _instVersion; }
        }

        /// <summary>
        /// このインスタンスを動作させるために必要となる
        /// アプリケーションの最低バージョン情報を取得します。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        /// <summary>
        /// このインスタンスを動作させられる
        /// アプリケーションの最高バージョン情報を取得します。
        /// </summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        #endregion

        #region Private

        /// <summary>
        /// プロジェクト情報FbPou_Updatedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private bool OnFbUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            if (e.ContainsKey("CompiledFlag"))
            {
                return true;
            }
            else if (e.ContainsKey("RebuildInstance"))
            {
                return true;
            }
            else if (e.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameReplaceDataType))
            {
                return true;
            }

            // A rename looks up FB users under both the new name and the "oldName" value (null if
            // absent). A change of the ENENO setting looks up only the current name. A rename
            // takes precedence when both keys are present.
            bool isChangeName = e.ContainsKey("RenameElement");
            bool isChangeUsingEnEno = e.ContainsKey("FbUseENENO");

            if (isChangeName)
            {
                string beforeName = null;
                e.TryGetValue("oldName", out beforeName);
                // Bodies that use the FB under either name are reparsed.
                this.ReparseByLabelDefinition(new List<ulong>(), sender.Name, beforeName);
            }
            else if (isChangeUsingEnEno)
            {
                this.ReparseByLabelDefinition(new List<ulong>(), sender.Name);
            }

            return true;
        }

        private bool OnFbCreated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // FBs created inside a built-in library folder are ignored. Any other new FB reparses
            // the bodies that already use its name.
            for (Mileria.GXW3.Entity.Managed.Framework.IElement parent = sender.Parent; null != parent; parent = parent.Parent)
            {
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.BuildinLibFbFunFolder == parent.Type)
                {
                    return true;
                }
            }

            this.ReparseByLabelDefinition(new List<ulong>(), sender.Name);           

            return true;
        }

        /// <summary>
        /// プロジェクト情報のFunPou_Updatedシグナルハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool OnFunUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Updates carrying only CompiledFlag are ignored.
            if (e.ContainsKey("CompiledFlag"))
            {
                return true;
            }
            // 関数の（自身の）戻り値、名前が変更されたら、ローカルラベルのキャッシュを削除しておく
            bool isChangeName = e.ContainsKey("RenameElement");
            // A change of name or return type clears the cache for the function's first LocalLabel
            // child. The function must have such a child, or the Id access throws.
            bool isChangeReturnType = e.ContainsKey("FunctionReturnType");
            bool isChangeUsingEnEno = e.ContainsKey("FunctionUseENENO");
            if (isChangeName || isChangeReturnType)
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement localLabelRoot = sender.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                this.ClearLabelDefinitionCache(localLabelRoot.Id);
            }

            if (isChangeName)
            {
                string beforeName = null;
                e.TryGetValue("oldName", out beforeName);
                // A rename searches every body's text for the new or old name.
                this.ReparseByName(new List<ulong>(), sender.Name, beforeName);
            }
            else if (isChangeReturnType)
            {
                // A return type change reparses only the function's own bodies.
                List<ulong> stBodyIds = new List<ulong>(sender.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody).Select(stBody => stBody.Id));
                this.ReparseRange(stBodyIds);
            }
            else if (isChangeUsingEnEno)
            {
                // An ENENO change searches bodies for the current name only.
                this.ReparseByName(new List<ulong>(), sender.Name);
            }

            return true;
        }

        private bool OnFunCreatedOrDeleted(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Functions inside a built-in library folder are ignored; every other creation or
            // deletion reparses everything.
            for (Mileria.GXW3.Entity.Managed.Framework.IElement parent = sender.Parent; null != parent; parent = parent.Parent)
            {
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.BuildinLibFbFunFolder == parent.Type)
                {
                    return true;
                }
            }

            this.Reparse();
           
            return true;
        }
        
        /// <summary>
        /// Reparses every ST body in the project under a wait cursor, restarting the parser service
        /// first if it is disabled. Any exception ends the loop at that point and is swallowed, so
        /// bodies after a failing one are not reached.
        /// </summary>
        private void DelayReparse()
        {
            try
            {
                using (new Mileria.GXW3.Standard.Managed.WaitCursor())
                {
                    if (!Mileria.TextEditCtrl.TextEditParserService.SemanticParserEnabled)
                    {
                        Mileria.TextEditCtrl.TextEditParserService.Start();
                    }

                    using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                    {
                        foreach (var body in provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
                        {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = body as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
                            if (null != stBody)
                            {
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
                                try
                                {
                                    var document = storage.DataSource as Mileria.TextEditCtrl.DocumentHolder;
                                    // Indexing change notifications are enabled before parsing is
                                    // forced or turned on.
                                    document.IndexingDataChangeEnabled = true;
                                    if (document.SemanticParsingEnabled)
                                    {
                                        // if already parsed, force renew
                                        document.Reparse();
                                    }
                                    else
                                    {
                                        document.SemanticParsingEnabled = true;
                                    }
                                }
                                finally
                                {
                                    storage.Close();
                                }
                            }
                        } // foreach
                    }
                } // using (new Mileria.GXW3.Standard.Managed.WaitCursor()) スコープ
            }
            catch
            {
                // ここでコケたらあきらめるしかない
            }
        }

        /// <summary>
        /// Chooses the reparse scope from the type of the label's parent, tested with IsDerived in
        /// the order PrgPou, FbPou, FunPou, GlobalLabelFolder. For example, a label under a FunPou
        /// reparses that function's own bodies plus every body whose text contains the function
        /// name. The label id must resolve to an element with a parent.
        /// </summary>
        private void ReparseWithLabelChanged(ulong labelId, Dictionary<int, string> nameListBefore, Dictionary<int, string> nameListAfter)
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement parent = provider.FindElement(labelId).Parent;
                if (provider.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou))
                {
                    // A program label affects only the bodies under that program.
                    List<ulong> stBodyIds = new List<ulong>(parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody).Select(stBody => stBody.Id));
                    this.ReparseRange(stBodyIds);
                }
                else if (provider.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou))
                {
                    // An FB label reparses the FB's own bodies plus every body that uses the FB by
                    // name.
                    List<ulong> stBodyIds = new List<ulong>(parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody).Select(stBody => stBody.Id));
                    // FB名・FunB名はポリモーフィズムの判定に効いてくるので、Reparse。
                    this.ReparseByLabelDefinition(stBodyIds, parent.Name);    
                }
                else if (provider.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou))
                {
                    // A function label reparses the function's own bodies plus every body
                    // mentioning its name.
                    List<ulong> stBodyIds = new List<ulong>(parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody).Select(stBody => stBody.Id));
                    // Fun名はポリモーフィズムの判定に効いてくるので、Reparse。
                    this.ReparseByName(stBodyIds, parent.Name);
                }
                else if (provider.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder))
                {
                    // For global labels, a change of exactly one row is narrowed by text search. A
                    // missing before-list or more than one row reparses everything: {0:"A"} is
                    // narrowed, while {0:"A",1:"B"} is not.
                    if (null == nameListBefore || 1 != nameListBefore.Count)
                    {
                        this.Reparse();
                    }
                    else
                    {
                        this.ReparseByGlobalLabelName(parent, nameListBefore, nameListAfter);
                    }
                }
                else
                {
                    // Any other parent type triggers a full Reparse.
                    this.Reparse();
                }
            }
        }

        /// <summary>
        /// stBodyIds is an accumulator: ids passed in by the caller are kept and extended. The
        /// first LabelBase is asked for the ids of labels that use the FB under afterName or
        /// beforeName, and every StBody under each such label's parent is added. The finally then
        /// chooses between a full Reparse and ReparseRange, so the caller's ids are still reparsed
        /// after the early returns inside the try.
        /// </summary>
        private void ReparseByLabelDefinition(List<ulong> stBodyIds, string afterName = null, string beforeName = null)
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                var labelBase = provider.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;
                // This return happens before the try, so in this case not even the caller's ids
                // are reparsed.
                if (null == labelBase) { return; }

                bool allBody = false;
                try
                {
                    var ids = labelBase.GetLabelIDUsedFb(afterName, beforeName);
                    // No users found: the finally still reparses any ids the caller passed in.
                    if (null == ids || 0 == ids.Count) { return; }

                    // When the result contains key 5122, the finally runs a full Reparse instead
                    // of a range.
                    if (ids.ContainsKey(5122)/*LOGICLABEL*/)
                    {
                        allBody = true;
                        return;
                    }

                    // The HashSet removes label ids repeated across the dictionary's lists.
                    // stBodyIds is a List, so one body can still be added more than once.
                    var idsList = new HashSet<ulong>();
                    foreach (var idList in ids.Values) { idsList.UnionWith(idList); }
                    if (0 >= idsList.Count) { return; }

                    foreach (var id in idsList)
                    {
                        var elem = provider.FindElement(id);
                        // Label ids that no longer resolve to an element are skipped.
                        if (null != elem)
                        {
                            foreach (var st in elem.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody, true))
                            {
                                stBodyIds.Add(st.Id);
                            }
                        }
                    }
                }
                finally
                {
                    if (allBody)
                    {
                        this.Reparse();
                    }
                    else if (0 < stBodyIds.Count)
                    {
                        // Runs only if at least one body id was supplied or collected.
                        this.ReparseRange(stBodyIds);
                    }
                }
            }
        }

        /// <summary>
        /// Upper-cases both names in the GXW3 current culture and selects every body whose
        /// upper-cased source contains either one as a substring. The match is plain text, so "add"
        /// becomes "ADD" and matches "y := ADD(a,b);" as well as "XADD_2". Caller ids are kept and
        /// reparsed too.
        /// </summary>
        private void ReparseByName(List<ulong> stBodyIds, string afterName = null, string beforeName = null)
        {       
            Mileria.GXW3.Entity.Managed.Framework.IRoot prjRoot = null;
            // Only the root reference is kept past the using block.
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                prjRoot = provider.FindRoot("Project");
            }

            // 大文字小文字変換
            afterName = !string.IsNullOrEmpty(afterName) ? afterName.ToUpper(GXW3CultureInfo.CurrentCulture) : string.Empty;
            // Null or empty names become string.Empty, and the checks below then skip them.
            beforeName = !string.IsNullOrEmpty(beforeName) ? beforeName.ToUpper(GXW3CultureInfo.CurrentCulture) : string.Empty;

            foreach (var element in prjRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
              
                // FunName is case insensitive
                string programSource = stBody.ProgramSource.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                // Bodies whose source is empty are never selected.
                if (!string.IsNullOrEmpty(programSource))
                {
                    if ((!string.IsNullOrEmpty(afterName) && programSource.Contains(afterName))
                        || (!string.IsNullOrEmpty(beforeName) && programSource.Contains(beforeName))) 
                    {
                        stBodyIds.Add(stBody.Id);
                    }
                }
            }

            // ReparseRange runs only when at least one body was supplied or matched.
            if (0 < stBodyIds.Count)
            {
                this.ReparseRange(stBodyIds);
            }
        }

        /// <summary>
        /// Selects every body whose upper-cased source contains any non-empty before or after name
        /// as a substring. With before {0:"cnt"} and after {0:"count"}, a body containing "COUNT :=
        /// 0" matches "COUNT", and one containing "CNT_MAX" matches "CNT".
        /// </summary>
        private void ReparseByGlobalLabelName(Mileria.GXW3.Entity.Managed.Framework.IElement parent, Dictionary<int, string> nameListBefore, Dictionary<int, string> nameListAfter)
        {
            Mileria.GXW3.Entity.Managed.Framework.IRoot prjRoot = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                prjRoot = provider.FindRoot("Project");
            }

            List<ulong> stBodyIds = new List<ulong>();
            // Every ST body in the project is scanned, not just those near the changed label.
            foreach (var element in prjRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
              
                // FunName is case insensitive
                string programSource = stBody.ProgramSource.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                if (!string.IsNullOrEmpty(programSource))
                {
					// nameListBeforeに含まれるラベルがprogramsourceに含まれていたらリパース対象にする。
                    if (nameListBefore.Concat(nameListAfter)
						.Where(p => p.Value.Any())
						.Any(p => programSource.Contains(p.Value.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture))))
                    {
                        stBodyIds.Add(stBody.Id);
                    }
                }
            }

            // ReparseRange runs only when at least one body matched.
            if (0 < stBodyIds.Count)
            {
                this.ReparseRange(stBodyIds);
            }
        }

        /// <summary>
        /// Stops the current semantic parse of each listed body first, then runs DelayReparseRange
        /// through Control.Invoke. Invoke waits until the worker thread finishes, and it runs
        /// inline when the caller is already on that thread.
        /// </summary>
        private void ReparseRange(List<ulong> stBodyIds)
        {
            foreach (var it in stBodyIds)
            {
                // Duplicate ids just stop the same body twice.
                this.StopSemanticParse(it);
            }
            
            this.m_workerControl.Invoke(new System.Action<List<ulong>>(this.DelayReparseRange), stBodyIds);
        }

        /// <summary>
        /// Runs on the worker thread under a wait cursor and restarts the parser service if it is
        /// disabled. Ids that no longer resolve to an IStBody are skipped. Documents already being
        /// parsed are forced to Reparse, and the rest have semantic parsing turned on.
        /// </summary>
        private void DelayReparseRange(List<ulong> stBodyIds)
        {
            using (new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                if (!Mileria.TextEditCtrl.TextEditParserService.SemanticParserEnabled)
                {
                    Mileria.TextEditCtrl.TextEditParserService.Start();
                }

                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    foreach (var id in stBodyIds)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = provider.FindElement(id) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
                        if (null != stBody)
                        {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
                            try
                            {
                                var document = storage.DataSource as Mileria.TextEditCtrl.DocumentHolder;
                                // Indexing change notifications are enabled before each document
                                // is reparsed or switched on.
                                document.IndexingDataChangeEnabled = true;
                                if (document.SemanticParsingEnabled)
                                {
                                    // if already parsed, force renew
                                    document.Reparse();
                                }
                                else
                                {
                                    document.SemanticParsingEnabled = true;
                                }
                            }
                            finally
                            {
                                // Each storage is closed even when the document step throws.
                                storage.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// システム状態情報_Updatingイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private bool OnSystemStatusUpdating(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Only with auto-sync on, and only for the CHECK_START_OF_CHANGE_LABEL key, does this
            // handler block until parsing settles. The system status update continues only after
            // WaitForParse returns.
            if (m_autoSyncWithLabel)
            {
                // ラベル位置の自動同期で発生する ExternalData の dirty が、
                // コンパイル前に該当の Fb の storage を dirty にしないようにし、
                // コンパイル時に該当の Fb/Struct が自身の FbName を参照しないように、
                // 暫し停止しておく
                if (e.ContainsKey(Mileria.GXW3.Entity.Managed.Base.SystemInfo.SystemInfoKeyValues.CHECK_START_OF_CHANGE_LABEL))
                {
                    TextEditParserService.WaitForParse(null, -1);
                }
            }

            return true;
        }

        /// <summary>
        /// システム状態情報_Updatedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private bool OnSystemStatusUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // A null argument set is tolerated. The keys are checked in order, and only the first
            // one present acts.
            if (null != e)
            {
                if (e.ContainsKey("StartDeleteProjectElement"))
                {
                    // Enter blocks until labelReferenceLock is free and keeps it until the
                    // EndDeleteProjectElement signal. That signal must come on the same thread, or
                    // Exit throws SynchronizationLockException. Off-thread query handlers
                    // meanwhile poll the lock and can give up if the parse is cancelled.
                    System.Threading.Monitor.Enter(this.labelReferenceLock);
                }
                else if (e.ContainsKey("EndDeleteProjectElement"))
                {
                    System.Threading.Monitor.Exit(this.labelReferenceLock);
                }
                else if (e.ContainsKey("SuspendParseProcess"))
                {
                    // Suspending also saves every body and clears all cached label definitions.
                    this.SuspendParseProcess(sender, e);
                }
                else if (e.ContainsKey("ResumeParseProcess"))
                {
                    // Resuming only sets SemanticParserEnabled back to true.
                    Mileria.TextEditCtrl.TextEditParserService.SemanticParserEnabled = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Suspends the semantic parse, then saves and closes the storage of every ST body in the
        /// project. Finally it clears every pooled analyzer's label definitions through the
        /// overload that locks each analyzer.
        /// </summary>
        private void SuspendParseProcess(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            Mileria.TextEditCtrl.TextEditParserService.SuspendSemanticParse(true);

            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                foreach (var body in provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = body as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
                    if (null != stBody)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
                        // Bodies without a storage are skipped.
                        if (null != storage)
                        {
                            try
                            {
                                storage.Save();
                            }
                            finally
                            {
                                storage.Close();
                            }
                        }
                    }
                }
            }

            // The parameterless overload waits on each analyzer's monitor, so it blocks while a
            // query still holds one.
            this.ClearLabelDefinitionCache();
        }

        /// <summary>
        /// PLCDataOperation_Updatedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private bool OnPLCDataOperationUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // The parser runs only while PLC data is not being read. When the flag turns on,
            // parsing is disabled and this waits for any parse in progress. The sender must be the
            // PLC data operation element.
            if (e.ContainsKey("PLCReadingFlgChanged"))
            {
                Mileria.TextEditCtrl.TextEditParserService.SemanticParserEnabled =
                    !(sender as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation).GetPLCReadingFlg();
                if (!Mileria.TextEditCtrl.TextEditParserService.SemanticParserEnabled)
                {
                    Mileria.TextEditCtrl.TextEditParserService.WaitForParse(null, -1);
                }
            }

            return true;
        }

        private bool OnLabelOptionUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Only LabelAutoSynchro changes are handled.
            if (e.ContainsKey("LabelAutoSynchro"))
            {
                this.SetAutoSyncWithLabel(sender as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILabelOption);
            }

            return true;
        }

        private bool OnCPUTypeChanged(Mileria.GXW3.Entity.Managed.Framework.IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // Only SetPcType updates act. The "After" value must parse as a decimal int; a missing
            // value (null) or text such as "abc" makes int.Parse throw, and the catch returns with
            // the previous FB-array setting kept.
            if (e.ContainsKey("SetPcType"))
            {
                int cpuId = 0;
                try
                {
                    string strCpuId = "";
                    e.TryGetValue("After", out strCpuId);
                    cpuId = int.Parse(strCpuId);
                }
                catch
                {
                    return true;
                }

                this.SetIsFBArrayAllowed(cpuId);
            }

            return true;
        }

        /// <summary>
        /// Resolves IHWInfoProvider from the service bus and stores its answer for this CPU id in
        /// the parser service's IsFBArrayAllowed setting.
        /// </summary>
        private void SetIsFBArrayAllowed(int cpuId)
        {
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider cliSvc = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iprovider = null;

            cliSvc.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out iprovider);
            Mileria.TextEditCtrl.TextEditParserService.IsFBArrayAllowed = iprovider.IsFbArrayAllowed(cpuId);
        }

        /// <summary>
        /// A null option is ignored. Otherwise the new auto-sync value is stored and pushed into
        /// every ST body's storage, and indexing and semantic parsing are turned on for each
        /// document.
        /// </summary>
        private void SetAutoSyncWithLabel(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ILabelOption labelOption)
        {
            if (null != labelOption)
            {
                this.m_autoSyncWithLabel = labelOption["LabelAutoSynchro"];

                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    foreach (var body in provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody))
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody stBody = body as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStBody;
                        if (null != stBody)
                        {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = stBody.GetStStorage();
                            try
                            {
                                storage.AutoSyncWithLabel = this.m_autoSyncWithLabel;
                                var document = storage.DataSource as Mileria.TextEditCtrl.DocumentHolder;
                                document.IndexingDataChangeEnabled = true;
                                document.SemanticParsingEnabled = true;
                            }
                            finally
                            {
                                // Each storage is closed even if updating its document throws.
                                storage.Close();
                            }
                        }
                    }
                }
            }
        }
        #endregion
        
        #region problem
        /// <summary>
        /// Read by StartSemanticParse and OnSystemStatusUpdating. It is set at initialization and
        /// on LabelOption updates.
        /// </summary>
        private bool m_autoSyncWithLabel = true;

        /// <summary>
        /// 補完解析オブジェクトの格納場所
        /// </summary>
        private System.Collections.Generic.Dictionary<IntellisenseAnalyzer, object> m_analyzerStore = new System.Collections.Generic.Dictionary<IntellisenseAnalyzer, object>();

        /// <summary>
        /// These three fields back the IVersionable properties and are fixed at construction.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        #endregion

        #region Internal methods
        /// <summary>
        /// Gets locked analyzer.
        /// </summary>
        /// <param name="owner">Owner.</param>
        /// <param name="provider">Provider.</param>
        /// <param name="lockTaken">True if locked.</param>
        /// <returns>Analyzer.</returns>
        private IntellisenseAnalyzer GetLockedAnalyzer(object owner, Mileria.GXW3.Entity.Managed.EntityProvider provider, ref bool lockTaken)
        {
            // Hands out an analyzer locked by the calling thread. Under the store's SyncRoot it
            // tries each pooled analyzer's monitor without waiting and takes the first one it
            // gets. If that analyzer last served the same owner, its state is reused as is;
            // otherwise the new owner is recorded and the analyzer is initialized. When none is
            // free, a new one is made. Any exception unlocks the analyzer and returns null.
            lockTaken = false;
            IntellisenseAnalyzer analyzer = null;
            bool initializeRequired = false;
            try
            {
                lock (((System.Collections.ICollection)this.m_analyzerStore).SyncRoot)
                {
                    foreach (var pair in this.m_analyzerStore)
                    {
                        // TryEnter returns at once. Monitor is re-entrant, so a thread that
                        // already holds an analyzer can take it again here.
                        System.Threading.Monitor.TryEnter(pair.Key, ref lockTaken);

                        // GetFreeAnalyzer
                        if (lockTaken)
                        {
                            analyzer = pair.Key;

                            // The provider is attached for this borrow only; UnlockAnalyzer
                            // detaches it again.
                            analyzer.Provider = provider;

                            // Same owner as last time: no re-initialization.
                            if (owner == pair.Value)
                            {
                                break;
                            }

                            // Initialize
                            initializeRequired = true;

                            // Writing the dictionary during the foreach is followed at once by
                            // break, so the enumerator is never advanced afterwards.
                            this.m_analyzerStore[pair.Key] = owner;

                            break;
                        }
                    }

                    // AddAnalyzer
                    if (null == analyzer)
                    {
                        initializeRequired = true;
                        analyzer = new IntellisenseAnalyzer();
                        analyzer.Provider = provider;
                        // Nothing else can reach the new analyzer yet, so this TryEnter always
                        // succeeds.
                        System.Threading.Monitor.TryEnter(analyzer, ref lockTaken);

                        // The pool holds at most 5 analyzers. With 5 stored and all busy, the next
                        // concurrent query gets a temporary analyzer that is never added and is
                        // dropped after use.
                        if (this.m_analyzerStore.Count < 5)
                        {
                            this.m_analyzerStore.Add(analyzer, owner);
                        }
                    }
                }

                // Initialize
                if (initializeRequired)
                {
                    // Initialization runs outside the store lock. The owner must be the IStStorage
                    // that raised the query, and its element is climbed to the owning POU so the
                    // analyzer is initialized with the POU id and body id.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage storage = owner as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStStorage;
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = this.FindPouElement(provider, storage.ElementId);
                    analyzer.Initialize(pouElement.Id, storage.ElementId);
                }
            }
            catch
            {
                // On failure the lock is released and the provider detached, so callers only ever
                // see a locked, bound analyzer or null.
                if (lockTaken && null != analyzer)
                {
                    System.Threading.Monitor.Exit(analyzer);
                    lockTaken = false;
                    analyzer.Provider = null;
                    analyzer = null;
                }
            }

            return analyzer;
        }

        /// <summary>
        /// Detaches the provider even when the lock was not taken, and exits the monitor only when
        /// it was.
        /// </summary>
        private void UnlockAnalyzer(IntellisenseAnalyzer analyzer, bool lockTaken)
        {
            if (null != analyzer)
            {
                analyzer.Provider = null;
            }

            if (lockTaken && null != analyzer)
            {
                System.Threading.Monitor.Exit(analyzer);
            }
        }

        /// <summary>
        /// On the worker thread with id 0 this does nothing. Otherwise it clears that id in every
        /// pooled analyzer under the store lock, without taking each analyzer's own monitor. Query
        /// handlers call it with 0 while holding an analyzer.
        /// </summary>
        private void ClearLabelDefinitionCache(ulong labelId)
        {
            if (!this.m_workerControl.InvokeRequired && labelId == 0uL)
            {
                return;
            }

            lock (((System.Collections.ICollection)this.m_analyzerStore).SyncRoot)
            {
                foreach (var pair in this.m_analyzerStore)
                {
                    pair.Key.ClearLabelDefinitionCache(labelId);
                }
            }
        }

        /// <summary>
        /// Unlike the id overload, this locks each analyzer too, so it waits for any borrowed
        /// analyzer to be returned.
        /// </summary>
        private void ClearLabelDefinitionCache()
        {
            lock (((System.Collections.ICollection)this.m_analyzerStore).SyncRoot)
            {
                foreach (var pair in this.m_analyzerStore)
                {
                    lock (pair.Key)
                    {
                        pair.Key.ClearLabelDefinitionCache();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the name resolution cache of every pooled analyzer, holding both the store lock
        /// and each analyzer's lock.
        /// </summary>
        private void ClearLabelNameResolutionCache()
        {
            lock (((System.Collections.ICollection)this.m_analyzerStore).SyncRoot)
            {
                foreach (var pair in this.m_analyzerStore)
                {
                    lock (pair.Key)
                    {
                        pair.Key.ClearLabelNameResolutionCache();
                    }
                }
            }
        }

        /// <summary>
        /// プログラムボデイIDから、プログラムボディを保持しているPouを検索する
        /// </summary>
        /// <param name="stBodyId">プログラムボディID</param>
        /// <returns>プログラムボデイを保持しているPou</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou FindPouElement(Mileria.GXW3.Entity.Managed.EntityProvider provider, ulong stBodyId)
        {
            // Walks up from the body element, checking the element itself first, and returns the
            // first IPou found. It throws Gxw3Exception when the provider is null or when no IPou
            // is found, including when the id resolves to nothing. GetLockedAnalyzer catches that.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = null;
            if (null == provider)
                throw new Mileria.GXW3.Exception.Managed.Gxw3Exception();

            Mileria.GXW3.Entity.Managed.Framework.IElement element = provider.FindElement(stBodyId);
            while (null != element && null == pouElement)
            {
                pouElement = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou;
                element = element.Parent;
            }

            if (null == pouElement)
            {
                throw new Mileria.GXW3.Exception.Managed.Gxw3Exception();
            }

            return pouElement;
        }
        #endregion


        #region etc...
        /// <summary>
        /// 削除されたエレメントIDを取得
        /// </summary>
        /// <param name="e">シグナル引数</param>
        /// <returns>LabelBaseエレメントID</returns>
        private ulong GetDeletedElementId(Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            // DelId is read as hex digits without a prefix: "1A" gives 26, while "0x1A" fails and
            // gives 0, as does a missing key. TryParse leaves id at 0 on failure.
            ulong id = 0;
            string strId = null;
            if (e.TryGetValue("DelId", out strId))
            {
                ulong.TryParse(strId, System.Globalization.NumberStyles.AllowHexSpecifier, null, out id);
            }

            return id;
        }
        #endregion
    }
}
