/*
 * Copies recorded files from the device to a local folder through a temporary folder, with
 * progress measured in bytes. One step is queued per top-level recording file. Each step starts
 * parallel reads of the slave files, each into its own temp folder, and reads the master tree into
 * a master temp folder. It then waits, moves the slave contents into the master temp folder, and
 * deletes the slave temp folders. Unless project data is being read, it finally moves the master
 * temp folder to a destination chosen by a rename-or-overwrite policy, which is asked for once and
 * kept for the whole phase.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Online;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.Properties;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    /// <summary>
    /// 受信フェーズ
    /// </summary>
    internal class ReadPhase : MasterSlavePhase
    {
        /// <summary>
        /// The first suffix is 2, so the first renamed copy of "rec" is "rec(2)".
        /// </summary>
        private const int FirstNumber = 2;
        private readonly int recordingFileCount;
        /// <summary>
        /// Incremented only after a file has fully succeeded; with 5 files and 2 read, FailerCount
        /// reports 3.
        /// </summary>
        private int readedFileCount;
        private readonly string rootPath;
        private readonly bool isReadProjectData;
        /// <summary>
        /// Starts as None; the first prompt sets it and later files reuse it, so the user is asked
        /// at most once per choice.
        /// </summary>
        private RenamePolicy selectedPolicy;
        /// <summary>
        /// Temp folder names handed out in the current step, locked because master and slave tasks
        /// request names concurrently.
        /// </summary>
        private readonly HashSet<string> reservedTempStoragePath = new HashSet<string>();

        #region プロパティ
        /// <summary>
        /// Final destination of the current master file after the rename policy; reset to empty
        /// when a read is refused.
        /// </summary>
        internal string RecordingFileReadDstPath { get; private set; } = string.Empty;

        /// <summary>
        /// Master temp folder of the current step; Cancel deletes it.
        /// </summary>
        internal string RecordingFileTempStoragePath { get; private set; } = string.Empty;

        internal int FailerCount
        {
            get
            {
                return this.recordingFileCount - this.readedFileCount;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="setting">設定</param>
        /// <param name="files">実行するファイルの情報</param>
        /// <param name="path">格納先のパス</param>
        public ReadPhase(LeftTimeSetting setting, List<RecordingFile> files, string path, bool isReadProjectData)
            : base(setting)
        {
            this.recordingFileCount = files.Count();
            this.rootPath = path;
            this.isReadProjectData = isReadProjectData;

            long max = 0;
            foreach (var file in files)
            {
                List<RecordingFileComposit> childFiles = file.GetChildList().ToList();
                childFiles.Reverse();

                // Only non-directory child sizes count toward the progress maximum.
                max += childFiles.Where(c => !c.IsDirectory).Sum(c => c.Size);
                // The recording file itself goes first, because SingleRead takes the base folder
                // from the first entry and needs the recording file before its contents.
                childFiles.Insert(0, file);
                long size;
                ExecuteReadParameter param = CreateExecuteReadParameter(file, childFiles, out size);
                this.AddItem(ExecuteRead, param, 0);
                max += size;
            }

            // For example, 300 bytes of master children plus 200 bytes of slave children gives a
            // maximum of 500.
            this.setting.MaximumValue = max;
        }

        /// <summary>
        /// Builds one step's input; without a slave unit the slave list is empty and the slave size
        /// is 0.
        /// </summary>
        private static ExecuteReadParameter CreateExecuteReadParameter(RecordingFile file, List<RecordingFileComposit> childs, out long slaveFileSizeSum)
        {
            slaveFileSizeSum = 0;
            ExecuteReadParameter parameter = new ExecuteReadParameter()
            {
                ChildFiles = childs,
                SlaveTaskInfos = new List<SlaveTaskInfo>(),
            };

            if (SlaveUnitCommunicationHolder.HasSlaveUnit())
            {
                foreach (SlaveRecordingFile recordingFile in file.SlaveRecordingFiles)
                {
                    var slaveFileChildList = recordingFile.GetChildList().ToList();
                    slaveFileChildList.Reverse();
                    slaveFileSizeSum += slaveFileChildList.Where(c => !c.IsDirectory).Sum(c => c.Size);

                    SlaveTaskInfo slaveTaskInfo = new SlaveTaskInfo()
                    {
                        RecordingFile = recordingFile,
                        ChildFiles = slaveFileChildList,
                    };
                    parameter.SlaveTaskInfos.Add(slaveTaskInfo);
                }
            }

            return parameter;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// タスクを実行する。
        /// </summary>
        /// <returns>タスクの実行結果</returns>
        public override Result Execute()
        {
            // Runs the queued steps in order and stops at the first step that does not complete or
            // when cancellation is requested; with no steps it returns Init.
            Result res = Result.Init;
            while (this.items.Any())
            {
                var procedure = this.items.Dequeue();
                res = procedure.Execute();
                if (res != Result.Complete || this.tokenSource.IsCancellationRequested)
                {
                    return res;
                }
            }

            return res;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();

            try
            {
                // Any exception, for example when no temp folder has been set yet, is ignored.
                Directory.Delete(this.RecordingFileTempStoragePath, true);
            }
            catch (Exception)
            {
                // nop
            }
        }

        /// <summary>
        /// 読み込み実行処理
        /// </summary>
        /// <param name="param">ExecuteReadParameter型</param>
        /// <returns>実行結果</returns>
        private Procedure.Result ExecuteRead(object param)
        {
            // Temp names only need to be unique within one step, so the reservation set is cleared
            // at the start of each step.
            this.ClearReservedTmpPath();

            ExecuteReadParameter parameter = param as ExecuteReadParameter;
            var files = parameter.ChildFiles;

            this.StartSlaveTasks(parameter.SlaveTaskInfos, (slaveTaskInfo) => this.SingleReadForSlave(slaveTaskInfo));
            Result result = this.SingleRead(files);
            // A failed master read stops the slave tasks before the wait.
            if (result != Procedure.Result.Complete) this.SetStopParallelTaskFlag(files[0].IONumber, string.Empty);
            this.WaitSlaveTaskFinished();

            if (result != Result.Complete || !this.CheckSlaveTaskResults())
            {
                DeleteSlaveTemporaryFiles(parameter);
                this.ShowTaskErrorMessage();

                // Abort when the master or any slave aborted; any other failure, such as a user
                // cancel, is reported as Cancel.
                return (result == Result.Abort || this.SlaveTasks.Select(x => x.Result).Any(x => x == Result.Abort)) ? Result.Abort : Result.Cancel;
            }

            // Slave contents are merged into the master temp folder before the slave temp folders
            // are deleted; deletion happens on both paths.
            if (!this.MargeSlaveFiles(parameter))
            {
                DeleteSlaveTemporaryFiles(parameter);
                return Result.Abort;
            }
            DeleteSlaveTemporaryFiles(parameter);

            // When project data is read, the temp folder stays in place and its path remains in
            // RecordingFileTempStoragePath.
            if (!this.isReadProjectData)
            {
                result = this.SingleMove();
                if (result != Result.Complete)
                {
                    // FailerCount still includes this file, because the counter is raised only
                    // afterward.
                    var message = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01000026, this.FailerCount);
                    this.setting.ShowInformationMessage(message);
                    return result;
                }
            }

            this.readedFileCount++;
            this.setting.Overview = string.Format(CultureInfo.InvariantCulture, UIResources.UI_01005005, this.readedFileCount, this.recordingFileCount);

            return result;
        }

        /// <summary>
        /// Maps each entry to a destination under rootPath relative to the first entry's parent
        /// folder. At the recording file it checks for an existing destination, applies the rename
        /// policy and records the final path. It then swaps the destination prefix for the temp
        /// folder, so all data is written into the temp folder first.
        /// </summary>
        private Result SingleRead(List<RecordingFileComposit> files)
        {
            var before = string.Empty;
            var worPath = this.CreateTempFileName(this.rootPath);
            var organizationDir = files.FirstOrDefault().parentPath.Replace('/', '\\');

            foreach (RecordingFileComposit fileInfo in files)
            {
                var path = Path.Combine(this.rootPath, fileInfo.WindowsPath.Substring(organizationDir.Length));

                if (fileInfo is RecordingFile)
                {
                    if (!(fileInfo as RecordingFile).IsCalced)
                    {
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, string.Empty);
                        this.RecordingFileReadDstPath = string.Empty;
                        return Result.Abort;
                    }

                    var renamed = string.Empty;
                    try
                    {
                        // ファイル存在チェック
                        path = path.TrimEnd('\\');
                        before = path;
                        // This throws when nothing exists at the path, which reaches the general
                        // catch and keeps the path unchanged. When it succeeds, something is
                        // already there and the policy decides. An access-denied error aborts with
                        // a message.
                        File.GetAccessControl(path);
                        if (!this.SelectRenamePolicy())
                        {
                            this.SetStopParallelTaskFlag(fileInfo.IONumber, string.Empty);
                            this.RecordingFileReadDstPath = string.Empty;
                            return Result.Cancel;
                        }

                        renamed = this.RenameWithPolicy(path);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, GetMessage_MI_01000007(fileInfo.IONumber, this.FailerCount));
                        return Result.Abort;
                    }
                    catch (Exception ex)
                    {
                        renamed = path;
                    }

                    this.RecordingFileReadDstPath = renamed;
                    this.RecordingFileTempStoragePath = worPath;
                }
                // "before" holds the recording file's destination, so the replacement moves every
                // entry under the temp folder; the recording file itself maps to the temp folder.
                path = path.Replace(before, worPath);

                // PathTooLongはファイル単位(ディレクトリ)でエラー処理
                if (fileInfo.IsDirectory)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                        // Directories skip the cancellation check and go straight to the next
                        // entry.
                        continue;
                    }
                    catch (PathTooLongException e)
                    {
                        string str = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01000025, this.FailerCount);
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, str);
                        return Result.Abort;
                    }
                    catch (Exception ex)
                    {
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, GetMessage_MI_01000007(fileInfo.IONumber, this.FailerCount));
                        return Result.Abort;
                    }
                }
                else
                {
                    // ReadFile has already raised the stop flag on failure.
                    if (!this.ReadFile(path, fileInfo)) return Result.Abort;
                }

                if (this.tokenSource.IsCancellationRequested)
                {
                    return Result.Cancel;
                }
            }

            return Result.Complete;
        }

        private Result SingleMove()
        {
            var src = this.RecordingFileTempStoragePath;
            var dst = this.RecordingFileReadDstPath;
            var rets = SafeFileWriteHelper.MoveDirectory(src, dst);
            if (!rets) return Result.Abort;
            return Result.Complete;
        }

        private enum RenamePolicy
        {
            None,
            Rename,
            OverWrite,
        }

        /// <summary>
        /// Returns true once a policy is known. Yes means overwrite, No means rename, and Cancel or
        /// any other answer returns false without storing a choice. A setting that is not a
        /// LeftTimeSetting also returns false.
        /// </summary>
        private bool SelectRenamePolicy()
        {
            if (this.selectedPolicy != RenamePolicy.None) return true;

            var setting = this.setting as LeftTimeSetting;
            if (setting == null) return false;
            var res = setting.ShowWarningMessage(UIMessages.MW_01000012, MessageHelper.ConfirmMessageButtons.YesNoCancel);

            switch (res)
            {
                case DialogResult.Yes:
                    this.selectedPolicy = RenamePolicy.OverWrite;
                    return true;
                case DialogResult.No:
                    this.selectedPolicy = RenamePolicy.Rename;
                    return true;
                case DialogResult.Cancel:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Overwrite, and any other value, keeps the path unchanged.
        /// </summary>
        private string RenameWithPolicy(string path)
        {
            switch (this.selectedPolicy)
            {
                case RenamePolicy.Rename:
                    return this.RenameFile(path, FirstNumber);

                case RenamePolicy.OverWrite:
                default:
                    return path;
            }
        }

        /// <summary>
        /// Tries suffixes upward until GetAccessControl throws for a candidate, then returns that
        /// candidate; if "rec" and "rec(2)" exist but "rec(3)" does not, the result is "rec(3)".
        /// </summary>
        private string RenameFile(string before, int number)
        {
            var after = before;
            try
            {
                after = before + "(" + number.ToString(CultureInfo.InvariantCulture) + ")";
                File.GetAccessControl(after);
                after = this.RenameFile(before, number + 1);
            }
            catch (Exception e)
            {
                // nop
            }

            return after;
        }

        /// <summary>
        /// Creates or truncates the target file and lets the file source push chunks to the
        /// callback. Each chunk is written and flushed, then added to the progress value under
        /// LockObject, because master and slave reads update the same value. A write error raises
        /// the stop flag without a message; an error opening the file raises it with the
        /// MI_01000007 message.
        /// </summary>
        private bool ReadFile(string path, RecordingFileComposit file)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    var rst = file.SingleRead(data =>
                    {
                        try
                        {
                            if (this.tokenSource.IsCancellationRequested)
                            {
                                // Returning Cancel lets the source end the transfer when
                                // cancellation is requested.
                                return WriteResult.Cancel;
                            }
                            stream.Write(data, 0, data.Count());

                            stream.Flush();

                            lock (this.LockObject)
                            {
                                this.setting.Value += data.Count();
                            }

                            return WriteResult.Success;
                        }
                        catch (Exception ex)
                        {
                            this.SetStopParallelTaskFlag(file.IONumber, string.Empty);
                            return WriteResult.Abort;
                        }
                    });

                    return rst;
                }
            }
            catch (Exception ex)
            {
                this.SetStopParallelTaskFlag(file.IONumber, GetMessage_MI_01000007(file.IONumber, this.FailerCount));

                return false;
            }
        }

        private Result SingleReadForSlave(SlaveTaskInfo slaveTaskInfo)
        {
            // Completes at once when there is no slave unit.
            if (!SlaveUnitCommunicationHolder.HasSlaveUnit()) return Result.Complete;

            if (!slaveTaskInfo.RecordingFile.IsCalced) this.SetStopParallelTaskFlag(slaveTaskInfo.RecordingFile.IONumber, string.Empty);

            var worPath = this.CreateTempFileName(this.rootPath);
            Directory.CreateDirectory(worPath);
            // Stored so that the merge and cleanup steps can find this slave's folder.
            slaveTaskInfo.TemporaryFolder = worPath;

            // Slave entries are placed relative to the slave file's full path, not its parent
            // folder.
            var organizationDir = slaveTaskInfo.RecordingFile.FullPath.Replace('/', '\\');

            foreach (var fileInfo in slaveTaskInfo.ChildFiles)
            {
                var path = Path.Combine(worPath, fileInfo.WindowsPath.Substring(organizationDir.Length));
                if (fileInfo.IsDirectory)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (PathTooLongException e)
                    {
                        var str = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01000025, this.FailerCount);
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, str);
                        return Result.Abort;
                    }
                    catch (Exception ex)
                    {
                        this.SetStopParallelTaskFlag(fileInfo.IONumber, GetMessage_MI_01000007(fileInfo.IONumber, this.FailerCount));
                        return Result.Abort;
                    }
                }
                else
                {
                    if (!this.ReadFile(path, fileInfo)) return Result.Abort;

                    if (this.tokenSource.IsCancellationRequested)
                    {
                        return Result.Cancel;
                    }
                }

                // Ends early once any task has raised the stop flag, for example after a master
                // failure.
                if (this.StopParallelTaskFlag) return Result.Cancel;
            }

            return Result.Complete;
        }

        private static string GetMessage_MI_01000007(ushort abortedIoNumber, int failerCount)
        {
            return MasterSlaveMessageHelper.GetMessage(MasterSlaveMessageHelper.MessageId.MI_01000007, abortedIoNumber, new object[]
            {
                failerCount
            });
        }

        /// <summary>
        /// Skips folders that were never created and ignores delete errors, so cleanup cannot fail
        /// the step.
        /// </summary>
        private static void DeleteSlaveTemporaryFiles(ExecuteReadParameter parameter)
        {
            if (!SlaveUnitCommunicationHolder.HasSlaveUnit()) return;

            foreach (SlaveTaskInfo slaveTaskInfo in parameter.SlaveTaskInfos)
            {
                try
                {
                    if (Directory.Exists(slaveTaskInfo.TemporaryFolder))
                    {
                        Directory.Delete(slaveTaskInfo.TemporaryFolder, true);
                    }
                }
                catch (Exception ex)
                {
                    // nop
                }
            }
        }

        /// <summary>
        /// Recreates each slave's folder tree under the master temp folder, then moves its files
        /// there. An existing file with the same relative path is deleted first, so a later slave
        /// overwrites an earlier one. Any exception returns false.
        /// </summary>
        private bool MargeSlaveFiles(ExecuteReadParameter parameter)
        {
            if (!SlaveUnitCommunicationHolder.HasSlaveUnit()) return true;

            try
            {
                foreach (var slaveTaskInfo in parameter.SlaveTaskInfos)
                {
                    foreach (var folder in Directory.GetDirectories(slaveTaskInfo.TemporaryFolder, "*", SearchOption.AllDirectories))
                    {
                        Directory.CreateDirectory(this.RecordingFileTempStoragePath + @"\" + folder.Substring(slaveTaskInfo.TemporaryFolder.Length));
                    }

                    foreach (var file in Directory.GetFiles(slaveTaskInfo.TemporaryFolder, "*", SearchOption.AllDirectories))
                    {
                        var newPath = this.RecordingFileTempStoragePath + @"\" + file.Substring(slaveTaskInfo.TemporaryFolder.Length);
                        if (File.Exists(newPath))
                        {
                            File.Delete(newPath);
                        }

                        File.Move(file, newPath);
                    }                    
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void ClearReservedTmpPath()
        {
            lock (this.reservedTempStoragePath)
            {
                this.reservedTempStoragePath.Clear();
            }
        }

        /// <summary>
        /// Keeps asking the helper for a name until one is not already reserved in this step; the
        /// lock covers the concurrent master and slave callers.
        /// </summary>
        private string CreateTempFileName(string parentFolderPath)
        {
            while (true)
            {
                var tmpFilePath = SafeFileWriteHelper.CreateTempFileName(parentFolderPath);

                lock (this.reservedTempStoragePath)
                {
                    if (this.reservedTempStoragePath.Add(tmpFilePath)) return tmpFilePath;
                }
            }
        }
        #endregion

        private class ExecuteReadParameter
        {
            public List<RecordingFileComposit> ChildFiles { get; set; }
            public List<SlaveTaskInfo> SlaveTaskInfos { get; set; }
        }

        /// <summary>
        /// Gives the shared slave-task code the slave's IO number, and keeps the temp folder that
        /// this slave's read fills.
        /// </summary>
        private class SlaveTaskInfo : ISlaveTaskInfo
        {
            public SlaveRecordingFile RecordingFile { get; set; }
            public List<RecordingFileComposit> ChildFiles { get; set; }
            public string TemporaryFolder { get; set; }
            ushort ISlaveTaskInfo.IONumber => RecordingFile.IONumber;
        }
    }
}
