/*
 * Bridges the recording host's platform and entity callbacks to a set of utility proxies obtained
 * from a communication service. Most proxy-backed operations first call InitDNavi, which builds
 * the bridge proxy and its server proxy only while dNaviServer is null. Each operation then
 * fetches the specific operation proxy it needs the first time and keeps it in a field for later
 * calls. Several methods serialize on a Win32 mutex created in the constructor, and
 * ReleaseResources acquires that mutex before closing it, releasing every proxy and deleting the
 * bridge. Reads of a unit's system area follow a fixed order: pass-through Open, set the read
 * area, wait for progress, read, then Close. Project, entity and collection-target requests are
 * forwarded to PluginModule unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.IO;

using Mileria.GXW3.Platform.Managed;

using callbackIF = Recording.CallbackIF;
using interfaceData = Recording.InterfaceData;

namespace Recording.Plugin
{
    public partial class GXW3Callback : callbackIF.IPlatformCallback, callbackIF.IEntityCallback, IDisposable
    {
        /// <summary>
        /// Chunk size in bytes (512 KiB) used by ReadFile.
        /// </summary>
        const int BUFFER_SIZE = 524288;
        const string SRC_DIR = "RecSrc";
        const string DST_DIR = "RecDst";

        /// <summary>
        /// Bit in the file attribute byte that GetFileList tests to set IsDirectory.
        /// </summary>
        const byte DIRECTORY_FLAG = 0x10;

        /// <summary>
        /// Return code that every proxy call here is compared against; any other value is treated
        /// as failure.
        /// </summary>
        const int PLUGIN_SUCCESS = 0;

        /// <summary>
        /// Unit type passed to both GetDNavi and DeleteDNavi; the two must match.
        /// </summary>
        const int IO_UNIT_TYPE_PCIN = 80;

        /// <summary>
        /// Wait value that makes WaitForSingleObject block with no timeout, so a mutex wait here
        /// never gives up.
        /// </summary>
        const uint INFINITE = 0xFFFFFFFF;

        /// <summary>
        /// Called once from the constructor with a null name, so the mutex is unnamed and is
        /// reached only through the handle this instance keeps.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CreateMutexW(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);

        /// <summary>
        /// Callers ignore the returned wait result and go on as if the mutex was acquired.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        /// <summary>
        /// A Win32 mutex can only be released by the thread that owns it, so each method releases
        /// it on the same thread that waited for it.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Sleep(0) gives up the rest of the current time slice, and Sleep(1) waits at least a
        /// millisecond; both are used by the retry and polling loops.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern void Sleep(uint dwMilliseconds);

        /// <summary>
        /// Bridge proxy obtained in InitDNavi; every operation proxy below is fetched from it.
        /// </summary>
        IDNaviLiteProxy dNaviLite;                                  // 橋渡しユーティリティライブラリ
        /// <summary>
        /// Server proxy whose null state is the only signal InitDNavi uses to decide whether to
        /// rebuild the bridge.
        /// </summary>
        IDNaviServerLiteProxy dNaviServer;                          // 橋渡しユーティリティサーバライブラリ
        /// <summary>
        /// Used for file listing, chunked reads, deletion, progress polling and Close, including
        /// closing what spLite.Open opened.
        /// </summary>
        IDNavi_FileOperationLiteProxy fileOperationLite;            // ファイルアクセスユーティリティライブラリ
        IDNavi_PcEasyFunctionOperationLiteProxy pcEasyFunctionOperationLite;    // PC簡易動作機能ユーティリティライブラリ
        IDNavi_PcCommOperationLiteProxy pcCommOperationLite;        // PC通信機能ユーティリティライブラリ
        IDNavi_PcHighSpeedOperationLiteProxy pcHighSpeedOperationLite;  // PC高速動作機能ユーティリティライブラリ
        IDNavi_PassOperationLiteProxy passOperationLite;            // 特殊ユニット入出力機能ユーティリティライブラリ
        /// <summary>
        /// Provides Open, the special-unit read area and GetLastError, which drive the retry and
        /// polling loops.
        /// </summary>
        IDNavi_SPLiteProxy spLite;                                  // パススルー機能ユーティリティライブラリ
        /// <summary>
        /// This flag is set by GetCollectTargetInfo and tells ReleaseResources to clear the setting
        /// information.
        /// </summary>
        bool collectTargetInfoFlag = false;   // 初期値はfalse：計測収集設定情報取得前状態
        /// <summary>
        /// Created unowned in the constructor and set to zero once ReleaseResources closes it.
        /// </summary>
        IntPtr handleMutex;
        /// <summary>
        /// Proxies are not created here; each one is built on first use, so constructing the object
        /// never talks to the platform.
        /// </summary>
        public GXW3Callback()
        {
            // 変数の初期化
            dNaviLite = null;
            dNaviServer = null;
            fileOperationLite = null;
            pcEasyFunctionOperationLite = null;
            pcCommOperationLite = null;
            pcHighSpeedOperationLite = null;
            passOperationLite = null;
            spLite = null;
            collectTargetInfoFlag = false;

            // ミューテックスの生成
            handleMutex = CreateMutexW(IntPtr.Zero, false, null);
        }

        /// <summary>
        /// Runs ReleaseResources on the finalizer thread when Dispose was never called.
        /// </summary>
        ~GXW3Callback()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization after the explicit release keeps ReleaseResources from running
        /// a second time from the finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The same release path runs whether disposing is true or false, so managed proxies
            // are released even from the finalizer.
            ReleaseResources();
        }

        /// <summary>
        /// The mutex is acquired and closed first, so a call holding it finishes before the proxies
        /// below are released. Once closed, the handle is zero.
        /// </summary>
        private void ReleaseResources()
        {
            // 念のためミューテックスの排他を行う。
            if (IntPtr.Zero != handleMutex)
            {
                // Blocks until any method currently holding the mutex releases it, so no such call
                // is still using a proxy when they are released below.
                WaitForSingleObject(handleMutex, INFINITE);
                // Closing the handle while owning it means later waits on the zero handle do not
                // block.
                CloseHandle(handleMutex);
                handleMutex = IntPtr.Zero;
            }

            // ユーティリティライブラリの解放処理
            if (null != spLite)
            {
                // Each proxy is released through its own call and then nulled, so a later call
                // would fetch a fresh one through the lazy null checks.
                spLite.ReleaseDataNavigator_SP();
                spLite = null;
            }
            if (null != passOperationLite)
            {
                passOperationLite.ReleasePassOperation();
                passOperationLite = null;
            }
            if (null != pcHighSpeedOperationLite)
            {
                pcHighSpeedOperationLite.ReleasePCHighSpeedOperation();
                pcHighSpeedOperationLite = null;
            }
            if (null != pcCommOperationLite)
            {
                pcCommOperationLite.ReleasePCCommOperation();
                pcCommOperationLite = null;
            }
            if (null != pcEasyFunctionOperationLite)
            {
                pcEasyFunctionOperationLite.ReleasePCEasyFunction();
                pcEasyFunctionOperationLite = null;
            }
            if (null != fileOperationLite)
            {
                fileOperationLite.ReleaseFileOperation();
                fileOperationLite = null;
            }

            // 解放
            if (null != dNaviLite)
            {
                // Nulling dNaviServer makes the next InitDNavi build the bridge again.
                dNaviLite = null;
                dNaviServer = null;

                // A new provider is created for this lookup alone and disposed in the finally
                // block, matching what InitDNavi does.
                PlatformProviderProxy platformProvider = new PlatformProviderProxy();
                ICommunicationServiceProxy communicationService = null;
                try
                {
                    // 通信サービスの取得
                    communicationService = platformProvider.GetCommunicationService();
                    if (null == communicationService)
                    {
                        // Returning here also skips the clearing of setting information below.
                        return;
                    }

                    // 橋渡しユーティリティの削除処理
                    communicationService.DeleteDNavi(IO_UNIT_TYPE_PCIN, 2);
                }
                finally
                {
                    ((IDisposable)platformProvider).Dispose();
                }
            }

            // The setting information is cleared only after GetCollectTargetInfo has set this
            // flag.
            if (collectTargetInfoFlag == true)
            {
                // Clearing runs only after GetCollectTargetInfo has been called at least once on
                // this instance.
                PluginModule.CLR_ClearSettingInformation();
            }
        }

        /// <summary>
        /// PCカード認識要求です。
        /// </summary>
        public virtual bool NeoWhoAreYou(out int cpuNumber, out string modelName)
        {
            // On failure the out values become 0 and null rather than whatever the proxy left in
            // these locals.
            int ret = 0;
            string model = null;
            int num = 0;
            ushort[] tmpArray = null;

            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // 必要に応じて再度プロキシをインスタンス化
            try
            {
                // Setup runs inside try so that a throw from InitDNavi or the proxy lookup
                // releases the mutex before it propagates.
                InitDNavi();

                if (null == pcEasyFunctionOperationLite)
                {
                    pcEasyFunctionOperationLite = dNaviLite.GetDNavi_PcEasyFunctionProxy();
                }
            }
            catch
            {
                // Without this release the mutex would stay owned by this thread, and every later
                // wait from another thread would block forever.
                ReleaseMutex(handleMutex);
                throw;
            }
            // These locals feed fixed arguments and receive extra outputs from the proxy; only num
            // and model are passed back to the caller.
            uint tmpUInt1 = 0;
            model = string.Empty;
            int tmpInt = 0;
            num = 0;
            tmpArray = new ushort[4];
            uint tmpUInt2 = 0;
            ushort tmpUShort = 0;
            // tmpArray is preallocated with four elements and passed by reference, so the proxy
            // may replace it.
            ret = pcEasyFunctionOperationLite.NeoWhoAreYou(ref tmpUInt1, 1, ref model, 1, ref tmpInt, ref num, ref tmpArray, 1, ref tmpUInt2, ref tmpUShort);
            if (PLUGIN_SUCCESS == ret)
            {
                cpuNumber = num;
                modelName = model;
            }
            else
            {
                cpuNumber = 0;
                modelName = null;
            }

            // 最後にミューテックスを離す
            ReleaseMutex(handleMutex);

            // The bool result mirrors the proxy status, while the out values were already set on
            // both paths.
            return PLUGIN_SUCCESS == ret;
        }

        /// <summary>
        /// マルチCPUシステム情報取得です。
        /// </summary>
        public virtual bool GetMultiSystemInformation(out int cpuNumber)
        {
            // Same locking and lazy setup as NeoWhoAreYou, but using GetMultiSystemInformation on
            // the same easy-function proxy.
            int ret;
            int tmpCpuNumber;
            ushort[] tmpArray = null;

            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // 必要に応じて再度プロキシをインスタンス化
            try
            {
                InitDNavi();

                if (null == pcEasyFunctionOperationLite)
                {
                    pcEasyFunctionOperationLite = dNaviLite.GetDNavi_PcEasyFunctionProxy();
                }
            }
            catch
            {
                ReleaseMutex(handleMutex);
                throw;
            }
            int formatType = 0;
            tmpCpuNumber = 0;
            tmpArray = new ushort[4];
            // formatType and tmpArray are filled by the proxy but not passed back; only the CPU
            // count reaches the caller.
            ret = pcEasyFunctionOperationLite.GetMultiSystemInformation(ref formatType, ref tmpCpuNumber, ref tmpArray);
            int resultCpuNumber;
            // A failed call reports a CPU count of 0, so callers must check the return value
            // before trusting cpuNumber.
            if (PLUGIN_SUCCESS != ret)
            {
                resultCpuNumber = 0;
            }
            else
            {
                resultCpuNumber = tmpCpuNumber;
            }
            // The out parameter is assigned before the mutex is released, so it is set on every
            // return that does not throw.
            cpuNumber = resultCpuNumber;

            // 最後にミューテックスを離す
            ReleaseMutex(handleMutex);

            return PLUGIN_SUCCESS == ret;
        }

        /// <summary>
        /// 作業エリアデバイス値の同期読み出しです。
        /// </summary>
        public virtual bool ReadWorkDevice(int workDeviceNo, out ushort[] value)
        {
            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // 必要に応じて再度プロキシをインスタンス化
            try
            {
                InitDNavi();

                if (null == pcCommOperationLite)
                {
                    pcCommOperationLite = dNaviLite.GetDNavi_PcCommOperationProxy();
                }
            }
            catch
            {
                ReleaseMutex(handleMutex);
                throw;
            }

            int tmpSize = 0;
            ushort[] tmpArray = null;

            // The first call passes a null array with size 0 so that the proxy reports the
            // required size in tmpSize.
            if (PLUGIN_SUCCESS != pcCommOperationLite.WorkDeviceRead(workDeviceNo, 0, ref tmpSize, ref tmpArray))
            {
                // Each failure path nulls the output and releases the mutex itself, because no
                // finally block covers this part.
                value = null;

                // 最後にミューテックスを離す
                ReleaseMutex(handleMutex);

                return false;
            }

            // The first call only reports the size. The array is allocated to that size and the
            // call is repeated to fill it.
            value = new ushort[tmpSize];

            // tmpSize from the first call is passed again along with an array of exactly that
            // length.
            if (PLUGIN_SUCCESS != pcCommOperationLite.WorkDeviceRead(workDeviceNo, 0, ref tmpSize, ref value))
            {
                value = null;

                // 最後にミューテックスを離す
                ReleaseMutex(handleMutex);

                return false;
            }

            // 最後にミューテックスを離す
            ReleaseMutex(handleMutex);

            // value holds tmpSize words on success; a reported size of 0 yields an empty array
            // from the second call.
            return true;
        }

        /// <summary>
        /// バッファメモリの読み出し要求です。
        /// </summary>
        public virtual bool ReadBufferMemory(string device, uint size, out ulong[] buffer)
        {
            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // 必要に応じて再度プロキシをインスタンス化
            int ret;
            try
            {
                InitDNavi();

                if (null == this.pcHighSpeedOperationLite)
                {
                    this.pcHighSpeedOperationLite = this.dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
                }

                // The open is inside the try, so a throw from it also releases the mutex before
                // rethrowing.
                ret = this.pcHighSpeedOperationLite.DeviceAllReadOpen();
            }
            catch
            {
                ReleaseMutex(handleMutex);
                throw;
            }
            // A failed open returns immediately with a null buffer, and no close is attempted
            // because nothing was opened.
            if (PLUGIN_SUCCESS != ret)
            {
                buffer = null;

                // 最後にミューテックスを離す
                ReleaseMutex(handleMutex);

                return false;
            }

            // Once the open succeeds, the close and the mutex release run on every exit path.
            try
            {
                // buffer is assigned first so the out parameter is definitely set even when the
                // run throws.
                buffer = null;
                // A size of zero passes a null buffer to the read.
                if (0 < size)
                {
                    buffer = new ulong[size];
                }
                // size arrives as uint already, so the cast leaves the value unchanged.
                ret = this.pcHighSpeedOperationLite.DeviceAllReadRun((uint)size, device, ref buffer);
                if (PLUGIN_SUCCESS != ret)
                {
                    // On a failed run the return false leaves through the finally block, so close
                    // and release still happen and the result stays false whatever the close
                    // returns.
                    buffer = null;
                    return false;
                }
            }
            finally
            {
                // ret is overwritten here, so on the success path the result depends only on the
                // close.
                ret = this.pcHighSpeedOperationLite.DeviceAllReadClose();

                // 最後にミューテックスを離す
                ReleaseMutex(handleMutex);
            }

            // The result comes from the close, so a failed close turns a successful read into
            // false.
            return PLUGIN_SUCCESS == ret;
        }

        /// <summary>
        /// バッファメモリの書き込み要求です。
        /// </summary>
        public virtual bool WrtiteBufferMemory(string device, ulong[] buffer)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // This method uses the same open, run and close pattern as ReadBufferMemory but does
            // not take the mutex.
            if (null == this.pcHighSpeedOperationLite)
            {
                this.pcHighSpeedOperationLite = this.dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            int ret;
            // A failed open returns false with nothing to close.
            ret = this.pcHighSpeedOperationLite.DeviceAllWriteOpen();
            if (PLUGIN_SUCCESS != ret)
            {
                return false;
            }

            try
            {
                uint size = 0;
                // A null buffer is passed through with a size of 0 rather than rejected here.
                if(null != buffer)
                {
                    size = (uint)buffer.Length;
                }
                ret = this.pcHighSpeedOperationLite.DeviceAllWriteRun((uint)size, device, buffer);
                if (PLUGIN_SUCCESS != ret)
                {
                    return false;
                }
            }
            finally
            {
                // Close runs in the finally block, so it runs both after a failed run and when the
                // run throws.
                ret = this.pcHighSpeedOperationLite.DeviceAllWriteClose();
            }

            // As in the read, a failed close turns a successful write into false.
            return PLUGIN_SUCCESS == ret;
        }

        /// <summary>
        /// ファイル一覧の取得要求です。
        /// </summary>
        public virtual void GetFileList(out interfaceData.FileList fileList)
        {
            // Returns whatever PluginModule builds; no proxy or mutex is involved.
            fileList = PluginModule.CreateFileList();
        }

        /// <summary>
        /// ファイル一覧の取得要求です。
        /// </summary>
        public virtual bool GetFileList(int ioNo, string directoryPath, out List<interfaceData.FileInfo> files)
        {
            interfaceData.FileInfo fileInfo;
            ST_FILELIST[] fileLists = null;
            // Listing goes through the file-operation proxy and does not take the mutex.
            InitDNavi();

            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            int allFileCount = 0;
            // The unit number passed down is ioNo shifted right by 4, so 0x50 addresses unit 5;
            // every unit call in this class uses the same shift.
            if (PLUGIN_SUCCESS != fileOperationLite.GetRecoderUnitFileList((ioNo >> 4), directoryPath, ref allFileCount))
            {
                files = null;
                return false;
            }

            // An empty directory returns a zero-length list with success, skipping the second
            // proxy call that would fetch entries.
            if (0 == allFileCount)
            {
                files = new List<interfaceData.FileInfo>(0);
                return true;
            }
            

            // The first call reports only the entry count, so the array is sized from it before
            // the second call fills the entries.
            fileLists = new ST_FILELIST[allFileCount];
            if (PLUGIN_SUCCESS != fileOperationLite.GetRecoderUnitFileList_GetData(ref fileLists))
            {
                files = null;
                return false;
            }

            // Starts with capacity 0 and grows as entries are added, ending with one FileInfo per
            // returned entry, in the proxy's order.
            files = new List<interfaceData.FileInfo>(0);
            foreach (var file in fileLists)
            {
                fileInfo = new interfaceData.FileInfo();
                fileInfo.FileName = file.szFileName;
                // The unsigned file type is cast to short, so values above 32767 become negative.
                fileInfo.FileTypeId = (short)file.usFileType;
                // Bit 0x10 of the attribute byte marks a directory; the shift by 4 turns it into 0
                // or 1 before the test.
                fileInfo.IsDirectory = (((byte)(file.bAttribute & DIRECTORY_FLAG) >> 4) == 0) ? false : true;
                // An out-of-range packed date or time throws from ConvertFrom, and that exception
                // leaves GetFileList with no list assigned.
                DateTime dateTime = ConvertFrom(file);
                fileInfo.LastUpdate = dateTime;
                // The file size is widened to long unchanged.
                fileInfo.Size = (long)file.lFileSize;

                files.Add(fileInfo);
            }

            return true;
        }

        /// <summary>
        /// ファイルの読み出し要求です。
        /// </summary>
        public virtual bool ReadFile(int ioNo, string filePath, short fileTypeId, Func<byte[], bool> callback)
        {
            // A null callback is rejected before any proxy is touched.
            if (null == callback)
            {
                throw new ArgumentNullException();
            }

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            int ret = 0;
            int allFileSize = 0;
            int count = 0;

            byte[] data = null;

            // インスタンス化
            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            if (null == spLite)
            {
                spLite = dNaviLite.GetDNavi_SPLiteProxy();
            }

            if (null == passOperationLite)
            {
                passOperationLite = dNaviLite.GetDNavi_PassOperationProxy();
            }

            allFileSize = 0;
            string workText = string.Empty;
            IntPtr tmp = IntPtr.Zero;
            // Opens filePath on unit ioNo >> 4 through the pass-through proxy and receives the
            // total file size in allFileSize, which drives the read loop below.
            ret = spLite.Open(ref allFileSize,
                              (short)0,
                              filePath,
                              (short)130,
                              workText,
                              (short)1,
                              0,
                              -1,
                              0,
                              ioNo >> 4,
                              tmp,
                              0,
                              0);

            // A failed open returns false with no Close call.
            if (PLUGIN_SUCCESS != ret)
            {
                return false;
            }

            // One buffer is reused for every chunk, so the callback must copy any bytes it needs
            // to keep before it returns.
            data = new byte[BUFFER_SIZE];

            // read/send
            for (count = 0; count < allFileSize; count += BUFFER_SIZE)
            {
                // Bytes still unread, counted by how many full chunks have been requested so far.
                int restSize = allFileSize - count;
                if (BUFFER_SIZE > restSize)
                {
                    // Shrinks the buffer for the last short chunk so the callback receives exactly
                    // the remaining bytes. Example: a 600000-byte file gives a 524288-byte chunk
                    // and then a 75712-byte chunk.
                    Array.Resize<byte>(ref data, restSize);
                }
                int readSize = 0;
                // readSize is not checked, so the callback always receives the whole buffer
                // whatever the proxy reports.
                if (PLUGIN_SUCCESS != fileOperationLite.Read(ref data, data.Length, ref readSize))
                {
                    // A failed read closes the file before returning false, and the Close result
                    // is not checked on this path.
                    fileOperationLite.Close();
                    return false;
                }
                // Returning false from the callback stops reading early but still falls through to
                // the normal Close below.
                if (false == callback(data))
                {
                    break;
                }
            }

            // The file opened through spLite.Open is closed through fileOperationLite, and the
            // result depends on this close.
            ret = fileOperationLite.Close();
            if (PLUGIN_SUCCESS != ret)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルの削除要求です。
        /// </summary>
        public virtual bool DeleteFile(int ioNo, string filePath, short fileTypeId)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            // The unit number is ioNo >> 4, and fileTypeId is passed through unchanged.
            return (PLUGIN_SUCCESS == fileOperationLite.DeleteUnit(ioNo >> 4, filePath, fileTypeId));
        }

        /// <summary>
        /// ディレクトリ削除要求です。
        /// </summary>
        public virtual bool DeleteDirectory(int ioNo, string directoryPath)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }
            return true;
        }

        /// <summary>
        /// SDカードフォーマット要求です。
        /// </summary>
        public virtual bool FormatSDCard(int ioNo)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == pcCommOperationLite)
            {
                pcCommOperationLite = dNaviLite.GetDNavi_PcCommOperationProxy();
            }

            // Formats the drive of unit ioNo >> 4, and the result mirrors the proxy status.
            return (PLUGIN_SUCCESS == pcCommOperationLite.DriveFormatUnit(ioNo >> 4, 0, 0));
        }

        /// <summary>
        /// 設定実行要求です。
        /// </summary>
        public virtual bool RunRecording(int settingNo)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == pcHighSpeedOperationLite)
            {
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // settingNo is passed unchanged; the method returns as soon as the proxy reports the
            // start.
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.RunDataSampling(settingNo));
        }

        /// <summary>
        /// 設定停止要求です。
        /// </summary>
        public virtual bool StopRecording(int settingNo)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == pcHighSpeedOperationLite)
            {
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // Mirrors RunRecording with the stop call on the same proxy.
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.StopDataSampling(settingNo));
        }

        /// <summary>
        /// エラーメッセージ表示要求です。
        /// </summary>
        public virtual void ShowLastErrorMessage()
        {
            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // Unlike most methods, this one does not call InitDNavi, so nothing is shown until the
            // bridge has been built by an earlier call.
            if (null != dNaviLite)
            {
                uint tmpError = 0;
                // The error value written by the proxy is discarded.
                dNaviLite.ShowNaviErrorMessage(ref tmpError);
            }

            ReleaseMutex(handleMutex);
        }

        /// <summary>
        /// 接続先の機能搭載形態及びユーザフレーム構成情報を取得します。
        /// </summary>
        public virtual bool GetSystemInformationData(uint systemNumber, out int dataSize, out ushort[] data)
        {
            // ミューテックスを掴む。他でdispose呼ばれて爆死とか耐え難いw
            WaitForSingleObject(handleMutex, INFINITE);

            // 必要に応じて再度プロキシをインスタンス化
            try
            {
                InitDNavi();

                if (null == pcHighSpeedOperationLite)
                {
                    // PC高速動作機能ユーティリティライブラリのインスタンス生成
                    pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
                }
            }
            catch
            {
                ReleaseMutex(handleMutex);
                throw;
            }

            // The outputs are reset before the call so that they are definitely assigned, then
            // passed by reference for the proxy to fill.
            dataSize = 0;
            data = null;

            // PC高速動作機能を使用して、接続先の機能搭載形態及びユーザフレーム構成情報を取得
            if (PLUGIN_SUCCESS != pcHighSpeedOperationLite.GetSystemInformationData(systemNumber, ref dataSize, ref data))
            {
                // 最後にミューテックスを離す
                ReleaseMutex(handleMutex);

                // On failure dataSize and data keep whatever the proxy wrote before failing.
                return false;
            }

            // 最後にミューテックスを離す
            ReleaseMutex(handleMutex);

            return true;
        }

        /// <summary>
        /// デバイス一括読み出しの準備処理を要求します。
        /// </summary>
        public virtual bool DeviceReadOpen()
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // The open, run and close steps are exposed as separate calls without the mutex, so
            // the caller sequences them, unlike ReadBufferMemory which runs all three in one call.
            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括読み出し準備要求
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.DeviceReadOpen());
        }

        /// <summary>
        /// デバイス一括読み出しを要求ます。
        /// </summary>
        public virtual bool DeviceReadRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice, out ushort[] bitValue, out ushort[] wordValue, out ulong[] dWordValue, out ulong[] qWordValue, int errorCheck)
        {
            // Counter for widening the double words after a successful read.
            int calcCount;
            // The library fills 32-bit double words, and they are widened here into the ulong
            // array the caller receives.
            uint[] tmpdWordValue = new uint[dWordLength];

            // The outputs start null and are passed by reference, so on failure they keep whatever
            // the proxy assigned; dWordValue always stays null on failure.
            bitValue = null;
            wordValue = null;
            dWordValue = null;
            qWordValue = null;

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括読み出し要求
            if (PLUGIN_SUCCESS != pcHighSpeedOperationLite.DeviceReadRun((uint)bitLength, (uint)wordLength, (uint)dWordLength, (uint)qWordLength, bitDevice, wordDevice, dWordDevice, qWordDevice, ref bitValue, ref wordValue, ref tmpdWordValue, ref qWordValue, errorCheck))
            {
                // All lengths are cast from ulong to uint for the proxy, so values above
                // uint.MaxValue lose their high bits.
                return false;
            }

            // Example: with dWordLength 3 the three uint values from the proxy are copied into a
            // new three-element ulong array, each zero-extended.
            dWordValue = new ulong[dWordLength];
            for (calcCount = 0; (ulong)calcCount < dWordLength; ++calcCount)
            {
                // Indexing tmpdWordValue assumes the proxy returned at least dWordLength elements.
                dWordValue[calcCount] = (ulong)(tmpdWordValue[calcCount]);
            }

            return true;
        }

        /// <summary>
        /// デバイス一括読み出しの終了処理を要求を要求ます。
        /// </summary>
        public virtual bool DeviceReadClose()
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // Ends the sequence begun by DeviceReadOpen through the same lazily fetched proxy.
            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括読み出し終了要求
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.DeviceReadClose());
        }

        /// <summary>
        /// デバイス一括書き込みの準備処理を要求します
        /// </summary>
        public virtual bool DeviceWriteOpen()
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // Starts the write sequence that DeviceWriteRun and DeviceWriteClose continue.
            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括書き込み準備要求
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.DeviceWriteOpen());
        }

        /// <summary>
        /// デバイス一括書き込みを要求ます。
        /// </summary>
        public virtual bool DeviceWriteRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice, ushort[] bitValue, ushort[] wordValue, ulong[] dWordValue, ulong[] qWordValue)
        {
            // The narrowing copy runs before InitDNavi, so a null or short dWordValue throws
            // before any proxy is touched.
            int calcCount;
            // Values are truncated to 32 bits, and dWordValue must hold at least dWordLength
            // elements.
            uint[] tmpArray = new uint[dWordLength];
            for (calcCount = 0; (ulong)calcCount < dWordLength; ++calcCount)
            {
                tmpArray[calcCount] = (uint)(dWordValue[calcCount]);
            }

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // bitValue, wordValue and qWordValue are passed on unchanged; only the double words
            // are converted.
            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括書き込み要求
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.DeviceWriteRun((uint)bitLength, (uint)wordLength, (uint)dWordLength, (uint)qWordLength, bitDevice, wordDevice, dWordDevice, qWordDevice, bitValue, wordValue, tmpArray, qWordValue));
        }

        /// <summary>
        /// デバイス一括書き込みの終了処理を要求を要求ます。
        /// </summary>
        public virtual bool DeviceWriteClose()
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // Ends the sequence begun by DeviceWriteOpen; the result mirrors the proxy status.
            if (null == pcHighSpeedOperationLite)
            {
                // PC高速動作機能ユーティリティライブラリのインスタンス生成
                pcHighSpeedOperationLite = dNaviLite.GetDNavi_PcHighSpeedOperationProxy();
            }

            // PC高速動作機能を使用して、デバイス一括書き込み終了要求
            return (PLUGIN_SUCCESS == pcHighSpeedOperationLite.DeviceWriteClose());
        }

        /// <summary>
        /// RecFileServer 書き込み動作試験の要求を行います。
        /// </summary>
        public virtual bool TestWritingToFileServer(int ioNo, int settingNo, string hostName, string userName, string password, string path, out interfaceData.WritingTestResult testResult)
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // インスタンス化
            if (null == pcCommOperationLite)
            {
                // Uses the communication proxy with unit ioNo >> 4 and settingNo narrowed to
                // ushort.
                pcCommOperationLite = dNaviLite.GetDNavi_PcCommOperationProxy();
            }

            int ret;
            // 書き込み試験要求実行
            ushort results = 0;
            // results starts at 0, so if the proxy leaves it unchanged the enum value for 0 is
            // reported.
            ret = pcCommOperationLite.SMBFileWriteTest(ioNo >> 4, (ushort)settingNo, hostName, userName, password, path, out results);

            // The raw result code is cast straight to the enum, and it is set even when the call
            // fails.
            testResult = (interfaceData.WritingTestResult)results;

            // The bool result reflects only the call status, not the test outcome held in
            // testResult.
            return PLUGIN_SUCCESS == ret;
        }

        /// <summary>
        /// スレーブユニットの情報を取得します。
        /// </summary>
        public virtual bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList)
        {
            // Local constant used only for comparing the bool results below.
            const bool TRUE = true;
            ushort[] data = null;
            // The input is an I/O number; the unit number used for every read here is that value
            // shifted right by 4, so 0x50 addresses unit 5.
            int ioNo = ioNumber >> 4;

            ioNumberList = null;

            // Open must succeed before any ReadSystemData call, because the reads go through the
            // pass-through session it sets up.
            if (TRUE != Open(ioNo))
            {
                return false;
            }

            // Open succeeded, so Close runs in finally on every exit from the reads below.
            try
            {
                // Each step reads a pointer or count from the unit's system area and uses it to
                // find the next area, so the order cannot change.
                int cnt;
                // リンク情報アドレス
                const uint LINK_INFO_ADDR = 124;
                // リンク情報リード文字数
                const ushort LINK_INFO_READ_SIZE = 2;
                ushort slaveUnitCount;
                ushort ssetSize;
                uint workLinkInfo;
                uint ioAssignmentSettingAddr;
                ushort ioAssignmentSettingReadSize;   // IOアサイン情報のリード文字数

                // Two words at LINK_INFO_ADDR hold the address of the I/O assignment area.
                ushort readSize = LINK_INFO_READ_SIZE;
                data = new ushort[LINK_INFO_READ_SIZE];

                // Any failed read returns false, and Close still runs from the finally block.
                if (TRUE != ReadSystemData(ioNo, LINK_INFO_ADDR, ref data, readSize))
                {
                    return false;
                }

                workLinkInfo = data[1];
                // The two words form a 32-bit address with data[0] as the low half and data[1] as
                // the high half. Example: {0x1234, 0x0002} gives 0x00021234.
                ioAssignmentSettingAddr = ((uint)data[0]) | (((uint)workLinkInfo) << 16);

                // IOアサイン情報の取得
                ioAssignmentSettingReadSize = 1;

                data = new ushort[ioAssignmentSettingReadSize];

                // Bit 0 of the word two words past the assignment area must be set, otherwise the
                // method returns false.
                if (TRUE != ReadSystemData(ioNo, ioAssignmentSettingAddr + 2, ref data, ioAssignmentSettingReadSize))
                {
                    return false;
                }
                // Only bit 0 of the word is tested; other bits are ignored.
                if (0 == (data[0] & 1))
                {
                    return false;
                }

                // 上位リンク接続情報アドレスの取得
                readSize = 2;

                data = new ushort[readSize];

                // Two words at offset 8 in the assignment area hold the address of the higher-link
                // connection area.
                if (TRUE != ReadSystemData(ioNo, ioAssignmentSettingAddr + 8, ref data, readSize))
                {
                    return false;
                }

                uint WorkIOTop = data[1];
                // Same low-word/high-word assembly as above, giving the start of the higher-link
                // connection area.
                uint higherLinkConnectSetting = (((uint)data[0]) | (((uint)WorkIOTop) << 16));
                // The slave count is one word at offset 4 in that area.
                ushort higherLinkConnectSettingReadSize = 1;

                data = new ushort[higherLinkConnectSettingReadSize];

                if (TRUE != ReadSystemData(ioNo, higherLinkConnectSetting + 4, ref data, higherLinkConnectSettingReadSize))
                {
                    return false;
                }

                // The count sizes both the entry read and the returned list.
                slaveUnitCount = data[0];
                // 0xFFFF in the count word makes the method return false without reading any
                // entries.
                if (0xFFFF == slaveUnitCount)
                {
                    return false;
                }

                // Each slave entry is three words long, so 4 slaves need 12 words. The product is
                // truncated to ushort, so counts above 21845 wrap.
                ssetSize = (ushort)(slaveUnitCount * 3);
                // With a count of 0 this array is empty, and the following read returns false
                // because Read rejects a zero size, so zero slaves yields false rather than an
                // empty list.
                data = new ushort[ssetSize];

                // Slave entries start at offset 5, right after the count word.
                if (TRUE != ReadSystemData(ioNo, higherLinkConnectSetting + 5, ref data, ssetSize))
                {
                    return false;
                }

                // 読んだ中からIO番号を抜き出し
                ioNumberList = new ushort[slaveUnitCount];
                // The result has one I/O number for each slave, in entry order.
                for (cnt = 0; cnt < slaveUnitCount; cnt++)
                {
                    // The third word of each entry is shifted left by 4 to turn a unit number back
                    // into an I/O number, the inverse of the >> 4 used on input.
                    ioNumberList[cnt] = (ushort)((data[(cnt * 3) + 2]) << 4);
                }
            }
            finally
            {
                // Close runs on every exit after a successful Open, including returns and
                // exceptions from the reads.
                Close();
            }

            return true;
        }
        
        public virtual void GetEntityData(out interfaceData.EntityData entityData)
        {
            // Forwards directly to PluginModule; no proxy or mutex is used.
            entityData = PluginModule.CreateEntityData();
        }

        /// <summary>
        /// 設定対象情報を取得します。
        /// </summary>
        public virtual void GetCollectTargetInfo(List<ushort> programNumbers, List<ushort> slotNumbers, out interfaceData.CollectTargetInfoList collectTargetInfoList)
        {
            // The flag is set only after PluginModule returns, so an exception from it leaves the
            // flag unchanged.
            collectTargetInfoList = PluginModule.GetCollectTargetInfoList(programNumbers, slotNumbers);

            // では設定収集設定情報取得済みフラグをセットして完了
            collectTargetInfoFlag = true;
        }

        /// <summary>
        ///  ユニットモニタ項目を取得します。
        /// </summary>
        public virtual void GetUnitMonitorItemInfo(List<ushort> ioNumbers, out interfaceData.UnitMonitorItemInfoList unitMonitorItemInfoList)
        {
            // Forwards directly to PluginModule without touching the proxies.
            unitMonitorItemInfoList = PluginModule.GetUnitMonitorItemInfoList(ioNumbers);
        }

        /// <summary>
        /// プロジェクトを開いているかどうかの結果を返却します。
        /// </summary>
        public virtual bool IsProjectOpen()
        {
            // Answers from PluginModule alone; no device communication is involved.
            return PluginModule.IsProjectOpen();
        }

        public virtual interfaceData.EntityDataForCamera GetEntityDataForCamera(ushort IONumber)
        {
            // The I/O number is passed unchanged to PluginModule.
            return PluginModule.GetEntityDataForCamera(IONumber);
        }

        /// <summary>
        /// Everything is built again only when dNaviServer is null. A failed lookup throws
        /// InvalidOperationException, and dNaviLite may already hold a new value at that point.
        /// </summary>
        public void InitDNavi()
        {
            // A provider is created only when a rebuild is needed and is always disposed in the
            // finally block.
            PlatformProviderProxy platformProvider = null;
            ICommunicationServiceProxy communicationService = null;

            // Davi確保
            if (null == dNaviServer)
            {
                // Because the null test is on dNaviServer, a failure after dNaviLite was assigned
                // leads the next call to request the bridge again.
                platformProvider = new PlatformProviderProxy();
                try
                {
                    // 通信サービスの取得
                    communicationService = platformProvider.GetCommunicationService();
                    if (null == communicationService)
                    {
                        // Each failed lookup throws without a message, and callers that hold the
                        // mutex release it in their catch blocks before rethrowing.
                        throw new System.InvalidOperationException();
                    }

                    // 橋渡しユーティリティの活性処理
                    dNaviLite = communicationService.GetDNavi(IO_UNIT_TYPE_PCIN, 2);
                    // GetDNavi uses the same unit type and second argument that ReleaseResources
                    // passes to DeleteDNavi.
                    if (null == dNaviLite)
                    {
                        throw new System.InvalidOperationException();
                    }

                    // 橋渡しユーティリティサーバの活性処理
                    dNaviServer = communicationService.GetDNaviServer();
                    // Assigning dNaviServer last means it is non-null only after both lookups
                    // succeeded.
                    if (null == dNaviServer)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
                finally
                {
                    ((IDisposable)platformProvider).Dispose();
                }
            }
        }

        /// <summary>
        /// Decodes the packed date and time fields of a file entry into a DateTime; used by
        /// GetFileList for each entry.
        /// </summary>
        public DateTime ConvertFrom(ST_FILELIST file)
        {
            DateTime dateTime;
            ushort usDate;
            ushort usTime;
            int usYear;
            int usMonth;
            int usDay;
            int usHour;
            int usMinute;
            int usSecond;
            // Packed date: bits 15-9 are years since 1980, bits 8-5 the month, bits 4-0 the day,
            // so a year field of 0 gives 1980.
            usTime = file.usLastTime;
            usDate = file.usLastDay;
            // 各パラメータの取得
            usYear = (usDate >> 9) + 1980;
            // The month field has four bits, so values 13 to 15 are possible, and the constructor
            // below rejects them.
            usMonth = (usDate >> 5) & 0x0F;
            // The day field allows up to 31, so a day past the end of its month also throws in the
            // constructor.
            usDay = usDate & 0x1F;
            // Packed time: bits 15-11 hour, bits 10-5 minute, bits 4-0 seconds divided by two.
            // Example: 0x6A2F gives 13:17:30.
            usHour = usTime >> 11;
            // The hour field has five bits, so values 24 to 31 can occur and throw in the
            // constructor, as do minutes above 59.
            usMinute = (usTime >> 5) & 0x3F;
            // Only even seconds 0-58 can come out because the stored field keeps two-second steps.
            usSecond = (usTime & 0x1F) << 1;

            // A zero date or time field yields month 0 or day 0, and the DateTime constructor then
            // throws ArgumentOutOfRangeException.
            dateTime = new DateTime(usYear, usMonth, usDay, usHour, usMinute, usSecond);
            return dateTime;
        }

        /// <summary>
        /// シリアル通信経由でファイルにアクセスするためのオープン要求です。<br />
        /// </summary>
        public bool Open(int ioNumber)
        {
            // Receives the size reported by the open, which this method ignores.
            int tmpInt = 0;
            string tmp = string.Empty;
            string wkTxt = string.Empty;
            IntPtr tmpPtr = IntPtr.Zero;

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // Open uses an empty path and a different fixed mode argument than ReadFile, opening
            // the unit's pass-through session rather than a named file.
            if (null == spLite)
            {
                spLite = dNaviLite.GetDNavi_SPLiteProxy();
            }

            // パススルーの機能に接続する準備
            return (PLUGIN_SUCCESS == spLite.Open(ref tmpInt,
                                                 (short)0,
                                                 tmp,
                                                 (short)83,
                                                 wkTxt,
                                                 (short)1,
                                                 0,
                                                 -1,
                                                 0,
                                                 ioNumber,
                                                 tmpPtr,
                                                 0,
                                                 0));
        }

        /// <summary>
        /// ファイルへのアクセスを終了する要求です。<br />
        /// </summary>
        public bool Close()
        {
            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // Closes through the file-operation proxy the session that Open started through
            // spLite.
            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            // GetSlaveUnitInfo ignores this result because it calls Close from a finally block.
            return (PLUGIN_SUCCESS == fileOperationLite.Close());
        }

        public bool ReadSystemData(int ioNumber, uint address, ref ushort[] data, ushort size)
        {
            // Each step runs only if the previous one returned true, and the first failure is
            // returned.
            bool ret;
            // Word count written by Read; it is not passed back to the caller.
            int readSize = 0;

            // The three steps must run in order: set the read area, wait until the transfer
            // reports 100 percent, then fetch the bytes. Reading earlier would return an
            // incomplete area.
            ret = SetSpecialUnitReadArea(ioNumber, (int)address, size, 0);
            // Skipping WaitProgress would let Read fetch before the requested area has been
            // transferred.
            if (true == ret)
            {
                ret = WaitProgress();
                if (true == ret)
                {
                    // data must already hold at least size elements, because Read writes into it
                    // without resizing.
                    ret = Read(ref data, size, ref readSize);
                }
            }

            return ret;
        }

        public bool SetSpecialUnitReadArea(int ioNumber, int address, int readSize, int offset)
        {
            // Holds the last error read from the pass-through proxy during retries.
            uint wkError;

            // Address and size arrive in words and the pass-through call takes bytes, so both are
            // doubled. Example: word address 124 becomes byte offset 248 and 2 words become 4
            // bytes.
            int WUnitReadAdress = address * 2;//実際に通信するアドレス
            // With an int size, word counts above int.MaxValue / 2 overflow when doubled.
            int rSize = readSize * 2;//実際に読むバイト数

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // The same spLite that Open initialized is used here.
            if (null == spLite)
            {
                spLite = dNaviLite.GetDNavi_SPLiteProxy();
            }

            // The error value is read only after a failed attempt.
            wkError = 0;
            // If the first attempt fails, it retries every millisecond while the last error is
            // 0x02000010 or 0x1000000C; any other error, or a failure to read the error, returns
            // false. There is no retry limit.
            if (PLUGIN_SUCCESS != spLite.SetSpecialUnitReadArea(ioNumber, WUnitReadAdress, rSize, offset))
            {
                // The loop ends only with a successful retry or a return false, so a persistent
                // listed error keeps it running.
                while (true)
                {
                    // If the error itself cannot be fetched, the method gives up at once.
                    if (PLUGIN_SUCCESS != spLite.GetLastError(ref wkError))
                    {
                        return false;
                    }
                    if (0x02000010 != wkError && 0x1000000C != wkError)
                    {
                        return false;
                    }
                    // 少し待ってから再度試行する
                    Sleep(1);
                    // Each retry uses the same byte address, size and offset as the first attempt.
                    if (PLUGIN_SUCCESS == spLite.SetSpecialUnitReadArea(ioNumber, WUnitReadAdress, rSize, offset))
                    {
                        break;
                    }
                }
            }

            // Reached only after the first attempt or a later retry succeeded.
            return true;
        }

        public bool Read(ref ushort[] data, int dataSize, ref int readSize)
        {
            // Counter used first to clear the byte buffer and then to build the words.
            int count;
            ushort srcCountOffset;

            byte[] tmpData;
            int readSizeTmp;   // 本当はbyte単位の読み込みバイト数が返ってくるが、wordが欲しいので、除算する。

            // 特殊ユニットへの要求値取得
            int NumOfByte = dataSize * 2; // 本当はbyte単位の読み込みバイト数が必要だが、wordで読みたいので、乗算する。
            // The byte buffer is twice the requested word count; a negative dataSize throws here.
            tmpData = new byte[NumOfByte];
            // Holds the buffer length for the zero-size check and clearing loop, and is then
            // reused for the byte count the proxy returns.
            readSizeTmp = tmpData.Length;

            // 要求値を事前に0クリアする
            if (0 == readSizeTmp)
            {
                // A request for zero words fails before any proxy call, which is why a zero-length
                // system-data read reports failure.
                return false;
            }
            for (count = 0; count < readSizeTmp; count++)
            {
                tmpData[count] = 0;
            }

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            readSizeTmp = 0;
            // Reads the bytes staged by SetSpecialUnitReadArea after WaitProgress has seen the
            // transfer finish.
            if (PLUGIN_SUCCESS != fileOperationLite.Read(ref tmpData, NumOfByte, ref readSizeTmp))
            {
                return false;
            }

            // 共通メモリのデータから、引数で渡されたものへコピー
            count = 0;
            // Every requested word is assembled from the buffer even if the proxy reported fewer
            // bytes, leaving the zero fill in place for the rest.
            srcCountOffset = 0;
            // 受け取ったdataSizeでループを回します。
            for (count = 0; count < dataSize; count++)
            {
                // Bytes are paired little-endian: tmpData[2n] is the low byte and tmpData[2n+1]
                // the high byte of word n. Example: {0x34, 0x12} gives 0x1234.
                data[count] = (ushort)((tmpData[srcCountOffset + 1] << 8) | (tmpData[srcCountOffset + 0]));
                // The byte offset advances by two for each word produced.
                srcCountOffset += (ushort)2;
            }

            // The returned byte count is halved into words, so an odd trailing byte is dropped.
            readSize = readSizeTmp / 2;    // byte単位の読み込んだバイト数なので、2で除算

            return true;
        }

        public bool WaitProgress()
        {
            // The progress value is a percentage, and only exactly 100 ends the wait successfully.
            int progress = 0;
            uint wkError = 0;

            // 必要に応じて再度プロキシをインスタンス化
            InitDNavi();

            // The progress query uses the file-operation proxy, while error lookup uses spLite, so
            // both must exist before polling starts.
            if (null == fileOperationLite)
            {
                fileOperationLite = dNaviLite.GetDNavi_FileOperationProxy();
            }

            if (null == spLite)
            {
                spLite = dNaviLite.GetDNavi_SPLiteProxy();
            }


            // Polls until progress reaches 100. A failed progress query is tolerated only for
            // error 0x02000010; any other error ends with false. There is no timeout.
            while (true)
            {
                // Yields once before each query so the polling loop does not monopolize the
                // processor.
                Sleep(0);

                // Progress below 100 waits about 10 milliseconds and queries again, with no limit
                // on the number of rounds.
                if (PLUGIN_SUCCESS == fileOperationLite.GetProgress(ref progress))
                {
                    if (100 == progress)
                    {
                        break;
                    }
                    // Delay between progress queries while the transfer is still running.
                    Sleep(10);
                    continue;
                }
                else
                {
                    // If the last error cannot be read after a failed query, the wait ends in
                    // failure.
                    if (PLUGIN_SUCCESS != spLite.GetLastError(ref wkError))
                    {
                        return false;
                    }
                    if (0x02000010 == wkError)
                    {
                        // Only this one error code keeps polling, after a yield instead of the 10
                        // millisecond delay.
                        Sleep(0);
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
