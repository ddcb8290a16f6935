/*
 * Drives unit-setting work for the timer-sync and GOT settings. It asks the model facade to
 * snapshot or roll back both settings, asks the platform repository whether the unit at the
 * current StartIO is supported, and runs a GOT communication test over device registers. The test
 * is a handshake: it claims the SD44000 state register, writes the IP address and FTP login and
 * password as a 52-word block, and flags SD44001. It then polls SD47200 until that register leaves
 * the Running value, and finally clears both state registers. ReadDevice and WriteDevice wrap each
 * single transfer in its own open/close pair, while CommunicationTest opens its own write and read
 * sessions for the multi-step part, and results come back as a CommunicationResult plus a
 * comTestResult detail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

using Camera.CameraConfigurationSetting;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Repository;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    /// <summary>
    /// Holds no state beyond the facade and repository. Every device name is built from the StartIO
    /// read from the ApplicationDataHolder singleton at the moment of each call, so a change to
    /// StartIO between calls redirects later transfers.
    /// </summary>
    internal class UnitSettingModel
    {
        

        /// <summary>
        /// ＧＯＴ通信テスト結果
        /// </summary>
        internal enum comTestResult : int
        {
            /// <summary>
            /// Set at the start of every test and kept only when SD47200 ends at the Success state
            /// value 2. A Success detail can also accompany a failed CommunicationResult, so
            /// callers check the return value first.
            /// </summary>
            Success = 0,
            /// <summary>
            /// This and the next two come from getOtherRunning when SD44000 is already nonzero
            /// before the test starts, in which case no register is written.
            /// </summary>
            OtherRunningTool = 1,
            OtherRunningGOT = 2,
            OtherRunningLadder = 3,
            /// <summary>
            /// This and the next four come from getErrorCodeState, which maps the SD44003 code
            /// after SD47200 reports the Exception state 0xFFFF.
            /// </summary>
            GotConnectError = 4,
            GotAccountError = 5,
            GotFtpBusyError = 6,
            GotFtpTimeoutError = 7,
            GotFileAccessError = 8,
            /// <summary>
            /// Set when SD47200 still reads Running after the last poll; both state registers are
            /// still cleared before returning.
            /// </summary>
            RetryError = 9,
            /// <summary>
            /// Set when SD47200 settles on a value other than Success or Exception, for example 0.
            /// </summary>
            ProcessRequestError = 10,
            /// <summary>
            /// Set by the outer catch for any exception during the test, and by getErrorCodeState
            /// for an SD44003 code it does not recognise.
            /// </summary>
            ExceptionError = 11,
        }

        /// <summary>
        /// ＧＯＴ通信状態：状態番号
        /// </summary>
        internal enum gotComState : int
        {
            //  未実行
            Nothing = 0x0000,

            //  実行中
            Running = 0x0001,

            //  正常終了
            Success = 0x0002,

            //  例外
            Exception = 0xFFFF
        }

        /// <summary>
        /// サイズ：IPアドレス
        /// </summary>
        private const int IPADDRESS_SIZE = 2;
        /// <summary>
        /// サイズ：ログイン長
        /// </summary>
        private const int LOGIN_LENGTH_SIZE = 1;
        /// <summary>
        /// サイズ：ログイン名
        /// </summary>
        private const int LOGIN_NAME_SIZE = 16;
        /// <summary>
        /// サイズ：パスワード長
        /// </summary>
        private const int PASS_LENGTH_SIZE = 1;
        /// <summary>
        /// サイズ：パスワード
        /// </summary>
        private const int PASS_SIZE = 32;
        /// <summary>
        /// サイズ：全体
        /// </summary>
        private const int TOTAL_SIZE = 52;

        /// <summary>
        /// エラーコード：接続エラー
        /// </summary>
        private const int CONNECT_ERROR = 0x10;
        /// <summary>
        /// エラーコード：アカウントエラー
        /// </summary>
        private const int ACCOUNT_ERROR = 0x20;
        /// <summary>
        /// エラーコード：ＦＴＰビジーエラー
        /// </summary>
        private const int FTP_BUSY_ERROR = 0x30;
        /// <summary>
        /// エラーコード：ＦＴＰタイムアウトエラー
        /// </summary>
        private const int FTP_TIMEOUT_ERROR = 0x40;
        /// <summary>
        /// エラーコード：ファイルアクセスエラー
        /// </summary>
        private const int FILE_ACCESS_ERROR = 0x50;

        /// <summary>
        /// 失敗を待つ回数
        /// </summary>
        private const int RETRY_COUNT = 6;

        /// <summary>
        /// 失敗して待つ時間（ms)
        /// </summary>
        private const int RETRY_TIME = 5000;//ms

        /// <summary>
        /// Source of setting parameters and of the snapshot and rollback operations; never null
        /// after construction.
        /// </summary>
        IModelFacade m_facade;

        /// <summary>
        /// Performs every device open, close, read and write, plus the supported-unit check; never
        /// null after construction.
        /// </summary>
        IPlatformRepository m_platformRepository;
       
        /// <summary>
        /// <para>クラス初期化</para>
        /// </summary>
        /// <param name="facade">モデルファサード</param>
        /// <param name="platform">プラットフォームリポジトリ</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合にスローされます。</exception>
        public UnitSettingModel(IModelFacade facade, IPlatformRepository platform)
        {
            // Validated here so that every later method can call both collaborators without its
            // own null checks.
            if (facade == null)
            {
                throw new ArgumentNullException("facade");
            }
            if (platform == null)
            {
                throw new ArgumentNullException("platform");
            }
            this.m_facade = facade;
            this.m_platformRepository = platform;
        }

        /// <summary>
        /// <para>データスナップショット取得開始処理を行います。</para>
        /// </summary>
        public void DataSnapShotRequest()
        {
            // The snapshot order is TimerSync then GOT. The same two IDs appear in ParamRollBack,
            // so the two lists must change together for every snapshot to have a matching
            // rollback.
            SettingID[] ids = new SettingID[] 
            {
                SettingID.TimerSync,//タイマ同期
		        SettingID.GOT,//GOT
            };
            foreach( var id in ids ) {
                m_facade.DataSnapShotRequest( id );
            }
        }

        /// <summary>
        /// <para>パラメータを破棄します。</para>
        /// </summary>
        public void ParamRollBack()
        {
            // Rolls back exactly the two settings that DataSnapShotRequest snapshots, in the same
            // order.
            SettingID[] ids = new SettingID[] 
            {
                SettingID.TimerSync,//タイマ同期
		        SettingID.GOT,//GOT
            };
            foreach( var id in ids ) {
                m_facade.ParamRollBack( id );
            }
        }

        /// <summary>
        /// <para>CPU判定を行います。</para>
        /// </summary>
        public SupportCheckReult CheckSupportUnit()
        {
            // The support check is keyed by the StartIO held in the ApplicationDataHolder
            // singleton, the same base used for every device address in this class.
            SupportCheckReult ret = m_platformRepository.IsExistingSupportUnit(ApplicationDataHolder.GetInstance().StartIO);
            return ret;
        }

        /// <summary>
        /// <para>ＧＯＴ通信テストを行います</para>
        /// </summary>
        public CommunicationResult CommunicationTest(out comTestResult cResult)
        {
            // ret carries the result of the most recent transfer, and cResult carries the test
            // verdict. Both start at Success and are overwritten as the steps run.
            CommunicationResult ret = CommunicationResult.Success;
            cResult = comTestResult.Success;
            
            // These flags record what the finally block must undo: an open read session, an open
            // write session, and state registers left at Running. Each is set right after its step
            // succeeds and is cleared just before the normal-path undo.
            bool readBusy = false;
            bool writeBusy = false;
            bool stateBusy = false;

            try
            {
                //通信テスト実行時は、下記のパラメータを元に通信試験を行います。（現在値）
                //・「ＧＯＴ通信」画面の「[ＧＯＴ]タブ」とする

                //通信テスト前レジスタ情報を用いて通信を行う。GOT
                ParamBase<string>  dataGOTIpAddr = m_facade.GetParam<string>(SettingID.GOT, IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.IPAdress));
                ParamBase<string> dataGOTFTPLoginID = m_facade.GetParam<string>(SettingID.GOT, IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpLoginName));
                ParamBase<string> dataGOTFTPPassword = m_facade.GetParam<string>(SettingID.GOT, IdNameUtility.GetIDName(UnitSettingCategory.GOT, UnitSettingParam.FtpPassword));

                //ＧＯＴ通信状態(ＳＤ４４０００）を読み出す。
                ushort[] wordValue;
                // ReadDevice opens and closes its own read session, so this check runs before this
                // method opens any session. A nonzero value makes the method return with Success
                // in ret and the reason in cResult, without writing any register.
                ret = ReadDevice(1, 44000, out wordValue, 0);
                if( ret != CommunicationResult.Success ) {
                    return ret;
                }
                if( wordValue[ 0 ] !=  (ushort)gotComState.Nothing ) {
                    cResult = getOtherRunning(wordValue[0]);
                    return ret;
                }
                try
                {

                    //デバイス書き込みをオープンする。
                    ret = m_platformRepository.DeviceWriteOpen();
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }
                    writeBusy = true;

                    //ＧＯＴ通信状態（ＳＤ４４０００）に「実行中」(01)を設定する。
                    //（この時、レジスタに値を書き込むのみで下記処理は移譲する
                    string deviceValue = PlatformRepository.GetDeviceString(44000, ApplicationDataHolder.GetInstance().StartIO);
                    wordValue[0] = (ushort)gotComState.Running;
                    ret = m_platformRepository.WordDeviceWriteRun(1, deviceValue, wordValue);
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }
                    // From here on SD44000 holds Running. Any later return or exception therefore
                    // reaches the finally block with stateBusy set, and both state registers are
                    // reset to 0.
                    stateBusy = true;

                    //GOTのIPアドレスより１オクテット分（上位２バイト）、２オクテット（上位２バイト）、３オクテット（下位２バイト）、４オクテット（下位２バイト）を抽出
                    IPAddressForConvert iPAddressForConvert;
                    // The address string is parsed once per octet, and each octet becomes decimal
                    // text in invariant culture. GetWordValue then packs the four values, and the
                    // first two resulting words are copied into the block.
                    iPAddressForConvert.IPAddress1stOctet = Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddress.Parse(dataGOTIpAddr.CurrentValue).Octet1.ToString(CultureInfo.InvariantCulture);
                    iPAddressForConvert.IPAddress2ndOctet = Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddress.Parse(dataGOTIpAddr.CurrentValue).Octet2.ToString(CultureInfo.InvariantCulture);
                    iPAddressForConvert.IPAddress3rdOctet = Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddress.Parse(dataGOTIpAddr.CurrentValue).Octet3.ToString(CultureInfo.InvariantCulture);
                    iPAddressForConvert.IPAddress4thOctet = Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddress.Parse(dataGOTIpAddr.CurrentValue).Octet4.ToString(CultureInfo.InvariantCulture);

                    ushort[] gotIPAdd = PlatformRepository.GetWordValue( iPAddressForConvert );
                    // Lengths are character counts of the strings, each written as one word ahead
                    // of the login and password words.
                    ushort[] gotFTP_Login_Legth = new ushort[] { (ushort)dataGOTFTPLoginID.CurrentValue.Length };
                    ushort[] gotFTP_Login = PlatformRepository.GetWordValue(dataGOTFTPLoginID.CurrentValue, dataGOTFTPLoginID.CurrentValue.Length);
                    ushort[] gotPass_Login_Length = new ushort[] { (ushort)dataGOTFTPPassword.CurrentValue.Length };
                    ushort[] gotPass_Login = PlatformRepository.GetWordValue(dataGOTFTPPassword.CurrentValue, dataGOTFTPPassword.CurrentValue.Length);

                    //ここから、レジスタアドレスを算出
                    string deviceAdd = CreateAddress(47201, 47253);

                    // The block layout in words is: 0-1 IP address, 2 login length, 3-18 login
                    // name (16), 19 password length, 20-51 password (32), for a total of
                    // 2+1+16+1+32 = 52. Login and password words are copied at their actual
                    // length, so unused slots keep the 0 of the fresh array.
                    ushort[] gotComTest = new ushort[TOTAL_SIZE];
                    Array.Copy(gotIPAdd, 0, gotComTest, 0, IPADDRESS_SIZE);
                    Array.Copy(gotFTP_Login_Legth, 0, gotComTest, IPADDRESS_SIZE, LOGIN_LENGTH_SIZE);
                    Array.Copy(gotFTP_Login, 0, gotComTest, IPADDRESS_SIZE + LOGIN_LENGTH_SIZE, gotFTP_Login.Length);
                    Array.Copy(gotPass_Login_Length, 0, gotComTest, IPADDRESS_SIZE + LOGIN_LENGTH_SIZE + LOGIN_NAME_SIZE, PASS_LENGTH_SIZE);
                    Array.Copy(gotPass_Login, 0, gotComTest, IPADDRESS_SIZE + LOGIN_LENGTH_SIZE + LOGIN_NAME_SIZE + PASS_LENGTH_SIZE, gotPass_Login.Length);

                    // One write sends the whole block to the device list built by CreateAddress,
                    // which starts at SD47201.
                    ret = m_platformRepository.WordDeviceWriteRun(TOTAL_SIZE, deviceAdd, gotComTest);
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }

                    //SD44001にGOTのFTPサーバーへの接続状態アクセスを目視するため、通信テスト状態を「１４」に設定
                    deviceValue = PlatformRepository.GetDeviceString(44001, ApplicationDataHolder.GetInstance().StartIO);
                    // gotComState.Running is 1, so Running + 13 gives 14, the test-state value
                    // written to SD44001.
                    wordValue[0] = (ushort)(gotComState.Running + 13);
                    ret = m_platformRepository.WordDeviceWriteRun(1, deviceValue, wordValue);
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }

                    // writeBusy is cleared before the close call so that the finally block does
                    // not repeat a failed close.
                    writeBusy = false;
                    //デバイス書き込みをクローズする。
                    ret = m_platformRepository.DeviceWriteClose();
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }
                    
                    // The read session opens only after the write session has closed, so the two
                    // are never open together on this path.
                    ret = m_platformRepository.DeviceReadOpen();
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }
                    readBusy = true;

                    //ＳＤ４７２００を読み出す。
                    deviceValue = PlatformRepository.GetDeviceString(47200, ApplicationDataHolder.GetInstance().StartIO);
                    // Polls SD47200 and stops as soon as it holds a value other than Running. With
                    // RETRY_COUNT 6 and RETRY_TIME 5000 ms, the loop reads up to 7 times with 6
                    // sleeps between them, about 30 seconds, before giving up with RetryError. The
                    // calling thread is blocked the whole time.
                    int retryCount = 0;
                    while (true)
                    {

                        ret = m_platformRepository.WordDeviceReadRun(1, deviceValue, out wordValue, 0);
                        if (ret != CommunicationResult.Success)
                        {
                            return ret;
                        }
                        //応答:値(有効な値)
                        if (wordValue.Length != 0 && wordValue[0] != (ushort)gotComState.Running)
                        {
                            break;
                        }
                        if (retryCount >= RETRY_COUNT)
                        {
                            cResult = comTestResult.RetryError;
                            break;
                        }
                        retryCount++;
                        Thread.Sleep(RETRY_TIME);
                    }

                    // Judge keeps the last polled value because wordValue is reused for the
                    // register writes that follow.
                    ushort Judge = wordValue[0];

                    readBusy = false;
                    //デバイス読み込みをクローズする。
                    ret = m_platformRepository.DeviceReadClose();
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }

                    //ＧＯＴ通信テスト状態（ＳＤ４４００１）を「未実行」(0000)を設定
                    wordValue[0] = (ushort)gotComState.Nothing;

                    // WriteDevice opens and closes its own write session for each register.
                    // SD44001 is cleared before SD44000, so the register checked at the start of a
                    // test is released last.
                    ret = WriteDevice(1, 44001, wordValue);
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }

                    //ＧＯＴ通信状態（ＳＤ４４０００）を「未実行」(0000)を設定
                    wordValue[0] = (ushort)gotComState.Nothing;
                    ret = WriteDevice(1, 44000, wordValue);
                    if (ret != CommunicationResult.Success)
                    {
                        return ret;
                    }
                    stateBusy = false;

                    // A RetryError is returned only after both state registers are cleared, and
                    // Judge is not evaluated in that case.
                    if (cResult != comTestResult.Success)
                    {
                        return ret;
                    }

                    // Judge 2 means success. For 0xFFFF the error code is read from SD44003 and
                    // mapped, and any other value, such as 0, becomes ProcessRequestError.
                    if (Judge == (ushort)gotComState.Success) //正常 
                    {
                        cResult = comTestResult.Success;
                    }
                    else if (Judge == (ushort)gotComState.Exception) //異常 
                    {
                        ret = ReadDevice(1, 44003, out wordValue, 0);
                        if (ret != CommunicationResult.Success)
                        {
                            return ret;
                        }

                        cResult = getErrorCodeState(wordValue[0]);
                    }
                    else
                    {
                        //0000: 未実行、0001: 実行中、0002: 正常,FFFF: 異常
                        cResult = comTestResult.ProcessRequestError;
                    }
            }
                catch
                {
                    // Rethrows so that the finally block runs and the outer catch turns the
                    // exception into ExceptionError.
                    throw;
                }
                finally
                {
                    // Runs on every exit, including early returns, and ignores the results of its
                    // calls. Any open write session is closed before the resets, which use
                    // WriteDevice and so open a fresh write session for each register.
                    if (writeBusy)
                    {
                        m_platformRepository.DeviceWriteClose();
                    }
                    if (readBusy)
                    {
                        m_platformRepository.DeviceReadClose();
                    }
                    // SD44001 and SD44000 left at Running after an early return or exception are
                    // set back to 未実行, so later tests are not refused.
                    if (stateBusy)
                    {
                        WriteDevice(1, 44001, new ushort[] { (ushort)gotComState.Nothing });
                        WriteDevice(1, 44000, new ushort[] { (ushort)gotComState.Nothing });
                    }
                }
            }
            catch
            {
                // ret keeps whatever the last completed step returned, so an exception can be
                // reported with ret still Success; cResult is what signals it.
                cResult = comTestResult.ExceptionError;
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// デバイス読み込みを行います。
        /// </summary>
        /// <param name="wordLength">取得する個数</param>
        /// <param name="wordDevice">取得するデバイス名</param>
        /// <param name="wordValue">取得する値</param>
        /// <param name="errorCheck">応答:異常チェックが必要かどうか</param>
        /// <returns>通信結果</returns>
        private CommunicationResult ReadDevice(ulong wordLength, int wordDevice, out ushort[] wordValue, int errorCheck)
        {
            // Each call is self-contained: open a read session, read wordLength words from the
            // device named by wordDevice plus StartIO, then close. A failed open closes nothing,
            // while a failed read or an exception is closed by the finally block because readBusy
            // is still set.
            CommunicationResult ret = CommunicationResult.Success;
            bool readBusy = false;
            if (wordLength < 0)
            {
                throw new ArgumentNullException("wordLength");
            }

            // This array is replaced by the one WordDeviceReadRun assigns through its out
            // parameter.
            wordValue = new ushort[wordLength];

            try
            {
                ret = m_platformRepository.DeviceReadOpen();
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }
                readBusy = true;

                string deviceValue = PlatformRepository.GetDeviceString(wordDevice, ApplicationDataHolder.GetInstance().StartIO);
                ret = m_platformRepository.WordDeviceReadRun(wordLength, deviceValue, out wordValue, errorCheck);
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }

                // Cleared before closing so that finally does not repeat a failed close; the close
                // result becomes the method's result.
                readBusy = false;
                ret = m_platformRepository.DeviceReadClose();
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (readBusy)
                {
                    m_platformRepository.DeviceReadClose();
                }
            }

            return ret;
        }

        /// <summary>
        /// デバイス書き込みを行います。
        /// </summary>
        /// <param name="wordLength">書き込む個数</param>
        /// <param name="wordDevice">書き込むデバイス番号</param>
        /// <param name="wordValue">書き込む値</param>
        /// <returns>通信結果</returns>
        private CommunicationResult WriteDevice(ulong wordLength, int wordDevice, ushort[] wordValue)
        {
            // Follows the same open, transfer, close pattern as ReadDevice, but for a write
            // session. A failed write or an exception after a successful open is closed by the
            // finally block.
            CommunicationResult ret = CommunicationResult.Success;
            bool writeBusy = false;

            try
            {
                ret = m_platformRepository.DeviceWriteOpen();
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }
                writeBusy = true;

                string deviceValue = PlatformRepository.GetDeviceString(wordDevice, ApplicationDataHolder.GetInstance().StartIO);
                ret = m_platformRepository.WordDeviceWriteRun(wordLength, deviceValue, wordValue);
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }
                writeBusy = false;
                ret = m_platformRepository.DeviceWriteClose();
                if (ret != CommunicationResult.Success)
                {
                    return ret;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (writeBusy)
                {
                    m_platformRepository.DeviceWriteClose();
                }
            }

            return ret;
        }

        /// <summary>
        /// エラーコードチェック処理を行う_
        /// エラーコードを判定して結果を返す_
        /// </summary>
        /// <param name="target">チェックするエラー値</param>
        /// <returns></returns>
        private comTestResult getErrorCodeState(ushort target)
        {
            // Exact-match lookup on the SD44003 code: 0x10 connect, 0x20 account, 0x30 FTP busy,
            // 0x40 FTP timeout, 0x50 file access. Any other code, for example 0x15 or 0, falls
            // through to ExceptionError.
            comTestResult ret = comTestResult.ExceptionError;
            if (target == CONNECT_ERROR)
            {
                ret = comTestResult.GotConnectError;
            }
            else if (target == ACCOUNT_ERROR)
            {
                ret = comTestResult.GotAccountError;
            }
            else if (target == FTP_BUSY_ERROR)
            {
                ret = comTestResult.GotFtpBusyError;
            }
            else if (target == FTP_TIMEOUT_ERROR)
            {
                ret = comTestResult.GotFtpTimeoutError;
            }
            else if (target == FILE_ACCESS_ERROR)
            {
                ret = comTestResult.GotFileAccessError;
            }

            return ret;
        }

        /// <summary>
        /// デバイスアドレス文字列を生成する(指定範囲を１つずつ設定)
        /// </summary>
        /// <param name="startAdd">開始番号</param>
        /// <param name="endAdd">終了番号</param>
        /// <returns></returns>
        private string CreateAddress(int startAdd, int endAdd )
        {
            // Builds one device name per number with both ends included, and joins them with NUL
            // characters into a single string for a multi-word write. With 47201 to 47203, for
            // example, the result holds three names separated by two NULs.
            List<string> gotDeviceValue = new List<string>();
            for (int i = startAdd; i <= endAdd; i++)
            {
                gotDeviceValue.Add(PlatformRepository.GetDeviceString(i, ApplicationDataHolder.GetInstance().StartIO));
            }
            return string.Join("\0", gotDeviceValue.ToArray());
        }

        /// <summary>
        /// 他のツールが起動状態を判定する_
        /// レジスタの数値に応じて用途を変える_
        /// </summary>
        /// <param name="val">レジスタからの値ｓｄ４４０００</param>
        /// <returns></returns>
        private comTestResult getOtherRunning(int val)
        {
            // Called only for a nonzero SD44000. 2 maps to OtherRunningGOT and 3 to
            // OtherRunningLadder, while 1 or any other value, such as 14 or 0xFFFF, maps to
            // OtherRunningTool.
            comTestResult ret = comTestResult.OtherRunningTool;
            if (val == 1)
            {
                ret = comTestResult.OtherRunningTool;
            }
            else if (val == 2)
            {
                ret = comTestResult.OtherRunningGOT;
            }
            else if (val == 3)
            {
                ret = comTestResult.OtherRunningLadder;
            }

            return ret;
        }
    }
}
