namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /**
    * @class NID
    * @brief 拡張属性IDの番号定義を提供する
    */
    public class NID
    {
        // * NID定義なし
        public static uint NoAssign = 0;
        // * NID定義なし

        // * ルートノード
        public static uint Root = 1;
        // * ルートノード

        // * 指定IDなし
        public static uint NoExist = 0xFFFFFFFF;
        // * 指定IDなし

        // * IOユニット設定
        public static uint UnitIOSetting = 100;
        // * IOユニット設定

        // * IO構成
        public static uint IOLayout = 101;
        // * IO構成

        // * 基本ベースNo.
        public static uint IOL_BaseNo = 102;
        // * 基本ベースNo.

        // * スロット位置
        public static uint IOL_SlotPosition = 103;
        // * スロット位置

        // * 横付け配置アドレス
        public static uint IOL_Address = 104;
        // * 横付け配置アドレス

        // * 占有ユニット
        public static uint IOL_OccupationPoint = 105;
        // * 占有ユニット

        // * 占有スロット
        public static uint IOL_OccupationSlot = 106;
        // * 占有スロット

        // * 占有スロット数
        public static uint IOL_OccupationSlotCount = 107;
        // * 占有スロット数

        // * システム設定
        public static uint System_Setting = 10000;
        // * システム設定

        // * I/O設定
        public static uint IO_Setting = 11000;
        // * I/O設定

        // * 空きスロット点数設定
        public static uint IO_EmptySlotNum_Setting = 11100;
        // * 空きスロット点数設定

        // * 空きスロット点数
        public static uint IO_EmptySlotNum = 11101;
        // * 空きスロット点数

        // * ベース設定
        public static uint IO_BaseSetting = 11200;
        // * ベース設定

        // * ベース情報リスト
        public static uint IO_BaseInfoList = 11201;
        // * ベース情報リスト

        // * スロット設定
        public static uint IO_SlotSetting = 11300;
        // * スロット設定

        // * スロット情報リスト
        public static uint IO_SlotInfoList = 11301;
        // * スロット情報リスト

        // * 二重化グループ設定
        public static uint IO_RedundantGroupSetting = 11400;
        // * 二重化グループ設定

        // * 二重化グループ情報リスト
        public static uint IO_RedundantGroupInfoList = 11401;
        // * 二重化グループ情報リスト

        // * 同期設定
        public static uint Synchro_Setting = 12000;
        // * 同期設定

        // * 種類(同期マスタ設定)
        public static uint Synchro_Master_Setting_Kind = 12202;
        // * 種類(同期マスタ設定)

        // * スロットNo.
        public static uint Synchro_Master_Setting_SlotNo = 12203;
        // * スロットNo.

        // * ベースNo.
        public static uint Synchro_Master_Setting_BaseNo = 12204;
        // * ベースNo.

        // * 有効／無効(ユニット毎設定)
        public static uint Synchro_Unit_Setting_Validity = 12101;
        // * 有効／無効(ユニット毎設定)

        // * スロット0から15
        public static uint Synchro_Slot0to15 = 12106;
        // * スロット0から15

        // * スロット16から31
        public static uint Synchro_Slot16to31 = 12107;
        // * スロット16から31

        // * スロット32から47
        public static uint Synchro_Slot32to47 = 12108;
        // * スロット32から47

        // * スロット48から63
        public static uint Synchro_Slot48to63 = 12109;
        // * スロット48から63

        // * スロット64
        public static uint Synchro_Slot64 = 12110;
        // * スロット64

        // * 選択ユニット
        public static uint Synchro_Select_Unit = 12105;
        // * 選択ユニット

        // * サイクル設定(サイクルシステム時)
        public static uint Synchro_CycleSystem = 12102;
        // * サイクル設定(サイクルシステム時)

        // * サイクル設定(フリーサイクル時)
        public static uint Synchro_CycleFree = 12103;
        // * サイクル設定(フリーサイクル時)

        // * サイクル設定(サイクルモード時)
        public static uint Synchro_CycleMode = 12104;
        // * サイクル設定(サイクルモード時)

        // * CPUユニット設定
        public static uint MCpu = 13000;
        // * CPUユニット設定

        // * 内蔵ユニットデータ通信設定(マルチCPUデータ通信領域)
        public static uint MCpu_CpuComSetting = 13100;
        // * 内蔵ユニットデータ通信設定(マルチCPUデータ通信領域)

        // * 内蔵ユニットデータ通信設定(ユニットデータ領域)
        public static uint MCpu_UnitUnitData = 13101;
        // * 内蔵ユニットデータ通信設定(ユニットデータ領域)

        // * 内蔵ユニットデータ通信設定(周期データ領域)
        public static uint MCpu_PeriodicComAreaSetting = 13102;
        // * 内蔵ユニットデータ通信設定(周期データ領域)

        // * サイズ(マルチCPUデータ通信領域)
        public static uint MCpu_ComAreaTotalSize = 13103;
        // * サイズ(マルチCPUデータ通信領域)

        // * サイズ設定(第1CPU)
        public static uint MCpu_ComAreaSizeSetting_No1 = 13104;
        // * サイズ設定(第1CPU)

        // * サイズ設定(第2CPU)
        public static uint MCpu_ComAreaSizeSetting_No2 = 13105;
        // * サイズ設定(第2CPU)

        // * サイズ設定(第3CPU)
        public static uint MCpu_ComAreaSizeSetting_No3 = 13106;
        // * サイズ設定(第3CPU)

        // * サイズ設定(第4CPU)
        public static uint MCpu_ComAreaSizeSetting_No4 = 13107;
        // * サイズ設定(第4CPU)

        // * CPU周期データ通信設定
        public static uint MCpu_CpuPeriodicComSetting = 13200;
        // * CPU周期データ通信設定

        // * 周期データ通信機能
        public static uint MCpu_CpuPeriodicComUse_Validity = 13201;
        // * 周期データ通信機能

        // * 周期データ通信周期設定
        public static uint MCpu_PeriodicComCycleSetting = 13202;
        // * 周期データ通信周期設定

        // * 005msの周期データユニット設定
        public static uint MCpu_Periodic005msUnitSettig = 13203;
        // * 005msの周期データユニット設定

        // * 周期同期機能
        public static uint MCpu_AdjustUnitSyncFuncSetting = 13204;
        // * 周期同期機能

        // * 周期設定(005ms周期)
        public static uint MCpu_ComCycle005msPeriodicSetting = 13205;
        // * 周期設定(005ms周期)

        // * 周期設定(005ms周期以外)
        public static uint MCpu_ComCycleNot005msPeriodicSetting = 13206;
        // * 周期設定(005ms周期以外)

        // * 次周期データチェック設定
        public static uint MCpu_PeriodicNextCycleDataCheckSetting = 13207;
        // * 次周期データチェック設定

        // * ランモード設定(ローカルモード設定)
        public static uint MCpu_RunMode_Setting = 13300;
        // * ランモード設定(ローカルモード設定)

        // * CPU異常時の動作
        public static uint MCpu_CpuErr_Setting = 13301;
        // * CPU異常時の動作

        // * 第1CPU系の見間み指定
        public static uint MCpu_CpuErr_StopAllUnit_No1 = 13302;
        // * 第1CPU系の見間み指定

        // * 第2CPU系の見間み指定
        public static uint MCpu_CpuErr_StopAllUnit_No2 = 13303;
        // * 第2CPU系の見間み指定

        // * 第3CPU系の見間み指定
        public static uint MCpu_CpuErr_StopAllUnit_No3 = 13304;
        // * 第3CPU系の見間み指定

        // * 第4CPU系の見間み指定
        public static uint MCpu_CpuErr_StopAllUnit_No4 = 13305;
        // * 第4CPU系の見間み指定

        // * 起動同期設定
        public static uint MCpu_SyncLaunchSetting = 13306;
        // * 起動同期設定

        // * 第1CPU系同期制御機能設定
        public static uint MCpu_SyncLaunchSetting_No1 = 13307;
        // * 第1CPU系同期制御機能設定

        // * 第2CPU系同期制御機能設定
        public static uint MCpu_SyncLaunchSetting_No2 = 13308;
        // * 第2CPU系同期制御機能設定

        // * 第3CPU系同期制御機能設定
        public static uint MCpu_SyncLaunchSetting_No3 = 13309;
        // * 第3CPU系同期制御機能設定

        // * 第4CPU系同期制御機能設定
        public static uint MCpu_SyncLaunchSetting_No4 = 13310;
        // * 第4CPU系同期制御機能設定

        // * ループワークリレー設定
        public static uint MCpu_OutsideGroupSetting = 13400;
        // * ループワークリレー設定

        // * ループワークリレー設定
        public static uint MCpu_OutsideGroupInSetting = 13401;
        // * ループワークリレー設定

        // * ループワークリレー設定
        public static uint MCpu_OutsideGroupOutSetting = 13402;
        // * ループワークリレー設定

        // * CPUユニット使用可能数
        public static uint MCpu_CpuCount = 13403;
        // * CPUユニット使用可能数

        // * リンクダイレクトデバイス
        public static uint PCSys_LinkedRecording = 3070;
        // * リンクダイレクトデバイス

        // * リンクダイレクトデバイス 設定
        public static uint PCSys_LinkedRecording_Availability = 3071;
        // * リンクダイレクトデバイス 設定

        // * システムラベルメモリ
        public static uint PCDev_MemoryCapacityLayout = 1000;
        // * システムラベルメモリ

        // * システムラベルメモリ容量
        public static uint PCDev_MemoryCapacity = 1001;
        // * システムラベルメモリ容量

        // * デバイスコメントメモリ
        public static uint PCDev_Device_Capa = 1002;
        // * デバイスコメントメモリ

        // * ラベルメモリ
        public static uint PCDev_Label_Capa = 1003;
        // * ラベルメモリ

        // * ラッチラベルメモリ
        public static uint PCDev_LatchLabel_Capa = 1004;
        // * ラッチラベルメモリ

        // * ファイルレジスタメモリ
        public static uint PCDev_FileStore_Capa = 1006;
        // * ファイルレジスタメモリ

        // * 安全デバイスメモリ
        public static uint PCDev_SafetyDevice_Capa = 1042;
        // * 安全デバイスメモリ

        // * 安全ラベルメモリ
        public static uint PCDev_SafetyLabel_Capa = 1040;
        // * 安全ラベルメモリ

        // * 入出力安全共有ラベル
        public static uint PCDev_SharedLabel_Capa = 1041;
        // * 入出力安全共有ラベル

        // * RUN中書込み(バッテリレス動作)設定
        public static uint Option_Battery_Setting = 2205;
        // * RUN中書込み(バッテリレス動作)設定

        // * 安全デバイスラベルメモリ容量
        public static uint PCDev_SafetyDeviceLabel_Capa = 1045;
        // * 安全デバイスラベルメモリ容量

        // * 拡張SRAM容量
        public static uint PCDev_EXSRAM_Capa = 1008;
        // * 拡張SRAM容量

        // * バッテリレス機能
        public static uint PCDev_Batteryless_Cassette_Setting = 6936;
        // * バッテリレス機能

        // * タイマ時間
        public static uint ENET_SimpleCPUComm_MonitoringTimer = 6937;
        // * タイマ時間

        // * タイマ時間の単位
        public static uint ENET_SimpleCPUComm_MonitoringTimer_Unit = 6938;
        // * タイマ時間の単位

        // * 参照メモリ情報
        public static uint PCDev_RefMemInfo = 1010;
        // * 参照メモリ情報

        // * リードライトキャッシュ容量
        public static uint PCDev_RefMemInfo_RDCapa = 1011;
        // * リードライトキャッシュ容量

        // * ラベルキャッシュ容量
        public static uint PCDev_RefMemInfo_LabelCapa = 1012;
        // * ラベルキャッシュ容量

        // * CPUユニット
        public static uint PCDev_BuiltinCPU_MemSize = 1013;
        // * CPUユニット

        // * 拡張機能ユニット
        public static uint PCDev_MemSize_EXSetExist = 1014;
        // * 拡張機能ユニット

        // * イベント履歴ファイル 第1領域
        public static uint PCDev_MemSize_Log1 = 1015;
        // * イベント履歴ファイル 第1領域

        // * イベント履歴ファイル 第2領域
        public static uint PCDev_MemSize_Log2 = 1016;
        // * イベント履歴ファイル 第2領域

        // * イベント履歴ファイル 第3領域
        public static uint PCDev_MemSize_Log3 = 1017;
        // * イベント履歴ファイル 第3領域

        // * イベント履歴ファイル 第4領域
        public static uint PCDev_MemSize_Log4 = 1018;
        // * イベント履歴ファイル 第4領域

        // * イベント履歴ファイル 第5領域
        public static uint PCDev_MemSize_Log5 = 1019;
        // * イベント履歴ファイル 第5領域

        // * イベント履歴ファイル 第6領域
        public static uint PCDev_MemSize_Log6 = 1020;
        // * イベント履歴ファイル 第6領域

        // * イベント履歴ファイル 第7領域
        public static uint PCDev_MemSize_Log7 = 1021;
        // * イベント履歴ファイル 第7領域

        // * イベント履歴ファイル 第8領域
        public static uint PCDev_MemSize_Log8 = 1022;
        // * イベント履歴ファイル 第8領域

        // * イベント履歴ファイル 第9領域
        public static uint PCDev_MemSize_Log9 = 1023;
        // * イベント履歴ファイル 第9領域

        // * イベント履歴ファイル 第10領域
        public static uint PCDev_MemSize_Log10 = 1024;
        // * イベント履歴ファイル 第10領域

        // * メモリダンプ
        public static uint PCDev_MemSize_MemDump = 1025;
        // * メモリダンプ

        // * リアルタイムモニタリング
        public static uint PCDev_MemSize_RealTimeMonitor = 1026;
        // * リアルタイムモニタリング

        // * イベント履歴ファイル 第1領域
        public static uint PCDev_MemSize_Log1_Validity = 1030;
        // * イベント履歴ファイル 第1領域

        // * イベント履歴ファイル 第2領域
        public static uint PCDev_MemSize_Log2_Validity = 1031;
        // * イベント履歴ファイル 第2領域

        // * イベント履歴ファイル 第3領域
        public static uint PCDev_MemSize_Log3_Validity = 1032;
        // * イベント履歴ファイル 第3領域

        // * イベント履歴ファイル 第4領域
        public static uint PCDev_MemSize_Log4_Validity = 1033;
        // * イベント履歴ファイル 第4領域

        // * イベント履歴ファイル 第5領域
        public static uint PCDev_MemSize_Log5_Validity = 1034;
        // * イベント履歴ファイル 第5領域

        // * イベント履歴ファイル 第6領域
        public static uint PCDev_MemSize_Log6_Validity = 1035;
        // * イベント履歴ファイル 第6領域

        // * イベント履歴ファイル 第7領域
        public static uint PCDev_MemSize_Log7_Validity = 1036;
        // * イベント履歴ファイル 第7領域

        // * イベント履歴ファイル 第8領域
        public static uint PCDev_MemSize_Log8_Validity = 1037;
        // * イベント履歴ファイル 第8領域

        // * イベント履歴ファイル 第9領域
        public static uint PCDev_MemSize_Log9_Validity = 1038;
        // * イベント履歴ファイル 第9領域

        // * イベント履歴ファイル 第10領域
        public static uint PCDev_MemSize_Log10_Validity = 1039;
        // * イベント履歴ファイル 第10領域

        // * グローバルラベル割付け単位
        public static uint LinkDirectDevice = 2216;
        // * グローバルラベル割付け単位

        // * 表示選択設定
        public static uint PCRas_LED = 3300;
        // * 表示選択設定

        // * モード別表示
        public static uint PCRas_LED_DispSet = 3301;
        // * モード別表示

        // * エラー時
        public static uint PCRas_LED_DispSet_Error = 3302;
        // * エラー時

        // * ユーザコード時
        public static uint PCRas_LED_DispSet_User = 3303;
        // * ユーザコード時

        // * バッテリ不足時
        public static uint PCRas_LED_DispSet_Battery = 3304;
        // * バッテリ不足時

        // * 語句選択表示
        public static uint PCRas_LED_DispSet_Function = 3305;
        // * 語句選択表示

        // * エラー時間継続時
        public static uint PCRas_LED_ContinueErr = 3306;
        // * エラー時間継続時

        // * 優先順位
        public static uint PCRas_LED_FuncPriority = 3316;
        // * 優先順位

        // * 優先順位設定
        public static uint PCRas_LED_FuncPriority_Setting = 3320;
        // * 優先順位設定

        // * 格納先
        public static uint PCRas_EventHistory_Drive = 3371;
        // * 格納先

        // * ファイル容量毎のファイル最大保存件数
        public static uint PCRas_EventHistory_SaveCount = 3372;
        // * ファイル容量毎のファイル最大保存件数

        // * プログラム割り込み実行時間監視時間
        public static uint PCRas_ErrorCheck_InterruptProgInterval = 3222;
        // * プログラム割り込み実行時間監視時間

        // * プログラム割り込み実行時間監視区間数
        public static uint PCRas_ErrorCheck_InterruptProgSection = 3223;
        // * プログラム割り込み実行時間監視区間数

        // * プログラム割り込みのサンプリングモニタ用タイム不足
        public static uint PCRas_ErrorRunMode_InterruptCPU = 3278;
        // * プログラム割り込みのサンプリングモニタ用タイム不足

        // * デバイス/ラベル 自動登録
        public static uint PCDev_DeviceLabel_DataCollect = 2218;
        // * デバイス/ラベル 自動登録

        // * デバイス/ラベル データの保存・読み出し
        public static uint PCRas_EventHistory_Save_DevLabel_Ops = 3375;
        // * デバイス/ラベル データの保存・読み出し

        // * ファイルレジスタの格納先/コメントファイル格納先の設定
        public static uint PCFileSetting = 3100;
        // * ファイルレジスタの格納先/コメントファイル格納先の設定

        // * ファイルレジスタ格納先
        public static uint PCF_Freg = 3101;
        // * ファイルレジスタ格納先

        // * ファイルレジスタファイル
        public static uint PCF_FregFile_Switch = 3102;
        // * ファイルレジスタファイル

        // * ファイルレジスタ格納先
        public static uint PCF_FregFile_Capa_Validity = 3103;
        // * ファイルレジスタ格納先

        // * ＦＲファイル最大点数
        public static uint PCF_FregFile_Capa = 3104;
        // * ＦＲファイル最大点数

        // * 格納先
        public static uint PCF_FregFile_Fname = 3105;
        // * 格納先

        // * スタートアップ時のデバイス内容要求設定
        public static uint PCF_InitDev = 3110;
        // * スタートアップ時のデバイス内容要求設定

        // * RUNモードとSTOPモードの相違時の値の格納について
        public static uint PCF_InitDev_StopRun = 3111;
        // * RUNモードとSTOPモードの相違時の値の格納について

        // * デバイス設定
        public static uint DevSetting = 2000;
        // * デバイス設定

        // * デバイスアドレス一覧
        public static uint DevRangeList = 2001;
        // * デバイスアドレス一覧

        // * Mデバイス
        public static uint DevRangeM = 2002;
        // * Mデバイス

        // * Lデバイス
        public static uint DevRangeL = 2003;
        // * Lデバイス

        // * Fデバイス
        public static uint DevRangeF = 2004;
        // * Fデバイス

        // * Vデバイス
        public static uint DevRangeV = 2005;
        // * Vデバイス

        // * Sデバイス
        public static uint DevRangeS = 2006;
        // * Sデバイス

        // * Xデバイス
        public static uint DevRangeX = 2007;
        // * Xデバイス

        // * Yデバイス
        public static uint DevRangeY = 2008;
        // * Yデバイス

        // * Bデバイス
        public static uint DevRangeB = 2009;
        // * Bデバイス

        // * SBデバイス
        public static uint DevRangeSB = 2010;
        // * SBデバイス

        // * Dデバイス
        public static uint DevRangeD = 2011;
        // * Dデバイス

        // * Wデバイス
        public static uint DevRangeW = 2012;
        // * Wデバイス

        // * SWデバイス
        public static uint DevRangeSW = 2013;
        // * SWデバイス

        // * Tデバイス
        public static uint DevRangeT = 2014;
        // * Tデバイス

        // * Cデバイス
        public static uint DevRangeC = 2015;
        // * Cデバイス

        // * STデバイス
        public static uint DevRangeST = 2016;
        // * STデバイス

        // * LTデバイス
        public static uint DevRangeLT = 2017;
        // * LTデバイス

        // * LCデバイス
        public static uint DevRangeLC = 2018;
        // * LCデバイス

        // * LSTデバイス
        public static uint DevRangeLST = 2019;
        // * LSTデバイス

        // * Rデバイス
        public static uint DevRangeR = 2020;
        // * Rデバイス

        // * 安全Xデバイス
        public static uint DevRangeSafetyX = 2051;
        // * 安全Xデバイス

        // * 安全Yデバイス
        public static uint DevRangeSafetyY = 2052;
        // * 安全Yデバイス

        // * ローカルデバイスアドレス一覧
        public static uint LocalDev_RangeList = 2030;
        // * ローカルデバイスアドレス一覧

        // * メモリ退避先
        public static uint Latch_IntervalSet_MemoryEvacRet = 2043;
        // * メモリ退避先

        // * 時間 [秒]
        public static uint Latch_IntervalSet_Time_SD = 2044;
        // * 時間 [秒]

        // * 安全ローカルデバイスアドレス割付一覧
        public static uint SafetyLocalDev_RangeList = 2060;
        // * 安全ローカルデバイスアドレス割付一覧

        // * ラッチ対象デバイスアドレス一覧
        public static uint Latch_RangeList = 2045;
        // * ラッチ対象デバイスアドレス一覧

        // * インデックス修飾
        public static uint DevIndexRegister = 2100;
        // * インデックス修飾

        // * Zデバイス割付け範囲（上限）
        public static uint DevIndexReg_Z_Range = 2101;
        // * Zデバイス割付け範囲（上限）

        // * ローカルZデバイス割付け範囲（上限）
        public static uint DevIndexReg_Z_LocalRange = 2102;
        // * ローカルZデバイス割付け範囲（上限）

        // * ローカルZの先頭デバイス番号
        public static uint DevIndexReg_Z_LocalHeadNo = 2103;
        // * ローカルZの先頭デバイス番号

        // * LZデバイス割付け範囲（上限）
        public static uint DevIndexReg_LZ_Range = 2104;
        // * LZデバイス割付け範囲（上限）

        // * ローカルLZデバイス割付け範囲（上限）
        public static uint DevIndexReg_LZ_LocalRange = 2105;
        // * ローカルLZデバイス割付け範囲（上限）

        // * ローカルLZの先頭デバイス番号
        public static uint DevIndexReg_LZ_LocalHeadNo = 2106;
        // * ローカルLZの先頭デバイス番号

        // * ポインタ指定ローカルデバイス
        public static uint PointerSet_GlobalPoint = 2201;
        // * ポインタ指定ローカルデバイス

        // * 電源ON時の割付対象外デバイスの取り扱い
        public static uint PCF_DevStore_Initialize = 3118;
        // * 電源ON時の割付対象外デバイスの取り扱い

        // * デバイス書込み禁止領域設定
        public static uint DevWriteProhibitionList = 2213;
        // * デバイス書込み禁止領域設定

        // * CPU PID機能
        public static uint Cpu_PIDSetting = 9000;
        // * CPU PID機能

        // * PID機能
        public static uint CpuPID_PIDValidity = 9001;
        // * PID機能

        // * PID動作選択
        public static uint CpuPID_PIDMode = 9002;
        // * PID動作選択

        // * 逆動作設定
        public static uint CpuPID_ReverseDirectAction = 9003;
        // * 逆動作設定

        // * 目標値SV(定数)
        public static uint CpuPID_SetValueSV_ValueValidity = 9004;
        // * 目標値SV(定数)

        // * 目標値SV
        public static uint CpuPID_SetValueSV_Value = 9005;
        // * 目標値SV

        // * 目標値SV
        public static uint CpuPID_SetValueSV_Device = 9006;
        // * 目標値SV

        // * プロセス値PV
        public static uint CpuPID_ProcessValuePV_Device = 9009;
        // * プロセス値PV

        // * 操作出力値MV
        public static uint CpuPID_OutputValueMV_Device = 9012;
        // * 操作出力値MV

        // * 加熱側操作出力値MVh
        public static uint CpuPID_HeatingOutputValueMVh_Device = 9015;
        // * 加熱側操作出力値MVh

        // * 冷却側操作出力値MVc
        public static uint CpuPID_CoolingOutputValueMVc_Device = 9018;
        // * 冷却側操作出力値MVc

        // * 比例ゲインKP(定数)
        public static uint CpuPID_ProportionalGainKP_ValueValidity = 9019;
        // * 比例ゲインKP(定数)

        // * 比例ゲインKP
        public static uint CpuPID_ProportionalGainKP_Value = 9020;
        // * 比例ゲインKP

        // * 比例ゲインKP
        public static uint CpuPID_ProportionalGainKP_Device = 9021;
        // * 比例ゲインKP

        // * 加熱比例ゲインKPh(定数)
        public static uint CpuPID_HeatingProportionalGainKPh_ValueValidity = 9022;
        // * 加熱比例ゲインKPh(定数)

        // * 加熱比例ゲインKPh
        public static uint CpuPID_HeatingProportionalGainKPh_Value = 9023;
        // * 加熱比例ゲインKPh

        // * 加熱比例ゲインKPh
        public static uint CpuPID_HeatingProportionalGainKPh_Device = 9024;
        // * 加熱比例ゲインKPh

        // * 冷却比例ゲインKPc(定数)
        public static uint CpuPID_CoolingProportionalGainKPc_ValueValidity = 9025;
        // * 冷却比例ゲインKPc(定数)

        // * 冷却比例ゲインKPc
        public static uint CpuPID_CoolingProportionalGainKPc_Value = 9026;
        // * 冷却比例ゲインKPc

        // * 冷却比例ゲインKPc
        public static uint CpuPID_CoolingProportionalGainKPc_Device = 9027;
        // * 冷却比例ゲインKPc

        // * 積分時間TI(定数)
        public static uint CpuPID_IntegralTimeTI_ValueValidity = 9028;
        // * 積分時間TI(定数)

        // * 積分時間TI
        public static uint CpuPID_IntegralTimeTI_Value = 9029;
        // * 積分時間TI

        // * 積分時間TI
        public static uint CpuPID_IntegralTimeTI_Device = 9030;
        // * 積分時間TI

        // * 微分時間TD(定数)
        public static uint CpuPID_DerivativeTimeTD_ValueValidity = 9031;
        // * 微分時間TD(定数)

        // * 微分時間TD
        public static uint CpuPID_DerivativeTimeTD_Value = 9032;
        // * 微分時間TD

        // * 微分時間TD
        public static uint CpuPID_DerivativeTimeTD_Device = 9033;
        // * 微分時間TD

        // * サンプリング周期Ts(定数)
        public static uint CpuPID_SamplingTimeTs_ValueValidity = 9034;
        // * サンプリング周期Ts(定数)

        // * サンプリング周期Ts
        public static uint CpuPID_SamplingTimeTs_Value = 9035;
        // * サンプリング周期Ts

        // * サンプリング周期Ts
        public static uint CpuPID_SamplingTimeTs_Device = 9036;
        // * サンプリング周期Ts

        // * 制御出力周期(定数)
        public static uint CpuPID_ControlOutputCycle_ValueValidity = 9037;
        // * 制御出力周期(定数)

        // * 制御出力周期
        public static uint CpuPID_ControlOutputCycle_Value = 9038;
        // * 制御出力周期

        // * 制御出力周期
        public static uint CpuPID_ControlOutputCycle_Device = 9039;
        // * 制御出力周期

        // * 加熱制御出力周期(定数)
        public static uint CpuPID_HeatingControlOutputCycle_ValueValidity = 9040;
        // * 加熱制御出力周期(定数)

        // * 加熱制御出力周期
        public static uint CpuPID_HeatingControlOutputCycle_Value = 9041;
        // * 加熱制御出力周期

        // * 加熱制御出力周期
        public static uint CpuPID_HeatingControlOutputCycle_Device = 9042;
        // * 加熱制御出力周期

        // * 冷却制御出力周期(定数)
        public static uint CpuPID_CoolingControlOutputCycle_ValueValidity = 9043;
        // * 冷却制御出力周期(定数)

        // * 冷却制御出力周期
        public static uint CpuPID_CoolingControlOutputCycle_Value = 9044;
        // * 冷却制御出力周期

        // * 冷却制御出力周期
        public static uint CpuPID_CoolingControlOutputCycle_Device = 9045;
        // * 冷却制御出力周期

        // * 制御出力デバイス
        public static uint CpuPID_ControlOutput_Device = 9048;
        // * 制御出力デバイス

        // * 冷却制御出力デバイス
        public static uint CpuPID_CoolingControlOutput_Device = 9051;
        // * 冷却制御出力デバイス

        // * PID実行指令デバイス
        public static uint CpuPID_PIDExecutionCommand_Device = 9054;
        // * PID実行指令デバイス

        // * オートチューニング有効化デバイス
        public static uint CpuPID_AutoTuningValidity_Device = 9057;
        // * オートチューニング有効化デバイス

        // * PID実行状態デバイス
        public static uint CpuPID_PIDExecutionStatus_Device = 9060;
        // * PID実行状態デバイス

        // * オートチューニング実行状態デバイス
        public static uint CpuPID_AutoTuningExecutionStatus_Device = 9063;
        // * オートチューニング実行状態デバイス

        // * PIDエラー有無デバイス
        public static uint CpuPID_PIDErrorDisplay_Device = 9066;
        // * PIDエラー有無デバイス

        // * PIDエラーコードデバイス
        public static uint CpuPID_PIDErrorCode_Device = 9069;
        // * PIDエラーコードデバイス

        // * 感度調整設定(定数)
        public static uint CpuPID_AdjustSensitivitySetting_ValueValidity = 9070;
        // * 感度調整設定(定数)

        // * 感度調整設定
        public static uint CpuPID_AdjustSensitivitySetting_Value = 9071;
        // * 感度調整設定

        // * 感度調整設定
        public static uint CpuPID_AdjustSensitivitySetting_Device = 9072;
        // * 感度調整設定

        // * オーバーラップ帯(定数)
        public static uint CpuPID_OverlapDeadband_ValueValidity = 9073;
        // * オーバーラップ帯(定数)

        // * オーバーラップ帯
        public static uint CpuPID_OverlapDeadband_Value = 9074;
        // * オーバーラップ帯

        // * オーバーラップ帯
        public static uint CpuPID_OverlapDeadband_Device = 9075;
        // * オーバーラップ帯

        // * 自動手動モード切換え設定
        public static uint CpuPID_AutoManModSwitchingSetting_Device = 9078;
        // * 自動手動モード切換え設定

        // * 上限出力リミッタ値(定数)
        public static uint CpuPID_UpperOutputLimiter_ValueValidity = 9079;
        // * 上限出力リミッタ値(定数)

        // * 上限出力リミッタ値
        public static uint CpuPID_UpperOutputLimiter_Value = 9080;
        // * 上限出力リミッタ値

        // * 上限出力リミッタ値
        public static uint CpuPID_UpperOutputLimiter_Device = 9081;
        // * 上限出力リミッタ値

        // * 下限出力リミッタ値(定数)
        public static uint CpuPID_LowerOutputLimiter_ValueValidity = 9082;
        // * 下限出力リミッタ値(定数)

        // * 下限出力リミッタ値
        public static uint CpuPID_LowerOutputLimiter_Value = 9083;
        // * 下限出力リミッタ値

        // * 下限出力リミッタ値
        public static uint CpuPID_LowerOutputLimiter_Device = 9084;
        // * 下限出力リミッタ値

        // * 加熱側出力リミッタ値(定数)
        public static uint CpuPID_HeatingUpperLimiter_ValueValidity = 9085;
        // * 加熱側出力リミッタ値(定数)

        // * 加熱側出力リミッタ値
        public static uint CpuPID_HeatingUppeLimiter_Value = 9086;
        // * 加熱側出力リミッタ値

        // * 加熱側出力リミッタ値
        public static uint CpuPID_HeatingUppeLimiter_Device = 9087;
        // * 加熱側出力リミッタ値

        // * 冷却側出力リミッタ値(定数)
        public static uint CpuPID_CoolingUppeLimiter_ValueValidity = 9088;
        // * 冷却側出力リミッタ値(定数)

        // * 冷却側出力リミッタ値
        public static uint CpuPID_CoolingUppeLimiter_Value = 9089;
        // * 冷却側出力リミッタ値

        // * 冷却側出力リミッタ値
        public static uint CpuPID_CoolingUppeLimiter_Device = 9090;
        // * 冷却側出力リミッタ値

        // * 出力変化率リミッタ値(定数)
        public static uint CpuPID_OutputChangeRateLimiter_ValueValidity = 9091;
        // * 出力変化率リミッタ値(定数)

        // * 出力変化率リミッタ値
        public static uint CpuPID_OutputChangeRateLimiter_Value = 9092;
        // * 出力変化率リミッタ値

        // * 出力変化率リミッタ値
        public static uint CpuPID_OutputChangeRateLimiter_Device = 9093;
        // * 出力変化率リミッタ値

        // * 昇温判定フラグデバイス
        public static uint CpuPID_TempRiseJudgmentFlag_Device = 9096;
        // * 昇温判定フラグデバイス

        // * 昇温完了幅(定数)
        public static uint CpuPID_TempRiseCompletionRange_ValueValidity = 9097;
        // * 昇温完了幅(定数)

        // * 昇温完了幅
        public static uint CpuPID_TempRiseCompletionRange_Value = 9098;
        // * 昇温完了幅

        // * 昇温完了幅
        public static uint CpuPID_TempRiseCompletionRange_Device = 9099;
        // * 昇温完了幅

        // * 昇温完了時間(定数)
        public static uint CpuPID_TempRiseCompletionSoaktime_ValueValidity = 9100;
        // * 昇温完了時間(定数)

        // * 昇温完了時間
        public static uint CpuPID_TempRiseCompletionSoaktime_Value = 9101;
        // * 昇温完了時間

        // * 昇温完了時間
        public static uint CpuPID_TempRiseCompletionSoaktime_Device = 9102;
        // * 昇温完了時間

        // * 制御基準温度(定数)
        public static uint CpuPID_AmbientTempSetting_ValueValidity = 9103;
        // * 制御基準温度(定数)

        // * 制御基準温度
        public static uint CpuPID_AmbientTempSetting_Value = 9104;
        // * 制御基準温度

        // * 制御基準温度
        public static uint CpuPID_AmbientTempSetting_Device = 9105;
        // * 制御基準温度

        // * 二重化運転設定
        public static uint NPCRedundantSetting = 3700;
        // * 二重化運転設定

        // * 二重化動作モード
        public static uint NPCRed_OpeMode = 3701;
        // * 二重化動作モード

        // * STOPからの起動方向
        public static uint NPCRed_OpeMode_StandbySysWatch = 3702;
        // * STOPからの起動方向

        // * 待機側でのCPU出力動作
        public static uint NPCRed_OpeMode_StandbySysOut = 3703;
        // * 待機側でのCPU出力動作

        // * バックアップ動作モード
        public static uint NPCRed_OpeMode_BackupMode = 3704;
        // * バックアップ動作モード

        // * RUNからの復帰時の設定
        public static uint NPCRed_OpeMode_AutoMemCopy = 3705;
        // * RUNからの復帰時の設定

        // * トラッキング設定
        public static uint NPCRed_Tracking = 3706;
        // * トラッキング設定

        // * 信号フローメモリ
        public static uint NPCRed_Tracking_SignalFlowMemory = 3707;
        // * 信号フローメモリ

        // * デバイス詳細指定
        public static uint NPCRed_Tracking_DeviceDetail_Switch = 3708;
        // * デバイス詳細指定

        // * 自動反転転送
        public static uint NPCRed_Tracking_DeviceDetail_AutoForward = 3709;
        // * 自動反転転送

        // * トラッキング対象デバイスアドレス一覧
        public static uint NPCRed_Tracking_DeviceDetail_RangeList = 3710;
        // * トラッキング対象デバイスアドレス一覧

        // * 第1系制御運転設定
        public static uint NPCRed_OpeMode_ControlSysRun = 3712;
        // * 第1系制御運転設定

        // * タイマ値保証時間
        public static uint NID_PCRed_OpeMode_ControlSysRun_TimeOut_Setting = 3713;
        // * タイマ値保証時間

        // * 保証時間
        public static uint NPCRed_OpeMode_ControlSysRun_TimeOut = 3714;
        // * 保証時間

        // * キー操作時の動作
        public static uint NPCRed_OpeMode_ControlSysRun_KeyOperation = 3715;
        // * キー操作時の動作

        // * リレーを電源OFF時に保持しない設定
        public static uint NPCRed_OpeMode_ControlSysRun_InputRelaySetting = 3716;
        // * リレーを電源OFF時に保持しない設定

        // * リレー保持の有効／無効
        public static uint NPCRed_OpeMode_ControlSysRun_RelaySetting_Validity = 3717;
        // * リレー保持の有効／無効

        // * リレー(内部リレー(M)、リンクリレー(B))範囲
        public static uint NPCRed_OpeMode_ControlSysRun_RelaySetting = 3718;
        // * リレー(内部リレー(M)、リンクリレー(B))範囲

        // * 安全二重化/二重化モード設定
        public static uint NPCRed_OpeMode_SafetyBackupMode = 3719;
        // * 安全二重化/二重化モード設定

        // * 安全通信制御用リフレッシュ設定
        public static uint NPCRed_Tracking_SafetyControlData = 3720;
        // * 安全通信制御用リフレッシュ設定

        // * 遠隔I/O局の切離し設定
        public static uint NPCRed_OpeMode_CyclicData_ReceiptionWaitting = 3721;
        // * 遠隔I/O局の切離し設定

        // * 安全同期モード時の安全機能入力信号 OFF保持時間
        public static uint NPCRed_Safety_SafetyFunction_InOutHoldTime = 3892;
        // * 安全同期モード時の安全機能入力信号 OFF保持時間

        // * QCPU(Qモード)接続設定
        public static uint PCHead_HeadUnit = 4200;
        // * QCPU(Qモード)接続設定

        // * ネットワーク番号
        public static uint PCHead_NetWorkNo = 4201;
        // * ネットワーク番号

        // * ネットワーク番号設定方式
        public static uint PCHead_NetWorkNo_Validity = 4207;
        // * ネットワーク番号設定方式

        // * 局番
        public static uint PCHead_StationNo = 4202;
        // * 局番

        // * 局番設定方式
        public static uint PCHead_StationNo_Validity = 4208;
        // * 局番設定方式

        // * 動作モード
        public static uint PCHead_UnitActionMode = 4203;
        // * 動作モード

        // * デバイス転送
        public static uint PCHead_RemoteHeadDeviceTransfer = 4204;
        // * デバイス転送

        // * 回線種別
        public static uint PCHead_Redundant_CircuitKind = 4205;
        // * 回線種別

        // * 予備ユニット局番
        public static uint PCHead_Redundant_Station = 4206;
        // * 予備ユニット局番

        // * プログラム設定
        public static uint ProgramSetting = 3600;
        // * プログラム設定

        // * プログラム一覧 (PIO_PrgListRes)
        public static uint ProgramSetting_List = 3601;
        // * プログラム一覧 (PIO_PrgListRes)

        // * FB会社/機種/形名一覧 (PI_FBNameListReq)
        public static uint ProgramSetting_FBNameList = 3602;
        // * FB会社/機種/形名一覧 (PI_FBNameListReq)

        // * プログラム容量
        public static uint ProgramSetting_ProgramCapacity = 3603;
        // * プログラム容量

        // * テンポラリー領域
        public static uint ProgramSetting_FunctionTemporary = 3604;
        // * テンポラリー領域

        // * 詳細設定
        public static uint Cpu_OtherSetting = 3800;
        // * 詳細設定

        // * ルーティング設定
        public static uint CpuSetting_RoutingSetting = 3801;
        // * ルーティング設定

        // * マルチCPU間高速通信
        public static uint CpuSetting_MultiCpuSetting = 3805;
        // * マルチCPU間高速通信

        // * 【収集タイミング END処理実行時データの扱い】 [END]
        public static uint CpuSetting_MultiRefleshDev_END = 3810;
        // * 【収集タイミング END処理実行時データの扱い】 [END]

        // * 【第1CPU】
        public static uint CpuSetting_MultiRefleshDev_END_1 = 3811;
        // * 【第1CPU】

        // * 【第2CPU】
        public static uint CpuSetting_MultiRefleshDev_END_2 = 3812;
        // * 【第2CPU】

        // * 【第3CPU】
        public static uint CpuSetting_MultiRefleshDev_END_3 = 3813;
        // * 【第3CPU】

        // * 【第4CPU】
        public static uint CpuSetting_MultiRefleshDev_END_4 = 3814;
        // * 【第4CPU】

        // * 【収集タイミング 割り込みプログラム実行時データの扱い】 [I45]
        public static uint CpuSetting_MultiRefleshDev_I45 = 3820;
        // * 【収集タイミング 割り込みプログラム実行時データの扱い】 [I45]

        // * 【第1CPU】
        public static uint CpuSetting_MultiRefleshDev_I45_1 = 3821;
        // * 【第1CPU】

        // * 【第2CPU】
        public static uint CpuSetting_MultiRefleshDev_I45_2 = 3822;
        // * 【第2CPU】

        // * 【第3CPU】
        public static uint CpuSetting_MultiRefleshDev_I45_3 = 3823;
        // * 【第3CPU】

        // * 【第4CPU】
        public static uint CpuSetting_MultiRefleshDev_I45_4 = 3824;
        // * 【第4CPU】

        // * マルチCPU設定
        public static uint MulchCpuSetting = 3880;
        // * マルチCPU設定

        // * 自CPUに対するパラメータの内容
        public static uint MulchC_CpuSelfSetting = 3881;
        // * 自CPUに対するパラメータの内容

        // * 号機
        public static uint MulchC_CpuSelfSetting_No = 3882;
        // * 号機

        // * 動作操作の連動起動
        public static uint MulchC_CpuSelfSetting_LinkAction = 3883;
        // * 動作操作の連動起動

        // * CPU動作モード
        public static uint IOAllocate = 3900;
        // * CPU動作モード

        // * エラー時動作 CPU動作モード
        public static uint IOAlloc_ErrCPUOperationMode = 3901;
        // * エラー時動作 CPU動作モード
        
        // * 第 1
        public static uint IOAlloc_ErrCPUOperationMode_Slot01 = 3902;
        // * 第 1
        
        // * 第 2
        public static uint IOAlloc_ErrCPUOperationMode_Slot02 = 3903;
        // * 第 2
        
        // * 第 3
        public static uint IOAlloc_ErrCPUOperationMode_Slot03 = 3904;
        // * 第 3
        
        // * 第 4
        public static uint IOAlloc_ErrCPUOperationMode_Slot04 = 3905;
        // * 第 4
        
        // * 第 5
        public static uint IOAlloc_ErrCPUOperationMode_Slot05 = 3906;
        // * 第 5
        
        // * 第 6
        public static uint IOAlloc_ErrCPUOperationMode_Slot06 = 3907;
        // * 第 6
        
        // * 第 7
        public static uint IOAlloc_ErrCPUOperationMode_Slot07 = 3908;
        // * 第 7
        
        // * 第 8
        public static uint IOAlloc_ErrCPUOperationMode_Slot08 = 3909;
        // * 第 8
        
        // * 第 9
        public static uint IOAlloc_ErrCPUOperationMode_Slot09 = 3910;
        // * 第 9
        
        // * 第10
        public static uint IOAlloc_ErrCPUOperationMode_Slot10 = 3911;
        // * 第10
        
        // * 第11
        public static uint IOAlloc_ErrCPUOperationMode_Slot11 = 3912;
        // * 第11
        
        // * 第12
        public static uint IOAlloc_ErrCPUOperationMode_Slot12 = 3913;
        // * 第12
        
        // * 第13
        public static uint IOAlloc_ErrCPUOperationMode_Slot13 = 3914;
        // * 第13
        
        // * 第14
        public static uint IOAlloc_ErrCPUOperationMode_Slot14 = 3915;
        // * 第14
        
        // * 第15
        public static uint IOAlloc_ErrCPUOperationMode_Slot15 = 3916;
        // * 第15
        
        // * 第16
        public static uint IOAlloc_ErrCPUOperationMode_Slot16 = 3917;
        // * 第16
        
        // * 第17
        public static uint IOAlloc_ErrCPUOperationMode_Slot17 = 3918;
        // * 第17
        
        // * 第18
        public static uint IOAlloc_ErrCPUOperationMode_Slot18 = 3919;
        // * 第18
        
        // * 第19
        public static uint IOAlloc_ErrCPUOperationMode_Slot19 = 3920;
        // * 第19
        
        // * 第20
        public static uint IOAlloc_ErrCPUOperationMode_Slot20 = 3921;
        // * 第20
        
        // * 第21
        public static uint IOAlloc_ErrCPUOperationMode_Slot21 = 3922;
        // * 第21
        
        // * 第22
        public static uint IOAlloc_ErrCPUOperationMode_Slot22 = 3923;
        // * 第22
        
        // * 第23
        public static uint IOAlloc_ErrCPUOperationMode_Slot23 = 3924;
        // * 第23
        
        // * 第24
        public static uint IOAlloc_ErrCPUOperationMode_Slot24 = 3925;
        // * 第24
        
        // * 第25
        public static uint IOAlloc_ErrCPUOperationMode_Slot25 = 3926;
        // * 第25
        
        // * 第26
        public static uint IOAlloc_ErrCPUOperationMode_Slot26 = 3927;
        // * 第26
        
        // * 第27
        public static uint IOAlloc_ErrCPUOperationMode_Slot27 = 3928;
        // * 第27
        
        // * 第28
        public static uint IOAlloc_ErrCPUOperationMode_Slot28 = 3929;
        // * 第28
        
        // * 第29
        public static uint IOAlloc_ErrCPUOperationMode_Slot29 = 3930;
        // * 第29
        
        // * 第30
        public static uint IOAlloc_ErrCPUOperationMode_Slot30 = 3931;
        // * 第30
        
        // * 第31
        public static uint IOAlloc_ErrCPUOperationMode_Slot31 = 3932;
        // * 第31
        
        // * 第32
        public static uint IOAlloc_ErrCPUOperationMode_Slot32 = 3933;
        // * 第32
        
        // * 第33
        public static uint IOAlloc_ErrCPUOperationMode_Slot33 = 3934;
        // * 第33
        
        // * 第34
        public static uint IOAlloc_ErrCPUOperationMode_Slot34 = 3935;
        // * 第34
        
        // * 第35
        public static uint IOAlloc_ErrCPUOperationMode_Slot35 = 3936;
        // * 第35
        
        // * 第36
        public static uint IOAlloc_ErrCPUOperationMode_Slot36 = 3937;
        // * 第36
        
        // * 第37
        public static uint IOAlloc_ErrCPUOperationMode_Slot37 = 3938;
        // * 第37
        
        // * 第38
        public static uint IOAlloc_ErrCPUOperationMode_Slot38 = 3939;
        // * 第38
        
        // * 第39
        public static uint IOAlloc_ErrCPUOperationMode_Slot39 = 3940;
        // * 第39
        
        // * 第40
        public static uint IOAlloc_ErrCPUOperationMode_Slot40 = 3941;
        // * 第40
        
        // * 第41
        public static uint IOAlloc_ErrCPUOperationMode_Slot41 = 3942;
        // * 第41
        
        // * 第42
        public static uint IOAlloc_ErrCPUOperationMode_Slot42 = 3943;
        // * 第42
        
        // * 第43
        public static uint IOAlloc_ErrCPUOperationMode_Slot43 = 3944;
        // * 第43
        
        // * 第44
        public static uint IOAlloc_ErrCPUOperationMode_Slot44 = 3945;
        // * 第44
        
        // * 第45
        public static uint IOAlloc_ErrCPUOperationMode_Slot45 = 3946;
        // * 第45
        
        // * 第46
        public static uint IOAlloc_ErrCPUOperationMode_Slot46 = 3947;
        // * 第46
        
        // * 第47
        public static uint IOAlloc_ErrCPUOperationMode_Slot47 = 3948;
        // * 第47
        
        // * 第48
        public static uint IOAlloc_ErrCPUOperationMode_Slot48 = 3949;
        // * 第48
        
        // * 第49
        public static uint IOAlloc_ErrCPUOperationMode_Slot49 = 3950;
        // * 第49
        
        // * 第50
        public static uint IOAlloc_ErrCPUOperationMode_Slot50 = 3951;
        // * 第50
        
        // * 第51
        public static uint IOAlloc_ErrCPUOperationMode_Slot51 = 3952;
        // * 第51
        
        // * 第52
        public static uint IOAlloc_ErrCPUOperationMode_Slot52 = 3953;
        // * 第52
        
        // * 第53
        public static uint IOAlloc_ErrCPUOperationMode_Slot53 = 3954;
        // * 第53
        
        // * 第54
        public static uint IOAlloc_ErrCPUOperationMode_Slot54 = 3955;
        // * 第54
        
        // * 第55
        public static uint IOAlloc_ErrCPUOperationMode_Slot55 = 3956;
        // * 第55
        
        // * 第56
        public static uint IOAlloc_ErrCPUOperationMode_Slot56 = 3957;
        // * 第56
        
        // * 第57
        public static uint IOAlloc_ErrCPUOperationMode_Slot57 = 3958;
        // * 第57
        
        // * 第58
        public static uint IOAlloc_ErrCPUOperationMode_Slot58 = 3959;
        // * 第58
        
        // * 第59
        public static uint IOAlloc_ErrCPUOperationMode_Slot59 = 3960;
        // * 第59
        
        // * 第60
        public static uint IOAlloc_ErrCPUOperationMode_Slot60 = 3961;
        // * 第60
        
        // * 第61
        public static uint IOAlloc_ErrCPUOperationMode_Slot61 = 3962;
        // * 第61
        
        // * 第62
        public static uint IOAlloc_ErrCPUOperationMode_Slot62 = 3963;
        // * 第62
        
        // * 第63
        public static uint IOAlloc_ErrCPUOperationMode_Slot63 = 3964;
        // * 第63
        
        // * 第64
        public static uint IOAlloc_ErrCPUOperationMode_Slot64 = 3965;
        // * 第64
        
        // * ベースユニット


        // * ベース種別
        public static uint IOAlloc_ErrCPUOperationMode_Slot00 = 3966;
        // * ベース種別




        // * ネットワーク設定 (ネットワークユニット設定)
        public static uint MELSECNETUnit_Setting = 5000;
        // * ネットワーク設定 (ネットワークユニット設定)

        // * ユニット固有パラメータ (PIN_UnitParaRes)
        public static uint MNET_UnitParameter = 5001;
        // * ユニット固有パラメータ (PIN_UnitParaRes)

        // * 必須設定項目
        public static uint MNET_Indispensable_Setting = 5002;
        // * 必須設定項目

        // * 局番情報
        public static uint MNET_StationKind = 5003;
        // * 局番情報

        // * ネットワークNo.
        public static uint MNET_NetworkNo = 5004;
        // * ネットワークNo.

        // * 総局台数
        public static uint MNET_TotalSlaveNum = 5005;
        // * 総局台数

        // * 局番設定方式
        public static uint MNET_StationNo_Switch = 5006;
        // * 局番設定方式

        // * 局番
        public static uint MNET_StationNo = 5007;
        // * 局番

        // * 予備設定項目
        public static uint MNET_Foundations_Setting = 5008;
        // * 予備設定項目

        // * 伝送経路設定
        public static uint MNET_TransmissionPath_Setting = 5009;
        // * 伝送経路設定

        // * 予備マスター局通信設定
        public static uint MNET_ConnectionSystemSet = 5010;
        // * 予備マスター局通信設定

        // * 設定応用機能
        public static uint MNET_Applied_Setting = 5011;
        // * 設定応用機能

        // * サイクリック伝送補助設定
        public static uint MNET_CyclicAssist_Setting = 5012;
        // * サイクリック伝送補助設定

        // * リンクスキャンタイム
        public static uint MNET_DataLinkScanTime = 5013;
        // * リンクスキャンタイム

        // * リンクスキャンモード
        public static uint MNET_LinkScanMode = 5014;
        // * リンクスキャンモード

        // * リンクスキャンタイム指定(定数)
        public static uint MNET_ConstLinkScanTime_Validity = 5015;
        // * リンクスキャンタイム指定(定数)

        // * リンクスキャンタイム指定
        public static uint MNET_ConstLinkScanTime = 5016;
        // * リンクスキャンタイム指定

        // * スタンバイ局機能設定
        public static uint MNET_StaUnitSecure = 5017;
        // * スタンバイ局機能設定

        // * スタンバイ局指定
        public static uint MNET_DefiniteTenseSecurity = 5018;
        // * スタンバイ局指定

        // * 1回のリンクスキャンにおける最大伝送回数(定数)
        public static uint MNET_MaxTransientNumber_Validity = 5019;
        // * 1回のリンクスキャンにおける最大伝送回数(定数)

        // * 1回のリンクスキャンにおける最大伝送回数
        public static uint MNET_MaxTransientNumber = 5020;
        // * 1回のリンクスキャンにおける最大伝送回数

        // * 入出力信号の保持機能設定
        public static uint MNET_InOutMaintenanceSet = 5021;
        // * 入出力信号の保持機能設定

        // * アナログ出力の保持設定
        public static uint MNET_CPUStop_Output = 5022;
        // * アナログ出力の保持設定

        // * 入出力信号の保持設定
        public static uint MNET_CPUErr_OutputData = 5023;
        // * 入出力信号の保持設定

        // * アナログ出力の保持設定
        public static uint MNET_DataLinkErr_InputData = 5024;
        // * アナログ出力の保持設定

        // * グループ番号
        public static uint MNET_GroupNo = 5025;
        // * グループ番号

        // * 動的ルーティング設定
        public static uint MNET_DynamicRoutingSet = 5026;
        // * 動的ルーティング設定

        // * IPアドレス設定
        public static uint MNET_IPAddressSetting = 5027;
        // * IPアドレス設定

        // * IPアドレス選択(TCP)
        public static uint MNET_IpAddress_InputType = 5037;
        // * IPアドレス選択(TCP)

        // * IPアドレス(TCP)
        public static uint MNET_IpAddress_Validity = 5038;
        // * IPアドレス(TCP)

        // * IPアドレス
        public static uint MNET_IpAddress = 5028;
        // * IPアドレス

        // * シリアル通信方式
        public static uint MNET_Communicate_mode = 5030;
        // * シリアル通信方式

        // * ネットワークパラメータ名
        public static uint MNET_ParameterName = 5031;
        // * ネットワークパラメータ名

        // * マスタ局リセット時の動作設定
        public static uint MNET_MasterResetActSet = 5032;
        // * マスタ局リセット時の動作設定

        // * 設定対象局選択
        public static uint MNET_SettingMode = 5033;
        // * 設定対象局選択

        // * 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(1系)) / ローカルデバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(2系))
        public static uint MNET_LXLYSetting1_IOMaster = 5034;
        // * 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(1系)) / ローカルデバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(2系))

        // * 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能不能局(1系)) / 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(2系))
        public static uint MNET_LXLYSetting2_IOMaster = 5035;
        // * 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能不能局(1系)) / 全デバイス初期化(CC-Link IE TSN 予備マスタ局機能可能局(2系))

        // * 未設定局を含む全局の応答監視時間
        public static uint MNET_SystemSwitchingScanTime = 5214;
        // * 未設定局を含む全局の応答監視時間

        // * 各局設定
        public static uint MNET_Composition_Setting = 5100;
        // * 各局設定

        // * ユニット局
        public static uint MNET_Composition_Setting_Unit = 5101;
        // * ユニット局

        // * スレーブ局(スリムタイプ)/局(小規模タイプ)<子局・拡張ユニット no.1>
        public static uint MNET_Composition_Setting_SliceIO_ExUnit = 5102;
        // * スレーブ局(スリムタイプ)/局(小規模タイプ)<子局・拡張ユニット no.1>

        // * リンクデバイス 各局設定
        public static uint MNET_RefleshSettingLink = 5110;
        // * リンクデバイス 各局設定

        // * リモートデバイス 各局設定
        public static uint MNET_RefleshSettingSBSW = 5120;
        // * リモートデバイス 各局設定

        // * 立ち上がりのみ更新
        public static uint MNET_InterruptSetting = 5130;
        // * 立ち上がりのみ更新

        // * 仮想リモート局設定
        public static uint MNET_MultiMasterFunc = 5140;
        // * 仮想リモート局設定

        // * 設定区分
        public static uint MNET_MultiMasterFunc_Type = 5141;
        // * 設定区分

        // * 仮想リモート局設定
        public static uint MNET_MultiMasterFuncSetting = 5142;
        // * 仮想リモート局設定

        // * 他局切断検出設定
        public static uint MNET_OtherStationEvent = 5150;
        // * 他局切断検出設定

        // * 予備マスタ局設定
        public static uint MNET_SubMasterSetting = 5151;
        // * 予備マスタ局設定

        // * 切り替え動作モード
        public static uint MNET_UnitActionMode = 5152;
        // * 切り替え動作モード

        public static uint MNET_LinkPointExtend = 5496;
        /// <summary>
        /// Identifier for picture data of the network unit. It sits in the 5800 range, apart from
        /// the 5000–5700 block holding most other MNET_ items, so do not assume MNET identifiers
        /// form one contiguous range.
        /// </summary>
        public static uint MNET_PictureData = 5800;
        /// <summary>
        /// Top node of the safety communication group. It and the next two fields take consecutive
        /// values, 5300 to 5302, so parent and child items can be told apart by their value.
        /// </summary>
        public static uint MNET_SafetyCommunication = 5300;
        /// <summary>
        /// Availability flag of the safety communication group, directly after its parent node at
        /// 5300.
        /// </summary>
        public static uint MNET_SafetyCommunicationAvailability = 5301;
        /// <summary>
        /// Detail setting of the safety communication group. It is the last of the three
        /// consecutive identifiers starting at 5300.
        /// </summary>
        public static uint MNET_SafetyCommunication_Setting = 5302;
        /// <summary>
        /// The B-suffixed station number, 5213, is a separate identifier from MNET_StationNo, 5007.
        /// Code addressing the second station number has to use this value, not the first.
        /// </summary>
        public static uint MNET_StationNoB = 5213;
        /// <summary>
        /// Port 1 address identifiers step by two: the IP address is 5503, the subnet mask 5505 and
        /// the default gateway 5507. The even values between them are not assigned in this class.
        /// </summary>
        public static uint MNET_Port1_IpAddress = 5503;
        /// <summary>
        /// Subnet mask of port 1, two above the port 1 IP address.
        /// </summary>
        public static uint MNET_Port1_SubnetMask = 5505;
        /// <summary>
        /// Default gateway of port 1, two above the port 1 subnet mask.
        /// </summary>
        public static uint MNET_Port1_DefaultGateway = 5507;
        /// <summary>
        /// The communication cycle identifiers run from 5551 to 5559, but they are not declared in
        /// value order. SystemTime, 5559, is declared between CycleFree, 5553, and CCIE, 5554, and
        /// 5556 is not used. Look them up by name; do not count them by position.
        /// </summary>
        public static uint MNET_CommunicationCycle_CycleMode = 5551;
        /// <summary>
        /// Communication cycle identifier used when the cycle system is selected, next to the cycle
        /// mode value 5551.
        /// </summary>
        public static uint MNET_CommunicationCycle_CycleSystem = 5552;
        /// <summary>
        /// Communication cycle identifier used for free cycle, 5553.
        /// </summary>
        public static uint MNET_CommunicationCycle_CycleFree = 5553;
        /// <summary>
        /// This is the highest value of the communication cycle group, 5559, even though it is
        /// declared fourth.
        /// </summary>
        public static uint MNET_CommunicationCycle_SystemTime = 5559;
        /// <summary>
        /// The CCIE cycle identifier, 5554, continues the numbering that the previous line left off
        /// at 5553.
        /// </summary>
        public static uint MNET_CommunicationCycle_CCIE = 5554;
        /// <summary>
        /// Field cycle identifier, 5555. The next declared value is 5557, so 5556 is skipped.
        /// </summary>
        public static uint MNET_CommunicationCycle_Field = 5555;
        /// <summary>
        /// Mid-speed multi cycle identifier. It is followed by the low-speed identifier at 5558,
        /// which is one higher.
        /// </summary>
        public static uint MNET_CommunicationCycle_MultiMidSpeed = 5557;
        /// <summary>
        /// Low-speed multi cycle identifier, directly below the system time value 5559.
        /// </summary>
        public static uint MNET_CommunicationCycle_MultiLowSpeed = 5558;
        /// <summary>
        /// Validity switch of the IP filter in the network security settings, in the 5600 range
        /// together with the partner device settings.
        /// </summary>
        public static uint MNET_Security_IPFilter_Validity = 5611;
        /// <summary>
        /// The ENET_ identifiers start in the 6100 range. The own-node IP address is 6103, two
        /// above the own-node setting node 6101 that is declared further down.
        /// </summary>
        public static uint ENET_OwnNode_IpAddress = 6103;
        /// <summary>
        /// Own-node communication validity. It is five above the own-node IP address.
        /// </summary>
        public static uint ENET_OwnNode_CommValidity = 6108;
        /// <summary>
        /// Station number used under the own-node communication validity setting. Its value, 6113,
        /// keeps it within the own-node 6100 range.
        /// </summary>
        public static uint ENET_OwnNode_CommValidity_Setting_StationNo = 6113;
        /// <summary>
        /// Ethernet operating mode, 6550. It differs from the network unit operating mode
        /// MNET_UnitActionMode, 5152, and from the common one NETCOMMON_UnitActionMode, 8005. Each
        /// unit family is addressed through its own identifier.
        /// </summary>
        public static uint ENET_UnitActionMode = 6550;
        /// <summary>
        /// Root of the Ethernet redundancy settings, 6600. The children declared after it fill the
        /// 6601–6663 range, but not in declaration order.
        /// </summary>
        public static uint ENET_RedundantSetting = 6600;
        /// <summary>
        /// Redundancy validity is 6603, while 6601 and 6602 are declared further down. Keep this in
        /// mind when searching the group by value.
        /// </summary>
        public static uint ENET_RedundantSetting_Validity = 6603;
        /// <summary>
        /// The system B IP address uses a validity/value pair: the switch is 6610 and the address
        /// is 6611, one above it.
        /// </summary>
        public static uint ENET_SystemB_IpAddress_Validity = 6610;
        /// <summary>
        /// Value paired with the validity switch 6610 that comes just before it.
        /// </summary>
        public static uint ENET_SystemB_IpAddress = 6611;
        /// <summary>
        /// The system B station number follows the same pairing: the switch is 6620 and the value
        /// is 6621.
        /// </summary>
        public static uint ENET_SystemB_StationNo_Validity = 6620;
        /// <summary>
        /// Value paired with the station number switch 6620.
        /// </summary>
        public static uint ENET_SystemB_StationNo = 6621;
        /// <summary>
        /// The control unit IP address also uses a switch/value pair, 6630 and 6631. Its input
        /// type, 6659, and its setting node, 6660, are declared further down.
        /// </summary>
        public static uint ENET_ControlUnit_IpAddress_Validity = 6630;
        /// <summary>
        /// Value paired with the control unit IP address switch 6630.
        /// </summary>
        public static uint ENET_ControlUnit_IpAddress = 6631;
        /// <summary>
        /// System B operating mode. Its value, 6601, is lower than several fields declared before
        /// it.
        /// </summary>
        public static uint ENET_SystemB_UnitActionMode = 6601;
        /// <summary>
        /// Port group settings of the redundancy group, 6602.
        /// </summary>
        public static uint ENET_PortGroupSettings = 6602;
        /// <summary>
        /// The cable disconnection timeout uses three consecutive identifiers: validity 6640, value
        /// 6641 and unit 6642. The value has to be read together with its unit.
        /// </summary>
        public static uint ENET_CableDisconnectionTimeout_Validity = 6640;
        /// <summary>
        /// Timeout value; the unit identifier one above it gives its unit.
        /// </summary>
        public static uint ENET_CableDisconnectionTimeout = 6641;
        /// <summary>
        /// Unit of the cable disconnection timeout value at 6641.
        /// </summary>
        public static uint ENET_CableDisconnectionTimeout_Unit = 6642;
        /// <summary>
        /// Validity of the system switching settings. The settings node itself is 6662 and is
        /// declared further down.
        /// </summary>
        public static uint ENET_SystemSwitchingSettings_Validity = 6650;
        /// <summary>
        /// List of user connections in the redundancy group, 6651.
        /// </summary>
        public static uint ENET_UserConnList = 6651;
        /// <summary>
        /// Node for the system connection entries. The port identifiers that follow use 6653 to
        /// 6657, with the simple CPU port at 6663.
        /// </summary>
        public static uint ENET_SystemConnection = 6652;
        /// <summary>
        /// Auto-open UDP port under the system connection node.
        /// </summary>
        public static uint ENET_SysConn_AutoOpenUDPPort = 6653;
        /// <summary>
        /// UDP port under the system connection node.
        /// </summary>
        public static uint ENET_SysConn_UDPPort = 6654;
        /// <summary>
        /// TCP port under the system connection node.
        /// </summary>
        public static uint ENET_SysConn_TCPPort = 6655;
        /// <summary>
        /// FTP port under the system connection node.
        /// </summary>
        public static uint ENET_SysConn_FTPPort = 6656;
        /// <summary>
        /// HTTP port under the system connection node. The next value, 6658, belongs to the input
        /// type identifiers, not to a port.
        /// </summary>
        public static uint ENET_SysConn_HTTPPort = 6657;
        /// <summary>
        /// The simple CPU communication port, 6663, is the highest value of this group, even though
        /// it is declared among the ports at 6653–6657.
        /// </summary>
        public static uint ENET_SysConn_SimpleCPUPort = 6663;
        /// <summary>
        /// Setting node of the control unit IP address. Its validity, 6630, value, 6631, and input
        /// type, 6659, are separate identifiers.
        /// </summary>
        public static uint ENET_ControlUnit_IpAddress_Setting = 6660;
        /// <summary>
        /// Setting node of the cable disconnection timeout. It is distinct from the validity, value
        /// and unit at 6640–6642.
        /// </summary>
        public static uint ENET_CableDisconnectionTimeout_Setting = 6661;
        /// <summary>
        /// Node of the system switching settings. Its validity switch is 6650.
        /// </summary>
        public static uint ENET_SystemSwitchingSettings = 6662;
        /// <summary>
        /// Input type of the system B IP address, 6658. It pairs with the address identifier 6611,
        /// not with a port identifier.
        /// </summary>
        public static uint ENET_SystemB_IpAddress_InputType = 6658;
        /// <summary>
        /// Input type of the control unit IP address, 6659, next to the system B input type 6658.
        /// </summary>
        public static uint ENET_ControlUnit_IpAddress_InputType = 6659;
        /// <summary>
        /// Ethernet connection setting, 6120. It is a different identifier from
        /// MNET_ConnectionSetting, 5620.
        /// </summary>
        public static uint ENET_ConnectionSetting = 6120;
        /// <summary>
        /// Unlike most fields, the communication port identifiers carry an NID_ prefix in their
        /// names. Their values, 6270 to 6273, are in the same numbering space as the other fields.
        /// </summary>
        public static uint NID_ENET_CommunicationPortSetting = 6270;
        /// <summary>
        /// UDP port of the communication port setting, one above its node 6270.
        /// </summary>
        public static uint NID_ENET_CommunicationPortSetting_UDP = 6271;
        /// <summary>
        /// TCP port of the communication port setting.
        /// </summary>
        public static uint NID_ENET_CommunicationPortSetting_TCP = 6272;
        /// <summary>
        /// Auto-open UDP port of the communication port setting. This is a different identifier
        /// from ENET_SysConn_AutoOpenUDPPort, 6653.
        /// </summary>
        public static uint NID_ENET_CommunicationPortSetting_AutoOpenUDP = 6273;
        /// <summary>
        /// Sensor solution setting node, 6274. Its availability switch is the next value.
        /// </summary>
        public static uint NID_ENET_iQ_Sensor_SolutionSetting = 6274;
        /// <summary>
        /// Availability of the sensor solution setting, one above its node.
        /// </summary>
        public static uint NID_ENET_iQ_Sensor_Solution_Availability = 6275;
        /// <summary>
        /// SLMP send command setting node, 6276. Its availability switch is the next value.
        /// </summary>
        public static uint NID_ENET_SLMPSND_CommandSetting = 6276;
        /// <summary>
        /// Availability of the SLMP send command setting, one above its node.
        /// </summary>
        public static uint NID_ENET_SLMPSND_Command_Availability = 6277;
        /// <summary>
        /// OPC UA unsecured connection setting, 6850.
        /// </summary>
        public static uint OPCUA_UnsecureConnection = 6850;
        /// <summary>
        /// The BNET_ identifiers use 6171 to 6174, inside the range of the Ethernet identifiers.
        /// The prefix, not the value range, tells the groups apart.
        /// </summary>
        public static uint BNET_Foundations_Setting = 6171;
        /// <summary>
        /// Availability of CC-Link IE Field Basic, one above the base setting node.
        /// </summary>
        public static uint BNET_CCIEFieldBasicAvailability = 6172;
        /// <summary>
        /// CC-Link IE Field Basic detail setting, 6173.
        /// </summary>
        public static uint BNET_CCIEFieldBasic_Setting = 6173;
        /// <summary>
        /// Per-station refresh setting of the BNET group. It is distinct from
        /// MNET_RefleshSettingLink, 5110, and CNET_RefleshSettingLink, 7012.
        /// </summary>
        public static uint BNET_RefleshSettingLink = 6174;

        // * 固有パラメータ
        public static uint MNET_StationInherentSetting = 5160;
        // * 固有パラメータ

        // * 伝送速度
        public static uint MNET_TransmissionSpeed = 5040;
        // * 伝送速度

        // * 機能切替のバージョンで設定
        public static uint MNET_StationInherentSetting_Validity = 5041;
        // * 機能切替のバージョンで設定

        // * 機能名称
        public static uint MNET_StationInherentSetting_Name = 5042;
        // * 機能名称

        // * 予約
        public static uint MNET_MaxScanResetActNumber = 5043;
        // * 予約

        // * 多重伝送
        public static uint MNET_MultiplexTransmisson = 5044;
        // * 多重伝送

        // * 管理局経由設定
        public static uint MNET_ThroughControllingStationSetting = 5045;
        // * 管理局経由設定

        // * ブロック送信データ保証
        public static uint MNET_BlockSendDataAssurance = 5046;
        // * ブロック送信データ保証

        // * ブロック受信データ保証
        public static uint MNET_BlockReceiveDataAssurance = 5047;
        // * ブロック受信データ保証

        // * 非同期伝送領域終了設定
        public static uint MNET_EndAsynchronousSetting = 5048;
        // * 非同期伝送領域終了設定

        // * 1スキャンあたりの最大伝送回数指定(定数)
        public static uint MNET_MaxScanTransientNumber_Validity = 5049;
        // * 1スキャンあたりの最大伝送回数指定(定数)

        // * 1スキャンあたりの最大伝送回数指定
        public static uint MNET_MaxScanTransientNumber = 5050;
        // * 1スキャンあたりの最大伝送回数指定

        // * 低速巡回周期送信設定
        public static uint MNET_LowSpeedCyclicTransmission_Setting = 5051;
        // * 低速巡回周期送信設定

        // * HistoryMonitor対象局のバージョンで設定
        public static uint MNET_FixedIntervalCycleSetting = 5052;
        // * HistoryMonitor対象局のバージョンで設定

        // * 1 年
        public static uint MNET_SystemTimerSetting1_Year = 5401;
        // * 1 年

        // * 1 月
        public static uint MNET_SystemTimerSetting1_Month = 5403;
        // * 1 月

        // * 1 日
        public static uint MNET_SystemTimerSetting1_Day = 5405;
        // * 1 日

        // * 1 時
        public static uint MNET_SystemTimerSetting1_Hour = 5407;
        // * 1 時

        // * 1 分
        public static uint MNET_SystemTimerSetting1_Minute = 5409;
        // * 1 分

        // * 1 秒
        public static uint MNET_SystemTimerSetting1_Second = 5411;
        // * 1 秒

        // * 2 年
        public static uint MNET_SystemTimerSetting2_Year = 5413;
        // * 2 年

        // * 2 月
        public static uint MNET_SystemTimerSetting2_Month = 5415;
        // * 2 月

        // * 2 日
        public static uint MNET_SystemTimerSetting2_Day = 5417;
        // * 2 日

        // * 2 時
        public static uint MNET_SystemTimerSetting2_Hour = 5419;
        // * 2 時

        // * 2 分
        public static uint MNET_SystemTimerSetting2_Minute = 5421;
        // * 2 分

        // * 2 秒
        public static uint MNET_SystemTimerSetting2_Second = 5423;
        // * 2 秒

        // * 3 年
        public static uint MNET_SystemTimerSetting3_Year = 5425;
        // * 3 年

        // * 3 月
        public static uint MNET_SystemTimerSetting3_Month = 5427;
        // * 3 月

        // * 3 日
        public static uint MNET_SystemTimerSetting3_Day = 5429;
        // * 3 日

        // * 3 時
        public static uint MNET_SystemTimerSetting3_Hour = 5431;
        // * 3 時

        // * 3 分
        public static uint MNET_SystemTimerSetting3_Minute = 5433;
        // * 3 分

        // * 3 秒
        public static uint MNET_SystemTimerSetting3_Second = 5435;
        // * 3 秒

        // * 4 年
        public static uint MNET_SystemTimerSetting4_Year = 5437;
        // * 4 年

        // * 4 月
        public static uint MNET_SystemTimerSetting4_Month = 5439;
        // * 4 月

        // * 4 日
        public static uint MNET_SystemTimerSetting4_Day = 5441;
        // * 4 日

        // * 4 時
        public static uint MNET_SystemTimerSetting4_Hour = 5443;
        // * 4 時

        // * 4 分
        public static uint MNET_SystemTimerSetting4_Minute = 5445;
        // * 4 分

        // * 4 秒
        public static uint MNET_SystemTimerSetting4_Second = 5447;
        // * 4 秒

        // * 5 年
        public static uint MNET_SystemTimerSetting5_Year = 5449;
        // * 5 年

        // * 5 月
        public static uint MNET_SystemTimerSetting5_Month = 5451;
        // * 5 月

        // * 5 日
        public static uint MNET_SystemTimerSetting5_Day = 5453;
        // * 5 日

        // * 5 時
        public static uint MNET_SystemTimerSetting5_Hour = 5455;
        // * 5 時

        // * 5 分
        public static uint MNET_SystemTimerSetting5_Minute = 5457;
        // * 5 分

        // * 5 秒
        public static uint MNET_SystemTimerSetting5_Second = 5459;
        // * 5 秒

        // * 6 年
        public static uint MNET_SystemTimerSetting6_Year = 5461;
        // * 6 年

        // * 6 月
        public static uint MNET_SystemTimerSetting6_Month = 5463;
        // * 6 月

        // * 6 日
        public static uint MNET_SystemTimerSetting6_Day = 5465;
        // * 6 日

        // * 6 時
        public static uint MNET_SystemTimerSetting6_Hour = 5467;
        // * 6 時

        // * 6 分
        public static uint MNET_SystemTimerSetting6_Minute = 5469;
        // * 6 分

        // * 6 秒
        public static uint MNET_SystemTimerSetting6_Second = 5471;
        // * 6 秒

        // * 7 年
        public static uint MNET_SystemTimerSetting7_Year = 5473;
        // * 7 年

        // * 7 月
        public static uint MNET_SystemTimerSetting7_Month = 5475;
        // * 7 月

        // * 7 日
        public static uint MNET_SystemTimerSetting7_Day = 5477;
        // * 7 日

        // * 7 時
        public static uint MNET_SystemTimerSetting7_Hour = 5479;
        // * 7 時

        // * 7 分
        public static uint MNET_SystemTimerSetting7_Minute = 5481;
        // * 7 分

        // * 7 秒
        public static uint MNET_SystemTimerSetting7_Second = 5483;
        // * 7 秒

        // * 8 年
        public static uint MNET_SystemTimerSetting8_Year = 5485;
        // * 8 年

        // * 8 月
        public static uint MNET_SystemTimerSetting8_Month = 5487;
        // * 8 月

        // * 8 日
        public static uint MNET_SystemTimerSetting8_Day = 5489;
        // * 8 日

        // * 8 時
        public static uint MNET_SystemTimerSetting8_Hour = 5491;
        // * 8 時

        // * 8 分
        public static uint MNET_SystemTimerSetting8_Minute = 5493;
        // * 8 分

        // * 8 秒
        public static uint MNET_SystemTimerSetting8_Second = 5495;
        // * 8 秒

        // * マスタ局ステーションメンバシップレジスタの設定機能が可能なバージョン
        public static uint MNET_StandbyStationCompatibleModule = 5209;
        // * マスタ局ステーションメンバシップレジスタの設定機能が可能なバージョン

        // * 切替え動作モード
        public static uint MNET_UnitActionModeB = 5210;
        // * 切替え動作モード

        // * 伝送速度
        public static uint MNET_TransmissionSpeed_Validity = 5211;
        // * 伝送速度

        // * 設定不要(定数)
        public static uint MNET_FixedIntervalCycleSetting_Validity = 5212;
        // * 設定不要(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Year_Validity = 5400;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Month_Validity = 5402;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Day_Validity = 5404;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Year_Validity = 5412;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Month_Validity = 5414;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Day_Validity = 5416;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Year_Validity = 5424;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Month_Validity = 5426;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Day_Validity = 5428;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Year_Validity = 5436;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Month_Validity = 5438;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Day_Validity = 5440;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Year_Validity = 5448;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Month_Validity = 5450;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Day_Validity = 5452;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Year_Validity = 5460;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Month_Validity = 5462;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Day_Validity = 5464;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Year_Validity = 5472;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Month_Validity = 5474;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Day_Validity = 5476;
        // * 日 機能バージョン(定数)

        // * 年 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Year_Validity = 5484;
        // * 年 機能バージョン(定数)

        // * 月 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Month_Validity = 5486;
        // * 月 機能バージョン(定数)

        // * 日 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Day_Validity = 5488;
        // * 日 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Hour_Validity = 5406;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Minute_Validity = 5408;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting1_Second_Validity = 5410;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Hour_Validity = 5418;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Minute_Validity = 5420;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting2_Second_Validity = 5422;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Hour_Validity = 5430;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Minute_Validity = 5432;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting3_Second_Validity = 5434;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Hour_Validity = 5442;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Minute_Validity = 5444;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting4_Second_Validity = 5446;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Hour_Validity = 5454;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Minute_Validity = 5456;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting5_Second_Validity = 5458;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Hour_Validity = 5466;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Minute_Validity = 5468;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting6_Second_Validity = 5470;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Hour_Validity = 5478;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Minute_Validity = 5480;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting7_Second_Validity = 5482;
        // * 秒 機能バージョン(定数)

        // * 時 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Hour_Validity = 5490;
        // * 時 機能バージョン(定数)

        // * 分 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Minute_Validity = 5492;
        // * 分 機能バージョン(定数)

        // * 秒 機能バージョン(定数)
        public static uint MNET_SystemTimerSetting8_Second_Validity = 5494;
        // * 秒 機能バージョン(定数)

        // * 相手機器設定
        public static uint MNET_ConnectionSetting = 5620;
        // * 相手機器設定

        // * [シーケンサ]接続先設定
        public static uint MNET_PictureData_Connection = 5621;
        // * [シーケンサ]接続先設定

        // * プログラム要求側オープン方式
        public static uint MNET_Connection_PrgOpenType = 5622;
        // * プログラム要求側オープン方式

        // * データ通信設定
        public static uint MNET_DataCommunication_Setting = 5623;
        // * データ通信設定

        // * ポート番号から変更する機能
        public static uint MNET_DataComm_TimerChange = 5624;
        // * ポート番号から変更する機能

        // * TCP遅延再送監視時間
        public static uint MNET_DataComm_TCPResend_Unit = 5625;
        // * TCP遅延再送監視時間

        // * TCP遅延再送監視時間
        public static uint MNET_DataComm_TCPResend_Val = 5626;
        // * TCP遅延再送監視時間

        // * TCP開始タイマ単位
        public static uint MNET_DataComm_StartPitch_Unit = 5627;
        // * TCP開始タイマ単位

        // * TCP開始タイマ値
        public static uint MNET_DataComm_StartPitch_Val = 5628;
        // * TCP開始タイマ値

        // * TCPパイプライン間隔タイマ単位
        public static uint MNET_DataComm_Pitch_Unit = 5629;
        // * TCPパイプライン間隔タイマ単位

        // * TCPパイプライン間隔タイマ値
        public static uint MNET_DataComm_Pitch_Val = 5630;
        // * TCPパイプライン間隔タイマ値

        // * TCPセグメント確認応答確認回数
        public static uint MNET_DataComm_ConfirmCount = 5631;
        // * TCPセグメント確認応答確認回数

        // * TCP応答監視タイマ単位
        public static uint MNET_DataComm_Response_Unit = 5632;
        // * TCP応答監視タイマ単位

        // * TCP応答監視タイマ値
        public static uint MNET_DataComm_Response_Val = 5633;
        // * TCP応答監視タイマ値

        // * TCPエラーによる通信中断ULP監視時間
        public static uint MNET_DataComm_TCPULP_Unit = 5634;
        // * TCPエラーによる通信中断ULP監視時間

        // * TCPエラーによる通信中断ULP監視値
        public static uint MNET_DataComm_TCPULP_Val = 5635;
        // * TCPエラーによる通信中断ULP監視値

        // * TCPエラーによる通信中断監視時間
        public static uint MNET_DataComm_TCPEnd_Unit = 5636;
        // * TCPエラーによる通信中断監視時間

        // * TCPエラーによる通信中断監視値
        public static uint MNET_DataComm_TCPEnd_Val = 5637;
        // * TCPエラーによる通信中断監視値

        // * TCPウインドウサイズ単位
        public static uint MNET_DataComm_TCPWnd_Unit = 5638;
        // * TCPウインドウサイズ単位

        // * TCPウインドウサイズ値
        public static uint MNET_DataComm_TCPWnd_Val = 5639;
        // * TCPウインドウサイズ値

        // * IP組立監視時間単位
        public static uint MNET_DataComm_IPBuild_Unit = 5640;
        // * IP組立監視時間単位

        // * IP組立監視時間
        public static uint MNET_DataComm_IPBuild_Val = 5641;
        // * IP組立監視時間

        // * ゲートウェイ設定
        public static uint MNET_Gateway_Setting = 5642;
        // * ゲートウェイ設定

        // * インターネットへのアクセス
        public static uint MNET_Gateway_ExceptDefault = 5643;
        // * インターネットへのアクセス

        // * IPアドレス選択(宛先ルータ)
        public static uint MNET_Gateway_IpAddress_InputType = 5644;
        // * IPアドレス選択(宛先ルータ)

        // * 宛先ルータ情報
        public static uint MNET_Gateway_RouterInfo = 5645;
        // * 宛先ルータ情報

        // * IPアドレス 宛先IPアドレス 1(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_1_Validity = 5646;
        // * IPアドレス 宛先IPアドレス 1(定数)

        // * IPアドレス 宛先IPアドレス 1
        public static uint MNET_Gateway_RouterInfo_IPAddr_1 = 5647;
        // * IPアドレス 宛先IPアドレス 1

        // * IPアドレス 宛先IPアドレス 2(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_2_Validity = 5648;
        // * IPアドレス 宛先IPアドレス 2(定数)

        // * IPアドレス 宛先IPアドレス 2
        public static uint MNET_Gateway_RouterInfo_IPAddr_2 = 5649;
        // * IPアドレス 宛先IPアドレス 2

        // * IPアドレス 宛先IPアドレス 3(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_3_Validity = 5650;
        // * IPアドレス 宛先IPアドレス 3(定数)

        // * IPアドレス 宛先IPアドレス 3
        public static uint MNET_Gateway_RouterInfo_IPAddr_3 = 5651;
        // * IPアドレス 宛先IPアドレス 3

        // * IPアドレス 宛先IPアドレス 4(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_4_Validity = 5652;
        // * IPアドレス 宛先IPアドレス 4(定数)

        // * IPアドレス 宛先IPアドレス 4
        public static uint MNET_Gateway_RouterInfo_IPAddr_4 = 5653;
        // * IPアドレス 宛先IPアドレス 4

        // * IPアドレス 宛先IPアドレス 5(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_5_Validity = 5654;
        // * IPアドレス 宛先IPアドレス 5(定数)

        // * IPアドレス 宛先IPアドレス 5
        public static uint MNET_Gateway_RouterInfo_IPAddr_5 = 5655;
        // * IPアドレス 宛先IPアドレス 5

        // * IPアドレス 宛先IPアドレス 6(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_6_Validity = 5656;
        // * IPアドレス 宛先IPアドレス 6(定数)

        // * IPアドレス 宛先IPアドレス 6
        public static uint MNET_Gateway_RouterInfo_IPAddr_6 = 5657;
        // * IPアドレス 宛先IPアドレス 6

        // * IPアドレス 宛先IPアドレス 7(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_7_Validity = 5658;
        // * IPアドレス 宛先IPアドレス 7(定数)

        // * IPアドレス 宛先IPアドレス 7
        public static uint MNET_Gateway_RouterInfo_IPAddr_7 = 5659;
        // * IPアドレス 宛先IPアドレス 7

        // * IPアドレス 宛先IPアドレス 8(定数)
        public static uint MNET_Gateway_RouterInfo_IPAddr_8_Validity = 5660;
        // * IPアドレス 宛先IPアドレス 8(定数)

        // * IPアドレス 宛先IPアドレス 8
        public static uint MNET_Gateway_RouterInfo_IPAddr_8 = 5661;
        // * IPアドレス 宛先IPアドレス 8

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 1(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_1_Validity = 5662;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 1(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 1
        public static uint MNET_Gateway_RouterInfo_SubAddr_1 = 5663;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 1

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 2(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_2_Validity = 5664;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 2(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 2
        public static uint MNET_Gateway_RouterInfo_SubAddr_2 = 5665;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 2

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 3(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_3_Validity = 5666;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 3(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 3
        public static uint MNET_Gateway_RouterInfo_SubAddr_3 = 5667;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 3

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 4(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_4_Validity = 5668;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 4(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 4
        public static uint MNET_Gateway_RouterInfo_SubAddr_4 = 5669;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 4

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 5(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_5_Validity = 5670;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 5(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 5
        public static uint MNET_Gateway_RouterInfo_SubAddr_5 = 5671;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 5

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 6(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_6_Validity = 5672;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 6(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 6
        public static uint MNET_Gateway_RouterInfo_SubAddr_6 = 5673;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 6

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 7(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_7_Validity = 5674;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 7(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 7
        public static uint MNET_Gateway_RouterInfo_SubAddr_7 = 5675;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 7

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 8(定数)
        public static uint MNET_Gateway_RouterInfo_SubAddr_8_Validity = 5676;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 8(定数)

        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 8
        public static uint MNET_Gateway_RouterInfo_SubAddr_8 = 5677;
        // * 宛先サブネットマスクパターン 宛先サブネットマスクパターン 8

        public static uint ENET_PictureData = 6800;
        /// <summary>
        /// Automatic startup of EtherNet/IP, 6951. It sits above the simple unit communication
        /// range, 6939–6945.
        /// </summary>
        public static uint ENET_EthernetIP_AutoStartup = 6951;
        /// <summary>
        /// Auto refresh setting, 6953. The value 6952 is not assigned in this class.
        /// </summary>
        public static uint ENET_AutoRefresh_Setting = 6953;

        // * TSN HUB設定
        public static uint MNET_TSN_HUB_Setting = 5562;
        // * TSN HUB設定

        // * クラスA局 最大送信データサイズ
        public static uint MNET_ClassA_SendMaxSizeSetting = 5563;
        // * クラスA局 最大送信データサイズ

        // * CPU内蔵モード時連結運転同期時刻設定方式
        public static uint MNET_SyncTime_Method = 5561;
        // * CPU内蔵モード時連結運転同期時刻設定方式

        public static uint NID_IO_SlotInfoList = 11301;

        // * 通知はデバイスなし
        public static uint NID_PCSys_IntS_I28 = 3025;
        // * 通知はデバイスなし

        // * 通知はデバイスあり
        public static uint NID_PCSys_IntS_I29 = 3027;
        // * 通知はデバイスあり

        // * 通知はデバイスなし（実行完了時にリフレッシュ）
        public static uint NID_PCSys_IntS_I30 = 3029;
        // * 通知はデバイスなし（実行完了時にリフレッシュ）

        // * 通知はデバイスあり（実行完了時にリフレッシュ）
        public static uint NID_PCSys_IntS_I31 = 3031;
        // * 通知はデバイスあり（実行完了時にリフレッシュ）

        // * I48 『入力状態設定』 NID_PCSys_IntS_I48
        public static uint NID_PCSys_IntS_I48 = 3033;
        // * I48 『入力状態設定』 NID_PCSys_IntS_I48

        // * I49 『入力状態設定』 NID_PCSys_IntS_I49
        public static uint NID_PCSys_IntS_I49 = 3035;
        // * I49 『入力状態設定』 NID_PCSys_IntS_I49

        // * 通知はデバイスなし 設定
        public static uint NID_PCSys_IntS_I28_Validity = 3024;
        // * 通知はデバイスなし 設定

        // * 通知はデバイスあり 設定（通知） NID_PCSys_IntS_I29
        public static uint NID_PCSys_IntS_I29_Validity = 3026;
        // * 通知はデバイスあり 設定（通知） NID_PCSys_IntS_I29

        // * 通知はデバイスなし（実行完了時にリフレッシュ） 設定
        public static uint NID_PCSys_IntS_I30_Validity = 3028;
        // * 通知はデバイスなし（実行完了時にリフレッシュ） 設定

        // * 通知はデバイスあり（実行完了時にリフレッシュ） 設定（通知）
        public static uint NID_PCSys_IntS_I31_Validity = 3030;
        // * 通知はデバイスあり（実行完了時にリフレッシュ） 設定（通知）

        // * I48 『入力状態設定』 NID_PCSys_IntS_I48_Validity
        public static uint NID_PCSys_IntS_I48_Validity = 3032;
        // * I48 『入力状態設定』 NID_PCSys_IntS_I48_Validity

        // * I49 『入力状態設定』 NID_PCSys_IntS_I49_Validity
        public static uint NID_PCSys_IntS_I49_Validity = 3034;
        // * I49 『入力状態設定』 NID_PCSys_IntS_I49_Validity

        // * 高速カウンタ
        public static uint NID_HSIO_Interrupt_Catch_X = 14778;
        // * 高速カウンタ

        // * X0<->X0
        public static uint NID_IATime_X0_X0 = 22452;
        // * X0<->X0

        // * X0<->X7
        public static uint NID_IATime_X0_X7 = 22459;
        // * X0<->X7

        // * X10<->X10
        public static uint NID_IATime_X10_X10 = 22461;
        // * X10<->X10

        // * X10<->X17
        public static uint NID_IATime_X10_X17 = 22468;
        // * X10<->X17

        // * レンジ指定
        public static uint NID_RefreshRange = 7204;
        // * レンジ指定

        // * 点数
        public static uint NID_BitNumber = 7209;
        // * 点数

        // * ワード数
        public static uint NID_WordNumber = 7211;
        // * ワード数

        // * 動作モード
        public static uint NID_LinkMode = 7221;
        // * 動作モード

        // * 点数
        public static uint NID_BitNumber_Parallel = 7225;
        // * 点数

        // * ワード数
        public static uint NID_WordNumber_Parallel = 7227;
        // * ワード数

        // * レンジ指定
        public static uint NID_Ex_RefreshRange = 7405;
        // * レンジ指定

        // * 点数
        public static uint NID_Ex_BitNumber = 7410;
        // * 点数

        // * ワード数
        public static uint NID_Ex_WordNumber = 7412;
        // * ワード数

        // * 動作モード
        public static uint NID_Ex_LinkMode = 7421;
        // * 動作モード

        // * 点数
        public static uint NID_Ex_BitNumber_Parallel = 7425;
        // * 点数

        // * ワード数
        public static uint NID_Ex_WordNumber_Parallel = 7427;
        // * ワード数

        // * 指定対象
        public static uint NID_PosData_One_JumpMNum1 = 14879;
        // * 指定対象

        // * 指定対象
        public static uint NID_PosData_Two_JumpMNum1 = 14890;
        // * 指定対象

        // * 指定対象
        public static uint NID_PosData_Three_JumpMNum1 = 14901;
        // * 指定対象

        // * 指定対象
        public static uint NID_PosData_Four_JumpMNum1 = 14912;
        // * 指定対象

        // * その他の設定
        public static uint ExPortSerial = 7401;
        // * その他の設定

        // * SFC設定
        public static uint SFCSetting = 4100;
        // * SFC設定

        // * プログラム起動方法
        public static uint SFCSetting_ProgramStartMode = 4101;
        // * プログラム起動方法

        // * 起動条件詳細
        public static uint SFCSetting_StartCondition = 4102;
        // * 起動条件詳細

        // * ブロック停止出力設定
        public static uint SFCSetting_BlockStopOutputMode = 4103;
        // * ブロック停止出力設定

        // * FX3U PLC用の下位互換命令黙殺設定
        public static uint SFCSetting_FX3ChangeMode = 4104;
        // * FX3U PLC用の下位互換命令黙殺設定

        // * プログラム制御フラグ有効化
        public static uint SFCSetting_ProgramAvailability = 4105;
        // * プログラム制御フラグ有効化

        public static uint PCSys_SummerTimeFlag = 3053;
        /// <summary>
        /// Date type of the summer time settings, one above the summer time flag 3053. The
        /// week-based and day-based start and end identifiers that follow run without gaps from
        /// 3055 to 3068.
        /// </summary>
        public static uint PCSys_DateType = 3054;
        /// <summary>
        /// Start month for the week-based rule. The week-based start group is 3055–3058, in the
        /// order month, week, day, time.
        /// </summary>
        public static uint PCSys_Week_MonthStart = 3055;
        /// <summary>
        /// Start week for the week-based rule.
        /// </summary>
        public static uint PCSys_Week_WeekStart = 3056;
        /// <summary>
        /// Start day for the week-based rule.
        /// </summary>
        public static uint PCSys_Week_DayStart = 3057;
        /// <summary>
        /// Start time for the week-based rule. It is the last identifier of the start group.
        /// </summary>
        public static uint PCSys_Week_TimeStart = 3058;
        /// <summary>
        /// The week-based end group, 3059–3062, uses the same order as the start group: month,
        /// week, day, time.
        /// </summary>
        public static uint PCSys_Week_MonthEnd = 3059;
        /// <summary>
        /// End week for the week-based rule.
        /// </summary>
        public static uint PCSys_Week_WeekEnd = 3060;
        /// <summary>
        /// End day for the week-based rule.
        /// </summary>
        public static uint PCSys_Week_DayEnd = 3061;
        /// <summary>
        /// End time for the week-based rule. The day-based group follows at 3063.
        /// </summary>
        public static uint PCSys_Week_TimeEnd = 3062;
        /// <summary>
        /// The day-based rule has no week field. Its start group is three identifiers, 3063–3065,
        /// in the order month, day, time.
        /// </summary>
        public static uint PCSys_Day_MonthStart = 3063;
        /// <summary>
        /// Start day for the day-based rule.
        /// </summary>
        public static uint PCSys_Day_DayStart = 3064;
        /// <summary>
        /// Start time for the day-based rule.
        /// </summary>
        public static uint PCSys_Day_TimeStart = 3065;
        /// <summary>
        /// The day-based end group, 3066–3068, uses the same order as its start group.
        /// </summary>
        public static uint PCSys_Day_MonthEnd = 3066;
        /// <summary>
        /// End day for the day-based rule.
        /// </summary>
        public static uint PCSys_Day_DayEnd = 3067;
        /// <summary>
        /// End time for the day-based rule. At 3068 it is the highest value of the summer time
        /// range and sits just below PCSys_SysInterruptSet_IndexRegister_EvacRet, 3069.
        /// </summary>
        public static uint PCSys_Day_TimeEnd = 3068;
        
        // * WEBサーバ機能 > 設定

        // * WEBサーバ機能 設定有効
        public static uint ENET_WEBSERVER_SettingAvailability = 6917;
        // * WEBサーバ機能 設定有効

        // * WEBサーバ機能 HTTPポート番号
        public static uint ENET_WEBSERVER_HTTP_PORT = 6918;
        // * WEBサーバ機能 HTTPポート番号

        // * WEBサーバ機能 アカウント設定
        public static uint ENET_WEBSERVER_AccountSetting = 6919;
        // * WEBサーバ機能 アカウント設定
        
        // * FTPクライアント機能 使用可否
        public static uint ENET_FTPClient_Use = 6901;
        // * FTPクライアント機能 使用可否

        // * DNS機能 使用可否
        public static uint ENET_DNS_Use = 6911;
        // * DNS機能 使用可否

        // * 内蔵ユニット用DB アクセス設定
        public static uint ENET_UnitInnerDB_AccessSetting = 6920;
        // * 内蔵ユニット用DB アクセス設定

        // * 内蔵ユニット用DB アクセス
        public static uint ENET_UnitInnerDB_Use = 6921;
        // * 内蔵ユニット用DB アクセス

        // * 内蔵ユニット用DB ログイン
        public static uint ENET_UnitInnerDB_Login = 6922;
        // * 内蔵ユニット用DB ログイン

        // * 内蔵ユニット用DB 詳細設定
        public static uint ENET_UnitInnerDB_DetailSetting = 6923;
        // * 内蔵ユニット用DB 詳細設定

        // * 内蔵ユニット用DB パスワード設定
        public static uint ENET_UnitInnerDB_PwdSetting = 6924;
        // * 内蔵ユニット用DB パスワード設定

        // * 内蔵ユニット用DB パスワードを隠す
        public static uint ENET_UnitInnerDB_PwdHide = 6925;
        // * 内蔵ユニット用DB パスワードを隠す

        // * 内蔵ユニット用DB 現在のパスワード
        public static uint ENET_UnitInnerDB_PwdCurrent = 6926;
        // * 内蔵ユニット用DB 現在のパスワード

        // * 内蔵ユニット用DB 新しいパスワード
        public static uint ENET_UnitInnerDB_PwdNew = 6927;
        // * 内蔵ユニット用DB 新しいパスワード

        // * 内蔵ユニット用DB 新しいパスワード（確認用）
        public static uint ENET_UnitInnerDB_PwdNewConfirm = 6928;
        // * 内蔵ユニット用DB 新しいパスワード（確認用）

        // * 内蔵ユニット用DB タイマー設定
        public static uint ENET_UnitInnerDB_TimerSetting = 6929;
        // * 内蔵ユニット用DB タイマー設定

        // * 内蔵ユニット用DB タイマー設定Messageタイマー
        public static uint ENET_UnitInnerDB_TimerMsg = 6930;
        // * 内蔵ユニット用DB タイマー設定Messageタイマー

        // * 内蔵ユニット用DB タイマー設定Connectionタイマー
        public static uint ENET_UnitInnerDB_TimerConn = 6931;
        // * 内蔵ユニット用DB タイマー設定Connectionタイマー

        public static uint CNET_StationKind = 7003;
        /// <summary>
        /// The CNET_ identifiers are in the 7000 range, but they are not declared in value order.
        /// Mode is 7004, declared after the station number at 7005.
        /// </summary>
        public static uint CNET_StationNo = 7005;
        /// <summary>
        /// Per-station refresh setting for CNET, 7012.
        /// </summary>
        public static uint CNET_RefleshSettingLink = 7012;
        /// <summary>
        /// Autodiscover setting for CNET, 7023.
        /// </summary>
        public static uint CNET_Autodiscover = 7023;
        /// <summary>
        /// CNET mode. Its value, 7004, falls between the station kind at 7003 and the station
        /// number at 7005.
        /// </summary>
        public static uint CNET_Mode = 7004;
        /// <summary>
        /// CNET setting mode. It carries the NID_ prefix, unlike the other CNET fields.
        /// </summary>
        public static uint NID_CNET_SettingMode = 7028;
        /// <summary>
        /// This field holds the same value, 1003, as PCDev_Label_Capa. Both names resolve to one
        /// identifier, so a lookup by value cannot tell which name was used.
        /// </summary>
        public static uint NID_PCDev_Label_Capa = 1003;
        /// <summary>
        /// This field holds the same value, 1004, as PCDev_LatchLabel_Capa, so the two names are
        /// interchangeable by value.
        /// </summary>
        public static uint NID_PCDev_LatchLabel_Capa = 1004;
        /// <summary>
        /// Device area identifier, 2210, in the same 2200 range as the device write protection
        /// list, 2213, and the link direct device, 2216.
        /// </summary>
        public static uint NID_DevArea_LO = 2210;
        /// <summary>
        /// The RUN prevention setting uses two consecutive identifiers: availability is 3392 and
        /// the allowed time is 3393. The time identifier goes with the availability switch.
        /// </summary>
        public static uint PCRas_RnSFOpeMode_RunPrevent_Availability = 3392;
        /// <summary>
        /// Allowed time that goes with the availability switch one below it.
        /// </summary>
        public static uint PCRas_RnSFOpeMode_RunPrevent_AllowedTime = 3393;
        /// <summary>
        /// Own-node setting node, 6101. The own-node IP address, 6103, and communication validity,
        /// 6108, declared higher up belong under it.
        /// </summary>
        public static uint ENET_OwnNode_Setting = 6101;
        /// <summary>
        /// Unlike the MNET gateway identifiers, which place each IP address and subnet mask side by
        /// side, these keep the two apart. The IP addresses step by two from 6412 to 6426, and the
        /// subnet masks step by two from 6431 to 6445. Entry n is 6410 + 2n for the address and
        /// 6429 + 2n for the mask; for example, entry 3 is 6416 and 6435.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_1 = 6412;
        /// <summary>
        /// Subnet mask of gateway entry 1, 6429 + 2 × 1 = 6431.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_1 = 6431;
        /// <summary>
        /// Gateway entry 2 address, 6410 + 2 × 2 = 6414.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_2 = 6414;
        /// <summary>
        /// Gateway entry 2 mask, 6429 + 2 × 2 = 6433.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_2 = 6433;
        /// <summary>
        /// Gateway entry 3 address, 6416.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_3 = 6416;
        /// <summary>
        /// Gateway entry 3 mask, 6435.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_3 = 6435;
        /// <summary>
        /// Gateway entry 4 address, 6418.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_4 = 6418;
        /// <summary>
        /// Gateway entry 4 mask, 6437.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_4 = 6437;
        /// <summary>
        /// Gateway entry 5 address, 6420.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_5 = 6420;
        /// <summary>
        /// Gateway entry 5 mask, 6439.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_5 = 6439;
        /// <summary>
        /// Gateway entry 6 address, 6422.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_6 = 6422;
        /// <summary>
        /// Gateway entry 6 mask, 6441.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_6 = 6441;
        /// <summary>
        /// Gateway entry 7 address, 6424.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_7 = 6424;
        /// <summary>
        /// Gateway entry 7 mask, 6443.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_7 = 6443;
        /// <summary>
        /// Gateway entry 8 address, 6426. It is the last address; the odd values between the
        /// addresses are not assigned in this class.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_IPAddr_8 = 6426;
        /// <summary>
        /// Gateway entry 8 mask, 6445. It is the last of the eight masks.
        /// </summary>
        public static uint ENET_Gateway_RouterInfo_SubAddr_8 = 6445;
        /// <summary>
        /// Type of the IP relation information, 6501. It sits just below the Ethernet operating
        /// mode, 6550.
        /// </summary>
        public static uint ENET_IPRelationInfo_Type = 6501;

        // * 簡易CPU間通信設定
        public static uint ENET_SimpleCPUComm_Setting = 6932;
        // * 簡易CPU間通信設定

        // * 簡易CPU間通信機能使用可否
        public static uint ENET_SimpleCPUCommAvailability = 6933;
        // * 簡易CPU間通信機能使用可否

        // * 簡易CPU間通信 各局リフレッシュ設定
        public static uint ENET_SimpleCPUCommSettingLink = 6934;
        // * 簡易CPU間通信 各局リフレッシュ設定

        // * 簡易ユニット間通信 設定
        public static uint ENET_SimpleDevComm_Setting = 6939;
        // * 簡易ユニット間通信 設定

        // * 簡易ユニット間通信機能使用可否
        public static uint ENET_SimpleDevComm_Availability = 6940;
        // * 簡易ユニット間通信機能使用可否

        // * 簡易ユニット間通信 リソース設定
        public static uint ENET_SimpleDevComm_ResourceSetting = 6941;
        // * 簡易ユニット間通信 リソース設定

        // * 簡易ユニット間通信 初期表示
        public static uint ENET_SimpleDevComm_InitialIndication = 6942;
        // * 簡易ユニット間通信 初期表示

        // * タイマ時間
        public static uint ENET_SimpleDevComm_MonitoringTimer = 6943;
        // * タイマ時間

        // * タイマ時間 単位
        public static uint ENET_SimpleDevComm_MonitoringTimer_Unit = 6944;
        // * タイマ時間 単位

        // * 簡易ユニット間通信 各局リフレッシュ設定
        public static uint ENET_SimpleDevComm_SettingLink = 6945;
        // * 簡易ユニット間通信 各局リフレッシュ設定

        // * Modbus/TCP > 外部装置との通信設定
        public static uint ENET_MODBUSTCP_Setting = 6180;
        // * Modbus/TCP > 外部装置との通信設定

        // * Modbus/TCP機能 使用可否
        public static uint ENET_MODBUSTCPAvailability = 6181;
        // * Modbus/TCP機能 使用可否

        // * モニタタイマ
        public static uint ENET_MODBUSTCP_MonitoringTimer = 6182;
        // * モニタタイマ

        // * モニタタイマ 単位
        public static uint ENET_MODBUSTCP_Unit = 6183;
        // * モニタタイマ 単位

        // * BACnet機能 > 設定
        public static uint ENET_BACnetSetting = 6700;
        // * BACnet機能 > 設定

        // * BACnet機能 機能
        public static uint ENET_BACnet_Validity = 6701;
        // * BACnet機能 機能

        // * BACnet機能 ネットワーク情報
        public static uint ENET_BACnet_NetworkInfo = 6702;
        // * BACnet機能 ネットワーク情報

        // * BACnet機能 BACnetネットワーク番号
        public static uint ENET_BACnet_NetworkNo = 6703;
        // * BACnet機能 BACnetネットワーク番号

        // * BACnet機能 BACnetデバイス設定
        public static uint ENET_BACnetDeviceSetting = 6704;
        // * BACnet機能 BACnetデバイス設定

        // * BACnet機能 デバイスオブジェクト インスタンス番号
        public static uint ENET_BACnetDevice_InstanceNo = 6705;
        // * BACnet機能 デバイスオブジェクト インスタンス番号

        // * BACnet機能 デバイスオブジェクト オブジェクト名称
        public static uint ENET_BACnetDevice_ObjectName = 6706;
        // * BACnet機能 デバイスオブジェクト オブジェクト名称

        // * BACnet機能 デバイスオブジェクト 仕様設定
        public static uint ENET_BACnetDevice_Specifications = 6707;
        // * BACnet機能 デバイスオブジェクト 仕様設定

        // * BACnet機能 デバイスオブジェクト I-Am/Who-is送信設定
        public static uint ENET_BACnetDevice_IAmSendSetting = 6708;
        // * BACnet機能 デバイスオブジェクト I-Am/Who-is送信設定

        // * BACnet機能 デバイスオブジェクト I-Am送信制御
        public static uint ENET_BACnetDevice_IAmSendControl = 6709;
        // * BACnet機能 デバイスオブジェクト I-Am送信制御

        // * BACnet機能 デバイスオブジェクト I-Am状態遷移時送信設定
        public static uint ENET_BACnetDevice_IAmOperationalChangeSendSet = 6710;
        // * BACnet機能 デバイスオブジェクト I-Am状態遷移時送信設定

        // * BACnet機能 デバイスオブジェクト I-Am定周期送信設定
        public static uint ENET_BACnetDevice_IAmFixedScanSend_Validity = 6711;
        // * BACnet機能 デバイスオブジェクト I-Am定周期送信設定

        // * BACnet機能 デバイスオブジェクト I-Am定周期送信周期
        public static uint ENET_BACnetDevice_IAmFixedScanSendCycle = 6712;
        // * BACnet機能 デバイスオブジェクト I-Am定周期送信周期

        // * BACnet機能 デバイスオブジェクト I-Am送信応答設定
        public static uint ENET_BACnetDevice_IAmResponseSet = 6713;
        // * BACnet機能 デバイスオブジェクト I-Am送信応答設定

        // * BACnet機能 デバイスオブジェクト I-Am送信設定
        public static uint ENET_BACnetDevice_IAmSendSet = 6714;
        // * BACnet機能 デバイスオブジェクト I-Am送信設定

        // * BACnet機能 デバイスオブジェクト コールドスタート、ウォームスタート状態遷移時の動作
        public static uint ENET_BACnetDevice_DeviceRestartProcedureSetting = 6715;
        // * BACnet機能 デバイスオブジェクト コールドスタート、ウォームスタート状態遷移時の動作

        // * BACnet機能 デバイスオブジェクト 再始動
        public static uint ENET_BACnetDevice_DeviceRestart = 6716;
        // * BACnet機能 デバイスオブジェクト 再始動

        // * BACnet機能 デバイスオブジェクト 通知先ネットワーク番号
        public static uint ENET_BACnetDevice_NoticeTargetNetworkNo = 6717;
        // * BACnet機能 デバイスオブジェクト 通知先ネットワーク番号

        // * BACnet機能 デバイスオブジェクト 通知先IPアドレス 有効/無効
        public static uint ENET_BACnetDevice_NoticeTargetIPAddress_Validity = 6718;
        // * BACnet機能 デバイスオブジェクト 通知先IPアドレス 有効/無効

        // * BACnet機能 デバイスオブジェクト 通知先IPアドレス
        public static uint ENET_BACnetDevice_NoticeTargetIPAddress = 6719;
        // * BACnet機能 デバイスオブジェクト 通知先IPアドレス

        // * BACnet機能 デバイスオブジェクト 通知先UDPポート番号
        public static uint ENET_BACnetDevice_NoticeTargetPortNo = 6720;
        // * BACnet機能 デバイスオブジェクト 通知先UDPポート番号

        // * BACnet機能 デバイスオブジェクト UTCオフセット
        public static uint ENET_BACnetDevice_TimeFitSet = 6721;
        // * BACnet機能 デバイスオブジェクト UTCオフセット

        // * BACnet機能 Accumulatorオブジェクト設定
        public static uint ENET_BACnet_AccumulatorObjectSetting = 6722;
        // * BACnet機能 Accumulatorオブジェクト設定

        // * BACnet機能 AnalogInputオブジェクト設定
        public static uint ENET_BACnet_AnalogInputObjectSetting = 6723;
        // * BACnet機能 AnalogInputオブジェクト設定

        // * BACnet機能 AnalogOutputオブジェクト設定
        public static uint ENET_BACnet_AnalogOutputObjectSetting = 6724;
        // * BACnet機能 AnalogOutputオブジェクト設定

        // * BACnet機能 AnalogValueオブジェクト設定
        public static uint ENET_BACnet_AnalogValueObjectSetting = 6725;
        // * BACnet機能 AnalogValueオブジェクト設定

        // * BACnet機能 BinaryInputオブジェクト設定
        public static uint ENET_BACnet_BinaryInputObjectSetting = 6726;
        // * BACnet機能 BinaryInputオブジェクト設定

        // * BACnet機能 BinaryOutputオブジェクト設定
        public static uint ENET_BACnet_BinaryOutputObjectSetting = 6727;
        // * BACnet機能 BinaryOutputオブジェクト設定

        // * BACnet機能 BinaryValueオブジェクト設定
        public static uint ENET_BACnet_BinaryValueObjectSetting = 6728;
        // * BACnet機能 BinaryValueオブジェクト設定

        // * BACnet機能 MultistateInputオブジェクト設定
        public static uint ENET_BACnet_MultistateInputObjectSetting = 6729;
        // * BACnet機能 MultistateInputオブジェクト設定

        // * BACnet機能 MultistateOutputオブジェクト設定
        public static uint ENET_BACnet_MultistateOutputObjectSetting = 6730;
        // * BACnet機能 MultistateOutputオブジェクト設定

        // * BACnet機能 通知用メールアドレスのメール送信機能設定
        public static uint ENET_Email_Setting = 6740;
        // * BACnet機能 通知用メールアドレスのメール送信機能設定

        // * BACnet機能 Email送信機能 有効/無効
        public static uint ENET_Email_Validity = 6741;
        // * BACnet機能 Email送信機能 有効/無効

        // * BACnet機能 Email送信先エイリアス
        public static uint ENET_Email_SendTarget_Name = 6742;
        // * BACnet機能 Email送信先エイリアス

        // * BACnet機能 Email送信先アドレス
        public static uint ENET_Email_SendTarget_Address = 6743;
        // * BACnet機能 Email送信先アドレス

        // * BACnet機能 SMTPサーバ認証方式
        public static uint ENET_Email_SMTPServer_Method = 6744;
        // * BACnet機能 SMTPサーバ認証方式

        // * BACnet機能 SMTPサーバ IPアドレス 有効/無効
        public static uint ENET_Email_SMTPServer_IPAddress_Validity = 6745;
        // * BACnet機能 SMTPサーバ IPアドレス 有効/無効

        // * BACnet機能 SMTPサーバ IPアドレス
        public static uint ENET_Email_SMTPServer_IPAddress = 6746;
        // * BACnet機能 SMTPサーバ IPアドレス

        // * BACnet機能 SMTPサーバ ホスト名
        public static uint ENET_Email_SMTPServer_HostName = 6747;
        // * BACnet機能 SMTPサーバ ホスト名

        // * BACnet機能 SMTPサーバ ポート番号
        public static uint ENET_Email_SMTPServer_PortNo = 6748;
        // * BACnet機能 SMTPサーバ ポート番号

        // * BACnet機能 SMTPサーバ認証情報
        public static uint ENET_Email_SMTPServerAuthentication_Method = 6749;
        // * BACnet機能 SMTPサーバ認証情報

        // * BACnet機能 SMTPサーバ認証情報 ユーザ名
        public static uint ENET_Email_SMTPServerAuthentication_UserName = 6750;
        // * BACnet機能 SMTPサーバ認証情報 ユーザ名

        // * BACnet機能 SMTPサーバ認証情報 パスワード
        public static uint ENET_Email_SMTPServerAuthentication_Password = 6751;
        // * BACnet機能 SMTPサーバ認証情報 パスワード

        // * BACnet機能 SMTPサーバ認証を行わない
        public static uint ENET_Email_SMTPServerAuthenticationCheck = 6752;
        // * BACnet機能 SMTPサーバ認証を行わない

        // * BACnet機能 ヘッダ情報
        public static uint ENET_Email_SendAddressList = 6753;
        // * BACnet機能 ヘッダ情報

        // * MQTT機能 > 設定
        // * MQTT機能 機能
        public static uint ENET_MQTT_Setting = 6760;
        // * MQTT機能 機能

        // * MQTT機能 使用可否
        public static uint ENET_MQTT_Validity = 6761;
        // * MQTT機能 使用可否

        // * MQTT機能 MQTTブローカ接続設定
        public static uint ENET_MQTT_ConnectionSetting = 6762;
        // * MQTT機能 MQTTブローカ接続設定

        // * メモリカードB データの有効/無効
        public static uint MemoryCard_DataValidity_Slave = 4813;
        // * メモリカードB データの有効/無効

        // * リンクスキャンタイムの計算方法
        public static uint PCSys_SysInterruptSet_IndexRegister_EvacRet = 3069;
        // * リンクスキャンタイムの計算方法

        // * 定数スキャン設定
        public static uint PCSys_Service_ConstWait = 3046;
        // * 定数スキャン設定

        // * 動作モード異常時の設定

        // * 内蔵モーション異常
        public static uint PCRas_ErrCPUOperationMode_InternalMotionUnit = 3269;
        // * 内蔵モーション異常

        // * 内蔵ネットワーク異常
        public static uint PCRas_ErrCPUOperationMode_InternalNetworkUnit = 3270;
        // * 内蔵ネットワーク異常

        // * イベント履歴ファイル 第4領域に保存できる履歴の最大件数(内蔵モーション関連)
        public static uint PCRas_EventHistory_MotionControlSaveCount = 3376;
        // * イベント履歴ファイル 第4領域に保存できる履歴の最大件数(内蔵モーション関連)

        // * フィルタ設定 有効/無効
        public static uint PCRas_EventHistory_FilterSetting_Validity = 3377;
        // * フィルタ設定 有効/無効

        // * フィルタ設定
        public static uint PCRas_EventHistory_FilterSetting = 3378;
        // * フィルタ設定

        // * 改ざんチェックの有効化
        public static uint NID_PCRas_EventHistory_FalsificationCheck = 3379;
        // * 改ざんチェックの有効化

        // * 拡張処理実行設定
        public static uint CpuAdvancedSetting = 4300;
        // * 拡張処理実行設定

        // * プロセッサのコアを有効活用するための設定
        public static uint CpuAdvancedSetting_MultiCore = 4301;
        // * プロセッサのコアを有効活用するための設定

        // * 実行するプロセッサ(メイン)
        public static uint CpuAdvancedSetting_MultiCore_Main = 4302;
        // * 実行するプロセッサ(メイン)

        // * 実行するプロセッサ(拡張1)
        public static uint CpuAdvancedSetting_MultiCore_Ext1 = 4303;
        // * 実行するプロセッサ(拡張1)

        // * 実行するプロセッサ(拡張2)
        public static uint CpuAdvancedSetting_MultiCore_Ext2 = 4304;
        // * 実行するプロセッサ(拡張2)

        // * 実行するプロセッサ(拡張3)
        public static uint CpuAdvancedSetting_MultiCore_Ext3 = 4305;
        // * 実行するプロセッサ(拡張3)

        // * ユーザ定義の領域の割付け
        public static uint CpuUserDefinedSetting = 4400;
        // * ユーザ定義の領域の割付け

        // * EI割り込みの優先順位
        public static uint PCSys_PInterruptPriority_FromUnit = 3051;
        // * EI割り込みの優先順位

        // * 割り込み間隔の設定
        public static uint PCSys_PInterruptPriority_Setting = 3052;
        // * 割り込み間隔の設定

        // * 動作モード
        public static uint NETCOMMON_UnitActionMode = 8005;
        // * 動作モード

        // * 予備マスタ局情報設定ユニット切り替え機能 予備マスタ局情報設定
        public static uint MNET_MasterStationShiftSetting = 5694;
        // * 予備マスタ局情報設定ユニット切り替え機能 予備マスタ局情報設定

        // * 予備マスタ局情報設定データ転送機能
        public static uint MNET_MasterStationShiftSettingData = 5695;
        // * 予備マスタ局情報設定データ転送機能
        /// <summary>The device high-speed area, the one below the low-speed area (NID_DevArea_LO, 2210).</summary>
        public static uint A_Device_DeviceHIArea = 2209;

        /// <summary>
        /// The field basic network configuration data (the configuration editor's bytes) the
        /// network composition editor (269, another version) reads and writes: after the BNET_ nodes, 6171 to 6174.
        /// </summary>
        public static uint CCIEFieldBasic_Setting_Picture_Data = 6175;
        /// <summary>
        /// The subnet mask of the built-in Ethernet port the network composition editor (269, another
        /// version) takes from its parent screen; a number no node uses.
        /// </summary>
        public static uint NetParameter_DefaultRouter_SubnetMask1 = 6110;
        /// <summary>
        /// A network unit's data link network start number, which the safety communication TSN
        /// station selection reads when it imports a station from another project; a number no node uses.
        /// </summary>
        public static uint MELSECNET_DataLink_NetworkStartNo = 5029;
        /// <summary>
        /// The field network composition editor's window info items (not nodes): the station count
        /// box and the grid as its item controller names them (ITEM_ID_STA_COUNT, ITEM_ID_BASE_GRID),
        /// and the display item combo (a chosen ID between them).
        /// </summary>
        public static uint MNET_NETCC_SETCOUNT = 4096;
        public static uint MNET_TYPE_DISPLAYINFO = 8192;
        public static uint MNET_COMPOSITION_INFO_SET = 16384;
    }
}
