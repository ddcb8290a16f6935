/*
 * Runs one axis trace on the connected CPU through the base class's transfer calls. RunTrace runs
 * RunTraceStartAndWait, then MonitoringTrace, then RunTraceStop. Starting finds the trace area
 * base m_dwTrAreaBase in InitCommunication, writes the header and four axis slots in
 * WriteTraceCond, then writes a start request; the area reads and writes all take their addresses
 * from that base, so InitCommunication must succeed first. m_wDetailStatus carries the phase
 * between calls: 2 after a start request, 5 once a stop is seen or requested, 6 while data is
 * read, 7 after a full read and 9 for a stop in any other phase. Progress, errors and phase
 * changes reach m_lpTargetWnd as posted messages, and most steps Open and Close the connection
 * around their own transfers.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// Keeps trace state for four slots in m_stTraceInfo. Each slot's stIntelliTraceSetting.wAxis
    /// is a one-based axis number, and zero marks the slot unused. WriteTraceCond places slots on
    /// the device by this number, and RunTraceReadData counts and skips axes by it.
    /// </summary>
    public class TraceCabAxis : TraceCabBase
    {

        #region define
        /// <summary>
        /// Boolean aliases, so comparisons read as Open() == FALSE; they behave exactly as true and
        /// false.
        /// </summary>
        private const Boolean TRUE = true;
        private const Boolean FALSE = false;

        #endregion

        #region valuable
        /// <summary>軸トレース情報</summary>
        TraceStr.ST_INTELLI_AXISTRACE_INFO[] m_stTraceInfo;
        #endregion
        #region "public"
        //--------------
        public TraceCabAxis()
            :
            base()
        {
            //軸トレース情報セット
            m_stTraceInfo = new TraceStr.ST_INTELLI_AXISTRACE_INFO[4];
            // Every slot gets a fresh buffer, so WriteTraceCond and RunTraceReadData can read
            // stIntelliTraceSetting on any of the four entries.
            for (Int32 i = 0; i < m_stTraceInfo.Length; i++)
            {
                this.m_stTraceInfo[i] = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLI_AXISTRACE_INFO>();
            }
        }
        //------------------
        // 初期化処理
        //------------------
        public override UInt32 Initialize(TraceCabMng lpgd2CabMng, TraceThreadComm lpgd2ThreadComm, TraceData lpgd2IntelliTraceData, Form lpWnd)
        {
            TraceCabBase.ASSERT(lpgd2CabMng != null);
            TraceCabBase.ASSERT(lpgd2ThreadComm != null);
            TraceCabBase.ASSERT(lpgd2IntelliTraceData != null);
            TraceCabBase.ASSERT(lpWnd != null);

            UInt32 errorCode = 0x00;

            // A failed base initialization is torn down at once through Terminate, and the base
            // error code is still returned to the caller.
            errorCode = base.Initialize(lpgd2CabMng, lpgd2ThreadComm, lpgd2IntelliTraceData, lpWnd);
            if (errorCode != 0)
            {
                Terminate();
            }

            return errorCode;
        }
        //------------------
        // 終了処理
        //------------------
        public override UInt32 Terminate()
        {
            // Adds no axis-specific cleanup; all teardown is in the base class.
            return base.Terminate();
        }

        #endregion
        #region "protected"
        //------------------
        // 処理・軸トレース条件書き込み
        //------------------
        protected UInt32 WriteTraceCond()
        {
            // Writes the trace conditions in a fixed order: the common header, then one settings
            // block for each of the four device slots. It must run after InitCommunication,
            // because WriteCommonCondData and WriteAxisInf return false while m_dwTrAreaBase is
            // zero. Every exit path closes the connection.
            UInt32 errorCode = 0x00;
            UInt16 wIO = 0x0000;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            if (Open() == FALSE)
            {
                //上位エラーコードセット
                errorCode = m_dwLastCabErrorCode;
                Close();
                return errorCode;
            }

            TraceStr.ST_INTELLI_TRACE_AXIS_IF stAxis = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLI_TRACE_AXIS_IF>();


            // When the data object supplies no header, 0x86302001 is returned before anything has
            // been written.
            if (m_gd2IntelliTraceData.GetTraceAxisIF(ref stAxis) == FALSE)
            {
                errorCode = 0x86302001;
                Close();
                return errorCode;
            }

            // WriteCommonCondData can return false before any transfer, for example when the base
            // address is zero. A zero m_dwLastCabErrorCode therefore falls back to 0x86302001 so
            // that the failure is not returned as success.
            if (WriteCommonCondData(wIO, stAxis) == FALSE)
            {
                if (m_dwLastCabErrorCode != 0)
                {
                    errorCode = m_dwLastCabErrorCode;
                }
                else
                {
                    errorCode = 0x86302001;
                }

                Close();
                return errorCode;
            }

            // スレッド終了チェック
            errorCode = CheckThreadEvent();
            if (errorCode != 0)
            {
                Close();
                return errorCode;
            }

            // 軸サンプリング条件
            for (int i = 0; i < 4; i++)
            {
                // The return value is not checked, so each slot keeps whatever the data object
                // placed in it, including a zero wAxis for an unused axis.
                m_gd2IntelliTraceData.GetTraceSettingIF((UInt16)i, ref m_stTraceInfo[i].stIntelliTraceSetting);
            }

            //現在の設定を確認する（歯抜けは球詰めする）
            for (ushort n = 0; n < 4; n++)
            {
                // Device slot n takes the setting whose wAxis equals n + 1, whichever array index
                // holds it. Example: wAxis 3 at index 0 and wAxis 1 at index 1 put index 1 in slot
                // 0 and index 0 in slot 2, and slots 1 and 3 get blank settings.
                TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstIntelliTraceSettingsIF = null;

                for (int nAxis = 0; nAxis < 4; nAxis++)
                {
                    if (n + 1 == m_stTraceInfo[nAxis].stIntelliTraceSetting.wAxis)
                    {
                        lpstIntelliTraceSettingsIF = m_stTraceInfo[nAxis].stIntelliTraceSetting;
                        break;
                    }
                }

                if (lpstIntelliTraceSettingsIF != null)
                {
                    //存在する軸設定を登録
                    if (WriteAxisInf(wIO, n, lpstIntelliTraceSettingsIF) == FALSE)
                    {
                        errorCode = m_dwLastCabErrorCode;
                        break;
                    }
                }
                else
                {
                    //存在しない軸設定を登録する
                    TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstNoIntelliTraceSettingsIF = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLI_TRACE_SETTINGS_IF>();
                    // An all-default block is written to an unmatched slot, so that device slot
                    // does not keep settings written earlier.
                    if (WriteAxisInf(wIO, n, lpstNoIntelliTraceSettingsIF) == FALSE)
                    {
                        errorCode = m_dwLastCabErrorCode;
                        break;
                    }
                }

                // スレッド終了チェック
                errorCode = CheckThreadEvent();
                // A write failure or a thread event ends the loop, and errorCode carries that
                // result out through the single Close below.
                if (errorCode != 0)
                {
                    break;
                }
            }

            Close();
            return errorCode;
        }

        //---------------------------------------------------------------
        //機能概要： トレースの状態を監視する
        //
        //引数説明： なし
        //
        //戻り値： 成功時 (bool)TRUE / エラー時 (bool)FALSE
        //
        //解説   ： 監視の途中でキャビネクライアント通信エラー等が発生した場合も
        //          その旨を画面に通知し終了する
        //---------------------------------------------------------------
        protected Boolean MonitoringTrace()
        {
            // Polls the trace status word about every 100 ms, after one CPU-error check and one
            // Open. Polling stops when a stop is seen, a read fails, the thread is told to end, or
            // m_wDetailStatus is already 5 because it was set elsewhere, such as by RunTraceStop.
            // The return value decides whether RunTrace goes on to RunTraceStop.
            Boolean bRet = true;
            UInt32 errorCode = 0x00;
            UInt16 wStatus = 0x0000;
            Boolean bPostTraceStarted = false;
            Boolean bCpuErr = false;

            UInt16 wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            // 通信モード設定
            // CPUエラーチェック
            errorCode = GetCPUErr(ref bCpuErr);
            // A GetCPUErr result of 0x1000 is not stored in m_dwLastCabErrorCode, while any other
            // nonzero result is stored. Either way the loop is skipped and the code is posted with
            // 0x0409 at the end.
            if (errorCode != 0)
            {
                if (errorCode != 0x1000)
                {
                    m_dwLastCabErrorCode = errorCode;
                }
            }
            else if (bCpuErr == true)
            {
                // A reported CPU error becomes 0x86302006, and the connection is never opened.
                errorCode = 0x86302006;
            }
            else
            {
                // キャビネクライアント通信モード設定
                bRet = Open();
                if (bRet == false)
                {
                    errorCode = m_dwLastCabErrorCode;
                }
                else
                {
                    //トレース状態取得ループ
                    while (true)
                    {

                        // ■終了確認
                        if (this.m_wDetailStatus == 5)
                        {
                            // This is checked first on each pass, so a stop recorded elsewhere
                            // ends polling without another status read.
                            break;
                        }

                        bRet = ReadTraceStatus(wIO, ref wStatus);
                        if (bRet == false)
                        {
                            errorCode = m_dwLastCabErrorCode;
                            break;
                        }

                        //トレーシング中
                        if (bPostTraceStarted == false)
                        {
                            // WM_TRACESTART処理
                            if (wStatus == 85 || wStatus == 0)
                            {
                                // bPostTraceStarted keeps later passes from posting 0x040E again
                                // or resetting the start time. Status 0 also counts as started, so
                                // a trace that has already stopped at the first read still reports
                                // a start before its stop.
                                ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040E, 0);
                                bPostTraceStarted = true;
                                SetStartTime(); //開始時間の登録
                            }
                        }

                        //正常停止検出
                        if (wStatus == 0)
                        {
                            //終了ステータスに遷移
                            this.m_wDetailStatus = 5;
                            // Status 0 is the normal end. Phase 5 lets RunTraceStop go straight to
                            // reading data instead of sending a stop request.
                            break;
                        }

                        // スレッド終了チェック
                        errorCode = CheckThreadEvent();
                        if (errorCode != 0)
                        {
                            break;
                        }

                        // Sets the poll interval. CheckLimitTime runs after each sleep, and its
                        // result is not read here.
                        Thread.Sleep(100);

                        //制限時間チェック処理
                        CheckLimitTime();

                    }//while(true)
                }
            }

            // Close runs on every path, including after a failed Open. A nonzero errorCode is
            // posted with 0x0409 and forces a false return; otherwise 0x040B is posted with 0.
            Close();
            if (errorCode != 0)
            {
                //呼び出し先に通知
                ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                bRet = FALSE;
            }
            else
            {
                ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040B, 0);
            }
            return bRet;
        }

        //------------------
        // 処理・軸トレース実行
        //------------------
        public override UInt32 RunTrace()
        {
            // RunTraceStop is skipped when starting fails or MonitoringTrace returns false. In the
            // second case RunTrace still returns 0, and the failure reaches the window only
            // through the message MonitoringTrace posted. After a normal stop the phase is 5, so
            // RunTraceStop reads the data.
            UInt32 errorCode = 0x00;

            // トレース処理開始要求待ちループ処理
            errorCode = RunTraceStartAndWait();

            // トレース処理ループ
            if ((errorCode == 0x00) && (MonitoringTrace() == TRUE))
            {
                errorCode = RunTraceStop();
            }

            return errorCode;
        }
        //------------------
        // 処理・軸トレース起動待ち
        //------------------
        public override UInt32 RunTraceStartAndWait()
        {
            // Each step runs only if every earlier step returned 0, so errorCode holds the first
            // failure. NeoWhoAreYou comes first, then InitCommunication sets m_dwTrAreaBase, then
            // WriteTraceCond uses that base, and the start request comes last.
            UInt32 errorCode = 0x00;
            UInt16 wIO = 0x0000;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            // ホスト登録
            // （CPU－>GD²引渡し用エリアの先頭アドレスを取得する）
            if (NeoWhoAreYou() == false)
            {
                // NeoWhoAreYou is expected to have recorded a nonzero code when it fails, and that
                // code is returned as is.
                TraceCabBase.ASSERT(m_dwLastCabErrorCode != 0);
                errorCode = m_dwLastCabErrorCode;
            }
            else
            {
                // 通信モード設定
                errorCode = InitCommunication();

                // スレッド終了チェック
                if (errorCode == 0)
                {
                    errorCode = CheckThreadEvent();
                }

                // トレース条件セット
                if (errorCode == 0)
                {
                    errorCode = WriteTraceCond();
                }

                // スレッド終了チェック
                if (errorCode == 0)
                {
                    errorCode = CheckThreadEvent();
                }

                // A successful start request sets phase 2, which RunTraceStop answers with a stop
                // request. A failed request leaves the phase unchanged.
                if (errorCode == 0)
                {
                    // 進捗100%を呼出し先に通知
                    ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040A, 100);

                    // トレース開始要求
                    if (RequestTraceStart(wIO) == FALSE)
                    {
                        errorCode = m_dwLastCabErrorCode;
                    }
                    else
                    {
                        //ここまで進めばトレース開始を待つ
                        m_wDetailStatus = 2;
                    }
                }
            }

            if (errorCode != 0)
            {
                // 0x86301009 posts both 0x040D and 0x0409. 0x86301006 posts only 0x040D. Any other
                // nonzero code posts only 0x0409 with the code.
                if (errorCode == 0x86301009 || errorCode == 0x86301006)
                {
                    ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040D, 0);
                }
                if (errorCode != 0x86301006)
                {
                    ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                }
            }

            return errorCode;
        }
        //------------------
        // 処理・軸トレースデータ読出し
        //------------------
        public override UInt32 RunTraceReadData()
        {
            // Reads each used axis's samples in chunks of up to 100 into the array the data object
            // gives for that axis, and posts progress as 0x040C. It runs only in phase 5 and
            // returns 0x1000 otherwise. The phase becomes 6 while reading and 7 once every used
            // axis is read.
            TraceCabBase.ASSERT(m_lpTargetWnd != null);

            UInt32 errorCode = 0x00;
            TraceStr.ST_INTELLI_AXISTRACE_INFO lpstTraceInfo;
            UInt16 wIO = 0x0000;
            Int32 axisCount = 0;
            Int32 nDivAllSize = 0;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            if (m_wDetailStatus != 5)
            {
                return 0x1000;
            }

            // 軸トレース情報


            for (int j = 0; j < 4; j++)
            {
                // This pass counts slots with a nonzero wAxis into axisCount, which scales the
                // progress divisor, and assigns starting read values through lpstTraceInfo.
                lpstTraceInfo = m_stTraceInfo[j];
                if (lpstTraceInfo.stIntelliTraceSetting.wAxis != 0)
                {
                    axisCount++;
                }
                lpstTraceInfo.dwReadStart = 0;
                lpstTraceInfo.dwReadEnd = 0;
                lpstTraceInfo.wReadRange = 100;
                lpstTraceInfo.nDataSize = 0;
                lpstTraceInfo.nRedDataSize = 0;
            }

            // トレース格納先確保
            UInt32 dwTraceDataMaxSize = Getgd2IntelliTraceData().GetDataMaxSize();

            // Phase 6 is set before the parameter refresh. Any failure from here on leaves the
            // phase at 6, so a later RunTraceStop falls to its default case.
            m_wDetailStatus = 6;

            // UpdateAxisParam refreshes the axis unit parameters in the data object first, and its
            // failure ends the call before any trace data is fetched.
            if (UpdateAxisParam() == FALSE)
            {
                errorCode = m_dwLastCabErrorCode;
                Close();
                return errorCode;
            }

            // 共用メモリ
            Boolean bCpuErr = false;
            // Unlike in InitCommunication, a 0x1000 result is returned as it is here; only other
            // codes are stored in m_dwLastCabErrorCode.
            errorCode = GetCPUErr(ref bCpuErr);
            if (errorCode != 0)
            {
                if (errorCode != 0x1000)
                {
                    m_dwLastCabErrorCode = errorCode;
                }
                Close();
                return errorCode;
            }
            if (bCpuErr == true)
            {
                errorCode = 0x86302006;
                Close();
                return errorCode;
            }

            // キャビネクライアント通信モード設定
            if (Open() == FALSE)
            {
                errorCode = m_dwLastCabErrorCode;
                Close();
                return errorCode;
            }

            // 軸トレース情報
            for (int j = 0; j < 4; j++)
            {
                // The destination array is chosen by j, while the device slot is wAxis - 1, the
                // same mapping WriteTraceCond used.
                lpstTraceInfo = m_stTraceInfo[j];
                if (lpstTraceInfo.stIntelliTraceSetting.wAxis != 0)
                {
                    //軸位置取得
                    TraceStr.ST_INTELLI_TRACE_SETTINGS_IF stIntelliTraceSettingsIF = lpstTraceInfo.stIntelliTraceSetting;

                    //トレースデータ取得ポインタ作成
                    Int64[] rn64DataArea = m_gd2IntelliTraceData.GetAxisTraceDataPtr(j);
                    TraceCabBase.ASSERT(rn64DataArea != null);

                    if (ReadAxisInf(wIO, (UInt16)(lpstTraceInfo.stIntelliTraceSetting.wAxis - 1),ref stIntelliTraceSettingsIF) == FALSE)
                    {
                        errorCode = m_dwLastCabErrorCode;
                        break;
                    }

                    // Both points must be below dwTraceDataMaxSize. A point outside that range
                    // stops all reading with 0x86302003.
                    if (dwTraceDataMaxSize - 1 < stIntelliTraceSettingsIF.dwFrontPoint ||
                        dwTraceDataMaxSize - 1 < stIntelliTraceSettingsIF.dwEndPoint ||
                        stIntelliTraceSettingsIF.dwFrontPoint < 0 ||
                        stIntelliTraceSettingsIF.dwEndPoint < 0)
                    {
                        errorCode = 0x86302003;
                        break;
                    }

                    // The samples form a ring of dwTraceDataMaxSize entries. With front point 0
                    // there is no wrap: front 0 and end 99 give 100 samples. Otherwise the count
                    // runs from the front to the ring's end, then from 0 to the end point: size
                    // 1000, front 900, end 50 gives 50 + (1000 - 900) + 1 = 151.
                    if (stIntelliTraceSettingsIF.dwFrontPoint == 0)
                    {
                        lpstTraceInfo.nDataSize = (Int32)(stIntelliTraceSettingsIF.dwEndPoint - stIntelliTraceSettingsIF.dwFrontPoint) + 1;
                    }
                    else
                    {
                        lpstTraceInfo.nDataSize = (Int32)((stIntelliTraceSettingsIF.dwEndPoint) + (dwTraceDataMaxSize - stIntelliTraceSettingsIF.dwFrontPoint)) + 1;
                    }

                    // Reading starts at the stored front point. The stored setting is renumbered
                    // to run from 0 to nDataSize - 1, which matches how the samples are placed
                    // from index 0.
                    lpstTraceInfo.dwReadStart = lpstTraceInfo.stIntelliTraceSetting.dwFrontPoint;
                    lpstTraceInfo.stIntelliTraceSetting.dwFrontPoint = 0;
                    lpstTraceInfo.stIntelliTraceSetting.dwEndPoint = (UInt32)(lpstTraceInfo.nDataSize - 1);

                    //軸の分割サイズ確定
                    nDivAllSize = lpstTraceInfo.nDataSize * axisCount;

                    // nDivAllSize is this axis's sample count times axisCount and serves as the
                    // total for progress. Example: 2 used axes of 500 samples give 1000, and after
                    // 300 samples read across the slots 0x040C carries 30. rn64TraceDataAreaPoint
                    // counts samples already placed and starts at 0 for each axis.
                    Int32 rn64TraceDataAreaPoint = 0;
                    while (lpstTraceInfo.nDataSize > lpstTraceInfo.nRedDataSize)
                    {
                        TraceCabBase.ASSERT(nDivAllSize != 0);

                        //読み込み進捗をプログレスバーに通知
                        UInt32 wProgress = 0;
                        Int32 nRedDataSize = 0;
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            nRedDataSize += m_stTraceInfo[i2].nRedDataSize;
                        }
                        wProgress = (UInt32)((100 * nRedDataSize) / nDivAllSize);
                        if (wProgress >= 100)
                        {
                            // Progress is capped at 99 inside the loop, so 100 is posted only
                            // after every axis is read.
                            wProgress = 100 - 1;
                        }
                        ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040C, wProgress);

                        // 読み込みオフセットがはみ出していれば最大100品単位で読み込む
                        lpstTraceInfo.wReadRange = 100;
                        // Each chunk starts at 100 samples, then shrinks to stay inside the ring
                        // and within what is left. With size 1000: start 950 gives 50, the next
                        // start of 1000 wraps to 0, and with 30 samples left the chunk is 30.
                        if (lpstTraceInfo.dwReadStart >= dwTraceDataMaxSize)
                        {
                            lpstTraceInfo.dwReadStart = 0;
                            lpstTraceInfo.wReadRange = 100;
                        }
                        if (lpstTraceInfo.dwReadStart + 100 > dwTraceDataMaxSize)
                        {
                            lpstTraceInfo.wReadRange = (UInt16)(dwTraceDataMaxSize - lpstTraceInfo.dwReadStart);
                        }
                        // リードレンジが未リード分の読み込みデータサイズを超えているとき？
                        if (lpstTraceInfo.wReadRange > (lpstTraceInfo.nDataSize - lpstTraceInfo.nRedDataSize))
                        {
                            lpstTraceInfo.wReadRange = (UInt16)(lpstTraceInfo.nDataSize - lpstTraceInfo.nRedDataSize);
                        }

                        // ランダム取得
                        if (ReadAxisTraceData(wIO, (UInt16)(lpstTraceInfo.stIntelliTraceSetting.wAxis - 1), lpstTraceInfo, ref rn64DataArea, ref rn64TraceDataAreaPoint) == FALSE)
                        {
                            errorCode = m_dwLastCabErrorCode;
                            break;
                        }
                        // After each successful chunk, the read count, ring position and
                        // destination index all advance by the chunk size. The loop ends once
                        // nRedDataSize reaches nDataSize.
                        lpstTraceInfo.nRedDataSize += (Int32)lpstTraceInfo.wReadRange;
                        lpstTraceInfo.dwReadStart += lpstTraceInfo.wReadRange;
                        rn64TraceDataAreaPoint = rn64TraceDataAreaPoint + lpstTraceInfo.wReadRange;
                    }
                    if (errorCode != 0)
                    {
                        break;
                    }
                    // The settings read from the device go back to the data object for slot j only
                    // after all of that axis's samples were read.
                    m_gd2IntelliTraceData.SetTraceSettingIF(j, stIntelliTraceSettingsIF);
                }
            }

            //エラーが無ければ
            if (errorCode == 0)
            {
                // Phase 7 and the final 100 progress message are reached only when every used axis
                // was read without error.
                m_wDetailStatus = 7;

                // 進捗100%を呼出し先に通知
                ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040C, 100);
            }

            Close();
            return errorCode;
        }

        //------------------
        // 処理・軸トレース停止
        //------------------
        public override UInt32 RunTraceStop()
        {
            // Acts by phase. For 2 to 4 it checks the CPU and requests a stop, moving to phase 5
            // without reading. For 5 it reads the data. Any other phase becomes 9, posts 0x040D
            // and returns 0. Errors in the first two branches are posted with 0x0409, except a
            // 0x1000 CPU-check result, which is returned without posting.
            TraceCabBase.ASSERT(m_lpTargetWnd != null);

            UInt32 errorCode = 0x00;
            Boolean bCpuErr = false;
            UInt16 wIO = 0x0000;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            switch (m_wDetailStatus)
            {
                case 2:
                case 3:
                case 4:
                    // 共用メモリ
                    errorCode = GetCPUErr(ref bCpuErr);
                    if (errorCode != 0)
                    {
                        if (errorCode != 0x1000)
                        {
                            m_dwLastCabErrorCode = errorCode;
                            ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                        }
                    }
                    else if (bCpuErr == TRUE)
                    {
                        errorCode = 0x86302006;
                        ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                    }
                    else
                    {
                        // トレース停止要求
                        if (RequestTraceStop(wIO) == TRUE)
                        {
                            m_wDetailStatus = 5;
                        }
                        else
                        {
                            errorCode = m_dwLastCabErrorCode;
                            ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                        }
                    }
                    // Reaching phase 5 here does not read the data; a further RunTraceStop call
                    // does that.
                    return errorCode;
                //-----------------------------
                case 5:   // トレースデータ読込み待ち
                    // 軸トレースデータ読み込み
                    errorCode = RunTraceReadData();
                    // RunTraceReadData posts no 0x0409 itself, so its error is posted here.
                    if (errorCode != 0)
                    {
                        ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
                    }
                    return errorCode;
                //-----------------------------
                default:
                    m_wDetailStatus = 9;
                    ExtensionMethods.PostMessage(m_lpTargetWnd, 0x040D, 0);
                    break;
            }
            return errorCode;
        }
        //------------------
        // 処理・軸トレース中断
        //------------------
        public override UInt32 RunTraceAbort()
        {
            // Sends the stop request in any phase, without a CPU check, and leaves m_wDetailStatus
            // unchanged. Only a failed request is posted, with 0x0409.
            UInt32 errorCode = 0x00;
            UInt16 wIO = 0x0000;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            if (RequestTraceStop(wIO) == FALSE)
            {
                errorCode = m_dwLastCabErrorCode;
                ExtensionMethods.PostMessage(m_lpTargetWnd, 0x0409, errorCode);
            }

            return errorCode;
        }

        //------------------
        // 処理・軸トレース通信モード設定
        //------------------
        protected UInt32 InitCommunication()
        {
            // Checks the setup and locates the trace area. It needs an I/O number other than
            // 0xFFFF and a nonzero conditional axis, then reads the area address, checks the CPU
            // and refuses with 0x86302002 when the status word is nonzero. m_dwTrAreaBase is
            // cleared first, so an early failure leaves it zero and WriteCommonCondData,
            // ReadAxisInf, WriteAxisInf and ReadAxisTraceData then return false.
            UInt32 errorCode = 0x00;
            UInt16 wIO = 0x0000;
            UInt16 wAdr = 0x0000;
            UInt16[] aryData = null;
            UInt16 wSize = 0x0000;

            wIO = m_gd2IntelliTraceData.GetStartIODiv16();
            m_dwTrAreaBase = 0;

            // I/O アドレスは無いので終了
            if (wIO == 0xFFFF)
            {
                errorCode = 0x86302001;
                Close();
                return errorCode;
            }

            TraceCabBase.ASSERT(m_gd2IntelliTraceData.GetAxisHeader().wStartCond != 0xFFFF);
            TraceCabBase.ASSERT(m_gd2IntelliTraceData.GetAxisHeader().wStopCond != 0xFFFF);

            // Cond.Axis 登録があるかチェック
            Boolean bCondReg = false;
            // One nonzero GetCondAxis among indexes 0 to 3 is enough. With none, 0x86302001 is
            // returned before the connection is opened.
            for (int i = 0; i < 4; i++)
            {
                if (m_gd2IntelliTraceData.GetCondAxis((UInt16)i) != 0)
                {
                    bCondReg = true;
                    break;
                }
            }
            if (bCondReg == false)
            {
                errorCode = 0x86302001;
                Close();
                return errorCode;
            }

            wAdr = 0x31D0;
            wSize = 2;
            aryData = new ushort[2];

            // キャビネクライアント通信モード設定
            if (Open() == FALSE)
            {
                errorCode = 0x86302001;
                Close();
                return errorCode;
            }

            // FW送受信領域先頭アドレスの取得
            if (SysReadData(wIO, wAdr, ref aryData, wSize) == FALSE)
            {
                errorCode = 0x86302001;
                Close();
                return errorCode;
            }

            // The two words read at the fixed address 0x31D0 form one 32-bit value, which is
            // halved for m_dwTrAreaBase; 0x00020000 becomes 0x00010000.
            UInt32 dwTrAreaStart = (UInt32)TraceDef.MAKELONG(aryData[0], aryData[1]);
            m_dwTrAreaBase = dwTrAreaStart / 2;

            // CPUエラー状態チェック
            Boolean bCpuErr = false;
            errorCode = GetCPUErr(ref bCpuErr);
            if (errorCode != 0)
            {
                // Here a 0x1000 CPU-check result becomes 0x86302001, while other codes are stored
                // in m_dwLastCabErrorCode and returned.
                if (errorCode != 0x1000)
                {
                    m_dwLastCabErrorCode = errorCode;
                }
                else
                {
                    errorCode = 0x86302001;
                }
                Close();
                return errorCode;
            }
            if (bCpuErr == true)
            {
                errorCode = 0x86302006;
                Close();
                return errorCode;
            }

            UInt16 wTrStatus = 0x0000;

            // 他トレース実施中は使用不可
            if (ReadTraceStatus(wIO, ref wTrStatus) == FALSE)
            {
                errorCode = m_dwLastCabErrorCode;
                Close();
                return errorCode;
            }
            // A nonzero status word refuses the start. MonitoringTrace later treats 0 as the
            // stopped state.
            if (wTrStatus != 0)
            {
                errorCode = 0x86302002;
                Close();
                return errorCode;
            }

            // On success m_dwTrAreaBase stays set and the connection is closed, and later steps
            // open it again.
            Close();
            return errorCode;
        }

        //------------------
        // キャビネクライアント通信：トレース起動要求
        //------------------
        protected Boolean RequestTraceStart(UInt16 wIO)
        {
            // Writes 0xFFFF to entry 6 of the communication area, then waits on that same address
            // through ReqTRResultWait with 10 and 0. Close runs even when Open failed.
            Boolean bRet = false;

            bRet = Open();
            if (bRet == true)
            {
                UInt32 dwAdr = 0x0000, dwBaseAdr = 0x0000;
                UInt16 wSize = 1;
                UInt16[] aryData = new ushort[wSize];

                aryData[0] = 0xFFFF;

                dwBaseAdr = m_dwTrAreaBase;
                dwAdr = TraceDef.INTELLITRACE_CALC_TR_COMM_AREA(dwBaseAdr, 6);

                // 起動要求書込み
                bRet = QUnitInsideMemWrite(wIO, dwAdr, wSize, aryData);
                if (bRet == true)
                {
                    // 処理結果待ち
                    bRet = ReqTRResultWait(wIO, dwAdr, 10, 0);
                }
            }
            Close();

            return bRet;
        }

        //------------------
        // キャビネクライアント通信：トレース停止要求
        //------------------
        protected Boolean RequestTraceStop(UInt16 wIO)
        {
            // Uses the same handshake as RequestTraceStart, but on entry 7. The address is worked
            // out before Open, and Close runs after a failed Open too.
            Boolean bRet = false;

            UInt32 dwAdr = 0x0000, dwBaseAdr = 0x0000;
            UInt16 wSize = 1;
            UInt16[] aryData = new ushort[wSize];

            aryData[0] = 0xFFFF;

            dwBaseAdr = m_dwTrAreaBase;
            dwAdr = TraceDef.INTELLITRACE_CALC_TR_COMM_AREA(dwBaseAdr, 7);

            bRet = Open();
            if (bRet == true)
            {
                // 停止要求書込み
                bRet = QUnitInsideMemWrite(wIO, dwAdr, wSize, aryData);
                if (bRet == true)
                {
                    // 処理結果待ち
                    bRet = ReqTRResultWait(wIO, dwAdr, 10, 0);
                }
            }
            Close();

            return bRet;
        }

        //------------------
        // トレースの共通条件書き込み
        //------------------
        protected Boolean WriteCommonCondData(UInt16 wIO, TraceStr.ST_INTELLI_TRACE_AXIS_IF lpstAxisIF)
        {
            // Copies the header byte for byte into a buffer of SizeOf/2 words and writes it to
            // entry 0 of the communication area. ReadTraceStatus reads the status word from that
            // same address. Nothing is written while m_dwTrAreaBase is zero.
            TraceCabBase.ASSERT(lpstAxisIF != null);

            UInt32 dwAdr = 0x0000;
            UInt16 wSize = 0x0000;
            UInt16[] aryData = new UInt16[System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_AXIS_IF)) / 2];

            if (m_dwTrAreaBase == 0)
            {
                return false;
            }
            if (lpstAxisIF == null)
            {
                return false;
            }

            dwAdr = TraceDef.INTELLITRACE_CALC_TR_COMM_AREA(m_dwTrAreaBase, 0);
            wSize = (UInt16)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_AXIS_IF)) / 2);

            ExtensionMethods.memcpy<TraceStr.ST_INTELLI_TRACE_AXIS_IF>(aryData, lpstAxisIF, System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_AXIS_IF)));

            return QUnitInsideMemWrite(wIO, dwAdr, wSize, aryData);
        }

        //------------------
        // トレースの軸情報読み込み
        //------------------
        protected Boolean ReadAxisInf(UInt16 wIO, UInt16 wAxis, ref TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstIntelliTraceSettingsIF)
        {
            // Reads the settings block for the zero-based device slot wAxis. The caller's
            // structure is overwritten only when the read succeeds; otherwise it keeps its earlier
            // contents.
            TraceCabBase.ASSERT(lpstIntelliTraceSettingsIF != null);

            UInt32 dwAdr = 0x0000;
            UInt16 wSize = 0x0000;

            UInt16[] aryData = new UInt16[System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)) / 2];

            if (m_dwTrAreaBase == 0)
            {
                return false;
            }

            if (lpstIntelliTraceSettingsIF == null)
            {
                return false;
            }

            // PLC series 1 selects the _L slot address layout, and any other series uses the
            // standard one.
            if (m_gd2IntelliTraceData.GetPlcSeries() == 1)
            {
                dwAdr = TraceDef.INTELLITRACE_CALC_TR_AX_AREA_L(m_dwTrAreaBase, wAxis, 0);
            }
            else
            {
                dwAdr = TraceDef.INTELLITRACE_CALC_TR_AX_AREA(m_dwTrAreaBase, wAxis, 0);
            }

            wSize = (UInt16)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)) / 2);
            Boolean bRet = QUnitInsideMemRead(wIO, dwAdr, wSize, ref aryData);
            if (bRet == true)
            {
                ExtensionMethods.memcpy<TraceStr.ST_INTELLI_TRACE_SETTINGS_IF>(ref lpstIntelliTraceSettingsIF, aryData, System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)));
            }
            return bRet;
        }

        //------------------
        // 軸情報書き込み
        //------------------
        protected Boolean WriteAxisInf(UInt16 wIO, UInt16 wAxis, TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstIntelliTraceSettingsIF)
        {
            // Mirrors ReadAxisInf with the same slot address and block size, but writes the
            // structure's bytes instead of reading them.
            TraceCabBase.ASSERT(lpstIntelliTraceSettingsIF != null);

            UInt32 dwAdr = 0x0000;
            UInt16 wSize = 0x0000;

            UInt16[] aryData = new UInt16[System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)) / 2];

            if (m_dwTrAreaBase == 0)
            {
                return false;
            }
            if (lpstIntelliTraceSettingsIF == null)
            {
                return false;
            }

            if (m_gd2IntelliTraceData.GetPlcSeries() == 1)
            {
                dwAdr = TraceDef.INTELLITRACE_CALC_TR_AX_AREA_L(m_dwTrAreaBase, wAxis, 0);
            }
            else
            {
                dwAdr = TraceDef.INTELLITRACE_CALC_TR_AX_AREA(m_dwTrAreaBase, wAxis, 0);
            }

            wSize = (UInt16)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)) / 2);
            ExtensionMethods.memcpy<TraceStr.ST_INTELLI_TRACE_SETTINGS_IF>(aryData, lpstIntelliTraceSettingsIF, System.Runtime.InteropServices.Marshal.SizeOf(typeof(TraceStr.ST_INTELLI_TRACE_SETTINGS_IF)));

            return QUnitInsideMemWrite(wIO, dwAdr, wSize, aryData);
        }

        //------------------
        // 軸のトレースデータの読み込み
        //------------------
        protected Boolean ReadAxisTraceData(UInt16 wIO, UInt16 wAxis,TraceStr.ST_INTELLI_AXISTRACE_INFO lpstIntelliTraceData, ref Int64[] lpn64DataArea, ref Int32 lpn64TraceDataAreaPoint)
        {
            // Fetches wReadRange samples of one axis from dwReadStart and copies them into
            // lpn64DataArea at sample index lpn64TraceDataAreaPoint. The caller advances both
            // positions afterwards.
            TraceCabBase.ASSERT(lpn64DataArea != null);

            Boolean bRet = false;

            UInt32 errorCode = 0x00;

            Int32 nOffset = 0;
            UInt16 wOfsAdr;
            UInt16 wOfsLen;
            Int32 nComplete = 0;

            Int32 wWrData = wIO;
            Int32 wRange = wIO;

            if (m_dwTrAreaBase == 0)
            {
                return false;
            }

            // wRange takes the I/O number and wWrData is 0, and both are passed to
            // QUnitRandomRead.
            wRange = wIO;
            wWrData = 0;
            // デバイスのデータサイズ
            UInt16 wSize32 = (UInt16)(lpstIntelliTraceData.wReadRange * 4);
            // ヘッダ部をプラスしたデータサイズを読む
            wOfsAdr = (UInt16)((wSize32 * 2) + 14);
            // Each sample fills one Int64 of 8 bytes. A 100-sample chunk gives wSize32 400,
            // wOfsLen 800 data bytes and wOfsAdr 814 bytes read, including the 14-byte header.
            wOfsLen = (UInt16)((wSize32 * 2));

            if (m_gd2IntelliTraceData.GetPlcSeries() == 1)
            {
                nOffset = (Int32)TraceDef.INTELLITRACE_CALC_TR_AX_DATA_AREA_L(m_dwTrAreaBase, wAxis, lpstIntelliTraceData.dwReadStart);
            }
            else
            {
                nOffset = (Int32)TraceDef.INTELLITRACE_CALC_TR_AX_DATA_AREA(m_dwTrAreaBase, wAxis, lpstIntelliTraceData.dwReadStart);
            }

            Byte[] aryData = null;
            // The macro's address is doubled before the request, and the request passes wOfsLen +
            // 6 as its last argument.
            nOffset *= 2;
            errorCode = QUnitRandomRead(nOffset, wOfsLen, 1, wRange, wWrData, wOfsLen + 6);
            if (errorCode == 0)
            {
                // WaitProgress must succeed before the reply is read, and the reply is then read
                // into a buffer of wOfsAdr bytes.
                bRet = WaitProgress();
                if (bRet == TRUE)
                {
                    //メモリの確保 
                    try
                    {
                        aryData = new Byte[wOfsAdr];
                    }
                    catch
                    {
                        bRet = false;
                    }

                    if (bRet == TRUE)
                    {
                        errorCode = Read(ref aryData, wOfsAdr, ref nComplete);
                        if (errorCode == 0)
                        {
                            // The 0xE header bytes are skipped, and wOfsLen bytes land at byte
                            // offset lpn64TraceDataAreaPoint * 8, so consecutive chunks fill the
                            // array in order.
                            ExtensionMethods.memcpy(lpn64DataArea, lpn64TraceDataAreaPoint * 8, aryData, 0xE, wOfsLen);
                            bRet = TRUE;
                        }
                        else
                        {
                            bRet = FALSE;
                        }
                    }
                }
            }
            if (aryData != null)
            {
                aryData = null;
            }
            return bRet;
        }

        //------------------
        // キャビネクライアント通信：トレースの状態読込み
        //------------------
        protected Boolean ReadTraceStatus(UInt16 wIO, ref UInt16 lpTrStatus)
        {
            // Reads the single status word at entry 0 of the communication area, and lpTrStatus
            // changes only on success. InitCommunication treats nonzero as busy; MonitoringTrace
            // treats 85 or 0 as started and 0 as a normal stop.
            UInt32 dwAdr = 0x0000;
            UInt16 wSize = 1;
            UInt16[] aryData = new ushort[wSize];

            aryData[0] = 0;

            dwAdr = TraceDef.INTELLITRACE_CALC_TR_COMM_AREA(m_dwTrAreaBase, 0);

            Boolean bRet = QUnitInsideMemRead(wIO, dwAdr, wSize, ref aryData);
            
            if (bRet == TRUE)
            {
                lpTrStatus = aryData[0];
            }
            return bRet;
        }

        //------------------
        // 軸パラメーター更新
        //------------------
        protected Boolean UpdateAxisParam()
        {
            // Reads each axis's unit block from the fixed address table, up to GetPUnitAxisNum()
            // axes. DeviceAllReadClose runs whether or not DeviceAllReadOpen succeeded.
            Boolean bStatus = false;
            Int32 nAxisNum = 0;
            UInt16 wIO = 0x0000;
            wIO = m_gd2IntelliTraceData.GetStartIODiv16();

            nAxisNum = m_gd2IntelliTraceData.GetPUnitAxisNum();
            UInt16[][] wAryData = new UInt16[4][];
            for (int i = 0; i < 4; i++)
            {
                wAryData[i] = new UInt16[(int)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_MAX];
            }
            UInt32[] dwAdr = TraceDef.INTELLITRACE_AXIS_TRACE_UNIT_ADDRESS;
            bStatus = DeviceAllReadOpen();
            if (bStatus == TRUE)
            {
                for (int i = 0; i < nAxisNum; i++)
                {
                    bStatus = DeviceAllReadRun(wIO, dwAdr[i], (UInt16)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_MAX, ref wAryData[i]);
                    if (bStatus == FALSE)
                    {
                        break;
                    }
                }

                // Storing is kept apart from reading, so a read that fails partway leaves every
                // axis's parameters in the data object unchanged.
                if (bStatus == TRUE)
                {
                    //PU単位非依存トレース対応
                    for (int i = 0; i < nAxisNum; i++)
                    {
                        m_gd2IntelliTraceData.SetAxisParam((UInt16)i, wAryData[i][(int)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_ENUM],
                                                    wAryData[i][(int)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_REV],
                                                    wAryData[i][(int)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_R],
                                                    wAryData[i][(int)TraceDef.AXIS_TRACE_UNIT_OFS.AXIS_TRACE_UNIT_RING]);
                    }
                }
            }
            DeviceAllReadClose();
            return bStatus;
        }
        #endregion

        #region "private"
        #endregion
    }
}
