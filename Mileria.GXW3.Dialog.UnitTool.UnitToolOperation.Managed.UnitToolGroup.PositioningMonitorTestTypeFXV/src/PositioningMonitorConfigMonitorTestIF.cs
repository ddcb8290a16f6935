/*
 * Runs a test mode on a positioning unit by reading and writing words in the unit's memory through
 * m_dzClient. TestModeOn opens the connection and runs a start handshake on the common test flag
 * word: it writes a request, then polls every 500 ms, up to m_reqWaitCount times, for a result
 * code. It then writes a check time and caches each axis's control block; TestModeOff runs the
 * matching end handshake and closes. In between, the public commands build a word address with the
 * CALC_* helpers, write a value and, for most requests, poll the same word until the unit clears
 * it. All I/O needs Open first, because Open creates the client, and goes through SysReadData,
 * SysWriteData or BufReadData, which register an area, move bytes low byte first and wait for
 * progress 100.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeFXV
{
    public class PositioningMonitorConfigMonitorTestIF
    {

        #region 定数

        /// <summary>
        /// Number of axis control blocks read by ReadAxisCtrlUint. The m_axisCtrl array is sized to
        /// it, so axis indices 0 to 3 are the ones cached at test start.
        /// </summary>
        private const int AXIS_MAX = 4;

        /// <summary>
        /// Values of the common test flag word at CALC_TEST_COMM_REQ(0). RequestTestOn may start
        /// only from INIT, START_REQ, PLC_RDY_ON, START_NG or PARA_NG, treats MODE_OK as already
        /// running and rejects every other value. RequestTestOff looks for END_OK and STOP_WAIT.
        /// </summary>
        private const int CM_TEST_INIT = 0x0;       // 非試験中
        private const int CM_TEST_START_REQ = 0x10;     // 試験開始要求
        private const int CM_TEST_PLC_RDY_ON = 0x20;    // リレー待ち(ON)
        private const int CM_TEST_MODE_OK = 0x30;       // Testモード確定
        private const int CM_TEST_END_REQ = 0x40;       // 試験終了要求
        private const int CM_TEST_PLC_RDY_OFF = 0x50;   // リレー待ち(OFF)
        private const int CM_TEST_END_OK = 0x60;        // 試験終了
        private const int CM_TEST_START_NG = 0xF0;      // 開始失敗
        private const int CM_TEST_PARA_NG = 0xF1;       // パラメータ不正
        private const int CM_TEST_STOP_WAIT = 0xF2;     // 軸停止中

        /// <summary>
        /// Written by RequestTestOn to the offline flag word (common offset 3) before the start
        /// request: 0 for a normal test, 1 for an offline test.
        /// </summary>
        private const int CM_TEST_NORMAL = 0x00;        // 通常のテスト
        private const int CM_TEST_OFFLINE = 0x01;       // オフラインテスト
       
        ///
        /// 変更元：
        /// UnitToolCommonOperationControllerFXV.cs
        ///


        private const int CM_Q_CT_AX_POSI_SIDO_NO = 0;          //位置決め制御データNo/ブロック開始番号
        /// <summary>
        /// Word offsets inside one axis's test control block, added to CM_Q_TS_AX_CTRL_START by
        /// CALC_TEST_AX_CTRL. Each offset is the previous one plus the width of the previous field,
        /// so a two-word field moves the next offset by 2. For example ERR_RESET_REQ is 2,
        /// RE_START_REQ 3, MCD_OFF_REQ 4, EXT_SIDO_ENABLE 5 and POSI_CHG 6, which makes ACC_TIME 8.
        /// </summary>
        private const int CM_Q_CT_AX_SIDO_POINT = 1;            //ブロック内点指定番号
        private const int CM_Q_CT_AX_ERR_RESET_REQ = (CM_Q_CT_AX_SIDO_POINT + 1);      //エラー要求
        private const int CM_Q_CT_AX_RE_START_REQ = (CM_Q_CT_AX_ERR_RESET_REQ + 1);     //エラーリスタート要求
        private const int CM_Q_CT_AX_MCD_OFF_REQ = (CM_Q_CT_AX_RE_START_REQ + 1);       //MCODEオフ
        private const int CM_Q_CT_AX_EXT_SIDO_ENABLE = (CM_Q_CT_AX_MCD_OFF_REQ + 1);    //外部指令信号来認識
        /// <summary>
        /// Two-word field at offset 6. WritePosiChgValue writes the low word here and the high word
        /// at offset 7.
        /// </summary>
        private const int CM_Q_CT_AX_POSI_CHG = (CM_Q_CT_AX_EXT_SIDO_ENABLE + 1);       //位置決めアドレス変更値(2word)
        /// <summary>
        /// Offset 8. WriteSpeedChgAccDec writes five words in a row from here: acceleration low and
        /// high at 8 and 9, deceleration low and high at 10 and 11, and the priority flag at 12,
        /// which is V_CHG_ACC_DEC.
        /// </summary>
        private const int CM_Q_CT_AX_ACC_TIME = (CM_Q_CT_AX_POSI_CHG + 2);              //加減速時間変更
        private const int CM_Q_CT_AX_DEC_TIME = (CM_Q_CT_AX_ACC_TIME + 2);
        private const int CM_Q_CT_AX_V_CHG_ACC_DEC = (CM_Q_CT_AX_DEC_TIME + 2);         //速度変更時の加減速時間優先指定
        private const int CM_Q_CT_AX_SPEED_OVERWRITE = (CM_Q_CT_AX_V_CHG_ACC_DEC + 1);  //オーバーライド
        /// <summary>
        /// Offset 14. WriteSpeedChgValue fills words 14 and 15, and ReqSpeedChg then flags the
        /// request word at offset 16.
        /// </summary>
        private const int CM_Q_CT_AX_SPEED_CHG = (CM_Q_CT_AX_SPEED_OVERWRITE + 1);      //速度変更(2word)
        private const int CM_Q_CT_AX_SPEED_CHG_REQ = (CM_Q_CT_AX_SPEED_CHG + 2);        //速度変更要求
        /// <summary>
        /// Offset 17. WriteJOGSpeedValue writes three words from here: the inching amount at 17 and
        /// the jog speed low and high words at 18 and 19.
        /// </summary>
        private const int CM_Q_CT_AX_INCHING_LEN = (CM_Q_CT_AX_SPEED_CHG_REQ + 1);      //インチング量設定
        private const int CM_Q_CT_AX_JOG_SPEED = (CM_Q_CT_AX_INCHING_LEN + 1);          //ジョグ速(2word)
        private const int CM_Q_CT_AX_CONT_STOP_REQ = (CM_Q_CT_AX_JOG_SPEED + 2);        //指令速度を0として減速停止
        private const int CM_Q_CT_AX_OPR_OFF_REQ = (CM_Q_CT_AX_CONT_STOP_REQ + 1);      //原点復帰を取り消して強制終了
        /// <summary>
        /// Offset 22. WriteMPGValue writes the multiplier at 22 and 23 and the enable word at 24,
        /// which is MPG_ENABLE.
        /// </summary>
        private const int CM_Q_CT_AX_MPG_MAG = (CM_Q_CT_AX_OPR_OFF_REQ + 1);            //MPG移動量倍数(2word)
        private const int CM_Q_CT_AX_MPG_ENABLE = (CM_Q_CT_AX_MPG_MAG + 2);            //MPG移動量有効
        private const int CM_Q_CT_AX_TORUQE_CHG = (CM_Q_CT_AX_MPG_ENABLE + 1);          //トルク制限値
        private const int CM_Q_CT_AX_V_P_CHG_LEN = (CM_Q_CT_AX_TORUQE_CHG + 1);         //速度位置制御切換え量
        /// <summary>
        /// Offset 28, the word shared by ReadVPEnable and WriteVPEnable.
        /// </summary>
        private const int CM_Q_CT_AX_V_P_CHG_ENABLE = (CM_Q_CT_AX_V_P_CHG_LEN + 2);     //速度位置制御切換え有効
        private const int CM_Q_CT_AX_P_V_CHG_SPEED = (CM_Q_CT_AX_V_P_CHG_ENABLE + 2);    //位置速度制御切換え量(2word)
        /// <summary>
        /// Offset 32, the word shared by ReadPVEnable and WritePVEnable.
        /// </summary>
        private const int CM_Q_CT_AX_P_V_CHG_ENABLE = (CM_Q_CT_AX_P_V_CHG_SPEED + 2);    //位置速度制御切換え有効
        private const int CM_Q_CT_AX_TARGET_LEN = (CM_Q_CT_AX_P_V_CHG_ENABLE + 2);       //ターゲット位置変更量(2word)
        private const int CM_Q_CT_AX_TARGET_SPEED = (CM_Q_CT_AX_TARGET_LEN + 2);         //ターゲット位置変更後速度(2word)
        private const int CM_Q_CT_AX_TARGET_CHG_REQ = (CM_Q_CT_AX_TARGET_SPEED + 2);     //ターゲット位置変更要求
        /// <summary>
        /// Offset 40. WriteSimltansAxis writes the four axis selection words 40 to 43 in one
        /// transfer starting here.
        /// </summary>
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_1 = (CM_Q_CT_AX_TARGET_CHG_REQ + 2);
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_2 = (CM_Q_CT_AX_SAME_TIME_SIDO_1 + 1);
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_3 = (CM_Q_CT_AX_SAME_TIME_SIDO_2 + 1);
        private const int CM_Q_CT_AX_SAME_TIME_SIDO_4 = (CM_Q_CT_AX_SAME_TIME_SIDO_3 + 1);
        /// <summary>
        /// Offsets 44 to 47 for step mode, step enable, step next and skip. WriteStepMode,
        /// WriteStepEnable, ReqStepPosiStart and RequestSkip each address one of them.
        /// </summary>
        private const int CM_Q_CT_AX_STEP_MODE = (CM_Q_CT_AX_SAME_TIME_SIDO_4 + 1);
        private const int CM_Q_CT_AX_STEP_ENABLE = (CM_Q_CT_AX_STEP_MODE + 1);
        private const int CM_Q_CT_AX_STEP_NEXT = (CM_Q_CT_AX_STEP_ENABLE + 1);          //ステップ有効指令1
        private const int CM_Q_CT_AX_SKIP_REQ = (CM_Q_CT_AX_STEP_NEXT + 1);             //スキップ指令
        private const int CM_Q_CT_AX_TEACH_SEL = (CM_Q_CT_AX_SKIP_REQ + 1);
        private const int CM_Q_CT_AX_TEACH_POSI_NO = (CM_Q_CT_AX_TEACH_SEL + 1);
        private const int CM_Q_CT_AX_DEGREE_DERECTION = (CM_Q_CT_AX_TEACH_POSI_NO + 1);
        private const int CM_Q_CT_AX_P_V_CHG_DEV = 66;
        private const int CM_Q_CT_AX_P_V_CHG_REQ = 67;
        private const int CM_Q_CT_AX_CHK_MODE = 90;
        private const int CM_Q_CT_AX_DEVI_CLEAR = 99;   //デビエーション警生解除クリア

        //ｼｽﾃﾑ制御用ｴﾘｱﾃｽﾄ時ｦﾝｸﾞﾞﾃﾞ-ﾀ
        private const int CM_JOG_FW_START_REQ = 0xff;	//※1
        /// <summary>
        /// Values written to the per-axis JOG request words. ReqJogStart sends the forward value
        /// when fwdRev is true and the reverse value otherwise; ReqJogStop sends the stop value. No
        /// completion poll follows these writes.
        /// </summary>
        private const int CM_JOG_RV_START_REQ = 0x55;	//※1
        private const int CM_JOG_STOP_REQ =	0xff00;		//※1
        private const int CM_JOG_START = 0;	//※1
        private const int CM_JOG_STOP = 0;	//※1
        //※1 CM_Q_TS_AX_REQに設定する値
        //   本関数内では、引数axEvaの値をそのまま設定する

        //SIC[CMS18]

        private const int CM_Q_SYSTEM_AREA_START = 512;  //"CmIC.h"の間違い(20070909 Append)

        

            ///
            /// 変更元：
            /// ・Interface/DS/IN_CMIC.h
            /// ・Interface/DS/CMIC.h
            ///

        private const int CM_Q_SP_CMD_START = 512;      //CM試験用命令ﾜｰｸｴﾘｱ
        /// <summary>
        /// Word addresses of the test work areas. CALC_TEST_AX_CTRL starts at 528 with 100 words
        /// per axis, CALC_TEST_COMM_REQ starts at 928, and CALC_TEST_AX_REQ starts at 944 with 8
        /// words per axis. For example, axis 1's request block begins at 952.
        /// </summary>
        private const int CM_Q_TS_AX_CTRL_START = 528;  //CM試験用軸制御ﾜｰｸｴﾘｱ
        private const int CM_Q_TS_COMM_REQ_START = 928; //CM試験用共通設定ｴﾘｱ
        private const int CM_Q_TS_AX_REQ_START = 944;   //CM試験用軸要求ﾜｰｸｴﾘｱ
        private const int CM_Q_TR_START_ADR_START = 976; //CM試験用ﾄﾘｶﾞ開始ｱﾄﾞﾚｽ設定ｴﾘｱ
        private const int CM_Q_SP_CMD_START_OFFSET = 16;
        private const int CM_Q_TEST_COMM_REQ_OFFSET = 16;   //CM試験用共通設定ｴﾘｱ座標変換用ｵﾌｾｯﾄ
        private const int CM_Q_TEST_AXIS_REQ_OFFSET = 8; 	//CM試験用軸要求ﾜｰｸｴﾘｱ座標変換用ｵﾌｾｯﾄ
        /// <summary>
        /// Offsets inside the common area. 0 is the test flag, 1 the update request, 2 the check
        /// time, 3 the offline flag, 4 all-stop and 5 the busy check time. The methods below pass
        /// these as literal numbers to CALC_TEST_COMM_REQ rather than by name.
        /// </summary>
        private const int CM_Q_TS_TESTMODE_FLG = 0;	//CM試験用ﾃｽﾄﾓｰﾄﾞﾌﾗｸﾞ
        private const int CM_Q_TS_TEST_UPDATE = 1;	//CM試験用ﾃｽﾄ用ﾃﾞｰﾀ更新処理要求
        private const int CM_Q_TS_CHECK_TIME = 2;	//CM試験用ﾃｽﾄ用ﾃﾞｰﾀ更新時間
        private const int CM_Q_TS_OFFLINE = 3;	    //CM試験用ｵﾌﾗｲﾝﾌﾗｸﾞ
        private const int CM_Q_TS_ALL_STOP = 4;	    //CM試験用ｴﾘｱ全停止要求
        private const int CM_Q_TS_BUSY_CHECK_TIME = 5;	//ドライバ用"BUSY"
        private const int CM_Q_TS_ALL_SERVO_ON_REQ = 6;	//全軸サーボON要求(MINI)
        /// <summary>
        /// Offsets inside one axis's 8-word request block: 0 stop, 1 positioning start, 2 JOG
        /// start, 3 JOG stop.
        /// </summary>
        private const int CM_Q_TS_STOP_REQ = 0;	        //CM試験用停止要求
        private const int CM_Q_TS_START_REQ = 1;		//CM試験用位置決め開始要求
        private const int CM_Q_TS_JOG_START_REQ = 2;     //CM試験用ＪＯＧ開始要求
        private const int CM_Q_TS_JOG_STOP_REQ = 3;      //CM試験用ＪＯＧ停止要求
        /// <summary>
        /// Positioning start and stop words are written with 0xFFFF, and ReqResultWait then waits
        /// until the word reads back as 0.
        /// </summary>
        private const int CM_POSI_START_REQ = 0xffff;	//CM試験用位置決め発令要求
        private const int CM_POSI_START = 0;	//CM試験用位置決め発令
        private const int CM_POSI_STOP_REQ = 0xffff;	//CM試験用位置決め停止要求
        private const int CM_POSI_STOP = 0;	//CM試験用位置決め停止
        //ｼｽﾃﾑ制御用ｴﾘｱｱﾄﾞﾚｽdefineｴﾘｱ end ...........'97.1.17

        //CM_Q_TS_AX_CTRL_STARTのオフセットアドレスに設定する値
        private const int CM_AXCT_START_BLOCK = 7000;   //ﾌﾞﾛｯｸ指定開始
        private const int CM_AXCT_START_OPR = 9001;	    //原点復帰開始
        private const int CM_AXCT_START_HI_OPR = 9002;	//高速原点復帰開始
        private const int CM_AXCT_START_POSI_CHG = 9003; //位置決めアドレス変更
        private const int CM_AXCT_START_SYNC = 9004;	//同時起動
        /// <summary>
        /// Request/done pairs for single-word commands. The request value 1 is written, and
        /// ReqResultWait waits until the word reads back as the done value 0.
        /// </summary>
        private const int CM_AXCT_ERR_RESET_REQ = 0x1;	//ｴﾗｰ要求
        private const int CM_AXCT_ERR_RESET = 0;	    //ｴﾗｰ処理
        private const int CM_AXCT_RESTART_REQ = 0x1;	//リスタート要求
        private const int CM_AXCT_RESTART = 0;	        //リスタート処理
        private const int CM_AXCT_MCD_OFF_REQ = 0x1;	//MCODEオフ要求
        private const int CM_AXCT_MCD_OFF = 0;	        //MCODEオフ処理
        private const int CM_AXCT_EXT_ORDER_ENA = 1;	//外部指令信号受付有効
        private const int CM_AXCT_EXT_ORDER_DIS = 0;	//外部指令信号受付無効
        private const int CM_AXCT_ACC_TIME_LO = 0;	//加減速時間変更小
        private const int CM_AXCT_ACC_TIME_HI = 8388608;	//(2^23)加減速時間変更大
        private const int CM_AXCT_DEC_TIME_LO = 0;	    //加減速時間変更小
        private const int CM_AXCT_DEC_TIME_HI = 8388608;	//(2^23)加減速時間変更大
        private const int CM_AXCT_TIME_CHG_GIVE = 1;	//時間変更禁止
        private const int CM_AXCT_TIME_CHG_UN_GIVE = 0;	//時間変更許可
        private const int CM_AXCT_OVER_WRITE_LO = 1;	//オーバーライド小
        private const int CM_AXCT_OVER_WRITE_HI = 300;	//オーバーライド大
        private const int CM_AXCT_SPEED_CHG_REQ = 0x1;	//速度変更処理要求
        private const int CM_AXCT_SPEED_CHG = 0;	    //速度変更処理
        private const int CM_AXCT_CONT_STOP_REQ = 1;	//指令速度を0として減速停止
        private const int CM_AXCT_CONT_STOP = 0;	    //指令速度を0として減速停止(処理なし)
        private const int CM_AXCT_OPR_OFF_REQ = 1;	    //原点復帰を取り消して強制終了
        private const int CM_AXCT_OPR_OFF = 0;	        //原点復帰を取り消して強制終了(処理なし)
        private const int CM_AXCT_MPG_LO = 1;	        //MPG移動量倍数小
        private const int CM_AXCT_MPG_HI = 100;	        //MPG移動量倍数大
        private const int CM_AXCT_MPG_HI_LD = 1000;	    //MPG移動量倍数大(1000)
        private const int CM_AXCT_MPG_HI_MH = 5000;	    //MPG移動量倍数大(5000)
        private const int CM_AXCT_MPG_ENA = 0x1;	    //MPG移動量有効
        private const int CM_AXCT_MPG_DIS = 0;	        //MPG移動量無効
        private const int CM_AXCT_VP_DIS = 0;	        //速度から位置への制御変更無効
        private const int CM_AXCT_VP_ENA = 0x1;	        //速度から位置への制御変更有効
        private const int CM_AXCT_PV_DIS = 0;	        //位置から速度への制御変更無効
        private const int CM_AXCT_PV_ENA = 0x1;	        //位置から速度への制御変更有効
        private const int CM_AXCT_STEP_DEC = 0;	        //ｽﾃｯﾌﾟ運転実行単位 減速点停止単位
        private const int CM_AXCT_STEP_DATANO = 1;	    //ｽﾃｯﾌﾟ運転実行単位 制御ﾃﾞｰﾀNO単位
        private const int CM_AXCT_STEP_START_REQ = 1;	//ｽﾃｯﾌﾟ有効開始要求指令
        private const int CM_AXCT_STEP_START = 0;	    //ｽﾃｯﾌﾟ有効開始要求指令なし
        private const int CM_AXCT_STEP_ENA = 1;	        //ｽﾃｯﾌﾟ機能有効
        private const int CM_AXCT_STEP_DIS = 0;	        //ｽﾃｯﾌﾟ機能無効
        private const int CM_AXCT_SKIP_REQ = 0x1;	    //ｽｷｯﾌﾟ要求
        private const int CM_AXCT_SKIP = 0;	            //ｽｷｯﾌﾟ処理
        private const int CM_AXCT_POSI_ADR_SET = 0;	    //ﾃｨｰﾁﾝｸﾞ ｱﾄﾞﾚｽ
        private const int CM_AXCT_ARC_ADR_SET = 0x1;	//ﾃｨｰﾁﾝｸﾞ 円弧ｱﾄﾞﾚｽ
        private const int CM_AXCT_SERVO_ON = 0;	        //サーボON
        private const int CM_AXCT_SERVO_OFF = 0x1;	    //サーボOFF
        private const int CM_AXCT_AMP_READ_REQ = 0x1;	//アンプデータ読み込み要求
        private const int CM_AXCT_AMP_READ = 0;	        //アンプデータ読み込み"工事中"
        private const int CM_AXCT_AMP_WRITE_REQ = 0x1;	//アンプデータ書き込み要求
        private const int CM_AXCT_DEVI_CLR_REQ = 0x1;	//デビエーションクリア要求
        private const int CM_AXCT_DEVI_CLR = 0;	        //デビエーション警報解除

        //CM_Q_TS_COMM_REQ_STARTに設定する値
        private const int CM_ALL_AXIS_STOP_REQ = 0xffff; //全軸停止要求
        /// <summary>
        /// AllStopAxis writes CM_ALL_AXIS_STOP_REQ to the all-stop word and waits for it to read
        /// back as this value.
        /// </summary>
        private const int CM_ALL_AXIS_STOP = 0;	//全軸停止

        //スピードから位置への制御変更時の制御方向
        private const int CTRL_VP_FWD = (6 << 8);     //(0x600) 正転
        private const int CTRL_VP_RVS = (7 << 8);     //(0x700) 逆転
        private const int CTRL_PV_FWD = (8 << 8);     //(0x800) 正転
        private const int CTRL_PV_RVS = (9 << 8);     //(0x900) 逆転
        ///
        /// 変更元：
        /// Interface/DS/CMICPRIV.H
        ///

        //CM起動処理要因 (CmStCm.c)
        //----------------ワーク領域の指定--- 
        private const int CM_Q_PARA_START = 0; //共通パラメータワーク
        /// <summary>
        /// Word addresses of the unit's memory areas. TestModeOn writes CM_Q_MM_SYS_START (1200) as
        /// the first check time. CM_Q_POSI_DATA_START and CM_Q_BLOCK_DATA_START are the bases of
        /// CALC_POSI_ADR and CALC_BLOCK_ADR.
        /// </summary>
        private const int CM_Q_MM_AXIS_START = 800; //モニタワーク軸
        private const int CM_Q_MM_SYS_START = 1200; //モニタワークシステム//'95.11.20
        private const int CM_Q_SIDO_HIS_START = 1212; //指令挙動履歴ワーク
        private const int CM_Q_ERR_HIS_START = 1293; //異常履歴ワーク
        private const int CM_Q_WNG_HIS_START = 1358; //警告履歴ワーク
        private const int CM_Q_CTL_AXIS_START = 1500; //制御ワーク軸
        private const int CM_Q_CTL_SYS_START = 1900; //制御ワークシステム//'95.11.20
        private const int CM_Q_POSI_DATA_START = 2000; //位置データ格納領域
        private const int CM_Q_BLOCK_DATA_START = 26000; //ブロックデータ格納領域
        //----------------領域サイズ指定---------
        private const int CM_Q_PARA_SIZE = 150; //共通パラメータのサイズ'95.11.20
        private const int CM_Q_SIDO_HIS_SIZE = 80; //指令挙動履歴のサイズ//'95.11.20
        private const int CM_Q_ERR_HIS_SIZE = 64; //異常履歴のサイズ
        private const int CM_Q_WNG_HIS_SIZE = 64; //警告履歴のサイズ
        /// <summary>
        /// Sizes used by the address helpers. 6000 words of positioning data per axis at 10 words
        /// per entry gives 600 entries per axis, the upper bound ChkPosiInfBlock accepts. Block
        /// data is 1000 words per axis at 200 words per block.
        /// </summary>
        private const int CM_Q_POSI_DATA_AXIS_SIZE = 6000; //位置データの軸あたりのサイズ
        private const int CM_Q_BLOCK_DATA_AXIS_SIZE = 1000; //ブロックデータの軸あたりのサイズ
        private const int CM_Q_POSI_DATA_SIZE = 10; //位置の1データあたりのサイズ 
        private const int CM_Q_BLOCK_DATA_SIZE = 200; //ブロックの1データあたりのサイズ
        //----------------オフセット指定---------
        private const int CM_Q_PARA_OFFSET = 150; //共通パラメータのオフセット'95.11.20
        private const int CM_Q_MM_AXIS_OFFSET = 100; //モニタワーク軸のオフセット
        /// <summary>
        /// Stride between axis control blocks in CALC_TEST_AX_CTRL. It equals the 100 words of one
        /// STAXISCTRL, so ReadAxisCtrl reading at offset 0 of any axis never reaches the next axis.
        /// </summary>
        private const int CM_Q_CTL_AXIS_OFFSET = 100; //制御ワーク軸のオフセット
        private const int CM_Q_POSI_DATA_OFFSET = 6000; //位置データのオフセット
        private const int CM_Q_BLOCK_DATA_OFFSET = 1000; //ブロックデータのオフセット
        ///
        /// 変更元：
        /// Interface/DS/CMIC.h

        private const int NOT_OPEN = 0;     //ｵｰﾌﾟﾝなし
        private const int NOMAL_OPEN = 1;    //CM,IC通常ｵｰﾌﾟﾝ
        private const int ALL_R_OPEN = 2;    //CM,IC ﾘｰﾄﾞ専用ｵｰﾌﾟﾝ
        private const int ALL_W_OPEN = 3;    //CM,IC ﾗｲﾄ専用ｵｰﾌﾟﾝ
        private const int DEV_R_OPEN = 4;    //デバイス ﾘｰﾄﾞ専用
        private const int DEV_W_OPEN = 5;    //メイン、位置ベース　ライト専用
        private const int MM_BL_OPEN = 6;    //ﾓﾆﾀ・ﾌﾞﾛｯｸ　ｵｰﾌﾟﾝ'95.11.20
        private const int MM_RA_OPEN = 7;    //ﾓﾆﾀ・RAM　ｵｰﾌﾟﾝ'95.11.20
        //**************ﾕﾆｯﾄ構成ﾃﾞｰﾀkey
        private const int UNIT_C24 = 3;  // unit is FG-130
        private const int UNIT_UC24 = 4;  // unit is FG-131
        private const int UNIT_QC24 = 5;  // unit is UG-133
        private const int UNIT_QJ71C24 = 25;  // unit is QJ71C24
        private const int UNIT_LJ71C24 = 84; // unit is LJ71C24

        //起動方法
        private const int CM_START_POSI = 0;
        /// <summary>
        /// Values of STCMSTART.startMode that RequestAxisStart switches on. Any other value writes
        /// nothing and the method returns false.
        /// </summary>
        private const int CM_START_BLOCK = 1;
        private const int CM_START_OPR = 2;
        private const int CM_START_HI_OPR = 3;

        private const ulong GD2DataMng_ERR = 2231369728UL;
        private const ulong GD2DataMng_Func_ERR = 2231566336UL;
        private const uint SUCCESS = 0u;
        /// <summary>
        /// Value WriteTestUpdateFlg puts in the update request word (common offset 1) before each
        /// status read or completion poll.
        /// </summary>
        private const int CM_APP_UPDATE = 21845;
        /// <summary>
        /// NO_BREAK_ERR_NO compares a last-error code with ESMON_NO_GET_CURVALUE. WaitProgress and
        /// both set-area loops retry on that code, and SetSPUnitReadArea also retries on
        /// ESOLE_ERR_OBJECT_ACCESS; any other code ends them.
        /// </summary>
        private const ulong ESMON_NO_GET_CURVALUE = 33554448UL;
        private const ulong ESOLE_ERR_OBJECT_ACCESS = 268435468UL;
        private const int MON_REGIST_UNREGIST = 0;
        private const int E_TIMEOUT = -3;
        private const int MODE_READ = 1;

        /// <summary>
        /// Word address of a positioning data entry: 2000 + DataNo*10 + Axis*6000. For example,
        /// axis 1 and data 5 give 2000 + 50 + 6000 = 8050. The sum is computed as int and then cast
        /// to ushort, so totals above 65535 are truncated to their low 16 bits.
        /// </summary>
        private ushort CALC_POSI_ADR(ushort Axis, ushort DataNo)
        {
            return (ushort)(CM_Q_POSI_DATA_START + (DataNo * CM_Q_POSI_DATA_SIZE) + CM_Q_POSI_DATA_AXIS_SIZE * Axis);
        }
        /// <summary>
        /// Word address of a field in one axis's test control block: 528 + field offset + Axis*100.
        /// For example, axis 2's speed change request (offset 16) is 528 + 16 + 200 = 744.
        /// </summary>
        private ushort CALC_TEST_AX_CTRL(ushort Axis, ushort Source)
        {
            return (ushort)(CM_Q_TS_AX_CTRL_START + Source + (CM_Q_CTL_AXIS_OFFSET * Axis));
        }

        /// <summary>
        /// Word address in the common test area, 928 + Source, where Source is one of the common
        /// offsets 0 to 5 used in this class.
        /// </summary>
        private ushort CALC_TEST_COMM_REQ(ushort Source)
        {
            return (ushort)(CM_Q_TS_COMM_REQ_START + Source);
        }

        /// <summary>
        /// Word address in an axis's request block: 944 + Source + axis*8. For example, axis 3's
        /// JOG start (Source 2) is 944 + 2 + 24 = 970.
        /// </summary>
        private ushort CALC_TEST_AX_REQ(ushort axis, ushort Source)
        {
            return (ushort)(CM_Q_TS_AX_REQ_START + Source + (CM_Q_TEST_AXIS_REQ_OFFSET * (axis)));
        }

        /// <summary>
        /// True only when the masked high-byte code equals one of the four speed/position switch
        /// codes, 0x600 to 0x900. ChkPosiInf sets status false for these values and true for every
        /// other value.
        /// </summary>
        private bool CM_TEST_OFFLINE_NOT_CTRL(ushort s)
        {
            switch (
                    s
                    )
            {
                case
                CTRL_VP_FWD:
                  case
                CTRL_VP_RVS:
                  case
                CTRL_PV_FWD:
                  case
                CTRL_PV_RVS:
                    return (true);
                default:
                    return (false);
            }
        }

        /// <summary>
        /// Word address of a block data entry: 26000 + BlockNo*200 + Axis*1000. For example, axis 1
        /// and block 2 give 26000 + 400 + 1000 = 27400. ReadBlkData adds the point number to this
        /// base.
        /// </summary>
        private ushort CALC_BLOCK_ADR(ushort Axis, ushort BlockNo)
        {
            return (ushort)(CM_Q_BLOCK_DATA_START + (BlockNo * CM_Q_BLOCK_DATA_SIZE) + CM_Q_BLOCK_DATA_AXIS_SIZE * Axis);
        }

        /// <summary>
        /// Bits 16 to 31 of the value, used as the high word when a two-word quantity is split;
        /// bits above 31 are dropped.
        /// </summary>
        private ushort HIWORD(ulong data)
        {
            return (ushort)((data & 0xffff0000) >> 16);
        }

        /// <summary>
        /// Bits 0 to 15 of the value, the low word of a two-word quantity.
        /// </summary>
        private ushort LOWORD(ulong data)
        {
            return (ushort)(data & 0xffff);
        }

        /// <summary>
        /// Bits 8 to 15. Write uses it with LOBYTE to lay each word out as its low byte followed by
        /// its high byte.
        /// </summary>
        private ushort HIBYTE(ulong data)
        {
            return (ushort)((data & 0xff00) >> 8);
        }

        private ushort LOBYTE(ulong data)
        {
            return (ushort)(data & 0xff);
        }

        /// <summary>
        /// True for the single error code that the wait and set-area loops treat as "try again"
        /// rather than as failure.
        /// </summary>
        private bool NO_BREAK_ERR_NO(ulong err)
        {
            return err == ESMON_NO_GET_CURVALUE;
        }

        /// <summary>
        /// Builds a word from two bytes with the high byte shifted left 8. Read passes the even
        /// byte as low and the odd byte as high, so bytes 0x34, 0x12 give 0x1234.
        /// </summary>
        private ushort MAKEWORD(ushort low, ushort hi)
        {
            return (ushort)((hi << 8) | low);
        }
        #endregion

        /// <summary>
        /// Set by TestModeOn once the start handshake succeeds. PeriodicalWrite only writes the
        /// check times while it is set, and no method in this class clears it.
        /// </summary>
        bool m_fristFlg = false;

        ///
        /// 変更元：
        /// UnitTool/UnitToolOperation/UnitToolGroup/PositioningMonitorTestTypeF/PositioningMonitorTestTypeF/PositioningMonitorConfigMonitorTestIF.cs
        
        /// <summary>
        /// 文章テーブル
        /// </summary>
        protected StringTable m_stringTable;

        /// <summary>
        /// Only builds the string table used for message boxes. The client is created later, inside
        /// Open through GetCabClient.
        /// </summary>
        public PositioningMonitorConfigMonitorTestIF()
        {
            m_stringTable = StringTable.CreateStringTable<PositioningMonitorConfigMonitorTestIF>(this); //ストリングテーブルアクセサの生成
        }

        /// <summary>
        /// Finalizer releases the client through DisposeDzClient. It does not call Close.
        /// </summary>
        ~PositioningMonitorConfigMonitorTestIF()
        {
            DisposeDzClient();
        }

        /// <summary>
        /// Number of 500 ms rounds in the test on and off handshakes and in ReqResultWait, so with
        /// 10 each wait lasts about 5 seconds plus I/O time before it gives up.
        /// </summary>
        ushort m_reqWaitCount = 10;

        /// <summary>
        /// Per-axis copy of the control blocks, replaced with a new array by ReadAxisCtrlUint on
        /// every TestModeOn. It has AXIS_MAX entries and is null until the first start.
        /// </summary>
        STAXISCTRL[] m_axisCtrl;

        /// <summary>
        /// Values PeriodicalWrite writes to the check-time word (common offset 2) and the busy
        /// check-time word (offset 5). They are public, so a caller's change takes effect on the
        /// next periodic write.
        /// </summary>
        public ushort m_timeCheck = 1200;
        public ushort m_drvTimeCheck = 4;

        ///
        /// 変更元：
        /// UnitTool/UnitToolOperation/UnitToolGroup/PositioningMonitorTestTypeF/PositioningMonitorTestTypeF/PositioningMonitorConfigMonitorTestIF.cs
        ///

        /// <summary>
        /// GXW3アンマネージドライブラリ内容
        /// </summary>
        struct STAXISCTRL
        {
            /// <summary>
            /// Managed mirror of one axis's 100-word test control block. With the default
            /// sequential layout Marshal.SizeOf gives 200 bytes. The ushort and four-byte fields
            /// fall on the same word offsets as the CM_Q_CT_AX_* constants, for example posiChg at
            /// word 6, speedChg at word 14 and simltansAxis_1 at word 40, which lets ReadAxisCtrl
            /// copy the raw words straight in.
            /// </summary>
            ushort startNo;	                    /*+ 0,R/W,ﾌﾞﾛｯｸ指定開始 
                                                 位置決めデータNO
                                                 */
            ushort startPointNo;             /*+ 1,R/W,ﾌﾞﾛｯｸ内の点指定番号
                                                 */
            ushort reset;			            /*+ 2, R/W エラー要求- */
            ushort restartRequest;	            /*+ 3, R/W リスタート要求- */
            ushort mcodeOffRequest;	            /*+ 4, R/W MCODEオフ要求- */
            ushort extOrder;	                /*+ 5, R/W 外部指令信号受付選択*/
            int posiChg;	                    /*+ 6, R/W 位置決めアドレス変更*/
            uint accTime;		/*+10, R/W 加減速時間変更*/
            uint decTime;		/*+12, R/W 加減速時間変更*/
            ushort timeChange;			/*+14, R/W 加減速時間優先指定*/
            ushort overWrite;             	/*+15, R/W オーバーライド               */
            uint speedChg;			/*+16, R/W 速度変更                     */
            ushort speedChgRequest;		/*+18, R/W 速度変更要求                 */
            ushort inchingValue;			/*+19, R/W インチング量設定             */
            uint jogSpeed;			/*+20, R/W ジョグ速度                   */
            ushort contStop;			/*+22, R/W 連続指定動作の停止要求       */
            ushort zeroOffRequest;		/*+23, R/W 原点復帰終了要求             */
            uint handleMag;			/*+24, R/W MPG移動量                    */
            ushort handleEnable;			/*+26, R/W MPG移動量有効                */
            ushort torqueChg;			/*+27, R/W トルク制限値                 */
            uint speedPosiLenChg;			/*+28, R/W 速度⇔位置切換え移動量     */
            ushort speedPosiEnable;		/*+30, R/W 速度⇔位置切換え移動量有効 */
            ushort yobi0;                   /* 31, R 予約領域 */
            uint posiSpeedLenChg;			/*+32, R/W 位置⇔速度切換え量 */
            ushort posiSpeedEnable;		/*+34, R/W 位置⇔速度切換え移動量有効 */
            ushort yobi1;                   /* 35, R 予約領域 */
            uint targetPosiChgAdd;		/*+36, R/W ターゲット変更量(上位ワード)*/
            uint targetPosiChgSpd;		/*+38, R/W ターゲット変更後速度(上位ワード)*/
            ushort targetPosiFlg;			/*+40, R/W ターゲット変更要求有効        */
            ushort yobi2;                   /* 41, R 予約領域 */
            ushort simltansAxis_1;		/* 42,R/W,		同時起動軸指定<1軸> 0:起動させない ↑ 1:起動する*/
            ushort simltansAxis_2;		/* 43,R/W,		同時起動軸指定<2軸> " */
            ushort simltansAxis_3;		/* 44,R/W,		同時起動軸指定<3軸> " */
            ushort simltansAxis_4;		/* 45,R/W,		同時起動軸指定<4軸> " */
            ushort stepMode;		        /* 46, R/W, ステップ実行単位    　０：減速点停止単位   　１：制御データNo.単位*/
            ushort stepFlg;		        /* 47, R/W, ステップ有効開始要求 */
            ushort stepContinue;	        /* 48, R/W, ｽﾃｯﾌﾟ有効開始要求指令1*/
            ushort skipRequest;	        /* 49, R/W, ステップスキップ要求*/
            ushort teachSelect;		/* 50, R/W, ティーチング選択 0  アドレス　1  円弧アドレス*/
            ushort teachPosiNo;		/* 51, R/W, ティーチング位置決めNo*/
            ushort dgreeDerection;	        /* 52,R/W,		移動方向選択       <０：ハード不可 逆〜正　１：ハード不可 正〜逆>          */
            ushort yobi3_01;		/*+53, R/W 予約領域 */
            /* 54, R 予約領域                       */
            ushort yobi3_02;                //20070617 Append
            ushort yobi3_03;                //20070617 Append
            ushort yobi3_04;                //20070617 Append
            ushort yobi3_05;                //20070617 Append
            /* 58, R 予約領域                       */
            ushort yobi3_06;                //20070617 Append
            ushort yobi3_07;                //20070617 Append
            ushort yobi3_08;                //20070617 Append
            ushort yobi3_09;                //20070617 Append
            ushort yobi3_10;                //20070617 Append
            ushort yobi3_11;                //20070617 Append
            ushort yobi3_12;                //20070617 Append
            ushort yobi3_13;                //20070617 Append
            ushort yobi3_14;                //20070617 Append
            ushort yobi3_15;                //20070617 Append
            ushort posiSpeedChgDev;	        /* 68, R/W, 位置⇔速度制御切換え時のサーボ量*/
            ushort posiSpeedChgReq;	        /* 69, R/W, 位置⇔速度制御切換え要求  */
            ushort yobi4_01;                //20070617 Append
            ushort yobi4_02;                //20070617 Append
            ushort yobi4_03;                //20070617 Append
            ushort yobi4_04;                //20070617 Append
            ushort yobi4_05;                //20070617 Append
            ushort yobi4_06;                //20070617 Append
            ushort yobi4_07;                //20070617 Append
            ushort yobi4_08;                //20070617 Append
            ushort yobi4_09;	        /* 78, R/W, 予備 */
            ushort yobi4_10;                //20070617 Append
            ushort yobi4_11;                //20070617 Append
            ushort yobi4_12;                //20070617 Append
            ushort yobi4_13;                //20070617 Append
            ushort yobi4_14;                //20070617 Append
            ushort yobi4_15;                //20070617 Append
            ushort yobi4_16;                //20070617 Append
            ushort yobi4_17;                //20070617 Append
            ushort yobi4_18;                //20070617 Append
            ushort yobi4_19;                //20070617 Append
            ushort yobi4_20;                //20070617 Append
            ushort yobi4_21;                //20070617 Append
            ushort yobi4_22;                //20070617 Append
            ushort checkModeSet;	        /* 90, R/W, チェックモード設定*/
            ushort yobi5_01;                //20070617 Append
            ushort yobi5_02;                //20070617 Append
            ushort yobi5_03;                //20070617 Append
            ushort yobi5_04;                //20070617 Append
            ushort yobi5_05;                //20070617 Append
            ushort yobi5_06;                //20070617 Append
            ushort yobi5_07;                //20070617 Append
            ushort yobi5_08;                //20070617 Append
            ushort deviClear;	        /* 99, R/W, デビエーションクリア*/
            /// <summary>
            /// Copies one array element into each field in declaration order, so every four-byte
            /// field takes a single element and deviClear ends at index 89. data needs at least 90
            /// elements, or the indexing throws IndexOutOfRangeException.
            /// </summary>
            public void set(ushort[] data)
            {
                startNo = data[0];
                startPointNo = data[1];
                reset = data[2];
                restartRequest = data[3];
                mcodeOffRequest = data[4];
                extOrder = data[5];
                posiChg = data[6];
                accTime = data[7];
                decTime = data[8];
                timeChange = data[9];
                overWrite = data[10];
                speedChg = data[11];
                speedChgRequest = data[12];
                inchingValue = data[13];
                jogSpeed = data[14];
                contStop = data[15];
                zeroOffRequest = data[16];
                handleMag = data[17];
                handleEnable = data[18];
                torqueChg = data[19];
                speedPosiLenChg = data[20];
                speedPosiEnable = data[21];
                yobi0 = data[22];
                posiSpeedLenChg = data[23];
                posiSpeedEnable = data[24];
                yobi1 = data[25];
                targetPosiChgAdd = data[26];
                targetPosiChgSpd = data[27];
                targetPosiFlg = data[28];
                yobi2 = data[29];
                simltansAxis_1 = data[30];
                simltansAxis_2 = data[31];
                simltansAxis_3 = data[32];
                simltansAxis_4 = data[33];
                stepMode = data[34];
                stepFlg = data[35];
                stepContinue = data[36];
                skipRequest = data[37];
                teachSelect = data[38];
                teachPosiNo = data[39];
                dgreeDerection = data[40];
                yobi3_01 = data[41];
                yobi3_02 = data[42];
                yobi3_03 = data[43];
                yobi3_04 = data[44];
                yobi3_05 = data[45];
                yobi3_06 = data[46];
                yobi3_07 = data[47];
                yobi3_08 = data[48];
                yobi3_09 = data[49];
                yobi3_10 = data[50];
                yobi3_11 = data[51];
                yobi3_12 = data[52];
                yobi3_13 = data[53];
                yobi3_14 = data[54];
                yobi3_15 = data[55];
                posiSpeedChgDev = data[56];
                posiSpeedChgReq = data[57];
                yobi4_01 = data[58];
                yobi4_02 = data[59];
                yobi4_03 = data[60];
                yobi4_04 = data[61];
                yobi4_05 = data[62];
                yobi4_06 = data[63];
                yobi4_07 = data[64];
                yobi4_08 = data[65];
                yobi4_09 = data[66];
                yobi4_10 = data[67];
                yobi4_11 = data[68];
                yobi4_12 = data[69];
                yobi4_13 = data[70];
                yobi4_14 = data[71];
                yobi4_15 = data[72];
                yobi4_16 = data[73];
                yobi4_17 = data[74];
                yobi4_18 = data[75];
                yobi4_19 = data[76];
                yobi4_20 = data[77];
                yobi4_21 = data[78];
                yobi4_22 = data[79];
                checkModeSet = data[80] ;
                yobi5_01 = data[81];
                yobi5_02 = data[82];
                yobi5_03 = data[83];
                yobi5_04 = data[84];
                yobi5_05 = data[85];
                yobi5_06 = data[86];
                yobi5_07 = data[87];
                yobi5_08 = data[88];
                deviClear = data[89];
            }
        }

        /// <summary>
        /// CMS
        /// </summary>
        /// <param name="ioAddress"></param>
        /// <param name="axisNo"></param>
        /// <param name="testOffline"></param>
        /// <param name="unitCode"></param>
        /// <returns></returns>
        public bool TestModeOn(long ioAddress, ushort axisNo, bool testOffline, ushort unitCode)
        {
            // Opens the connection, runs the start handshake, writes CM_Q_MM_SYS_START as the
            // first check time, caches all axis control blocks and then checks that the flag still
            // reads CM_TEST_MODE_OK. Any failure closes the connection before false is returned.
            // ioAddress is cast to ushort, so only its low 16 bits reach the unit.
            uint lastCabError = 0;
            string message = "";

            bool status = false;
            ushort testFlg = 0;

            if (!(Open()))
            { //CABオープン
                return (false);
            }

            // testFlg receives RequestTestOn's reason code, which is read only in the failure
            // branch below.
            status = RequestTestOn((ushort)ioAddress, testOffline, ref testFlg);

            if (status)
            {
                status = WriteCheckWriteTime((ushort)ioAddress, CM_Q_MM_SYS_START);
                // Set whenever the handshake succeeded, whatever the check-time write returned,
                // which enables PeriodicalWrite.
                m_fristFlg = true;
            }

            if (status)
            {
                                
                // ReadAxisCtrlUint shows its own error box on failure, so this method adds no
                // message for that case.
                if (status = ReadAxisCtrlUint((ushort)ioAddress, unitCode))
                {

                    ushort testStatus = 0;

                    // Rereads the flag after the block reads. Any value other than CM_TEST_MODE_OK
                    // gets the same message as a start rejected by the unit's state and fails the
                    // call.
                    status = ReadTestFlg((ushort)ioAddress, ref testStatus);
                    if (status)
                    {
                        if (CM_TEST_MODE_OK != testStatus)
                        {
                            MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestTestNGMessage3), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            status = false;
                        }
                    }
                    else
                    {
                        m_dzClient.GetLastError(ref lastCabError);
                        m_dzClient.GetErrorMessage(lastCabError, ref message);
                        MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {

                // Maps RequestTestOn's reason code to a message. 0 means a read or write failed,
                // so the client's last error text is shown. 1 means already in test mode. 2 (a
                // state that cannot start, or no answer in time) and 3 (start rejected) share one
                // message, and 4 is the parameter-error reply. Other values show nothing.
                switch (testFlg)
                {
                    case 0:
                        m_dzClient.GetLastError(ref lastCabError);
                        m_dzClient.GetErrorMessage(lastCabError, ref message);
                        MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case 1:                                //今現在テストモードで実行中
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestTestNGMessage2), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case 2:
                    case 3:
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestTestNGMessage3), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   //CPUの状態で実行可能ではありません
                        break;
                    case 4:
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestTestNGMessage4), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
           

            // Closing only on failure leaves the connection open for the axis commands that follow
            // a successful start.
            if (!status)
            {
                Close();
            }

            return status;
        }

        /// <summary>
        /// Reads the control block of each axis from 0 to AXIS_MAX-1 into a new m_axisCtrl array
        /// and stops at the first failed read, showing the client's last error text. Entries after
        /// a failure keep their default values.
        /// </summary>
        private bool ReadAxisCtrlUint(ushort io, ushort type)
        {

            bool status = false;

            uint lastCabError = 0;

            string message = "";

            m_axisCtrl = new STAXISCTRL[AXIS_MAX];

            for (ushort i = 0; i < AXIS_MAX; i++)
            {
                status = ReadAxisCtrl(io, i, ref m_axisCtrl[i]);
                if (!status)
                {
                    break;
                }
            }

            if (!status)
            {
                m_dzClient.GetLastError(ref lastCabError);
                m_dzClient.GetErrorMessage(lastCabError, ref message);
                MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return status;
        }

        /// <summary>
        /// Reads one axis's whole control block, starting at CALC_TEST_AX_CTRL(axis, 0), as 100
        /// words in one transfer. It then reinterprets the raw words as STAXISCTRL through
        /// unmanaged memory. The words pass through a short[] because Marshal.Copy has no ushort[]
        /// overload; the bit patterns are unchanged.
        /// </summary>
        private bool ReadAxisCtrl(ushort io, ushort axis, ref STAXISCTRL axisCtrl)
        {
            int byteSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(STAXISCTRL));
            bool status;
            ushort size = (ushort)(byteSize / 2);
            ushort adr = CALC_TEST_AX_CTRL(axis, 0);

            ushort[] buf = new ushort[(byteSize / 2)];
            if (buf.Length == 0)                  // 配列の要素数が0の場合エラー
            {
                return false;
            }
            if (status = SysReadData(io, adr, ref buf, size))
            {
                short[] cnvBuf = new short[buf.Length];
                for (int i = 0; i < buf.Length; i++)
                {
                    cnvBuf[i] = (short)buf[i];
                }
                // The unmanaged buffer is freed in finally, so an exception while marshalling
                // cannot leak it. axisCtrl is left unchanged when the read fails.
                System.IntPtr bufPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(STAXISCTRL)));
                try
                {
                    System.Runtime.InteropServices.Marshal.Copy(cnvBuf, 0, bufPtr, cnvBuf.Length);
                    axisCtrl = (STAXISCTRL)System.Runtime.InteropServices.Marshal.PtrToStructure(bufPtr, typeof(STAXISCTRL));
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeCoTaskMem(bufPtr);
                }
            }
            return status;
        }

        /// <summary>
        /// Runs the end handshake. If the unit answers CM_TEST_STOP_WAIT, a message is shown and
        /// the connection stays open, so the call can be repeated later. Otherwise the check time
        /// is written as 0 and the connection is closed. When the handshake itself fails, the
        /// connection is still closed and true is returned.
        /// </summary>
        public bool TestModeOff(long ioAddress, ushort axisNo, ushort unitCode)
        {
            bool status = false;
            ushort testFlg = 0;

            if (status = RequestTestOff((ushort)ioAddress, ref testFlg))
            {
                if (CM_TEST_STOP_WAIT == testFlg)
                {
                    MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestTestNGMessage5), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    status = false;
                }
                else
                {
                    status = WriteCheckWriteTime((ushort)ioAddress, 0);
                    Close();
                }
            }
            else
            {
                status = true;
                Close();
            }

           
            return status;
        }

        /// <summary>
        /// Start handshake on the common test flag word. status gives the reason on failure: 0 an
        /// I/O error, 1 already in test mode, 2 a state that cannot start or no answer within
        /// m_reqWaitCount polls, 3 CM_TEST_START_NG, 4 CM_TEST_PARA_NG. The offline flag is written
        /// before the start request, and the start request is written only if that write succeeded.
        /// </summary>
        private bool RequestTestOn(ushort io, bool offline, ref ushort status)
        {
            bool ret = false;
            ushort testFlg = 0;
            ushort reqFlg;

            status = 0;

            if (!(ret = ReadTestFlg(io, ref testFlg)))
            {
                return ret;
            }

            if (CM_TEST_MODE_OK == testFlg)        //Test中
            {
                status = 1;
                return false;
            }

            // States from which a start may be requested: idle, a start already under way, or a
            // previously failed start. A flag of CM_TEST_END_REQ (0x40), for example, stops here
            // with status 2.
            if ((CM_TEST_INIT != testFlg) &&
                (CM_TEST_START_REQ != testFlg) &&
                (CM_TEST_PLC_RDY_ON != testFlg) &&
                (CM_TEST_START_NG != testFlg) &&
                (CM_TEST_PARA_NG != testFlg))
            {
                status = 2;
                return false;
            }

            if (offline)
            {
                reqFlg = CM_TEST_OFFLINE;           //オフライン試験を行う
            }
            else
            {
                reqFlg = CM_TEST_NORMAL;            //更新する
            }

            if (ret = WriteOfflineFlg(io, reqFlg))  //オフライン試験情報を設定する
            {
                ret = WriteTestFlg(io, CM_TEST_START_REQ);  //試験実行を要求します。
            }


            if (ret)
            {
                // Defaults to the timeout result. If none of the checked states appears within
                // m_reqWaitCount rounds of 500 ms, the method returns false with status 2.
                ret = false;
                status = 2;
                bool res;
                for (ushort i = 0; i < m_reqWaitCount; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    // A read failure ends the poll with status 0, so TestModeOn shows the client's
                    // own error text.
                    if (!(res = ReadTestFlg(io, ref testFlg)))
                    {
                        ret = res;
                        status = 0;
                        break;
                    }
                    if (CM_TEST_MODE_OK == testFlg)
                    {
                        status = 0;
                        ret = true;
                        break;
                    }
                    if (CM_TEST_START_NG == testFlg)
                    {
                        status = 3;
                        ret = false;
                        break;
                    }
                    if (CM_TEST_PARA_NG == testFlg)
                    {
                        status = 4;
                        ret = false;
                        break;
                    }
                }
            }

            return ret;

       }

        /// <summary>
        /// End handshake. A finished test (END_OK) is reset to INIT and accepted, and an idle flag
        /// is passed back as INIT. In every other state END_REQ is written and the flag is polled
        /// up to m_reqWaitCount times. testFlg carries the last flag read, so TestModeOff can
        /// detect CM_TEST_STOP_WAIT, which also returns true; a timeout returns false.
        /// </summary>
        private bool RequestTestOff(ushort io, ref ushort testFlg)
        {
            bool ret = false;
            ushort flg = 0;

            if (!(ret = ReadTestFlg(io, ref flg)))
            {
                testFlg = 0;
                return ret;
            }
            if (CM_TEST_END_OK == flg)
            {
                WriteTestFlg(io, CM_TEST_INIT); //テスト状態が終了済みなら、モードを抜け出す      
                return true;
            }

            if (CM_TEST_INIT == flg)
            {
                testFlg = flg;
                return true;
            }

            ret = WriteTestFlg(io, CM_TEST_END_REQ);    //テスト要求終了フラグを立てる
            if (ret)
            {
                ret = false;
                bool res;
                for (ushort i = 0; i < m_reqWaitCount; i++)         //DZ側で終了状態になるまでループでチェックする
                {
                    System.Threading.Thread.Sleep(500);
                    if (!(res = ReadTestFlg(io, ref flg)))
                    {
                        ret = res;
                        break;
                    }
                    testFlg = flg;

                    if (CM_TEST_END_OK == flg)
                    {
                        ret = true;
                        WriteTestFlg(io, CM_TEST_INIT);     //テストステータスを抜け出す
                        break;
                    }

                    if (CM_TEST_STOP_WAIT == flg)
                    {

                        ret = true;
                        break;

                    }
                    
                }
            }

            return ret;

        }

        /// <summary>
        /// Reads the single test flag word at common offset 0 (word 928). testFlg is left untouched
        /// when the read fails.
        /// </summary>
        private bool ReadTestFlg(ushort io, ref ushort testFlg)
        {
            bool ret = false;
            ushort adr;
        
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(0);
            ushort size = 1;
    
            if (SysReadData(io, adr, ref dat, size))
            {
                testFlg = dat[0];
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the test flag word. Both handshakes drive the unit's state by writing a request
        /// value here and then polling the same word.
        /// </summary>
        private bool WriteTestFlg(ushort io, ushort testFlg)
        {
            bool ret = false;
            ushort adr;
                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(0);
            ushort size = 1;

            dat[0] = testFlg;

            if (SysWriteData(io, adr, ref dat, size))
            {
                ret = true;
            }

            return ret;
        }
        
        /// <summary>
        /// Writes common offset 3 with CM_TEST_NORMAL or CM_TEST_OFFLINE.
        /// </summary>
        private bool WriteOfflineFlg(ushort io, ushort offlineFlg)
        {
            bool ret = false;
            ushort adr;
            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(3);
            ushort size = 1;

            dat[0] = offlineFlg;

            if (SysWriteData(io, adr, ref dat, size))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the check-time word at offset 2. TestModeOn passes CM_Q_MM_SYS_START (1200),
        /// TestModeOff passes 0 and PeriodicalWrite passes m_timeCheck.
        /// </summary>
        private bool WriteCheckWriteTime(ushort io, ushort timeCheck)
        {
            bool ret = false;
            ushort adr;
            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(2);
            ushort size = 1;

            dat[0] = timeCheck;

            if (SysWriteData(io, adr, ref dat, size))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the busy check-time word at offset 5. PeriodicalWrite is its only caller, passing
        /// m_drvTimeCheck.
        /// </summary>
        private bool WriteBusyCheckWriteTime(ushort io, ushort timeCheck)
        {
            bool ret = false;
            ushort adr;
                            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(5);
            ushort size = 1;

            dat[0] = timeCheck;

            if (SysWriteData(io, adr, ref dat, size))
            {
                ret = true;
            }

            return ret;

        }

        /// <summary>
        /// ポジションモニタテスト　スキップ要求
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool RequestSkip(ushort io, ushort axis)
        {
            // Writes the skip request 1 to control offset 47 of the axis, then waits for the unit
            // to clear it to 0.
            bool ret;

            ushort adr;
                                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SKIP_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_SKIP_REQ;

            
            
            if(ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_SKIP);         //終了はスキップ完了チェック

            }

            return ret;
        }

        /// <summary>
        /// ポジションモニタのテストで全軸停止動作の要求
        /// </summary>
        /// <param name="io"></param>
        /// <returns></returns>

        public bool AllStopAxis(ushort io)
        {
            // Writes 0xFFFF to common offset 4 (word 932) and waits until it reads 0. There is no
            // axis argument because the word is in the common area, not in an axis block.
            bool ret = false;
            ushort adr;
                                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(4);
            dat[0] = CM_ALL_AXIS_STOP_REQ;
            ushort size = 1;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_ALL_AXIS_STOP);
            }

            return ret;
        }

        /// <summary>
        /// ポジションモニタで指定軸の停止要求
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool StopAxis(ushort io, ushort axis)
        {
        
            // Stop goes through the per-axis request block, not the control block: 0xFFFF to
            // request offset 0, then a wait for 0. For axis 1 that is word 952.
            bool ret;
            ushort adr;
                                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_REQ(axis, CM_Q_TS_STOP_REQ);  //シーケンス要求要因がCM_Q_TS_STOP_REQ="0x0"のときはStopを行う
            ushort size = 1;

            dat[0] = CM_POSI_STOP_REQ;              //posi_stop

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_POSI_STOP);
            }

            return ret;

        }

        /// <summary>
        /// ポジションモニタテスト 再スタート要求
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool RequestReStart(ushort io, ushort axis)
        {
            // Writes the restart request 1 to control offset 3 and waits for it to read back as 0.
            bool ret;
            ushort adr;
                                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_RE_START_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_RESTART_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_RESTART);
            }

            return ret;

        }

        /// <summary>
        /// Writes 1 to control offset 20 and waits for 0. This request word is separate from the
        /// stop word StopAxis uses in the request block.
        /// </summary>
        public bool RequestContStop(ushort io, ushort axis)
        {
            bool ret;
            ushort adr;
                                
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_CONT_STOP_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_CONT_STOP_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_CONT_STOP);
            }

            return ret;
        }

        //ステータス確認要求
        private bool ReqResultWait(ushort io, ushort adr, ushort wait, ushort result)
        {
            // Shared completion wait for request words. It first writes the update request, then,
            // up to wait times, sleeps about 0.5 s and rereads the word at adr, succeeding as soon
            // as it equals result. A read failure ends the loop early and returns false with no
            // message; running out of rounds shows the network error message.
            bool ret = false;
            ushort[] dat = new ushort[1];
            ushort size = 1;

            ushort i = 0;
            // If the update request cannot be written, no polling is done and false is returned.
            if (!(ret = WriteTestUpdateFlg(io)))
            {
                return ret;
            }

            for (i = 0; i < wait; i++)
            {
                WaitReqResult(5);                //0.5秒待つ

                if (!(ret = SysReadData(io, adr, ref dat, size)))
                {
                    break;
                }

                if (dat[0] == result)
                {
                    ret = true;
                    break;
                }
               
            }

            // i only reaches wait when the loop ran out without a break, so this branch means a
            // timeout, not a read failure.
            if (i >= wait)      //指定回数内に完了しなければネットワークエラーを表示してreturnする
            {
                
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.StringIDPositioningRequestNetworkErrorMessage), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ret = false;
            }

            return ret;

        }

        /// <summary>
        /// Sleeps 10 ms waitTime*10 times, so waitTime counts tenths of a second: 5 gives about 0.5
        /// s.
        /// </summary>
        public void WaitReqResult(ushort waitTime)
        {

            for (ushort i = 0; i < (waitTime * 10); i++)
            {
                System.Threading.Thread.Sleep(10);
            }
        }

        //状態チェック
        public bool ChkPosiInf(ushort io, ushort axis, ushort dataNo, ref bool status)
        {
            // Writes the update request, then reads the first word of positioning data entry
            // dataNo for the axis and keeps its high byte. status is false for the four
            // speed/position switch codes and true otherwise. It stays false if either I/O step
            // fails, and the return value tells whether the I/O succeeded. For example, a word of
            // 0x0601 masks to 0x0600, which is CTRL_VP_FWD, so status is false.
            bool ret;
            ushort[] posiInf = new ushort[1];

            status = false; // 初期化

            if (!(ret = WriteTestUpdateFlg(io)))
            {
                return ret;
            }

            if (ret = ReadPosiInf(io, axis, dataNo, ref posiInf))      //cm_q_posi_data_startのアドレスから現在値を取得
            {                
                ushort tmp = (ushort)(posiInf[0] & 0xff00);

                if (CM_TEST_OFFLINE_NOT_CTRL(tmp))
                {
                    status = false;
                }
                else
                {
                    status = true;
                }
            }

            return ret;


        }

        /// <summary>
        /// Reads the word for point pointNo of block blkNo, drops bit 15 and treats the rest as a
        /// 1-based positioning data number. Numbers 1 to 600 are checked through ChkPosiInf with
        /// the 0-based index; anything else, including 0, sets status true without another read.
        /// For example, 0x8005 gives 5, so entry 4 is checked. status is not touched when the block
        /// read fails.
        /// </summary>
        public bool ChkPosiInfBlock(ushort io, ushort axis, ushort blkNo, ushort pointNo, ref bool status)
        {
            bool ret;
            ushort[] blockInf = new ushort[1];
            ushort dataNo;
            if (ret = ReadBlkData(io, axis, blkNo, pointNo, ref blockInf)){
                ushort tmp = (ushort)(0x7fff & blockInf[0]);

                // 600 is CM_Q_POSI_DATA_AXIS_SIZE / CM_Q_POSI_DATA_SIZE, the number of positioning
                // entries per axis.
                if ((tmp >= 1) && (tmp <= (CM_Q_POSI_DATA_AXIS_SIZE / CM_Q_POSI_DATA_SIZE)))
                {
                    dataNo = (ushort)(tmp - 1);
                    ret = ChkPosiInf(io, axis, dataNo, ref status);
                }
                else
                {
                    status = true;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Reads one word through BufReadData. posiInf[0] is cleared first, so the caller's array
        /// needs at least one element; on success the ref is replaced by the newly read array.
        /// </summary>
        private bool ReadPosiInf(ushort io, ushort axis, ushort dataNo, ref ushort[] posiInf)
        {
            ushort adr;

            ushort[] posiInf_ = new ushort[1];
            adr = this.CALC_POSI_ADR(axis, dataNo);
            ushort size = 1;
            posiInf[0] = 0;

            bool code = this.BufReadData(io, adr, ref posiInf_, size);
          
            if (code)
            {
                posiInf = posiInf_;
            }

            return code;

        }

        /// <summary>
        /// The address is the block base plus pointNo, one word per point. The caller's array is
        /// cleared and then replaced on success, as in ReadPosiInf.
        /// </summary>
        private bool ReadBlkData(ushort io, ushort axis, ushort blockNo, ushort pointNo, ref ushort[] blockInf)
        {
            ushort adr;

            ushort[] blockInf_ = new ushort[1];
            adr = (ushort)(CALC_BLOCK_ADR(axis, blockNo) + pointNo);
            ushort size = 1;
            blockInf[0] = 0;

            bool code = this.BufReadData(io, adr, ref blockInf_, size);

            if (code)
            {
                blockInf = blockInf_;
            }

            return code;

        }
        
        //状態チェック中、応答待ち中に出る
        public bool WriteTestUpdateFlg(ushort io)
        {

            // Writes CM_APP_UPDATE to common offset 1 (word 929). ReqResultWait and ChkPosiInf
            // call it before their reads, and callers can also issue it on its own.
            bool ret = false;
            ushort adr;

            ushort[] dat = new ushort[1];
            adr = CALC_TEST_COMM_REQ(1);
            ushort size = 1;

            dat[0] = CM_APP_UPDATE;

            if (SysWriteData(io, adr, ref dat, size))
            {
                ret = true;
            }

            return ret;
                        
        }

        //ステップ運転
        public struct STCMSTEPINF
        {
            /// <summary>
            /// Values for the step mode word (control offset 44) and the step enable word (offset
            /// 45), written by RequestStepInf.
            /// </summary>
            public ushort stepMode;
            public ushort stepEnable;
        }

        /// <summary>
        /// Writes the mode first and the enable flag only if that write succeeded. Neither write
        /// waits for the unit to acknowledge.
        /// </summary>
        public bool RequestStepInf(ushort io, ushort axis, ref STCMSTEPINF stepInf)
        {
            bool ret;

            if (ret = WriteStepMode(io, axis, stepInf.stepMode))
            {
                ret = WriteStepEnable(io, axis, stepInf.stepEnable);
            }
            return ret;

        }

        private bool WriteStepMode(ushort io, ushort axis, ushort strpMode)
        {
            ushort adr;
                        
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_STEP_MODE);
            ushort size = 1;

            dat[0] = strpMode;

            return SysWriteData(io, adr, ref dat, size);
 
        }

        public bool WriteStepEnable(ushort io, ushort axis, ushort strpEnable)
        {
            ushort adr;
                        
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_STEP_ENABLE);
            ushort size = 1;

            dat[0] = strpEnable;
            
            return SysWriteData(io, adr, ref dat, size);

        }

        /// <summary>
        /// ポジションモニタテスト 自軸起動でCMS09と出来る
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public struct STCMSTART
        {
            /// <summary>
            /// startMode picks the branch in RequestAxisStart. dataNo is used only by
            /// CM_START_POSI, and blockNo and pointNo only by CM_START_BLOCK.
            /// </summary>
            public ushort startMode;
            public ushort dataNo;
            public ushort blockNo;
            public ushort pointNo;
        }

        /// <summary>
        /// Writes the start number word, plus the point word for block starts, then issues the
        /// positioning start request and waits for it to clear. An unknown startMode leaves ret
        /// false, so nothing is written. For example, block 20 with point 3 writes 7020 to offset 0
        /// and 3 to offset 1.
        /// </summary>
        public bool RequestAxisStart(ushort io, ushort axis, ref STCMSTART start)
        {
            bool ret = false;

            switch (start.startMode)
            {
                case CM_START_POSI:
                    ret = WritePosiStartNo(io, axis, start.dataNo);     //位置決めNo.
                    break;
                case CM_START_BLOCK:
                    //CM_Q_START_BLOCKから7000を引いた値で7020〜7179まで
                    ushort adr1 = (ushort)(CM_AXCT_START_BLOCK + start.blockNo);

                    if (ret = WritePosiStartNo(io, axis, adr1))
                    {
                        ret = WriteBlockPointNo(io, axis, start.pointNo);
                    }

                    break;
                case CM_START_OPR:
                    ret = WritePosiStartNo(io, axis, CM_AXCT_START_OPR);
                    break;
                case CM_START_HI_OPR:
                    ret = WritePosiStartNo(io, axis, CM_AXCT_START_HI_OPR);
                    break;

            }
            if (ret)
            {
                ret = ReqPosiStart(io, axis);
            }
            return ret;
        }

        /// <summary>
        /// Writes control offset 0 without waiting for any reply. Every start path in this class
        /// follows it with ReqPosiStart.
        /// </summary>
        private bool WritePosiStartNo(ushort io, ushort axis, ushort startNo)
        {
            ushort adr;
                        
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_POSI_SIDO_NO);       //0
            ushort size = 1;

            dat[0] = startNo;
        
            return SysWriteData(io, adr, ref dat, size);
        }

        /// <summary>
        /// Writes 0xFFFF to request offset 1 of the axis and waits until the unit clears it to 0.
        /// For axis 0 the word is 945.
        /// </summary>
        private bool ReqPosiStart(ushort io, ushort axis)
        {
            ushort adr;
            bool ret = false;
             
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_REQ(axis, CM_Q_TS_START_REQ);
            ushort size = 1;

            dat[0] = CM_POSI_START_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_POSI_START);
            }

            return ret;

        }

        
        
        /// <summary>
        /// Writes the point number within the block to control offset 1. RequestAxisStart calls it
        /// only for block starts, after the 7000-based start number.
        /// </summary>
        private bool WriteBlockPointNo(ushort io, ushort axis, ushort pointNo)
        {
            ushort adr;

            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SIDO_POINT);       //1
            ushort size = 1;

            dat[0] = pointNo;
       
            return SysWriteData(io, adr, ref dat, size);

        }

        /// <summary>
        /// ポジションモニタテスト 同時起動要求
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool RequestSimltansAxis(ushort io, ushort axis, long axisData1, long axisData2, long axisData3, long axisData4)
        {
            // Writes the four axis selection words, sets start number 9004, then issues the start
            // request. Each step runs only if the previous one succeeded.
            bool ret;

            if (ret = WriteSimltansAxis(io, axis, axisData1, axisData2, axisData3, axisData4))
            {
                ret = WritePosiStartNo(io, axis, CM_AXCT_START_SYNC);       //同時起動 9004
            }

            if (ret)
            {
                ret = ReqPosiStart(io, axis);       //指示開始要求
            }

            return ret;
        }

        /// <summary>
        /// The long arguments are cast to ushort, keeping only their low 16 bits. All four go out
        /// in one four-word write to offsets 40 to 43.
        /// </summary>
        private bool WriteSimltansAxis(ushort io, ushort axis, long axisData1, long axisData2, long axisData3, long axisData4)
        {
            ushort adr;

            ushort[] dat = new ushort[4];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SAME_TIME_SIDO_1);
            ushort size = 4;

            dat[0] = (ushort)axisData1;
            dat[1] = (ushort)axisData2;
            dat[2] = (ushort)axisData3;
            dat[3] = (ushort)axisData4;

            return SysWriteData(io, adr, ref dat, size);
        }

        //格納順要因
        private enum FilePcFileType
        {
            /// <summary>
            /// Several names share one value. Converting a number back to this enum therefore gives
            /// only one of the alias names.
            /// </summary>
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
            GENRUN = 125
        }

        //ファイルを格納する場所指定要因
        private enum FilePcGroup
        {
            /// <summary>
            /// As in FilePcFileType, names such as IC and IC_IMG_QnA share a value.
            /// </summary>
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
            REGISTRY = 15

        }



        public bool PeriodicalWrite(ushort io, bool testMode)
        {

            // When testMode is true and m_fristFlg is set, sleeps 100 ms, rewrites the check time
            // and then the busy check time, then sleeps 1 s. Either write failure shows the
            // client's error text, and a failed first write skips the second. With testMode false
            // it returns false at once; with the flag clear it returns true. A true result adds a
            // further 10 ms sleep.
            bool res = false;
            uint lastCabError = 0;
            string message = "";
            if (testMode)
            {

                if (m_fristFlg)
                {

                    System.Threading.Thread.Sleep(100);

                    res = WriteCheckWriteTime(io, m_timeCheck);
                    if (!res)
                    {
                        m_dzClient.GetLastError(ref lastCabError);
                        m_dzClient.GetErrorMessage(lastCabError, ref message);
                        MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        res = WriteBusyCheckWriteTime(io, m_drvTimeCheck);
                        if (!res)
                        {
                            m_dzClient.GetLastError(ref lastCabError);
                            m_dzClient.GetErrorMessage(lastCabError, ref message);
                            MessageBox.Show(message, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    System.Threading.Thread.Sleep(1000);

                }
                else
                {
                    res = true;
                }

            }

            if (res)
            {
                System.Threading.Thread.Sleep(10);
            }
            return res;
        }

        /// <summary>
        /// 軸制御データのExt
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="extOrder"></param>
        /// <returns></returns>
        public bool ReadExtOrder(ushort io, ushort axis, ref ushort[] extOrder)
        {
            // Reads the external command enable word (control offset 5) through SysReadData. The
            // caller's array is cleared first and then replaced on success.
            ushort adr;
        
            ushort[] extOrder_ = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_EXT_SIDO_ENABLE);
            ushort size = 1;
            extOrder[0] = 0;

            bool code = this.SysReadData(io, adr, ref extOrder_, size);

            if (code)
            {
                extOrder = extOrder_;
            }

            return code;
        }

        /// <summary>
        /// 軸制御データのExt
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="extOrder"></param>
        /// <returns></returns>
        public bool WriteExtOrder(ushort io, ushort axis, ushort extOrder)
        {
            // Writes the external command enable word at control offset 5 without a completion
            // wait.
            ushort adr;
        
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_EXT_SIDO_ENABLE);
            ushort size = 1;

            dat[0] = extOrder;

            return SysWriteData(io, adr, ref dat, size);
        }
        
        /// <summary>
        /// 軸制御データのV/P切換え有効
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public bool ReadVPEnable(ushort io, ushort axis, ref ushort[] enable)
        {
            // adr is held as ulong and cast back to ushort for the read; it is the same word that
            // WriteVPEnable writes.
            ulong adr;
           
            ushort[] enable_ = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_V_P_CHG_ENABLE);
            ushort size = 1;
            enable[0] = 0;

            bool code = this.SysReadData(io, (ushort)adr, ref enable_, size);

            if (code)
            {
                enable = enable_;
            }

            return code;
        }

        /// <summary>
        /// 軸制御データのV/P切換え有効
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public bool WriteVPEnable(ushort io, ushort axis, ushort enable)
        {
            // Writes offset 28 directly, with no request word and no poll.
            ushort adr;
          
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_V_P_CHG_ENABLE);
            ushort size = 1;

            dat[0] = enable;

            return SysWriteData(io, adr, ref dat, size);

        }

        /// <summary>
        /// 軸制御データのP/V切換え有効
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public bool ReadPVEnable(ushort io, ushort axis, ref ushort[] enable)
        {
            // Reads offset 32 into a new array and replaces the caller's array only if the read
            // succeeded.
            ushort adr;
            
            ushort[] enable_ = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_P_V_CHG_ENABLE);
            ushort size = 1;
            enable[0] = 0;

            bool code = this.SysReadData(io, adr, ref enable_, size);

            if (code)
            {
                enable = enable_;
            }

            return code;
        }

        /// <summary>
        /// 軸制御データのP/V切換え有効
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public bool WritePVEnable(ushort io, ushort axis, ushort enable)
        {
            // Writes offset 32 directly, with no request word and no poll.
            ushort adr;
          
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_P_V_CHG_ENABLE);
            ushort size = 1;

            dat[0] = enable;

            return SysWriteData(io, adr, ref dat, size);
        }

        /// <summary>
        /// 異常履歴リセット
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <param name="unitCode"></param>
        /// <returns></returns>
        public bool ReqErrAxisReset(ushort io, ushort axis, ushort unitCode)
        {
            // Writes the error reset request 1 to control offset 2 and waits for 0. If the write
            // or the wait fails, the word is written back to 0 so the request value does not stay
            // set; the result of that second write is not reported. unitCode is not passed on.
            bool ret;
            ushort adr;
         
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_ERR_RESET_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_ERR_RESET_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_ERR_RESET);
            }

            if (!ret)
            {
                ushort[] dat2 = new ushort[1];
                dat2[0] = 0;
                SysWriteData(io, adr, ref dat2, size);
                    
            }

            return ret;
        }

        /// <summary>
        /// ポジションモニタテスト　MCODE OFF信号
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool ReqMcodeOff(ushort io, ushort axis)
        {
            // Writes the M code off request 1 to control offset 4 and waits for the unit to clear
            // it to 0.
            bool ret;
            ushort adr;
            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_MCD_OFF_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_MCD_OFF_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_MCD_OFF);
            }

            return ret;
            
        }

        /// <summary>
        /// ステップ運転時の次のデータを実行
        /// </summary>
        /// <param name="io"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public bool ReqStepPosiStart(ushort io, ushort axis)
        {
            // Writes 1 to control offset 46 to move a step run to its next data, then waits for
            // the word to read back as 0.
            bool ret;
            ushort adr;
            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_STEP_NEXT);
            ushort size = 1;

            dat[0] = CM_AXCT_STEP_START_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_STEP_START);
            }

            return ret;
        }

        public struct STCMADDDEC
        {

            /// <summary>
            /// accTime and decTime are each split into a low word and a high word, so only their
            /// low 32 bits reach the unit. accDecEnable goes to the priority word at offset 12.
            /// </summary>
            public ulong accTime;
            public ulong decTime;
            public ushort accDecEnable;

        };

        public struct STCMOVERWRITE
        {

            /// <summary>
            /// Groups the acceleration and deceleration block with the override value that
            /// RequestOverWrite writes to offset 13.
            /// </summary>
            public STCMADDDEC accDec;
            public ushort overWrite;

        };

        public bool RequestOverWrite(ushort io, ushort axis, ref STCMOVERWRITE overWrite)
        {
            // Writes the acceleration and deceleration block and then the override value. No
            // request word is set and nothing is polled.
            bool ret;
            ret = WriteSpeedChgAccDec(io, axis, ref overWrite.accDec);


            if (ret)
            {
                ret = WriteOverWirteValue(io, axis, overWrite.overWrite);
            }

            

            return ret;

        }

        private bool WriteSpeedChgAccDec(ushort io, ushort axis, ref STCMADDDEC accDec)
        {

            // One five-word write starting at offset 8. For example, an accTime of 0x00012345
            // becomes 0x2345 at offset 8 and 0x0001 at offset 9.
            ushort adr;
            
            ushort[] dat = new ushort[5];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_ACC_TIME);
            ushort size = 5;

            dat[0] = LOWORD(accDec.accTime);
            dat[1] = HIWORD(accDec.accTime);
            dat[2] = LOWORD(accDec.decTime);
            dat[3] = HIWORD(accDec.decTime);
            dat[4] = accDec.accDecEnable;

            return SysWriteData(io, adr, ref dat, size);

        }

        private bool WriteOverWirteValue(ushort io, ushort axis, ushort overWrite)
        {

            // Writes the override value to control offset 13 as a single word.
            ushort adr;
            
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SPEED_OVERWRITE);
            ushort size = 1;

            dat[0] = (ushort)overWrite;

            return SysWriteData(io, adr, ref dat, size);

        }

        public struct STCMSPEEDCHG
        {

            /// <summary>
            /// The times are written through WriteSpeedChgAccDec, and speedChg is split into two
            /// words at offsets 14 and 15.
            /// </summary>
            public STCMADDDEC accDec;

            public ulong speedChg;
        };

        public bool RequestSpeedChg(ushort io, ushort axis, ref STCMSPEEDCHG speedChg)
        {
            // Writes the times and the new speed before setting the speed change request and
            // waiting for it to clear. A failure at any step skips the rest.
            bool ret;

            if (ret = WriteSpeedChgAccDec(io, axis, ref speedChg.accDec))
            {
                ret = WriteSpeedChgValue(io, axis, speedChg.speedChg);
            }

            if (ret)
            {
                ret = ReqSpeedChg(io, axis);
            }

            return ret;
        }

        private bool WriteSpeedChgValue(ushort io, ushort axis, ulong vChgValue)
        {

            // Low word to offset 14, high word to 15; bits above 31 of vChgValue are dropped.
            ushort adr;

            ushort[] dat = new ushort[2];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SPEED_CHG);
            ushort size = 2;

            dat[0] = LOWORD(vChgValue);
            dat[1] = HIWORD(vChgValue);

            return SysWriteData(io, adr, ref dat, size);

        }


        private bool ReqSpeedChg(ushort io, ushort axis)
        {
            // Writes 1 to control offset 16 and waits until it reads back as 0.
            bool ret;

            ushort adr;

            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_SPEED_CHG_REQ);
            ushort size = 1;

            dat[0] = CM_AXCT_SPEED_CHG_REQ;

            if (ret = SysWriteData(io, adr, ref dat, size))
            {
                ret = ReqResultWait(io, adr, m_reqWaitCount, CM_AXCT_SPEED_CHG);
            }

            return ret;

        }

        public bool RequestPosiChg(ushort io, ushort axis, long posiAdr)
        {
            // The long address is cast to ulong, so a negative value keeps its two's complement
            // bits and its low 32 bits are written. For example, -1 writes 0xFFFF to both words.
            // Start number 9003 and the start request follow only if each earlier write succeeded.
            bool ret;

            if (ret = WritePosiChgValue(io, axis, (ulong)posiAdr))
            {
                ret = WritePosiStartNo(io, axis, CM_AXCT_START_POSI_CHG);       //Contsolに続きを指示 9003
            }
            
            if (ret)
            {
                ret = ReqPosiStart(io, axis);       //指示開始要求
            }

            return ret;

        }

        private bool WritePosiChgValue(ushort io, ushort axis, ulong posiChgValue)
        {

            // Low word to control offset 6, high word to 7, in one two-word write.
            ushort adr;
          
            ushort[] dat = new ushort[2];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_POSI_CHG);
            ushort size = 2;

            dat[0] = LOWORD(posiChgValue);
            dat[1] = HIWORD(posiChgValue);
            
            return SysWriteData(io, adr, ref dat, size);

        }


        public struct STCMJOGSPEED
        {

            /// <summary>
            /// inchingValue goes to offset 17 as is; jogSpeed is split into words at 18 and 19.
            /// </summary>
            public ushort inchingValue;
            public ulong jogSpeed;

        }

        public bool RequestJOGStart(ushort io, ushort axis, bool fwdRev, ref STCMJOGSPEED jogSpeed)
        {
            // Writes the inching amount and jog speed, then the JOG start request. Unlike the
            // positioning commands, it does not wait for the unit to clear the request word.
            bool res;

            if (res = WriteJOGSpeedValue(io, axis, ref jogSpeed))
            {
                res = ReqJogStart(io, axis, fwdRev);

            }
            return res;
        }



        private bool ReqJogStart(ushort io, ushort axis, bool fwdRev)
        {

            // The direction is carried by the request value, not by a separate word: the forward
            // or reverse value goes to request offset 2 of the axis.
            ushort adr;

            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_REQ(axis, CM_Q_TS_JOG_START_REQ);
            ushort size = 1;

            if (fwdRev)
            {
                dat[0] = CM_JOG_FW_START_REQ;
            }
            else
            {
                dat[0] = CM_JOG_RV_START_REQ;

            }

            return SysWriteData(io, adr, ref dat, size);

        }


        private bool WriteJOGSpeedValue(ushort io, ushort axis, ref STCMJOGSPEED jogValue)
        {
            // One three-word write from offset 17: the inching amount, then the jog speed low and
            // high words.
            ushort adr;

            ushort[] dat = new ushort[3];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_INCHING_LEN);
            ushort size = 3;

            dat[0] = jogValue.inchingValue;
            dat[1] = LOWORD(jogValue.jogSpeed);
            dat[2] = HIWORD(jogValue.jogSpeed);

            return SysWriteData(io, adr, ref dat, size);

        }

        public bool RequestJOGStop(ushort io, ushort axis)
        {
            // Stops JOG through request offset 3 and returns as soon as the write finishes.
            return ReqJogStop( io, axis);
        }

        private bool ReqJogStop(ushort io, ushort axis)
        {

            // Writes CM_JOG_STOP_REQ to request offset 3 of the axis without a completion wait.
            ushort adr;
          
            ushort[] dat = new ushort[1];
            adr = CALC_TEST_AX_REQ(axis, CM_Q_TS_JOG_STOP_REQ);
            ushort size = 1;

            dat[0] = CM_JOG_STOP_REQ;

            return SysWriteData(io, adr, ref dat, size);

        }

        public struct STCMMPGVALUE
        {

            /// <summary>
            /// mpgValue is split into words at offsets 22 and 23; mpgEnable goes to offset 24.
            /// </summary>
            public ulong mpgValue;
            public ushort mpgEnable;

        }

        public bool RequestMPG(ushort io, ushort axis, ref STCMMPGVALUE mpgValue)
        {
            // A single three-word write with no request word and no poll.
            return WriteMPGValue(io, axis, ref mpgValue);
        }

        private bool WriteMPGValue(ushort io, ushort axis, ref STCMMPGVALUE mpgValue)
        {

            // For example, a multiplier of 100 with enable 1 writes 100, 0, 1 to offsets 22 to 24.
            ushort adr;
            
            ushort[] dat = new ushort[3];
            adr = CALC_TEST_AX_CTRL(axis, CM_Q_CT_AX_MPG_MAG);
            ushort size = 3;

            dat[0] = LOWORD(mpgValue.mpgValue);
            dat[1] = HIWORD(mpgValue.mpgValue);
            dat[2] = mpgValue.mpgEnable;

            return SysWriteData(io, adr, ref dat, size);

        }

        /// <summary>
        /// GXW3アンマネージドライブラリへのアクセス部
        /// </summary>
        #region GXW3アンマネージドライブラリへのアクセス関連

        private bool SysReadData(ushort io, ulong adress, ref ushort[] data, ushort size)
        {
            // Reads size words from a word address in the test area. The read area is registered
            // with offset 0, the wait for progress comes next, and then the bytes are unpacked
            // into data. data must already hold at least size elements.
            bool status = true;

            long ioAdr = 0;
            long address = 0;
            long dataSize = 0;
            long offset = 0;

            ioAdr = io;
            // Doubled here because SetSPUnitReadArea takes a byte address as is.
            // SetSPUnitWriteArea doubles internally, so SysWriteData passes the word address
            // unchanged.
            address = (long)adress * 2;
            dataSize = size;
            status = SetSPUnitReadArea(ioAdr, address, dataSize, offset);
            if (status)
            {
                if (status = WaitProgress(1000))
                {
                    status = Read(ref data, dataSize, ref offset);
                }
            }
            return status;
        }

        private bool SysWriteData(ushort io, ulong address, ref ushort[] data, ushort size)
        {
            // Registers the write area, sends the bytes and only then waits for progress. This is
            // the reverse of the read path, where the wait comes before the bytes are fetched.
            bool status = true;

            long ioAdr = 0;
            long adr = 0;
            long dataSize = 0;
            long offset = 0;

            ioAdr = io;
            adr = (long)address;
            dataSize = size;

            status = SetSPUnitWriteArea(ioAdr, adr, offset);
            if (status)
            {
                if (status = Write(ref data, dataSize))
                {
                    status = WaitProgress(1000);
                }
            }
            return status;
        }

        private bool WaitProgress(ushort waitCount)
        {
            // Loops with short sleeps until the client reports progress 100, which returns true,
            // or fails with a code other than the retry code, which is stored in
            // m_lastCabErrorCode and returns false. The loop ends only on one of these two
            // outcomes.
            bool status = false;
            int dllMonitorCode;
            int progress = 0;
            uint lastCabError = 0;

            while (true)
            {
                System.Threading.Thread.Sleep(0);
                bool bomMode = true;
                if (!(status = m_dzClient.GetProgress(ref progress, false, ref bomMode)))
                {
                    dllMonitorCode = System.Convert.ToInt32(m_dzClient.GetLastError(ref lastCabError));
                    if (NO_BREAK_ERR_NO(lastCabError))
                    {
                        System.Threading.Thread.Sleep(0);
                        continue;
                    }
                    else
                    {

                        m_lastCabErrorCode = lastCabError;

                        break;
                    }
                }
                else
                {
                    if (progress == 100)
                    {
                        status = true;
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Reads dataSize words as 2*dataSize bytes into a zeroed buffer, then rebuilds each word
        /// from a low-byte-first pair. For example, bytes 0x10, 0x27 give 0x2710. A dataSize of 0
        /// returns false before the client is called.
        /// </summary>
        private bool Read(ref ushort[] data, long dataSize, ref long readSize)
        {
            bool status = false;

            int msize = 0;
            bool insDat = true;
            bool mode = false;
            int byteSize = (int)(dataSize * 2);
            byte[] tmp = new byte[byteSize];

            /* データ配列の長さが0のまま引数をセットすると例外が発生 */
            if (tmp.Length == 0)                  // 配列の要素数が0の場合エラー
            {
                return false;
            }

            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = 0;
            }


            if (status = m_dzClient.Read(tmp, byteSize, ref msize, insDat, ref mode))
            {

                ushort datactr = 0;
                ushort tmpctr = 0;
                for (datactr = 0; datactr < dataSize; datactr++)
                {
                    data[datactr] = this.MAKEWORD(tmp[tmpctr], tmp[tmpctr + 1]);
                    tmpctr += 2;
                }

                readSize = msize;                             // 実際に読み込んだワード数
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Packs each word as its low byte then its high byte, so 0x1234 becomes 0x34, 0x12, and
        /// hands dataSize*2 bytes to the client. On failure the client's last error goes into
        /// m_lastCabErrorCode. SysWriteData registers the area before calling it.
        /// </summary>
        public bool Write(ref ushort[] data, long dataSize)
        {
            bool status;

            int byteSize = (int)(dataSize * 2);
            bool mode = false;

            ushort dataCounter = 0;
            bool insDat = true;
            byte[] tmp = new byte[byteSize];

            if (tmp.Length == 0)                  // 配列の要素数が0の場合エラー
            {
                return false;
            }
            for (int i = 0; i < tmp.Length; i++)
            {
                tmp[i] = 0;
            }

            for (ushort i = 0; i < dataSize; i++)
            {
                tmp[dataCounter] = (byte)this.LOBYTE(data[i]);
                tmp[dataCounter + 1] = (byte)this.HIBYTE(data[i]);
                dataCounter += 2;
            }

            if (status = m_dzClient.Write(tmp, byteSize, insDat, ref mode))
            {
                status = true;
            }
            else
            {
                m_dzClient.GetLastError(ref m_lastCabErrorCode);
                
                
            }
            return status;

        }

        /// <summary>
        /// Returns false at once when no client exists yet, which is the case before Open.
        /// Otherwise it retries registration every 1 ms while the error is the retry code or
        /// ESOLE_ERR_OBJECT_ACCESS, and stops on any other error. m_lastCabErrorCode gets the last
        /// error seen, which is 0 when the first attempt succeeds.
        /// </summary>
        private bool SetSPUnitReadArea(long startIO, long address, long readSize, long offset)
        {
            if (m_dzClient == null)
                return false;

            long readByte = readSize * 2;

            bool ret = true;
            uint lastError = 0;
            while (true)                                            // Cabの処理が早すぎると先に行われている処理をキャンセルしてしまう                                                           //
            {                                                       // ドライバから依頼しているCab処理が終了するまでループさせて待つ                                              //
                ret = m_dzClient.SetSpecialUnitReadArea((int)startIO, (int)address, (int)readByte, (int)offset);  //0
                if (ret == true)                                     // 正常に処理が行われる場合は、ループから抜け出す                                            //
                    break;

                m_dzClient.GetLastError(ref lastError);

                if (NO_BREAK_ERR_NO(lastError) == false &&
                    lastError != ESOLE_ERR_OBJECT_ACCESS)  // レギュレーションエラ-場合は、ループを抜けエラー終了する                                        //
                    break;                                           // 状態監視データが届いておらず                                                             //

                System.Threading.Thread.Sleep(1);                    // 上記以外の場合は、処理中断させる                                                            //
            }

            this.m_lastCabErrorCode = lastError;         // GetCabError()のﾌｧﾝｸｼｮﾝに 渡す
            return ret;
        }

        /// <summary>
        /// Same retry loop as the read side, but only the single retry code keeps it going. The
        /// word address is doubled here rather than by the caller.
        /// </summary>
        private bool SetSPUnitWriteArea(long startIO, long address, long offset)
        {
            if (m_dzClient == null)
                return false;

            bool ret = true;
            long adr = address * 2;                                 // 引数nAddressは1words単位 ⇒16進数の1バイト表記                                     //
                                                                    //「SPUnitRead」「SPUnitWrite」では、2倍する                                         //
            uint lastError = 0;
            while (true)                                                // Cabの処理が早すぎると先に行われている処理をキャンセルしてしまう                //
            {                                                           // ドライバから依頼しているCab処理が終了するまでループさせて待つ                 //
                ret = m_dzClient.SetSpecialUnitWriteArea((int)startIO, (int)adr, (int)offset);  //0
                if (ret == true)                                        // 正常に処理が行われる場合は、ループから抜け出す                //
                    break;

                m_dzClient.GetLastError(ref lastError);

                if (NO_BREAK_ERR_NO(lastError) == false)                // 上記以外の場合は、ループを抜けエラー終了する                  //
                    break;
                System.Threading.Thread.Sleep(1);                       // 単に、処理を一時中断させるだけ                                 //
            }
            this.m_lastCabErrorCode = lastError;            // GetCabError()のﾌｧﾝｸｼｮﾝに 渡す

            return ret;
        }

        /// <summary>
        /// Same set-area, wait and read sequence as SysReadData, but registered with a fixed
        /// nonzero offset argument instead of 0. ReadPosiInf and ReadBlkData are its callers, for
        /// positioning and block data.
        /// </summary>
        private bool BufReadData(ushort io, ushort adr, ref ushort[] data, ushort size)
        {
            bool status = false;

            long ioAdr, address, dataSize;
            long readSize = 0;

            ioAdr = io;
            address = adr * 2;
            dataSize = size;

            if (status = this.SetSPUnitReadArea(ioAdr, address, dataSize, 56832))
            {
                if (status = this.WaitProgress(1000))
                {
                    if (status = this.Read(ref data, dataSize, ref readSize))
                    {
                        status = true;
                    }
                }
            }
            return status;
        }

        #endregion

        /// <summary>
        /// GXW3アンマネージドライブラリへのアクセス部
        /// </summary>
        #region GXW3アンマネージドライブラリへのアクセス関連

        /// <summary>
        /// Cabと通信するためのオープン処理
        /// </summary>
        /// <returns>true:正常に処理が終わった、false:異常終了</returns>
        public bool Open()
        {
            //CABのダミー処理はGXW2版とは違うので注意!!
            string dummy;
            // m_openFlg is 1 when open and 0 when closed, and any other value makes Open fail.
            // Open creates the client if needed and opens it with fixed arguments. On failure the
            // client's error text is shown and the flag stays 0.
            uint lastCabError = 0;
            dummy = "";

            if (m_openFlg == 1)
            {
                return true;
            }
            if (m_openFlg != 0)
            {
                return false;
            }

            // GetCabClient keeps an existing client, so an Open after Close reuses the same client
            // object.
            GetCabClient();



            bool cablVisible = false;       //CABの表示を許可するかどうか
            int ret = 0;
            byte[] jam = new byte[] { };
            bool status = m_dzClient.Open(ref ret, (short)1, dummy, (short)83, dummy, (short)1,
            0, -1, 0, 0, ref jam, 0, 0, false, ref cablVisible);

            if (!status)
            {
                m_dzClient.GetLastError(ref lastCabError);
                string cablMsg = "";
                m_dzClient.GetErrorMessage(lastCabError, ref cablMsg);

                MessageBox.Show(cablMsg, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (status)
            {
                m_openFlg = 1;
            }

            return status;
        }
        
        public bool Close()
        {
            // Acts only when open. On success the flag returns to 0. On failure the error text is
            // shown and the flag stays 1, so a later Close can try again. The client object is
            // kept; DisposeDzClient releases it.
            uint lastCabError = 0;
            bool wait = true;
            bool cablVisible = true;

            if (m_openFlg != 1)
            {
                return false;
            }

            bool status = m_dzClient.Close(wait, ref cablVisible);

            if (status)
            {
                m_openFlg = 0;
            }
            
            else
            {
                m_dzClient.GetLastError(ref lastCabError);
                string cablMsg = "";
                m_dzClient.GetErrorMessage(lastCabError, ref cablMsg);

                MessageBox.Show(cablMsg, m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

         
            return status;
        }

        
        /// <summary>
        /// m_dzClient is created by GetCabClient and released by DisposeDzClient, and every read
        /// and write goes through it. m_openFlg follows Open and Close, and m_lastCabErrorCode
        /// holds the last error captured by the transfer helpers.
        /// </summary>
        IUnitToolCommonOperationControllerFXV m_dzClient;
        ushort m_openFlg;
        uint m_lastCabErrorCode;

        /// <summary>
        /// Cabと通信するクライアントを生成する
        /// </summary>
        public void GetCabClient()
        {
            // アンマネージドの初期化
            if ((m_dzClient == null))
            {                
                // If Initialize fails, the method returns with m_dzClient already assigned, so
                // later calls do not create or initialize it again and SetInitialParameter is
                // skipped.
                m_dzClient = new UnitToolCommonOperationControllerFXVProxy();

                //外部から参照できるCab.DLLの一部ファンクション
                if (!m_dzClient.Initialize())//ｲﾝﾌﾟﾛｾｽﾊﾟﾗﾒﾀの初期化失敗'98.7.6
                {
                    return;
                }

                int errCode = 0;

                m_dzClient.SetInitialParameter(ref errCode);
            }
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        public void DisposeDzClient()
        {
            // Casts back to the proxy type to dispose it and sets the field to null. A second call
            // then does nothing, and the next GetCabClient builds a new client.
            if (m_dzClient != null)
            {
                ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
                m_dzClient = null;
            }
        }


         #endregion

    }
}
