/*
 * Drives a read or write of parameter values between the parameter editor and a connected device
 * through a motion communication client. Initialize must run first. It stores the editor, data
 * accessor and parent window, builds the device controller and obtains the client.
 * ReadWriteOperation then collects the selected instances and parameters and asks the user to
 * confirm. After that, one pass opens the line, registers device names through the device
 * controller, transfers them with a random direct read or write, and closes the line. Raw client
 * codes are folded into ReturnCode while LastErrorCode keeps a raw code, and ShowErrorMessage
 * turns the final code into at most one message box, guarded by AlreadyShowErr.
 */
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Message;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 通信制御クラス
    /// </summary>
    public partial class PVDCommunicationController
    {

        /// <summary>
        /// Callback shape used by _checkCommProgress: it returns a status code (0 keeps polling)
        /// and writes the current progress into the ref argument.
        /// </summary>
        private delegate int _funcGetProgress(ref int iProgress);

        /// <summary>通信クライアントを保持する。</summary>
        private IMotionCommClientProxy m_CommClient;

        /// <summary>エディタへのアクセス用インターフェース</summary>
        protected IPVDBaseEditorControl m_iBaseEditor;

        /// <summary>
        /// ダイアログへの入出力PVDパラメータデバイス情報
        /// </summary>
        protected PVDCommDeviceController m_cCommDeviceMng;

        /// <summary>表示要素の種類</summary>
        protected uint m_nTargetElementType;

        /// <summary>
        /// ダイアログ定義種別（Helper.DefineDialogKind参照)
        /// </summary>
        protected int m_iDeclType;

        /// <summary>
        /// PvParameter編集機能サポートFuction
        /// </summary>
        protected ST_SUPPORT_FUCTION m_stSupport;

        /// <summary>
        /// PVパラメータデータアクセス用
        /// </summary>
        private PVDParameterDataAccessor m_cDataAccessor;
        /// <summary>
        /// Locale taken from the string resource in Initialize; GetLastErrorMessage passes it to
        /// MessageLoader so communication errors appear in the same language as the UI.
        /// </summary>
        private string m_CultureName;

        /// <summary>
        /// ウィンドウハンドル
        /// </summary>
        private System.IntPtr m_hWndParent;

        /// <summary>
        /// 直近に発生した通信エラー
        /// </summary>
        public int LastErrorCode { get; set; }

        /// <summary>
        /// 通信時のエラーメッセージ表示が行われているかどうか
        /// </summary>
        public bool AlreadyShowErr { get; set; }

        /// <summary>
        /// write動作であるかどうか
        /// </summary>
        public bool IsWrite { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PVDCommunicationController()
        {
            // Every other field is filled only by Initialize, so Initialize has to succeed before
            // ReadWriteOperation, CommOpen or CommClose is called.
            m_CommClient = null;
            m_iBaseEditor = null;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PVDCommunicationController()
        {
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="iBaseEditor"></param>
        /// <param name="dataAccessor"></param>
        /// <param name="ulTopPrjElementID">表示対象任意の要素ID</param>
        /// <param name="iDeclType"></param>
        /// <param name="stSupport">編集機能サポート</param>
        /// <param name="hWndParent">親ウィンドウハンドル</param>
        /// <returns></returns>
        public virtual ReturnCode Initialize(IPVDBaseEditorControl iBaseEditor,
                                     PVDParameterDataAccessor dataAccessor,
                                     ulong ulTopPrjElementID,
                                     int iDeclType,
                                     ST_SUPPORT_FUCTION stSupport,
                                     System.IntPtr hWndParent)
        {
            // Stays Succeed unless the communication client cannot be obtained.
            ReturnCode ret = ReturnCode.Succeed;

            // インスタンス参照を保持
            m_iBaseEditor = iBaseEditor;
            // エディタ機能サポートを保持する
            m_stSupport = stSupport;

            // 他デバイス管理クラスをインスタンス化
            m_cCommDeviceMng = new PVDCommDeviceController(dataAccessor);

            //　定義タイプをダイアログ定義種別を記録
            m_iDeclType = iDeclType;

            //　PVパラメータデータアクセスクラスを記録
            m_cDataAccessor = dataAccessor;

            // 親ウインドウを記録
            m_hWndParent = hWndParent;

            // 各ライブラリより通信クライアントを取得する。
            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                // The proxy is disposed at the end of the using block; only the client taken from
                // it is kept in m_CommClient.
                ICommunicationServiceProxy commService = platformProvider.GetCommunicationService();
                m_CommClient = commService.GetMotionCommClient(2, 90, 1);
                // On this early return the editor, support flags, device controller, accessor and
                // window handle are already stored, but the element type and culture name stay
                // unset.
                if (m_CommClient == null)
                {
                    // 取得したポインタの値によって、ReturnCodeを返却内容を変更。
                    ret = ReturnCode.InternalError;
                    return ret;
                }
            }

            // The element type is kept so ShowErrorMessage can add a project-structure hint when
            // the target is an axis folder or axis group folder.
            IElement ele = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(ulTopPrjElementID);
            m_nTargetElementType = ele.Type;

            m_CultureName = PVDStringResource.Instance.GetCultureName();

            return ret;
        }


        /// <summary>
        /// 読込書込処理
        /// </summary>
        /// <param name="bWrite">書込みを行う場合はtrue</param>
        /// <returns></returns>
        public virtual ReturnCode ReadWriteOperation(bool bWrite)
        {
            // Stays Succeed when the user answers No in the confirmation box, so that case ends
            // with neither a completion nor an error message.
            ReturnCode ret = ReturnCode.Succeed;
            // Set only by the read or write helper after every step succeeds; it alone decides
            // whether the completion box is shown.
            bool bComplete = false;

            // WriteかReadか記録しておく
            IsWrite = bWrite;

            // The progress indicator is disposed in the finally block whatever path is taken.
            Progress progressbar = new Progress();
            try
            {
                // ここでProgressバー表示開始
                string strProcessMessage = "";
                strProcessMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_PREPAREING);

                // Indeterminate progress is shown while instance and parameter information is
                // gathered, before anything touches the device.
                progressbar.BeginProcess(EPROGRESSTYPE.EPT_INDETERMINATE, strProcessMessage);

                // ラベルインスタンス情報の収集
                ret = this._collectLabelInstance();

                if (ret == ReturnCode.Succeed)
                {
                    // 編集要素群を取得する。
                    bool bAlready = false;
                    // The editor fills m_cCommDeviceMng with the parameters to transfer; bAlready
                    // reports whether it has already shown its own error message.
                    ret = m_iBaseEditor.GetSelectedParameter(bWrite, m_cCommDeviceMng, ref bAlready);
                    if (ret != ReturnCode.Succeed)
                    {
                        // The flag is OR-ed in rather than assigned, so an earlier true is never
                        // cleared; while it is true, ShowErrorMessage stays silent and the user
                        // does not get a second box for the same failure.
                        this.AlreadyShowErr = bAlready || this.AlreadyShowErr;
                    }
                    else
                    {
                        // ここでプログレスバー終了
                        progressbar.TerminateProcess();

                        // 読込書込の実行をしてよいかどうかの確認ダイアログを出す
                        string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_TITLE);
                        string strContent = "";
                        // Choose the question for the confirmation box from bWrite.
                        strContent = bWrite ? PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_QUERY_UPDATE_PARAMETER_DATA) :
                                              PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_QUERY_READ_PARAMETER_DATA);
                        // strProcessMessage is reused as the text of the second progress phase,
                        // which spans the actual transfer.
                        strProcessMessage = bWrite ? PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_COMPLETE_WRITE_TEXT) :
                                                     PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_COMPLETE_READ_TEXT);

                        // Button2 (No) is the default, so pressing Enter cancels; any answer other
                        // than No starts the transfer.
                        if (DialogResult.No != MessageBox.Show(strContent, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                        {
                            // ここでProgressバー表示開始
                            progressbar.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.EPT_INDETERMINATE, strProcessMessage);

                            if (bWrite)
                            {
                                ret = this._writeParameterData(ref bComplete);
                            }
                            else
                            {
                                ret = this._readParameterData(ref bComplete);
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failure code already produced by an earlier step is kept; only an exception
                // thrown while ret was still Succeed is mapped to InternalError.
                ret = ret == ReturnCode.Succeed ? ReturnCode.InternalError : ret;
            }
			finally
			{
				// プログレスバー終了
				progressbar.TerminateProcess();
                // TerminateProcess runs here on every path, including after the earlier call once
                // parameters were collected.
                progressbar.Dispose();
            }
            //
            // メッセージ表示
            //
            if (ret == ReturnCode.Succeed)
            {
                // Succeed with bComplete false means the user cancelled, so nothing is shown.
                if (bComplete)
                {
                    //正常完了
                    string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_TITLE);
                    MessageBox.Show(PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_COMPLETE_TEXT), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // 途中でOKは表示しない
                this.ShowErrorMessage(ret);
            }

            // The caller receives the same code that decided which message was shown.
            return ret;
        }

        /// <summary>
        /// メモリ読込処理
        /// </summary>
        /// <remarks>ランダムリード／指定デバイスリード／書込み検証リード</remarks>
        /// <param name="bComplete"></param>
        /// <returns></returns>
        private ReturnCode _readParameterData(ref bool bComplete)
        {
            // Each step runs only while ret is Succeed, so the first failing step's code is the
            // one returned.
            ReturnCode ret = ReturnCode.Succeed;
            // Tracks whether CommClose is needed; it is set only after CommOpen returns Succeed.
            bool bCommOpened = false;

            try
            {
                // 通信オープン処理
                ret = this.CommOpen();
                // CommOpen reports Succeed once PrepareOpen succeeds, even if the line open itself
                // failed, so CommClose runs whenever preparation passed.
                if (ret == ReturnCode.Succeed)
                {
                    bCommOpened = true;

                    // 対象ラベル情報の取得
                    ret = this._readRandomLabelInformation();
                    if (ret == ReturnCode.Succeed)
                    {
                        // 対象Genericパラメータをチェックする。
                        ret = m_cCommDeviceMng.ValidateParameter(false);
                        if (ret == ReturnCode.Succeed)
                        {
                            // 通信対象Genericパラメータを登録する。
                            ST_RANDOMDEVICE stRandomDevice = new ST_RANDOMDEVICE();
                            // RegisterDevice(false, ...) fills the bit, word, double-word and
                            // quad-word name lists that _readDirectRandom sizes its result buffers
                            // from.
                            ret = m_cCommDeviceMng.RegisterDevice(false, ref stRandomDevice);
                            if (ret == ReturnCode.Succeed)
                            {
                                // ラベル情報の取得結果を考慮してのダイレクトリード
                                ret = this._readDirectRandom(ref stRandomDevice);
                                // The values read are first stored in stRandomDevice and only then
                                // copied back to the device controller, and from there to the
                                // grid.
                                if (ret == ReturnCode.Succeed)
                                {
                                    // 取得した結果をアプリケーション変数に反映させる
                                    ret = m_cCommDeviceMng.SetRandomReadValue(stRandomDevice);
                                    if (ret == ReturnCode.Succeed)
                                    {
                                        // パラメータエディタの部分的な更新
                                        ret = m_iBaseEditor.UpdateGridByReadParameter(m_cCommDeviceMng);
                                        if (ret == ReturnCode.Succeed)
                                        {
                                            // Reached only when the read, the copy back and the
                                            // grid update all succeeded.
                                            bComplete = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception is reported as InternalError, replacing a code set by an earlier
                // step.
                ret = ReturnCode.InternalError;
            }
            finally
            {
                // The line is closed in finally, so it is released even after an exception;
                // CommClose's own result is not returned.
                if (bCommOpened)
                {
                    this.CommClose();
                }
            }

            return ret;
        }

        /// <summary>
        /// サーボメモリリード
        /// </summary>
        /// <returns></returns>
        private ReturnCode _readDirectRandom(ref ST_RANDOMDEVICE stRandomDevice)
        {
            // Succeed unless the client returns a nonzero code.
            ReturnCode ret = ReturnCode.Succeed;
            int iReadRst = 0;

            // 結果を格納するための器
            ushort[] wBitDeviceValue = new ushort[stRandomDevice.lstBitDeviceName.Count];
            // Each result buffer has one slot per registered name of its width, so with 3 word
            // names wWordDeviceValue holds 3 entries in the same order.
            ushort[] wWordDeviceValue = new ushort[stRandomDevice.lstWordDeviceName.Count];
            uint[] dwDWordDeviceValue = new uint[stRandomDevice.lstDWordDeviceName.Count];
            // Passed by ref, so the client may return replaced arrays; RegisterReadValue then
            // receives whatever arrays come back.
            ulong[] ddQWordDeviceValue = new ulong[stRandomDevice.lstQWordDeviceName.Count];

            // 通信コマンド発行
            iReadRst = m_CommClient.ReadDirectRandom(
                                        stRandomDevice.lstBitDeviceName.ToArray(),
                                        stRandomDevice.lstWordDeviceName.ToArray(),
                                        stRandomDevice.lstDWordDeviceName.ToArray(),
                                        stRandomDevice.lstQWordDeviceName.ToArray(),
                                        0,
                                        ref wBitDeviceValue,
                                        ref wWordDeviceValue,
                                        ref dwDWordDeviceValue,
                                        ref ddQWordDeviceValue);
            if (iReadRst != 0)
            {
                // A nonzero code becomes CommGenericError, and the raw code is stored in
                // LastErrorCode if none is recorded yet.
                ret = this._convertEsErrCode(iReadRst);
            }
            else
            {
                //読み込んだ値を対応させる
                stRandomDevice.RegisterReadValue(wBitDeviceValue,
                                                 wWordDeviceValue,
                                                 dwDWordDeviceValue,
                                                 ddQWordDeviceValue);
            }

            return ret;
        }

        /// <summary>
        /// メモリ書込処理
        /// </summary>
        /// <param name="bComplete">処理が完了した場合にtrue</param>
        /// <returns></returns>
        private ReturnCode _writeParameterData(ref bool bComplete)
        {
            // Mirrors _readParameterData; the difference is the true argument to validation and
            // registration and the absence of any editor update after writing.
            ReturnCode ret = ReturnCode.Succeed;
            // Set only after CommOpen succeeds, so CommClose is not called when preparation
            // failed.
            bool bCommOpened = false;

            try
            {
                // 通信オープン処理
                ret = this.CommOpen();
                if (ret == ReturnCode.Succeed)
                {
                    bCommOpened = true;

                    // 対象ラベル情報の取得
                    ret = this._readRandomLabelInformation();
                    if (ret == ReturnCode.Succeed)
                    {
                        // 対象Generic予約パラメータ情報をチェックする。
                        ret = m_cCommDeviceMng.ValidateParameter(true);
                        if (ret == ReturnCode.Succeed)
                        {
                            // 通信対象Generic情報を登録する。
                            ST_RANDOMDEVICE stRandomDevice = new ST_RANDOMDEVICE();
                            // With true, RegisterDevice also fills the value lists that
                            // _writeDirectRandom sends next to the names.
                            ret = m_cCommDeviceMng.RegisterDevice(true, ref stRandomDevice);
                            if (ret == ReturnCode.Succeed)
                            {
                                // ランダムメモリライト
                                ret = this._writeDirectRandom(stRandomDevice);
                                if (ret == ReturnCode.Succeed)
                                {
                                    // Completion means only that the write call returned 0;
                                    // nothing is read back here to compare values.
                                    bComplete = true;
                                }
                            }
                        }
                    }
                }
            }
			catch
			{
				// Any exception becomes InternalError, replacing an earlier step's code.
				ret = ReturnCode.InternalError;
			}
			finally
			{
				if (bCommOpened)
				{
					// The close result is ignored so that it cannot hide the transfer result.
					this.CommClose();
				}
			}

            return ret;
        }

        /// <summary>
        /// サーボメモリライト
        /// </summary>
        /// <returns></returns>
        private ReturnCode _writeDirectRandom(ST_RANDOMDEVICE stRandomDevice)
        {
            // Holds the write result despite its name.
            int iReadRst = 0;

            // The name and value lists are passed as parallel arrays per width, so each list of
            // values must line up index by index with its list of names.
            iReadRst = m_CommClient.WriteDirectRandom(
                                        stRandomDevice.lstBitDeviceName.ToArray(),
                                        stRandomDevice.lstWordDeviceName.ToArray(),
                                        stRandomDevice.lstDWordDeviceName.ToArray(),
                                        stRandomDevice.lstQWordDeviceName.ToArray(),
                                        stRandomDevice.lstBitDeviceValue.ToArray(),
                                        stRandomDevice.lstWordDeviceValue.ToArray(),
                                        stRandomDevice.lstDWordDeviceValue.ToArray(),
                                        stRandomDevice.lstQWordDeviceValue.ToArray());
            // 0 gives Succeed; any other code gives CommGenericError and is kept in LastErrorCode
            // unless one is already recorded.
            return this._convertEsErrCode(iReadRst);
        }

        /// <summary>
        /// 通信オープン
        /// </summary>
        /// <returns></returns>
        public virtual ReturnCode CommOpen()
        {
            ST_CNCTDATA stCnctData;
            ST_SESSION_INFO_MANAGE sessionInfo;
            ReturnCode ret = ReturnCode.Succeed;

            // PrepareOpen fills the connection data and session info; any failure there is
            // returned before the client is touched.
            ret = PrepareOpen(out stCnctData, out sessionInfo);
            if (ret != ReturnCode.Succeed)
            {
                return ret;
            }

            // open用構造体作成
            STWECMOPEN_MANAGE stOpen = new STWECMOPEN_MANAGE();
            // The connection data is copied into the open structure. The line is then opened
            // without a CPU name and with a timeout of 65536 / 16 = 4096. The Open result is
            // written directly to LastErrorCode, which replaces any earlier code; the returned
            // ReturnCode carries only PrepareOpen's outcome.
            this._toStOpen(stCnctData, ref stOpen);

            // CPU名指定なし回線オープン
            int lCpuNameFlag = 0;

            // タイムアウト値
            int lTimeOut = 65536;

            // ウインドウハンドルを記録する
            m_CommClient.SetParentWindow(m_hWndParent);

            // 回線オープン
            LastErrorCode = m_CommClient.Open(lCpuNameFlag, lTimeOut / 16, stOpen);

            // リターンコードは無条件に成功とする
            return ret;

        }

        /// <summary>
        /// Reads the connection settings and the current session of the client. It returns Fail
        /// when the service or offline-data proxy is missing, and CommGenericError when the
        /// connection data or the session info cannot be read. m_CommClient must already be set by
        /// Initialize.
        /// </summary>
        protected ReturnCode PrepareOpen(out ST_CNCTDATA stCnctData, out ST_SESSION_INFO_MANAGE sesson)
        {
            sesson = new ST_SESSION_INFO_MANAGE();
            // GetSessionInfo writes the session ID into this array, so it is allocated at 16 bytes
            // before the call.
            sesson.ucSessionID = new byte[16];
            stCnctData = new ST_CNCTDATA();

            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                //通信サービスAPIを取得
                ICommunicationServiceProxy commService = platformProvider.GetCommunicationService();
                if (commService == null)
                {
                    //取得失敗
                    return ReturnCode.Fail;
                }


                // The nested finally blocks run on every return below, so the offline data is
                // handed back and the navigator proxy deleted even after early failure returns.
                try
                {
                    //PC内蔵ボードConnectInfo情報取得Proxy取得
                    IDNavi_PcOfflineDataLiteProxy wrcnctproxy =
                        commService.GetDNavi(2, 90).GetDNavi_PcOfflineDataProxy();
                    // Returning here still runs the outer finally, so DeleteDNavi is called
                    // although no offline data was taken.
                    if (wrcnctproxy == null)
                    {
                        return ReturnCode.Fail;
                    }

                    try
                    {
                        //通信基本情報獲得
                        LastErrorCode = wrcnctproxy.GetConnectionData(ref stCnctData);
                        // The nonzero code stays in LastErrorCode, where a CommGenericError
                        // message later looks it up.
                        if (LastErrorCode != 0)
                        {
                            return ReturnCode.CommGenericError;
                        }

                        // A false result records no code in LastErrorCode, so the generic message
                        // depends on whatever code was stored before.
                        if(!m_CommClient.GetSessionInfo(ref sesson.wSessionNo, sesson.ucSessionID))
                        {
                            return ReturnCode.CommGenericError;
                        }
                    }
                    finally
                    {
                        //ProxyをOFFLINE側へ返す。
                        wrcnctproxy.ReleasePcOfflineData();
                    }
                }
                finally
                {
                    //DNAVI_PC_PCOFFLINEのProxyを解放する。
                    commService.DeleteDNavi(2, 90);
                }
            }

            // Reached only after both the connection data and the session info were read.
            return ReturnCode.Succeed;
        }


        /// <summary>
        /// 通信クローズ
        /// </summary>
        /// <returns>戻り値</returns>
        public virtual ReturnCode CommClose()
        {
            // CPUと接続を切断
            int iCloseRst = m_CommClient.Close();
            // Same mapping as the transfers: nonzero gives CommGenericError and is kept in
            // LastErrorCode only if none is recorded yet.
            return this._convertEsErrCode(iCloseRst);
        }

        /// <summary>
        /// 通信中断を実行する。
        /// </summary>
        /// <param name="funcIsAccess"></param>
        /// <param name="funcGetProgress"></param>
        /// <returns>戻り値</returns>
        private int _checkCommProgress(System.Func<int> funcIsAccess, _funcGetProgress funcGetProgress)
        {
            // 終了確認
            int iClientResult = 0;
            // Filled by funcGetProgress on each pass; the value is not returned.
            int iProgress = 0;
            int iRet = 0;

            // 0 means the transfer is already finished, so 0 is returned without waiting.
            iRet = funcIsAccess();                                       // 転送中か
            // This value is treated as still in progress; any other nonzero value is returned at
            // once as an error.
            if (268435468 == iRet)
            {
                do
                {
                    // Polling every millisecond; the loop has no iteration limit and ends only on
                    // 0 from funcIsAccess, another code from it, or a nonzero progress result.
                    System.Threading.Thread.Sleep(1);
                    iRet = funcIsAccess();                               // 転送完了したか
                    if (iRet == 0)
                    {
                        break;                                                   // 正常終了
                    }
                    // Example: funcIsAccess returns the in-progress value, then 5; the second
                    // value ends the loop and 5 is returned.
                    if (268435468 != iRet)                                      // 進捗取得エラー
                    {
                        iClientResult = iRet;
                        break;
                    }
                    // A nonzero code from the progress callback ends the loop and is returned as
                    // the result.
                    iClientResult = funcGetProgress(ref iProgress);                  // 進捗状況取得
                } while (iClientResult == 0);
            }
            else if (iRet != 0)                                             // 進捗取得エラー
            {
                iClientResult = iRet;
            }

            // 0 means the transfer finished; any other value is the first error seen.
            return iClientResult;
        }

        /// <summary>
        /// 最後に発生した通信エラーのメッセージを返す
        /// </summary>
        /// <param name="szErrorMessage">エラーメッセージ文字列</param>
        /// <param name="icon">MessageBox形式情報(アイコン)</param>
        /// <param name="buttons">MessageBox形式情報(ボタン)</param>
        public void GetLastErrorMessage(ref string szErrorMessage, ref MessageBoxIcon icon, ref MessageBoxButtons buttons)
        {
            // The loader is disposed after the lookup; it may also change the icon and buttons
            // passed in by ref.
            using (MessageLoader mes = new MessageLoader(MessageType.Communication))
            {
                // Uses the culture saved in Initialize, so this needs Initialize to have reached
                // that step.
                mes.SetLocale(m_CultureName);
                // Looks up the text for LastErrorCode, the raw code kept by the conversions and by
                // PrepareOpen and CommOpen.
                mes.GetErrorMessageString(LastErrorCode, ref szErrorMessage, ref icon, ref buttons);
            }
        }

        /// <summary>
        /// 通信関数の戻り値を共通化されたReturnCodeに変更
        /// </summary>
        /// <param name="iCommReturnCode"></param>
        /// <returns></returns>
        private ReturnCode _convertEsErrCode(int iCommReturnCode)
        {
            ReturnCode ret = ReturnCode.Succeed;
            // Any nonzero code, not only a known one, becomes CommGenericError.
            if (iCommReturnCode != 0)
            {
                ret = ReturnCode.CommGenericError;

                // 異常時のエラーコードを別の値に差替え不可
                if (this.LastErrorCode == 0)
                {
                    // Only the first failure after LastErrorCode was last cleared is kept; for
                    // example, with LastErrorCode 0, codes 5 and then 7 leave it at 5, and both
                    // calls return CommGenericError.
                    this.LastErrorCode = iCommReturnCode;
                }
            }
            return ret;
        }

        /// <summary>
        /// ラベルインスタンス情報収集
        /// </summary>
        /// <returns></returns>
        protected virtual ReturnCode _collectLabelInstance()
        {
            // This implementation never changes ret, so it always returns Succeed, even for an
            // empty selection.
            ReturnCode ret = ReturnCode.Succeed;

            // InstanceJsonはサポートしていない
            m_cCommDeviceMng.SupportInstanceJson = false;

            // The editor fills this map; the key is the instance position and the value carries
            // the instance name.
            System.Collections.Generic.Dictionary<int, SELECTED_INSTANCE> dic = new System.Collections.Generic.Dictionary<int, SELECTED_INSTANCE>();
            m_iBaseEditor.GetSelectedInstance(ref dic);

            // With an empty map no instance info is added and the method still succeeds.
            foreach (System.Collections.Generic.KeyValuePair<int, SELECTED_INSTANCE> item in dic)
            {
                CommInstanceInfo cCommInstanceInfo = new CommInstanceInfo();

                cCommInstanceInfo.Name = item.Value.szInstanceName;
                // The dictionary key becomes the position, so positions are unique per call.
                cCommInstanceInfo.iPos = item.Key;
                // Every collected instance is marked valid here.
                cCommInstanceInfo.bIsValid = true;

                m_cCommDeviceMng.AddInstanceInfo(cCommInstanceInfo);
            }

            return ret;
        }

        /// <summary>
        /// Copies the connection data field by field into the open structure passed by ref; most
        /// names match one to one.
        /// </summary>
        private void _toStOpen(ST_CNCTDATA connectInfo, ref STWECMOPEN_MANAGE stOpen)
        {
            stOpen.lBaudRate = connectInfo.lBaudRate;
            stOpen.lBufferSize = connectInfo.lBufferSize;
            stOpen.lConnectChannelNumber = connectInfo.lConnectChannelNumber;
            stOpen.lConnectUnitNumber = connectInfo.lConnectUnitNumber;
            stOpen.lControl = connectInfo.lControl;
            stOpen.lCpuTimeOut = connectInfo.lCpuTimeOut;
            stOpen.lCpuType = connectInfo.lCpuType;
            stOpen.lDataBits = connectInfo.lDataBits;
            stOpen.lDestinationIONumber = connectInfo.lDestinationIONumber;
            stOpen.lDestinationPortNumber = connectInfo.lDestinationPortNumber;
            stOpen.lDidPropertyBit = connectInfo.lDidPropertyBit;
            stOpen.lDsidPropertyBit = connectInfo.lDsidPropertyBit;
            stOpen.lIntelligentPreferenceBit = connectInfo.lIntelligentPreferenceBit;
            stOpen.lIONumber = connectInfo.lIONumber;
            stOpen.lMultiDropChannelNumber = connectInfo.lMultiDropChannelNumber;
            stOpen.lNetworkNumber = connectInfo.lNetworkNumber;
            stOpen.lPacketType = connectInfo.lPacketType;
            stOpen.lParity = connectInfo.lParity;
            stOpen.lPortNumber = connectInfo.lPortNumber;
            stOpen.lProtocolType = connectInfo.lProtocolType;
            stOpen.lSourceNetworkNumber = connectInfo.lSourceNetworkNumber;
            stOpen.lSourceStationNumber = connectInfo.lSourceStationNumber;
            stOpen.lStationNumber = connectInfo.lStationNumber;
            stOpen.lStopBits = connectInfo.lStopBits;
            stOpen.lStructSize = connectInfo.lStructSize;
            stOpen.lSumCheck = connectInfo.lSumCheck;
            stOpen.lThroughNetworkType = connectInfo.lThroughNetworkType;
            stOpen.lTimeOut = connectInfo.lTimeOut;
            stOpen.lUnitNumber = connectInfo.lUnitNumber;
            stOpen.lUnitType = connectInfo.lUnitType;
            // The host address and device set are the two fields whose names differ between the
            // structures.
            stOpen.szHostAddress = connectInfo.lpszHostAddress;
            stOpen.wDeviceSet = connectInfo.usDeviceSet;
        }

        /// <summary>
        /// Shows at most one box for errorCode and returns the user's answer, or OK when nothing is
        /// shown. Codes with no branch below leave the message empty, so nothing is shown for them.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowErrorMessage(ReturnCode errorCode)
        {
            DialogResult ret = DialogResult.OK;
            string strMessage = "";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;

            // Once any box has been shown, by this method or by the editor reporting bAlready,
            // later calls return OK without showing anything.
            if (AlreadyShowErr)
            {
                return ret;
            }

            // 読込／書込の語
            System.Func<string> funcGetWordReadWrite =
            delegate()
            {
                // IsWrite is set by ReadWriteOperation, so the word matches the last operation
                // started.
                string strWord = "";
                strWord = IsWrite ? PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_WRITE_PARAMETER) :
                                                     PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_READ_PARAMETER);
                return strWord;
            };

            if(ReturnCode.CommUnSupportJson == errorCode)
            {
                // The read or write word is placed into the template with string.Format.
                string strTemplate = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_UNSUPPORT_JSON);
                
                string strWord = funcGetWordReadWrite();
                strMessage = string.Format(strTemplate, strWord);
            }
            else if(ReturnCode.CommReadJsonFailure == errorCode)
            {
                string strTemplate = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_FAIL_READ_JSON);

                string strWord = funcGetWordReadWrite();
                strMessage = string.Format(strTemplate, strWord);
            }
            else if(ReturnCode.CommNoEditableData == errorCode)
            {
                strMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_NO_EDITABLE_DATA);
            }
            else if(ReturnCode.CommParameterInvalid == errorCode)
            {
                // Builds the message from the invalid-parameter text followed by the
                // check-parameter and check-network hints.
                string strTemplate = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_PARAMETER_INVALID_1);
                string strTemp = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_CHECK_PARAMETER);
                strMessage = strTemplate + strTemp;

                strTemp = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_CHECK_NETWORK_SETTING);
                strMessage += strTemp;

                // Compares against the element type stored in Initialize; only axis folders and
                // axis group folders get the extra project-structure line.
                if ((uint)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.AxisFolder == m_nTargetElementType ||
                        (uint)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.AxisGroupFolder == m_nTargetElementType)
                {
                    strTemp = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_CHECK_PROJECT_STRUCTURE);
                    strMessage = strMessage + "\n" + strTemp;
                }
            }
            else if (ReturnCode.CommReadValueInvalidPartial == errorCode) 
            {
                // The partial and all-invalid read results have separate texts.
                strMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_NO_VALID_DATA);
            }
            else if (ReturnCode.CommReadValueInvalidAll == errorCode) 
            {
                strMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_NO_READED_DATA);
            }
            else if (ReturnCode.CommReadValueMismatch == errorCode) 
            {
                strMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_MISMATCH_READED_DATA);
            }
            else if (ReturnCode.CommWriteValueMismatch == errorCode) 
            {
                strMessage = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_MISMATCH_WRITED_DATA);
            }
			else if (ReturnCode.CommGenericError == errorCode)
			{
				// Only this branch may change the icon and buttons; every other branch uses OK
				// with the Asterisk icon.
				this.GetLastErrorMessage(ref strMessage, ref icon, ref buttons);
			}

            // Empty only when errorCode had no matching branch, or the loader returned no text.
            if (0 < strMessage.Length)
            {
                string strTitle = PVDStringResource.Instance.GetString(GXW3StringID.IDS_STR_COMM_TITLE);
                ret = MessageBox.Show(strMessage, strTitle, buttons, icon);
                // Set after showing, so a later call, including one from ReadWriteOperation's
                // final step, shows nothing more.
                this.AlreadyShowErr = true;
            }

            return ret;
        }
    };
}
