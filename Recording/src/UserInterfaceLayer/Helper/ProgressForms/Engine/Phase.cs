using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    /// <summary>
    /// 処理フェーズ: one step of a progress dialog's plan, made of procedures run one after the
    /// other; the phase stops at the first procedure that does not complete or when it is cancelled.
    /// </summary>
    public class Phase : Procedure, IDisposable
    {
        /// <summary>The UI culture the plan runs its phases in (set by the planner).</summary>
        internal static CultureInfo CurrentCulture { get; set; } = CultureInfo.CurrentUICulture;

        internal readonly ProgressSetting setting;

        protected readonly Queue<Procedure> items = new Queue<Procedure>();

        protected CancellationTokenSource tokenSource = new CancellationTokenSource();

        private bool disposed;

        internal Phase(ProgressSetting setting)
            : base(new Task<Result>(() => Result.Complete))
        {
            this.setting = setting;
        }

        protected void AddItem(Func<Result> function)
        {
            this.items.Enqueue(new Procedure(new Task<Result>(function)));
        }

        protected void AddItem(Func<object, Result> function, object parameter)
        {
            this.items.Enqueue(new Procedure(new Task<Result>(() => function(parameter))));
        }

        protected void AddItem(Func<object, Result> function, object parameter, int step)
        {
            this.items.Enqueue(new Procedure(new Task<Result>(() => function(parameter))) { Step = step });
        }

        public override Result Execute()
        {
            var result = Result.Complete;
            while (this.items.Any())
            {
                result = this.items.Dequeue().Execute();
                if (result != Result.Complete)
                {
                    return result;
                }
                if (this.tokenSource.IsCancellationRequested)
                {
                    return Result.Cancel;
                }
            }
            return result;
        }

        /// <summary>Asks the running procedures to stop; those not started are not run.</summary>
        public virtual void Cancel()
        {
            this.tokenSource.Cancel();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.items.Clear();
                    this.tokenSource.Dispose();
                }
                this.disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>A task run for a slave unit beside the master unit's work.</summary>
    internal interface ISlaveTaskInfo
    {
        ushort IONumber { get; }
    }

    /// <summary>
    /// 親機・子機フェーズ: the master unit's work runs on the phase while each slave unit's part runs
    /// as a parallel task; the first unit that fails raises the stop flag (with the message to show)
    /// so the others end early.
    /// </summary>
    internal class MasterSlavePhase : Phase
    {
        private readonly object stopLock = new object();

        /// <summary>Guards what the master and slave tasks update together (the progress value).</summary>
        protected readonly object LockObject = new object();
        private string stopMessage = string.Empty;

        internal MasterSlavePhase(ProgressSetting setting)
            : base(setting)
        {
        }

        /// <summary>The slave tasks of the procedure running now.</summary>
        protected List<Task<Result>> SlaveTasks { get; private set; } = new List<Task<Result>>();

        /// <summary>A unit failed and the parallel tasks are to stop.</summary>
        public bool StopParallelTaskFlag { get; private set; }

        /// <summary>The unit that failed first.</summary>
        public ushort AbortedIONumber { get; private set; }

        protected void StartSlaveTasks<T>(IEnumerable<T> slaveTaskInfos, Func<T, Result> function) where T : ISlaveTaskInfo
        {
            this.SlaveTasks = slaveTaskInfos.Select(info => Task.Run(() =>
            {
                var result = function(info);
                if (result == Result.Abort)
                {
                    this.SetStopParallelTaskFlag(info.IONumber, string.Empty);
                }
                return result;
            })).ToList();
        }

        /// <summary>Raises the stop flag for the first unit that fails; later calls keep the first unit and message.</summary>
        protected void SetStopParallelTaskFlag(ushort ioNumber, string message)
        {
            lock (this.stopLock)
            {
                if (this.StopParallelTaskFlag)
                {
                    if (string.IsNullOrEmpty(this.stopMessage) && ioNumber == this.AbortedIONumber)
                    {
                        this.stopMessage = message ?? string.Empty;
                    }
                    return;
                }
                this.StopParallelTaskFlag = true;
                this.AbortedIONumber = ioNumber;
                this.stopMessage = message ?? string.Empty;
            }
        }

        protected void WaitSlaveTaskFinished()
        {
            Task.WaitAll(this.SlaveTasks.ToArray());
        }

        protected bool CheckSlaveTaskResults()
        {
            return this.SlaveTasks.All(task => task.Result == Result.Complete);
        }

        /// <summary>Shows the message of the unit that stopped the tasks, if it left one.</summary>
        protected void ShowTaskErrorMessage()
        {
            if (!string.IsNullOrEmpty(this.stopMessage))
            {
                this.setting.ShowInformationMessage(this.stopMessage);
            }
        }
    }
}
