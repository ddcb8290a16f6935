/*
 * Gives the rest of the tool the recorder unit through the platform callback's connection to the
 * CPU, behind the same ICommunication interface as the FTP access. Connect must run first: it
 * records the CPU number and picks the project's master recorder unit, whose IO number file,
 * directory and card calls then pass to the callback. Result turns each callback's boolean into
 * LastResult, recording a generic platform-shown error that some methods then replace with a more
 * specific code. ShowLastErrorMessage leaves the message text to the callback.
 */
namespace Recording.DataAccessLayer.ExternalCommunication
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Recording.BusinessLogicLayer.ModelData.Common;
    using Recording.CallbackIF;
    using Recording.InterfaceData;
    using FileInfo = Recording.InterfaceData.FileInfo;

    /// <summary>
    /// プラットフォーム通信: reaches the recorder unit through the suite's platform callback (the
    /// connection the engineering tool holds to the CPU).
    /// </summary>
    internal class PlatformCommunication : ICommunication
    {
        private readonly IPlatformCallback callback;
        private PlatformConnectSetting setting;

        public PlatformCommunication(IPlatformCallback callback)
        {
            this.callback = callback;
        }

        public ConnectSetting Setting => this.setting;

        public CommunicationResult LastResult { get; private set; } = CommunicationResult.Success;

        /// <summary>
        /// 0 until Connect has stored a setting with the master unit's IO number.
        /// </summary>
        private int IONumber => this.setting?.IONumber ?? 0;

        private bool Result(bool ok)
        {
            // Every callback failure is recorded as ErrorDisplayedByDnavi; the message itself
            // comes from the callback in ShowLastErrorMessage.
            this.LastResult = ok ? CommunicationResult.Success : CommunicationResult.ErrorDisplayedByDnavi;
            return ok;
        }

        /// <summary>Connects to the CPU and takes the master recorder unit of the project as the unit to work with.</summary>
        public bool Connect(ConnectSetting setting)
        {
            // A null or non-platform setting is replaced by a default one. A
            // PlatformConnectSetting passed in is written to in place, so the caller sees the CPU
            // and IO numbers.
            this.setting = setting as PlatformConnectSetting ?? new PlatformConnectSetting();
            if (!this.Result(this.callback.NeoWhoAreYou(out var cpuNumber, out _)))
            {
                return false;
            }
            // The CPU number is stored before the unit check, so it is kept even when Connect
            // fails below; the model name is discarded.
            this.setting.CPUNumber = cpuNumber;
            // The unit comes from the project's entity data, not from the CPU; missing entity
            // data, a missing master or an unset IO number all give CPUHasNoRecorderUnit.
            var master = EntityDataHolder.Instance.EntityData?.MasterRecorderUnit;
            if (master == null || master.IONumber == UnitInfo.NoneSettingIONumber)
            {
                this.LastResult = CommunicationResult.CPUHasNoRecorderUnit;
                return false;
            }
            this.setting.IONumber = master.IONumber;
            return true;
        }

        public void Disconnect()
        {
        }

        public bool ConfirmTarget(out int cpuNumber, out string modelName)
        {
            return this.Result(this.callback.NeoWhoAreYou(out cpuNumber, out modelName));
        }

        public bool GetFileList(string directoryPath, out List<FileInfo> files)
        {
            if (!this.Result(this.callback.GetFileList(this.IONumber, directoryPath, out files)))
            {
                // Replaces the generic platform code with the folder-specific one.
                this.LastResult = CommunicationResult.FaildToFindTargetFolder;
                return false;
            }
            return true;
        }

        public bool CheckFileExists(string filePath, out bool exists)
        {
            exists = false;
            // Existence is found by listing the parent folder. "\REC\01\A.BIN" becomes
            // "/REC/01/A.BIN", which splits into directory "/REC/01/" and name "A.BIN". A name
            // without a slash lists the empty path. A trailing slash is trimmed, so "REC/01/"
            // looks for "01" in "REC/".
            var normalized = filePath.Replace('\\', '/').TrimEnd('/');
            int slash = normalized.LastIndexOf('/');
            var directory = slash < 0 ? string.Empty : normalized.Substring(0, slash + 1);
            var name = slash < 0 ? normalized : normalized.Substring(slash + 1);
            if (!this.Result(this.callback.GetFileList(this.IONumber, directory, out var files)))
            {
                return false;
            }
            // Names are compared without regard to case.
            exists = files.Any(file => string.Equals(file.FileName, name, StringComparison.OrdinalIgnoreCase));
            return true;
        }

        public bool ReadFile(string directoryPath, FileInfo file, Func<byte[], WriteResult> readFileCallback)
        {
            // The callback's WriteResult is turned into the boolean the platform expects, true
            // only for Success; the file type ID goes with the request.
            return this.Result(this.callback.ReadFile(this.IONumber, directoryPath + file.FileName, file.FileTypeId,
                data => readFileCallback(data) == WriteResult.Success));
        }

        public bool Delete(string directoryPath, FileInfo target)
        {
            // Plain concatenation, so directoryPath must end with a separator.
            var path = directoryPath + target.FileName;
            return this.Result(target.IsDirectory
                ? this.callback.DeleteDirectory(this.IONumber, path)
                : this.callback.DeleteFile(this.IONumber, path, target.FileTypeId));
        }

        /// <summary>
        /// Device and buffer memory calls, like recording control, go to the CPU without the unit's
        /// IO number; only file, directory and card calls use IONumber.
        /// </summary>
        public bool ReadWorkDevice(int workDeviceNo, out ushort[] value) => this.Result(this.callback.ReadWorkDevice(workDeviceNo, out value));

        public bool ReadBufferMemory(string device, uint size, out ulong[] buffer) => this.Result(this.callback.ReadBufferMemory(device, size, out buffer));

        public bool WriteBufferMemory(string device, ulong[] buffer) => this.Result(this.callback.WrtiteBufferMemory(device, buffer));

        public bool FormatSDMemoryCard() => this.Result(this.callback.FormatSDCard(this.IONumber));

        public bool RunRecording(int settingNo) => this.Result(this.callback.RunRecording(settingNo));

        public bool StopRecording(int settingNo) => this.Result(this.callback.StopRecording(settingNo));

        public void ShowLastErrorMessage(IWin32Window owner, int failureCount = 0)
        {
            // owner and failureCount are not used; the callback shows its own message.
            this.callback.ShowLastErrorMessage();
        }

        public bool TestWritingToFileServer(int ioNo, int settingNo, string hostName, string userName, string password, string path, out WritingTestResult testResult)
            => this.Result(this.callback.TestWritingToFileServer(ioNo, settingNo, hostName, userName, password, path, out testResult));

        public bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList) => this.Result(this.callback.GetSlaveUnitInfo(ioNumber, out ioNumberList));

        public void Dispose()
        {
        }
    }
}
