/*
 * Defines the progress-dialog phases that refresh, read and delete recordings on the recorder unit
 * and its slave units. Each constructor queues its steps with AddItem, and every step returns
 * Complete or Abort. Phases that use the slave units start one task per unit with StartSlaveTasks,
 * block in WaitSlaveTaskFinished, then check the results with CheckSlaveTaskResults and show the
 * task error on failure. SlaveUpdatePhase fills each master recording's SlaveRecordingFiles, and
 * DeletePhase reads that list to delete the slave copies alongside the master's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Online;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    /// <summary>記録ファイル一覧の更新: reads the recorder unit's setting folders and recordings.</summary>
    internal class UpdatePhase : Phase
    {
        private readonly RecordFolder root;

        public UpdatePhase(ProgressSetting setting, RecordFolder root)
            : base(setting)
        {
            this.root = root;
            this.AddItem(this.ExecuteUpdate);
        }

        private Result ExecuteUpdate()
        {
            // A failed re-read of the root folder aborts the phase.
            return this.root.Update() ? Result.Complete : Result.Abort;
        }
    }

    /// <summary>
    /// 子機の記録ファイル更新: finds each recording on every slave unit (the same setting folder
    /// and recording name) and attaches it to the master's recording.
    /// </summary>
    internal class SlaveUpdatePhase : MasterSlavePhase
    {
        private readonly List<RecordingFile> files;

        public SlaveUpdatePhase(ProgressSetting setting, List<RecordingFile> files)
            : base(setting)
        {
            this.files = files;
            this.AddItem(this.ExecuteSlaveUpdate);
        }

        private Result ExecuteSlaveUpdate()
        {
            // Earlier matches are cleared first, so repeating the update cannot add duplicates. If
            // a slave task fails below, the lists stay empty.
            this.files.ForEach(file => file.SlaveRecordingFiles.Clear());
            // One task per slave IO number, each with a new SlaveRecordFolder of its own, so the
            // tasks share no folder state.
            var slaves = SlaveUnitCommunicationHolder.GetIONumbers().Select(io => new SlaveTaskInfo(io)).ToList();
            this.StartSlaveTasks(slaves, this.ExecuteUpdateForSlave);
            this.WaitSlaveTaskFinished();
            // Matching starts only after every slave task has finished, and one failed slave
            // aborts the phase before anything is attached.
            if (!this.CheckSlaveTaskResults())
            {
                this.ShowTaskErrorMessage();
                return Result.Abort;
            }
            foreach (var slave in slaves)
            {
                foreach (var file in this.files)
                {
                    // A slave copy matches when its setting folder has the name of the master
                    // recording's parent and the recording has the same name (exact,
                    // case-sensitive). Only the first match per slave is taken, so each recording
                    // gains at most one entry per slave.
                    var match = slave.Root.Items.OfType<SlaveSettingFolder>()
                                     .Where(folder => folder.Name == file.Parent.Name)
                                     .SelectMany(folder => folder.Items.OfType<SlaveRecordingFile>())
                                     .FirstOrDefault(slaveFile => slaveFile.Name == file.Name);
                    if (match != null)
                    {
                        lock (file.SlaveRecordingFiles)
                        {
                            file.SlaveRecordingFiles.Add(match);
                        }
                    }
                }
            }
            return Result.Complete;
        }

        private Result ExecuteUpdateForSlave(SlaveTaskInfo slave)
        {
            // The root must be read first because its Items are the setting folders; All stops at
            // the first folder that fails to update.
            if (!slave.Root.Update())
            {
                return Result.Abort;
            }
            return slave.Root.Items.All(folder => folder.Update()) ? Result.Complete : Result.Abort;
        }

        private class SlaveTaskInfo : ISlaveTaskInfo
        {
            public SlaveTaskInfo(ushort ioNumber)
            {
                this.Root = new SlaveRecordFolder(ioNumber);
            }

            public SlaveRecordFolder Root { get; private set; }

            public ushort IONumber => this.Root.IONumber;
        }
    }

    /// <summary>記録ファイルの取得と計算: reads the whole tree of each listed recording (and of its slave copies).</summary>
    internal class GetAndCalcPhase : CalcPhase
    {
        /// <summary>
        /// CalcPhase works on RecordingFile objects, so each list entry is replaced by its
        /// Reference.
        /// </summary>
        public GetAndCalcPhase(ProgressSetting setting, List<RecordingFileInfo> files)
            : base(setting, files.Select(file => file.Reference).ToList())
        {
        }
    }

    /// <summary>読出し対象の作成: reads the tree of each selected recording (and the project data folder when asked).</summary>
    internal class CreateRecordingFileCompositPhase : CalcPhase
    {
        private readonly RecordFolder root;
        private readonly bool isUpdateProjectData;

        public CreateRecordingFileCompositPhase(ProgressSetting setting, List<RecordingFile> source, RecordFolder root, bool isUpdateProjectData)
            : base(setting, source)
        {
            this.RecordingFiles = source;
            this.root = root;
            this.isUpdateProjectData = isUpdateProjectData;
            // The project-data step is queued after the steps added by the CalcPhase constructor,
            // and only when it is requested and a root is given.
            if (isUpdateProjectData && root != null)
            {
                this.AddItem(this.ExecuteUpdateProjectData);
            }
        }

        /// <summary>The recordings to read.</summary>
        public List<RecordingFile> RecordingFiles { get; private set; }

        private Result ExecuteUpdateProjectData()
        {
            var prj = this.root.GetPRJFolder();
            // A root without a PRJ folder counts as complete; only a failed Calc aborts.
            return prj == null || prj.Calc() ? Result.Complete : Result.Abort;
        }
    }

    /// <summary>記録ファイルの削除: deletes each recording (its files first, then its folders), on the slave units too.</summary>
    internal class DeletePhase : MasterSlavePhase
    {
        /// <summary>
        /// Recordings deleted so far, shown with count in the dialog's overview.
        /// </summary>
        private int deleted;
        private readonly int count;

        /// <summary>削除に失敗した記録ファイルの数</summary>
        public int FailerCount { get; private set; }

        public DeletePhase(ProgressSetting setting, List<RecordingFile> files)
            : base(setting)
        {
            this.count = files.Count;
            foreach (var file in files)
            {
                // One step per recording, so a failed recording aborts only its own step and is
                // counted in FailerCount.
                this.AddItem(this.ExecuteDelete, file);
            }
            // Shows the starting progress (0 of count) before any step runs.
            this.UpdateOverview();
        }

        private void UpdateOverview()
        {
            this.setting.Overview = string.Format(CurrentCulture, UIResources.UI_01005004, this.deleted, this.count);
        }

        private Result ExecuteDelete(object parameter)
        {
            var file = (RecordingFile)parameter;
            var slaves = file.SlaveRecordingFiles.Select(slave => new SlaveTaskInfo(slave)).ToList();
            // The slave copies found by SlaveUpdatePhase are deleted in parallel tasks, started
            // before the master's own deletion.
            this.StartSlaveTasks(slaves, slave => DeleteTree(slave.File) ? Result.Complete : Result.Abort);
            // The master recording is read with Calc first, so DeleteTree finds it already read.
            bool ok = file.Calc() && DeleteTree(file);
            if (!ok)
            {
                // When the master fails, the slave tasks are flagged to stop, yet the step still
                // waits for them below.
                this.SetStopParallelTaskFlag(file.IONumber, string.Empty);
            }
            this.WaitSlaveTaskFinished();
            // A failure on the master or on any slave counts as one failed recording; success
            // moves the overview on by one.
            if (!ok || !this.CheckSlaveTaskResults())
            {
                this.FailerCount++;
                this.ShowTaskErrorMessage();
                return Result.Abort;
            }
            this.deleted++;
            this.UpdateOverview();
            return Result.Complete;
        }

        /// <summary>Deletes every item below the recording, then the recording folder itself.</summary>
        private static bool DeleteTree(RecordingFileComposit file)
        {
            // The recording's tree is read only when it has not been read yet.
            if (!file.IsCalced && !file.Calc())
            {
                return false;
            }
            // Every child is deleted before the recording itself; All stops at the first failure,
            // leaving the rest and the recording in place.
            return file.GetChildList().All(item => item.SingleDelete()) && file.SingleDelete();
        }

        private class SlaveTaskInfo : ISlaveTaskInfo
        {
            public SlaveTaskInfo(SlaveRecordingFile file)
            {
                this.File = file;
            }

            public SlaveRecordingFile File { get; private set; }

            public ushort IONumber => this.File.IONumber;
        }
    }

    /// <summary>汎用フェーズ: runs one action under the progress dialog.</summary>
    internal class CommonDelegatePhase : Phase
    {
        public CommonDelegatePhase(ProgressSetting setting, Action action)
            : base(setting)
        {
            // The step always reports Complete; an exception from the action is not caught here.
            this.AddItem(() =>
            {
                action();
                return Result.Complete;
            });
        }
    }
}
