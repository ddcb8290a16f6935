/*
 * Drives a network-camera search on a controller unit by reading and writing word devices whose
 * addresses are offsets from the start I/O number, through a platform repository.
 * GetCameraSearchData runs the whole exchange: it sets the request words, polls the
 * operating-state word until it leaves the running state or the retry budget runs out, and then
 * reads either the camera records or the error-code word before clearing the request words again.
 * Parsed camera records are stored in the shared ApplicationDataHolder list, and EndSetting later
 * reads one of them back to send its IP address and TCP port through the facade. Each device
 * access opens the repository, performs its reads or writes, and closes it in a finally block, so
 * every successful open is paired with a close.
 */
namespace Camera.CameraConfigurationSetting.Model.Logic
{
    using System;
    using Camera.CameraConfigurationSetting.Common.Utility;
    using Camera.CameraConfigurationSetting.Model.Entity.Data;
    using Camera.CameraConfigurationSetting.Model.ValueObjects;
    using Camera.CameraConfigurationSetting.Repository;
    using Camera.CameraConfigurationSetting.ViewController.CustomControls;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// ネットワークカメラ探索モデルのクラス
    /// </summary>
    internal class NetworkCameraSearchModel
    {

        #region Private Enum

        /// <summary>
        /// Selects the pair of values WriteRequest writes to devices 44000 and 44001: NoRequest
        /// writes 0 to both and SearchRequest writes 1 to both.
        /// </summary>
        private enum WriteRequestType
        {
            /// <summary>解除</summary>
            NoRequest,

            /// <summary>カメラ探索要求</summary>
            SearchRequest
        }

        /// <summary>
        /// Values that CameraSearchPolling compares with the word read from
        /// NetworkCameraSearchOperatingStateAddress; CompleteWithError is 0xFFFF so it fits in the
        /// single ushort device word.
        /// </summary>
        private enum NetworkCameraSearchOperatingState
        {
            /// <summary>未実行</summary>
            NoRequest = 0,

            /// <summary>実行中</summary>
            Running = 1,

            /// <summary>完了（エラーなし）</summary>
            CompleteWithNoError = 2,

            /// <summary>完了（エラーあり）</summary>
            CompleteWithError = 0xFFFF
        }

        private enum ErrorCode : ushort
        {
            InUse = 7184
        }

        #endregion

        #region Private Filed

        /// <summary>
        /// Device numbers relative to the start I/O; PlatformRepository.GetDeviceString combines
        /// each one with m_startIO to form the device name that is read.
        /// </summary>
        private static readonly ushort NetworkCameraSearchOperatingStateAddress = 44011;
        private static readonly ushort SearchedCameraNumAddress = 44012;
        private static readonly ushort SearchedCameraInfoAddress = 44020;
        /// <summary>
        /// Poll budget for CameraSearchPolling: a search still running after RetryCount waits of
        /// RetryTime milliseconds is reported as not complete, so the longest wait is 6 × 5000 ms =
        /// 30 s plus read time.
        /// </summary>
        private static readonly int RetryCount = 6;
        private static readonly int RetryTime = 5000;
        /// <summary>
        /// Each camera record takes 80 words in buffer memory, but the parsed fields use only 2 +
        /// 32 + 32 + 1 + 1 = 68 of them; the remaining 12 words of each record are skipped.
        /// </summary>
        private static readonly int CameraInfoSizePerOne = 80;
        private static readonly ushort CameraInfoSizeIPAddr = 2;
        private static readonly ushort CameraInfoSizeMaker = 32;
        private static readonly ushort CameraInfoSizeModel = 32;
        private static readonly ushort CameraInfoSizeDuplicateFlag = 1;
        private static readonly ushort CameraInfoSizeTCPPortNo = 1;

        /// <summary>モジュールファサード</summary>
        private readonly IModelFacade m_facade = null;

        /// <summary>設定ID</summary>
        private readonly SettingID m_settingId;

        /// <summary>開始IO</summary>
        private readonly ushort m_startIO;

        /// <summary>プラットフォームリポジトリオブジェクト</summary>
        private readonly IPlatformRepository m_platformRepository;

        #endregion

        #region Public Construct

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="facade">モジュールファサードのオブジェクト</param>
        /// <param name="settingId">設定ID</param>
        public NetworkCameraSearchModel(IModelFacade facade, SettingID settingId)
        {
            this.m_facade = facade;
            this.m_settingId = settingId;
            // StartIO is captured once here and used by most device accesses; SupportUnitCheck and
            // GetToolLinkageErrorCode read it from the holder again on each call.
            this.m_startIO = ApplicationDataHolder.GetInstance().StartIO;
            // Each model instance owns its own repository, and every method below opens and closes
            // it around its own accesses instead of keeping it open between calls.
            this.m_platformRepository = new PlatformRepository();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// サポートユニットの存在確認を実施します。
        /// </summary>
        /// <returns>読出結果</returns>
        public SupportCheckReult SupportUnitCheck()
        {
            // Uses the holder's current StartIO rather than the value cached in the constructor.
            ushort startIO = ApplicationDataHolder.GetInstance().StartIO;
            return this.m_platformRepository.IsExistingSupportUnit(startIO);
        }

        /// <summary>
        /// 録画動作状態確認を実施します。
        /// </summary>
        /// <param name="operatingState">録画動作状態</param>
        /// <returns>読出結果</returns>
        public CommunicationResult RecordingRunningStateCheck(out ComDefine.RecordingRunningState operatingState)
        {
            // Preset before any access, so a caller that receives DnaviError still sees Running in
            // operatingState.
            operatingState = ComDefine.RecordingRunningState.Running;

            // デバイス読出オープンを実施
            if (this.m_platformRepository.DeviceReadOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }
            else
            {
                // The finally block closes the reader after a successful open even when the read
                // fails and the method returns early.
                try
                {
                    // 入出力先デバイス設定
                    ushort[] readData = new ushort[4];
                    // Four device names joined with NUL separators are read in one call with a
                    // count of 4, and readData[0..3] follow the order of 1501, 1701, 1901 and
                    // 2101.
                    string deviceName = PlatformRepository.GetDeviceString(1501, this.m_startIO)
                              + "\0" + PlatformRepository.GetDeviceString(1701, this.m_startIO)
                              + "\0" + PlatformRepository.GetDeviceString(1901, this.m_startIO)
                              + "\0" + PlatformRepository.GetDeviceString(2101, this.m_startIO);

                    // ワードデバイス読出しを実施
                    if (this.m_platformRepository.WordDeviceReadRun((uint)(4), deviceName, out readData) == CommunicationResult.DnaviError)
                    {
                        return CommunicationResult.DnaviError;
                    }

                    // The four words are OR-ed, so a nonzero bit in any of them appears in the
                    // result; for example, readings of 0, 0, 1 and 0 give a combined value of 1.
                    operatingState = (ComDefine.RecordingRunningState)readData[0] |
                                     (ComDefine.RecordingRunningState)readData[1] |
                                     (ComDefine.RecordingRunningState)readData[2] |
                                     (ComDefine.RecordingRunningState)readData[3];

                    return CommunicationResult.Success;
                }
                finally
                {
                    // デバイス読出クローズを実施
                    this.m_platformRepository.DeviceReadClose();
                }
            }
        }

        /// <summary>
        /// リクエスト元確認を実施します。
        /// </summary>
        /// <param name="requestSrc">リクエスト元</param>
        /// <returns>読出結果</returns>
        public CommunicationResult RequestSourceCheck(out ComDefine.RequestSource requestSrc)
        {
            // Preset so that callers see NoRequest when the open or the read fails.
            requestSrc = ComDefine.RequestSource.NoRequest;

            // デバイス読出オープンを実施
            if (this.m_platformRepository.DeviceReadOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }
            else
            {
                try
                {
                    // 入出力先デバイス設定
                    ushort[] readData;
                    // Device 44000 is the same word WriteRequest sets to 1 or 0 as the
                    // device-write request.
                    string deviceName = PlatformRepository.GetDeviceString(44000, this.m_startIO);

                    // ワードデバイス読出しを実施
                    if (this.m_platformRepository.WordDeviceReadRun((uint)(1), deviceName, out readData) == CommunicationResult.DnaviError)
                    {
                        return CommunicationResult.DnaviError;
                    }

                    // The raw word is cast straight to the enum with no range check, so an
                    // unlisted value passes through unchanged.
                    requestSrc = (ComDefine.RequestSource)readData[0];

                    return CommunicationResult.Success;
                }
                finally
                {
                    // デバイス読出クローズを実施
                    this.m_platformRepository.DeviceReadClose();
                }
            }
        }

        /// <summary>
        /// カメラ探索の結果を取得する(ツール側)
        /// </summary>
        /// <param name="searchResult">検索結果</param>
        /// <returns>読み出し結果情報</returns>
        public CommunicationResult GetCameraSearchData(out bool searchResult)
        {
            searchResult = false;

            // ネットワークカメラ探索データ設定
            if (this.WriteRequest(WriteRequestType.SearchRequest) == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            // カメラ探索ポーリング
            if (this.CameraSearchPolling(out searchResult) == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            // カメラ探索結果変数取得(ワード)
            if (searchResult)
            {
                // Step 3 on success: replace the shared camera list with the records read from
                // buffer memory.
                if (this.GetCameraSearchResult() == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }
            }
            else
            {
                // 通信連携エラーコード変数取得(ワード)
                ushort toolLinkageErrorCode;
                // Step 3 on failure: read the error-code word at 44003; the camera list from any
                // earlier search stays unchanged on this path.
                if (this.GetToolLinkageErrorCode(out toolLinkageErrorCode) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }
            }

            // ネットワークカメラ探索データ解除
            if (this.WriteRequest(WriteRequestType.NoRequest) == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            return CommunicationResult.Success;
        }

        /// <summary>
        /// カメラ設定結果をパラメータ変数に反映する
        /// </summary>
        /// <param name="selectedRow">対象行</param>
        /// <param name="fixedRowNum">固定行数</param>
        /// <param name="errorParams">パラメータ名称のリスト</param>
        /// <returns>パラメータ処理結果</returns>
        public ErrorID EndSetting(int selectedRow, int fixedRowNum, out List<string> errorParams)
        {
            errorParams = new List<string>();
            // The grid row is mapped to a list index by subtracting the fixed header rows; for
            // example, selectedRow 3 with fixedRowNum 1 reads entry 2, and an index outside the
            // list throws.
            NetworkCameraSearchData networkCameraSearchData =
                ApplicationDataHolder.GetInstance().
                NetworkCameraSearchDataList[selectedRow - fixedRowNum];

            // IPアドレス
            string parameterName = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting,
                AdvancedSettingParam.IPAddress);
            string parameterValue = networkCameraSearchData.IPAddress.ToString();
            // Each parameter is sent separately, so the TCP port is still attempted when the IP
            // address is rejected, and the name of every rejected parameter is collected.
            if(this.m_facade.ParamChangedRequest<string>(
                this.m_settingId,
                parameterName,
                parameterValue) != ErrorID.NoError)
            {
                errorParams.Add(parameterName);
            }

            // TCPポート番号
            parameterName = IdNameUtility.GetIDName(
                AdvancedSettingCategory.BasicSetting,
                AdvancedSettingParam.TCPPortNo);
            int parameterVar = networkCameraSearchData.TCPPortNo;
            if(this.m_facade.ParamChangedRequest<int>(this.m_settingId,
                parameterName,
                parameterVar) != ErrorID.NoError)
            {
                errorParams.Add(parameterName);
            }

            // 通常はOutOfRangeはでない
            if (errorParams.Count != 0)
            {
                return ErrorID.OutOfRangeError;
            }

            return ErrorID.NoError;
        }

        /// <summary>
        /// 直近の通信エラー詳細を表示します
        /// </summary>
        public void ShowLastErrorMessage()
        {
            // Delegates to the repository, which holds the last error from its own calls, so this
            // is meaningful right after a method here returns DnaviError.
            this.m_platformRepository.ShowLastErrorMessage();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// カメラ探索ポーリング
        /// </summary>
        /// <param name="result">検索結果</param>
        /// <remarks>調歩同期一括デバイス読出し</remarks>
        /// <returns>カメラ探索ポーリング結果</returns>
        private CommunicationResult CameraSearchPolling(out bool result)
        {
            result = false;

            // 入出力先デバイス設定
            ushort[] readData;
            // The device name is built once and reused for every poll read.
            string deviceName = PlatformRepository.GetDeviceString(NetworkCameraSearchOperatingStateAddress, this.m_startIO);

            // デバイス読出オープンを実施
            if (this.m_platformRepository.DeviceReadOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            try
            {
                int retryCount = 0;

                // 完了待ち
                while (true)
                {
                    // ワードデバイス読出しを実施
                    if (this.m_platformRepository.WordDeviceReadRun((uint)(1), deviceName, out readData) == CommunicationResult.DnaviError)
                    {
                        return CommunicationResult.DnaviError;
                    }

                    // 探索中
                    if (readData[0] == (int)NetworkCameraSearchOperatingState.Running)
                    {
                        // リトライ回数を超えたら未完了として終了
                        if (++retryCount > RetryCount)
                        {
                            result = false;
                            return CommunicationResult.Success;
                        }
                        // Thread.Sleep blocks the calling thread for the whole wait, up to about
                        // 30 s in total.
                        System.Threading.Thread.Sleep(RetryTime);
                        continue;
                    }

                    break;
                }
            }
            finally
            {
                // デバイス読出クローズを実施
                this.m_platformRepository.DeviceReadClose();
            }

            // 探索結果取得
            switch ((NetworkCameraSearchModel.NetworkCameraSearchOperatingState)readData[0])
            {
                case NetworkCameraSearchOperatingState.CompleteWithNoError:
                    result = true;
                    break;

                case NetworkCameraSearchOperatingState.CompleteWithError:
                    result = false;
                    break;

                default:
                    result = false;
                    break;
            }

            return CommunicationResult.Success;
        }

        /// <summary>
        /// ネットワークカメラ探索データ
        /// </summary>
        /// <param name="writeRequestType">探索リクエストの種類</param>
        /// <remarks>調歩同期一括デバイス書込みを実行する</remarks>
        /// <returns>調歩同期一括デバイス書込み結果</returns>
        private CommunicationResult WriteRequest(WriteRequestType writeRequestType)
        {
            // デバイスライトリクエスト
            ushort deviceWriteRequest = 0;
            // カメラ探索リクエスト
            ushort deviceSearchRequest = 0;

            // 探索リクエストの種類
            switch (writeRequestType)
            {
                case WriteRequestType.NoRequest:
                    deviceWriteRequest = 0;
                    deviceSearchRequest = 0;
                    break;

                case WriteRequestType.SearchRequest:
                    deviceWriteRequest = 1;
                    deviceSearchRequest = 1;
                    break;
            }

            // A failed open returns before the try block, so DeviceWriteClose runs only after a
            // successful open.
            if (this.m_platformRepository.DeviceWriteOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            try
            {
                // 入出力先デバイス設定
                ushort[] writeData = new ushort[1];
                // Device 44000 is written before 44001, each as a separate one-word write; if the
                // first write fails, the second one is not attempted.
                string deviceName = PlatformRepository.GetDeviceString(44000, this.m_startIO);

                // デバイスライトリクエスト
                writeData[0] = deviceWriteRequest;

                // ワードデバイス書込みを実施
                if (this.m_platformRepository.WordDeviceWriteRun((uint)(1), deviceName, writeData) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }

                // 入出力先デバイス設定
                deviceName = PlatformRepository.GetDeviceString(44001, this.m_startIO);

                // カメラ探索リクエスト
                writeData[0] = deviceSearchRequest;

                // ワードデバイス書込みを実施
                if (this.m_platformRepository.WordDeviceWriteRun((uint)(1), deviceName, writeData) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }
            }
            finally
            {
                // デバイス書込みクローズを実施
                this.m_platformRepository.DeviceWriteClose();
            }

            return CommunicationResult.Success;
        }

        /// <summary>
        /// カメラ探索結果変数
        /// </summary>
        /// <remarks>調歩同期一括デバイス読出しを実行する</remarks>
        /// <returns>調歩同期一括デバイス読出し結果</returns>
        private CommunicationResult GetCameraSearchResult()
        {
            // デバイス読出オープンを実施
            if (this.m_platformRepository.DeviceReadOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            try
            {
                ushort[] readData;
                // The first word gives the number of camera records that follow at
                // SearchedCameraInfoAddress.
                string deviceName = PlatformRepository.GetDeviceString(SearchedCameraNumAddress, this.m_startIO);

                // ワードデバイス読出しを実施
                if (this.m_platformRepository.WordDeviceReadRun((uint)(1), deviceName, out readData) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }

                // 検知カメラ無し
                if (readData[0] == 0)
                {
                    if (ApplicationDataHolder.GetInstance().NetworkCameraSearchDataList != null)
                    {
                        ApplicationDataHolder.GetInstance().NetworkCameraSearchDataList.Clear();
                    }
                    return CommunicationResult.Success;
                }

                // バッファメモリ取得サイズ
                uint bufferMemorySize = (uint)((int)CameraInfoSizePerOne * readData[0]);

                ushort[] buffeData = new ushort[bufferMemorySize];
                deviceName = PlatformRepository.GetDeviceString(SearchedCameraInfoAddress, this.m_startIO);

                ulong[] readuBufferData;
                // バッファメモリ読出しを実施
                if (this.m_platformRepository.ReadBufferMemory(deviceName, bufferMemorySize, out readuBufferData) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }

                // 再配置
                for (int i = 0; i < bufferMemorySize; i++)
                {
                    // Each ulong is cast to ushort, which keeps only its low 16 bits.
                    buffeData[i] = (ushort)readuBufferData[i];
                }

                // Records are built into a local list, so the shared list is replaced only after
                // every record has parsed; an exception leaves the old list in place, and the
                // finally block still closes the reader.
                List<NetworkCameraSearchData> tempCameraList = new List<NetworkCameraSearchData>();
                // 検知カメラ複数台
                for (int i = 0; i < readData[0]; i++)
                {
                    // Each record starts at i × 80; for example, camera 1 has its IP at words
                    // 80–81, maker at 82–113, model at 114–145, duplicate flag at 146 and port at
                    // 147.
                    int startIndex = (int)(i * CameraInfoSizePerOne);

                    // IPアドレス変換（１）
                    // DNAVIから取得したIPアドレスを変換しIPAddrStructを出力
                    ushort[] ipAddress = new ushort[CameraInfoSizeIPAddr];
                    Array.Copy(buffeData, startIndex, ipAddress, 0, (int)CameraInfoSizeIPAddr);

                    // IPアドレス変換（２）
                    // IPAddrStructからDNAV表示形式のStringIPAddressへ変換する
                    IPAddressForConvert ipAddresses = PlatformRepository.GetIPAddress(ipAddress);
                    IPAddress resultIp = new IPAddress(
                        int.Parse(ipAddresses.IPAddress1stOctet, CultureInfo.InvariantCulture),
                        int.Parse(ipAddresses.IPAddress2ndOctet, CultureInfo.InvariantCulture),
                        int.Parse(ipAddresses.IPAddress3rdOctet, CultureInfo.InvariantCulture),
                        int.Parse(ipAddresses.IPAddress4thOctet, CultureInfo.InvariantCulture));
                    startIndex += (int)CameraInfoSizeIPAddr;

                    // カメラメーカー
                    ushort[] maker = new ushort[CameraInfoSizeMaker];
                    Array.Copy(buffeData, startIndex, maker, 0, (int)CameraInfoSizeMaker);
                    string resultMaker = PlatformRepository.GetString(maker);
                    startIndex += (int)CameraInfoSizeMaker;

                    // カメラ型式
                    ushort[] model = new ushort[CameraInfoSizeModel];
                    Array.Copy(buffeData, startIndex, model, 0, (int)CameraInfoSizeModel);
                    string resultModel = PlatformRepository.GetString(model);
                    startIndex += (int)CameraInfoSizeModel;

                    // IPアドレス重複フラグ
                    ushort[] errinf = new ushort[CameraInfoSizeDuplicateFlag];
                    Array.Copy(buffeData, startIndex, errinf, 0, (int)CameraInfoSizeDuplicateFlag);
                    // The single duplicate-flag word is stored unchanged as the record's error
                    // code.
                    int resultErrorCode = errinf[0];
                    startIndex += (int)CameraInfoSizeDuplicateFlag;

                    // TCPポート番号
                    ushort[] port = new ushort[CameraInfoSizeTCPPortNo];
                    Array.Copy(buffeData, startIndex, port, 0, (int)CameraInfoSizeTCPPortNo);
                    // Only the port word is read here, so startIndex is not advanced past it; the
                    // next record's offset comes from i × 80 instead.
                    int resultTCPPort = port[0];

                    // The constructor receives the model before the maker, an order that differs
                    // from the field order in the buffer.
                    tempCameraList.Add(new NetworkCameraSearchData(resultIp, resultModel, resultMaker,resultTCPPort, resultErrorCode));
                }
                // Assigns a new list rather than filling the old one, so any reference to the
                // previous list still holds the old results.
                ApplicationDataHolder.GetInstance().NetworkCameraSearchDataList = tempCameraList;
            }
            finally
            {
                // デバイス読出クローズを実施
                this.m_platformRepository.DeviceReadClose();
            }

            return CommunicationResult.Success;
        }

        /// <summary>
        /// 通信連携エラーコード変数取得
        /// </summary>
        /// <param name="toolLinkageErrorCode">通信エラー時に出力される</param>
        /// <remarks>調歩同期一括デバイス読出しを実行する</remarks>
        /// <returns>通信連携エラーコード変数取得結果</returns>
        private CommunicationResult GetToolLinkageErrorCode(out ushort toolLinkageErrorCode)
        {
            // Preset to 0 so callers get a defined value when the open or the read fails.
            toolLinkageErrorCode = 0;

            // デバイス読出オープンを実施
            if (this.m_platformRepository.DeviceReadOpen() == CommunicationResult.DnaviError)
            {
                return CommunicationResult.DnaviError;
            }

            try
            {
                // 入出力先デバイス設定
                ushort[] readData;
                // Device 44003 is addressed using the holder's current StartIO, not the value
                // cached in m_startIO.
                string deviceName = PlatformRepository.GetDeviceString(44003, ApplicationDataHolder.GetInstance().StartIO);

                // ワードデバイス読出しを実施
                if (this.m_platformRepository.WordDeviceReadRun((uint)(1), deviceName, out readData) == CommunicationResult.DnaviError)
                {
                    return CommunicationResult.DnaviError;
                }

                // The raw word is passed back unchanged, without any mapping to ErrorCode.
                toolLinkageErrorCode = readData[0];
            }
            finally
            {
                // デバイス読出クローズを実施
                this.m_platformRepository.DeviceReadClose();
            }

            return CommunicationResult.Success;
        }

        #endregion

    }
}
