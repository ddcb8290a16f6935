/*
 * Holds the state behind a unit diagnostics dialog: the unit's identity, its error and display
 * lists, the parameter jump conversion lists and the DNavi communication proxies. Initialize must
 * run first. It finds a free sub ID for a temporary check DNavi, uses that DNavi to verify the
 * connection and to resolve the CPU number and start I/O, and then deletes it. It then creates a
 * main DNavi keyed by the slot number and a sub DNavi keyed by a probed sub-function ID, and
 * builds the display data. GetUnitDiagErrorinPLC reads the current error bytes through a size
 * query followed by a data query, then hands them to the analysis step. Terminate deletes both
 * DNavis using the IDs that Initialize left in its fields, so those fields must not change between
 * the two calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// ユニット診断データアクセス用クラス
    /// </summary>
    public partial class UnitdiagnosticsModel
    {

        #region メンバー変数
        /// <summary>
        /// CPUユニット形式
        /// </summary>
        private string m_szCpuType = "";

        /// <summary>
        /// ユニット名
        /// </summary>
        private string m_szUnitName = "";

        /// <summary>
        /// 制造番号（製造情報）
        /// </summary>
        private string m_szMakeNum = "";

        /// <summary>
        /// 自己診断エラー情報
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO> m_stErrorAllInfoList = new List<UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO>();

        /// <summary>
        /// OTHER機能対応状況
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_OTHER_FUNCTION> m_stSupportFunctionList = new List<UnitdiagnosticsProfileDataAnalysis.ST_OTHER_FUNCTION>();

        /// <summary>
        /// 共通情報
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> m_stCommonInfoList = new List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>();

        /// <summary>
        /// FirmwareVersion情報
        /// </summary>
        private string m_szFWVersion = "";

        /// <summary>
        /// 画像ファイルパス
        /// </summary>
        private string m_szBMPFilePath = "";

        /// <summary>
        /// データ分析の診断結果のデータリスト
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_ANALYSISINFO> m_stAnalysisInfo = new List<UnitdiagnosticsProfileDataAnalysis.ST_ANALYSISINFO>();
        #endregion


        #region メンバー変数

        /// <summary>
        /// signalhandler
        /// </summary>
        private SignalHandler m_signalHandler;
        
        #endregion

        #region メンバー変数
        /// <summary>
        /// ユニットリスト情報
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> m_stLEDUnitInfoList = new List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>();

        /// <summary>
        /// ジャンプ情報
        /// </summary>
        private List<UnitdiagnosticsProfileDataAnalysis.ST_JUMPDISPINFO> m_stAnalysisJumpInfo = new List<UnitdiagnosticsProfileDataAnalysis.ST_JUMPDISPINFO>();

        /// <summary>
        /// エラー一覧用エラー情報
        /// </summary>
        private List<stDispError> m_stDispErrorList = new List<stDispError>();

        /// <summary>
        /// Second list of display error entries, of the same stDispError type as m_stDispErrorList;
        /// it starts empty when the instance is constructed.
        /// </summary>
        private List<stDispError> m_stOldDispErrorList = new List<stDispError>();

        /// <summary>
        /// エラー詳細画面用基本情報
        /// </summary>
        private Dictionary<int, UnitdiagnosticsProfileDataAnalysis.ST_SHOWDETAILINFO> m_stShowDetailInfo = new Dictionary<int, UnitdiagnosticsProfileDataAnalysis.ST_SHOWDETAILINFO>();

        /// <summary>
        /// HardwareVersion情報
        /// </summary>
        private string m_szHWVersion = "";

        /// <summary>
        /// BooterFirmwareVersion情報
        /// </summary>
        private string m_szBooterFWVersion = "";

        /// <summary>
        /// 型名情報
        /// </summary>
        private string m_szTypeName = "";
        #endregion
        #region 定数


        /// <summary>
        /// ファイル名数(ﾊﾟﾀｰﾝ1)
        /// </summary>
        private const int FILENAMECNT_PTN1 = 5;



        /// <summary>
        /// 古いタイプのPLCオブジェクトコードファイル名文字最大数
        /// </summary>
        private const int MAX_FILENAME_OLD_SIZE = 8;

        /// <summary>
        /// 新しいタイプのPLCオブジェクトコードファイル名文字最大数
        /// </summary>
        private const int MAX_FILENAME_NEW_SIZE = 32;

        #region サポート情報
        /// <summary>
        /// サポート情報アドレス No.1001
        /// </summary>
        private const int UNIT_SUPPORT_INF_ADR = 1105;

        /// <summary>
        /// サポート情報  工程情報詳細表示
        /// </summary>
        private const int UNIT_SUPPORT_INF_NO1 = 0x0000;

        /// <summary>
        /// サポート情報  ファイル格納領域情報詳細表示
        /// </summary>
        private const int UNIT_SUPPORT_INF_BIT14 = 0x4000;
        #endregion

        /// <summary>
        /// 実行順番決め込み為の初期値
        /// </summary>
        private const int UNSET_EXECUTE_ORDER = 0;

        // PLCアラーム開始フラグオフ
        /// <summary>
        /// エラーコード
        /// </summary>
        private const int DEVICE_ERROR_FLAG_OFF = 0;

        // PLCアラーム開始フラグオン
        /// <summary>
        /// エラーコード
        /// </summary>
        private const int DEVICE_ERROR_FLAG_ON = 1;

        #region デバイスID
        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_2 = "2";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_8 = "8";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_9 = "9";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_A = "A";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_B = "B";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_E = "E";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_ADDRESS_F = "F";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_BUFFER_ADDRESS_1502 = "1502";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_BUFFER_ADDRESS_1602 = "1602";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_BUFFER_ADDRESS_1702 = "1702";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string DEVICE_BUFFER_ADDRESS_1802 = "1802";
        #endregion
        #endregion

        #region メンバー変数
        /// <summary>
        /// ファイル格納先表示時のファイル名文字最大数(ﾊﾟﾀｰﾝ1)
        /// ※バージョン情報により変化
        /// </summary>
        private int m_iProgramFileNameMax = MAX_FILENAME_OLD_SIZE;

        /// <summary>
        /// Starts empty and stores 16-bit words, the same unit in which the class counts its ushort
        /// size constants (FB_CALL_INFO_SIZE is 168 bytes / 2 = 84 words).
        /// </summary>
        private List<ushort> m_WorkDeviceNo99 = new List<ushort>(); // 詳細表示デバイス情報

        /// <summary>
        /// Starts empty; each entry is one stFbCallInfo value. The class declares FB_LAYER_MAX = 32
        /// as the maximum layer count for this tree.
        /// </summary>
        private List<stFbCallInfo> m_stFbCallTreeInfoList = new List<stFbCallInfo>(); // FBコール木情報


        /// <summary>
        /// コネクタ形式
        /// </summary>
        private string m_szConnectorTypeData = "";

        /// <summary>
        /// プロファイルユニット情報
        /// </summary>
        private List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO> m_ProfileUnitInfoArray = new List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO>();

        /// <summary>
        /// CPUパラメータジャンプ先変換情報
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stCPUParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();

        /// <summary>
        /// システムパラメータジャンプ先変換情報
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stSystemParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();

        /// <summary>
        /// ユニットパラメータジャンプ先変換情報
        /// </summary>
        private List<ST_PARAM_JUMP_CONV> m_stUnitParamJumpConvList = new List<ST_PARAM_JUMP_CONV>();

        #endregion


        #region 定数
        /// <summary>
        /// ユニット情報格納領域エラー情報件数
        /// </summary>
        private const int WORK_DEVICE_INFO_NO113 = 113;

        /// <summary>
        /// ユニット情報格納領域エラー情報バージョン
        /// </summary>
        private const ushort WORK_DEVICE_INFO_NO113_VER = 1;

        /// <summary>
        /// 詳細表示デバイス情報
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99 = 99;

        /// <summary>
        /// 詳細表示デバイス情報サイズ.
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SIZE = 8;
 
        /// <summary>
        /// 詳細表示デバイス情報サイズ(先頭から3回目).
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SETTING3_SIZE = 4;

        /// <summary>
        /// 詳細表示デバイス情報サイズ
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_SETTING3 = 3;

        /// <summary>
        /// 詳細表示デバイス情報:FBコール木
        /// </summary>
        private const int WORK_DEVICE_INFO_NO99_FBCALLTREE = 1024;

        /// <summary>
        /// FBコール木情報サイズ
        /// </summary>
        private const ushort FB_CALL_TREE_INFO_SIZE = 2770;

        /// <summary>
        /// FBコール情報サイズ
        /// </summary>
        private const ushort FB_CALL_INFO_SIZE = 84; //(168 / sizeof(ushort));

        /// <summary>
        /// SFCステップ
        /// </summary>
        private const ushort SPECIFIED_SFC_STEP_NO = 0x0004;

        /// <summary>
        /// SFCトランジション
        /// </summary>
        private const ushort SPECIFIED_SFC_TRANSITION_NO = 0x0008;

        /// <summary>
        /// ラダーステップ
        /// </summary>
        private const ushort SPECIFIED_STEP_NO = 0x0010;

        /// <summary>
        /// FBコール木の階層数（最大）
        /// </summary>
        private const int FB_LAYER_MAX = 32;

        /// <summary>
        /// 詳細表示デバイス情報の先頭の読取るサイズ
        /// </summary>
        private const int WORK_DEVICE_INFO_NO113_FIRST_READSIZE = 3;


        #region DNAVIエラー情報
        ///<summary>
        ///USBドライバオープンエラー
        ///</summary>
        private const uint DNAVI_USBD_OPEN_ERR = 0x01808502; // (0x01808502: USBドライバオープンで失敗した場合)
        
        ///<summary>
        ///USBドライバ送信エラー
        ///</summary>
        private const uint DNAVI_USBD_SEND_ERR = 0x01808503; // (0x01808503: USBドライバ経由での送信その他内部エラーが発生した場合)

        ///<summary>
        ///GX Works3としてリレーサーバに接続できない場合
        ///</summary>
        private const uint DNAVI_SOCKET_CONNECT_ERR = 0x01808008; // (0x01808008: GX Works3として接続できない場合)

        ///<summary>
        ///データ受信エラー
        ///</summary>
        private const uint DNAVI_RECEIVE_ERR = 0x01808301; // (0x01808301: 受信異常時（電文が異常、応答が異常な場合など）)

        ///<summary>
        ///応答がない場合（リレーサーバが応答しなかったときなど6
        ///</summary>
        private const uint DNAVI_TIMEOUT_ERR = 0x0180840B; // (0x0180840B: 仕様書に記載されて以外のエラーが発生した場合（応答がない場合（リレーサーバが応答しなかったときなどで発生)
        #endregion
       
       

        #region ファイル拡張子
        /// <summary>
        /// FBファイル拡張子
        /// </summary>
        private const string FB_FILE_EXTENSION = ".PFB";

        /// <summary>
        /// SAFETYFBファイル拡張子
        /// </summary>
        private const string SAFETY_FB_FILE_EXTENSION = ".SFB";

        /// <summary>
        /// 拡張子デリミタ
        /// </summary>
        private const string EXTENSION_DELIMITER = ".";

        /// <summary>
        /// パス区切り文字
        /// </summary>
        private const string FILEPATH_DELIMITER = "/";

        /// <summary>
        /// デバイス名の終端文字
        /// </summary>
        private const string TERMINAL_CHAR = "\0";

        /// <summary>
        /// SLIBのファイル名
        /// </summary>
        private const string SLIBFBFILE_NAME = "SlibFbFile.PFB";
        #endregion

        #region ポート数可変ユニット
        /// <summary>
        /// ポート番号最小値
        /// </summary>
        private const int PORTNUMBER_VALUE_MIN = 1;

        /// <summary>
        /// ポート番号最大値
        /// </summary>
        private const int PORTNUMBER_VALUE_MAX = 3;

        /// <summary>
        /// ポート設定件数最大値
        /// </summary>
        private const int PORT_SETTING_MAX = 3;

        /// <summary>
        /// ポート使用設定情報BIT(ONで利用あり)
        /// </summary>
        private const int PORT_USESETTING_BIT_VALUE = 0x0001;

        /// <summary>
        /// ユニット診断 インテリジェント機能ユニット個別情報ポート使用設定情報
        /// </summary>
        private int m_iPortUseInfo;

        /// <summary>
        /// プロファイルポート設定数
        /// </summary>
        private int m_iProfilePortSetNum = 0;
        #endregion

        #region エラークリア・システム情報
        /// <summary>
        /// エラークリア(最新)
        /// </summary>
        public const int DZDEF_CAB_SYSMON_ERRCLEAR_LATEST = 1;

        /// <summary>
        /// エラークリア(履歴)
        /// </summary>
        public const int DZDEF_CAB_SYSMON_ERRCLEAR_HISTORY = 2;

        /// <summary>
        /// 診断機能未サポートエラー
        /// </summary>
        public const int DZERR_CAB_DIAGNOSE_NO_SUPPORT_FUNCTION = 0x2C050010;

        /// <summary>
        /// システムデータ ユニット装着ビットマスク
        /// </summary>
        public const ushort BITMASK_SYSTEMDATA_UNIT_EQUIP = 0x8000;

        /// <summary>
        /// システム情報データ スロット識別
        /// </summary>
        public const uint SYSTEM_INFORMATION_DATA_SLOT_IDENTIFICATION = 817;
        #endregion
        #endregion

        /// <summary>
        /// Maps exact unit model names to the error clear type used for them. Lookups use the
        /// default string comparer, so they are ordinal and case-sensitive: "LD75P1" has an entry,
        /// but a name with an extra suffix or different case has none. The collection initializer
        /// calls Add for each pair, so putting a duplicate key here would throw ArgumentException
        /// when the instance is constructed. The field is protected and not readonly, so a derived
        /// class can read or replace the table.
        /// </summary>
        protected Dictionary<string, UnitErrorClearType> m_dicLUnitNamePossible = new Dictionary<string, UnitErrorClearType>
        {
            {"L60AD4",UnitErrorClearType.DeviceX0FY0F},
            {"L60ADVL8",UnitErrorClearType.DeviceX0FY0F},
            {"L60ADIL8",UnitErrorClearType.DeviceX0FY0F},
            {"L60AD4-2GH",UnitErrorClearType.DeviceX0FY0F},
            {"L60DA4",UnitErrorClearType.DeviceX0FY0F},
            {"L60DAVL8",UnitErrorClearType.DeviceX0FY0F},
            {"L60DAIL8",UnitErrorClearType.DeviceX0FY0F},
            {"L60AD2DA2",UnitErrorClearType.DeviceX0FY0F},
            {"L60RD8",UnitErrorClearType.DeviceX0FY0F},
            {"L60TCTT4",UnitErrorClearType.DeviceX02Y02},
            {"L60TCTT4BW",UnitErrorClearType.DeviceX02Y02},
            {"L60TCRT4",UnitErrorClearType.DeviceX02Y02},
            {"L60TCRT4BW",UnitErrorClearType.DeviceX02Y02},
            {"LD75P1",UnitErrorClearType.Axis4XBuff},
            {"LD75P2",UnitErrorClearType.Axis4XBuff},
            {"LD75P4",UnitErrorClearType.Axis4XBuff},
            {"LD75D1",UnitErrorClearType.Axis4XBuff},
            {"LD75D2",UnitErrorClearType.Axis4XBuff},
            {"LD75D4",UnitErrorClearType.Axis4XBuff},
            {"LJ71C24",UnitErrorClearType.CH2DeviceXY},
            {"LJ71C24-R2",UnitErrorClearType.CH2DeviceXY},
            {"LD60MD4-G",UnitErrorClearType.DeviceX0FY0F}
        };

        #region リモートヘッド名
        /// <summary>
        /// リモートヘッドユニット名
        /// </summary>
        public readonly string REMOTE_HEAD_NAME = "RJ72GF15-T2";

        /// <summary>
        /// リモートヘッドユニット名(SR)
        /// </summary>
        public readonly string REMOTE_HEAD_NAME_SR = "RJ72GF15-T2(SR)";

        /// <summary>
        /// リモートヘッドユニット名(LR)
        /// </summary>
        public readonly string REMOTE_HEAD_NAME_LR = "RJ72GF15-T2(LR)";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitdiagnosticsModel()
        {
            // signalhandler初期化
            m_signalHandler = new SignalHandler();
       }
       
        #endregion  

        #region プロファイル分析機能用

        #region メンバー変数
        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        private const int ProfileSeries_R = 121;
        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        private const int ProfileSeries_Q = 122;

        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        public const int ProfileSeries_M2G = 127;

        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        public const int ProfileSeries_FXV = 131;

        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        private const int ProfileSeries_iQL = 151;

        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        private const int ProfileSeries_L = 152;

        /// <summary>
        /// 通信ポート種別(バージョン)情報取得用EXAの値
        /// </summary>
        private ushort m_CpuExArea2Info = 0;

        /// <summary>
        /// プロファイルから拾ったシリーズ
        /// </summary>
        private int m_iProfileTargetSeries;
        #endregion
        #endregion

        #region プロファイル分析機能用
        /// <summary>
        /// Qシリーズ以外の場合はfalse
        /// </summary>
        /// <returns></returns>
        public bool IsSeriesQ()
        {
            // Compares the profile series against ProfileSeries_Q (122). m_iProfileTargetSeries is
            // an int field, so until it is assigned it holds 0, and this method and IsSeriesL both
            // return false.
            if (m_iProfileTargetSeries != ProfileSeries_Q)
            {
                // Any series value other than 122, including the default 0, gives false.
                return false;
            }

            // Only the exact value 122 reaches this return.
            return true;
        }
        #endregion

        #region プロファイル用名前空間
        /// <summary>
        /// Lシリーズ以外の場合はfalse
        /// </summary>
        /// <returns></returns>
        public bool IsSeriesL()
        {
            // Same pattern as IsSeriesQ, but checks ProfileSeries_L (152). Initialize makes the
            // same comparison when it picks which "CPU not supported" message to show.
            if (this.m_iProfileTargetSeries != ProfileSeries_L)
            {
                // Any value other than 152, including the unassigned default 0, gives false.
                return false;
            }

            // Only the exact value 152 reaches this return.
            return true;
        }
        #endregion

        #region メンバー変数
        /// <summary>
        /// IDNaviServerクラス
        /// </summary>
        private IDNaviServerLiteProxy m_IDNaviServer = null;

        /// <summary>
        /// IDNaviクラス
        /// </summary>
        private IDNaviLiteProxy m_IDNavi = null;
        /// <summary>
        /// モニタステータス
        /// ＊ユニットモニタ機能などで監視できない場合、監視したい場合がある為
        /// </summary>
        private bool m_bMonitorStatus = false;
        /// <summary>
        /// ユニット識別取得用作成DNavi情報
        /// （スロット番号）
        /// </summary>
        private int m_iSlotNo;
        /// <summary>
        /// Copied from m_iSlotNo in Initialize and used as the sub ID of the main DNavi (main ID
        /// 0x64). Terminate deletes that DNavi by this value, so changing it after Initialize would
        /// leave the real DNavi in place.
        /// </summary>
        private int m_iStartSlotNo;
        /// <summary>
        /// Set from the iStartIoNo argument at the start of Initialize. When the argument is -1 and
        /// GetCpuNo succeeds, it is replaced by the resolved start I/O shifted right by 4; for
        /// example, 0x3E10 becomes 0x3E1.
        /// </summary>
        private int m_iStartIoNo;

        /// <summary>
        /// メイン画面
        /// </summary>
        private DiagDialog m_main = null;

        /// <summary>
        /// タブ
        /// </summary>
        private int m_iTabPage;

        /// <summary>
        /// ファイル使用状態照合結果（パターン1）
        /// </summary>
        private int m_iMatchCountPtn1 = 0;

        /// <summary>
        /// ファイル名パターン1
        /// </summary>
        private string m_szMatchFileNamePtn1 = "";

        /// <summary>
        /// Conver処理を中止する場合に、True
        /// </summary>
        public bool bConvetingMonitorStop = false;
        #endregion

        #region DeviceMonitor用
        /// <summary>
        /// IDNaviClassを作る
        /// </summary>
        private IDNaviLiteProxy m_IDNaviSub = null;

        /// <summary>
        /// ID：サブDNavi用機能ID
        /// </summary>
        private int m_iFunctionIDSub = 180;

        /// <summary>
        /// ID：サブDNavi用サブ機能ID
        /// </summary>
        private int m_iSubFuctionIDSub = 2;
        #endregion

        #region メンバー変数
        /// <summary>
        /// 自局番号
        /// </summary>
        private int m_iLocalCpuNo;
        /// <summary>
        /// 自局入力
        /// </summary>
        private uint m_uiLocalIO;

        /// <summary>
        /// 自局スロット番号
        /// </summary>
        private int m_iLocalSlotNo;
        #endregion

        #region メンバー変数
        /// <summary>
        /// サポート情報
        /// </summary>
        private int m_iRetSupport;
        #endregion
        #region デバイスモニタ用ID定数
        /// <summary>
        /// ID：メイン(DNavi番号：機能ID)
        /// </summary>
        private const int m_iDNaviMainNum = 0x64;//100

        /// <summary>
        /// ID：サブ(DNavi番号：サブID)
        /// </summary>
        private const int m_iDNaviSubNum = 1000;
        #endregion


        #region SG用メンバー変数
        #region 定数
        //ダイアログを指定する（ＳＧの表示ダイアログリストと照らし合わせて指定するだけの情報のため、不変）
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）1 項目表示
        /// </summary>
        private const int m_iFieldDialog = 1;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）2 コントロールバス表示
        /// </summary>
        private const int m_iControlDialog = 2;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）3 コントロールバス表示
        /// </summary>
        private const int m_iControlMetalDialog = 3;
                /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）4 オンボードイーサ表示
        /// </summary>
        private const int m_iEtherDialog = 4;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）6 CCLink-IE 拡張機能表示
        /// </summary>
        private const int m_iCCLinkDialog = 6;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）7 LEDドットマトリックス表示
        /// </summary>
        private const int m_iLEDDotMatrix = 7;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）8 オンボードイーサ表示
        /// </summary>
        private const int m_iNetDialog = 8;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）9 基本情報表示
        /// </summary>
        private const int m_iBasicDialog = 9;
                /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）11 シンプルＣＰＵ表示
        /// </summary>
        private const int m_iSimleCpuDialog = 11;
        /// <summary>
        /// ユニット診断実行SGの種類
        /// （表示ダイアログ）12 SDメモリカード情報表示
        /// </summary>
        private const int m_iSDMemContoller = 12;

        /// <summary>
        /// エラー情報取得失敗エラーコード
        /// </summary>
        private const uint m_uiESCOMM_ERRORINFORMATION_FAIL_ERR = 0x018020A5;

        /// <summary>
        /// デバイス，ユニット名次の区切り文字
        /// </summary>
        private const string m_DeviceNameDelimiter = "\0";

        #region 定数
        /// <summary>
        /// Series codes numbered 0 to 7 in the order shown, with Series_Unknown as the highest
        /// value. Only Series_FXV is public, so it is the only one code outside the class can
        /// compare against.
        /// </summary>
        private const int Series_A = 0;	//A
        private const int Series_QnA = 1;	//QnA
        private const int Series_Qn = 2;	//Qn
        private const int Series_QnX = 3;	//QnX(予約)
        private const int Series_L = 4;	//L02C
        public const int Series_FXV = 5;       //FXV
        private const int Series_iQL = 6;	//iQL
        private const int Series_Unknown = 7;	//Unknown
        #endregion

        #region CPU入出力番号
        /// <summary>
        /// CPU I/O numbers are 0x10 apart: CPU No.n = 0x3E00 + (n - 1) * 0x10, so No.3 gives
        /// 0x3E20. Shifted right by 4, as Initialize does with a start I/O, these values become
        /// 0x3E0 to 0x3E3.
        /// </summary>
        private const uint m_uiCPU1IO = 0x3E00;	//CPU No.1
        private const uint m_uiCPU2IO = 0x3E10;	//CPU No.2
        private const uint m_uiCPU3IO = 0x3E20;	//CPU No.3
        private const uint m_uiCPU4IO = 0x3E30;	//CPU No.4
        #endregion

        #region デバイス読出し種別
        /// <summary>
        /// Access widths given as plain strings. A comparison against them only matches on exact,
        /// case-sensitive text such as "WORD".
        /// </summary>
        private const string m_szDeviceReadType_Bit = "BIT";
        private const string m_szDeviceReadType_Word = "WORD";
        private const string m_szDeviceReadType_Dword = "DWORD";
        private const string m_szDeviceReadType_Qword = "QWORD";
        #endregion

        #region エラー状態
        /// <summary>
        /// Error states run from 0 (none) up to 3 (major) in order of increasing severity, so a
        /// higher value is a more severe state.
        /// </summary>
        private const int Error_Status_Non = 0;	//エラーなし
        private const int Error_Status_Minor = 1;	//軽度
        private const int Error_Status_Moderate = 2;	//中度
        private const int Error_Status_Major = 3;	//重度
        #endregion
        #endregion


        #region メンバ変数
        

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(ｺﾝﾊﾟｲﾙ可否の状態)
        /// </summary>
        private const uint SUPPORT_Specific_Code = 0x00000001;

        /// <summary>
        /// CPUﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝ情報格納領域(ﾊﾞｰｼﾞｮﾝ情報)
        /// </summary>
        private const uint SUPPORT_FW_Version = 0x00000004;

        /// <summary>
        /// CPUﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝ情報格納領域(ﾊﾞｰｼﾞｮﾝ情報のｻｲｽﾞ)
        /// </summary>
        private const uint SIZE_FW_Version = 3;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(製造情報)
        /// </summary>
        private const uint SUPPORT_Manufacturing_Info = 0x00000008;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(製造情報のｻｲｽﾞ)
        /// </summary>
        private const uint SIZE_Manufacturing_Info = 8;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(型名のﾌﾗｸﾞ)
        /// </summary>
        private const uint SUPPORT_Type_Name = 0x00000010;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(型名のｻｲｽﾞ)
        /// </summary>
        private const uint SIZE_Type_Name = 9;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(ﾊｰﾄﾞｳｪｱﾊﾞｰｼﾞｮﾝ取得)
        /// </summary>
        private const uint SUPPORT_HW_Version = 0x00002000;

        /// <summary>
        /// ユニット診断情報格納領域その他機能情報ｺﾝﾊﾟｲﾙ可否ﾌﾗｸﾞ(ﾌﾞｰﾀﾌｧｰﾑ情報取得)
        /// </summary>
        private const uint SUPPORT_BooterFW_Version = 0x00004000;
        #endregion
        #endregion

        #region 定数

        //CPUパラメータジャンプユニットインデックス
        /// <summary>
        /// CPUパラメータジャンプユニットインデックス
        /// </summary>
        public const int OtherCPU = 980;
        #endregion

        #region 段数CPU定数
        /// <summary>
        /// EXA2 CPU種別：プロセス
        /// </summary>
        private const ushort EXA2_CPU_PROCESS = 0x0280;

        /// <summary>
        /// EXA2 CPU種別：二重化
        /// </summary>
        private const ushort EXA2_CPU_DUPLEX = 0x0281;

        /// <summary>
        /// EXA2 CPU種別：SIL2
        /// </summary>
        private const ushort EXA2_CPU_SIL2 = 0x0288;

        /// <summary>
        /// EXA2 CPU種別：二重化SIL2
        /// </summary>
        private const ushort EXA2_CPU_DUPLEX_SIL2 = 0x0289;

        /// <summary>
        /// EXA2 CPU種別：SIL3
        /// </summary>
        private const ushort EXA2_CPU_SIL3 = 0x0290;

        /// <summary>
        /// System identifiers start at 1, with 3 meaning the system is unknown. A value of 0
        /// matches none of these constants.
        /// </summary>
        private const int RET_AB_A_KIND = 1;	//A系
        private const int RET_AB_B_KIND = 2;	//B系
        private const int RET_AB_AB_UNKNOWN = 3;	//系不明

        /// <summary>
        /// Operating mode codes run from 1 to 4. As with the other return constants here, 0 is not
        /// a defined mode.
        /// </summary>
        private const int RET_MODE_BACKUP_SUCCESS = 1;	//バックアップ(正常)
        private const int RET_MODE_BACKUP_ERROR = 2;	//バックアップ(異常)
        private const int RET_MODE_SEPARATE = 3;	//分離
        private const int RET_MODE_DEBUG = 4;	//デバッグ

        /// <summary>
        /// Control/standby codes run from 1 to 3, with 3 meaning unknown.
        /// </summary>
        private const int RET_ACT_MASTER = 1;	//制御系
        private const int RET_ACT_SUBMASTER = 2;	//待機系
        private const int RET_ACT_UNKNOWN = 3;	//不明
        #endregion

        #region フレンド機能用変数
        /// <summary>
        /// 現在の段数CPU接続設定
        /// </summary>
        public DuplexCpuConnectionSystem m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;

        /// <summary>
        /// 現在の段数CPU 動作状態
        /// </summary>
        public DuplexCpuModeType m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;

        /// <summary>
        /// 現在の段数CPU 冗長状態
        /// </summary>
        public DuplexCpuRedundantType m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;

        /// <summary>
        /// 段数構成かどうか
        /// </summary>
        public bool m_isDuplexCpuSystem = false;

        #endregion

        #region 初期化・終了処理
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="iStartIoNo">先頭入出力番号(-1:取得した値を使用)</param>
        /// <param name="bUpdateCpuFlag">CPU更新フラグ</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Initialize(string szUnitName, int iSlotNo, int iStartIoNo, ref bool bUpdateCpuFlag)
        {
            // Stays true unless a step fails. Every false return leaves the method before
            // MakeDispData is called.
            bool bRet = true;
            // Stored before any check, so this value changes even when Initialize later returns
            // false.
            m_iStartIoNo = iStartIoNo;
            // Seeded with the slot number only as a starting value; GetCpuNo receives it by ref
            // and may overwrite it.
            int iCpuNo = iSlotNo;
            uint uiStartIo = 0;
            int iSubNoOffset = 0;
            // Starts true so that the free-ID probe below runs at least once.
            bool bExistMain = true;
            IDNaviLiteProxy checkDNavi = null;

            // サポート情報取得
            IHWInfoProvider hwInfoProvider;
            // Fetches the hardware info service through an out parameter. The result is used
            // without a null check, so the service must be registered.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Keeps the support result in a field. Later code compares it with 4 (which CPU-name
            // token to look for) and with 1 (which message text to show).
            m_iRetSupport = hwInfoProvider.GetSupportInfo(1, 27600);

            // The using block disposes the platform provider on every exit from it, including each
            // early return false inside.
            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy commService = platformProvider.GetCommunicationService();
                // Fetched before any DNavi is created. A null server is rejected together with a
                // null check DNavi a few lines below.
                m_IDNaviServer = commService.GetDNaviServer();

                // 未使用のサブIDを探す
                while (bExistMain)
                {
                    // Probes sub IDs from 1000 upward under main ID 0x64. For example, if 1000 and
                    // 1001 are both in use, the offset ends at 2 and the check DNavi is created as
                    // (0x64, 1002). The same expression, m_iDNaviSubNum + iSubNoOffset, is
                    // repeated at each later delete, so iSubNoOffset must not change after this
                    // loop.
                    bExistMain = commService.IsExistDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                    if (bExistMain)
                    {
                        iSubNoOffset++;
                    }
                }

                // 接続確認用DNavi作成
                checkDNavi = commService.CreateDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                // If either object is missing, the check DNavi is deleted and the method returns.
                if (checkDNavi == null || m_IDNaviServer == null)
                {
                    if (checkDNavi != null)
                    {
                        commService.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                    }
                    return false;
                }

                // If the connection check fails, the check DNavi created above is deleted before
                // the method returns.
                bRet = CheckConnect(checkDNavi);
                if (!bRet)
                {
                    commService.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                    return false;
                }

                // A copy, so that GetCpuNo can report a slot without altering iSlotNo. The copy is
                // only used when the caller passes no unit name and no positive slot.
                int iCurSlotNo = iSlotNo;
                // Uses the temporary check DNavi to fill in the slot, CPU number and start I/O.
                // These outputs drive the CPU-unit rejection and the -1 start I/O substitution
                // that follow.
                bRet = GetCpuNo(ref iCurSlotNo, ref iCpuNo, ref uiStartIo, checkDNavi);
                bool bExistSub;
                if (bRet)
                {
                    // CPUユニットかどうか
                    bool bCpuUnit = false;
                    // When the support value is 4, the name must contain "MXR"; otherwise it must
                    // contain "CPU". IndexOf is case-sensitive here and is called on szUnitName,
                    // so the name must be non-null at this point.
                    if (4 == m_iRetSupport)
                    {
                        if (-1 != szUnitName.IndexOf("MXR"))
                        {
                            bCpuUnit = true;
                        }
                    }
                    else if (-1 != szUnitName.IndexOf("CPU"))
                    {
                        bCpuUnit = true;
                    }

                    // Rejects the pair CPU number 0 with start I/O 1023, but only when the name
                    // was recognised as a CPU unit. Any other unit with the same pair continues.
                    if (iCpuNo == 0 && 1023 == uiStartIo)
                    {
                        if (bCpuUnit)
                        {
                            // The check DNavi is deleted before any message or hidden-mode error
                            // code, so no path out of this branch leaves it alive.
                            commService.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                            // In hidden mode, an error code is recorded instead of a dialog being
                            // shown, and the method returns without any UI.
                            if (IsOpenIFHiddenMode())
                            {
                                SetErrorCodeOpenIF(GXW3_ERROR_UNITDIAGNOSTICS_NOT_SUPPORT);
                                return false;
                            }

                            // Message choice in priority order: the L-series text first, then the
                            // text for support value 1, then the generic text. All three show the
                            // same title and icon and then return false.
                            if (ProfileSeries_L == m_iProfileTargetSeries)
                            {
                                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_CPU_NOT_SUPPORTED_L), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else if (1 == m_iRetSupport)
                            {
                                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_CPU_NOT_SUPPORTED_TYPE1), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_CPU_NOT_SUPPORTED), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return false;
                        }
                    }

                    // -1 means "use the value found by GetCpuNo". For example, uiStartIo = 0x3E00
                    // becomes 0x3E0. Any other argument keeps the value stored at the start of the
                    // method.
                    if (-1 == iStartIoNo)
                    {
                        m_iStartIoNo = (int)(uiStartIo >> 4);
                    }
                }
                else
                {
                    // GetCpuNo failed, so the check DNavi is removed before returning, in the same
                    // way as the other early exits.
                    commService.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);
                    return false;
                }

                // Both branches store the same name; only the slot differs. With ("", 0) the slot
                // reported by GetCpuNo is kept; with a name or a positive slot, the caller's slot
                // is kept unchanged.
                if (string.IsNullOrEmpty(szUnitName) && iSlotNo <= 0)
                {
                    m_szUnitName = szUnitName;
                    m_iSlotNo = iCurSlotNo;
                }
                else
                {
                    m_szUnitName = szUnitName;
                    m_iSlotNo = iSlotNo;
                }

                // 接続確認用DNavi削除
                commService.DeleteDNavi(m_iDNaviMainNum, m_iDNaviSubNum + iSubNoOffset);

                // メインDNavi作成
                m_iStartSlotNo = m_iSlotNo;
                // The main DNavi is keyed by (0x64, slot), which is a different sub ID from the
                // check DNavi. It is only created when no DNavi exists under that key. On a fresh
                // instance, an existing one leaves m_IDNavi null and the method returns false.
                bExistMain = commService.IsExistDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                if (!bExistMain)
                {
                    m_IDNavi = commService.CreateDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                    if (m_IDNavi != null)
                    {
                        // Sets the error filtering mode to 1 and resets the filter right after
                        // creation. The sub DNavi receives the same two calls.
                        m_IDNavi.GetDNavi_PcMonOperationProxy().SetMMErrorFilteringMode(1);
                        m_IDNavi.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
                    }
                }
                if (m_IDNavi == null)
                {
                    // Nothing needs deleting here: the check DNavi is already gone, and the main
                    // one was either not created or already existed before this call.
                    return false;
                }

                // サブDNavi作成
                bExistSub = true;
                while (bExistSub)
                {
                    // Probes sub-function IDs from 2 upward under function ID 180, incrementing
                    // the field itself. Whatever value the loop stops at is the one Terminate
                    // later deletes.
                    bExistSub = commService.IsExistDNavi(m_iFunctionIDSub, m_iSubFuctionIDSub);
                    if (bExistSub)
                    {
                        m_iSubFuctionIDSub++;
                    }
                }
                if (!bExistSub)
                {
                    m_IDNaviSub = commService.CreateDNavi(m_iFunctionIDSub, m_iSubFuctionIDSub);
                    if (m_IDNaviSub != null)
                    {
                        m_IDNaviSub.GetDNavi_PcMonOperationProxy().SetMMErrorFilteringMode(1);
                        m_IDNaviSub.GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
                    }
                }
                // If the sub DNavi could not be created, the main DNavi made above is deleted
                // (when present) so that Initialize does not leave half of the pair behind.
                if (m_IDNaviSub == null)
                {
                    bExistSub = commService.IsExistDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                    if (bExistSub)
                    {
                        commService.DeleteDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                    }
                    return false;
                }

                // 表示データ作成
                bRet = MakeDispData(ref bUpdateCpuFlag);
                if (!bRet)
                {
                    bExistMain = commService.IsExistDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                    if (bExistMain)
                    {
                        commService.DeleteDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                    }
                    bExistSub = commService.IsExistDNavi(m_iFunctionIDSub, m_iSubFuctionIDSub);
                    if (bExistSub)
                    {
                        commService.DeleteDNavi(m_iFunctionIDSub, m_iSubFuctionIDSub);
                    }
                }
            }

            // true only after connection check, CPU lookup, both DNavi creations and MakeDispData
            // have all succeeded.
            return bRet;
        }

        /// <summary>
        /// メイン画面設定
        /// </summary>
        /// <param name="main">メイン画面</param>
        public void SetMainDialog(DiagDialog main)
        {
            // The dialog stored here lets GetUnitDiagErrorinPLC marshal its failure message box
            // onto the UI thread. When it is null, or when the caller is already on that thread,
            // that message is not shown.
            m_main = main;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns>true:成功</returns>
        public bool Terminate()
        {
            // Terminate always returns true, because this value is never changed.
            bool bRet = true;
            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy commService = platformProvider.GetCommunicationService();
                // Deletes both DNavis by the IDs stored during Initialize, without the existence
                // checks that Initialize's failure paths use.
                commService.DeleteDNavi(m_iDNaviMainNum, m_iStartSlotNo);
                commService.DeleteDNavi(m_iFunctionIDSub, m_iSubFuctionIDSub);
                // Forces a full garbage collection of all generations before the dialog reference
                // is released.
                GC.Collect();
                // Clears the dialog reference, so any later error fetch shows no message box
                // through the Invoke branch.
                m_main = null;
            }
            return bRet;
        }
        #endregion

        #region エラー情報取得
        /// <summary>
        /// PLC内のユニット診断エラー情報取得
        /// </summary>
        /// <param name="bSpContinue">エラー情報取得失敗時も処理を継続した場合true</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetUnitDiagErrorinPLC(ref bool bSpContinue)
        {
            // Starts true. Either query failing sets it to false, but the method still continues
            // to the release step at the end.
            bool bRet = true;
            int iResult = 0;
            uint uiErrorCode = 0;
            int iDataSize = 0;
            byte[] byErrorData = null;
            // Reset at entry. It becomes true only when the error-information-fail code was
            // reported and analysis ran anyway.
            bSpContinue = false;

            IDNavi_PcCommOperationLiteProxy commOperation = null;
            // The proxy obtained here must be released at the end; each non-throwing path reaches
            // ReleasePCCommOperation.
            commOperation = GetUnitDiagnosticsDNavi().GetDNavi_PcCommOperationProxy();

            // サイズ取得
            iResult = commOperation.GetCurrentError(m_iSlotNo, ref iDataSize, ref byErrorData);
            if (iResult != 0)
            {
                GetUnitDiagnosticsDNavi().GetLastCompositeErrorCode(ref uiErrorCode);
                // Failure handling: any code other than the error-information-fail code goes to
                // the general navi error display. That specific code records an error in hidden
                // mode, or otherwise shows a message only through the main dialog when
                // InvokeRequired is true.
                if (m_uiESCOMM_ERRORINFORMATION_FAIL_ERR != uiErrorCode)
                {
                    ShowNaviErrorMessageMainthread();
                }
                else if (IsOpenIFHiddenMode())
                {
                    SetErrorCodeOpenIF(GXW3_ERROR_UNITDIAGNOSTICS_ERRINFO_FAIL);
                }
                else if (m_main != null && m_main.InvokeRequired)
                {
                    m_main.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_ERRINFO_FAIL), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }));
                }
                // Marked as failed, but uiErrorCode is kept so that the analysis step below can
                // still run for the error-information-fail code.
                bRet = false;
            }

            // データ取得
            if (iResult == 0)
            {
                // The buffer is sized from the first call's reported size, so the second call
                // fills exactly that many bytes.
                byErrorData = new byte[iDataSize];
                iResult = commOperation.GetCurrentError(m_iSlotNo, ref iDataSize, ref byErrorData);
                if (iResult != 0)
                {
                    // Same three-way handling as for the size query, now applied to the data
                    // query.
                    GetUnitDiagnosticsDNavi().GetLastCompositeErrorCode(ref uiErrorCode);
                    if (m_uiESCOMM_ERRORINFORMATION_FAIL_ERR != uiErrorCode)
                    {
                        ShowNaviErrorMessageMainthread();
                    }
                    else if (IsOpenIFHiddenMode())
                    {
                        SetErrorCodeOpenIF(GXW3_ERROR_UNITDIAGNOSTICS_ERRINFO_FAIL);
                    }
                    else if (m_main != null && m_main.InvokeRequired)
                    {
                        m_main.Invoke(new MethodInvoker(() =>
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_ERRINFO_FAIL), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.IDS_UNITDIAG_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }));
                    }
                    bRet = false;
                }
            }

            // Called on every path, whether or not the queries succeeded, and before the analysis
            // step.
            GetSystemDataAreaFileNameMax();

            // エラー情報解析
            if (m_uiESCOMM_ERRORINFORMATION_FAIL_ERR == uiErrorCode)
            {
                // With the error-information-fail code, the analysis runs even though a query
                // failed, using whatever byErrorData holds: null after a failed size query, or the
                // allocated buffer after a failed data query. Its result replaces bRet.
                bRet = AnalysisUnitDiagError(byErrorData, true);
                bSpContinue = true;
            }
            else if (bRet)
            {
                // When both queries succeeded, uiErrorCode is still 0, so this branch runs the
                // normal analysis.
                bRet = AnalysisUnitDiagError(byErrorData, false);
            }

            // Releases the comm operation proxy before returning, on both the success and failure
            // paths.
            commOperation.ReleasePCCommOperation();
            return bRet;
        }
        #endregion

    }




}
