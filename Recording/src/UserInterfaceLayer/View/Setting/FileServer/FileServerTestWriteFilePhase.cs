using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.Function.Setting.FileServer;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.InterfaceData;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;

namespace Recording.UserInterfaceLayer.View.Setting.FileServer
{
    /// <summary>
    /// Class for the result of write file test procedure in Platform connect setting
    /// </summary>
    class FileServerTestWriteFilePhase : Phase
    {
        /// <summary>
        /// Gets whether multi-unit is connected
        /// </summary>
        public bool IsMultiUnit { get; private set; }

        /// <summary>
        /// Gets the test result
        /// </summary>
        public Dictionary<ushort, WritingTestResult> TestResults { get; private set; } = new Dictionary<ushort, WritingTestResult>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setting">Settings of the progress form</param>
        /// <param name="settingNo">Unit Counter（Index number）</param>
        /// <param name="hostName">Host name</param>
        /// <param name="userName">User name</param>
        /// <param name="passWord">Password</param>
        /// <param name="path">Storing destination path</param>
        public FileServerTestWriteFilePhase(ProgressSetting setting, int settingNo, string hostName, string userName, string passWord, string path) :
            base(setting)
        {
            // The five values are packed in this order and unpacked by position in TestWriteFile,
            // so both places must change together.
            AddItem(this.TestWriteFile, Tuple.Create(settingNo, hostName, userName, passWord, path));
        }

        /// <summary>
        /// Writes to the file and performs a connection test with the server
        /// </summary>
        /// <param name="param">Parameter required for file writing test</param>
        /// <returns>Procedure result</returns>
        private Procedure.Result TestWriteFile(object param)
        {
            var args = param as Tuple<int, string, string, string, string>;
            var settingNo = args.Item1;
            var hostName = args.Item2;                                          // Host name
            var userName = args.Item3;                                          // User name
            var passWord = args.Item4;                                          // Password
            var path = args.Item5;                                              // Storing destination path

            try
            {
                var testTarget = new List<ushort>();

                // 試験対象を取得
                var masterUnit = (ushort)(FileServerCommunicationAccessor.Setting as PlatformConnectSetting).IONumber;
                testTarget.Add(masterUnit);
                ushort[] slaves;
                // If the linked-unit lookup fails, only the master unit is tested.
                if (FileServerCommunicationAccessor.GetSlaveUnitInfo(masterUnit, out slaves))
                {
                    testTarget.AddRange(slaves);
                }
                // Units are tested in ascending number order, so which unit is tested first, and
                // which are skipped after a failure, depends on the unit numbers rather than on
                // the order the slaves were reported.
                testTarget = testTarget.OrderBy(x => x).ToList();
                // The master always counts as one target, so two or more means at least one linked
                // unit was found, e.g. master 3 with slaves 1 and 5 gives 1, 3, 5 and true.
                this.IsMultiUnit = testTarget.Count >= 2;                       // マルチユニット構成

                // 取得した試験対象毎に接続試験を実行
                foreach(var unit in testTarget)
                {
                    WritingTestResult testResult; 
                    if (FileServerCommunicationAccessor.TestWriteFile(unit, settingNo, hostName, userName, passWord, path, out testResult))
                    {
                        this.TestResults[unit] = testResult;
                        if (testResult == WritingTestResult.OK ||
                            testResult == WritingTestResult.OK2)
                        {
                            // Only OK and OK2 count as a pass; any other result on a unit ends the
                            // loop at once, so units later in the sorted order are never tested
                            // and have no entry in TestResults.
                            continue;
                        }
                        else
                        {
                            // 異常続行指示、エラーメッセージ
                            return Procedure.Result.Complete;
                        }
                    }
                    else
                    {
                        // The call itself failed, so whatever it left in testResult is stored and
                        // the phase aborts instead of completing.
                        this.TestResults[unit] = testResult;
                        return Procedure.Result.Abort;
                    }
                }
                return Procedure.Result.Complete;
            }
            catch (Exception ex) when (ex != null)
            {
                // Any exception, including a null args or setting, aborts the phase; results
                // stored before the failure are kept.
                return Procedure.Result.Abort;
            }
        }
    }
}
