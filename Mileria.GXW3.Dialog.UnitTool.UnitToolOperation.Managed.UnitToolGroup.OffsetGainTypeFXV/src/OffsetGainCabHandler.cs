/*
 * Drives an offset/gain adjustment session on a selected unit by reading and writing SM bit
 * devices and SD word devices through a common-operation client that is created on first use.
 * Device numbers come from per-kind address tables indexed by item enums, shifted by 40 per
 * channel and 360 per adapter index, and every device access goes through Read, ReadALL, Write or
 * WriteALL. A session starts with ShowUnitSelectDlg, which sets m_ADPNo and m_ChannelNum, and with
 * Open. ShiftMode then saves the unit's current settings, switches the change requests on and
 * writes the adjustment defaults, after which the SetOffset/SetGain variants and
 * RegisterOffsetGain capture and commit values and the Finalize methods write the saved settings
 * back. The open flag, the per-channel snapshot arrays and the cached temperature unit are the
 * shared state that links these calls, so they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationControllerFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeFXV
{
    //パラメータ：簡単設定のシーケンス制御
    public class OffsetGainCabHandler
    {
        //オブジェクト
        #region 変数・定数宣言

        //デバイス通信路が開いているか 
        private bool m_open = false;

        //エラーメッセージが同時表示しないように排他実装のフラグ
        private bool m_lock = false;

        //単位装置共通操作コントローラが破棄済みか
        private bool m_disposed = true;

        //エラーメッセージ表示の排他オブジェクト
        private object m_lockErrorMessage = new object();

        //同期必要データ
        #region 定数宣言
        //単位装置共通操作コントローラ
        private IUnitToolCommonOperationControllerFXV m_dzClient;

        //選択単位装置のADP番号
        private UInt16 m_ADPNo = 0;

        //選択単位装置のチャンネル、初始化はデフォルト8
        private UInt16 m_ChannelNum = 8;

        //温度単位系管理
        private UInt16 m_TemperatureKind = (UInt16)OFFSETGAIN_TEMPERATURE_KIND_C;

        //待機時間
        private const int OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT = 500;

        //監視のタイムアウト
        private const int OFFSETGAIN_WRITE_TIMEOUT_DEFAULT = 5000;

        //Error状態
        private const int SET_ERROR = 1;

        //インテリジェント最大チャンネル
        private const int INTELLIOFFSETGAIN_MAX_CH = 8;

        //OKボタンを押す
        private const int DLG_OK = 1;

        //書込み許可コード

        //AD調整の書込み許可コード
        private const int OFFSETGAIN_WRITE_ARROW_CODE_AD = 0xE20F;

        //DA調整の書込み許可コード
        private const int OFFSETGAIN_WRITE_ARROW_CODE_DA = 0xE210;

        //TI-PT調整の書込み許可コード
        private const int OFFSETGAIN_WRITE_ARROW_CODE_TI_PT = 0xE215;

        //TI-TC調整の書込み許可コード
        private const int OFFSETGAIN_WRITE_ARROW_CODE_TI_TC = 0xE21A;

        //SERROR FLGの管理デバイス
        private const int SER_ERROR_CLEAR = 50;

        //チャンネル間隔
        private const int CHANNEL_INTERVAL = 40;

        //ADP間隔
        private const int ADP_INTERVAL = 360;

        //単位装置情報の位置と個数
        private const uint ANALOG_ADP_SIZE = 4;

        /// <summary>
        /// Six entries are scanned by GetAnalogADPSystemInfoData; each spans ANALOG_ADP_SIZE words,
        /// which the scan doubles to a stride of 4 * 2 = 8 bytes.
        /// </summary>
        private const uint ANALOG_ADP_COUNT = 6;

        /// <summary>
        /// Word offset of the first entry inside the system information block;
        /// GetAnalogADPSystemInfoData doubles it to byte 232, and the six entries end before byte
        /// 232 + 6 * 8 = 280.
        /// </summary>
        private const UInt16 ANALOG_ADP_Offset = 116;

        //ADPスロット番号の開始値
        private const UInt16 ANALOG_ADP_START_SLOT_NO = 113;

        //システム情報のADP情報アドレス
        private const UInt16 SYSTEM_INFO_ADP_ADDRESS = 0x0701;

        #endregion

        //エラーメッセージの識別子
        private const GXW3StringID MSG_ID_CONNECT_ERROR = (GXW3StringID)2000127;
        /// <summary>
        /// Shown when system information cannot be read or checked, and by ShiftMode when the CPU
        /// status check or the switch into adjustment mode fails.
        /// </summary>
        private const GXW3StringID MSG_ID_SYSINFO_ERROR = (GXW3StringID)2000114;
        /// <summary>
        /// Shown when the chosen slot is not among the scanned adapter entries or its unit code no
        /// longer matches the client's.
        /// </summary>
        private const GXW3StringID MSG_ID_UNIT_NOT_FOUND = (GXW3StringID)2000069;
        /// <summary>
        /// Title text handed to the unit selection dialog in ShowUnitSelectDlg.
        /// </summary>
        private const GXW3StringID MSG_ID_UNIT_SELECT_TITLE = (GXW3StringID)2000017;

        //温度単位に対する定義

        //摂氏度を表示
        public const int OFFSETGAIN_TEMPERATURE_KIND_C = 0x0;

        //華氏度を表示
        public const int OFFSETGAIN_TEMPERATURE_KIND_F = 0x1;

        //単独型番 TIPT
        public const int OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_PT = 0x61A1;

        //単独型番 TITC
        public const int OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_TC = 0x61A0;

        //単独型番 ADA
        public const int OFFSETGAIN_UNIT_SPECIFIC_CODE_ADA = 0x6180;

        //システム情報サポートの型名文字列
        private const int SYSTEM_INFO_SUPPORT_TYPE_NAME_ADDRESS = 0x0335;
        /// <summary>
        /// Byte offset, in the block read from SYSTEM_INFO_SUPPORT_TYPE_NAME_ADDRESS, of the 16-bit
        /// support field that GetCpuTypeName tests.
        /// </summary>
        private const int SYSTEM_INFO_SUPPORT_TYPE_NAME_OFFSET = 4;
        /// <summary>
        /// Byte offset of the type-name text in that same block; GetCpuTypeName copies
        /// SYSTEM_INFO_TYPE_NAME_SIZE bytes starting here.
        /// </summary>
        private const int SYSTEM_INFO_TYPE_NAME_OFFSET = 40;
        /// <summary>
        /// Number of bytes copied for the type name before trailing NUL characters and white space
        /// are trimmed.
        /// </summary>
        private const int SYSTEM_INFO_TYPE_NAME_SIZE = 18;
        /// <summary>
        /// Bit mask tested against the support field; when the bit is clear GetCpuTypeName shows an
        /// error instead of reading the name.
        /// </summary>
        private const int SYSTEM_INFO_SUPPORT_TYPE_NAME_VALUE = 16;

        //アドレス計算

        //インテリジェントAD変換ビット単位
        public const uint INTELLIOFFSETGAIN_ADA_AD_BIT = 3;

        //インテリジェントDA変換ビット単位
        public const uint INTELLIOFFSETGAIN_ADA_DA_BIT = 12;

        //インテリジェントDA変換CH3変換
        private const uint INTELLIOFFSETGAIN_ADA_DA_CH3_BIT = 4;

        //インテリジェントAD変換CH計算
        private const uint INTELLIOFFSETGAIN_ADA_AD_CH = 2;

        //インテリジェント調整のグループ、4ビットまで
        private const UInt16 INTELLIOFFSETGAIN_ADA_MAX_CH = 4;

        #region 列挙定義
        //デバイスタイプ
        public enum OFFSETGAIN_DEVICE_TYPE
        {
            /// <summary>
            /// GetDeviceAddr's switch has no case for this value, so it yields an empty address
            /// string.
            /// </summary>
            OFFSETGAIN_DEVICE_UNKNOWN = 0,                              // 不明
            /// <summary>
            /// GetDeviceAddr turns this into an address with the "SM" prefix, read and written
            /// through the bit slot.
            /// </summary>
            OFFSETGAIN_DEVICE_SM = 1,                                   // SM型インテリジェント機能モジュール
            /// <summary>
            /// GetDeviceAddr turns this into an address with the "SD" prefix, read and written
            /// through the word slot.
            /// </summary>
            OFFSETGAIN_DEVICE_SD = 2                                    // SD型インテリジェント機能モジュール
        };

        //デバイスの読み書き
        public enum OFFSETGAIN_DEVICE_RW_DATATYPE
        {
            /// <summary>
            /// Also used as an array index in Read and Write: bit requests go into slot 0 of the
            /// count and address arrays handed to the client.
            /// </summary>
            OFFSETGAIN_DEVICE_RW_BIT = 0,           //ビット
            /// <summary>
            /// Word requests go into slot 1 of those arrays, which the client receives as its
            /// second count and address.
            /// </summary>
            OFFSETGAIN_DEVICE_RW_WORD = 1           //ワード
        };

        //調整グループ定義
        public enum OFFSETGAIN_GROUP_TYPE
        {
            /// <summary>
            /// No method tests for this value; it falls into the last else branch of every group
            /// switch, which is the DA path.
            /// </summary>
            OFFSETGAIN_GROUP_DEFAULT = -1,           // デフォルト
            /// <summary>
            /// Uses the AD tables for every channel and never touches output request bits.
            /// </summary>
            OFFSETGAIN_GROUP_AD = 0,                // AD
            /// <summary>
            /// Uses the DA tables and is the only group whose change calls may also write the
            /// output request bits.
            /// </summary>
            OFFSETGAIN_GROUP_DA = 1,                // DA
            /// <summary>
            /// Mixed unit: in RegisterOffsetGain and SetChangeAllow channels 0 and 1 use the AD
            /// tables and channels 2 and 3 the DA tables, ShiftMode splits it with masks 3 and 12,
            /// and GetErrorCode treats it as DA.
            /// </summary>
            OFFSETGAIN_GROUP_ADA = 2,                // ADA
            /// <summary>
            /// Uses the TI tables; RegisterOffsetGain also writes the cached temperature unit for
            /// this group.
            /// </summary>
            OFFSETGAIN_GROUP_TI = 3                 // TI
        };

        //操作結果
        public enum OFFSETGAIN_RESULT
        {
            /// <summary>
            /// Only this value lets ShiftMode and RegisterOffsetGain move on to their next step.
            /// </summary>
            OFFSETGAIN_RESULT_SUCCESS = 0,           // 成功
            /// <summary>
            /// ShiftMode shows its error message only for this value.
            /// </summary>
            OFFSETGAIN_RESULT_FAILURE = 1,           // 失敗
            /// <summary>
            /// Produced only by the Watch loops, when the awaited value never appears before the
            /// timeout runs out.
            /// </summary>
            OFFSETGAIN_RESULT_TIMEOUT = 2            // タイムアウト
        };

        //調整許可命令ビット定義
        public enum OFFSETGAIN_TOGGLE_VALUE
        {
            /// <summary>
            /// Written by InitilizeForDA and ChangeRangeSetting to the change and output request
            /// bits of the chosen channels.
            /// </summary>
            OFFSETGAIN_VALUE_OFF = 0,
            /// <summary>
            /// Written by ShiftMode, RegisterOffsetGain, ChangeChannel, ChangeRangeSetting and the
            /// failure paths of the SetOffsetGain methods; also used as the value 1 when raising
            /// the write flag.
            /// </summary>
            OFFSETGAIN_VALUE_ON = 1,
        };

        //単位装置タイプ
        public enum OFFSETGAIN_TABLE_TYPE
        {
            /// <summary>
            /// Each value selects one of the six address tables in GetDeviceNum; the SM kinds pick
            /// bit tables and the SD kinds pick word tables.
            /// </summary>
            AD_SMDevice = 0,           // ADのSM型
            AD_SDDevice = 1,           // ADのSD型
            DA_SMDevice = 2,           // DAのSM型
            DA_SDDevice = 3,           // DAのSD型
            TI_SMDevice = 4,           // TIのSM型
            TI_SDDevice = 5,           // TIのSD型
        };

        //インテリジェント初期値設定SM
        public enum SMDEVICE_ITEM_AD
        {
            /// <summary>
            /// The values of this enum are row positions in SMDevAddrTB_AD (13 rows, 0 to 12), so
            /// enum and table must stay aligned; SetOffsetGain waits for ADChangeFlg to read 1.
            /// </summary>
            ADChangeFlg = 0,                        // AD変換値処理完了フラグ 
            /// <summary>
            /// SetChangeAllow writes this bit for AD channels, and FinalizeForAD restores it after
            /// every other saved item.
            /// </summary>
            ADChangeValue = 1,                        // AD変換値取り込み要求 
            ScaleOver = 2,                        // スケーリング値オーバー要求 
            Scaling = 3,                        // スケーリング処理中フラグ 
            DigitalClip = 4,                        // デジタルクリッピング処理中フラグ 
            ProcessAlarm = 5,                        // プロセスアラームチェック要求 
            RateAlarm = 6,                        // 変化率アラームチェック要求 
            ADDisconnectCheck = 7,                        // A/D変換値異常チェック要求 
            ADDisconnectBack = 8,                        // A/D変換値異常復帰完了フラグ 
            Convergence = 9,                        // 平均値範囲外チェック要求 
            CHDeviationTrigger = 10,                       // CH間偏差比較トリガ 
            /// <summary>
            /// RegisterOffsetGain sets this bit to 1 to request the write and clears it again
            /// afterwards.
            /// </summary>
            OffsetGainWrite = 11,                       // オフセットゲイン設定値書込み可能フラグ 
            /// <summary>
            /// GetErrorCode reads this bit per channel to decide whether the SD error code needs to
            /// be fetched.
            /// </summary>
            ErrorFlg = 12                        //ERROR
        };

        //インテリジェント初期値設定SD
        public enum SDDEVICE_ITEM_AD
        {
            /// <summary>
            /// Values are row positions in SDDevAddrTB_AD (24 rows, 0 to 23); SetOffsetGain reads
            /// AnalogInputValue after conversion completes.
            /// </summary>
            AnalogInputValue = 0,  //アナログ入力値 
            AveProcessMode = 1,              //平均化処理設定 
            AveProcessAssign = 2,              //平均化処理回数/平均化時間 
            InputRange = 3,              //入力レンジ 
            ScalingMaxValue = 4,              //スケーリング値上限 
            ScalingMinValue = 5,              //スケーリング値下限 
            ShiftChangeAmount = 6,              //シフト変換量 
            ProcessAlarmAboveMax = 7,              //プロセスアラーム上限上限値 
            ProcessAlarmAboveMin = 8,              //プロセスアラーム上限下限値 
            ProcessAlarmBelowMax = 9,              //プロセスアラーム下限上限値 
            ProcessAlarmBelowMin = 10,             //プロセスアラーム下限下限値 
            RateAlarmMax = 11,             //変化率アラーム上限値 
            RateAlarmMin = 12,             //変化率アラーム下限値 
            RateAlarmPeriod = 13,             //変化率アラームチェック周期 
            ConvergenceMax = 14,             //平均値範囲外上限値 
            ConvergenceMin = 15,             //平均値範囲外下限値 
            ConvergenceTime = 16,             //平均値範囲外継続時間判定値 
            CHDeviationValue = 17,             //CH間偏差の監視値 
            CHDeviationTarget1 = 18,             //CH間偏差の対象CH#1 
            CHDeviationTarget2 = 19,             //CH間偏差の対象CH#2 
            /// <summary>
            /// SetOffsetGain copies the analog input word into this item for an offset call, or
            /// into GainValue for a gain call.
            /// </summary>
            OffsetValue = 20,             //オフセット値 
            GainValue = 21,             //ゲイン値 
            /// <summary>
            /// RegisterOffsetGain writes the AD allow code here and then waits for the unit to set
            /// the word back to 0.
            /// </summary>
            OffsetGainWriteAllowCode = 22,             //オフセットゲイン書込み許可コード 
            /// <summary>
            /// Read by GetErrorCode only after the matching error flag bit has been seen set.
            /// </summary>
            ErrorCode = 23              //ERRORコード 
        }; 

        //インテリジェント初期値設定SM
        public enum SMDEVICE_ITEM_DA
        {
            /// <summary>
            /// Row positions in SMDevAddrTB_DA (8 rows, 0 to 7); SetChangeAllow writes
            /// DAChangeValue for DA channels.
            /// </summary>
            DAChangeValue = 0,                       // DA変換値要求
            /// <summary>
            /// Written alongside DAChangeValue only when SetChangeAllow is called with outputAllow
            /// true.
            /// </summary>
            DAOutputValue = 1,                       // DA出力値要求
            Scaling = 2,                       // AD変換値オーバー要求
            AlarmOutput = 3,                       // 変化率アラーム出力値要求
            DADisconnectCheck = 4,                       // D/A出力値異常チェック要求
            DADisconnectBack = 5,                       // D/A出力値異常復帰完了フラグ
            /// <summary>
            /// RegisterOffsetGain raises this bit for DA channels after writing the DA allow code.
            /// </summary>
            OffsetGainWrite = 6,                       // オフセットゲイン設定値書込み可能フラグ
            ErrorFlg = 7
        };

        //インテリジェント初期値設定SD
        public enum SDDEVICE_ITEM_DA
        {
            /// <summary>
            /// Row positions in SDDevAddrTB_DA (14 rows, 0 to 13); SetOffsetGainOfTuning and
            /// ChangeRangeSetting write the caller's digital value into DigitalValue.
            /// </summary>
            DigitalValue = 0,                   // デジタル値
            /// <summary>
            /// Read back about 500 ms after the digital value is written, then copied into
            /// OffsetValue or GainValue.
            /// </summary>
            AnalogOutput = 1,                   // アナログ出力値
            HOLDCLEAR = 2,                   // HOLD/CLEAR処理
            HOLDOutput = 3,                   // HOLD出力
            /// <summary>
            /// InitilizeForDA writes 0 here and ChangeRangeSetting writes the caller's range.
            /// </summary>
            OutputRange = 4,                   // 出力レンジ
            ScalingMaxValue = 5,                   // スケーリング上限値
            ScalingMinValue = 6,                   // スケーリング下限値
            ShiftInputAmount = 7,                   // シフト入力量
            AlarmOutputMax = 8,                   // アラーム出力上限値
            AlarmOutputMin = 9,                   // アラーム出力下限値
            OffsetValue = 10,                  // オフセット値
            GainValue = 11,                  // ゲイン値
            OffsetGainWriteAllowCode = 12,                  // オフセットゲイン書込み許可コード
            ErrorCode = 13                   //エラーコード
        };

        //インテリジェント初期値設定SM
        public enum SMDEVICE_ITEM_TI
        {
            /// <summary>
            /// Row positions in SMDevAddrTB_TI (9 rows, 0 to 8); TemperatureKindSet is read and
            /// written without a channel offset, once per unit.
            /// </summary>
            TemperatureKindSet = 0,                  // 熱度単位設定
            /// <summary>
            /// SetOffsetGainTI waits until this bit reads 1 after writing a temperature value.
            /// </summary>
            TIChangeFlg = 1,                  // TI変換値処理完了フラグ 
            /// <summary>
            /// SetOffsetGainTI clears this bit before writing a temperature value and sets it again
            /// at the end of each channel.
            /// </summary>
            TIChangeValue = 2,                  // TI変換値取り込み要求 
            ProcessAlarm = 3,                  // プロセスアラームチェック要求 
            RateAlarm = 4,                  // 変化率アラームチェック要求 
            DisconnectCheck = 5,                  // TI異常チェック要求 
            DisconnectBack = 6,                  // TI異常復帰完了フラグ 
            OffsetGainWrite = 7,                  // オフセットゲイン設定値書込み可能フラグ 
            ErrorFlg = 8
        };

        //インテリジェント初期値設定SD
        public enum SDDEVICE_ITEM_TI
        {
            /// <summary>
            /// Row positions in SDDevAddrTB_TI (22 rows, 0 to 21); the enum and that table must
            /// stay aligned.
            /// </summary>
            AveProcessMode = 0,              //平均化処理設定 
            AveProcessAssign = 1,              //平均化処理回数/平均化時間 
            /// <summary>
            /// GetRangeMode reads this word for each channel.
            /// </summary>
            RTDTypeSet = 2,              //RTD種別設定 
            /// <summary>
            /// SetOffsetGainTI reads this word and ResistanceValueMonitorHigh and copies both into
            /// the offset or gain input limits.
            /// </summary>
            ResistanceValueMonitorLow = 3,              //抵抗値監視値下限値 
            ResistanceValueMonitorHigh = 4,              //抵抗値監視値上限値 
            ProcessAlarmAboveMax = 5,              //プロセスアラーム上限上限値 
            ProcessAlarmAboveMin = 6,              //プロセスアラーム上限下限値 
            ProcessAlarmBelowMax = 7,              //プロセスアラーム下限上限値 
            ProcessAlarmBelowMin = 8,              //プロセスアラーム下限下限値 
            RateAlarmMax = 9,              //変化率アラーム上限値 
            RateAlarmMin = 10,             //変化率アラーム下限値 
            RateAlarmPeriod = 11,             //変化率アラームチェック周期 
            DisconnectConvSet = 12,             //断線時変換値設定 
            DisconnectConvValue = 13,             //断線時変換値設定値 
            /// <summary>
            /// SetOffsetGainTI writes the caller's offset temperature here; GainValue receives the
            /// gain temperature instead.
            /// </summary>
            OffsetValue = 14,             //オフセット値 
            GainValue = 15,             //ゲイン値 
            /// <summary>
            /// RegisterOffsetGain writes the PT or the TC allow code here, chosen by the unit code.
            /// </summary>
            OffsetGainWriteAllowCode = 16,             //オフセットゲイン書込み許可コード 
            /// <summary>
            /// This and the next three items receive the monitor values in SetOffsetGainTI: the
            /// Offset pair on an offset call, the Gain pair on a gain call.
            /// </summary>
            OffsetInputValueLow = 17,             //オフセット調整用入力値設定値下限値 
            OffsetInputValueHigh = 18,             //オフセット調整用入力値設定値上限値 
            GainInputValueLow = 19,             //ゲイン調整用入力値設定値下限値 
            GainInputValueHigh = 20,             //ゲイン調整用入力値設定値上限値 
            ErrorCode = 21              //ERRORコード 
        };
#endregion

        #region 構造体宣言

        //SMDEVICE_ITEM_AD、SDDEVICE_ITEM_ADを基づいて構造体作成する
        //要変更処理対象の初期値を保存する構造体
        private struct ST_SAVE_DEVICE_AD
        {
            /// <summary>
            /// One entry per item of SMDevSaveDefine_AD, in that order; index 0 holds
            /// ADChangeValue, which FinalizeForAD writes back separately and last.
            /// </summary>
            public UInt32[] SMDevSave_AD;
            /// <summary>
            /// One entry per item of SDDevSaveDefine_AD, in that order.
            /// </summary>
            public UInt32[] SDDevSave_AD;

            /// <summary>
            /// Allocates fresh zero-filled arrays; SaveDeviceValueForAD calls it for every channel,
            /// so earlier snapshots are dropped even for channels it does not read.
            /// </summary>
            public void Initialize(int sizeofSMSaveDev, int sizeofSDSaveDev)
            {
                SMDevSave_AD = new UInt32[sizeofSMSaveDev];
                SDDevSave_AD = new UInt32[sizeofSDSaveDev];
            }
        }

        //SMDEVICE_ITEM_DA、SDDEVICE_ITEM_DAを基づいて構造体作成する
        //要変更処理対象の初期値を保存する構造体
        private struct ST_SAVE_DEVICE_DA
        {
            /// <summary>
            /// Index 0 holds DAChangeValue, which FinalizeForDA restores after the other items.
            /// </summary>
            public UInt32[] SMDevSave_DA;
            public UInt32[] SDDevSave_DA;

            /// <summary>
            /// Called by SaveDeviceValueForDA for every channel before any read.
            /// </summary>
            public void Initialize(int sizeofSMSaveDev, int sizeofSDSaveDev)
            {
                SMDevSave_DA = new UInt32[sizeofSMSaveDev];
                SDDevSave_DA = new UInt32[sizeofSDSaveDev];
            }
        }

        //SMDEVICE_ITEM_TI、SDDEVICE_ITEM_TIを基づいて構造体作成する
        //要変更処理対象の初期値を保存する構造体
        private struct ST_SAVE_DEVICE_TI
        {
            /// <summary>
            /// Index 0 holds TIChangeValue, which FinalizeForTI restores last.
            /// </summary>
            public UInt32[] SMDevSave_TI;
            public UInt32[] SDDevSave_TI;

            /// <summary>
            /// Called by SaveDeviceValueForTI for every channel before reading.
            /// </summary>
            public void Initialize(int sizeofSMSaveDev, int sizeofSDSaveDev)
            {
                SMDevSave_TI = new UInt32[sizeofSMSaveDev];
                SDDevSave_TI = new UInt32[sizeofSDSaveDev];
            }
        }

        /// <summary>
        /// One scanned adapter entry that passed the unit-code filter in
        /// GetAnalogADPSystemInfoData.
        /// </summary>
        private struct ST_ANALOG_ADP_UNIT_INFO
        {
            /// <summary>
            /// Raw slot number minus ANALOG_ADP_START_SLOT_NO; ShowUnitSelectDlg compares it with
            /// the client's GetAdpNo().
            /// </summary>
            public UInt16 wSlotNo;
            /// <summary>
            /// Unit code read two bytes after the slot number; CheckSysInfoData compares it with
            /// the client's GetProperCode().
            /// </summary>
            public UInt16 wProperCode;
        }
        #endregion

        //チャンネルごとの保存値
        private ST_SAVE_DEVICE_AD[] m_saveDeviceAD = new ST_SAVE_DEVICE_AD[INTELLIOFFSETGAIN_MAX_CH];
        /// <summary>
        /// Snapshots per channel, filled by the SaveDeviceValue methods and read by the matching
        /// Finalize methods; loops run up to m_ChannelNum, so the channel count must not exceed
        /// these 8 elements.
        /// </summary>
        private ST_SAVE_DEVICE_DA[] m_saveDeviceDA = new ST_SAVE_DEVICE_DA[INTELLIOFFSETGAIN_MAX_CH];
        /// <summary>
        /// TI snapshots; SaveDeviceValueForTI and FinalizeForTI cover every channel without a mask.
        /// </summary>
        private ST_SAVE_DEVICE_TI[] m_saveDeviceTI = new ST_SAVE_DEVICE_TI[INTELLIOFFSETGAIN_MAX_CH];

        #region SMチャンネल初期値設定の作成テーブル

        //AD調整SM作成の番号テーブル
        public UInt32[] SMDevAddrTB_AD = new UInt32[]   {
                                                            6300,   //SM0   ADChangeFlg
                                                            6301,	//SM1	ADChangeValue
                                                            6304,	//SM4	ScaleOver
                                                            6308,	//SM8	Scaling
                                                            6309,	//SM9	DigitalClip
                                                            6313,	//SM13	ProcessAlarm
                                                            6317,	//SM17	RateAlarm
                                                            6319,	//SM19	ADDisconnectCheck
                                                            6320,	//SM20	ADDisconnectBack
                                                            6322,	//SM22	Convergence
                                                            6326,	//SM26	CHDeviationTrigger
                                                            6333,	//SM33	OffsetGainWrite
                                                            6339    //SM39	エラーフラグ
                                                        };
        
        //AD調整SD作成の番号テーブル
        public UInt32[] SDDevAddrTB_AD = new UInt32[]   {
                                                            6302,   //SD2	アナログ入力値
                                                            6303,	//SD3	平均化処理設定
                                                            6304,	//SD4	平均化処理回数/平均化時間
                                                            6305,	//SD5	入力レンジ
                                                            6308,	//SD8	スケーリング値上限
                                                            6309,	//SD9	スケーリング値下限
                                                            6310,	//SD10	シフト変換量
                                                            6311,	//SD11	プロセスアラーム上限上限値
                                                            6312,	//SD12	プロセスアラーム上限下限値
                                                            6313,	//SD13	プロセスアラーム下限上限値
                                                            6314,	//SD14	プロセスアラーム下限下限値
                                                            6315,	//SD15	変化率アラーム上限値
                                                            6316,	//SD16	変化率アラーム下限値
                                                            6317,	//SD17	変化率アラームチェック周期
                                                            6322,	//SD22	平均値範囲外上限値
                                                            6323,	//SD23	平均値範囲外下限値
                                                            6324,	//SD24	平均値範囲外継続時間判定値
                                                            6327,	//SD27	CH間偏差の監視値
                                                            6328,	//SD28	CH間偏差の対象CH#1
                                                            6329,	//SD29	CH間偏差の対象CH#2
                                                            6332,	//SD32	オフセット値
                                                            6333,	//SD33	ゲイン値
                                                            6334,	//SD34	オフセットゲイン書込み許可コード
                                                            6339    //SD39	エラーコード
                                                        };

        #endregion

        #region DAチャンネル初期値設定の作成テーブル
        //DA調整SM作成の番号テーブル
        public UInt32[] SMDevAddrTB_DA = new UInt32[]   {
                                                             6300,   //SM0   DA変換値要求
                                                             6301,	 //SM1   DA出力値要求
                                                             6308,	 //SM8   スケーリング
                                                             6313,	 //SM13  アラーム出力
                                                             6319,	 //SM19  D/A出力値異常チェック要求
                                                             6320,	 //SM20  D/A出力値異常復帰完了フラグ
                                                             6333,	 //SM33  オフセットゲイン設定値書込み可能フラグ
                                                             6339	 //SM39  エラーフラグ
                                                        };

		//DA調整SD作成の番号テーブル
        public UInt32[] SDDevAddrTB_DA = new UInt32[]   {
                                                             6300,   //SD0	デジタル値
                                                             6302,	//SD2	アナログ出力値
                                                             6303,	//SD3	HOLD/CLEAR処理
                                                             6304,	//SD4	HOLD出力
                                                             6305,	//SD5	出力レンジ
                                                             6308,	//SD8	スケーリング上限値
                                                             6309,	//SD9	スケーリング下限値
                                                             6310,	//SD10	シフト入力量
                                                             6311,	//SD11	アラーム出力上限値
                                                             6312,	//SD12	アラーム出力下限値
                                                             6332,	//SD32	オフセット値
                                                             6333,	//SD33	ゲイン値
                                                             6334,	//SD34	オフセットゲイン書込み許可コード
                                                             6339	//SD39	エラーコード
                                                        };

        #endregion
        #region TIチャンネル初期値設定の作成テーブル
        /// <summary>
        /// Rows follow SMDEVICE_ITEM_TI; row 0 (6280) is the temperature-unit bit that
        /// GetTemperatureKind and SetTemperatureKind use without a channel offset.
        /// </summary>
        public UInt32[] SMDevAddrTB_TI = new UInt32[]   {
                                                             6280,   //SM80	熱電対 / 測温抵抗体単位
                                                             6300,	//SM0	TI変換値処理部完了フラグ
                                                             6301,	//SM1	TI変換値取り込み要求
                                                             6313,	//SM13	プロセスアラームチェック要求
                                                             6317,	//SM17	変化率アラームチェック要求
                                                             6319,	//SM19	TI異常チェック要求
                                                             6320,	//SM20	TI異常復帰完了フラグ
                                                             6333,	//SM33	オフセットゲイン設定値書込み要求
                                                             6339	//SM39	エラーフラグ
                                                        };

		//TI調整SD作成の番号テーブル
        public UInt32[] SDDevAddrTB_TI = new UInt32[]   {
                                                             6303,   //SD3	平均化処理設定
                                                             6304,	//SD4	平均化処理回数/平均化時間
                                                             6305,	//SD5	RTD種別設定
                                                             6308,	//SD8	抵抗値監視値下限値
                                                             6309,	//SD9	抵抗値監視値上限値
                                                             6311,	//SD11	プロセスアラーム上限上限値
                                                             6312,	//SD12	プロセスアラーム上限下限値
                                                             6313,	//SD13	プロセスアラーム下限上限値
                                                             6314,	//SD14	プロセスアラーム下限下限値
                                                             6315,	//SD15	変化率アラーム上限値
                                                             6316,	//SD16	変化率アラーム下限値
                                                             6317,	//SD17	変化率アラームチェック周期
                                                             6318,	//SD18	断線時変換値設定
                                                             6319,	//SD19	断線時変換値設定値
                                                             6327,	//SD27	オフセット値
                                                             6328,	//SD28	ゲイン値
                                                             6329,	//SD29	オフセットゲイン書込み許可コード
                                                             6334,	//SD34	オフセット調整用入力値設定値下限値
                                                             6335,	//SD35	オフセット調整用入力値設定値上限値
                                                             6336,	//SD36	ゲイン調整用入力値設定値下限値
                                                             6337,	//SD37	ゲイン調整用入力値設定値上限値
                                                             6339	//SD39	エラーコード
                                                        };
        #endregion

        #region ParameterSetting,Device内容ごとに番地が違う
        //AD SMDeviceの要点
        public UInt32[] SMDevSaveDefine_AD = new UInt32[]{(UInt32) SMDEVICE_ITEM_AD.ADChangeValue,          //AD変換値取り込み要求
                                                          (UInt32) SMDEVICE_ITEM_AD.ScaleOver,              //スケーリング値オーバー要求
                                                          (UInt32) SMDEVICE_ITEM_AD.Scaling,                //スケーリング処理中フラグ
                                                          (UInt32) SMDEVICE_ITEM_AD.DigitalClip,            //デジタルクリッピング処理中フラグ
                                                          (UInt32) SMDEVICE_ITEM_AD.ProcessAlarm,           //プロセスアラームチェック要求
                                                          (UInt32) SMDEVICE_ITEM_AD.RateAlarm,              //変化率アラームチェック要求
                                                          (UInt32) SMDEVICE_ITEM_AD.ADDisconnectCheck,      //A/D変換値断線チェック要求
                                                          (UInt32) SMDEVICE_ITEM_AD.ADDisconnectBack,       //A/D変換値断線復帰完了フラグ
                                                          (UInt32) SMDEVICE_ITEM_AD.Convergence             //収束値範囲外チェック要求
														};

        //AD SDDeviceの要点
        public UInt32[] SDDevSaveDefine_AD = new UInt32[]{(UInt32) SDDEVICE_ITEM_AD.AveProcessMode,           //平均化処理設定
                                                          (UInt32) SDDEVICE_ITEM_AD.AveProcessAssign,         //平均化処理回数/平均化時間
                                                          (UInt32) SDDEVICE_ITEM_AD.InputRange,               //入力レンジ
                                                          (UInt32) SDDEVICE_ITEM_AD.ScalingMaxValue,          //スケーリング値上限
                                                          (UInt32) SDDEVICE_ITEM_AD.ScalingMinValue,          //スケーリング値下限
                                                          (UInt32) SDDEVICE_ITEM_AD.ShiftChangeAmount,        //シフト変換量
                                                          (UInt32) SDDEVICE_ITEM_AD.ProcessAlarmAboveMax,     //プロセスアラーム上限値上限
                                                          (UInt32) SDDEVICE_ITEM_AD.ProcessAlarmAboveMin,     //プロセスアラーム上限値下限
                                                          (UInt32) SDDEVICE_ITEM_AD.ProcessAlarmBelowMax,     //プロセスアラーム下限値上限
                                                          (UInt32) SDDEVICE_ITEM_AD.ProcessAlarmBelowMin,     //プロセスアラーム下限値下限
                                                          (UInt32) SDDEVICE_ITEM_AD.RateAlarmMax,             //変化率アラーム上限値
                                                          (UInt32) SDDEVICE_ITEM_AD.RateAlarmMin,             //変化率アラーム下限値
                                                          (UInt32) SDDEVICE_ITEM_AD.RateAlarmPeriod,          //変化率アラームチェック周期
                                                          (UInt32) SDDEVICE_ITEM_AD.ConvergenceMax,           //収束値範囲外上限値
                                                          (UInt32) SDDEVICE_ITEM_AD.ConvergenceMin,           //収束値範囲外下限値
                                                          (UInt32) SDDEVICE_ITEM_AD.ConvergenceTime,          //収束値範囲外継続時間判定値
                                                          (UInt32) SDDEVICE_ITEM_AD.CHDeviationValue,         //CH間偏差の監視値
                                                          (UInt32) SDDEVICE_ITEM_AD.CHDeviationTarget1,       //CH間偏差の対象CH#1
                                                          (UInt32) SDDEVICE_ITEM_AD.CHDeviationTarget2        //CH間偏差の対象CH#2
														};

        //DA SMDeviceの要点
        public UInt32[] SMDevSaveDefine_DA = new UInt32[]{(UInt32) SMDEVICE_ITEM_DA.DAChangeValue,            //DA変換値要求
                                                          (UInt32) SMDEVICE_ITEM_DA.DAOutputValue,              //DA出力値要求
                                                          (UInt32) SMDEVICE_ITEM_DA.Scaling,                    //スケーリング
                                                          (UInt32) SMDEVICE_ITEM_DA.AlarmOutput,                //アラーム出力
                                                          (UInt32) SMDEVICE_ITEM_DA.DADisconnectCheck,          //D/A出力値異常チェック要求
                                                          (UInt32) SMDEVICE_ITEM_DA.DADisconnectBack            //D/A出力値異常復帰完了フラグ
														};

        //DA SDDeviceの要点
        public UInt32[] SDDevSaveDefine_DA = new UInt32[]{(UInt32) SDDEVICE_ITEM_DA.DigitalValue,              //デジタル値
                                                          (UInt32) SDDEVICE_ITEM_DA.HOLDCLEAR,                  //HOLD/CLEAR処理
                                                          (UInt32) SDDEVICE_ITEM_DA.HOLDOutput,                 //HOLD出力
                                                          (UInt32) SDDEVICE_ITEM_DA.OutputRange,                //出力レンジ
                                                          (UInt32) SDDEVICE_ITEM_DA.ScalingMaxValue,            //スケーリング値上限
                                                          (UInt32) SDDEVICE_ITEM_DA.ScalingMinValue,            //スケーリング値下限
                                                          (UInt32) SDDEVICE_ITEM_DA.ShiftInputAmount,           //シフト入力量
                                                          (UInt32) SDDEVICE_ITEM_DA.AlarmOutputMax,             //アラーム出力上限値
                                                          (UInt32) SDDEVICE_ITEM_DA.AlarmOutputMin              //アラーム出力下限値
														};

        //TI SMDeviceの要点
        public UInt32[] SMDevSaveDefine_TI = new UInt32[]{(UInt32) SMDEVICE_ITEM_TI.TIChangeValue,              // TI変換値取り込み要求
                                                          (UInt32) SMDEVICE_ITEM_TI.ProcessAlarm,               // プロセスアラームチェック要求
                                                          (UInt32) SMDEVICE_ITEM_TI.RateAlarm,                  // 変化率アラームチェック要求
                                                          (UInt32) SMDEVICE_ITEM_TI.DisconnectCheck,            // TI異常チェック要求
                                                          (UInt32) SMDEVICE_ITEM_TI.DisconnectBack              // TI異常復帰完了フラグ
														};

        //TI SDDeviceの要点
        public UInt32[] SDDevSaveDefine_TI = new UInt32[]{(UInt32) SDDEVICE_ITEM_TI.AveProcessMode,           //平均化処理設定
                                                          (UInt32) SDDEVICE_ITEM_TI.AveProcessAssign,         //平均化処理設定　回数/時間
                                                          (UInt32) SDDEVICE_ITEM_TI.RTDTypeSet,                //入力レンジ
                                                          (UInt32) SDDEVICE_ITEM_TI.ProcessAlarmAboveMax,     //プロセスアラーム上限値上限
                                                          (UInt32) SDDEVICE_ITEM_TI.ProcessAlarmAboveMin,     //プロセスアラーム上限値下限
                                                          (UInt32) SDDEVICE_ITEM_TI.ProcessAlarmBelowMax,     //プロセスアラーム下限値上限
                                                          (UInt32) SDDEVICE_ITEM_TI.ProcessAlarmBelowMin,     //プロセスアラーム下限値下限
                                                          (UInt32) SDDEVICE_ITEM_TI.RateAlarmMax,             //変化率アラーム上限値
                                                          (UInt32) SDDEVICE_ITEM_TI.RateAlarmMin,             //変化率アラーム下限値
                                                          (UInt32) SDDEVICE_ITEM_TI.RateAlarmPeriod,          //変化率アラームチェック周期
                                                          (UInt32) SDDEVICE_ITEM_TI.DisconnectConvSet,        //断線時変換値設定
                                                          (UInt32) SDDEVICE_ITEM_TI.DisconnectConvValue        //断線時変換値
														};
        #endregion

        #region チャンネル初期値定義
        //AD チャンネル初期値定義-要変更の番地
        public UInt32[][] SMDevInitilizeDefine_AD = new UInt32[][]
        {   
            //要変更処理対象のパラメータ初期値を保存する、{パラメータ番号、初期値}構造体
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.ScaleOver,          0x1},                     // スケーリング値オーバー要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.Scaling,            0x1},                     // スケーリング処理中フラグ
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.DigitalClip,        0x1},                     // デジタルクリッピング処理中フラグ
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.ProcessAlarm,       0x1},                     // プロセスアラームチェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.RateAlarm,          0x1},                     // 変化率アラームチェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.ADDisconnectCheck,  0x1},                     // A/D変換値異常チェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.ADDisconnectBack,   0x1},                     // A/D変換値異常復帰完了フラグ
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.Convergence,        0x1},                     // 収束値範囲外チェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_AD.CHDeviationTrigger, 0x1}                      // CH間偏差比較トリガ
        };

       //AD チャンネル初期値定義-要変更の番地
        public UInt32[][] SDDevInitilizeDefine_AD = new UInt32[][]  
        {
            //要変更処理対象のパラメータ初期値を保存する、{パラメータ番号、初期値}構造体
            new UInt32[] {(UInt32)SDDEVICE_ITEM_AD.AveProcessMode,        0x2},			        //平均化処理設定
            new UInt32[] {(UInt32)SDDEVICE_ITEM_AD.AveProcessAssign,      0xc8},			        //平均化処理回数/平均化時間
            new UInt32[] {(UInt32)SDDEVICE_ITEM_AD.ShiftChangeAmount,     0x0}				     //シフト変換量
        };

        //DA チャンネル初期値定義-要変更の番地
        public UInt32[][] SMDevInitilizeDefine_DA = new UInt32[][]
        {

        };

        //DA チャンネル初期値定義-要変更の番地
        public UInt32[][] SDDevInitilizeDefine_DA = new UInt32[][]
        {
            //要変更処理対象のパラメータ初期値を保存する、{パラメータ番号、初期値}構造体
            new UInt32[] {(UInt32)SDDEVICE_ITEM_DA.DigitalValue,			0x0},			//デジタル値
			new UInt32[] {(UInt32)SDDEVICE_ITEM_DA.OutputRange,			0x0}			//出力レンジ
        };

        //TI チャンネル初期値定義-要変更の番地
        public UInt32[][] SMDevInitilizeDefine_TI = new UInt32[][]
        {
            //要変更処理対象のパラメータ初期値を保存する、{パラメータ番号、初期値}構造体
            new UInt32[] {(UInt32)SMDEVICE_ITEM_TI.ProcessAlarm,      0x1},						// プロセスアラームチェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_TI.RateAlarm,		0x1},				        // 変化率アラームチェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_TI.DisconnectCheck,		0x0},				    // TI異常チェック要求
            new UInt32[] {(UInt32)SMDEVICE_ITEM_TI.DisconnectBack,		0x1}				    // TI異常復帰完了フラグ
        };

        //TI チャンネル初期値定義-要変更の番地
        public UInt32[][] SDDevInitilizeDefine_TI = new UInt32[][]
        {
            //要変更処理対象のパラメータ初期値を保存する、{パラメータ番号、初期値}構造体
            new UInt32[] {(UInt32)SDDEVICE_ITEM_TI.AveProcessMode,		0x2},			//平均化処理設定
            new UInt32[] {(UInt32)SDDEVICE_ITEM_TI.AveProcessAssign,		0xA},			//平均化処理回数/平均化時間
            new UInt32[] {(UInt32)SDDEVICE_ITEM_TI.DisconnectConvSet,                0x1},			//断線時変換値設定
            new UInt32[] {(UInt32)SDDEVICE_ITEM_TI.DisconnectConvValue,			0x0}			//断線時変換値設定値
        };
        #endregion

        #endregion
        #region プロパティ
        ///<summary>
        /// チャンネル数プロパティ
        ///</summary>
        /// <value>チャンネルnum</value>
        public UInt16 ChannelNum
        {
            // 8 until ShowUnitSelectDlg sets 4 for the ADA unit code or the client's channel count
            // otherwise.
            get
            {
                return m_ChannelNum;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OffsetGainCabHandler()
        {
            
        }
        

        #region エラーメッセージ表示
        ///<summary>
        /// エラーメッセージ表示
        ///</summary>
        /// <param name="id">エラーメッセージ内容の識別子</param>
        public void ShowErrorMessage(GXW3StringID id)
        {
            // A box from this handler is already open, so this message is dropped, not queued.
            if (m_lock)
            {
                return;
            }

            // A C# lock is reentrant on its own thread and MessageBox.Show pumps messages while
            // open, so the lock alone would let a nested call on the UI thread open a second box;
            // the m_lock flag checked above stops that.
            lock (m_lockErrorMessage)
            {
                m_lock = true;
                // Built per call for this handler; the caption is the common application-name
                // string.
                StringTable stringTable = StringTable.CreateStringTable<OffsetGainCabHandler>(this);
                MessageBox.Show(stringTable.GetString(id), stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_lock = false;
            }
        }
        #endregion

        #region ナビエラーメッセージ表示
        ///<summary>
        /// 単位装置共通操作コントローラのエラーメッセージを表示する
        ///</summary>
        public void ShowNaviErrorMessage()
        {
            // Skips when no client exists or while ShowErrorMessage has a box open, so client
            // errors do not stack on top of it.
            if (m_dzClient == null || m_lock)
            {
                return;
            }

            lock (m_lockErrorMessage)
            {
                m_dzClient.ShowNaviErrorMessage();
                // This method never sets the flag; it only leaves it cleared after the client's
                // message.
                m_lock = false;
            }
        }
        #endregion

        #region 共通関数

        //単位装置共通操作コントローラのインスタンスを取得する
        private void GetCabClient()
        {
            // The client is created once and reused until DisposeDzClient clears the field.
            if (m_dzClient != null)
            {
                return;
            }

            m_dzClient = new UnitToolCommonOperationControllerFXVProxy();
            // Marked live before Initialize so that DisposeDzClient on the failure paths below
            // actually disposes this instance and nulls the field, letting the next call try
            // again.
            m_disposed = false;

            // If initialization fails, a message is shown and the client is released, so the next
            // call tries again.
            if (!m_dzClient.Initialize())
            {
                ShowErrorMessage(MSG_ID_CONNECT_ERROR);
                DisposeDzClient();
                return;
            }

            // Success needs both a true return and an error code of 0; either one alone counts as
            // failure and the client is released.
            int errorCode = 0;
            if (!m_dzClient.SetInitialParameter(ref errorCode) || errorCode != 0)
            {
                ShowErrorMessage(MSG_ID_CONNECT_ERROR);
                DisposeDzClient();
            }
        }

        //デバイス名を取得する
        public string GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE devType, int relAddr)
        {
            // An empty string comes back when no client exists or for OFFSETGAIN_DEVICE_UNKNOWN.
            string devAddr = "";

            if (m_dzClient != null)
            {
                switch (devType)
                {
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM:
                        // The number is formatted in decimal, so 6733 becomes "SM6733".
                        devAddr = string.Format("SM{0:d}", relAddr);
                        break;
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD:
                        devAddr = string.Format("SD{0:d}", relAddr);
                        break;
                }
            }

            return devAddr;
        }

        //単一アドレスを読み込む
        private bool Read(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, ref UInt32 value)
        {
            // Reads one device: the datatype picks the client's bit or word slot, which gets count
            // 1 and the address, while the other slot keeps count 0 and an empty address.
            bool ret = false;
            UInt64[] deviceCount = new UInt64[3];
            string[] deviceAddr = new string[] { "", "", "" };
            UInt16[] bitValue = new UInt16[2];
            UInt16[] wordValue = new UInt16[2];
            UInt64[] dwordValue = new UInt64[2];
            UInt64[] qwordValue = new UInt64[2];
            int errorCode = 0;

            if (m_dzClient == null)
            {
                return ret;
            }

            // BIT is 0 and WORD is 1, so a word read sets deviceCount[1] = 1 and deviceAddr[1] =
            // addr; the third slots are never passed to the client.
            deviceCount[(int)datatype] = 1;
            deviceAddr[(int)datatype] = addr;

            // Double-word and quad-word counts go out as 0 with empty addresses, so only the bit
            // or word buffer receives data.
            ret = m_dzClient.DeviceReadRun(deviceCount[0], deviceCount[1], 0, 0, deviceAddr[0], deviceAddr[1], "", "",
                                           ref bitValue, ref wordValue, ref dwordValue, ref qwordValue, 0, ref errorCode);
            // On failure the client's own error text is shown and value keeps whatever the caller
            // put in it.
            if (!ret)
            {
                ShowNaviErrorMessage();
            }
            else if (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT == datatype)
            {
                // Only the first element is taken; the buffers have room for two.
                value = bitValue[0];
            }
            else if (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD == datatype)
            {
                value = wordValue[0];
            }

            return ret;
        }

        //複数アドレスを一括読み込む
        private bool ReadALL(List<string> bitDeviceList, List<string> wordDeviceList, ref UInt16[] bitValue, ref UInt16[] wordValue)
        {
            // Reads many bit and word devices in one client call; the caller sizes bitValue and
            // wordValue to the list counts and gets the values back in list order.
            bool ret = false;
            UInt64[] deviceCount = new UInt64[3];
            string[] deviceAddr = new string[] { "", "", "" };
            UInt64[] dwordValue = new UInt64[1];
            UInt64[] qwordValue = new UInt64[1];
            int errorCode = 0;

            if (m_dzClient == null)
            {
                return ret;
            }

            // Counts come from the list sizes and the names are joined by BuildDeviceString, so an
            // empty list sends count 0 and an empty string.
            deviceCount[0] = (UInt64)bitDeviceList.Count;
            deviceCount[1] = (UInt64)wordDeviceList.Count;
            deviceAddr[0] = BuildDeviceString(bitDeviceList);
            deviceAddr[1] = BuildDeviceString(wordDeviceList);

            ret = m_dzClient.DeviceReadRun(deviceCount[0], deviceCount[1], 0, 0, deviceAddr[0], deviceAddr[1], "", "",
                                           ref bitValue, ref wordValue, ref dwordValue, ref qwordValue, 0, ref errorCode);
            if (!ret)
            {
                ShowNaviErrorMessage();
            }

            return ret;
        }

        //単一アドレスを書き込む
        private bool Write(OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, UInt32 value)
        {
            // Writes one device; the 32-bit value is cut to 16 bits, so 70000 would be sent as
            // 4464.
            bool ret = false;
            UInt64[] deviceCount = new UInt64[3];
            string[] deviceAddr = new string[] { "", "", "" };
            UInt16[] bitValue = new UInt16[1];
            UInt16[] wordValue = new UInt16[1];
            UInt64[] dwordValue = new UInt64[1];
            UInt64[] qwordValue = new UInt64[1];
            int errorCode = 0;

            if (m_dzClient == null)
            {
                return ret;
            }

            // Same slot selection as in Read: bit writes use slot 0 and word writes slot 1.
            deviceCount[(int)datatype] = 1;
            deviceAddr[(int)datatype] = addr;

            if (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT == datatype)
            {
                bitValue[0] = (UInt16)value;
            }
            else if (OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD == datatype)
            {
                wordValue[0] = (UInt16)value;
            }

            // The unselected value array still goes out, but its slot carries a zero count.
            ret = m_dzClient.DeviceWriteRun(deviceCount[0], deviceCount[1], 0, 0, deviceAddr[0], deviceAddr[1], "", "",
                                            bitValue, wordValue, dwordValue, qwordValue, ref errorCode);
            if (!ret)
            {
                ShowNaviErrorMessage();
            }

            return ret;
        }

        //複数アドレスを一括書き込む
        private bool WriteALL(List<string> bitDeviceList, List<string> wordDevice, UInt16[] bitValue, UInt16[] wordValue)
        {
            // Writes the listed bits and words in one call; bitValue and wordValue must hold one
            // value per list entry, in the same order.
            bool ret = false;
            UInt64[] deviceCount = new UInt64[3];
            string[] deviceAddr = new string[] { "", "", "" };
            UInt64[] dwordValue = new UInt64[1];
            UInt64[] qwordValue = new UInt64[1];
            int errorCode = 0;

            if (m_dzClient == null)
            {
                return ret;
            }

            // An empty bit list, as InitilizeForDA produces, sends a zero bit count and an empty
            // name string.
            deviceCount[0] = (UInt64)bitDeviceList.Count;
            deviceCount[1] = (UInt64)wordDevice.Count;
            deviceAddr[0] = BuildDeviceString(bitDeviceList);
            deviceAddr[1] = BuildDeviceString(wordDevice);

            ret = m_dzClient.DeviceWriteRun(deviceCount[0], deviceCount[1], 0, 0, deviceAddr[0], deviceAddr[1], "", "",
                                            bitValue, wordValue, dwordValue, qwordValue, ref errorCode);
            if (!ret)
            {
                ShowNaviErrorMessage();
            }

            return ret;
        }

        //デバイスをタイムアウトまで待つ
        private OFFSETGAIN_RESULT Watch(string addr, int requestValue, int timeout, int retrySpan = OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT)
        {
            // Polls a bit device until it equals requestValue; with the defaults 5000 and 500 the
            // loop makes up to 10 reads, about 5 s in all, and returns TIMEOUT if none matches.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;

            // retrySpan must be positive for this loop to end; a timeout of 0 or less returns
            // TIMEOUT without any read.
            for (int elapsed = 0; elapsed < timeout; elapsed += retrySpan)
            {
                UInt32 value = 0;
                // A failed read ends polling at once with FAILURE, not TIMEOUT.
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    break;
                }

                if (value == requestValue)
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    break;
                }

                // The sleep also follows the last unmatched read, so a timeout uses the full span
                // before returning.
                Thread.Sleep(retrySpan);
            }

            return result;
        }

        //デバイスをタイムアウトまで待つ
        private OFFSETGAIN_RESULT Watch(string addr, int requestValue, int timeout, OFFSETGAIN_GROUP_TYPE offsetGainType, int channel, ref UInt32 errCode)
        {
            // Word-polling variant used by RegisterOffsetGain: each pass first checks the
            // channel's error flag, so a unit error ends the wait early with FAILURE and its code
            // in errCode.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;

            for (int elapsed = 0; elapsed < timeout; elapsed += OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT)
            {
                //エラー確認
                OFFSETGAIN_RESULT errResult = GetErrorCode(offsetGainType, channel, ref errCode);
                // FAILURE here means the error flag or the error code could not be read.
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == errResult)
                {
                    return errResult;
                }

                // GetErrorCode returns SUCCESS at once when errCode is already nonzero, so a
                // nonzero value on entry also ends the wait here on the first pass without reading
                // the watched word.
                if (errCode != 0)
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                UInt32 value = 0;
                // The watched device is a word, so the read goes through the word slot.
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    break;
                }

                if (value == requestValue)
                {
                    result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    break;
                }

                Thread.Sleep(OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
            }

            return result;
        }
        #endregion

        #region 外部関数

        //調整モードへ移行する
        public OFFSETGAIN_RESULT ShiftMode(OFFSETGAIN_GROUP_TYPE offsetGainType)
        {
            // Enters adjustment mode in a fixed order: validate the selected unit, close the
            // channel, require CPU status 1, reopen, then save current settings, switch the change
            // requests on and write the adjustment defaults.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // Needs an open channel, since CheckSysInfoData stops when Close returns false, and a
            // prior ShowUnitSelectDlg so that m_ADPNo points at the chosen unit.
            if (!CheckSysInfoData())
            {
                return result;
            }

            StringTable stringTable = StringTable.CreateStringTable<OffsetGainCabHandler>(this);
            string caption = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            string message = stringTable.GetString(MSG_ID_SYSINFO_ERROR);

            // CheckSysInfoData reopened the channel, so this Close fails only if the client call
            // fails; GetStatus is then queried with the channel closed.
            if (!Close())
            {
                return result;
            }

            //CPUの状態を確認する
            int status = 0;
            bool ret = m_dzClient.GetStatus(ref status);
            // A failed call or any status other than 1 shows the system information error and
            // leaves the channel closed.
            if (!ret || 1 != status)
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return result;
            }

            // Reopens the channel for the device reads and writes below.
            Open();

            UInt32 allowOn = (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON;

            // Each group runs save, allow, initialize; a failure after a successful save rolls
            // back through the Finalize method, while a failed save has written nothing to the
            // unit.
            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                result = SaveDeviceValueForAD();
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                {
                    result = SetChangeAllow(offsetGainType, allowOn, false);
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                    {
                        result = InitilizeForAD();
                    }
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                    {
                        // Also runs when SetChangeAllow itself failed, writing back whatever the
                        // save captured.
                        FinalizeForAD();
                    }
                }
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                result = SaveDeviceValueForTI();
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                {
                    result = SetChangeAllow(offsetGainType, allowOn, false);
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                    {
                        result = InitializeForTI();
                    }
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                    {
                        FinalizeForTI();
                    }
                }
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_ADA == offsetGainType)
            {
                // ADA split: mask 3 (binary 0011) selects AD channels 0 and 1, mask 12 (binary
                // 1100) selects DA channels 2 and 3.
                result = SaveDeviceValueForAD(INTELLIOFFSETGAIN_ADA_AD_BIT);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                {
                    result = SaveDeviceValueForDA(INTELLIOFFSETGAIN_ADA_DA_BIT);
                }
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                {
                    result = SetChangeAllow(offsetGainType, allowOn, false);
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                    {
                        result = InitilizeForAD(INTELLIOFFSETGAIN_ADA_AD_BIT);
                    }
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                    {
                        // initCh 4 (binary 0100) means only channel 2 has its DA change and output
                        // bits switched off after the defaults are written.
                        result = InitilizeForDA(INTELLIOFFSETGAIN_ADA_DA_BIT, INTELLIOFFSETGAIN_ADA_DA_CH3_BIT);
                    }
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                    {
                        FinalizeForAD(INTELLIOFFSETGAIN_ADA_AD_BIT);
                        FinalizeForDA(INTELLIOFFSETGAIN_ADA_DA_BIT);
                    }
                }
            }
            else
            {
                // DA and the unused DEFAULT group land here; InitilizeForDA(0xFF, 1) initializes
                // every channel and then switches off the change and output bits of channel 0
                // only.
                result = SaveDeviceValueForDA();
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                {
                    result = SetChangeAllow(offsetGainType, allowOn, false);
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS == result)
                    {
                        result = InitilizeForDA(0xFF, 1);
                    }
                    if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                    {
                        FinalizeForDA();
                    }
                }
            }

            // FAILURE shows the system information message; on SUCCESS the unit stays in
            // adjustment mode with the snapshot held for the Finalize methods.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return result;
        }

        //チャンネルのエラーコードを取得する
        public OFFSETGAIN_RESULT GetErrorCode(OFFSETGAIN_GROUP_TYPE offsetGainType, ref UInt32 errorCode)
        {
            // Checks the error flag of every channel in one batched read and fetches the error
            // code of the first flagged channel only.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";
            UInt32 value = 0;
            int errFlgNum = 0;
            int errCodeNum = 0;
            List<string> bitDeviceList = new List<string>();
            List<string> wordDeviceList = new List<string>();
            // Sized to m_ChannelNum because one flag bit per channel is read; the word list stays
            // empty.
            UInt16[] bitValue = new UInt16[m_ChannelNum];
            UInt16[] wordValue = new UInt16[m_ChannelNum];

            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ErrorFlg);
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.ErrorFlg);
            }
            else
            {
                // ADA and DEFAULT use the DA table here, so all four ADA channels are checked at
                // DA addresses.
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.ErrorFlg);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                // For AD with m_ADPNo 0, channel 2 gives 6339 + 2 * 40 = 6419, so the flag is read
                // from "SM6419".
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, errFlgNum + ch * CHANNEL_INTERVAL);
                bitDeviceList.Add(addr);
            }

            if (!ReadALL(bitDeviceList, wordDeviceList, ref bitValue, ref wordValue))
            {
                return result;
            }

            //エラーフラグが立っている最初のチャンネルのエラーコードを読み込む
            for (int ch = 0; ch < bitValue.Length; ch++)
            {
                // A flag of 0 means no error on that channel; the scan moves on.
                if (bitValue[ch] == 0)
                {
                    continue;
                }

                if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
                {
                    errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.ErrorCode);
                }
                else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
                {
                    errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.ErrorCode);
                }
                else
                {
                    errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.ErrorCode);
                }

                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, errCodeNum + ch * CHANNEL_INTERVAL);
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
                {
                    return result;
                }

                // errorCode is overwritten only when a flag is set; with no flagged channel it
                // keeps its input value and the result is still SUCCESS.
                errorCode = value;
                break;
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //指定チャンネルのエラーコードを読み込む
        public OFFSETGAIN_RESULT GetErrorCode(OFFSETGAIN_GROUP_TYPE offsetGainType, int channel, ref UInt32 errorCode)
        {
            // Per-channel check used inside the word Watch; errorCode acts as a cache across its
            // polling passes.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //取得済みの場合
            if (errorCode > 0)
            {
                // A code already held is reported again without touching the device.
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            string addr = "";
            UInt32 value = 0;
            int errFlgNum = 0;
            int errCodeNum = 0;

            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ErrorFlg);
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.ErrorFlg);
            }
            else
            {
                errFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.ErrorFlg);
            }

            // The flag address is the group's table entry plus the adapter offset plus channel *
            // 40.
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, errFlgNum + channel * CHANNEL_INTERVAL);
            if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
            {
                return result;
            }

            if (value == 0)
            {
                // No error: SUCCESS with errorCode still 0, since a nonzero value returned
                // earlier.
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.ErrorCode);
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.ErrorCode);
            }
            else
            {
                errCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.ErrorCode);
            }

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, errCodeNum + channel * CHANNEL_INTERVAL);
            // A failed code read returns FAILURE with errorCode still 0.
            if (Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
            {
                errorCode = value;
                result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return result;
        }

        //エラー情報を消去する
        public OFFSETGAIN_RESULT ClearError()
        {
            // Clears the error by writing 1 to the clear bit, then waits up to 5 s for the unit to
            // bring it back to 0.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";

            // SER_ERROR_CLEAR is used as is, with no channel or adapter offset, so the address is
            // "SM50" whichever unit is selected.
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, SER_ERROR_CLEAR);
            if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))
            {
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, SER_ERROR_CLEAR);
                result = Watch(addr, 0, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
            }

            return result;
        }

        //オフセットゲイン値を登録する
        public OFFSETGAIN_RESULT RegisterOffsetGain(UInt16 modifyStaus, OFFSETGAIN_GROUP_TYPE offsetGainType, ref UInt32 errCode)
        {
            // Commits values for each channel set in modifyStaus (bit n for channel n): turn
            // change requests on, write the allow code, raise the write flag, wait until the unit
            // clears the allow code, then drop the flag.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            bool outputAllow = false;
            string addr = "";
            int allowCodeNum = 0;
            int writeFlgNum = 0;
            UInt32 allowCode = 0;

            // These defaults serve AD, TI and DA; the ADA unit starts with the DA values here and
            // switches per channel inside the loop.
            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                allowCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.OffsetGainWriteAllowCode);
                writeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.OffsetGainWrite);
                allowCode = OFFSETGAIN_WRITE_ARROW_CODE_AD;
                outputAllow = false;
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                allowCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.OffsetGainWriteAllowCode);
                writeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.OffsetGainWrite);
                // Only the PT unit code selects the PT allow code; any other code, including 0
                // when no client exists, uses the TC code.
                if (OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_PT == GetProperCode())
                {
                    allowCode = OFFSETGAIN_WRITE_ARROW_CODE_TI_PT;
                }
                else
                {
                    allowCode = OFFSETGAIN_WRITE_ARROW_CODE_TI_TC;
                }
                outputAllow = false;
            }
            else
            {
                allowCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.OffsetGainWriteAllowCode);
                writeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.OffsetGainWrite);
                allowCode = OFFSETGAIN_WRITE_ARROW_CODE_DA;
                // DA and ADA also drive the output request bits in the SetChangeAllow call below.
                outputAllow = true;
            }

            // Applies to every channel (default mask 0xFF), not only to those in modifyStaus.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != SetChangeAllow(offsetGainType, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, outputAllow))
            {
                return result;
            }

            // Writes back the unit cached by GetTemperatureKind, which is Celsius until that
            // method has run.
            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType && !SetTemperatureKind(m_TemperatureKind))
            {
                return result;
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                // For modifyStaus 0x05 only channels 0 and 2 are committed.
                if ((modifyStaus & (1 << ch)) == 0)
                {
                    continue;
                }

                if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_ADA == offsetGainType)
                {
                    // Channels 0 and 1 of the ADA unit are AD, the rest DA.
                    if (ch < INTELLIOFFSETGAIN_ADA_AD_CH)
                    {
                        allowCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.OffsetGainWriteAllowCode);
                        writeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.OffsetGainWrite);
                        allowCode = OFFSETGAIN_WRITE_ARROW_CODE_AD;
                    }
                    else
                    {
                        allowCodeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.OffsetGainWriteAllowCode);
                        writeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.OffsetGainWrite);
                        allowCode = OFFSETGAIN_WRITE_ARROW_CODE_DA;
                    }
                }

                //書込み許可コードを設定
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, allowCodeNum + ch * CHANNEL_INTERVAL);
                // Example for AD with m_ADPNo 1 and channel 1: 6334 + 360 + 40 = 6734, so the
                // allow code goes to "SD6734".
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, allowCode))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //書込み要求
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, writeFlgNum + ch * CHANNEL_INTERVAL);
                // In the same example the write flag sits at 6333 + 360 + 40 = 6733, that is
                // "SM6733".
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //書込み完了を待つ
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, allowCodeNum + ch * CHANNEL_INTERVAL);
                // The unit marks completion by setting the allow-code word back to 0; the
                // error-checking Watch variant stops the wait on a unit error and fills errCode.
                OFFSETGAIN_RESULT watchResult = Watch(addr, 0, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, offsetGainType, ch, ref errCode);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != watchResult)
                {
                    // On timeout or error both the allow code and the write flag are cleared
                    // before returning, so no write request stays pending; later channels in the
                    // mask are not processed.
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, allowCodeNum + ch * CHANNEL_INTERVAL);
                    if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, 0))
                    {
                        return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    }

                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, writeFlgNum + ch * CHANNEL_INTERVAL);
                    if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                    {
                        return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    }

                    return watchResult;
                }

                // On success the flag is dropped before the next selected channel is handled.
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, writeFlgNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置通信路開く
        public bool Open()
        {
            // Gets the client if needed and opens its device channel; m_open records success and
            // is what Close checks.
            bool ret = false;

            GetCabClient();
            if (m_dzClient == null)
            {
                return ret;
            }

            int errorCode = 0;
            ret = m_dzClient.DeviceReadOpen(ref errorCode);
            if (ret)
            {
                m_open = true;
            }
            else
            {
                ShowNaviErrorMessage();
            }

            return ret;
        }

        //単位装置通信路閉じる
        public bool Close()
        {
            // Close returns false when the channel is not marked open, so callers that stop on a
            // failed Close, such as CheckSysInfoData and GetCpuTypeName, need a successful Open
            // first.
            bool ret = false;

            GetCabClient();
            if (m_dzClient == null || !m_open)
            {
                return ret;
            }

            int errorCode = 0;
            ret = m_dzClient.DeviceReadClose(ref errorCode);
            if (!ret)
            {
                ShowNaviErrorMessage();
            }
            // The flag is cleared even when the client reports a failed close.
            m_open = false;

            return ret;
        }

        //AD調整のオフセット設定
        public OFFSETGAIN_RESULT SetOffset(UInt32 channel)
        {
            // channel is a bit mask; passing 0 as the gain mask makes SetOffsetGain write offset
            // values.
            return SetOffsetGain(channel, 0);
        }

        //TI調整のオフセット設定
        public OFFSETGAIN_RESULT SetOffsetTI(UInt32 channel, Int16[] arysOffsetTempVal)
        {
            // The gain array only fills the unused parameter; its length m_ChannelNum covers every
            // index the loop can reach.
            Int16[] arysGainTempVal = new Int16[m_ChannelNum];
            return SetOffsetGainTI(channel, 0, arysOffsetTempVal, arysGainTempVal);
        }

        //AD調整のゲイン設定
        public OFFSETGAIN_RESULT SetGain(UInt32 channel)
        {
            // With offsetCh 0, SetOffsetGain writes into the gain value words.
            return SetOffsetGain(0, channel);
        }

        //TI調整のゲイン設定
        public OFFSETGAIN_RESULT SetGainTI(UInt32 channel, Int16[] arysGainTempVal)
        {
            // The offset array is unused on this path because offsetCh is 0.
            Int16[] arysOffsetTempVal = new Int16[m_ChannelNum];
            return SetOffsetGainTI(0, channel, arysOffsetTempVal, arysGainTempVal);
        }

        private OFFSETGAIN_RESULT SetOffsetGain(UInt32 offsetCh, UInt32 gainCh)
        {
            // For each channel in either mask: wait for the AD conversion flag, read the analog
            // input word and store it as the offset value when offsetCh is nonzero, otherwise as
            // the gain value.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            int changeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ADChangeFlg);
            int analogInputNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.AnalogInputValue);
            int offsetValueNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.OffsetValue);
            int gainValueNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDEVICE_ITEM_AD.GainValue);

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = "";
                UInt32 value = 0;

                // Masks use bit n for channel n, so offsetCh 0x06 processes channels 1 and 2.
                if ((offsetCh & (1u << ch)) == 0 && (gainCh & (1u << ch)) == 0)
                {
                    continue;
                }

                //AD変換完了を待つ
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeFlgNum + ch * CHANNEL_INTERVAL);
                // Up to 10 polls, 500 ms apart, for the flag to read 1.
                result = Watch(addr, 1, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                {
                    // Switches the change requests of the whole mask back on before returning the
                    // failure or timeout.
                    UInt32 selectCh = (offsetCh != 0) ? offsetCh : gainCh;
                    SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, false, selectCh);
                    return result;
                }

                //アナログ入力値を読み込む
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, analogInputNum + ch * CHANNEL_INTERVAL);
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //オフセット値またはゲイン値に書き込む
                if (offsetCh != 0)
                {
                    // The choice depends on offsetCh being nonzero at all, not on this channel's
                    // bit; SetOffset and SetGain always pass one of the masks as 0.
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, offsetValueNum + ch * CHANNEL_INTERVAL);
                }
                else
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, gainValueNum + ch * CHANNEL_INTERVAL);
                }

                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, value))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        /// <summary>
        /// オフセットゲイン調整設定(TI)
        /// </summary>
        /// <param name="offsetCh">オフセット設定するチャンネル</param>
        /// <param name="gainCh">ゲイン設定するチャンネル</param>
        /// <param name="arysOffsetTempVal">オフセット値</param>
        /// <param name="arysGainTempVal">ゲイン値</param>
        /// <returns>設定結果</returns>
        private OFFSETGAIN_RESULT SetOffsetGainTI(UInt32 offsetCh, UInt32 gainCh, Int16[] arysOffsetTempVal, Int16[] arysGainTempVal)
        {
            // TI variant: per selected channel it writes the caller's temperature, waits for
            // conversion, then copies the resistance monitor limits into the offset or gain input
            // limits.
            int changeValueNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TIChangeValue);
            int changeFlgNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TIChangeFlg);
            int monitorLowNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.ResistanceValueMonitorLow);
            int monitorHighNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.ResistanceValueMonitorHigh);
            Int16[] tempValues;
            int tempValueNum;
            int inputLowNum;
            int inputHighNum;

            // A nonzero offsetCh selects the offset addresses and arysOffsetTempVal for every
            // channel; otherwise the gain set is used.
            if (offsetCh != 0)
            {
                tempValues = arysOffsetTempVal;
                tempValueNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.OffsetValue);
                inputLowNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.OffsetInputValueLow);
                inputHighNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.OffsetInputValueHigh);
            }
            else
            {
                tempValues = arysGainTempVal;
                tempValueNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.GainValue);
                inputLowNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.GainInputValueLow);
                inputHighNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.GainInputValueHigh);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = "";
                UInt32 lowValue = 0;
                UInt32 highValue = 0;

                if ((offsetCh & (1u << ch)) == 0 && (gainCh & (1u << ch)) == 0)
                {
                    continue;
                }

                //TI変換値取り込み要求をOFF
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeValueNum + ch * CHANNEL_INTERVAL);
                // The change request is cleared before the temperature is written and set again
                // only after the input limits are copied.
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 0))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //温度値を書き込む
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, tempValueNum + ch * CHANNEL_INTERVAL);
                // Indexed by channel number, so the array needs an entry at every selected
                // channel; an Int16 of -10 goes out as 0xFFF6 after the casts.
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (UInt32)tempValues[ch]))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //TI変換完了を待つ
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeFlgNum + ch * CHANNEL_INTERVAL);
                // Waits up to 5 s for the conversion flag; on failure the mask's change requests
                // are switched back on before returning.
                OFFSETGAIN_RESULT watchResult = Watch(addr, 1, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);
                if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != watchResult)
                {
                    UInt32 selectCh = (offsetCh != 0) ? offsetCh : gainCh;
                    SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, false, selectCh);
                    return watchResult;
                }

                //監視値を読み込む
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, monitorLowNum + ch * CHANNEL_INTERVAL);
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref lowValue))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, monitorHighNum + ch * CHANNEL_INTERVAL);
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref highValue))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //調整用入力値に書き込む
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, inputLowNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, lowValue))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, inputHighNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, highValue))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                //TI変換値取り込み要求をON
                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeValueNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, 1))
                {
                    return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                }

                // Lets the UI process pending messages between channels and keeps the wait cursor
                // shown during the loop.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
            }

            return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
        }

        /// <summary>
        /// オフセットゲイン調整設定(DA)
        /// </summary>
        /// <param name="channel">設定チャンネル</param>
        /// <param name="saveValue">現在値</param>
        /// <param name="offsetChecked">True：オフセット設定</param>
        /// <returns>設定結果</returns>
        public OFFSETGAIN_RESULT SetOffsetGainOfTuning(int channel, UInt32 saveValue, bool offsetChecked)
        {
            // DA capture for one channel, given as an index, not a mask: write the digital value,
            // wait 500 ms, read the resulting analog output word and store it as offset or gain
            // value.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";
            UInt32 value = 0;
            int devNum = 0;

            //デジタル値を書き込む
            devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.DigitalValue);
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, saveValue))
            {
                return result;
            }

            // Fixed delay instead of polling; the output word is read once after it.
            Thread.Sleep(OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);

            //アナログ出力値を読み込む
            devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.AnalogOutput);
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
            {
                return result;
            }

            if (offsetChecked)
            {
                devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.OffsetValue);
            }
            else
            {
                devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.GainValue);
            }

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, value))
            {
                result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return result;
        }

        /// <summary>
        /// Unit名文字列取得関数
        /// </summary>
        /// <returns>Unit名文字列</returns>
        public string GetUnitName()
        {
            // Empty when no client could be created.
            string unitName = "";

            GetCabClient();
            if (m_dzClient != null)
            {
                unitName = m_dzClient.GetUnitName();
            }

            return unitName;
        }

        //単位装置選択ウィンドウが表示する
        public bool ShowUnitSelectDlg()
        {
            // Lets the user pick a unit and derives m_ChannelNum and m_ADPNo from it; GetDeviceNum
            // relies on m_ADPNo, so this must succeed before the address-based methods run.
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }

            List<ST_ANALOG_ADP_UNIT_INFO> stADPUnitInfo = new List<ST_ANALOG_ADP_UNIT_INFO>();
            // The adapter list is read before the dialog opens and searched afterwards for the
            // chosen slot.
            if (!GetAnalogADPSystemInfoData(ref stADPUnitInfo))
            {
                return false;
            }

            string title = StringTable.CreateStringTable<OffsetGainCabHandler>(this).GetString(MSG_ID_UNIT_SELECT_TITLE);
            m_dzClient.SetTitle(title);

            //選択可能な単位装置の型番
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] codeFilter = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[5];
            // Five unit codes are offered, the same five that GetAnalogADPSystemInfoData keeps;
            // the two lists must change together.
            codeFilter[0].wProperCode = 0x6141;
            codeFilter[0].wCorrProperCode = 0;
            codeFilter[1].wProperCode = OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_PT;
            codeFilter[1].wCorrProperCode = 0;
            codeFilter[2].wProperCode = OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_TC;
            codeFilter[2].wCorrProperCode = 0;
            codeFilter[3].wProperCode = 0x6161;
            codeFilter[3].wCorrProperCode = 0;
            codeFilter[4].wProperCode = OFFSETGAIN_UNIT_SPECIFIC_CODE_ADA;
            codeFilter[4].wCorrProperCode = 0;
            m_dzClient.SetCodeFilterAry(codeFilter, true);

            // Any result other than DLG_OK (1) counts as cancel and leaves m_ChannelNum and
            // m_ADPNo unchanged.
            if (DLG_OK != m_dzClient.DoModal())
            {
                return false;
            }

            if (OFFSETGAIN_UNIT_SPECIFIC_CODE_ADA == GetProperCode())
            {
                // The ADA unit is fixed at 4 channels, matching its AD 0-1 and DA 2-3 split.
                m_ChannelNum = INTELLIOFFSETGAIN_ADA_MAX_CH;
            }
            else
            {
                m_ChannelNum = (UInt16)m_dzClient.GetChCnt();
            }

            //選択されたスロットのADP番号を検索する
            m_ADPNo = 0xFFFF;
            // m_ADPNo becomes the position in the filtered list, not the slot: if the first two
            // scanned entries are empty or carry other codes and the third matches, it gets index
            // 0.
            for (int index = 0; index < stADPUnitInfo.Count; index++)
            {
                if (stADPUnitInfo[index].wSlotNo == m_dzClient.GetAdpNo())
                {
                    m_ADPNo = (UInt16)index;
                    break;
                }
            }

            // No match leaves m_ADPNo at 0xFFFF, which CheckSysInfoData later rejects through its
            // count check.
            if (0xFFFF == m_ADPNo)
            {
                ShowErrorMessage(MSG_ID_UNIT_NOT_FOUND);
                return false;
            }

            return true;
        }

        //デバイス番号を取得
        public int GetDeviceNum(OFFSETGAIN_TABLE_TYPE type, int deviceItem)
        {
            // Looks up the table row for the item and adds 360 per adapter index; callers add the
            // channel offset of 40 per channel.
            int devNum = 0;

            switch (type)
            {
                case OFFSETGAIN_TABLE_TYPE.AD_SMDevice:
                    // deviceItem must be a valid row of the chosen table; an item value from a
                    // longer enum can run past a shorter table.
                    devNum = (int)SMDevAddrTB_AD[deviceItem];
                    break;
                case OFFSETGAIN_TABLE_TYPE.AD_SDDevice:
                    devNum = (int)SDDevAddrTB_AD[deviceItem];
                    break;
                case OFFSETGAIN_TABLE_TYPE.TI_SMDevice:
                    devNum = (int)SMDevAddrTB_TI[deviceItem];
                    break;
                case OFFSETGAIN_TABLE_TYPE.TI_SDDevice:
                    devNum = (int)SDDevAddrTB_TI[deviceItem];
                    break;
                case OFFSETGAIN_TABLE_TYPE.DA_SMDevice:
                    devNum = (int)SMDevAddrTB_DA[deviceItem];
                    break;
                case OFFSETGAIN_TABLE_TYPE.DA_SDDevice:
                    devNum = (int)SDDevAddrTB_DA[deviceItem];
                    break;
            }

            // Example: TI_SDDevice with OffsetValue is row 14, 6327; with m_ADPNo 2 the result is
            // 6327 + 720 = 7047. An unmatched type keeps 0 and returns only the adapter offset.
            devNum += m_ADPNo * ADP_INTERVAL;
            return devNum;
        }

        //書込み許可・禁止命令
        public OFFSETGAIN_RESULT SetChangeAllow(OFFSETGAIN_GROUP_TYPE offsetGainType, UInt32 toggleValue, bool outputAllow, UInt32 selectCh = 0xFF)
        {
            // Writes toggleValue to the change request bit of each channel in selectCh and, when
            // outputAllow is true and the group has one, to its output request bit.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            int changeNum = 0;
            int outputNum = 0;

            if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == offsetGainType)
            {
                changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ADChangeValue);
            }
            else if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_TI == offsetGainType)
            {
                changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TIChangeValue);
            }
            else
            {
                // DA, ADA and DEFAULT start with DA addresses; only this branch sets outputNum, so
                // AD and TI never touch output bits.
                changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.DAChangeValue);
                outputNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.DAOutputValue);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = "";

                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                if (OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_ADA == offsetGainType)
                {
                    if (ch < INTELLIOFFSETGAIN_ADA_AD_CH)
                    {
                        changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ADChangeValue);
                        // outputNum 0 marks the AD channels of ADA as having no output bit to
                        // write.
                        outputNum = 0;
                    }
                    else
                    {
                        changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.DAChangeValue);
                        outputNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.DAOutputValue);
                    }
                }

                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeNum + ch * CHANNEL_INTERVAL);
                // A failed write stops at once; channels already written keep the new value.
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, toggleValue))
                {
                    return result;
                }

                if (outputAllow && outputNum != 0)
                {
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, outputNum + ch * CHANNEL_INTERVAL);
                    if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, toggleValue))
                    {
                        return result;
                    }
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDからデータを読み取る
        public OFFSETGAIN_RESULT SaveDeviceValueForAD(UInt32 selectCh = 0xFF)
        {
            // Snapshots the items listed in SMDevSaveDefine_AD and SDDevSaveDefine_AD for the
            // selected channels so FinalizeForAD can write them back.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                // Every channel's arrays are replaced here, selected or not, so an unselected
                // channel ends with zeros.
                m_saveDeviceAD[ch].Initialize(SMDevSaveDefine_AD.Length, SDDevSaveDefine_AD.Length);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                // The struct is copied, but its arrays are references, so the writes below land in
                // m_saveDeviceAD[ch].
                ST_SAVE_DEVICE_AD saveDevice = m_saveDeviceAD[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevSaveDefine_AD.Length];
                UInt16[] wordValue = new UInt16[SDDevSaveDefine_AD.Length];

                for (int item = 0; item < SMDevSaveDefine_AD.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDevSaveDefine_AD[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                }

                for (int item = 0; item < SDDevSaveDefine_AD.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDevSaveDefine_AD[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                }

                // One batched read per channel; values come back in the order of the address
                // lists.
                if (!ReadALL(bitDeviceList, wordDeviceList, ref bitValue, ref wordValue))
                {
                    return result;
                }

                for (int item = 0; item < bitValue.Length; item++)
                {
                    saveDevice.SMDevSave_AD[item] = bitValue[item];
                }

                for (int item = 0; item < wordValue.Length; item++)
                {
                    saveDevice.SDDevSave_AD[item] = wordValue[item];
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDからデータを読み取る
        public OFFSETGAIN_RESULT SaveDeviceValueForTI()
        {
            // Same snapshot as SaveDeviceValueForAD using the TI lists, for every channel with no
            // mask.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                m_saveDeviceTI[ch].Initialize(SMDevSaveDefine_TI.Length, SDDevSaveDefine_TI.Length);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                ST_SAVE_DEVICE_TI saveDevice = m_saveDeviceTI[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevSaveDefine_TI.Length];
                UInt16[] wordValue = new UInt16[SDDevSaveDefine_TI.Length];

                for (int item = 0; item < SMDevSaveDefine_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDevSaveDefine_TI[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                }

                for (int item = 0; item < SDDevSaveDefine_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDevSaveDefine_TI[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                }

                if (!ReadALL(bitDeviceList, wordDeviceList, ref bitValue, ref wordValue))
                {
                    return result;
                }

                for (int item = 0; item < bitValue.Length; item++)
                {
                    saveDevice.SMDevSave_TI[item] = bitValue[item];
                }

                for (int item = 0; item < wordValue.Length; item++)
                {
                    saveDevice.SDDevSave_TI[item] = wordValue[item];
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDからデータを読み取る
        public OFFSETGAIN_RESULT SaveDeviceValueForDA(UInt32 selectCh = 0xFF)
        {
            // DA snapshot; ShiftMode passes mask 12 for the ADA unit, so only channels 2 and 3 are
            // read there.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                m_saveDeviceDA[ch].Initialize(SMDevSaveDefine_DA.Length, SDDevSaveDefine_DA.Length);
            }

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                ST_SAVE_DEVICE_DA saveDevice = m_saveDeviceDA[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevSaveDefine_DA.Length];
                UInt16[] wordValue = new UInt16[SDDevSaveDefine_DA.Length];

                for (int item = 0; item < SMDevSaveDefine_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDevSaveDefine_DA[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                }

                for (int item = 0; item < SDDevSaveDefine_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDevSaveDefine_DA[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                }

                if (!ReadALL(bitDeviceList, wordDeviceList, ref bitValue, ref wordValue))
                {
                    return result;
                }

                for (int item = 0; item < bitValue.Length; item++)
                {
                    saveDevice.SMDevSave_DA[item] = bitValue[item];
                }

                for (int item = 0; item < wordValue.Length; item++)
                {
                    saveDevice.SDDevSave_DA[item] = wordValue[item];
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDをADパラメータ初期化
        public OFFSETGAIN_RESULT InitilizeForAD(UInt32 selectCh = 0xFF)
        {
            // Writes the item and value pairs of SMDevInitilizeDefine_AD and
            // SDDevInitilizeDefine_AD to each selected channel in one batched write.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevInitilizeDefine_AD.Length];
                UInt16[] wordValue = new UInt16[SDDevInitilizeDefine_AD.Length];

                for (int item = 0; item < SMDevInitilizeDefine_AD.Length; item++)
                {
                    // Column 0 of a row is the item and column 1 its value; for example ScaleOver
                    // is written as 1 and AveProcessAssign as 0xC8 (200).
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDevInitilizeDefine_AD[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item] = (UInt16)SMDevInitilizeDefine_AD[item][1];
                }

                for (int item = 0; item < SDDevInitilizeDefine_AD.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDevInitilizeDefine_AD[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)SDDevInitilizeDefine_AD[item][1];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDをTIパラメータ初期化
        public OFFSETGAIN_RESULT InitializeForTI()
        {
            // TI defaults for every channel; TIChangeValue is not in these tables and keeps the
            // value ShiftMode's SetChangeAllow wrote.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevInitilizeDefine_TI.Length];
                UInt16[] wordValue = new UInt16[SDDevInitilizeDefine_TI.Length];

                for (int item = 0; item < SMDevInitilizeDefine_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDevInitilizeDefine_TI[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item] = (UInt16)SMDevInitilizeDefine_TI[item][1];
                }

                for (int item = 0; item < SDDevInitilizeDefine_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDevInitilizeDefine_TI[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)SDDevInitilizeDefine_TI[item][1];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDをDAパラメータ初期化
        public OFFSETGAIN_RESULT InitilizeForDA(UInt32 selectCh = 0xFF, UInt32 initCh = 1)
        {
            // The SM default table for DA is empty, so each batched write carries only the two SD
            // words, digital value and output range, both 0.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[SMDevInitilizeDefine_DA.Length];
                UInt16[] wordValue = new UInt16[SDDevInitilizeDefine_DA.Length];

                for (int item = 0; item < SMDevInitilizeDefine_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDevInitilizeDefine_DA[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item] = (UInt16)SMDevInitilizeDefine_DA[item][1];
                }

                for (int item = 0; item < SDDevInitilizeDefine_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDevInitilizeDefine_DA[item][0]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)SDDevInitilizeDefine_DA[item][1];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            //初期チャンネルの変換・出力を許可する
            result = SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, true, initCh);
            return result;
        }

        //単位装置のSM、SDのADパラメータを元に戻す
        public OFFSETGAIN_RESULT FinalizeForAD(UInt32 selectCh = 0xFF)
        {
            // Restores a snapshot in two passes: first every saved item except ADChangeValue, then
            // ADChangeValue per channel, so the change request returns to its saved state only
            // after the other settings are back.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            int changeNum;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                ST_SAVE_DEVICE_AD saveDevice = m_saveDeviceAD[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                // Needs a prior SaveDeviceValueForAD, since the arrays are null before it; the bit
                // array is one shorter because index 0 is written in the second pass.
                UInt16[] bitValue = new UInt16[saveDevice.SMDevSave_AD.Length - 1];
                UInt16[] wordValue = new UInt16[saveDevice.SDDevSave_AD.Length];

                // Starts at 1 because item 0 is ADChangeValue.
                for (int item = 1; item < saveDevice.SMDevSave_AD.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDevSaveDefine_AD[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item - 1] = (UInt16)saveDevice.SMDevSave_AD[item];
                }

                for (int item = 0; item < saveDevice.SDDevSave_AD.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SDDevice, (int)SDDevSaveDefine_AD[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)saveDevice.SDDevSave_AD[item];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            //AD変換値取り込み要求を最後に戻す
            changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.AD_SMDevice, (int)SMDEVICE_ITEM_AD.ADChangeValue);
            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                string addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeNum + ch * CHANNEL_INTERVAL);
                // Writes the saved ADChangeValue of each selected channel as a separate bit write.
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, m_saveDeviceAD[ch].SMDevSave_AD[0]))
                {
                    return result;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDのTIパラメータを元に戻す
        public OFFSETGAIN_RESULT FinalizeForTI()
        {
            // TI restore over every channel in the same two-pass order, with TIChangeValue last.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            int changeNum;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                ST_SAVE_DEVICE_TI saveDevice = m_saveDeviceTI[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[saveDevice.SMDevSave_TI.Length - 1];
                UInt16[] wordValue = new UInt16[saveDevice.SDDevSave_TI.Length];

                for (int item = 1; item < saveDevice.SMDevSave_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDevSaveDefine_TI[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item - 1] = (UInt16)saveDevice.SMDevSave_TI[item];
                }

                for (int item = 0; item < saveDevice.SDDevSave_TI.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDevSaveDefine_TI[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)saveDevice.SDDevSave_TI[item];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            //TI変換値取り込み要求を最後に戻す
            changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TIChangeValue);
            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, m_saveDeviceTI[ch].SMDevSave_TI[0]))
                {
                    return result;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        //単位装置のSM、SDのDAパラメータを元に戻す
        public OFFSETGAIN_RESULT FinalizeForDA(UInt32 selectCh = 0xFF)
        {
            // DA restore; the second pass writes DAChangeValue, while DAOutputValue is among the
            // first-pass bits.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            int changeNum;

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                ST_SAVE_DEVICE_DA saveDevice = m_saveDeviceDA[ch];
                string addr = "";
                int devNum = 0;
                List<string> bitDeviceList = new List<string>();
                List<string> wordDeviceList = new List<string>();
                UInt16[] bitValue = new UInt16[saveDevice.SMDevSave_DA.Length - 1];
                UInt16[] wordValue = new UInt16[saveDevice.SDDevSave_DA.Length];

                for (int item = 1; item < saveDevice.SMDevSave_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDevSaveDefine_DA[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum + ch * CHANNEL_INTERVAL);
                    bitDeviceList.Add(addr);
                    bitValue[item - 1] = (UInt16)saveDevice.SMDevSave_DA[item];
                }

                for (int item = 0; item < saveDevice.SDDevSave_DA.Length; item++)
                {
                    devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDevSaveDefine_DA[item]);
                    addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                    wordDeviceList.Add(addr);
                    wordValue[item] = (UInt16)saveDevice.SDDevSave_DA[item];
                }

                if (!WriteALL(bitDeviceList, wordDeviceList, bitValue, wordValue))
                {
                    return result;
                }
            }

            //DA変換値要求を最後に戻す
            changeNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SMDevice, (int)SMDEVICE_ITEM_DA.DAChangeValue);
            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                if ((selectCh & (1u << ch)) == 0)
                {
                    continue;
                }

                string addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, changeNum + ch * CHANNEL_INTERVAL);
                if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, m_saveDeviceDA[ch].SMDevSave_DA[0]))
                {
                    return result;
                }
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        public OFFSETGAIN_RESULT ChangeRangeSetting(int channel, int rangeSetting, UInt32 saveDigital, bool offsetChecked)
        {
            // Changes one DA channel's output range: switch its change and output bits on, write
            // digital value and range, switch them off, wait 500 ms, then store the analog output
            // as offset or gain.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            string addr = "";
            UInt32 value = 0;
            UInt32 selectCh = 0;

            // channel is an index; for channel 3 the mask is 1 << 3 = 8.
            selectCh |= 1u << channel;

            //変換を停止する
            result = SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, true, selectCh);
            // SetChangeAllow returns only SUCCESS or FAILURE, so comparing with FAILURE covers its
            // errors.
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                return result;
            }

            //デジタル値を書き込む
            int devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.DigitalValue);
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, saveDigital))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            //出力レンジを書き込む
            devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.OutputRange);
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, (UInt32)rangeSetting))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            //変換を再開する
            result = SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, true, selectCh);
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                return result;
            }

            Thread.Sleep(OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT);

            //アナログ出力値を読み込む
            devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.AnalogOutput);
            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            if (offsetChecked)
            {
                devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.OffsetValue);
            }
            else
            {
                devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.DA_SDDevice, (int)SDDEVICE_ITEM_DA.GainValue);
            }

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + channel * CHANNEL_INTERVAL);
            if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, value))
            {
                return OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;
        }

        public OFFSETGAIN_RESULT ChangeChannel(int channel)
        {
            // Switches on the change and output request bits of one DA channel; for channel 1 the
            // mask is 2.
            OFFSETGAIN_RESULT result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            UInt32 selectCh = 0;

            selectCh |= 1u << channel;
            result = SetChangeAllow(OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA, (UInt32)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, true, selectCh);
            if (OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == result)
            {
                return result;
            }

            result = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            return result;

        }

        /// <summary>
        /// デバイスアドレル文字列生成
        /// </summary>
        /// <returns>デバイスアドレル文字列</returns>
        private string BuildDeviceString(List<string> device)
        {

            // Joins names with a NUL character, so SM6301 and SM6304 become SM6301, NUL, SM6304 in
            // one string; an empty list gives an empty string.
            return string.Join(((char)0).ToString(),device);
        }
        #endregion

        #region privates

        //デストラクタ
        ~OffsetGainCabHandler()
        {
            // Releases the client when the handler is collected; the m_disposed check makes a
            // repeated release do nothing.
            DisposeDzClient();
        }

        //Disposeメソッド
        public void DisposeDzClient()
        {
            // m_disposed starts true, so calling this before any client exists does nothing.
            if (m_disposed)
            {
                return;
            }

            ((UnitToolCommonOperationControllerFXVProxy)m_dzClient).Dispose();
            // Clearing the field lets the next GetCabClient create a new client.
            m_dzClient = null;
            m_disposed = true;
        }

        #endregion

        /// <summary>
        /// システム情報を確認する
        /// </summary>
        private bool CheckSysInfoData()
        {
            // Confirms the selected adapter is still present with the same unit code: close,
            // rescan the adapter list, compare by m_ADPNo, then reopen.
            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }

            if (!Close())
            {
                return false;
            }

            List<ST_ANALOG_ADP_UNIT_INFO> stADPUnitInfo = new List<ST_ANALOG_ADP_UNIT_INFO>();
            if (!GetAnalogADPSystemInfoData(ref stADPUnitInfo))
            {
                return false;
            }

            // Also rejects m_ADPNo left at 0xFFFF by a failed selection.
            if (stADPUnitInfo.Count <= m_ADPNo)
            {
                ShowErrorMessage(MSG_ID_UNIT_NOT_FOUND);
                return false;
            }

            // The code stored for the entry must equal the client's current unit code.
            if (stADPUnitInfo[m_ADPNo].wProperCode != GetProperCode())
            {
                ShowErrorMessage(MSG_ID_UNIT_NOT_FOUND);
                return false;
            }

            // The failures above return with the channel still closed.
            if (!Open())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CPUタイプ名を取得する
        /// </summary>
        public bool GetCpuTypeName(out string cpuTypeName)
        {
            // Reads a support field and an ASCII type name from the system information block, with
            // the channel closed during the two client reads.
            string typeName = "";
            byte[] sysInfoData = null;
            int dataSize = -1;

            cpuTypeName = "";

            GetCabClient();
            if (m_dzClient == null)
            {
                return false;
            }

            try
            {
                if (!Close())
                {
                    return false;
                }

                //データサイズを取得する
                int errorCode = 0;
                // The first call, with a null buffer and dataSize -1, reports the size; the second
                // call fills a buffer of that size.
                if (!m_dzClient.GetSystemInformationData((UInt16)SYSTEM_INFO_SUPPORT_TYPE_NAME_ADDRESS, 0, ref dataSize, ref sysInfoData, ref errorCode))
                {
                    ShowErrorMessage(MSG_ID_SYSINFO_ERROR);
                    return false;
                }

                sysInfoData = new byte[dataSize];
                if (!m_dzClient.GetSystemInformationData((UInt16)SYSTEM_INFO_SUPPORT_TYPE_NAME_ADDRESS, 0, ref dataSize, ref sysInfoData, ref errorCode))
                {
                    ShowErrorMessage(MSG_ID_SYSINFO_ERROR);
                    return false;
                }

                // Reopened before the data is parsed; an exception raised before this line leaves
                // the channel closed.
                if (!Open())
                {
                    return false;
                }

                //型名文字列のサポートを確認する
                UInt16 supportInfo = BitConverter.ToUInt16(sysInfoData, SYSTEM_INFO_SUPPORT_TYPE_NAME_OFFSET);
                // Bit 0x10 of the 16-bit field at byte 4 must be set for the name to be read.
                if ((SYSTEM_INFO_SUPPORT_TYPE_NAME_VALUE & supportInfo) == 0)
                {
                    ShowErrorMessage(MSG_ID_SYSINFO_ERROR);
                    return false;
                }

                byte[] typeNameData = new byte[SYSTEM_INFO_TYPE_NAME_SIZE];
                Array.Copy(sysInfoData, SYSTEM_INFO_TYPE_NAME_OFFSET, typeNameData, 0, SYSTEM_INFO_TYPE_NAME_SIZE);
                // 18 bytes from offset 40 are decoded as ASCII, then NUL padding and surrounding
                // white space are trimmed.
                typeName = Encoding.ASCII.GetString(typeNameData);
                typeName = typeName.Trim('\0');
                cpuTypeName = typeName.Trim();
            }
            catch
            {
                // Any exception, such as a block too short for these offsets, ends in the same
                // error message and a false result.
                ShowErrorMessage(MSG_ID_SYSINFO_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 単位装置の型番を取得する
        /// </summary>
        public UInt32 GetProperCode()
        {
            // 0 when no client could be created; RegisterOffsetGain and ShowUnitSelectDlg compare
            // this value with fixed unit codes.
            UInt32 properCode = 0;

            GetCabClient();
            if (m_dzClient != null)
            {
                properCode = m_dzClient.GetProperCode();
            }

            return properCode;
        }

        /// <summary>
        /// 単位装置のレンジ設定を取得する
        /// </summary>
        /// <param name="arysRangeMode">レンジ設定</param>
        public bool GetRangeMode(ref UInt16[] arysRangeMode)
        {
            // Reads the RTDTypeSet word of each channel into arysRangeMode, which needs at least
            // m_ChannelNum entries; a failed read returns false with earlier entries already
            // filled.
            int devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SDDevice, (int)SDDEVICE_ITEM_TI.RTDTypeSet);

            for (int ch = 0; ch < m_ChannelNum; ch++)
            {
                string addr = "";
                UInt32 value = 0;

                addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SD, devNum + ch * CHANNEL_INTERVAL);
                if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref value))
                {
                    return false;
                }

                arysRangeMode[ch] = (UInt16)value;
            }

            return true;
        }

        /// <summary>
        /// 温度設定を取得する
        /// </summary>
        /// <param name="temperatureKind">温度単位</param>
        public bool GetTemperatureKind(out UInt16 temperatureKind)
        {
            // The temperature unit is one bit per unit, addressed without a channel offset.
            int devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TemperatureKindSet);
            string addr = "";
            UInt32 value = 0;

            temperatureKind = 0;

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum);
            if (!Read(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref value))
            {
                return false;
            }

            // Cached so RegisterOffsetGain can write the same unit back for the TI group.
            m_TemperatureKind = (UInt16)value;
            temperatureKind = m_TemperatureKind;
            return true;
        }

        /// <summary>
        /// 温度設定を設定する
        /// </summary>
        /// <param name="temperatureKind">温度単位</param>
        public bool SetTemperatureKind(UInt16 temperatureKind)
        {
            // Writes the bit only; m_TemperatureKind keeps its cached value.
            int devNum = GetDeviceNum(OFFSETGAIN_TABLE_TYPE.TI_SMDevice, (int)SMDEVICE_ITEM_TI.TemperatureKindSet);
            string addr = "";

            addr = GetDeviceAddr(OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_SM, devNum);
            if (!Write(OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, temperatureKind))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// インテリジェントCPUのシステム情報からADP情報を取得する
        /// </summary>
        /// <param name="stADPUnitSystemInfo">取得したADP情報</param>
        private bool GetAnalogADPSystemInfoData(ref List<ST_ANALOG_ADP_UNIT_INFO> stADPUnitSystemInfo)
        {
            // Uses m_dzClient without a null check; both callers obtain and test the client first.
            UInt16 slotNo = 0;
            UInt16 properCode = 0;
            byte[] sysInfoData = null;
            int dataSize = -1;
            int errorCode = 0;

            //データサイズを取得する
            if (!m_dzClient.GetSystemInformationData(SYSTEM_INFO_ADP_ADDRESS, 0, ref dataSize, ref sysInfoData, ref errorCode))
            {
                m_dzClient.ShowNaviErrorMessage();
                return false;
            }

            // The second call fills a buffer of the size reported by the first.
            sysInfoData = new byte[dataSize];
            if (!m_dzClient.GetSystemInformationData(SYSTEM_INFO_ADP_ADDRESS, 0, ref dataSize, ref sysInfoData, ref errorCode))
            {
                m_dzClient.ShowNaviErrorMessage();
                return false;
            }

            // ANALOG_ADP_Offset counts words, hence * 2: entries start at bytes 232, 240 and on up
            // to 272, six entries 8 bytes apart.
            UInt32 startPos = ANALOG_ADP_Offset * 2u;
            UInt32 endPos = startPos + ANALOG_ADP_COUNT * ANALOG_ADP_SIZE * 2;

            for (UInt32 pos = startPos; pos < endPos; pos += ANALOG_ADP_SIZE * 2)
            {
                // The scan stops once the 4 bytes read at pos do not fit in the returned data size.
                if (dataSize < pos + 4)
                {
                    break;
                }

                // Slot number at the start of the entry; 0 marks an empty entry, which is skipped.
                slotNo = BitConverter.ToUInt16(sysInfoData, (int)pos);
                if (slotNo == 0)
                {
                    continue;
                }

                ST_ANALOG_ADP_UNIT_INFO unitInfo;
                // Stored relative to ANALOG_ADP_START_SLOT_NO: a raw slot of 114 becomes 1, the
                // number compared with the client's adapter number.
                unitInfo.wSlotNo = (UInt16)(slotNo - ANALOG_ADP_START_SLOT_NO);

                //対象型番のみ登録する
                properCode = BitConverter.ToUInt16(sysInfoData, (int)pos + 2);
                // Only the five codes also offered in the selection dialog are kept; other entries
                // are skipped without touching the list.
                switch (properCode)
                {
                    case 0x6141:
                    case 0x6161:
                    case OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_PT:
                    case OFFSETGAIN_UNIT_SPECIFIC_CODE_TI_TC:
                    case OFFSETGAIN_UNIT_SPECIFIC_CODE_ADA:
                        break;
                    default:
                        continue;
                }

                unitInfo.wProperCode = properCode;
                // Appended to the caller's list, which is not cleared first, so both callers pass
                // a new list.
                stADPUnitSystemInfo.Add(unitInfo);
            }

            // Returns true even when nothing matched; an empty list then makes CheckSysInfoData
            // and ShowUnitSelectDlg report the unit as not found.
            return true;
        }
    }
}
