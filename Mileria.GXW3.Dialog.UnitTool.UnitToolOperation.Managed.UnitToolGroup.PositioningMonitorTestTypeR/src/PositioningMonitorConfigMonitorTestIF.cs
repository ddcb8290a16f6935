/*
 * Drives a positioning unit's test mode through a controller proxy by reading and writing 16-bit
 * words in the unit's system area and buffer memory. TestModeOn opens the connection, runs the
 * start handshake on the shared test flag word, writes the check time and caches each axis's
 * control block. TestModeOff runs the end handshake and closes. Between the two, each public
 * request method computes a word address from an axis number and an offset constant and writes one
 * or more words. Acknowledged requests then write the update flag and poll the same word until the
 * unit sets it back to 0. Every transfer goes through SysWriteData, SysReadData or BufReadData,
 * which set a read or write area on m_dzClient, move bytes low byte first and wait for progress
 * 100.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    public class PositioningMonitorConfigMonitorTestIF
    {
        #region Constants
        /// <summary>
        /// Number of axes whose control blocks ReadAxisCtrlUint reads into m_axisCtrl. Axis
        /// arguments elsewhere are zero-based and are not checked against this bound; the address
        /// helpers just multiply them by the per-axis stride.
        /// </summary>
        private const int AXIS_MAX = 4;
        //CM_TEST_FLG・・
        private const int CM_Q_TS_TESTMODE_FLG = 0;

        /// <summary>
        /// States of the common test flag word. RequestTestOn writes CM_TEST_START_REQ only from
        /// INIT, START_REQ, PLC_RDY_ON, START_NG or PARA_NG, then waits for MODE_OK, START_NG or
        /// PARA_NG. RequestTestOff writes END_REQ, waits for END_OK or STOP_WAIT, and resets END_OK
        /// back to INIT.
        /// </summary>
        private const int CM_TEST_INIT = 0;
        private const int CM_TEST_START_REQ = 16;
        private const int CM_TEST_PLC_RDY_ON = 32;
        private const int CM_TEST_MODE_OK = 48;
        private const int CM_TEST_END_REQ = 64;
        private const int CM_TEST_PLC_RDY_OFF = 80;
        private const int CM_TEST_END_OK = 96;
        private const int CM_TEST_START_NG = 240;
        private const int CM_TEST_PARA_NG = 241;
        private const int CM_TEST_STOP_WAIT = 242;

        /// <summary>
        /// Poll limit for every handshake. RequestTestOn and RequestTestOff sleep 500 ms per poll,
        /// and ReqResultWait calls WaitReqResult(5), which is 50 sleeps of 10 ms, per poll. So 10
        /// polls give roughly 5 seconds before a request is given up.
        /// </summary>
        private ushort m_reqWaitCount = 10;		    // 要求待ち回数 要求を投げてから何回要求結果待ちを行うか
        /// <summary>
        /// Value RequestTestOn writes to the offline word (1184 + CM_Q_TS_OFFLINE = 1187) before
        /// the start request: CM_TEST_OFFLINE when the caller asks for offline test, CM_TEST_NORMAL
        /// otherwise.
        /// </summary>
        private const int CM_TEST_NORMAL = 0;
	    private const int CM_TEST_OFFLINE = 1;
        /// <summary>
        /// Written to the check-time word 1186 by PeriodicalWrite. TestModeOn writes the literal
        /// 1200 there once and TestModeOff writes 0, so changing this field only affects the
        /// periodic rewrites.
        /// </summary>
        public ushort m_timeCheck = 1200;
        /// <summary>
        /// Written by PeriodicalWrite to the busy check time word 1189, right after the m_timeCheck
        /// write succeeds.
        /// </summary>
        public ushort m_drvTimeCheck = 3;
        /// <summary>
        /// Set by TestModeOn as soon as RequestTestOn succeeds, whether or not the check-time write
        /// just before it worked. PeriodicalWrite rewrites the timer words only while it is set.
        /// Nothing in this class clears it, so once set it stays set for the object's life.
        /// </summary>
        private bool m_fristFlg = false;
        //CM_TS_AX_CTRL・・
	    private const int CM_Q_CT_AX_POSI_SIDO_NO = 0;
        private const int CM_Q_CT_AX_SIDO_POINT = 1;
        private const int CM_Q_CT_AX_ERR_RESET_REQ = 2;
        private const int CM_Q_CT_AX_RE_START_REQ = 3;
        private const int CM_Q_CT_AX_MCD_OFF_REQ = 4;
        private const int CM_Q_CT_AX_EXT_SIDO_ENABLE = 5;
        private const int CM_Q_CT_AX_POSI_CHG = 6;
        private const int CM_Q_CT_AX_ACC_TIME = 8;
        private const int CM_Q_CT_AX_DEC_TIME = 10;
        private const int CM_Q_CT_AX_V_CHG_ACC_DEC = 12;
        private const int CM_Q_CT_AX_SPEED_OVERWRITE = 13;
        private const int CM_Q_CT_AX_SPEED_CHG = 14;
        private const int CM_Q_CT_AX_SPEED_CHG_REQ = 16;
        private const int CM_Q_CT_AX_INCHING_LEN = 17;
        private const int CM_Q_CT_AX_JOG_SPEED = 18;
        private const int CM_Q_CT_AX_CONT_STOP_REQ = 20;
        private const int CM_Q_CT_AX_OPR_OFF_REQ = 21;
        private const int CM_Q_CT_AX_MPG_MAG = 22;
        private const int CM_Q_CT_AX_MPG_ENABLE = 24;
        private const int CM_Q_CT_AX_TORUQE_CHG = 25;
        private const int CM_Q_CT_AX_V_P_CHG_LEN = 26;
        private const int CM_Q_CT_AX_V_P_CHG_ENABLE = 28;
        private const int CM_Q_CT_AX_P_V_CHG_SPEED = 30;
        private const int CM_Q_CT_AX_P_V_CHG_ENABLE = 32;
        private const int CM_Q_CT_AX_TARGET_LEN = 34;
        private const int CM_Q_CT_AX_TARGET_SPEED = 36;
        private const int CM_Q_CT_AX_TARGET_CHG_REQ = 38;
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_1 = 40;
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_2 = 41;
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_3 = 42;
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_4 = 43;
        private const int CM_Q_CT_AX_STEP_MODE = 44;
        private const int CM_Q_CT_AX_STEP_ENABLE = 45;
        private const int CM_Q_CT_AX_STEP_NEXT = 46;
        private const int CM_Q_CT_AX_SKIP_REQ = 47;
        private const int CM_Q_CT_AX_TEACH_SEL = 48;
        private const int CM_Q_CT_AX_TEACH_POSI_NO = 49;
        private const int CM_Q_CT_AX_DEGREE_DERECTION = 50;
        private const int CM_Q_CT_AX_P_V_CHG_DEV = 66;
        private const int CM_Q_CT_AX_P_V_CHG_REQ = 67;
        private const int CM_Q_CT_AX_CHK_MODE = 90;
        private const int CM_Q_CT_AX_DEVI_CLEAR = 99;

        //CM_JOG_START_REF・・
        private const int CM_JOG_FW_START_REQ = 255;        // JOG正転開始(66h +FF)
        private const int CM_JOG_RV_START_REQ = 85;	        // JOG逆転開始(55h +FF)
        private const int CM_JOG_STOP_REQ = 65280;	        // JOG停止(FF +00)
        private const int CM_JOG_START = 0;
        private const int CM_JOG_STOP = 0;

        //CM_Q_SYSTEM_AREA2
        private const int CM_Q_SYSTEM_AREA_START = 768;
        /// <summary>
        /// Word addresses in the unit's system area. SysReadData and SysWriteData turn them into
        /// byte offsets by doubling, so 1184 becomes 2368.
        /// </summary>
        private const int CM_Q_SP_CMD_START = CM_Q_SYSTEM_AREA_START;   		// ユニットテスト：位置指定開始要求
        /// <summary>
        /// Start of the four per-axis control blocks. CALC_TEST_AX_CTRL steps 100 words per axis,
        /// which equals the 200-byte marshalled size of STAXISCTRL. Axis 3 therefore occupies words
        /// 1084 to 1183, just below the common request word at 1184.
        /// </summary>
        private const int CM_Q_TS_AX_CTRL_START = 784;    		// テストモード軸制御情報
        private const int CM_Q_TS_COMM_REQ_START = 1184;    	// テスト共通要求
        /// <summary>
        /// Per-axis request words start here with a stride of CM_Q_TEST_AXIS_REQ_OFFSET (8). Axis 0
        /// uses 1200-1207 and axis 3 uses 1224-1231, ending just before CM_Q_TR_START_ADR_START.
        /// </summary>
        private const int CM_Q_TS_AX_REQ_START = 1200;    		// テスト軸要求
        private const int CM_Q_TR_START_ADR_START = 1232;    	// テスト起動アドレス
        private const int CM_Q_SP_CMD_START_OFFSET = 16;	// 次軸へのオフセット
        private const int CM_Q_TEST_COMM_REQ_OFFSET = CM_Q_SP_CMD_START_OFFSET;	//テスト共通要求
        private const int CM_Q_TEST_AXIS_REQ_OFFSET = 8;    //テスト軸要求

        //CM_Q_TS_CTRL_AREA2
        private const int CM_Q_TS_TEST_UPDATE = 1;
        private const int CM_Q_TS_CHECK_TIME = 2;
        private const int CM_Q_TS_OFFLINE = 3;
        private const int CM_Q_TS_ALL_STOP = 4;
        private const int CM_Q_TS_BUSY_CHECK_TIME = 5;
        private const int CM_Q_TS_ALL_SERVO_ON_REQ = 6;

        //CM_Q_TS_AX_NO*
        private const int CM_Q_TS_STOP_REQ = 0; //GD2.0&PC14の操作はEND相当
        private const int CM_Q_TS_START_REQ = 1;
        private const int CM_Q_TS_JOG_START_REQ = 2;
        private const int CM_Q_TS_JOG_STOP_REQ = 3;
        /// <summary>
        /// Request values for positioning start and stop. A request counts as accepted when the
        /// unit sets the word back to CM_POSI_START or CM_POSI_STOP (0), the result ReqResultWait
        /// polls for.
        /// </summary>
        private const int CM_POSI_START_REQ = 65535; // 位置指定開始要求
        private const int CM_POSI_START = 0; // 位置指定開始
        private const int CM_POSI_STOP_REQ = 65535; // 位置指定停止要求
        private const int CM_POSI_STOP = 0; // 位置指定停止

        //CM_Q_AXC_T_START_DERECTION
        private const int CM_AXCT_START_BLOCK = 7000;
        private const int CM_AXCT_START_OPR = 9001;
        private const int CM_AXCT_START_HI_OPR = 9002;
        private const int CM_AXCT_START_POSI_CHG = 9003;
        private const int CM_AXCT_START_SYNC = 9004;

        //// CM_Q_CT_AX_ERR_RESET_REQ
        private const int CM_AXCT_ERR_RESET_REQ = 1;
        private const int CM_AXCT_ERR_RESET = 0;
        
        //// CM_Q_CT_AX_RE_START_REQ
        private const int CM_AXCT_RESTART_REQ = 1;
        private const int CM_AXCT_RESTART = 0;
        
        //// CM_Q_CT_AX_MCD_OFF_REQ
        private const int CM_AXCT_MCD_OFF_REQ = 1;
        private const int CM_AXCT_MCD_OFF = 0;

        // CM_Q_CT_AX_EXT_SIDO_ENABLE
        private const int CM_AXCT_EXT_ORDER_ENA = 1;
        private const int CM_AXCT_EXT_ORDER_DIS = 0;

        // CM_Q_CT_AX_ACC_TIME
        // STCMTIME accTime
        private const int CM_AXCT_ACC_TIME_LO = 0;
        private const int CM_AXCT_ACC_TIME_HI = 8388608;

        // CM_Q_CT_AX_DEC_TIME
        // STCMTIME decTime
        private const int CM_AXCT_DEC_TIME_LO = 0;
        private const int CM_AXCT_DEC_TIME_HI = 8388608;

        // CM_Q_CT_AX_V_CHG_ACC_DEC
        private const int CM_AXCT_TIME_CHG_GIVE = 1;
        private const int CM_AXCT_TIME_CHG_UN_GIVE = 0;

        // CM_Q_CT_AX_SPEED_OVERWRITE
        private const int CM_AXCT_OVER_WRITE_LO = 1;
        private const int CM_AXCT_OVER_WRITE_HI = 300;

        // CM_Q_CT_AX_SPEED_CHG_REQ
        private const int CM_AXCT_SPEED_CHG_REQ = 1;
        private const int CM_AXCT_SPEED_CHG = 0;


        // CM_Q_CT_AX_CONT_STOP_REQ
        private const int CM_AXCT_CONT_STOP_REQ = 1;
        private const int CM_AXCT_CONT_STOP = 0;

        // CM_Q_CT_AX_OPR_OFF_REQ
        private const int CM_AXCT_OPR_OFF_REQ = 1;
        private const int CM_AXCT_OPR_OFF = 0;

        // CM_Q_CT_AX_MPG_MAG
        private const int CM_AXCT_MPG_LO = 1;
        private const int CM_AXCT_MPG_HI = 100;
        private const int CM_AXCT_MPG_HI_LD = 1000;
        private const int CM_AXCT_MPG_HI_MH = 5000;

        // CM_Q_CT_AX_MPG_ENABLE
        private const int CM_AXCT_MPG_ENA = 1;
        private const int CM_AXCT_MPG_DIS = 0;

        // CM_Q_CT_AX_P_V_CHG_ENABLE
        private const int CM_AXCT_VP_DIS = 0;
        private const int CM_AXCT_VP_ENA = 1;

        // CM_Q_CT_AX_P_V_CHG_ENABLE
        private const int CM_AXCT_PV_DIS = 0;
        private const int CM_AXCT_PV_ENA = 1;

       // CM_Q_CT_AX_STEP_MODE
        private const int CM_AXCT_STEP_DEC = 0;
        private const int CM_AXCT_STEP_DATANO = 1;

        // CM_Q_CT_AX_STEP_NEXT
        private const int CM_AXCT_STEP_START_REQ = 1;
        private const int CM_AXCT_STEP_START = 0;

        // CM_Q_CT_AX_STEP_ENABLE
        private const int CM_AXCT_STEP_ENA = 1;
        private const int CM_AXCT_STEP_DIS = 0;

        //CM_Q_CT_AX_SKIP_REQ
        private const int CM_AXCT_SKIP_REQ = 1;
        private const int CM_AXCT_SKIP = 0;

        // CM_Q_CT_AX_TEACH_SEL
        private const int CM_AXCT_POSI_ADR_SET = 0;
        private const int CM_AXCT_ARC_ADR_SET = 1;

        // CM_Q_CT_AX_TORUQE_CHG
        private const int CM_AXCT_SERVO_ON = 0;
        private const int CM_AXCT_SERVO_OFF = 1;

        // CM_Q_CT_AX_CHK_MODE
        private const int CM_AXCT_AMP_READ_REQ = 1;
        private const int CM_AXCT_AMP_READ = 0;
        private const int CM_AXCT_AMP_WRITE_REQ = 1;

        // CM_Q_CT_AX_DEVI_CLEAR
        private const int CM_AXCT_DEVI_CLR_REQ = 1;
        private const int CM_AXCT_DEVI_CLR = 0;

        //CM_ALL_AXIS_STOP
        private const int CM_ALL_AXIS_STOP_REQ = 65535;
        private const int CM_ALL_AXIS_STOP = 0;

        // 速度・位置切替制御
        private const int CTRL_VP_FWD = 1536;
        private const int CTRL_VP_RVS = 1792;
        private const int CTRL_PV_FWD = 2048;
        private const int CTRL_PV_RVS = 2304;

        //CM_Q_PARA
        private const int CM_Q_PARA_START = 0;		/* パラメータ記憶エリア          */
        private const int CM_Q_MM_AXIS_START = 800;	/* MM制御軸データエリア          */
        private const int CM_Q_MM_SYS_START = 1200;	/* MM制御系データエリア          */
        private const int CM_Q_SIDO_HIS_START = 1212;	/* 指示履歴                      */
        private const int CM_Q_ERR_HIS_START = 1293;	/* エラー履歴                    */
        private const int CM_Q_WNG_HIS_START = 1358;	/* ワーニング履歴                */
        private const int CM_Q_CTL_AXIS_START = 1500;	/* PCPU制御軸制御情報            */
        private const int CM_Q_CTL_SYS_START = 1900;	/* PCPU制御系制御情報            */
        private const int CM_Q_POSI_DATA_START = 2000;	/* 位置決めデータエリア          */
        private const int CM_Q_BLOCK_DATA_START = 26000;	/* 連続軌跡制御データエリア      */

        private const int CM_Q_PARA_SIZE = 150;
        private const int CM_Q_SIDO_HIS_SIZE = 80;
        private const int CM_Q_ERR_HIS_SIZE = 64;
        private const int CM_Q_WNG_HIS_SIZE = 64;
        private const int CM_Q_POSI_DATA_AXIS_SIZE = 6000;
        private const int CM_Q_BLOCK_DATA_AXIS_SIZE = 1000;
        private const int CM_Q_POSI_DATA_SIZE = 10;
        private const int CM_Q_BLOCK_DATA_SIZE = 200;

        private const int CM_Q_PARA_OFFSET = CM_Q_PARA_SIZE;
        private const int CM_Q_MM_AXIS_OFFSET = 100;
        private const int CM_Q_CTL_AXIS_OFFSET = 100;
        private const int CM_Q_POSI_DATA_OFFSET = CM_Q_POSI_DATA_AXIS_SIZE;
        private const int CM_Q_BLOCK_DATA_OFFSET = CM_Q_BLOCK_DATA_AXIS_SIZE;
        #endregion

        #region Struct
        //制御情報 SPDRIVE_REQ_CTRL
        struct STAXISCTRL
        {
            /*===================================*/
            /* PCからの要求 (駆動アプリ→ [PCPU]) */
            /*===================================*/
            //N SPDRIVE_REQ_CTRL axisCtrl；
            //N CTRL_REQ	axisCtrl.request		Q_SP_CMD_START+000	指令用パルス・セットされると（0x0000以外のとき）レスポンスを待ち、レスポンスの内容に応じた処理をする。）
            //N SP_REQ	axisCtrl.spReq		Q_SP_CMD_START+001	SP機能起動条件選択用
            //N CNTRLBIT	axisCtrl.controlSw		Q_SP_CMD_START+002	コントロールSW用 常時監視しているワード

            //N PARAMEMORY UnitUpDateAX		UT_P_DATA_UPDATE_AX	Q_SP_CMD_START+003	ユニットテスト共通パラメータ更新完了フラグ(下位からBIT0..BIT3に相当、bit4-15は未使用)
            public ushort startNo;			//N POSIADRSEL	axisCtrl.posiModeNo		Q_SP_CMD_START+004	位置決め起動時の位置決めNo.
            /// <summary>
            /// With sequential layout every 32-bit field lands on a 4-byte boundary, so
            /// Marshal.SizeOf gives 200 bytes with no padding. Each field then sits at the word
            /// offset of its CM_Q_CT_AX_* constant: startNo 0, posiChg 6-7, accTime 8-9, speedChg
            /// 14-15, jogSpeed 18-19, handleMag 22-23, simltansAxis_1 40, posiSpeedChgDev 66,
            /// checkModeSet 90, deviClear 99. Adding, removing or resizing a field shifts every
            /// later value ReadAxisCtrl marshals.
            /// </summary>
            public ushort startPointNo;		//N POINTSEL	axisCtrl.mainStepPtNo		_Q_SP_CMD_START+005	位置決め起動時のポイントNo.
            //N SyAccTimeCh	axisCtrl.sysAccTimeCh		Q_SP_CMD_START+002
            //N SyDecTimeCh	axisCtrl.sysDecTimeCh		Q_SP_CMD_START+002
            public ushort reset;			//N LONG	axisCtrl.extMotionDivSel		Q_SP_CMD_START+006	外部指示選択
            //N TORQUE_STR	axisCtrl.torqueStr		Q_SP_CMD_START+008	トルク制限値
            //N SP_POSI_CHG_SPEED	axisCtrl.spPosiChgOvrride		Q_SP_CMD_START+010	位置決め中速度変更値
            //N SP_POSI_CHG_FLAG	axisCtrl.spPosiChgFlag		Q_SP_CMD_START+011	位置決め中速度変更有効指定
            //N ACC_DEC_TIME	axisCtrl.accDecTime		Q_SP_CMD_START+012	加減速時間用　位置決め起動時の起動タイプ、加減速方式、直線補間モード
            //N OVERRIDE	axisCtrl.speedOverrideOS		Q_SP_CMD_START+013	速度オーバーライド値 指示速度に乗ずる値　指定範囲：1～300    単位(%)
            //N SP_FIXSP_CHG	axisCtrl.spFixoveride		Q_SP_CMD_START+014	定数停止中速度変更（指示速度の変更）

            public ushort restartRequest;	//N RESTART_REQ	axisCtrl.restartReq		Q_SP_CMD_START+015	リスタートリクエスト
            public ushort mcodeOffRequest;	//N MCODE_OFF_REQ	axisCtrl.mCodeOffReq		Q_SP_CMD_START+016	M-Code OFFリクエスト
            public ushort extOrder;			//N EXTORDERENABLE	axisCtrl.extOrderEnable		Q_SP_CMD_START+017	外部指示信号保存指定
            public int		posiChg;			//N POSI_ADR_CHG	axisCtrl.posiAdrChg		Q_SP_CMD_START+018-19	位置決めアドレス変更用座標値
            
            //N GD2_TIME	axisCtrl.accTime		Q_SP_CMD_START+020	加速時間指定
            public uint accTime;
            //N GD2_TIME	axisCtrl.decTime		Q_SP_CMD_START+022	減速時間指定
            public uint decTime;
            
            public ushort timeChange;		//N TIME_CHG_ENA	axisCtrl.timeChangeEnable		Q_SP_CMD_START+024	加減速時間変更指定
            public ushort overWrite;			//N OVERRIDE	axisCtrl.speedOverride		Q_SP_CMD_START+025	速度オーバーライド値
            //N GD2_SPEED	axisCtrl.speedChgValue		Q_SP_CMD_START+026	速度変更値
            public uint speedChg;
			
			public ushort speedChgRequest;	//N SP_CHG_REQ	axisCtrl.spChgReq		Q_SP_CMD_START+028	速度変更要求
            public ushort inchingValue;		//N INCHING_STR	axisCtrl.jogStr		Q_SP_CMD_START+029	JOG/MPG外部指示移動量
            //N GD2_SPEED	axisCtrl.jogSpeedReq		Q_SP_CMD_START+030	JOG速度リクエスト
            public uint jogSpeed;
			
			public ushort contStop;			//N CONT_STOP	axisCtrl.contStop		Q_SP_CMD_START+032	連続運転中断指定
            public ushort zeroOffRequest;	//N ZERO_OFF_REQ	axisCtrl.zeroOffReq		Q_SP_CMD_START+033	原点復帰再実行指定
            //N GD2_MPG	axisCtrl.mpgPsitionFeed		Q_SP_CMD_START+034	MPG指令パルス倍率(指令位置を算出するのに使用)
            public uint handleMag;			//N GD2_MPG	axisCtrl.mpgPsitionFeed		Q_SP_CMD_START+034	MPG指令パルス倍率(指令位置を算出するのに使用)
            public ushort handleEnable;		//N HANDLE_ENA	axisCtrl.handleEnable		Q_SP_CMD_START+036	ハンドル指定
            public ushort torqueChg;			//N TORQUE_CHG	axisCtrl.torqueChg		Q_SP_CMD_START+037	トルク制限値変更有効指定

            //N GD2_LENGTH	axisCtrl.posiBeforeChgLen		Q_SP_CMD_START+038	速度－位置切替時距離
            public uint speedPosiLenChg;		//N GD2_LENGTH	axisCtrl.posiBeforeChgLen		Q_SP_CMD_START+038	速度－位置切替時距離
            public ushort speedPosiEnable;	//N SPEED_POSI_ENABLE	axisCtrl.speedPosiChgEnable		Q_SP_CMD_START+040	速度－位置切替有効指定
            /// <summary>
            /// yobi0, yobi1 and yobi2 each fill one word, so the next field keeps its CM_Q_CT_AX_*
            /// offset and the following 32-bit field stays 4-byte aligned.
            /// </summary>
            public ushort yobi0;				//N short	axisCtrl.yobi_5				未使用

            //N GD2_LENGTH	axisCtrl.speedBeforeChgLen		Q_SP_CMD_START+042	位置－速度切替時距離
            public uint posiSpeedLenChg;		//N GD2_LENGTH	axisCtrl.speedBeforeChgLen		Q_SP_CMD_START+042	位置－速度切替時距離
            public ushort posiSpeedEnable;	//N POSI_SPEED_ENABLE	axisCtrl.posiSpeedChgEnable		Q_SP_CMD_START+044	位置－速度切替有効指定
            public ushort yobi1;				//N short	axisCtrl.yobi_6           	未使用

            //N GD2_LENGTH	axisCtrl.targetPosiChgAdrAdd		Q_SP_CMD_START+046	目標位置変更加算指令値
            public uint targetPosiChgAdd;		//N GD2_LENGTH	axisCtrl.targetPosiChgAdrAdd		Q_SP_CMD_START+046	目標位置変更加算指令値
            //N GD2_SPEED	axisCtrl.targetPosiChgAdrSpeed		Q_SP_CMD_START+048	目標位置変更速度値
            public uint targetPosiChgSpd;		//N GD2_SPEED	axisCtrl.targetPosiChgAdrSpeed		Q_SP_CMD_START+048	目標位置変更速度値
            public ushort targetPosiFlg;		//N TARGET_POSI_CHG_FLAG	axisCtrl.targetPosiChgEnable		Q_SP_CMD_START+050	目標位置変更有効フラグ
            public ushort yobi2;				//N short	axisCtrl.yobi_7            	未使用

            public ushort simltansAxis_1;	//N SYNC_AXIS	axisCtrl.synchroAxis[0]			Q_SP_CMD_START+052	位置決め同時前倒し・スルー付位置指定機能有効軸
            public ushort simltansAxis_2;	//N SYNC_AXIS	axisCtrl.synchroAxis[1]			Q_SP_CMD_START+053	位置決め同時前倒し・スルー付位置指定機能有効軸
            public ushort simltansAxis_3;	//N SYNC_AXIS	axisCtrl.synchroAxis[2]			Q_SP_CMD_START+054	位置決め同時前倒し・スルー付位置指定機能有効軸
            public ushort simltansAxis_4;	//N SYNC_AXIS	axisCtrl.synchroAxis[3]			Q_SP_CMD_START+055	位置決め同時前倒し・スルー付位置指定機能有効軸

            public ushort stepMode;			//N SP_STEP_MODE	axisCtrl.stepMode		Q_SP_CMD_START+060	位置決めステップモード指定
            public ushort stepFlg;			//N SP_STEP_EN	axisCtrl.spStepEn		Q_SP_CMD_START+061	位置決めステップ実行指定
            public ushort stepContinue;		//N STEP_CONTINUE_REQ	axisCtrl.stepContinueReq		Q_SP_CMD_START+062	位置決めステップ次点実行指定
            public ushort skipRequest;		//N SKIP_REQ	axisCtrl.skipReq		Q_SP_CMD_START+063	位置決め停止信号
            public ushort teachSelect;		//N TEACH_SELECT	axisCtrl.teachSelect		Q_SP_CMD_START+064	教示データ設定・指定
            public ushort teachPosiNo;		//N TEACH_POSITION	axisCtrl.teachPositionNo	Q_SP_CMD_START+065	教示データ保存用位置決めデータNo.
            public ushort dgreeDerection;	//N DEGREE_DIRECTION	axisCtrl.degreeDirection		Q_SP_CMD_START+066	教示データ作成時の回転方向

            /// <summary>
            /// Fifteen spare words, 51 to 65, that keep posiSpeedChgDev at offset 66 and
            /// posiSpeedChgReq at 67.
            /// </summary>
            public ushort yobi3_01;			// 未使用
            public ushort yobi3_02;			// 未使用
            public ushort yobi3_03;			// 未使用
            public ushort yobi3_04;			// 未使用
            public ushort yobi3_05;			// 未使用
            public ushort yobi3_06;			// 未使用
            public ushort yobi3_07;			// 未使用
            public ushort yobi3_08;			// 未使用
            public ushort yobi3_09;			// 未使用
            public ushort yobi3_10;			// 未使用
            public ushort yobi3_11;			// 未使用
            public ushort yobi3_12;			// 未使用
            public ushort yobi3_13;			// 未使用
            public ushort yobi3_14;			// 未使用
            public ushort yobi3_15;			// 未使用

            public ushort posiSpeedChgDev;	//N POSI_CHG_DEVIATION	axisCtrl.posiSpeedChangeDeviation		Q_SP_CMD_START+076	速度位置前倒し　認識外扱い位置指定数
            public ushort posiSpeedChgReq;	//N POSI_CHG_REQ	axisCtrl.posiSpeedChgReq		Q_SP_CMD_START+077	速度位置前倒し　要求指定

            /// <summary>
            /// Twenty-two spare words, 68 to 89, that keep checkModeSet at offset 90.
            /// </summary>
            public ushort yobi4_01;			//　未使用
            public ushort yobi4_02;			// 未使用
            public ushort yobi4_03;			// 未使用
            public ushort yobi4_04;			// 未使用
            public ushort yobi4_05;			// 未使用
            public ushort yobi4_06;			// 未使用
            public ushort yobi4_07;			// 未使用
            public ushort yobi4_08;			// 未使用
            public ushort yobi4_09;			// 未使用
            public ushort yobi4_10;			// 未使用
            public ushort yobi4_11;			// 未使用
            public ushort yobi4_12;			// 未使用
            public ushort yobi4_13;			// 未使用
            public ushort yobi4_14;			// 未使用
            public ushort yobi4_15;			// 未使用
            public ushort yobi4_16;			// 未使用
            public ushort yobi4_17;			// 未使用
            public ushort yobi4_18;			// 未使用
            public ushort yobi4_19;			// 未使用
            public ushort yobi4_20;			// 未使用
            public ushort yobi4_21;			// 未使用
            public ushort yobi4_22;			// 未使用
            
            public ushort checkModeSet;		//N UNIT_CHK_MODE	axisCtrl.unitChkModeSet		Q_SP_CMD_START+096	ユニットチェックモード設定
            /// <summary>
            /// Spare words 91 to 98 that keep deviClear at offset 99, the last word of the 100-word
            /// block.
            /// </summary>
            public ushort yobi5_01;			// 未使用
            public ushort yobi5_02;
            public ushort yobi5_03;			// 未使用
            public ushort yobi5_04;
            public ushort yobi5_05;
            public ushort yobi5_06;
            public ushort yobi5_07;			// 未使用
            public ushort yobi5_08;
            //N short	axisCtrl.yobi_32[29]		Q_SP_CMD_START+098-126	未使用
            public ushort deviClear;			//N DEVI_CLEAR	axisCtrl.servoDeviationClear		Q_SP_CMD_START+127	サーボ偏差クリア

            //N  共通制御の場合に制御情報取得前に呼ぶ呼び出し設定
            public void set(ushort[] data)
			{
                // Copies one array element per field in declaration order, data[0] to data[89], so
                // the array needs at least 90 elements. The indexes count fields, not words. A
                // 32-bit field such as posiChg takes only data[6], and every later field reads an
                // index lower than its word offset: deviClear reads data[89] but sits at word 99.
                startNo				=	data	[	  0];			//	位置決め起動時の位置決めNo.
                startPointNo		=	data	[	  1];			//	位置決め起動時のポイントNo.
                reset				=	data	[	  2];			//	外部指示選択
                restartRequest		=	data	[	  3];			//	リスタートリクエスト
                mcodeOffRequest		=	data	[	  4];			//	M-Code OFFリクエスト
                extOrder			=	data	[	  5];			//	外部指示信号保存指定
                posiChg				=	data	[	  6];			//	位置決めアドレス変更用座標値
                accTime				=	data	[	  7];			//	加速時間指定
                decTime				=	data	[	  8];			//	減速時間指定
                timeChange			=	data	[	  9];			//	加減速時間変更指定
                overWrite			=	data	[	 10];			//	速度オーバーライド値
                speedChg			=	data	[	 11];			//	速度変更値
                speedChgRequest     =   data    [    12];			//	速度変更要求
                inchingValue        =   data    [    13];			//	JOG/MPG外部指示移動量
                jogSpeed		    =   data    [    14];			//	JOG速度
                contStop		    =   data    [    15];			//	連続運転中断指定
                zeroOffRequest	    =   data    [    16];			//	原点復帰再実行指定
                handleMag		    =   data    [    17];			//	MPG指令パルス倍率(指令位置を算出するのに使用)
                handleEnable	    =   data    [    18];			//	ハンドル指定
                torqueChg		    =   data    [    19];			//  トルク制限値変更有効指定
                speedPosiLenChg     =   data    [    20];			//	速度－位置切替時距離
                speedPosiEnable	    =   data    [    21];			//	速度－位置切替有効指定
                yobi0			    =   data    [    22];			//	未使用
                posiSpeedLenChg     =   data    [    23];			//	位置－速度切替時距離
                posiSpeedEnable	    =   data    [    24];			//	位置－速度切替有効指定
                yobi1			    =   data    [    25];			//	未使用
                targetPosiChgAdd    =   data    [    26];			//	目標位置変更加算指令値
                targetPosiChgSpd    =   data    [    27];			//	目標位置変更速度値
                targetPosiFlg	    =   data    [    28];			//	目標位置変更有効フラグ
                yobi2			    =   data    [    29];			//	未使用
                simltansAxis_1	    =   data    [    30];			//	位置決め同時前倒し・スルー付位置指定機能有効軸
                simltansAxis_2	    =   data    [    31];			//	スルー付位置指定と
                simltansAxis_3	    =   data    [    32];			//	速度位置前倒しが有効なので
                simltansAxis_4	    =   data    [    33];
                stepMode		    =   data    [    34];			//	位置決めステップモード指定
                stepFlg		        =   data    [    35];
                stepContinue	    =   data    [    36];
                skipRequest     	=   data    [    37];
                teachSelect	        =   data    [    38];
                teachPosiNo	        =   data    [    39];			//	教示データ保存用位置決めデータNo.
                dgreeDerection	    =   data    [    40];			//	教示データ作成時の回転方向
                yobi3_01	        =   data    [    41];			//	予約(0)
                yobi3_02	        =   data    [    42];			//	予約(0)
                yobi3_03	        =   data    [    43];			//	予約(0)
                yobi3_04	        =   data    [    44];			//	予約(0)
                yobi3_05	        =   data    [    45];
                yobi3_06	        =   data    [    46];
                yobi3_07	        =   data    [    47];
                yobi3_08	        =   data    [    48];
                yobi3_09	        =   data    [    49];
                yobi3_10	        =   data    [    50];
                yobi3_11	        =   data    [    51];
                yobi3_12	        =   data    [    52];
                yobi3_13	        =   data    [    53];
                yobi3_14	        =   data    [    54];
                yobi3_15	        =   data    [    55];
                posiSpeedChgDev	    =   data    [    56];			//	速度位置前倒し　認識外扱い位置指定数
                posiSpeedChgReq	    =   data    [    57];			//	速度位置前倒し　要求指定
                yobi4_01	        =   data    [    58];
                yobi4_02	        =   data    [    59];
                yobi4_03	        =   data    [    60];			//	予約(0)
                yobi4_04	        =   data    [    61];			//	予約(0)
                yobi4_05	        =   data    [    62];
                yobi4_06	        =   data    [    63];
                yobi4_07	        =   data    [    64];
                yobi4_08	        =   data    [    65];
                yobi4_09	        =   data    [    66];
                yobi4_10	        =   data    [    67];
                yobi4_11	        =   data    [    68];
                yobi4_12	        =   data    [    69];
                yobi4_13	        =   data    [    70];
                yobi4_14	        =   data    [    71];
                yobi4_15	        =   data    [    72];
                yobi4_16	        =   data    [    73];
                yobi4_17	        =   data    [    74];
                yobi4_18	        =   data    [    75];
                yobi4_19	        =   data    [    76];
                yobi4_20	        =   data    [    77];
                yobi4_21	        =   data    [    78];
                yobi4_22	        =   data    [    79];
                checkModeSet        =   data    [    80];			//	ユニットチェックモード設定
                yobi5_01	        =   data    [    81];			//	予約(0)
                yobi5_02	        =   data    [    82];			//	予約(0)
                yobi5_03	        =   data    [    83];			//	予約(0)
                yobi5_04	        =   data    [    84];
                yobi5_05	        =   data    [    85];
                yobi5_06	        =   data    [    86];
                yobi5_07	        =   data    [    87];
                yobi5_08	        =   data    [    88];
                deviClear	        =   data    [    89];			//	サーボ偏差クリア
            }
        };
        #endregion

        #region Macro
        /// <summary>
        /// Word address of a positioning data entry in buffer memory: 2000 + DataNo * 10 + 6000 *
        /// Axis, truncated to 16 bits. Axis 1, data 4: 2000 + 40 + 6000 = 8040.
        /// </summary>
        private ushort CALC_POSI_ADR(ushort Axis, ushort DataNo)
        {
            return (ushort)(CM_Q_POSI_DATA_START + DataNo * CM_Q_POSI_DATA_SIZE + CM_Q_POSI_DATA_OFFSET * Axis);
        }

        /// <summary>
        /// Word address of offset Source in an axis's control block: 784 + Source + 100 * Axis.
        /// Axis 2 with the skip request (47): 784 + 47 + 200 = 1031.
        /// </summary>
        private ushort CALC_TEST_AX_CTRL(ushort Axis, ushort Source)
        {
            return (ushort)(CM_Q_TS_AX_CTRL_START + Source + 100 * Axis);
        }

        /// <summary>
        /// Word address of offset Source in the common request area. The test flag (0) maps to 1184
        /// and the check time (2) to 1186.
        /// </summary>
        private ushort CALC_TEST_COMM_REQ(ushort Source)
        {
            return (ushort)(CM_Q_TS_COMM_REQ_START + Source);
        }

        /// <summary>
        /// Word address of an axis request word: 1200 + Source + 8 * axis. Axis 1 with the start
        /// request (1): 1200 + 1 + 8 = 1209.
        /// </summary>
        private ushort CALC_TEST_AX_REQ(ushort axis, ushort Source)
        {
            return (ushort)(CM_Q_TS_AX_REQ_START + Source + CM_Q_TEST_AXIS_REQ_OFFSET * axis);
        }

        /// <summary>
        /// True when the masked high byte equals one of the four CTRL_VP/CTRL_PV codes; ChkPosiInf
        /// turns a match into status false.
        /// </summary>
        private bool CM_TEST_OFFLINE_NOT_CTRL(ushort s)
        {
            return s == CTRL_VP_FWD || s == CTRL_VP_RVS || s == CTRL_PV_FWD || s == CTRL_PV_RVS;
        }

        /// <summary>
        /// Word address of a block in buffer memory: 26000 + BlockNo * 200 + 1000 * Axis. Axis 0,
        /// block 2: 26000 + 400 = 26400. ReadBlkData then adds the point number.
        /// </summary>
        private ushort CALC_BLOCK_ADR(ushort Axis, ushort BlockNo)
        {
            return (ushort)(CM_Q_BLOCK_DATA_START + BlockNo * CM_Q_BLOCK_DATA_SIZE + CM_Q_BLOCK_DATA_OFFSET * Axis);
        }

        /// <summary>
        /// Bits 16-31 of the value; higher bits are dropped, so paired with LOWORD only the low 32
        /// bits of a ulong reach the unit. 0x000186A0 gives 0x0001.
        /// </summary>
        private ushort HIWORD(ulong data)
        {
            return (ushort)((data & 0xFFFF0000UL) >> 16);
        }

        /// <summary>
        /// Bits 0-15; 0x000186A0 gives 0x86A0.
        /// </summary>
        private ushort LOWORD(ulong data)
        {
            return (ushort)(data & 0xFFFFUL);
        }

        /// <summary>
        /// Bits 8-15. Write sends this byte second for each word.
        /// </summary>
        private ushort HIBYTE(ulong data)
        {
            return (ushort)((data & 0xFF00UL) >> 8);
        }

        /// <summary>
        /// Bits 0-7. Write sends this byte first for each word.
        /// </summary>
        private ushort LOBYTE(ulong data)
        {
            return (ushort)(data & 0xFFUL);
        }

        /// <summary>
        /// True only for ESMON_NO_GET_CURVALUE. WaitProgress and both area setters treat that code
        /// as busy and retry instead of failing.
        /// </summary>
        private bool NO_BREAK_ERR_NO(ulong err)
        {
            return err == ESMON_NO_GET_CURVALUE;
        }

        /// <summary>
        /// Rebuilds a word with the second argument as the high byte. Read passes the bytes in
        /// received order, so 0x34 followed by 0x12 becomes 0x1234.
        /// </summary>
        private ushort MAKEWORD(ushort low, ushort hi)
        {
            return (ushort)(hi << 8 | low);
        }
        #endregion

        /// <summary>
        /// Only loads the string table used for every message box. No connection is made until Open
        /// or TestModeOn.
        /// </summary>
        public PositioningMonitorConfigMonitorTestIF()
		{
			m_stringTable = StringTable.CreateStringTable<PositioningMonitorConfigMonitorTestIF>(this);
        }

        /// <summary>
        /// Releases the proxy if one is still held. After a successful Close, m_dzClient is already
        /// null and this does nothing.
        /// </summary>
        ~PositioningMonitorConfigMonitorTestIF()
        {
            DisposeDzClient();
        }

        /// <summary>
        /// Starts test mode for the unit at ioAddress, which is cut to 16 bits. The order is Open,
        /// RequestTestOn, the check-time write of 1200 with m_fristFlg set, the read of all four
        /// axis control blocks, and a final check that the flag word reads CM_TEST_MODE_OK. Any
        /// failure after Open shows a message and calls Close. A true result leaves the connection
        /// open for the request methods and TestModeOff.
        /// </summary>
        public bool TestModeOn(long ioAddress, ushort axisNo, bool testOffline, ushort unitCode)
        {
            uint CabErrorCode = SUCCESS;
            string message = "";
            bool outFlg = false;
            string errStr;
            ushort pStatus = 0;

            // If Open fails, it has already shown the client's error, and false is returned
            // without calling Close.
            if (Open())
            {
                // テストモードON要求
                outFlg = RequestTestOn((ushort)ioAddress, testOffline, ref pStatus);
                if (outFlg)
                {
                    // リトライ時間の設定
                    outFlg = WriteCheckWriteTime((ushort)ioAddress, 1200);
                    m_fristFlg = true;
                }

                if (outFlg)
                {
                    //制御情報の取得
                    if (outFlg = ReadAxisCtrlUint((ushort)ioAddress, unitCode))
                    {
                        //テスト共通要求取得
                        ushort StsFlg = 0;
                        outFlg = ReadTestFlg((ushort)ioAddress, ref StsFlg);
                        if (outFlg)
                        {
                            // Re-reading after the control blocks are loaded confirms the unit is
                            // still in test mode. Any other state is reported with the same string
                            // as a start failure.
                            if (CM_TEST_MODE_OK != StsFlg)
                            {
                                errStr = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000003);
                                MessageBox.Show(errStr, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                outFlg = false;
                            }
                        }
                        else
                        {
                            m_dzClient.GetLastError(ref CabErrorCode);
                            m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                            MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // pStatus comes from RequestTestOn. If RequestTestOn succeeded but the
                    // check-time write failed, pStatus is still 0, so that failure is shown
                    // through the client's last error, like a plain write failure.
                    switch (pStatus)
                    {
                        case 0: // 書込み失敗
                            m_dzClient.GetLastError(ref CabErrorCode);
                            m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                            MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // Status 1 means the flag word already read CM_TEST_MODE_OK before any
                        // request was written.
                        case 1: // 他軸テストモード中
                            errStr = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000002);
                            MessageBox.Show(errStr, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // Status 2 covers both a flag word in a state that cannot start and a
                        // start request that got no final answer within m_reqWaitCount polls.
                        case 2: // 要求転送結果待ち
                        case 3: // テストモード開始失敗
                            errStr = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000003);
                            MessageBox.Show(errStr, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        // Status 4 means the unit answered CM_TEST_PARA_NG.
                        case 4: // ユニットテスト共通パラメータ
                            errStr = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000004);
                            MessageBox.Show(errStr, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            break;
                    }
                }

                // Closing on failure means a later TestModeOn starts again from a fresh Open.
                if (!outFlg)
                {
                    Close();
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Replaces m_axisCtrl with a new array of AXIS_MAX blocks and reads them in axis order. It
        /// stops at the first failure, so later entries keep their default zeros. A failure is
        /// shown using the client's last error.
        /// </summary>
        private bool ReadAxisCtrlUint(ushort io, ushort type)
        {
            bool outFlg = false;
            uint CabErrorCode = SUCCESS;
            string message = "";

            // A new array on every call means a partial read never mixes with blocks from an
            // earlier TestModeOn.
            m_axisCtrl = new STAXISCTRL[AXIS_MAX];

            for (ushort i = 0; i < AXIS_MAX; ++i)
            {
                outFlg = ReadAxisCtrl(io, i, ref m_axisCtrl[i]);
                if (!outFlg)
                {
                    break;
                }
            }
            if (!outFlg)
            {
                m_dzClient.GetLastError(ref CabErrorCode);
                m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return outFlg;
        }

        /// <summary>
        /// Reads one axis's whole control block, 200 / 2 = 100 words starting at 784 + 100 * axis,
        /// and marshals the raw words into STAXISCTRL. On failure axisCtrl keeps its previous
        /// value.
        /// </summary>
        private bool ReadAxisCtrl(ushort io, ushort axis, ref STAXISCTRL axisCtrl)
        {
            bool outFlg;
            int CtrlSize = Marshal.SizeOf(typeof(STAXISCTRL));
            ushort ctrlSize = (ushort) (CtrlSize / 2 );  // 制御情報サイズ：CtrlSizeはbyte数でReadModuleは2Byte単位でやりとりするため2Byte=wordに読み替える
            ushort reqTestAx = CALC_TEST_AX_CTRL(axis, 0);   // テスト軸制御情報の位置
            ushort[] data = new ushort[CtrlSize / 2];

            // Guards against a zero-size struct, which would make the read length 0.
            if (0 == data.Length) return false;

            if ( outFlg = SysReadData((ushort)io, reqTestAx, ref data, ctrlSize) )
            {
                // Marshal.Copy has no ushort[] overload. Casting each word to short in the default
                // unchecked context keeps the same bits.
                short[] shortBuf = new short[data.Length];
                for (int num = 0; num < data.Length; ++num)
                {
                    shortBuf[num] = (short)(data[num]);
                }
                // The unmanaged buffer is sized from the struct, 200 bytes, which equals
                // data.Length * 2. The copy fills it exactly before PtrToStructure reads it back
                // as fields.
                IntPtr refBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(STAXISCTRL)));
                Marshal.Copy(shortBuf, 0, refBuf, shortBuf.Length);
                axisCtrl = (STAXISCTRL)Marshal.PtrToStructure(refBuf, typeof(STAXISCTRL));
            }
            return outFlg;
        }

        /// <summary>
        /// Ends test mode. If the unit answers CM_TEST_STOP_WAIT, a message is shown and false is
        /// returned with the connection still open, so the caller can try again. Otherwise the
        /// check-time word is cleared to 0 and the connection is closed. When the off request
        /// itself fails (read error, write error or no answer in time), Close still runs and true
        /// is returned.
        /// </summary>
        public bool TestModeOff(long ioAddress, ushort axisNo, ushort unitCode)
        {
            #region local_var
            bool ret = false;
            ushort pStatus = 0;
            #endregion

            if (ret = RequestTestOff((ushort)ioAddress, ref pStatus))
            {
                if (CM_TEST_STOP_WAIT == pStatus)
                {
                    string message = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000005);
                    MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    ret = false;
                }
                else
                {
                    //リトライ時間を0クリア
                    ret = WriteCheckWriteTime((ushort)ioAddress, 0);

                    Close();
                }
            }
            else
            {
                // テストモードＯＦＦエラー
                ret = true;
                Close();
            }

            return ret;
        }

        /// <summary>
        /// Runs the start handshake on flag word 1184 and reports the outcome through status. 0
        /// means success or a read/write failure, 1 already in test mode, 2 a state that cannot
        /// start or no answer in time, 3 CM_TEST_START_NG, and 4 CM_TEST_PARA_NG.
        /// </summary>
        private bool RequestTestOn(ushort io, bool offline ,ref ushort status)
        {
            #region local_var
            bool outFlg = false;
            ushort testOutFlg = 0;
            status = 0;
            #endregion
            // 共通要求解析
            if (!(outFlg = ReadTestFlg(io, ref testOutFlg)))
            {
                return outFlg;
            }

            if (CM_TEST_MODE_OK == testOutFlg)
            {
                status = 1;
                return false;
            }

            // Start is allowed from INIT, a pending START_REQ, PLC_RDY_ON, or an earlier START_NG
            // or PARA_NG, so a failed start can be retried. Every other state, such as an end in
            // progress, gives status 2.
            if ((CM_TEST_INIT != testOutFlg
                 && CM_TEST_START_REQ != testOutFlg
                 && CM_TEST_PLC_RDY_ON != testOutFlg
                 && CM_TEST_START_NG != testOutFlg) 
                && (CM_TEST_PARA_NG != testOutFlg)
            )
            {
                status = 2;
                return false;
            }

            // テストモードＯＮ書込み
            ushort writeData;
            if (offline == true)
            {
                writeData = CM_TEST_OFFLINE;
            }
            else
            {
                writeData = CM_TEST_NORMAL;
            }
            // The offline word is written before the start request. If either write fails, status
            // stays 0 and false is returned.
            if (outFlg = WriteOfflineFlg(io, writeData))
            {
                outFlg = WriteTestFlg(io, CM_TEST_START_REQ);
            }
            if (outFlg)
            {
                // status is preset to 2, so running out of polls with the flag still at an
                // intermediate value such as PLC_RDY_ON reports as a timeout.
                outFlg = false;
                status = 2;
                for (ushort i = 0; m_reqWaitCount > i; ++i)
                {
                    System.Threading.Thread.Sleep(500);
                    bool tmpflg;
                    // A read failure while polling resets status to 0, so TestModeOn shows the
                    // client's error instead of the timeout string.
                    if (!(tmpflg = ReadTestFlg(io, ref testOutFlg)))
                    {
                        outFlg = tmpflg;
                        status = 0;
                        break;
                    }
                    if (CM_TEST_MODE_OK == testOutFlg)
                    {
                        status = 0;
                        outFlg = true;
                        break;
                    }
                    else if (CM_TEST_START_NG == testOutFlg)
                    {
                        status = 3;
                        outFlg = false;
                        break;
                    }
                    else if (CM_TEST_PARA_NG == testOutFlg)
                    {
                        status = 4;
                        outFlg = false;
                        break;
                    }
                }
            }
            return outFlg;
        }

        /// <summary>
        /// Runs the end handshake and reports the last flag value read through testFlg. A leftover
        /// END_OK is reset to INIT and returns true without touching testFlg. INIT sets testFlg to
        /// 0 and returns true, since test mode is already off. A failed first read sets testFlg to
        /// 0 and returns false.
        /// </summary>
        private bool RequestTestOff(ushort io, ref ushort testFlg)
        {
            #region local_var
            bool outFlg = false;
            ushort testOutFlg = 0;
            #endregion

            // 共通要求解析
            if (!(outFlg = ReadTestFlg(io, ref testOutFlg)))
            {
                testFlg = 0;
                return outFlg;
            }
            if (testOutFlg == CM_TEST_END_OK)
            {
                // The result of writing INIT is ignored; only the read decides the return value.
                WriteTestFlg(io, CM_TEST_INIT);
                return true;
            }
            if (testOutFlg == CM_TEST_INIT)
            {
                testFlg = testOutFlg;
                return true;
            }

            // テストモードＯＦＦ書込み
            outFlg = WriteTestFlg(io, CM_TEST_END_REQ);
            if (outFlg)
            {
                outFlg = false;
                for (ushort i = 0; m_reqWaitCount > i; ++i)
                {
                    System.Threading.Thread.Sleep(500);
                    bool tmpFlg;
                    if (!(tmpFlg = ReadTestFlg(io, ref testOutFlg)))
                    {
                        outFlg = tmpFlg;
                        break;
                    }
                    testFlg = testOutFlg;
                        
                    if (testOutFlg == CM_TEST_END_OK)
                    {
                        outFlg = true;
                        WriteTestFlg(io, CM_TEST_INIT);
                        break;
                    }
                    if (testOutFlg == CM_TEST_STOP_WAIT)
                    {
                        outFlg = true;
                        break;
                    }
                }
            }
            return outFlg;
        }

        /// <summary>
        /// Reads the single test flag word 1184. testFlg is left unchanged when the read fails.
        /// </summary>
        private bool ReadTestFlg(ushort io, ref ushort testFlg)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_TESTMODE_FLG);
            ushort size = 1;
            if (outFlg = SysReadData(io, ioAdr, ref outData, size))
            {
                testFlg = outData[0];
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Writes one value to the test flag word 1184. The handshakes use it for START_REQ,
        /// END_REQ and the reset to INIT.
        /// </summary>
        private bool WriteTestFlg(ushort io, ushort testFlg)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_TESTMODE_FLG);
            ushort size = 1;
            outData[0] = testFlg;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the offline word 1187 in one transfer, with no acknowledgement.
        /// </summary>
        private bool WriteOfflineFlg(ushort io, ushort offlineFlg)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_OFFLINE);
            ushort size = 1;
            outData[0] = offlineFlg;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the check-time word 1186: 1200 at start, m_timeCheck periodically, and 0 when
        /// test mode ends.
        /// </summary>
        private bool WriteCheckWriteTime(ushort io, ushort timeCheck)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_CHECK_TIME);
            ushort size = 1;
            outData[0] = timeCheck;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the busy check time word 1189. Only PeriodicalWrite calls it.
        /// </summary>
        private bool WriteBusyCheckWriteTime(ushort io, ushort timeCheck)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_BUSY_CHECK_TIME);
            ushort size = 1;
            outData[0] = timeCheck;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Raises the skip request at control offset 47 and waits until the unit clears it. For
        /// axis 0 the word is 784 + 47 = 831.
        /// </summary>
        public bool RequestSkip(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SKIP_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_SKIP_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Writes 65535 to the shared all-axis stop word 1188 and waits for it to return to 0. It
        /// takes no axis because the word is common to all axes.
        /// </summary>
        public bool AllStopAxis(ushort io)
        {
            #region local_var
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_ALL_STOP);
            outData[0] = CM_ALL_AXIS_STOP_REQ;
            ushort size = 1;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }


        /// <summary>
        /// Writes 65535 to the axis request word at offset 0 (1208 for axis 1) and waits for the
        /// unit to clear it.
        /// </summary>
        public bool StopAxis(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_REQ(axis, CM_Q_TS_STOP_REQ);
            ushort size = 1;
            outData[0] = CM_POSI_STOP_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Restart request at control offset 3, acknowledged by the word going back to 0.
        /// </summary>
        public bool RequestReStart(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_RE_START_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_RESTART_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// CM_Q_CT_AX_CONT_STOP_REQ request at control offset 20, with the same write-then-wait
        /// pattern.
        /// </summary>
        public bool RequestContStop(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_CONT_STOP_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_CONT_STOP_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Completes a request already written to adr. It writes the update flag 0x5555 to word
        /// 1185, then polls adr up to wait times, about 500 ms apart, until the word equals result.
        /// Skip on axis 0, for example: 1 written to 831, the flag written, then 831 polled until
        /// it reads 0. A read error ends with false and no message; running out of polls shows the
        /// timeout string and returns false.
        /// </summary>
        private bool ReqResultWait(ushort io, ushort adr, ushort wait, ushort result)
        {
            #region local_var
            bool outFlg = false;

            ushort[] outData = new ushort[1];
            ushort reqGetSize = 1;
            ushort waitCount = 0;
            #endregion

            // If the update flag cannot be written, the request word stays as written and nothing
            // is polled.
            if (!(outFlg = WriteTestUpdateFlg(io)))
            {
                return outFlg;
            }

            for (waitCount = 0; waitCount < wait; ++waitCount)
            {
                WaitReqResult(5);
                if (!(outFlg = SysReadData(io, adr, ref outData, reqGetSize)))
                {
                    break;
                }
                // A match breaks before waitCount is incremented, so a success on the last poll
                // still leaves waitCount below wait and skips the timeout branch.
                if (outData[0] == result)
                {
                    outFlg = true;
                    break;
                }
            }

            // 待ち時間オーバー？
            if (waitCount >= wait)
            {
                // エラーメッセージ表示
                string message = m_stringTable.GetString((GXW3StringID)DLGSTRID.IDS_000006);
                // Reached only when every poll read without error but never saw the expected
                // value. With wait = 0 the loop never runs and this branch fires at once.
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                outFlg = false;
            }
            
            return outFlg;
        }

        /// <summary>
        /// Sleeps 10 ms, waitTime * 10 times, so waitTime 5 is about 500 ms.
        /// </summary>
        public void WaitReqResult(ushort waitTime)
        {
            for (ushort i = 0; i < waitTime * 10; i++)
            {
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reports through status whether positioning data dataNo on axis uses one of the four
        /// CTRL_VP/CTRL_PV codes. The first word of the entry is read from buffer memory and masked
        /// with 0xFF00; a match gives false, anything else true. For example, 0x0701 masks to
        /// 0x0700, which matches CTRL_VP_RVS, so status is false. status also stays false on any
        /// failure.
        /// </summary>
        public bool ChkPosiInf(ushort io, ushort axis, ushort dataNo,ref bool status)
        {
            #region local_var
            bool outFlg;

            ushort[] outData = new ushort[1];
            
            status = false;
            #endregion
            // The update flag is written before the read, as in ReqResultWait.
            if (!(outFlg = WriteTestUpdateFlg(io)))
            {
                return outFlg;
            }

            if (outFlg = ReadPosiInf(io, axis, dataNo, ref outData))
            {
                ushort posiFlg = (ushort)(outData[0] & 65280);
                if (CM_TEST_OFFLINE_NOT_CTRL(posiFlg))
                {
                    status = false;
                }
                else
                {
                    status = true;
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Reads the word for point pointNo in block blkNo and drops bit 15. A result from 1 to 600
        /// is a one-based data number, which is checked through ChkPosiInf as zero-based: 0x8005
        /// masks to 5 and checks data 4. Any other value sets status true without reading
        /// positioning data. If the block read fails, status keeps the caller's value.
        /// </summary>
        public bool ChkPosiInfBlock(ushort io, ushort axis, ushort blkNo, ushort pointNo, ref bool status)
        {
            #region local_var
            bool outFlg;

            ushort[] outData = new ushort[1];
            #endregion

            if (outFlg = ReadBlkData(io, axis, blkNo, pointNo, ref outData))
            {
                ushort pointFlg = (ushort)(outData[0] & 0x7FFF);
                if (1 <= pointFlg && 600 >= pointFlg)
                {
                    outFlg = ChkPosiInf(io, axis, (ushort)(pointFlg - 1), ref status);
                }
                else
                {
                    status = true;
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Reads one word at the positioning data address through buffer memory. posiInf must
        /// already hold at least one element because it is zeroed before the read. On success the
        /// caller's reference is replaced by the new one-element array.
        /// </summary>
        private bool ReadPosiInf(ushort io, ushort axis, ushort dataNo, ref ushort[] posiInf)
        {
            #region local_var
            bool outFlg;

            ushort reqGetAdr;
            ushort[] outData = new ushort[1];
            #endregion

            reqGetAdr = CALC_POSI_ADR(axis, dataNo);
            ushort size = 1;
            posiInf[0] = 0;
            if (outFlg = BufReadData(io, reqGetAdr, ref outData, size))
            {
                posiInf = outData;
            }

            return outFlg;
        }

        /// <summary>
        /// Same pattern as ReadPosiInf for a point inside a block. A failed read leaves blockInf[0]
        /// at 0.
        /// </summary>
        private bool ReadBlkData(ushort io, ushort axis, ushort blockNo, ushort pointNo, ref ushort[] blockInf)
        {
            #region local_var
            bool outFlg;

            ushort blockadr;
            ushort reqGetAdr;
            ushort[] outData = new ushort[1];
            #endregion

            blockadr = CALC_BLOCK_ADR(axis, blockNo);
            // pointNo is a plain word offset inside the 200-word block. Axis 1, block 0, point 5
            // gives 26000 + 1000 + 5 = 27005.
            reqGetAdr = (ushort)(blockadr + pointNo);
            ushort size = 1;
            blockInf[0] = 0;
            if (outFlg = BufReadData(io, reqGetAdr, ref outData, size))
            {
                blockInf = outData;
            }

            return outFlg;
        }

        // アプリ更新要求
        public bool WriteTestUpdateFlg(ushort io)
        {
            // Writes CM_APP_UPDATE (0x5555) to word 1185. ReqResultWait and ChkPosiInf call it
            // before polling or reading. Writers that do not wait, such as RequestMPG or
            // RequestJOGStart, do not call it.
            bool outFlg = false;
            ushort ioAdr;
            ushort[] outData = new ushort[1];

            ioAdr = CALC_TEST_COMM_REQ(CM_Q_TS_TEST_UPDATE);
            ushort size = 1;
            outData[0] = CM_APP_UPDATE;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Writes step mode (offset 44), then step enable (45), as two separate transfers. The
        /// enable is skipped if the mode write fails, and neither write is acknowledged.
        /// </summary>
        public bool RequestStepInf(ushort io, ushort axis, ref STCMSTEPINF stepInf)
        {
            bool outFlg;
            if (outFlg = WriteStepMode(io, axis, stepInf.stepMode))
            {
                outFlg = WriteStepEnable(io, axis, stepInf.stepEnable);
            }

            return outFlg;
        }

        /// <summary>
        /// One-word write of the step mode to control offset 44.
        /// </summary>
        private bool WriteStepMode(ushort io, ushort axis, ushort strpMode)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_STEP_MODE);
            ushort size = 1;
            outData[0] = strpMode;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// One-word write of the step enable to control offset 45, with no request word and no
        /// wait.
        /// </summary>
        public bool WriteStepEnable(ushort io, ushort axis, ushort strpEnable)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_STEP_ENABLE);
            ushort size = 1;
            outData[0] = strpEnable;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Writes the start number for start.startMode to control offset 0, then raises the start
        /// request. A block start writes 7000 + blockNo and then the point number to offset 1, so
        /// blockNo 2 with pointNo 5 sends 7002 and 5. An unknown startMode leaves outFlg false and
        /// sends nothing.
        /// </summary>
        public bool RequestAxisStart(ushort io, ushort axis, ref STCMSTART start)
        {
            #region local_var
            bool outFlg = false;
            #endregion
            switch(start.startMode)
            {
            case CM_START_POSI:
                outFlg = WritePosiStartNo( io, axis, start.dataNo );
                break;
            case CM_START_BLOCK:
                ushort startBlock = (ushort)(CM_AXCT_START_BLOCK + start.blockNo);
                if (outFlg = WritePosiStartNo(io, axis, startBlock))
                {
                    outFlg = WriteBlockPointNo(io, axis, start.pointNo);
                }
                break;
            case CM_START_OPR:
                outFlg = WritePosiStartNo(io, axis, CM_AXCT_START_OPR);
                break;
            case CM_START_HI_OPR:
                outFlg = WritePosiStartNo(io, axis, CM_AXCT_START_HI_OPR);
                break;
            default:
                break;
            }
            // The start request is raised only after the start number, and for blocks the point
            // number, were written.
            if (outFlg)
            {
                outFlg = ReqPosiStart(io, axis);
            }

            return outFlg;
        }

        /// <summary>
        /// Shared by every start path. It writes a data number or one of the CM_AXCT_START_* codes
        /// to control offset 0 without waiting.
        /// </summary>
        private bool WritePosiStartNo(ushort io, ushort axis, ushort startNo)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_POSI_SIDO_NO);
            ushort size = 1;
            outData[0] = startNo;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Writes 65535 to the axis request word at offset 1 and waits for 0. Every caller writes
        /// the start number before calling it.
        /// </summary>
        private bool ReqPosiStart(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg = false;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_REQ(axis,CM_Q_TS_START_REQ);
            ushort size = 1;
            outData[0] = CM_POSI_START_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the block point number to control offset 1, with no acknowledgement.
        /// </summary>
        private bool WriteBlockPointNo(ushort io, ushort axis, ushort pointNo)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_SIDO_POINT);
            ushort size = 1;
            outData[0] = pointNo;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }



        /// <summary>
        /// Writes the four SAME_TIME_SIDO words, selects start code 9004, then raises the start
        /// request, stopping at the first failure.
        /// </summary>
        public bool RequestSimltansAxis(ushort io, ushort axis, long axisData1, long axisData2, long axisData3, long axisData4)
        {
            bool outFlg;
            if (outFlg = WriteSimltansAxis(io, axis, axisData1, axisData2, axisData3, axisData4))
            {
                outFlg = WritePosiStartNo(io, axis, CM_AXCT_START_SYNC);
            }
            if (outFlg)
            {
                outFlg = ReqPosiStart(io, axis);
            }

            return outFlg;
        }

        /// <summary>
        /// Sends the four values to control offsets 40 to 43 in one 4-word transfer. Each long is
        /// cut to its low 16 bits, so 65536 is sent as 0.
        /// </summary>
        private bool WriteSimltansAxis(ushort io, ushort axis, long axisData1, long axisData2, long axisData3, long axisData4)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[4];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SAME_TIME_SIDO_1);
            ushort size = 4;
            // The index picks which argument fills each word; the result is {axisData1, axisData2,
            // axisData3, axisData4}.
            for (ushort i = 0; i < 4; ++i)
            {
                if (i == 0)
                {
                    outData[i] = (ushort)axisData1;
                }
                else if (i == 1)
                {
                    outData[i] = (ushort)axisData2;
                }
                else if (i == 2)
                {
                    outData[i] = (ushort)axisData3;
                }
                else if (i == 3)
                {
                    outData[i] = (ushort)axisData4;
                }
            }
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Raises the error reset request at control offset 2 and waits for 0.
        /// </summary>
        public bool ReqErrAxisReset(ushort io, ushort axis, ushort unitCode)
        {
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_ERR_RESET_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_ERR_RESET_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            // If either the write or the wait failed, 0 is written back so the request word is not
            // left at 1. The result of that write is ignored and the original failure is returned.
            if (!outFlg)
            {
                ushort[] errClrData = new ushort[1];
                errClrData[0] = CM_AXCT_ERR_RESET;
                SysWriteData(io, ioAdr, ref errClrData, size);
            }
            return outFlg;
        }

        /// <summary>
        /// M-code off request at control offset 4, using the write-then-wait pattern.
        /// </summary>
        public bool ReqMcodeOff(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_MCD_OFF_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_MCD_OFF_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Step next request at control offset 46, acknowledged when the word returns to 0.
        /// </summary>
        public bool ReqStepPosiStart(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_STEP_NEXT);
            ushort size = 1;
            outData[0] = CM_AXCT_STEP_START_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }


        /// <summary>
        /// Writes the accDec block, then the override value at offset 13. No request word is raised
        /// and nothing is waited for.
        /// </summary>
        public bool RequestOverWrite(ushort io, ushort axis, ref STCMOVERWRITE overWrite)
        {
            bool outFlg;
            if (outFlg = WriteSpeedChgAccDec(io, axis, ref overWrite.accDec))
            {
                outFlg = WriteOverWirteValue(io, axis, overWrite.overWrite);
            }

            return outFlg;
        }

        /// <summary>
        /// Sends five words in one transfer to offsets 8-12: accTime low, accTime high, decTime
        /// low, decTime high, then accDecEnable. Only the low 32 bits of each ulong time are sent,
        /// so accTime 100000 goes out as 0x86A0, 0x0001.
        /// </summary>
        private bool WriteSpeedChgAccDec(ushort io, ushort axis, ref STCMADDDEC accDec)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[5];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_ACC_TIME);
            ushort size = 5;
            outData[0] = LOWORD(accDec.accTime);
            outData[1] = HIWORD(accDec.accTime);
            outData[2] = LOWORD(accDec.decTime);
            outData[3] = HIWORD(accDec.decTime);
            outData[4] = accDec.accDecEnable;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// One-word write of the override to control offset 13.
        /// </summary>
        private bool WriteOverWirteValue(ushort io, ushort axis, ushort overWrite)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SPEED_OVERWRITE);
            ushort size = 1;
            outData[0] = overWrite;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Writes the accDec block, then the new speed as two words at offsets 14-15, then the
        /// request word at 16. Only the request word is waited on.
        /// </summary>
        public bool RequestSpeedChg(ushort io, ushort axis, ref STCMSPEEDCHG speedChg)
        {
            bool outFlg;
            if (outFlg = WriteSpeedChgAccDec(io, axis, ref speedChg.accDec))
            {
                outFlg = WriteSpeedChgValue(io, axis, speedChg.speedChg);
            }
            if (outFlg)
            {
                outFlg = ReqSpeedChg(io, axis);
            }

            return outFlg;
        }

        /// <summary>
        /// Splits vChgValue into low and high words at offsets 14 and 15; bits above 31 are
        /// dropped.
        /// </summary>
        private bool WriteSpeedChgValue(ushort io, ushort axis, ulong vChgValue)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[2];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SPEED_CHG);
            ushort size = 2;
            outData[0] = LOWORD(vChgValue);
            outData[1] = HIWORD(vChgValue);
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Speed change request at control offset 16, acknowledged when the word returns to 0.
        /// </summary>
        private bool ReqSpeedChg(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_SPEED_CHG_REQ);
            ushort size = 1;
            outData[0] = CM_AXCT_SPEED_CHG_REQ;
            if (outFlg = SysWriteData(io, ioAdr, ref outData, size))
            {
                outFlg = ReqResultWait(io, ioAdr, m_reqWaitCount, 0);
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the new address, selects start code 9003, then raises the start request, stopping
        /// at the first failure.
        /// </summary>
        public bool RequestPosiChg(ushort io, ushort axis, long posiAdr)
        {
            bool outFlg;
            // The cast to ulong keeps the two's complement bits, so a negative address survives
            // the split. -1 is sent as 0xFFFF, 0xFFFF, the 32-bit form of -1.
            if (outFlg = WritePosiChgValue(io, axis, (ulong)posiAdr))
            {
                outFlg = WritePosiStartNo(io, axis, CM_AXCT_START_POSI_CHG);
            }
            if (outFlg)
            {
                outFlg = ReqPosiStart(io, axis);
            }

            return outFlg;
        }

        /// <summary>
        /// Writes the address change value as low and high words at control offsets 6 and 7.
        /// </summary>
        private bool WritePosiChgValue(ushort io, ushort axis, ulong posiChgValue)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[2];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_POSI_CHG);
            ushort size = 2;
            outData[0] = LOWORD(posiChgValue);
            outData[1] = HIWORD(posiChgValue);
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Writes the inching amount and JOG speed, then the start value for the direction. fwdRev
        /// true selects CM_JOG_FW_START_REQ. The start is not acknowledged, so true only means the
        /// words were transferred.
        /// </summary>
        public bool RequestJOGStart(ushort io, ushort axis, bool fwdRev, ref STCMJOGSPEED jogSpeed)
        {
            bool outFlg;
            if (outFlg = WriteJOGSpeedValue(io, axis, ref jogSpeed))
            {
                outFlg = ReqJogStart(io, axis, fwdRev);
            }

            return outFlg;
        }

        private bool ReqJogStart(ushort io, ushort axis, bool fwdRev)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_REQ(axis, CM_Q_TS_JOG_START_REQ);
            ushort size = 1;
            if (fwdRev)
            {
                outData[0] = CM_JOG_FW_START_REQ;
            }
            else
            {
                outData[0] = CM_JOG_RV_START_REQ;
            }
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Three words from offset 17: inchingValue, then jogSpeed low and high at 18 and 19,
        /// matching CM_Q_CT_AX_JOG_SPEED.
        /// </summary>
        private bool WriteJOGSpeedValue(ushort io, ushort axis, ref STCMJOGSPEED jogValue)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[3];
            #endregion
            
            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_INCHING_LEN);
            ushort size = 3;
            outData[0] = jogValue.inchingValue;
            outData[1] = LOWORD(jogValue.jogSpeed);
            outData[2] = HIWORD(jogValue.jogSpeed);
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Writes the stop value to axis request offset 3 (word 1203 for axis 0) without waiting.
        /// </summary>
        public bool RequestJOGStop(ushort io, ushort axis)
        {

            bool outFlg = ReqJogStop(io, axis);

            return outFlg;
        }

        private bool ReqJogStop(ushort io, ushort axis)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_REQ(axis,CM_Q_TS_JOG_STOP_REQ);
            ushort size = 1;
            outData[0] = CM_JOG_STOP_REQ;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Three words from offset 22: magnification low, magnification high, then the enable at
        /// 24. They are sent with no request word and no wait.
        /// </summary>
        public bool RequestMPG(ushort io, ushort axis, ref STCMMPGVALUE mpgValue)
        {
            bool outFlg = WriteMPGValue(io, axis, ref mpgValue);

            return outFlg;
        }

        private bool WriteMPGValue(ushort io, ushort axis, ref STCMMPGVALUE mpgValue)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[3];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_MPG_MAG);
            ushort size = 3;
            outData[0] = LOWORD(mpgValue.mpgValue);
            outData[1] = HIWORD(mpgValue.mpgValue);
            outData[2] = mpgValue.mpgEnable;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Reads control offset 5. extOrder must have at least one element because it is zeroed
        /// first. On success it is replaced by a new one-element array; on failure it holds 0.
        /// </summary>
        public bool ReadExtOrder(ushort io, ushort axis, ref ushort[] extOrder)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion
            
            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_EXT_SIDO_ENABLE);
            ushort size = 1;
            extOrder[0] = 0;
            if (outFlg = SysReadData(io, ioAdr, ref outData, size))
            {
                extOrder = outData;

            }

            return outFlg;
        }

        /// <summary>
        /// Writes control offset 5 directly, with no acknowledgement.
        /// </summary>
        public bool WriteExtOrder(ushort io, ushort axis, ushort extOrder)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion
            
            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_EXT_SIDO_ENABLE);
            ushort size = 1;
            outData[0] = extOrder;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Same pattern as ReadExtOrder, at offset 28. The address is held as ulong, which
        /// SysReadData takes unchanged.
        /// </summary>
        public bool ReadVPEnable(ushort io, ushort axis, ref ushort[] enable)
        {
            #region local_var
            bool outFlg;

            ulong reqGetAdr;
            ushort[] outData = new ushort[1];
            #endregion

            reqGetAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_V_P_CHG_ENABLE);
            ushort size = 1;
            enable[0] = 0;
            if (outFlg = SysReadData(io, reqGetAdr, ref outData, size))
            {
                enable = outData;

            }

            return outFlg;
        }

        /// <summary>
        /// One-word write to control offset 28, with no acknowledgement.
        /// </summary>
        public bool WriteVPEnable(ushort io, ushort axis, ushort enable)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion
            
            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_V_P_CHG_ENABLE);
            ushort size = 1;
            outData[0] = enable;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Same pattern as ReadExtOrder, at offset 32.
        /// </summary>
        public bool ReadPVEnable(ushort io, ushort axis, ref ushort[] enable)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion

            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_P_V_CHG_ENABLE);
            ushort size = 1;
            enable[0] = 0;
            if (outFlg = SysReadData(io, ioAdr, ref outData, size))
            {
                enable = outData;

            }

            return outFlg;
        }


        /// <summary>
        /// One-word write to control offset 32, with no acknowledgement.
        /// </summary>
        public bool WritePVEnable(ushort io, ushort axis, ushort enable)
        {
            #region local_var
            bool outFlg;

            ushort ioAdr;
            ushort[] outData = new ushort[1];
            #endregion
            
            ioAdr = CALC_TEST_AX_CTRL(axis,CM_Q_CT_AX_P_V_CHG_ENABLE);
            ushort size = 1;
            outData[0] = enable;
            outFlg = SysWriteData(io, ioAdr, ref outData, size);

            return outFlg;
        }

        /// <summary>
        /// Refreshes the two timer words while test mode is on. With testMode true and m_fristFlg
        /// set, it waits 100 ms and writes m_timeCheck to 1186, then m_drvTimeCheck to 1189. The
        /// client error is shown on the first failed write, and the call then sleeps 1 second
        /// whether or not the writes succeeded. testMode false returns false with no transfer;
        /// testMode true before m_fristFlg is set returns true without writing.
        /// </summary>
        public bool PeriodicalWrite(ushort io, bool testMode)
        {
            bool outFlg = false;
            uint CabErrorCode = SUCCESS;
            string message = "";

            if (testMode)
            {
                if (m_fristFlg)
                {
                    System.Threading.Thread.Sleep(100);
                    outFlg = WriteCheckWriteTime(io, m_timeCheck);
                    if (!outFlg)
                    {
                        m_dzClient.GetLastError(ref CabErrorCode);
                        m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                        MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        outFlg = WriteBusyCheckWriteTime(io, m_drvTimeCheck);
                        if (!outFlg)
                        {
                            m_dzClient.GetLastError(ref CabErrorCode);
                            m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                            MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    outFlg = true;
                }
            }
            // Every successful call ends with a 10 ms pause, so a caller's loop is paced even when
            // nothing was written.
            if (outFlg)
            {
                System.Threading.Thread.Sleep(10);
            }

            return outFlg;
        }

        /// <summary>
        /// Returns true at once when already open. Only the NOT_OPEN state goes on: it makes sure a
        /// proxy exists, opens it with fixed parameters, and marks NOMAL_OPEN on success. Any other
        /// state returns false.
        /// </summary>
        public bool Open()
        {
            #region local_var
            string dialogTitle;
            bool outFlg = false;
            uint CabErrorCode = SUCCESS;
            dialogTitle = "";
            #endregion

            if (NOMAL_OPEN == m_openFlg)
            {
                return true;
            }
            if (NOT_OPEN != m_openFlg)
            {
                return false;
            }

            // If Initialize fails inside GetCabClient, the proxy is still kept and its Open is
            // called anyway.
            GetCabClient();
            bool transFlg = false;
            int portNumber = 0;
            byte[] myCOMMDevice = new byte[0];

            // SPDRIVE_伝送処理：初期化
            outFlg = m_dzClient.Open(ref portNumber, 1, dialogTitle, 83, dialogTitle, 1, 0, -1, 0, 0, ref myCOMMDevice, 0, 0, false, ref transFlg);
            if (!outFlg)
            {
                m_dzClient.GetLastError(ref CabErrorCode);
                string message = "";
                m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (outFlg)
            {
                m_openFlg = NOMAL_OPEN;
            }
            
            return outFlg;
        }

        /// <summary>
        /// Returns false without doing anything unless the state is NOMAL_OPEN. The state goes back
        /// to NOT_OPEN only when the client's Close succeeds; otherwise the client's error is
        /// shown.
        /// </summary>
        public bool Close()
        {
            #region local_var
            bool outFlg;
            uint CabErrorCode = SUCCESS;
            #endregion

            if (NOMAL_OPEN != m_openFlg)
            {
                return false;
            }
            outFlg = true;
            // SPDRIVE_伝送処理：終了
            bool releaseFlg = true;
            bool endFlg = true;
            outFlg = m_dzClient.Close(releaseFlg, ref endFlg);
            if (outFlg)
            {
                m_openFlg = NOT_OPEN;
            }
            if (!outFlg)
            {
                m_dzClient.GetLastError(ref CabErrorCode);
                string message = "";
                m_dzClient.GetErrorMessage(CabErrorCode, ref message);
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The reference is dropped either way, so after a successful Close the next Open goes
            // through GetCabClient and builds a new proxy.
            m_dzClient = null;
            
            return outFlg;
        }

        /// <summary>
        /// Reads size words from word address adress in the system area, with offset 0. The address
        /// is doubled to a byte offset here and SetSPUnitReadArea doubles the word count, so
        /// reading 1 word at 1184 asks for 2 bytes at byte 2368. The area is set, progress is
        /// awaited, and only then are the bytes read. data must hold at least size elements.
        /// </summary>
        private bool SysReadData(ushort io, ulong adress, ref ushort[] data, ushort size)
        {
            #region local_var
            bool outFlg = true;
            long startIO = 0;
            long address = 0;
            long readSize = 0;
            long CS = 0;
            #endregion
            // 変数の格納
            startIO = io;
            address = (long)adress * 2;
            readSize = size;

            outFlg = SetSPUnitReadArea(startIO, address, readSize, 0);
            if (outFlg)
            {
                if (outFlg = WaitProgress(1000))
                {
                    outFlg = Read(ref data, readSize, ref CS);
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Writes size words to word address address. Unlike the read path, the address is passed
        /// as words and SetSPUnitWriteArea doubles it. The data is sent first and progress is
        /// awaited afterwards, so true means the transfer reached 100.
        /// </summary>
        private bool SysWriteData(ushort io, ulong address, ref ushort[] data, ushort size)
        {
            #region local_var
            bool outFlg = true;
            long startIO = 0;
            long adsr = 0;
            long dataSize = 0;

            // 変数の格納
            startIO = io;
            adsr = (long)address;
            dataSize = size;
            #endregion

            outFlg = SetSPUnitWriteArea(startIO, adsr, 0);
            if (outFlg)
            {
                if (outFlg = Write(ref data, dataSize))
                {
                    outFlg = WaitProgress(1000);
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Polls the client's progress until it reaches 100 (true) or GetProgress fails with an
        /// error other than ESMON_NO_GET_CURVALUE (false, with the error kept in
        /// m_lastCabErrorCode). The busy error is retried after only a yield. A progress below 100
        /// sleeps 10 ms before the next poll. The loop ends only on one of those two conditions.
        /// </summary>
        private bool WaitProgress(ushort waitCount)
        {
            #region local_var
            bool outFlg = false;
            bool tlsFlg;
            int flag;
            int progress = 0;
            uint CabErrorCode = SUCCESS;
            #endregion

            while (true)
            {

				System.Threading.Thread.Sleep(0);

                bool endFlg = true;

                if (!(outFlg = m_dzClient.GetProgress(ref progress, false, ref endFlg)))
                {
                    tlsFlg = m_dzClient.GetLastError(ref CabErrorCode);
                    flag = Convert.ToInt32(tlsFlg);
                    // ビジー中であるか
                    if (NO_BREAK_ERR_NO(CabErrorCode))
                    {
						System.Threading.Thread.Sleep(0);
                        continue;
                    }
                    // エラー発生時はfalseに戻し、データを更新しない
                    m_lastCabErrorCode = CabErrorCode;
                    break;
                }

                if (progress == 100)
                {
                    outFlg = true;
                    break;
                }
				System.Threading.Thread.Sleep(10);
            }

            return outFlg;
        }

        /// <summary>
        /// Reads dataSize * 2 bytes from the area set before and rebuilds each word from a low byte
        /// followed by a high byte. readSize receives the byte count the client reports, but data
        /// is filled for dataSize words regardless of that count. A zero size returns false before
        /// any read.
        /// </summary>
        private bool Read(ref ushort[] data, long dataSize, ref long readSize)
        {
            #region local_var
            bool outFlg;

            byte[] readBuff;
            int readLength = 0;

            int productReadLength = 0;
            bool overlapFlg = true;
            bool errorStopFlg = false;

            readLength = (int)(dataSize * 2);
            readBuff = new byte[readLength];
            if (0 == readBuff.Length) return false;
            for (int i = 0; i < readBuff.Length; ++i)
            {
                readBuff[i] = (byte)0;
            }
            #endregion


            if (outFlg = m_dzClient.Read(readBuff, readLength, ref productReadLength, overlapFlg, ref errorStopFlg))
            {
                ushort rc = 0;
                for (ushort i = 0; i < dataSize; ++i)
                {
                    data[i] = MAKEWORD(readBuff[rc], readBuff[rc + 1]);
                    rc += 2;
                }
                readSize = productReadLength;

                outFlg = true;
            }

            return outFlg;
        }

        /// <summary>
        /// Packs each word low byte first into a buffer of dataSize * 2 bytes and hands it to the
        /// client in one call; word 0x1234 becomes bytes 0x34, 0x12. On failure the client's last
        /// error is stored in m_lastCabErrorCode. A zero size returns false.
        /// </summary>
        public bool Write(ref ushort[] data, long dataSize)
        {
            #region local_var
            bool outFlg;

            byte[] writeBuff;
            int writeLength = 0;

            ushort outc = 0;
            bool overlapFlg = true;
            bool errorStopFlg = false;
            writeLength = (int)(dataSize * 2);
            writeBuff = new byte[writeLength];
            if (0 == writeBuff.Length) return false;

            for (int i = 0; i < writeBuff.Length; ++i)
            {
                writeBuff[i] = (byte)0;
            }
            #endregion

            for (ushort i = 0; i < dataSize; ++i)
            {
                writeBuff[outc] = (byte)LOBYTE(data[i]);
                writeBuff[outc + 1] = (byte)HIBYTE(data[i]);
                outc += 2;
            }

            if (outFlg = m_dzClient.Write(writeBuff, writeLength, overlapFlg, ref errorStopFlg))
            {
                outFlg = true;
            }
            else
            {
                m_dzClient.GetLastError(ref m_lastCabErrorCode);
            }

            return outFlg;
        }

        /// <summary>
        /// Sets the read window. address is already a byte offset, and readSize is converted from
        /// words to bytes here. It retries every 1 ms while the error is the busy code or
        /// ESOLE_ERR_OBJECT_ACCESS and stops on any other error. m_lastCabErrorCode receives the
        /// last error seen, or SUCCESS if the first attempt worked. A null client returns false at
        /// once.
        /// </summary>
        private bool SetSPUnitReadArea(long startIO, long address, long readSize, long offset)
        {
            #region local_var
            bool argCheck;
            #endregion

            if (null == m_dzClient)
            {
                return false;
            }

            long argReadSize = readSize * 2;
            argCheck = true;
            uint CabErrorCode = SUCCESS;
            while (true)
            {
                argCheck = m_dzClient.SetSpecialUnitReadArea((int)startIO, (int)address, (int)argReadSize, (int)offset);
                if (argCheck)
                {
                    break;
                }
                m_dzClient.GetLastError(ref CabErrorCode);
                if (!NO_BREAK_ERR_NO(CabErrorCode) && ESOLE_ERR_OBJECT_ACCESS != CabErrorCode)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
            m_lastCabErrorCode = CabErrorCode;
            return argCheck;
        }

        /// <summary>
        /// Doubles the word address to a byte offset here. It retries only on the busy code; unlike
        /// the read setter, ESOLE_ERR_OBJECT_ACCESS ends the loop at once.
        /// </summary>
        private bool SetSPUnitWriteArea(long startIO, long address, long offset)
        {
            #region local_var
            bool outFlg = true;
            long writeAddress = 0;
            #endregion

            if (null == m_dzClient)
            {
                return false;
            }
            
            writeAddress = address * 2;
            outFlg = true;
            uint CabErrorCode = SUCCESS;
            // 書込み
            while (true)
            {
                outFlg = m_dzClient.SetSpecialUnitWriteArea((int)startIO, (int)writeAddress, (int)offset);
                if (outFlg)
                {
                    break;
                }
                m_dzClient.GetLastError(ref CabErrorCode);
                if (!NO_BREAK_ERR_NO(CabErrorCode))
                {
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }
            m_lastCabErrorCode = CabErrorCode;
            return outFlg;
        }

        /// <summary>
        /// Same steps as SysReadData, but with offset 81920 instead of 0. It serves the positioning
        /// and block data addresses, so data address 8040 becomes byte 16080.
        /// </summary>
        private bool BufReadData(ushort io, ushort adr, ref ushort[] data, ushort size)
        {

            #region local_var
            bool outFlg = false;

            long startIO, address, readSize, CS;
            CS = 0;
            #endregion

            // 変数の格納
            startIO = io;
            address = adr * 2;
            readSize = size;


            if (outFlg = SetSPUnitReadArea(startIO, address, readSize, 81920))
            {
                if (outFlg = WaitProgress(1000))
                {
                    if (outFlg = Read(ref data, readSize, ref CS))
                    {
                        outFlg = true;
                    }
                }
            }

            return outFlg;
        }

        /// <summary>
        /// Creates the proxy only when none is held. When Initialize fails it returns early but
        /// keeps the new proxy in m_dzClient, skipping SetInitialParameter.
        /// </summary>
        public void GetCabClient()
        {
            if (null == m_dzClient)
            {
                m_dzClient = new UnitToolCommonOperationControllerProxy();

                //格納開始のインターフェース取得が失敗したか？
                if (!m_dzClient.Initialize())
                {
                    return;
                }

                //使用するポート数を設定
                int portNum = 0;
                m_dzClient.SetInitialParameter(ref portNum);
            }
        }

        //インスタンスの破棄
        public void DisposeDzClient()
        {
            // Disposes the proxy and drops the reference, so a second call, or the finalizer after
            // Close, does nothing.
            if (null != m_dzClient)
            {
                UnitToolCommonOperationControllerProxy proxy = m_dzClient as UnitToolCommonOperationControllerProxy;
                proxy.Dispose();
                m_dzClient = null;
            }
        }

        #region メンバ変数
        /// <summary>
        /// Loaded in the constructor; supplies every message text and the title used by the message
        /// boxes.
        /// </summary>
        protected StringTable m_stringTable;
        /// <summary>
        /// Snapshot of the AXIS_MAX control blocks taken by ReadAxisCtrlUint during TestModeOn,
        /// replaced as a whole on each call.
        /// </summary>
        private STAXISCTRL[] m_axisCtrl;

        /// <summary>
        /// The controller every transfer goes through. It is created by GetCabClient and set to
        /// null by Close and DisposeDzClient; the area setters return false while it is null.
        /// </summary>
        IUnitToolCommonOperationController m_dzClient;
        /// <summary>
        /// Connection state, 0 (NOT_OPEN) after construction. Open sets NOMAL_OPEN and a successful
        /// Close resets it to NOT_OPEN.
        /// </summary>
        private ushort m_openFlg;
        /// <summary>
        /// Last client error recorded by WaitProgress, Write and the two area setters.
        /// </summary>
        private uint m_lastCabErrorCode;
        #endregion

        #region 定数・列挙(移行中追加)
        /// <summary>
        /// Several names share one value (WEN and GEN are both 0, for example). Converting a value
        /// back to a name may give either alias, so compare values, not names.
        /// </summary>
        private enum FilePcFileType : int
        {
            WEN = 0,
            GEN = 0,
            WPA = 1,
            GPA = 1,
            WPN = 2,
            GPN = 2,
            WBT = 3,
            GBT = 3,
            WTM = 4,
            WPG = 5,
            GPG = 5,
            WSP = 6,
            GSP = 6,
            WPG_MIC = 6,
            GPG_MIC = 6,
            WPL = 7,
            GPL = 7,
            WPF = 8,
            WCF = 9,
            WFB = 10,
            WFT = 11,
            WSD = 12,
            WPS = 13,
            WTF = 14,
            WSI = 15,
            LIB_WPG = 16,
            LIB_GPG = 16,
            LIB_WPL = 17,
            LIB_GPL = 17,
            LIB_APG = 18,
            LIB_FPG = 19,
            LIB_WPQ = 20,
            LIB_GPQ = 20,
            LIB_LPG = 21,
            MAC_WPG = 22,
            MAC_GPG = 22,
            MAC_WPL = 23,
            MAC_GPL = 23,
            MAC_APG = 24,
            MAC_FPG = 25,
            MAC_WPQ = 26,
            MAC_GPQ = 26,
            MAC_LPG = 27,
            PAT_WQK = 28,
            PAT_GQK = 28,
            MICRO = 29,
            STATEM = 30,
            NOTE = 31,
            SFC_SBG = 32,
            SFC_SBL = 33,
            LIB_ACT_SPG = 34,
            LIB_ACT_SPL = 35,
            LIB_ACT_APG = 36,
            LIB_ACT_FPG = 37,
            LIB_ACT_WPQ = 38,
            LIB_ACT_GPQ = 38,
            LIB_ACT_LPG = 39,
            MAC_ACT_SPG = 40,
            MAC_ACT_SPL = 41,
            MAC_ACT_APG = 42,
            MAC_ACT_FPG = 43,
            MAC_ACT_WPQ = 44,
            MAC_ACT_GPQ = 44,
            MAC_ACT_LPG = 45,
            PAT_ACT_SQK = 46,
            LIB_TRN_SPG = 47,
            LIB_TRN_SPL = 48,
            LIB_TRN_APG = 49,
            LIB_TRN_FPG = 50,
            LIB_TRN_WPQ = 51,
            LIB_TRN_GPQ = 51,
            LIB_TRN_LPG = 52,
            MAC_TRN_SPG = 53,
            MAC_TRN_SPL = 54,
            MAC_TRN_APG = 55,
            MAC_TRN_FPG = 56,
            MAC_TRN_WPQ = 57,
            MAC_TRN_GPQ = 57,
            MAC_TRN_LPG = 58,
            PAT_TRN_SQK = 59,
            SRF = 60,
            SER = 61,
            SCG = 62,
            SCL = 63,
            WCD = 64,
            GCD = 64,
            WDI = 65,
            GDI = 65,
            WCL = 66,
            WDV = 67,
            GDV = 67,
            DMD = 67,
            WDR = 68,
            GDR = 68,
            DME = 68,
            WDG = 69,
            GDG = 69,
            DMF = 69,
            WDJ = 70,
            GDJ = 70,
            DMG = 70,
            WTS = 71,
            GTS = 71,
            WTS_RSLT = 72,
            GTS_RSLT = 72,
            WTD = 73,
            GTD = 73,
            GTS_Q = 73,
            WTD_RSLT = 74,
            GTD_RSLT = 74,
            GTS_Q_RSLT = 74,
            WST = 75,
            GST = 75,
            STR = 75,
            WST_RSLT = 76,
            GST_RSLT = 76,
            STR_RSLT = 76,
            WTL = 77,
            GTL = 77,
            WTP = 78,
            GTP = 78,
            MTR = 79,
            WFD = 80,
            GFD = 80,
            WFL = 81,
            GFL = 81,
            WDA = 82,
            GDA = 82,
            WSU = 83,
            GSU = 83,
            WER = 84,
            GER = 84,
            PC_GCD = 85,
            WDS = 86,
            GDS = 86,
            WDL = 87,
            GDL = 87,
            QnADATFILE = 88,
            QMnDATFILE = 89,
            GEN_BIN = 90,
            GPA_I = 91,
            GSU_F = 92,
            TMP_FILE = 93,
            ES_FILE = 94,
            ES_CNFDATA = 95,
            MSEQUENC = 96,
            SSEQUENC = 97,
            TSEQUENC = 98,
            USEQUENC = 99,
            MMICRO = 100,
            SMICRO = 101,
            MSTATEM = 102,
            SSTATEM = 103,
            TSTATEM = 104,
            USTATEM = 105,
            MNOTE = 106,
            SNOTE = 107,
            TNOTE = 108,
            UNOTE = 109,
            KANJICOM = 110,
            NEWCOM = 111,
            NEWCOM2 = 112,
            NEWCOM3 = 113,
            NEWCOM4 = 114,
            KANACOM = 115,
            SFC_STP_COM = 116,
            SFC_TRN_COM = 117,
            SFC_BLK_TTL = 118,
            GTL_RSLT = 119,
            WFI = 120,
            CAB = 121,
            WSQ = 122,
            WSF = 123,
            GSF = 123,
            PCHIS = 124,
            GENRUN = 125,
        }

        /// <summary>
        /// As in FilePcFileType, some names share a value (IC and IC_IMG_QnA are 2, GPPA and ROM
        /// are 6), so a value does not map back to a unique name.
        /// </summary>
        private enum FilePcGroup : int
        {
            DB = 0,
            PC = 1,
            IC = 2,
            IC_IMG_QnA = 2,
            IC_IMG_Q = 3,
            IC_DRV_QnA = 4,
            IC_DRV_Q = 5,
            GPPA = 6,
            ROM = 6,
            GPPQ = 7,
            GPPFXW = 8,
            GPPFXD = 9,
            MEDOC = 10,
            GPPW = 11,
            UNIV = 12,
            CNV = 13,
            SHAREDB = 14,
            REGISTRY = 15,
        }

        /// <summary>
        /// Caller input for WriteSpeedChgAccDec. Each ulong time is sent as its low 32 bits in two
        /// words, and accDecEnable as one word.
        /// </summary>
        public struct STCMADDDEC
        {
            public ulong accTime;
            public ulong decTime;
            public ushort accDecEnable;
        }
        /// <summary>
        /// inchingValue is sent as one word at offset 17, and jogSpeed as its low 32 bits at 18-19.
        /// </summary>
        public struct STCMJOGSPEED
        {
            public ushort inchingValue;
            public ulong jogSpeed;
        }
        /// <summary>
        /// mpgValue is sent as its low 32 bits at offsets 22-23, and mpgEnable as one word at 24.
        /// </summary>
        public struct STCMMPGVALUE
        {
            public ulong mpgValue;
            public ushort mpgEnable;
        }
        /// <summary>
        /// Input for RequestOverWrite: accDec goes to offsets 8-12 and overWrite to 13.
        /// </summary>
        public struct STCMOVERWRITE
        {
            public STCMADDDEC accDec;
            public ushort overWrite;
        }
        /// <summary>
        /// Input for RequestSpeedChg: accDec goes to offsets 8-12 and the low 32 bits of speedChg
        /// to 14-15.
        /// </summary>
        public struct STCMSPEEDCHG
        {
            public STCMADDDEC accDec;
            public ulong speedChg;
        }
        /// <summary>
        /// startMode is matched against CM_START_POSI to CM_START_HI_OPR (0 to 3). dataNo is used
        /// only for 0, and blockNo and pointNo only for 1.
        /// </summary>
        public struct STCMSTART
        {
            public ushort startMode;
            public ushort dataNo;
            public ushort blockNo;
            public ushort pointNo;
        }
        /// <summary>
        /// stepMode and stepEnable are written unchanged to control offsets 44 and 45.
        /// </summary>
        public struct STCMSTEPINF
        {
            public ushort stepMode;
            public ushort stepEnable;
        }

        private const ulong GD2DataMng_ERR = 0x85000000;		/* 				(2231369728)        */
        private const ulong GD2DataMng_Func_ERR = 0x85030000;		/* 				(2231566336)        */
        /// <summary>
        /// Initial value of every local error code, so a client call that succeeds at once leaves 0
        /// in m_lastCabErrorCode.
        /// </summary>
        private const uint SUCCESS = 0;               /* GD2.0 正常終了	    (0x00000000)		*/

        private const int CM_APP_UPDATE = 0x5555;

        /// <summary>
        /// The code NO_BREAK_ERR_NO treats as busy. The uint error from the client is widened to
        /// ulong for the comparison.
        /// </summary>
        private const ulong ESMON_NO_GET_CURVALUE = 0x02000010;	/* 未取得						(33554448)		*/
        /// <summary>
        /// Retried as busy only by SetSPUnitReadArea; every other path treats it as a failure.
        /// </summary>
        private const ulong ESOLE_ERR_OBJECT_ACCESS = 0x1000000C;	/* 自系統の排他処理上								*/
                                                                    /* OLEオブジェクタへのアクセスができない状態		*/
                                                                    /* (CPU電源OFF/RESET SW操作、					*/
                                                                    /* 通信回線が自動復旧中等)							*/
                                                                    /* (268435468)											*/
        private const int MON_REGIST_UNREGIST = 0;
        private const int E_TIMEOUT = -3;
        private const int MODE_READ = 1;

        #endregion
        #region 位置決めモニタ解析移行中追加定数
        /// <summary>
        /// Values for m_openFlg. Open and Close assign only NOT_OPEN and NOMAL_OPEN.
        /// </summary>
        private const int NOT_OPEN = 0;			// オープンフラグ 未オープン状態
        private const int NOMAL_OPEN = 1;		// オープンフラグ 通常
        private const int ALL_R_OPEN = 2;		// オープンフラグ
        private const int ALL_W_OPEN = 3;		// オープンフラグ 
        private const int DEV_R_OPEN = 4;		// オープンフラグ ドライブ読取要求オープン状態
        private const int DEV_W_OPEN = 5;		// オープンフラグ ドライブ設定要求オープン状態
        private const int MM_BL_OPEN = 6;		// オープンフラグ
        private const int MM_RA_OPEN = 7;		// オープンフラグ

        // TYPE TYPE TYPE TYPE TYPE TYPE TYPE 
        // stPcToCpu ユニットタイプ
        private const int UNIT_C24 = 3;
        private const int UNIT_UC24 = 4;
        private const int UNIT_QC24 = 5;
        private const int UNIT_QJ71C24 = 25;
        private const int UNIT_LJ71C24 = 84;

        // CMPos CMPos CMPos CMPos CMPos CMPos
        private const int CM_START_POSI = 0;
        /// <summary>
        /// The CM_START_* values select the branch in RequestAxisStart; any other startMode sends
        /// nothing.
        /// </summary>
        private const int CM_START_BLOCK = 1;
        private const int CM_START_OPR = 2;
        private const int CM_START_HI_OPR = 3;
        #endregion
    }
}
