/*
 * Runs trace operations on the worker thread of TraceThread, each against a Cab object chosen by
 * data type. Initialze must come before the inherited Start, because it creates the Cab object and
 * the base class's mutex and events, and Run ends at once when no Cab object exists. Callers post
 * typed parameters with StartTrace, StopTrace or AbortTrace. Run waits up to 100 ms at a time for
 * them with GetRequestOrTerminate, and RunProc dispatches on the header's event code through a
 * table. Handlers call the Cab object and report through SetAnswer: start and stop answer before
 * their work, abort after it.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// Replaces the base Run loop and RunProc. The handlers run on the worker thread, while
    /// StartTrace, StopTrace and AbortTrace are called from other threads.
    /// </summary>
    public class TraceThreadComm : TraceThread
    {
        #region ファンクション
        /*************************************
          共用領域
         *************************************/
        #region 共用領域

        /*=========================================================================
        [ 機能 ]
            自クラスで使用する関数ポインターをマッピングする 
        [ 引数 ]
        [ 戻り値 ]
                uint Function(GD2Trace_STR.LPST_INTELLI_TRACE_DZ_PRM lpstDZPrm)

                引数：処理パラメータ構造体
                正常終了
             
             
         =========================================================================*/
        // 関数ポインタ
        public delegate uint MapFunc(TraceStr.ST_INTELLI_TRACE_DZ_PRM prm);

        // イベント一覧
        public struct ST_INTELI_THREAD_MAP_FUNC
        {
	        /// <summary>
	        /// Event code that RunProc matches against the parameter header's dwEvent.
	        /// </summary>
	        public UInt32		dwEventCode;
	        /// <summary>
	        /// Handler run on the worker thread; its return value becomes RunProc's result.
	        /// </summary>
	        public MapFunc Func;

            public ST_INTELI_THREAD_MAP_FUNC(
                UInt32 _dwEventCode,
                MapFunc _func
                )
            {
                dwEventCode = _dwEventCode;
                Func = _func;
            }
        }

        /// <summary>
        /// Searched in order by RunProc; readonly and filled once in the constructor.
        /// </summary>
        private readonly ST_INTELI_THREAD_MAP_FUNC[] m_lpstEvent;
        #endregion

        /*************************************
            独自領域
         *************************************/
        #region 独自領域

        // スレッド内処理イベント列挙
        private enum EEVENT
        {
	        /// <summary>
	        /// Only START_TRACE, STOP_TRACE and ABORT_TRACE have table entries; any other code,
	        /// including GET_DATA and AWAKE, makes RunProc return 0x86300004.
	        /// </summary>
	        NO_EVENT		= 0
            ,START_TRACE        = 1
            ,STOP_TRACE         = 2
            ,ABORT_TRACE        = 3
            ,GET_DATA           = 4
	        ,AWAKE			= 5
        };
        #endregion 独自領域

        /*************************************
            使用定数宣言
         *************************************/
        #region 定数宣言
        //Boolean型の定義
        private const Boolean TRUE       = true;		//True
        private const Boolean FALSE      = false;		//False

        /// <summary>
        /// These shadow the base class's private constants of the same names, which are not visible
        /// in this class.
        /// </summary>
        private const UInt32 SUCCESS    = 0x00000000;   // 正常終了
        private const UInt32 ERR_MEMORY_NEW = 0x00000001;   // メモリ確保エラー
        private const UInt32 ERR_DATA_NOTFOUND = 0x00000002;    // データが見つからない
        private const UInt32 ERR_ISSIMLATION = 0x00000003;  // シュミレーションは処理しない
        #endregion 定数宣言

        //メンバ変数宣言
        private TraceCabBase m_lpgd2IntelliTraceCabBase;     // GD2IntelliTraceCabBase

        //アサート出力マクロの定義
        void ASSERT(Boolean bl)
        {
        }

        /*=========================================================================
        [ 機能 ]
            コンストラクタ
        [ 引数 ]
            なし
        [ 戻り値 ]
            なし
         =========================================================================*/
        public TraceThreadComm()
        {
            m_lpgd2IntelliTraceCabBase = null;

            // Built in the constructor because the entries are delegates bound to this instance's
            // methods, which a field initializer cannot reference.
            m_lpstEvent = new ST_INTELI_THREAD_MAP_FUNC[] {
		        new ST_INTELI_THREAD_MAP_FUNC(	(UInt32)EEVENT.START_TRACE		, this.ThreadStartTrace	)
		        ,new ST_INTELI_THREAD_MAP_FUNC(	(UInt32)EEVENT.STOP_TRACE	    , this.ThreadStopTrace		)
                ,new ST_INTELI_THREAD_MAP_FUNC( (UInt32)EEVENT.ABORT_TRACE      , this.ThreadAbortTrace     )
	        };
        }

        /*=========================================================================
        [ 機能 ]
            RunNorm（操作測定）が起動された時にスレッドクラスの初期化を行う。
            スレッド呼び出し時に複数回データを保持する必要がある領域と、
            呼び出しの確認等を行う。
            Initializeは呼び出し元から呼ばれ、中で保持するデータの確保、
            関連するクラスの呼び出し、スレッドクラスの呼び出しを行う。
        [ 引数 ]
               lpgd2IntelliTraceCabMng    Cab管理クラス
               lpgd2IntelliTraceData      トレースデータ
               lpWnd                      ウィンドウハンドル
        [ 戻り値 ]
            UINT32     GD2ComUI_Status     正常終了
            PROCESS_CANCEL            未定義の機種
            GD2ComUI_ERR_MEMORY_NEW   メモリ不足
         =========================================================================*/
        public UInt32 Initialze(
            TraceCabMng lpgd2IntelliTraceCabMng, 
            TraceData lpgd2IntelliTraceData, System.Windows.Forms.Form lpWnd)
        {
            // ASSERT has an empty body, so these checks do not stop null arguments.
            ASSERT((lpgd2IntelliTraceCabMng != null));
            ASSERT((lpWnd != null));
            ASSERT((lpgd2IntelliTraceData != null));

            UInt32 dwResult = SUCCESS;

            // メンバの初期化を行う
            if (m_lpgd2IntelliTraceCabBase == null)
            {
                try
                {
                    // 機種に応じたCabクラスを作成する
                    UInt16 type = lpgd2IntelliTraceData.GetDataType();
                    // Data types 2 and 4 get a TraceCabAxis; any other type returns PROCESS_CANCEL
                    // (0x1000), and the failure path below then calls Terminate.
                    if (type == 2 || type == 4)
                    {
                        m_lpgd2IntelliTraceCabBase = new TraceCabAxis();
                    }
                    else
                    {
                        // 機種が未定義の物が指定された場合の処理
                        ASSERT(false);
                        dwResult = PROCESS_CANCEL;
                    }
                }
                catch (OutOfMemoryException)
                {
                    dwResult = ERR_MEMORY_NEW;
                }

                // Runs only for a Cab object created in this call; when one already exists,
                // creation and this step are skipped.
                if (dwResult == SUCCESS)
                {
                    dwResult = m_lpgd2IntelliTraceCabBase.Initialize(lpgd2IntelliTraceCabMng, this, lpgd2IntelliTraceData, lpWnd);
                }
            }
	
            // スレッドクラスの初期化
            if (dwResult == SUCCESS)
            {
                // Creates the base mutex and events; this is reached on the first call and on
                // later calls alike.
                base.Initialze();	// 親クラスの初期化関数を呼ぶ
            }

            // Any failure tears down the Cab object, so a later Initialze call starts over with a
            // new one.
            if (dwResult != SUCCESS)
            {
                // 成功しなかった場合
                Terminate();
            }
            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            RunNorm（操作測定）が終了した時に確保領域を解放する
        [ 引数 ]
            なし
        [ 戻り値 ]
            UINT32     GD2ComUI_Status     正常終了
         =========================================================================*/
        public UInt32	Terminate()
        {
            UInt32 dwResult = SUCCESS;

            // Releases and forgets the Cab object, so a second call finds null and does nothing;
            // the worker thread is not stopped here.
            if (m_lpgd2IntelliTraceCabBase != null)
            {
                // 各クラスの終了処理
                m_lpgd2IntelliTraceCabBase.Terminate();
                m_lpgd2IntelliTraceCabBase = null;
            }
            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            最後に実行した関数のエラーコードを返す
        [ 引数 ]
            なし
        [ 戻り値 ]
               エラーコード
           
         =========================================================================*/
        public UInt32	GetLastErrorCode()
        {
            // Requires a successful Initialze, as do GetTraceData and GetTargetWnd; without a Cab
            // object these calls throw NullReferenceException.
            ASSERT(m_lpgd2IntelliTraceCabBase != null);
            return m_lpgd2IntelliTraceCabBase.GetLastError();
        }

        /*=========================================================================
        [ 機能 ]
              プロジェクト起動時に引数に入れられたデータを取得する
        [ 引数 ]
                      IN_OUT mPrm    操作測定のデータのポインタ
        [ 戻り値 ]
                      UINT32   GD2ComUI_Status     正常終了
         =========================================================================*/
        public UInt32 GetTraceData(ref TraceData lpgd2IntelliTraceData)
        {
            ASSERT(m_lpgd2IntelliTraceCabBase != null);
            return m_lpgd2IntelliTraceCabBase.GetTraceData(lpgd2IntelliTraceData);
        }

        /*=========================================================================
        [ 機能 ]
                  送り元のウィンドウハンドルを返す
        [ 引数 ]
        [ 戻り値 ]
                      System.Windows.Form    送り元のウィンドウハンドル
         =========================================================================*/
        public System.Windows.Forms.Form GetTargetWnd()
        {
            ASSERT(m_lpgd2IntelliTraceCabBase != null);
            return m_lpgd2IntelliTraceCabBase.GetTargetWnd();
        }

        /*************************************
            接続処理要求
         *************************************/
        #region 機能

        /*=========================================================================
        [ 機能 ]
            操作測定開始を要求する
        [ 引数 ]
            bAbortTrace   開始前に中断処理を行うか
        [ 戻り値 ]
               エラーコード
           
         =========================================================================*/
        public UInt32 StartTrace(Boolean bAbortTrace = false)
        {
            UInt32 dwResult = SUCCESS;

            TraceStr.ST_INTELLI_TRACE_DZ_PRM_START_TRACE pstOnDZPrm = null;

            try
            {
	            pstOnDZPrm = new TraceStr.ST_INTELLI_TRACE_DZ_PRM_START_TRACE();
                // ThreadStartTrace reads this flag to run RunTraceAbort before RunTrace.
                pstOnDZPrm.bAbortTrace = bAbortTrace;
	            // Posts without waiting, so the result is only SetRequest's, for example
	            // 0x86300003 while an earlier request is still pending or in progress.
	            dwResult = CallThreadFuncNoWait( pstOnDZPrm );
            }
            catch ( OutOfMemoryException )
            {
	            dwResult = ERR_MEMORY_NEW;
            }

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            操作測定停止を要求する
        [ 引数 ]
            なし
        [ 戻り値 ]
               エラーコード
           
         =========================================================================*/
        public UInt32 StopTrace()
        {
            UInt32 dwResult = SUCCESS;

            TraceStr.ST_INTELLI_TRACE_DZ_PRM_STOP_TRACE pstOnDZPrm = null;

            try
            {
	            pstOnDZPrm = new TraceStr.ST_INTELLI_TRACE_DZ_PRM_STOP_TRACE();
	            // Same posting rules as StartTrace; the stop itself runs later on the worker.
	            dwResult = CallThreadFuncNoWait( pstOnDZPrm );
            }
            catch ( OutOfMemoryException )
            {
	            dwResult = ERR_MEMORY_NEW;
            }

            return dwResult;
        }

        public UInt32 AbortTrace()
        {
            UInt32 dwResult = SUCCESS;

            TraceStr.ST_INTELLI_TRACE_DZ_PRM_ABORT_TRACE pstOnDZPrm = null;

	        try
            {
	            pstOnDZPrm = new TraceStr.ST_INTELLI_TRACE_DZ_PRM_ABORT_TRACE();
	            // Unlike start and stop, this waits up to 60000 ms. ThreadAbortTrace answers only
	            // after RunTraceAbort, so the call returns once the abort has run or the wait
	            // expires, with the abort's result in the parameter header's dwErrorCode.
	            dwResult = CallThreadFunc( pstOnDZPrm );
            }
            catch ( OutOfMemoryException )
            {
	            dwResult = ERR_MEMORY_NEW;
            }
            return dwResult;
        }

        #endregion 機能

        /*************************************
            共通関数
         *************************************/
        #region 共通関数

        /*=========================================================================
        [ 機能 ]
            処理を行う関数のポインターに割り当てる
        [ 引数 ]
            lppstDZPrm      処理パラメータ構造体ポインター
                MAP_FUNCで定義する関数戻り値、引数になっている
        [ 戻り値 ]
        uint　                      正常終了
                    GD2ComUI_ERR_NODATA     未知のイベント

         =========================================================================*/
        public override UInt32	RunProc(TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstTCPrm)
        {
            UInt32 dwResult = SUCCESS;
            Int32 dwLoop = 0;
            // Linear search of the table, where dwLoop equal to dwCount after the loop means no
            // entry matched. For dwEvent 2 the loop stops at index 1 and runs ThreadStopTrace; for
            // 4 it runs to 3 and returns 0x86300004.
            Int32 dwCount = m_lpstEvent.Length;
            CHECKNULLPOINTER( lpstTCPrm, GD2ComUI_IntelliTrace_ERR );

            for( dwLoop = 0; dwLoop < dwCount; ++dwLoop)
            {
                if( m_lpstEvent[dwLoop].dwEventCode == lpstTCPrm.lpHeader.dwEvent )
                {
                    dwResult = m_lpstEvent[dwLoop].Func( lpstTCPrm );
                break;
            }
            }

            if( dwLoop == dwCount ) //未知のイベントを受けた
            {
	            dwResult = GD2ComUI_IntelliTrace_ERR_NODATA;
	            ASSERT(false);
            }

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            スレッドを終了させる要求が来たときの処理
        [ 引数 ]
            なし
        [ 戻り値 ]
                      正常終了
         =========================================================================*/
        private UInt32 ThreadTerminate()
        {
            UInt32 dwResult = SUCCESS;
            // Called at the end of Run to mark the worker loop as finished.
            m_bLife = FALSE;

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
              RunProcから呼ばれる、BeginRunNorm指示処理
        [ 引数 ]
                 処理内容、結果要求パラメータ
        [ 戻り値 ]
                      UINT32   GD2ComUI_Status     正常終了
         =========================================================================*/
        private UInt32	ThreadStartTrace(TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstDZPrm)
        {
            UInt32 dwResult = SUCCESS;
            if( null == lpstDZPrm )
            {
                SetAnswer(lpstDZPrm, GD2ComUI_IntelliTrace_ERR_PARAMETER);
	            return GD2ComUI_IntelliTrace_ERR_PARAMETER;
            }

            // The parameter must be a START_TRACE object; any other type makes the cast null and
            // this line throws.
            Boolean bAbort = (lpstDZPrm as TraceStr.ST_INTELLI_TRACE_DZ_PRM_START_TRACE).bAbortTrace;

            // 1時
            SetAnswer(lpstDZPrm, dwResult);

	        // 再開始前に中断処理を行うかどうか
            if( TRUE == bAbort )
            {
                // The SUCCESS answer was already given before this work, so the caller is released
                // before the trace starts and the Cab object's results reach only RunProc's return
                // value.
                dwResult = m_lpgd2IntelliTraceCabBase.RunTraceAbort();
            }

            // RunTrace runs only when no abort was requested or the abort returned SUCCESS.
            if( SUCCESS == dwResult )
            {
                dwResult = m_lpgd2IntelliTraceCabBase.RunTrace();
            }

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
              RunProcから呼ばれる、StopRunNorm指示処理
        [ 引数 ]
                 処理内容、結果要求パラメータ
        [ 戻り値 ]
                      UINT32   GD2ComUI_Status     正常終了
         =========================================================================*/
        private UInt32	ThreadStopTrace(TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstDZPrm)
        {
            UInt32 dwResult = SUCCESS;
            if( null == lpstDZPrm )
            {
                SetAnswer(lpstDZPrm, GD2ComUI_IntelliTrace_ERR_PARAMETER);
                return GD2ComUI_IntelliTrace_ERR_PARAMETER;
            }

            // 1時
            SetAnswer(lpstDZPrm, dwResult);

            // As with start, the answer was given before RunTraceStop, so its result does not
            // reach the caller's parameter.
            dwResult = m_lpgd2IntelliTraceCabBase.RunTraceStop();

            return dwResult;
        }


        /*=========================================================================
        [ 機能 ]
              RunProcから呼ばれる、中断指示処理
        [ 引数 ]
                 処理内容、結果要求パラメータ
        [ 戻り値 ]
                      UINT32   GD2ComUI_Status     正常終了
         =========================================================================*/
        private UInt32	ThreadAbortTrace(TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstDZPrm)
        {
            UInt32 dwResult = SUCCESS;
            if( null == lpstDZPrm )
            {
                SetAnswer(lpstDZPrm, GD2ComUI_IntelliTrace_ERR_PARAMETER);
                return GD2ComUI_IntelliTrace_ERR_PARAMETER;
            }

            // Aborts first and answers afterwards, so AbortTrace's waiting caller receives
            // RunTraceAbort's result in dwErrorCode.
            dwResult = m_lpgd2IntelliTraceCabBase.RunTraceAbort();

            // イベントの指示を行った
            SetAnswer(lpstDZPrm, dwResult);

            return dwResult;
        }

        /*=========================================================================
        [ 機能 ]
            RunProcから呼ばれる関数
            イベントが来ているかを確認する。
        [ 引数 ]
                 処理内容、結果要求パラメータ
        [ 戻り値 ]
                      UINT32   GD2ComUI_Status     正常終了
         =========================================================================*/
        public UInt32 CheckEvent()
        {
            UInt32 dwResult = SUCCESS;
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstDZPrm = null;

	        // イベントについての要求を受け取る
            dwResult = GetRequestOrTerminate( 100, ref lpstDZPrm );

            if( SUCCESS == dwResult ) //リクエストがあったので処理する
            {
	            // While stopping, returns 0x86300000 + 0x1006 = 0x86301006 instead of running
	            // RunProc.
	            if ( TRUE == IsTerminate(0) )
                {
		            // スレッドの終了の依頼が来ていると判断する
		            // 処理を受付けない
		            dwResult = GD2ComUI_IntelliTrace_ERR + 0x1006;
	            }
	            else
	            {
		            // リクエストを受けた
		            dwResult = RunProc( lpstDZPrm );
	            }
            }

            return dwResult;
        }


        /*=========================================================================
        [ 機能 ]
            スレッドのメインルーチン
        [ 引数 ]
               なし
        [ 戻り値 ]
            UINT32     GD2ComUI_Status     正常終了
         =========================================================================*/
        public override UInt32	Run()
        {
            UInt32 dwResult = SUCCESS;
            TraceStr.ST_INTELLI_TRACE_DZ_PRM lpstDZPrm = null;
            // Set on the worker thread before the loop; ThreadTerminate clears it when the loop
            // ends.
            m_bLife = TRUE;

            // 処理開始

            if( null != m_lpgd2IntelliTraceCabBase )
            {
	            while ( FALSE == IsTerminate(0) )
	            {
		            //　イベントについての要求を受け取る
		            dwResult = GetRequestOrTerminate( 100, ref lpstDZPrm );
		
		            // Checked before using the result, because a stop makes GetRequestOrTerminate
		            // return SUCCESS with a null parameter.
		            if (  TRUE == IsTerminate(0) )
		            {
		                //　終了を要求されていたので終了する
		                break;
		            }
		            else if ( SUCCESS == dwResult )//メッセージがあったので処理する
		            {
		                //　処理を行う
			            dwResult = RunProc( lpstDZPrm );
		            }
	            }
            }
	
            ThreadTerminate();
            // Always SUCCESS; no RunProc result is returned from the loop.
            return SUCCESS;
        }
        #endregion 共通関数
        #endregion ファンクション
    }
}
