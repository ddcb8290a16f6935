
/*
 * Runs a queue of phases in order inside a modal progress form, and rolls back the finished ones
 * when a phase fails or is canceled. Execute attaches a local task to the form's Invoker event,
 * shows the form as a dialog and returns the form's TaskResult. Each phase is peeked, run, then
 * dequeued under the semaphore and pushed onto a stack of executed phases. The form's user-action
 * events take the semaphore before the action and release it after, so the queue is not dequeued
 * while a user action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    public class Planner : IDisposable
    {
        private readonly Stack<Phase> executedItem;
        public Queue<Phase> Items { get; }
        private ProgressForm form;
        private bool disposedValue;

        internal static System.Globalization.CultureInfo CurrentCulture { get; set; }

        private SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        public Planner(ProgressForm form)
        {
            Items = new Queue<Phase>();
            executedItem = new Stack<Phase>();
            if (form != null)
            {
                this.form = form;
                this.form.ProgressCanceled += FormCanceled;
                this.form.UserActionBeginning += FormUserActionBeginning;
                this.form.UserActionEnded += FormUserActionEnded;
            }
            // The UI culture is captured on the constructing thread, and the task applies it to
            // whichever thread runs it.
            CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            Phase.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        public virtual Procedure.Result Execute(IWin32Window owner)
        {
            Procedure.Result task()
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = CurrentCulture;

                // Starts as Cancel, so an empty queue makes Execute report Cancel.
                var result = Procedure.Result.Cancel;
                while (Items.Any())
                {
                    // The phase stays at the head of the queue while it runs, so FormCanceled's
                    // Peek reaches the running phase.
                    var item = Items.Peek();
                    result = item.Execute();

                    semaphore.Wait();
                    Items.Dequeue();
                    semaphore.Release();
                    executedItem.Push(item);

                    // A cancel request overrides the phase's own result, even Complete.
                    if (tokenSource.IsCancellationRequested)
                    {
                        result = Procedure.Result.Cancel;
                    }
                    // Rollback order is the reverse of execution. For phases A, B and C where B
                    // fails, B and then A are canceled and disposed, and C is disposed without
                    // ever running.
                    if (result != Procedure.Result.Complete)
                    {
                        while (executedItem.Any())
                        {
                            var executedItem1 = executedItem.Pop();
                            executedItem1.Cancel();
                            executedItem1.Dispose();
                        }
                        while (Items.Any())
                        {
                            semaphore.Wait();
                            var Item1 = Items.Dequeue();
                            semaphore.Release();
                            Item1.Dispose();
                        }
                        break;
                    }
                }

                // Reached after every phase completes or after a rollback has emptied the stack.
                // Completed phases are disposed here without Cancel.
                while (executedItem.Any())
                {
                    executedItem.Pop().Dispose();
                }

                return result;
            }
            form.Invoker += task;
            try { form.ShowDialog(owner); }
            finally { form.Invoker -= task; }
            return form.TaskResult;
        }

        protected virtual bool FormUserActionBeginning(object sender, EventArgs e)
        {
            // The semaphore stays held until FormUserActionEnded releases it. The return value
            // tells the form whether any phases remain.
            semaphore.Wait();
            return Items.Any();
        }

        protected virtual void FormCanceled(object sender, EventArgs e)
        {
            Items.Peek().Cancel();
            // Sets the token so the loop treats the running phase as canceled once it returns.
            tokenSource.Cancel();
        }

        protected virtual void FormUserActionEnded(object sender, EventArgs e)
        {
            semaphore.Release();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    foreach (var item in Items)
                    {
                        item.Dispose();
                    }
                    Items.Clear();
                    while (this.executedItem.Any())
                    {
                        this.executedItem.Pop().Dispose();
                    }
                    this.form.ProgressCanceled -= FormCanceled;
                    this.form.Dispose();
                    this.form = null;
                    this.tokenSource.Dispose();
                    this.tokenSource = null;
                    if (this.semaphore != null)
                    {
                        this.semaphore.Dispose();
                        this.semaphore = null;
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
