/*
 * Runs one background worker thread and passes single request and answer parameter objects between
 * it and other threads, using Win32-style wrappers over .NET events, a mutex and a Task. Initialze
 * must run before Start, because Start, Stop, SetRequest and the worker-side calls all use the
 * mutex and events it creates. A caller posts a request through SetRequest into a one-slot field.
 * The worker picks it up with GetRequest or GetRequestOrTerminate inside an overridden Run and
 * hands it back with SetAnswer, which GetAnswer then reads. m_hMutex guards both slots and
 * m_bProcessing, while the stop event plus m_bStopRequest carry stop requests to the worker.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Security.AccessControl;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// スレッドクラス定義
    /// </summary>
    public class TraceThread
    {
        /// <summary>
        /// スレッド状態：スレッド開始完了
        /// </summary>
        public enum EStatus
        {
            /// <summary>
            /// GetStatus relies on Stat_Run being 0: it re-checks the task only while the stored
            /// status has this value.
            /// </summary>
            Stat_Run   = 0,      //スレッド開始完了
            Stat_Stop  = 1       //スレッド停止中
        };

        #region 定数宣言
        private const Boolean TRUE       = true;		//True
        private const Boolean FALSE      = false;		//False

        // API定数宣言
        private const UInt32 SUCCESS   = 0x00000000;   // 正常終了
        private const UInt32 ERR_MEMORY_NEW = 0x00000001;   // メモリ不足
        /// <summary>
        /// Returned by Initialze when any synchronization object comes back null; the derived class
        /// also returns it for an unsupported data type.
        /// </summary>
        protected  const UInt32 PROCESS_CANCEL       = 0x00001000;   // キャンセル処理
        protected  const UInt32 PROCESS_SKIP         = 0x00001001;   // 入力できなかったのでスルー
        protected const UInt32 MAX_WINDOW_ERR   = 0x00001002;   // 開ける限界(TM2,8A2)
        /// <summary>
        /// Base of this class's error codes; adding 0x00300000 gives GD2ComUI_IntelliTrace_ERR,
        /// which is 0x86300000.
        /// </summary>
        private const UInt32 GD2WndOpr_ERR    = 0x86000000;   //  GD2ComWndOpr.dllのエラーコード

        /// <summary>
        /// Detail values are added to a base code to form a full error code, for example 0x86300000
        /// + PARAMETER_ERR (3) gives 0x86300003.
        /// </summary>
        private enum ErrorCodeDetail       /* エラーコードの詳細情報 */
        {
            GD2DataMng_MEMORY_ERR            = 0x0001,  /* メモリ不足 */
            GD2DataMng_NO_DATA_ERR           = 0x0002,  /* 指定データ無し */
            GD2DataMng_PARAMETER_ERR         = 0x0003,  /* 引数の内容が不正 */
            GD2DataMng_ITEM_REGISTERED_ERR   = 0x0004,  /* 指定データ未登録 */
            GD2DataMng_FILE_OPEN_ERROR_ERR   = 0x0005,  /* ファイルオープンエラー */
            GD2DataMng_FILE_DEV_ERROR_ERR    = 0x0006,  /* ファイルデビエーションエラー */
            GD2DataMng_EXCEPTION_ERR         = 0x0007,  /* 例外エラー */
            GD2DataMng_NOINTERFACE_ERR       = 0x0008,  /* インターフェイスエラー */
            GD2DataMng_GD2LIMITWORKSPACE_ERR = 0x0009,  /* WORK最大サイズ不正エラー */
            GD2DataMng_SIZE_ERR              = 0x000A,  /* サイズ値エラー */
            GD2DataMng_DEVICESIZE_ERR        = 0x000B,  /* デバイス先頭指定値エラー */
            GD2DataMng_DEVICETYPE_ERR        = 0x000C,  /* デバイスタイプエラー */
            GD2DataMng_PLCTYPE_ERR           = 0x000D,  /* PLCタイプエラー */
            GD2DataMng_UNKNOWN_DATA_ERR      = 0x000E,  /* 不明なデータ */
            GD2DataMng_VARDEFINE_CONSTANT_ERR= 0x000F,  /* 変数定義の文字列の内容が不正 */
            GD2DataMng_TIMEOUT_ERR           = 0x0010,  /* 処理がタイムアウトしました。 */
            GD2DataMng_NOPERMISSION_ERR      = 0x0011,  /* 指定の操作を実行する権限がありません */
            GD2DataMng_REGACCESS_ERR         = 0x0012,  /* レジストリアクセスエラー */
            GD2DataMng_FIRSTLIMIT_ERR        = 0x0013,  /* 関数内リミット 初心者モード時のみ、このエラーが返される */
            GD2DataMng_INTERNAL_PRAM_ERR     = 0x0014,  /* 内部引数異常 */
            GD2DataMng_MAXNUM_ERR            = 0x0015,  /* 個数が異常または最大を越えた */
            GD2DataMng_PLATFORM_ERR          = 0x0016,  /* プラットフォームエラー */
            GD2DataMng_DATANAME_ERR          = 0x0017,  /* データ名エラー */
            GD2DataMng_LOCALDEVICECOMMENT_NAME_ERR = 0x0018,    /* ローカルデバイスコメント名エラー */
            GD2DataMng_NOT_SUPPORT_DATA_VER_ERR = 0x0019,   /* 正しくないバージョンのデータが入力された */
            GD2DataMng_TOPDEVICE_ERR         = 0x001A,  /* デバイス先頭指定値エラー */
            GD2DataMng_LASTDEVICE_ERR        = 0x001B,  /* デバイス末尾指定値エラー */
            GD2DataMng_TOPDEVICESIZE_ERR     = 0x001C,  /* デバイス先頭デバイスサイズエラー */
            GD2DataMng_LASTDEVICESIZE_ERR    = 0x001D,  /* デバイス末尾デバイスサイズエラー */
            GD2DataMng_DEVICENO_ERR          = 0x001E,  /* デバイス使用エリアエラー */
            GD2DataMng_DEVICENAME_ERR        = 0x001F,  /* デバイス名エラー */
            GD2DataMng_DEVICESIZE_HANUKE_ERR_FX = 0x0020,   /* デバイスサイズ値（端数）エラー FX専用 */
            GD2DataMng_DEVICECOMMENT_NAME_ERR = 0x0021, /* デバイスコメント名エラー */
            GD2DataMng_TOPLASTDEVICE_ERR        = 0x0022, /* デバイス先頭/末尾指定値エラー */
            GD2DataMng_TOPLASTDEVICESIZE_ERR    = 0x0023, /* デバイス先頭/末尾指定値エラー */
            GD2DataMng_LIBPOU_ERR               = 0x0024, /* ライブラリ・POU登録指示エラー */
            GD2DataMng_INVALID_ACCESSSTATUS_ERR = 0x0025, /* アクセス状態が不正（Lockされてしまって、Edit、...） */
            GD2DataMng_PROGRAMNAME_ERR          = 0x0026, /* プログラム名のエラー */
            GD2DataMng_PROGRAMNAME_DUPLICATE_ERR    = 0x0027, /* プログラム名の重複 */
            GD2DataMng_LEAPYEAR_CANCEL          = 0x0028,       /* うるう年入力 キャンセル */
            GD2DataMng_OPERATION_FAILED         = 0x0029,       /* 操作が失敗した */
            GD2DataMng_OPERATION_COMPLETED_ERR  = 0x002A,       /* 内部エラー（コンパイル・デバッグ） */
            GD2DataMng_UNINITIALIZE_ERR         = 0x002B,       /* 初期化していない */
            GD2DataMng_MMS_CONNECT_ERR          = 0x002C,       /* MMS通信接続エラー */
            GD2DataMng_MMS_COMMUNICATION_ERR    = 0x002D,       /* MMS通信エラー */
            GD2DataMng_OPENDLG_FAILED           = 0x002E,       /* ダイアログを開くことに失敗した */
            GD2DataMng_USER_CANCEL              = 0x002F,       /* CANCELボタン押下 */
            GD2DataMng_UNRECIEVED_ERR           = 0x0030,       /* ハンドルエラー(メニューハンドルエラーなど) */
            GD2DataMng_PROHIBITION_ERR          = 0x0031,       /* 実行禁止エラー(起動禁止・編集禁止エラーなど） */
            GD2DataMng_SUCCESS_INCOMPLETE       = 0x0032,       /* 正常終了したが予期と違ったイベントが上がってた */
            GD2DataMng_NOARGUMENT_OPERATOR      = 0x0033,       /* 引数なしで操作を実行した */
            GD2DataMng_NOTREACH_CONNECTPATH     = 0x0034,       /* PLCと通信できない（PING不通を含） */
            GD2DataMng_INCORRECT_CONNECTPATH    = 0x0035,       /* 接続先の異なるPLCと通信した */
            GD2DataMng_STATUSBAR_STRING_CODEPAGE_ERR = 0x0036,  /* ステータスバー文字列はうまく変換できなかった */
            GD2DataMng_MT2_DATA_NOTFOUND        = 0x0037,       /* 特定のコードページ向けのMT2情報が見つかれなかった */
            GD2DataMng_COMPILE_IS_RUNNING       = 0x0038,       /* 実行中の為、操作が失敗した。（プログラムの編集が不正になった） */
            GD2DataMng_UNITTYPE_DIFF_ERR        = 0x0039,       /* インポートしたデータの機種が一致しない */
            GD2DataMng_UNITDATAVER_DIFF_ERR     = 0x003A,       /* インポートしたデータのユニットデータバージョンが一致しない */
            GD2DataMng_UNITDATA_READONLY_ERR    = 0x003B,       /* ユニットデータがリードオンリー文書である */
            GD2DataMng_CCIE_FILED_UNUSE_CONNECTPATH = 0x003C,   /* GX Developerで中継を取ったため、GX WorksでCC-Link IEフィールド詳細を実行できない */
            GD2DataMng_MSF_PROFILE_DATABASE_ACCESS_ERR  = 0x003D,   /* プロファイルデータベース（SQLite）へのアクセスエラー */
            GD2DataMng_MSF_PROFILE_PROCESSING_ERR       = 0x003E,   /* プロファイルデータベース処理（Profile.dll）のエラー */
            GD2DataMng_MMS_NOTSUPPORTVERSION    = 0x003F,
            GD2DataMng_MMS_NOTSUPPORTDATA       = 0x0040,
            GD2DataMng_MMS_DISCONNECT_ERR       = 0x0041,
            GD2DataMng_MMS_MSFDISCONNECT_ERR    = 0x0042,
            GD2DataMng_MLD_REFER_WND_ERR        = 0x0043,
            GD2DataMng_XML_EXPORT_IFM_NOT_SUPPORTED = 0x0044,           /* エクスポートしたインテリジェントユニット設定ファイルはXMLではない */
        };

        // 独自機能コードの定義
        protected const UInt32 GD2ComUI_IntelliTrace_ERR              = ( GD2WndOpr_ERR + 0x00300000 );
        /// <summary>
        /// 0x86300000 + 3 = 0x86300003. SetRequest returns it when a request is still pending or
        /// being processed, and CHECKNULLPOINTER yields the same value for a null parameter.
        /// </summary>
        protected const UInt32 GD2ComUI_IntelliTrace_ERR_PARAMETER    = ( GD2ComUI_IntelliTrace_ERR + (UInt32)ErrorCodeDetail.GD2DataMng_PARAMETER_ERR );
        /// <summary>
        /// 0x86300000 + 4 = 0x86300004. It is returned when no request or answer arrives within the
        /// wait time, and by the derived RunProc for an event code with no handler.
        /// </summary>
        protected const UInt32 GD2ComUI_IntelliTrace_ERR_NODATA       = ( GD2ComUI_IntelliTrace_ERR + 0x0004 );

        /* API定数宣言 */
        protected const UInt32 CREATE_SUSPENDED        = 0x00000004;                    /* スレッド作成状態 */
        /// <summary>
        /// Written into the exit-code output by GetExitCodeThread while the task has not run to
        /// completion; this matches the Win32 value 259.
        /// </summary>
        protected const UInt32 STILL_ACTIVE            = 259;                           /* スレッド処理中 */

        /* ミューテックス状態 */
        protected const UInt32 WAIT_ABANDONED          = 0x00000080;                    /* ミューテックス発見 */
        protected const UInt32 WAIT_OBJECT_0           = 0x00000000;                    /* 実行可能状態になった場合 */
        /// <summary>
        /// Both the kernel waits and the Task wait wrapper return this value, so Join and the
        /// request loops compare against the same timeout result for either kind of wait.
        /// </summary>
        protected const UInt32 WAIT_TIMEOUT            = 0x00000102;                    /* タイムアウト */
        protected const UInt32 WAIT_FAILED             = UInt32.MaxValue;               /* 失敗 */

        /// <summary>
        /// Passed as Int32 and cast to uint for the kernel call, so -1 becomes 0xFFFFFFFF, the
        /// Win32 infinite wait; Task.Wait also treats -1 as infinite.
        /// </summary>
        protected const Int32  INFINITE                = -1;                            /* 無限ウエイト */
        #endregion

        #region メンバー
        /// <summary>
        /// Public flag, set true when the derived Run starts and set false by ThreadTerminate when
        /// that loop ends.
        /// </summary>
        public Boolean m_bLife;                      //スレッド生存中フラグ
        /// <summary>
        /// Guards m_lpstDZPrmReq, m_lpstDZPrmAns and m_bProcessing. It is taken with the kernel
        /// wait and released with Mutex.ReleaseMutex, so each acquire and its release must happen
        /// on the same thread.
        /// </summary>
        protected System.Threading.Mutex m_hMutex;                                       // ミューテックス
        /// <summary>
        /// Task that completes when the worker's StartProc returns; each Start that creates a new
        /// worker replaces it.
        /// </summary>
        protected Task m_lpThread;                                                       // スレッド
        protected EStatus m_eStatus;                                                     // スレッドの状態
        /// <summary>
        /// Auto-reset event, so the first wait that sees a Stop consumes the signal; m_bStopRequest
        /// keeps that result.
        /// </summary>
        protected System.Threading.AutoResetEvent m_hStopEvent;                          // スレッド停止要求
        /// <summary>
        /// Latched copy of a stop signal that has been seen. Once it is true, IsTerminate returns
        /// true without waiting and GetRequestOrTerminate returns at once, until Start clears it.
        /// </summary>
        protected Boolean m_bStopRequest;                                                // スレッド停止要求(状態保持)
        /// <summary>
        /// Signaled by SetRequest after a request is stored, which wakes the worker's wait in
        /// GetRequest or GetRequestOrTerminate.
        /// </summary>
        protected System.Threading.AutoResetEvent m_hEventRequest;                       // イベント依頼
        /// <summary>
        /// Signaled by SetAnswer; GetAnswer waits on it while no answer is stored yet.
        /// </summary>
        protected System.Threading.AutoResetEvent m_hEventAnswer;                        // イベント応答
        /// <summary>
        /// One-slot request. SetRequest sets it and the worker takes and clears it, so a non-null
        /// value means a request is waiting to be picked up.
        /// </summary>
        protected TraceStr.ST_INTELLI_TRACE_DZ_PRM m_lpstDZPrmReq;  // DZ処理要求パラメータ
        /// <summary>
        /// Last answer. It stays set after GetAnswer reads it and is cleared only by the next
        /// accepted SetRequest.
        /// </summary>
        protected TraceStr.ST_INTELLI_TRACE_DZ_PRM m_lpstDZPrmAns;  // DZ処理結果
        /// <summary>
        /// True from an accepted SetRequest until SetAnswer. While it is true, SetRequest refuses
        /// new requests and GetAnswer does not hand out the answer slot.
        /// </summary>
        protected Boolean m_bProcessing;                                                 // DZ処理中フラグ
        #endregion

        #region Win32 API
        /// <summary>
        /// Raw kernel waits used by the wrappers below. They take native handles, so the managed
        /// wait objects must stay open for the whole wait.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject")]
        protected static extern uint Win32_WaitForSingleObject(
         IntPtr hHandle,
         uint dwMilliseconds
        );

        [DllImport("kernel32.dll", EntryPoint = "WaitForMultipleObjects")]
        protected static extern uint Win32_WaitForMultipleObjects(
         uint nCount,
         IntPtr[] lpHandles,
         bool fWaitAll,
         uint dwMilliseconds
        );

        /*=========================================================================
            CreateEvent
         ==========================================================================*/
        public System.Threading.AutoResetEvent CreateEvent(
            MutexSecurity lpMutexAttributes, 
            Boolean bManualReset, 
            Boolean bInitialState, 
            String lpName)
        {
            // Yields an unnamed auto-reset event whose initial state is bInitialState; a wait that
            // returns on it clears it again.
            return new AutoResetEvent(bInitialState);
        }
        
        public void CloseHandle(AutoResetEvent evt)
        {
            evt.Close();
        }
        
        /*=========================================================================
            SetEvent
         ==========================================================================*/
        public void SetEvent(
            AutoResetEvent evt)
        {
            evt.Set();
        }

        /*=========================================================================
            ResetEvent
         ==========================================================================*/
        public void ResetEvent(
            AutoResetEvent evt
            )
        {
            evt.Reset();
        }

        /*=========================================================================
            CreateMutex
         ==========================================================================*/
        public Mutex CreateMutex(
            MutexSecurity lpMutexAttributes, 
            Boolean bInitialOwner, 
            String lpName)
        {
            // Unnamed mutex, local to this process; with bInitialOwner true the creating thread
            // owns it at once.
            return new Mutex(bInitialOwner);
        }

        /*=========================================================================
            ReleaseMutex
          ==========================================================================*/
        public void ReleaseMutex(
            Mutex mtx
            )
        {
            mtx.ReleaseMutex();
        }

        public void CloseHandle(Mutex mtx)
        {
            mtx.Close();
        }

        /*=========================================================================
            WaitForSingleObject
         ==========================================================================*/
        public UInt32 WaitForSingleObject(
            System.Threading.WaitHandle cls,
            Int32 dwMilliseconds
            )
        {
            // DangerousGetHandle hands the raw handle to the kernel wait without adding a
            // reference, so the wait object must not be closed during the wait. The kernel result
            // comes back unchanged: 0 when signaled, 0x102 on timeout and 0x80 for an abandoned
            // mutex.
            return Win32_WaitForSingleObject(cls.SafeWaitHandle.DangerousGetHandle(), (uint)dwMilliseconds);
        }

        public UInt32 WaitForMultipleObjects(
            UInt32 nCount, 
            System.Threading.EventWaitHandle[] lpHandles, 
            Boolean fWaitAll,
            UInt32 dwMilliseconds
            )
        {
            // Native handles are kept in the order given, and the kernel reports WAIT_OBJECT_0
            // plus the index of the signaled handle, so this order decides which event is
            // reported. nCount larger than lpHandles' length throws IndexOutOfRangeException in
            // the loop.
            IntPtr[] handles = new IntPtr[nCount];
            for (int i = 0; i < nCount; ++i)
            {
                handles[i] = lpHandles[i].SafeWaitHandle.DangerousGetHandle();
            }
            
            UInt32 res = 0;

            IntPtr ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(IntPtr)) * handles.Length);
                Marshal.Copy(handles, 0, ptr, handles.Length);

                // With fWaitAll false and several handles signaled, the kernel reports the lowest
                // index, so the handle at index 0 takes precedence.
                res = Win32_WaitForMultipleObjects(nCount, handles, fWaitAll, dwMilliseconds);
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }

            return res;
        }

        /*=========================================================================
            AfxBeginThread
         ==========================================================================*/
        public Task AfxBeginThread(
            Action<Object> StartProc,
            Object cls,
            UInt16 nPriority,
            UInt32 nStackSize,
            UInt32 dwCreateFlags
            )
        {
            // The task mirrors the thread: it completes with null when StartProc returns and
            // faults with StartProc's exception, so no exception escapes the thread itself.
            TaskCompletionSource<Object> tcs = new TaskCompletionSource<object>();
            Thread thread = new Thread(()=>{
                try
                {
                    StartProc(cls);
                    tcs.SetResult(null);
                }
                catch (System.Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // The apartment state must be set before the thread starts; the thread then runs
            // StartProc at once.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }

        /*=========================================================================
            WaitForSingleObject
         ==========================================================================*/
        public UInt32 WaitForSingleObject(
            Task cls,
            Int32 dwMilliseconds
            )
        {
            try
            {
                // Task.Wait returns true on completion, giving 0, and false on timeout, giving
                // 0x102. A faulted task throws AggregateException here, which yields WAIT_FAILED.
                if (cls.Wait(dwMilliseconds))
                {
                    return SUCCESS;
                }
                return WAIT_TIMEOUT;
            }
            catch (ThreadStateException)
            {
                // スレッド状態不正の場合は終了扱いとする
                return SUCCESS;
            }
            catch (System.Exception)
            {
                return WAIT_FAILED;
            }
        }

        /*=========================================================================
            TerminateThread
         ==========================================================================*/
        public void TerminateThread(
            Task cls,
            UInt32 dwExitCode
            )
        {
            // The task is disposed only once it has completed; this call does not stop the
            // running thread, so the work keeps running after this call.
            if (cls.IsCompleted)
            {
                cls.Dispose();
            }
        }

        /*=========================================================================
            GetExitCodeThread
         ==========================================================================*/
        public UInt32 GetExitCodeThread(
            Task cls,
            ref UInt32 lpExitCode
            )
        {
            // Once the task has run to completion lpExitCode is left untouched; otherwise it
            // receives 259.
            if (TaskStatus.RanToCompletion != cls.Status)
            {
                lpExitCode = STILL_ACTIVE;
            }
            // Convert.ToUInt32(true) is 1, a nonzero result like the Win32 call's success value.
            return Convert.ToUInt32(TRUE);
        }

        #endregion Win32 API

        /*=========================================================================
          コンストラクタ
         ==========================================================================*/
        public TraceThread()
        {
            m_hMutex = null;
            m_hStopEvent = null;
            m_bStopRequest = false;
            m_hEventRequest = null;
            m_hEventAnswer = null;
            m_lpstDZPrmReq = null;
            m_lpstDZPrmAns = null;
            m_bProcessing = false;
            m_bLife = false;
            m_lpThread = null;

            // Starting as Stat_Stop makes the first Start create the worker; the handles stay null
            // until Initialze.
            m_eStatus = EStatus.Stat_Stop;
        }

        /*=========================================================================
          デストラクタ
         ==========================================================================*/
        ~TraceThread()
        {
            // Closes the mutex and the three events on the finalizer thread. The worker task is
            // only dropped, not waited for.
            if (m_hEventRequest != null)
            {
                CloseHandle(m_hEventRequest);
                m_hEventRequest = null;
            }

            if (m_hEventAnswer != null)
            {
                CloseHandle(m_hEventAnswer);
            }

            if (m_lpstDZPrmReq != null)
            {
                m_lpstDZPrmReq = null;
            }

            if (m_lpstDZPrmAns != null)
            {
                m_lpstDZPrmAns = null;
            }

            if (m_hMutex != null)
            {
                CloseHandle(m_hMutex);
                m_hMutex = null;
            }

            if (m_hStopEvent != null)
            {
                CloseHandle(m_hStopEvent);
                m_hStopEvent = null;
            }

            if (m_lpThread != null)
            {
                m_lpThread = null;
            }
        }
        #region バーチャルファンクション

        /*=========================================================================
        [ 機能 ]
          スレッドクラスの初期化を行う。
          初期化処理内でStart関数は呼び出していないため、呼び出し元で行なっている。
        [ 引数 ]
            なし 
        [ 戻り値 ]
            SUCCESS          成功
            PROCESS_CANCEL   失敗
           
        =========================================================================*/
        protected UInt32	Initialze()
        {
            UInt32 dwResult = SUCCESS;

            // All four objects are created unsignaled and unowned, and they must exist before
            // Start, Stop, SetRequest or the worker-side calls use them.
            m_hMutex = CreateMutex(null, FALSE, null);
            if (m_hMutex == null)
            {
                dwResult = PROCESS_CANCEL;
            }

            m_hStopEvent = CreateEvent(null, FALSE, FALSE, null);
            if (m_hStopEvent == null)
            {
                dwResult = PROCESS_CANCEL;
            }

            m_hEventRequest = CreateEvent(null, FALSE, FALSE, null);
            if (m_hEventRequest == null)
            {
                dwResult = PROCESS_CANCEL;
            }

            m_hEventAnswer = CreateEvent(null, FALSE, FALSE, null);
            if (m_hEventAnswer == null)
            {
                dwResult = PROCESS_CANCEL;
            }

            // PROCESS_CANCEL if any object came back null, otherwise SUCCESS; every object is
            // attempted either way.
            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            スレッド関数を開始し、実行する。
        [ 引数 ]
            なし 
        [ 戻り値 ]
            TRUE      成功
            FALSE     失敗
           
        =========================================================================*/
        public Boolean	Start()
        {	
            Boolean bSuccess = FALSE;

            // When the worker is already running, success is reported without creating a second
            // worker.
            if (EStatus.Stat_Run == GetStatus())
            {
                bSuccess = TRUE;
            }
            else
            {
                if (m_lpThread != null)
                {
                    m_lpThread = null;
                }

                // 状態初期化
                ResetEvent(m_hStopEvent);		
                // Clearing both the stop event and the latched flag keeps a Stop left over from an
                // earlier run from ending the new worker at once.
                m_bStopRequest = FALSE;

                // 実行
                m_lpThread = AfxBeginThread(StartThread, this,
                    0, 0, CREATE_SUSPENDED);

                // チェック
                if (m_lpThread != null)
                {
                    // Status becomes Run as soon as the thread is started; GetStatus later moves
                    // it to Stop once the task has run to completion.
                    m_eStatus = EStatus.Stat_Run;
                    bSuccess = TRUE;
                }
                else
                {
                    m_eStatus = EStatus.Stat_Stop;
                }
            }

            return	bSuccess;
        }
        
        /*=========================================================================
        [ 機能 ]
            スレッド関数の停止を行うが、即時停止はしない。
            終了を確認したい場合はJoin関数で停止を待つ。
        [ 引数 ]
            なし 
        [ 戻り値 ]
            無し
           
        =========================================================================*/
        public void		Stop()
        {
            // Only signals the event. The worker notices it at its next IsTerminate or
            // GetRequestOrTerminate check.
            SetEvent(m_hStopEvent);
        }

        /*=========================================================================
        [ 機能 ]
            スレッド関数の停止を待つが、スレッド関数の状態に関わらず返ってくるように
            なっている。（入力したTimeOutの値をミリSecで該当時間待つ。
            強制停止設定ありの場合は、trueでスレッドが生存しているかをみて
            生きていれば、強制停止させる。
        [ 引数 ]
            dwTimeout TimeOutのミリSec
            強制停止設定  bKill=true:スレッドが生存していたら強制停止させる
                          bKill=false:（デフォルト値）処理実行中は何もしない。
        [ 戻り値 ]
            true      待つことが出来た
            false     待つことが出来なかった。
           
        =========================================================================*/
        public Boolean Join(UInt32 dwTimeout, Boolean bKill = false)
        {
            // Returns false only when a worker exists, is still reported as running and the wait
            // times out; no worker, a finished worker or a failed wait all give true. dwTimeout is
            // cast to Int32, so 0xFFFFFFFF becomes -1 and the wait has no limit.
            if (m_lpThread != null &&
                GetStatus() == EStatus.Stat_Run && WAIT_TIMEOUT == WaitForSingleObject(m_lpThread, (Int32)dwTimeout))
            {
                if (bKill)
                {
                    // TerminateThread does not stop the thread, so the join still reports false and
                    // the thread may still be running.
                    TerminateThread(m_lpThread, 1);
                }
                return false;
            }
            return true;
        }

        /*=========================================================================
        [ 機能 ]
            スレッドの終了を待つためにスレッドの終了を通知し終了を待つ。その間他の
            実行を停止する。
        [ 引数 ]
            dwTimeout TimeOutのミリSec
        [ 戻り値 ]
            スレッド停止結果
            true      スレッド終了、あるいは開始していない為出来た
            false     スレッド終了出来なかった。
        =========================================================================*/
        public Boolean StopToJoin(UInt32 dwTimeout)
        {
            // Stop must come first, because Join only waits; without the signal a worker looping
            // on IsTerminate would keep running until the timeout.
            Stop();
            return Join(dwTimeout);
        }

        /*=========================================================================
        [ 機能 ]
            スレッドの状態を返す。現在の状態を調べるのでTimeLagあり。
        [ 引数 ]
            なし
        [ 戻り値 ]
             EStatus
           
        =========================================================================*/
        public EStatus		GetStatus()
        {
            UInt32 dwExitCode = 0;

            // Only a stored Run (0) is re-checked; once Stop is stored it stays until Start sets
            // Run again.
            if ((UInt32)m_eStatus == 0)
            {
                // GetExitCodeThread returns 1, so the outcome rests on dwExitCode. A task still
                // working sets it to 259 and the status stays Run, while a task that ran to
                // completion leaves it at 0 and the status becomes Stop.
                if (GetExitCodeThread(m_lpThread, ref dwExitCode) != SUCCESS
                    && dwExitCode == STILL_ACTIVE)
                {
                    m_eStatus = EStatus.Stat_Run;
                }
                else
                {
                    m_eStatus = EStatus.Stat_Stop;
                }
            }
            return m_eStatus;
        }

        /*=========================================================================
        [ 機能 ]
            自スレッド対して停止依頼が来ているか確認する
        [ 引数 ]
            dwTimeout   待ち時間（ミリ秒） 0 : 即時に値を返してくる
        [ 戻り値 ]
            true : 停止依頼あり
            false : 停止依頼なし
           
        =========================================================================*/
        public Boolean IsTerminate(UInt32 dwTimeout)
        {
            // A stop seen once is remembered, because the wait that observed the auto-reset event
            // also cleared it.
            Boolean bTerminate = m_bStopRequest;
            if (!bTerminate)
            {
                // Any result other than a timeout counts as a stop, including a failed wait; with
                // dwTimeout 0 this is only a poll.
                if (WaitForSingleObject(m_hStopEvent, (Int32)dwTimeout) != WAIT_TIMEOUT)
	            {
		            m_bStopRequest = TRUE;
		            bTerminate = TRUE;
	            }
	        }
	        return bTerminate;
        }

        /*=========================================================================
        [ 機能 ]
            スレッド関数を開始する。
        [ 引数 ]
            oThisThread   スレッドクラス情報
        [ 戻り値 ]
            なし
        =========================================================================*/
        public static void StartThread(Object oThisThread)
        {
            // Static entry passed to AfxBeginThread; the virtual Run call dispatches to the
            // derived class's loop. A non-TraceThread argument makes the thread end without doing
            // anything.
            TraceThread cls = oThisThread as TraceThread;
            if (cls != null)
            {
                cls.Run();
            }
        }

        #endregion バーチャルファンクション

        #region 他のスレッドからのメソッド

        /*=========================================================================
        [ 機能 ]
           処理要求を送信し、すぐに返ってくる
        [ 引数 ]
           lppstDZPrm      [I/O]処理内容、結果要求パラメータ
                  lpWnd    [I]要求したウィンドウのハンドル
        [ 戻り値 ]
           GD2ComUI_Status     正常終了
           GD2ComUI_ERR_PARAMETER     処理中のため受付不可
          
        =========================================================================*/
        public virtual UInt32	SetRequest(
            TraceStr.ST_INTELLI_TRACE_DZ_PRM	lpstDZPrm,	
            System.Windows.Forms.Form lpWnd = null	)
        {
            UInt32 dwResult = SUCCESS;
            CHECKNULLPOINTER( lpstDZPrm, GD2ComUI_IntelliTrace_ERR );

            // ウィンドウのハンドルを代入
            lpstDZPrm.lpHeader.lpWnd = lpWnd;

            // Waits for the mutex with no timeout, so the slot check, the store and the
            // processing-flag change happen together and two callers cannot both be accepted.
            WaitForSingleObject(m_hMutex, INFINITE);
            // A request is accepted only when the slot is empty and no earlier request is still
            // being processed. For example, a new request posted while a stop request still awaits
            // SetAnswer gets 0x86300003.
            if ( m_lpstDZPrmReq == null && m_bProcessing == FALSE )
            {
	            m_lpstDZPrmReq = lpstDZPrm;
	            if ( m_lpstDZPrmAns != null )
	            {
		            // The previous answer is dropped so that GetAnswer cannot return a result from
		            // an earlier request.
		            m_lpstDZPrmAns = null;
	            }
	
	            m_bProcessing = TRUE;
	            // Signaled while the mutex is still held; the worker may wake and then block on
	            // the mutex until ReleaseMutex below.
	            SetEvent(m_hEventRequest);
            }
            else
            {
	            dwResult = GD2ComUI_IntelliTrace_ERR_PARAMETER;
            }
            ReleaseMutex(m_hMutex);

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
           処理結果を要求し、処理結果のポインタを返す
        [ 引数 ]
           lppstDZPrm      [IO]処理内容、結果要求パラメータ
        [ 戻り値 ]
           GD2ComUI_Status     正常終了
           GD2ComUI_ERR_NODATA        処理結果なし
          
        =========================================================================*/
        public virtual UInt32	GetAnswer(
            ref TraceStr.ST_INTELLI_TRACE_DZ_PRM 	lppstDZPrm,
            UInt32		dwWaitTime )
        {
            UInt32 dwResult = SUCCESS;
            UInt32 dwWait = dwWaitTime;

            CHECKNULLPOINTER(lppstDZPrm, GD2ComUI_IntelliTrace_ERR);

            // Cleared first so that a timeout leaves the caller holding null.
            lppstDZPrm = null;
            while ( TRUE )
            {
                WaitForSingleObject(m_hMutex, INFINITE);
                // An answer counts only once processing has ended. It is read but not removed, so
                // calling again returns the same object.
                if ( m_lpstDZPrmAns != null
                     && m_bProcessing == FALSE )
                {
                    lppstDZPrm = m_lpstDZPrmAns;
                    // Clears any pending answer signal so that it cannot wake a later wait early.
                    ResetEvent(m_hEventAnswer);
                }
                ReleaseMutex(m_hMutex);
		
                if ( null != lppstDZPrm )
                {
                    break;
                }

                // Any wait result other than WAIT_OBJECT_0 ends the loop. After a signal the slot
                // is checked once more with zero wait, so a signal without a stored answer ends
                // with NODATA instead of a second full wait.
                if ( WAIT_OBJECT_0 != WaitForSingleObject(m_hEventAnswer, (Int32)dwWait) )
                {
                    break;
                }

                dwWait = 0;
            }
	
            if ( null == lppstDZPrm )
            {
	            // 0x86300004 when no answer arrived within dwWaitTime.
	            dwResult = GD2ComUI_IntelliTrace_ERR_NODATA;
            }

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
           指定した処理を行い、処理結果の内容をlppDZPrmに返す
        [ 引数 ]
           lppstDZPrm  処理内容、結果要求パラメータ
        [ 戻り値 ]
           処理結果
          
        =========================================================================*/
        public virtual UInt32 CallThreadFunc(
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lppstDZPrm,
            UInt32 dwWaitTime = 60000)
        {
            UInt32 dwResult = SUCCESS;

            // 新しいウィンドウのハンドルも一緒に取得 
            if (dwResult == SUCCESS)
            {
                // Returns only the posting result, SUCCESS or 0x86300003. The handler's own result
                // is written by SetAnswer into this same parameter's header dwErrorCode.
                dwResult = SetRequest(lppstDZPrm);
            }

            // 処理終了加算ファイルを取得
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lppstDZPrmGet = null;
            if (dwResult == SUCCESS)
            {
                // Blocks for up to dwWaitTime, 60000 ms by default, until the worker calls
                // SetAnswer for this request.
                GetAnswer(ref lppstDZPrmGet, dwWaitTime);
            }

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
           指定した処理を要求し、結果を待たずに返る
        [ 引数 ]
           lppstDZPrm  処理内容、結果要求パラメータ
        [ 戻り値 ]
           処理結果
           
        =========================================================================*/
        public virtual UInt32 CallThreadFuncNoWait(
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lppstDZPrm
            )
        {
            UInt32 dwResult = SUCCESS;

            // 新しいウィンドウのハンドルも一緒に取得 
            if (dwResult == SUCCESS)
            {
                // Returns once the request is stored; the worker's answer stays in the answer slot
                // until the next accepted request clears it.
                dwResult = SetRequest(lppstDZPrm);
            }

            return dwResult;
        }
        #endregion

        #region スレッド内から呼ばれるメソッド

        /*=========================================================================
        [ 機能 ]
           処理要求が来るのを待ち、これを取得する
        [ 引数 ]
           lppstDZPrm      [IO]処理内容、結果要求パラメータ
           dwWaitTime	   [I] 処理待ち時間（ミリ秒）
        [ 戻り値 ]
           GD2ComUI_Status     正常終了
           GD2ComUI_ERR_NODATA        処理要求なし
          
        =========================================================================*/
        protected virtual UInt32	GetRequest(
            UInt32 dwWaitTime, 
            ref TraceStr.ST_INTELLI_TRACE_DZ_PRM	lppstTCPrm)
        {
            UInt32 dwResult = SUCCESS;
            UInt32 dwWait = dwWaitTime;

            // Worker side of the handshake, with the same loop shape as GetAnswer but working on
            // the request slot.
            lppstTCPrm = null;
            while ( TRUE ) 
            {
                WaitForSingleObject(m_hMutex, INFINITE);
                // m_bProcessing stays true after the slot is cleared, so SetRequest keeps refusing
                // new requests until SetAnswer.
                if ( m_lpstDZPrmReq != null && m_bProcessing == TRUE )
                {
                    lppstTCPrm = m_lpstDZPrmReq;
                    // Cleared so that the same request is not taken twice.
                    m_lpstDZPrmReq = null;
                }
                ReleaseMutex(m_hMutex);
		
                if ( lppstTCPrm != null )
                {
                    break;
                }
                
                if ( WAIT_OBJECT_0 != WaitForSingleObject(m_hEventRequest, (Int32)dwWait) )
                {
                    break;
                }
                
                dwWait = 0;
            }
	
            if ( null == lppstTCPrm )
            {
	            // 0x86300004 when no request arrived within dwWaitTime.
	            dwResult = GD2ComUI_IntelliTrace_ERR_NODATA;
            }
	
            return dwResult;
        }

        /// <summary>
        /// Works like GetRequest but also wakes on the stop event. A stop, whether already latched
        /// or signaled during the wait, returns SUCCESS with lppstTCPrm null, so callers must check
        /// IsTerminate before using the parameter.
        /// </summary>
        protected virtual UInt32	GetRequestOrTerminate(
            UInt32 dwWaitTime, 
            ref TraceStr.ST_INTELLI_TRACE_DZ_PRM lppstTCPrm)
        {
            UInt32 dwResult = SUCCESS;
            UInt32 dwWait = dwWaitTime;

            lppstTCPrm = null;

            if( TRUE == m_bStopRequest )
            {
                return 0;
            }

            while ( TRUE ) 
            {
                WaitForSingleObject(m_hMutex, INFINITE);
                if ( m_lpstDZPrmReq != null && m_bProcessing == TRUE )
                {
                    lppstTCPrm = m_lpstDZPrmReq;
                    m_lpstDZPrmReq = null;
                }
                ReleaseMutex(m_hMutex);

                if ( lppstTCPrm != null )
                {
	                break;
                }
                // The stop event is at index 0 and the request event at index 1, so if both are
                // signaled the stop is reported.
                EventWaitHandle[] hWaitRes = new EventWaitHandle[2] { m_hStopEvent, m_hEventRequest };

                // A result of 0 means stop, which is latched and returned at once. A result of 1
                // means a request was signaled, so the slot is checked again with zero wait. A
                // timeout (0x102) or a failure ends the loop with NODATA.
                UInt32 ret = WaitForMultipleObjects(2, hWaitRes, FALSE, dwWait);
                if( WAIT_OBJECT_0 == ret )
                {
                    m_bStopRequest = TRUE;
                    return dwResult;
                }
                else if ( (WAIT_OBJECT_0 + 1) != ret )
                {
                    break;
                }
                dwWait = 0;
            }

            if ( null == lppstTCPrm )
            {
                dwResult = GD2ComUI_IntelliTrace_ERR_NODATA;
            }

            return dwResult;
        }
        /*=========================================================================
        [ 機能 ]
           処理結果が完了したことを通知し、スレッドクラスは、結果が要求されるまで
           そのまま待つ。
        [ 引数 ]
           dwPrmErrorCode   [I] エラーが入っていたら、パラメータ情報に格納する 
        [ 戻り値 ]
           GD2ComUI_Status     正常終了
          
        =========================================================================*/
        protected virtual UInt32	SetAnswer(
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstTCPrm,
            UInt32	dwPrmErrorCode)
        {
            UInt32 dwResult = SUCCESS;
            CHECKNULLPOINTER(lpstTCPrm, GD2ComUI_IntelliTrace_ERR);

            // The error code is written into the parameter before it is published, so a reader of
            // the answer always sees it.
            lpstTCPrm.lpHeader.dwErrorCode = dwPrmErrorCode;

            // Answer, processing flag and signal change under the mutex, so GetAnswer never sees
            // the answer before processing has ended.
            WaitForSingleObject(m_hMutex, INFINITE);
            m_lpstDZPrmAns = lpstTCPrm;
            m_bProcessing = FALSE;
            SetEvent(m_hEventAnswer);
            ReleaseMutex(m_hMutex);

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
           スレッドのメインルーチン。派生クラスで実装する。
        [ 引数 ]
           なし
        [ 戻り値 ]
           正常終了
          
        =========================================================================*/
        public virtual UInt32 Run()
        {
            // The base loop does nothing and returns at once; a derived class overrides it with
            // the worker's loop.
            return SUCCESS;
        }

        public virtual UInt32 RunProc(
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstTCPrm)
        {
            return SUCCESS;
        }

        #endregion スレッド内から呼ばれるメソッド

        #region 共通関数
        /*====================================================================================
            ポインタチェック拡張 ※NULLの場合は指定エラーコード + GD2DataMng_PARAMETER_ERR を返す
        ======================================================================================*/
        protected UInt32 CHECKNULLPOINTER(TraceStr.ST_INTELLI_TRACE_DZ_PRM lpPointer,
            UInt32 dwErrorCode)
        {
            // Returns dwErrorCode + 3 for a null pointer; with GD2ComUI_IntelliTrace_ERR that
            // gives 0x86300003.
            if( null == lpPointer )
            {
                return dwErrorCode + (UInt32)ErrorCodeDetail.GD2DataMng_PARAMETER_ERR;
            }

            return SUCCESS;
        }
        #endregion 共通関数

    }
}
