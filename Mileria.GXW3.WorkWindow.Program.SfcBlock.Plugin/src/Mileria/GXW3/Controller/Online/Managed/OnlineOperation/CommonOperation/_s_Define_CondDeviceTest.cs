using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// ラベルリストア情報格納構造体
    /// </summary>
    public class ST_LABEL_RESTORE_INFO_MNG
    {
        /// <summary>
        /// ULONG ullTraceabilityId; // トレーサビリティ機能ラベルID
        /// </summary>
        public ulong ullTraceabilityId;

        /// <summary>
        /// LONG lRowId; // Row ID
        /// </summary>
        public int lRowId;

        /// <summary>
        /// BYTE ucArrayIndexCount; // 添字カウント数
        /// </summary>
        public byte ucArrayIndexCount;

        /// <summary>
        /// LONGLONG llFirstArrayIndex; // 1次元目の添字
        /// </summary>
        public long llFirstArrayIndex;

        /// <summary>
        /// LONGLONG  llSecondArrayIndex;	// 2次元目の添字
        /// </summary>
        public long llSecondArrayIndex;

        /// <summary>
        /// LONGLONG  llThirdArrayIndex;	// 3次元目の添字
        /// </summary>
        public long llThirdArrayIndex;

        /// <summary>
        /// BYTE ucBitDigit; // ビット桁位置
        /// </summary>
        public byte ucBitDigit;

        /// <summary>
        /// CHAR cBitSpecific; // ビット非指定
        /// </summary>
        public sbyte cBitSpecific; 
    }

    /// <summary>
    /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト情報格納構造体
    /// </summary>
    public class ST_CONDDEVICETEST_INFO_MNG
    {
        /// <summary>
        /// Holds a path; the paired native field is a CHAR array of _MAX_PATH, so a longer name
        /// cannot be carried across.
        /// </summary>
        public string szFileName; // CHAR   szFileName[_MAX_PATH];       // ソースファイル名
        /// <summary>
        /// Takes a CondDeviceTest_DeviceFlg value: Device (0) or Label_Assignned_Device (1).
        /// </summary>
        public byte ucDeviceFlg;  // uint8  ucDeviceFlg;          // デバイス　外部入力フラグ
        /// <summary>
        /// Takes a CondDeviceTest_OperationTiming value: Before (0) or After (1) the step is
        /// operated.
        /// </summary>
        public byte ucOperationTiming; // uint8  ucOperationTiming;    // 演算タイミング
        /// <summary>
        /// Unsigned here, while the register and confirm data carry the step number as a signed
        /// int, so a negative step number has no form in this field.
        /// </summary>
        public uint dwStepNo;          // uint32 dwStepNo;             // ステップ番号
        /// <summary>
        /// The paired native field holds 128 characters plus a terminator, so a name longer than
        /// 128 characters cannot be carried across.
        /// </summary>
        public string szDeviceName;    // CHAR   szDeviceName[128+1]; // デバイス／ラベル名
        /// <summary>
        /// Takes a CondDeviceTest_RadixType value: None (0), Dec (1) or Hex (2).
        /// </summary>
        public byte ucRadixType;       // uint8  ucRadixType;          // 表示形式
        /// <summary>
        /// Takes a CondDeviceTest_DataType value, from Bit (0) through Dword (6).
        /// </summary>
        public byte ucDataType;        // uint8  ucDataType;           // 表示タイプ
        /// <summary>
        /// One 64-bit slot carries the value for every data type, so its bits are read according to
        /// ucDataType.
        /// </summary>
        public ulong ullDeviceValue;    // uint64 ullDeviceValue;       // 設定値 

        /// <summary>
        /// ラベルリストア情報
        /// </summary>
        public List<ST_LABEL_RESTORE_INFO_MNG> stLabelRestoreInfoList;
    }

    /// <summary>
    /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト登録時参照用データ格納構造体
    /// </summary>
    public class ST_COND_DEVICE_TEST_REGISTER_DATA_MNG
    {
        /// <summary>
        /// ラベルデバイスリスト
        /// </summary>
        public List<string> strLabelDeviceList;

        /// <summary>
        /// 現在選択中のラベルまたはデバイス
        /// </summary>
        public string strCurrentLabelDevice;

        /// <summary>
        /// 選択中のタイプ
        /// </summary>
        public int iDataType;

        /// <summary>
        /// POU名
        /// </summary>
        public string strPouName;

        /// <summary>
        /// ステップ番号
        /// </summary>
        public int iStepNo;

        /// <summary>
        /// 演算処理
        /// </summary>
        public int iOperationTiming;
    }

    /// <summary>
    /// 条件付デバイス・ラベル試験機能　条件付デバイス／ラベルテスト確認/修正時参照用データ格納構造体
    /// </summary>
    public class ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG
    {
        /// <summary>
        /// The confirm data keeps a program name and an initial-screen code, where the register
        /// data keeps a device list and a data type instead.
        /// </summary>
        public string strCurrentLabelDevice;   // 文字列	選択中のラベルデバイスの名前
        public string strPouName;              // 文字列	選択したPOU名
        public string strPrgFileName;          // 文字列	プログラム名（フォルダ）
        /// <summary>
        /// Holds a CondDeviceTest_InitFunc value narrowed to a byte: None (0), Ladder (1) or Watch
        /// (2).
        /// </summary>
        public byte ucInitFunc;                // uint8	初期画面
        public int iStepNo;                     // 選択したステップ番号
    }

    /// <summary>
    /// 定数宣言
    /// </summary>
    public abstract class CondDeviceTest_DeviceFlg
    {
        /// <summary>
        /// デバイス
        /// </summary>
        public const byte Device = 0;

        /// <summary>
        /// ラベル使用:
        /// </summary>
        public const byte Label_Assignned_Device = 1;
    }

    /// <summary>
    /// 定数宣言
    /// </summary>
    public abstract class CondDeviceTest_OperationTiming
    {
        /// <summary>
        /// 演算前
        /// </summary>
        public const byte Before = 0;

        /// <summary>
        /// 演算後
        /// </summary>
        public const byte After = 1;
    }

    /// <summary>
    /// 定数宣言
    /// </summary>
    public abstract class CondDeviceTest_RadixType
    {
        /// <summary>
        /// なし
        /// </summary>
        public const byte None = 0;

        /// <summary>
        /// 10進数
        /// </summary>
        public const byte Dec = 1;

        /// <summary>
        /// 16進数
        /// </summary>
        public const byte Hex = 2;
    }

    /// <summary>
    /// 定数宣言
    /// </summary>
    public abstract class CondDeviceTest_DataType
    {
        /// <summary>
        /// Bit
        /// </summary>
        public const byte Bit = 0;

        /// <summary>
        /// Int
        /// </summary>
        public const byte Int = 1;

        /// <summary>
        /// Dint
        /// </summary>
        public const byte Dint = 2;

        /// <summary>
        /// Float
        /// </summary>
        public const byte Float = 3;

        /// <summary>
        /// Double
        /// </summary>
        public const byte Double = 4;

        /// <summary>
        /// Word
        /// </summary>
        public const byte Word = 5;

        /// <summary>
        /// DWord
        /// </summary>
        public const byte Dword = 6;
    }

    /// <summary>
    /// ステップ名格納構造体
    /// </summary>
    public class STSTEPNAMEDUM
    {
        /// <summary>
        /// The native-style field names match the comments elsewhere: w is a 16-bit word and dw a
        /// 32-bit double word.
        /// </summary>
        public ushort wPattern;
        public ushort wSfcBlockNumber;
        public ushort wSfcStepNumber;
        public uint dwSequenceStepNumber;
    }

    /// <summary>
    /// スキャンタイム測定　初期表示データ格納構造体
    /// </summary>
    public class ST_SCANTIME_MEASUREMENT_DISPLAY_DATA
    {
        /// <summary>
        /// Signed int, unlike the byte-sized codes in the test info, so any enum value passes
        /// without narrowing.
        /// </summary>
        public int iDialogType;
        public string szFileName;
        public string szPouName;
        /// <summary>
        /// The measured range runs from the start step to the end step.
        /// </summary>
        public int iStartStepNo;
        public int iEndStepNo;
        public string szBlockName;
        public string szStepDeviceName;
    }

    /// <summary>
    /// スキャンタイム測定　SFCズーム表示用データ格納構造体
    /// </summary>
    public class ST_SCANTIME_MEASUREMENT_ZOOM_DATA
    {
        /// <summary>
        /// Identifies the POU whose SFC step and action are zoomed; the interface uses this data
        /// for the SFC step-action display.
        /// </summary>
        public ulong ullPouId;
        public int iTargetSfcStepNo;
        public int iActionObjectId;
        public string szActionName;
    }

    /// <summary>
    /// スキャンタイム測定　登録データ格納構造体
    /// </summary>
    public class ST_SCANTIME_MEASUREMENT_REGIST_DATA
    {
        public string szFileName;
        /// <summary>
        /// The start and end are given as step names, not plain step numbers, so an SFC block and
        /// step can mark either end.
        /// </summary>
        public STSTEPNAMEDUM stStartStep;
        public STSTEPNAMEDUM stEndStep;
        /// <summary>
        /// Declared as int even though the l prefix of the native naming suggests LONG.
        /// </summary>
        public int lStatus;
    }

    /// <summary>
    /// ステップ指定するデバイスリスト要素
    /// </summary>
    public class ST_SCANTIME_STEPLIST
    {
        public string szStepDevice;
        public string szProperty;
        /// <summary>
        /// Stored as a signed int, as are the step numbers in the display data.
        /// </summary>
        public int iSfcStepNo;
    }

    /// <summary>
    /// 初期画面を示す定数
    /// </summary>
    public enum CondDeviceTest_InitFunc
    {
        /// <summary>
        ///  条件付デバイス・ラベルテスト／プログラム画面
        /// </summary>
        None,

        /// <summary>
        /// ラダー監視からの起動
        /// </summary>
        Ladder,

        /// <summary>
        /// ウォッチからの起動
        /// </summary>
        Watch
    }
}
