/*
 * Gives the rest of the tool a recorder unit's SD memory card through ICommunication, using one
 * FtpWebRequest per operation. Connect stores the setting and checks that the unit answers by
 * listing the root folder. Every later request builds its URI from that setting's IP address and a
 * slash-normalized path. Each FTP operation runs through Run, which turns the expected exception
 * types into a false return and a stored LastResult. Operations that FTP cannot do (devices,
 * buffer memory, formatting, recording control, file server test, slave info) only record a
 * communication failure.
 */
namespace Recording.DataAccessLayer.ExternalCommunication
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using Recording.InterfaceData;
    using FileInfo = Recording.InterfaceData.FileInfo;

    /// <summary>
    /// FTP通信: reaches a recorder unit's SD memory card over FTP at the unit's IP address (used for
    /// the unit itself and for its slave units). Device access, recording control and the file
    /// server test go through the platform, not FTP.
    /// </summary>
    internal class FTPCommunication : ICommunication
    {
        /// <summary>
        /// Null until Connect stores an FTPConnectSetting; GetUri reads its IP address, so Connect
        /// has to succeed before any FTP request is made.
        /// </summary>
        private FTPConnectSetting setting;

        public ConnectSetting Setting => this.setting;

        /// <summary>
        /// Overwritten by every Run call and by NotOverFtp, so it always describes the most recent
        /// operation; ShowLastErrorMessage displays it.
        /// </summary>
        public CommunicationResult LastResult { get; private set; } = CommunicationResult.Success;

        private Uri GetUri(string path)
        {
            return new Uri("ftp://" + this.setting.IPAddress + "/" + (path ?? string.Empty).Replace('\\', '/').TrimStart('/'));
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(this.GetUri(path));
            request.Method = method;
            request.UseBinary = true;
            // Each request closes its connection once the response is done, so no connection lasts
            // beyond a call and Disconnect has nothing to release.
            request.KeepAlive = false;
            // Milliseconds allowed for GetResponse before a WebException reaches Run.
            request.Timeout = 10000;
            return request;
        }

        /// <summary>
        /// Runs one request and maps its outcome: success records Success, and the listed exception
        /// types record the caller's failure code. Any other exception type propagates. The action
        /// returns its data through variables captured by the caller.
        /// </summary>
        private bool Run(Action action, CommunicationResult failure)
        {
            try
            {
                action();
                this.LastResult = CommunicationResult.Success;
                return true;
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is InvalidOperationException || ex is UriFormatException)
            {
                this.LastResult = failure;
                return false;
            }
        }

        public bool Connect(ConnectSetting setting)
        {
            // "as" gives null for any other setting type, which is rejected below like a missing
            // IP address.
            this.setting = setting as FTPConnectSetting;
            if (this.setting == null || string.IsNullOrEmpty(this.setting.IPAddress))
            {
                this.LastResult = CommunicationResult.FailedToComunicate;
                return false;
            }
            // Listing the root is the connection test; on failure LastResult becomes
            // FaildToFindTargetFolder.
            return this.GetFileList("/", out _);
        }

        public void Disconnect()
        {
        }

        public bool ConfirmTarget(out int cpuNumber, out string modelName)
        {
            // No target is queried over FTP: the CPU number is 0 and the model name is empty, and
            // success only means Connect has stored an FTP setting.
            cpuNumber = 0;
            modelName = string.Empty;
            return this.setting != null;
        }

        public bool GetFileList(string directoryPath, out List<FileInfo> files)
        {
            var result = new List<FileInfo>();
            // An out parameter can't be used inside a lambda, so the lambda fills a local list
            // that the caller already holds; if reading fails part-way, the caller keeps the
            // entries read so far.
            files = result;
            return this.Run(() =>
            {
                // The path is made to end with a slash before listing, e.g. "REC/01" becomes
                // "REC/01/".
                using (var response = (FtpWebResponse)this.CreateRequest(directoryPath.EndsWith("/", StringComparison.Ordinal) ? directoryPath : directoryPath + "/", WebRequestMethods.Ftp.ListDirectoryDetails).GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var info = ParseListLine(line);
                        // Lines ParseListLine cannot read, and the "." and ".." entries, are
                        // skipped.
                        if (info != null) result.Add(info);
                    }
                }
            }, CommunicationResult.FaildToFindTargetFolder);
        }

        /// <summary>Reads one line of a directory listing (UNIX "drwxr-xr-x ... name" or DOS "date time &lt;DIR&gt; name").</summary>
        private static FileInfo ParseListLine(string line)
        {
            // Removing empty entries collapses the padding between columns, so each field has a
            // fixed index.
            var parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Lines with fewer than four fields, such as a "total 8" summary line, are not
            // entries.
            if (parts.Length < 4)
            {
                return null;
            }
            // UNIX format is recognized by a ten-character permission field starting with 'd' or
            // '-'; any other line is read as DOS format.
            bool unix = parts[0].Length == 10 && (parts[0][0] == 'd' || parts[0][0] == '-');
            bool directory = unix ? parts[0][0] == 'd' : parts[2] == "<DIR>";
            // UNIX names start at field 8 (after permissions, links, owner, group, size, month,
            // day and time). Math.Min keeps the index inside a shorter line. In DOS format the
            // name follows date, time and size or <DIR>.
            int nameIndex = unix ? Math.Min(8, parts.Length - 1) : 3;
            // Joining the remaining fields keeps names that contain spaces, though a run of spaces
            // inside a name comes back as a single space.
            var name = string.Join(" ", parts, nameIndex, parts.Length - nameIndex);
            if (name == "." || name == "..")
            {
                return null;
            }
            long size = 0;
            // The size comes from field 4 (UNIX) or field 2 (DOS); when parsing fails (e.g.
            // "<DIR>"), TryParse leaves 0.
            long.TryParse(unix ? parts[4] : parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out size);
            // Directories always get size 0. Only names ending in the management file extension
            // get its type ID; all others get 0. LastUpdate is the time of the listing, not the
            // file's own time.
            return new FileInfo
            {
                FileName = name,
                IsDirectory = directory,
                Size = directory ? 0 : size,
                FileTypeId = name.EndsWith(FileInfo.ExtensionOfRecordingManagementFile, StringComparison.OrdinalIgnoreCase) ? FileInfo.IdOfRecordingManagementFile : (short)0,
                LastUpdate = DateTime.Now,
            };
        }

        public bool CheckFileExists(string filePath, out bool exists)
        {
            bool found = false;
            var ok = this.Run(() =>
            {
                // Asking for the file size is the existence test: any response means the file
                // exists. A 550 "file unavailable" reply is caught here so the call still succeeds
                // with exists false. Other failures reach Run as FailedToComunicate.
                try
                {
                    using (this.CreateRequest(filePath, WebRequestMethods.Ftp.GetFileSize).GetResponse())
                    {
                        found = true;
                    }
                }
                catch (WebException ex) when ((ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    found = false;
                }
            }, CommunicationResult.FailedToComunicate);
            exists = found;
            return ok;
        }

        public bool ReadFile(string directoryPath, FileInfo file, Func<byte[], WriteResult> readFileCallback)
        {
            WriteResult written = WriteResult.Success;
            var ok = this.Run(() =>
            {
                // The path is plain concatenation, so directoryPath must end with a slash
                // ("REC/01/" + "A.BIN").
                using (var response = this.CreateRequest(directoryPath + file.FileName, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (var stream = response.GetResponseStream())
                using (var memory = new MemoryStream())
                {
                    // The whole file is buffered in memory and passed to the callback once; a
                    // failed download never calls the callback.
                    stream.CopyTo(memory);
                    written = readFileCallback(memory.ToArray());
                }
            }, CommunicationResult.FailedToReadRecordingFile);
            // True only when both the transfer and the callback's write succeeded. A failed write
            // leaves LastResult at Success, because Run completed without an exception.
            return ok && written == WriteResult.Success;
        }

        public bool Delete(string directoryPath, FileInfo target)
        {
            return this.Run(() =>
            {
                // IsDirectory chooses between the FTP remove-directory and delete-file commands;
                // the response is disposed at once because only success matters.
                var method = target.IsDirectory ? WebRequestMethods.Ftp.RemoveDirectory : WebRequestMethods.Ftp.DeleteFile;
                using (this.CreateRequest(directoryPath + target.FileName, method).GetResponse())
                {
                }
            }, CommunicationResult.FailedToDeleteRecordingFile);
        }

        private bool NotOverFtp()
        {
            this.LastResult = CommunicationResult.FailedToComunicate;
            return false;
        }

        /// <summary>
        /// Out arrays are empty rather than null.
        /// </summary>
        public bool ReadWorkDevice(int workDeviceNo, out ushort[] value) { value = new ushort[0]; return this.NotOverFtp(); }

        public bool ReadBufferMemory(string device, uint size, out ulong[] buffer) { buffer = new ulong[0]; return this.NotOverFtp(); }

        public bool WriteBufferMemory(string device, ulong[] buffer) => this.NotOverFtp();

        public bool FormatSDMemoryCard() => this.NotOverFtp();

        public bool RunRecording(int settingNo) => this.NotOverFtp();

        public bool StopRecording(int settingNo) => this.NotOverFtp();

        public void ShowLastErrorMessage(IWin32Window owner, int failureCount = 0)
        {
            // Shows the result's enum name as the text; failureCount is not used.
            MessageBox.Show(owner, this.LastResult.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool TestWritingToFileServer(int ioNo, int settingNo, string hostName, string userName, string password, string path, out WritingTestResult testResult)
        {
            // testResult reports a connection failure, matching the false return.
            testResult = WritingTestResult.ConnectionFailure;
            return this.NotOverFtp();
        }

        public bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList) { ioNumberList = new ushort[0]; return this.NotOverFtp(); }

        public void Dispose()
        {
        }
    }
}
