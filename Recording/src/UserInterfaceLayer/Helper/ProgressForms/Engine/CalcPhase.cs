/*
 * Runs the calculation step for a batch of master recording files and shows progress as "done of
 * total" in the overview text. Each file gets one queued step: it starts the slave files'
 * calculations in parallel, runs the master's own Calc, waits for the slaves, and counts the file
 * only if all of them succeeded. The numerator and denominator fields hold the progress state
 * shared by the steps, and any failure aborts the phase after an error message.
 */
using System.Collections.Generic;
using Recording.BusinessLogicLayer.Function.Online;
using Recording.BusinessLogicLayer.ModelData.Online;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    /// <summary>
    /// 集計フェーズ
    /// </summary>
    internal class CalcPhase : MasterSlavePhase
    {
        /// <summary>分母</summary>
        protected int denominator;
        /// <summary>分子</summary>
        protected int numerator;
        /// <summary>
        /// Holds the same files that were passed to the multi-file constructor.
        /// </summary>
        protected List<RecordingFile> updateSlaveReferenceTargets = new List<RecordingFile>();

        /// <summary>
        /// 複数ファイルコンストラクタ <br />
        /// </summary>
        /// <param name="setting">設定</param>
        /// <param name="files">実行するファイルの情報</param>
        public CalcPhase(ProgressSetting setting, List<RecordingFile> files)
            : base(setting)
        {
            foreach (RecordingFile file in files)
            {
                file.ClearItem();
                var param = CreateExecuteCalcParameter(file);
                AddItem(ExecuteCalc, param);
            }

            // The total is the file count, so the overview starts at 0 of N before any step runs.
            this.denominator = files.Count;
            this.UpdateOverview();
            this.updateSlaveReferenceTargets.AddRange(files);
        }

        /// <summary>
        /// Sets only the total, for derived phases that queue their own steps.
        /// </summary>
        protected CalcPhase(ProgressSetting setting, int denominator) : base(setting)
        {
            this.denominator = denominator;
            this.UpdateOverview();
        }

        /// <summary>
        /// 集計実行処理
        /// </summary>
        /// <param name="param">ExecuteCalcParameter型</param>
        /// <returns>実行結果</returns>
        protected Procedure.Result ExecuteCalc(object param)
        {
            ExecuteCalcParameter parameter = param as ExecuteCalcParameter;

            RecordingFile file = parameter.MasterRecordingFile;

            // The slave list is built when the step runs, not when it is queued, so it reflects
            // whether a slave unit is present at that moment.
            parameter.CreateSlaveTaskInfos();
            this.StartSlaveTasks(parameter.SlaveTaskInfos, (x) => this.ExecuteCalcForSlave(x));

            bool rsts = file.Calc();
            // A failed master calculation raises the stop flag for the slave tasks that are
            // already running.
            if (!rsts) this.SetStopParallelTaskFlag(file.IONumber, string.Empty);

            // The wait must come before the result check so that every slave result is final.
            this.WaitSlaveTaskFinished();
            if (rsts && this.CheckSlaveTaskResults())
            {
                // The count rises only on full success; with 3 files, after the second success the
                // overview reads 2 of 3.
                this.numerator++;

                this.UpdateOverview();
                return Procedure.Result.Complete;
            }

            this.ShowTaskErrorMessage();
            return Procedure.Result.Abort;
        }

        protected void UpdateOverview()
        {
            this.setting.Overview = string.Format(CurrentCulture, UIResources.UI_01005003, this.numerator, this.denominator);
        }

        protected static ExecuteCalcParameter CreateExecuteCalcParameter(RecordingFile file)
        {
            return new ExecuteCalcParameter()
            {
                MasterRecordingFile = file
            };
        }

        /// <summary>
        /// Virtual so that derived phases can replace the per-slave calculation.
        /// </summary>
        protected virtual Procedure.Result ExecuteCalcForSlave(SlaveTaskInfo slaveTaskInfo)
        {
            if (!slaveTaskInfo.SlaveRecordingFile.Calc()) return Procedure.Result.Abort;

            return Procedure.Result.Complete;
        }

        protected class ExecuteCalcParameter
        {
            public RecordingFile MasterRecordingFile { get; set; }
            public List<SlaveTaskInfo> SlaveTaskInfos { get; private set; }

            public void CreateSlaveTaskInfos()
            {
                SlaveTaskInfos = new List<SlaveTaskInfo>();

                // Without a slave unit the list stays empty, so StartSlaveTasks receives no tasks.
                if (SlaveUnitCommunicationHolder.HasSlaveUnit())
                {
                    foreach (var child in MasterRecordingFile.SlaveRecordingFiles)
                    {
                        var slave = new SlaveTaskInfo() { SlaveRecordingFile = child };
                        SlaveTaskInfos.Add(slave);
                    }
                }
            }
        }

        protected class SlaveTaskInfo : ISlaveTaskInfo
        {
            public SlaveRecordingFile SlaveRecordingFile { get; set; }
            ushort ISlaveTaskInfo.IONumber => SlaveRecordingFile.IONumber;
        }
    }
}
