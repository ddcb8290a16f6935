/*
 * Defines shared parameter data: a device-designation record, groups of public static numeric
 * codes (return codes, commit/cancel requests, defaults, icons, station types and other setting
 * values) and a CPU info type. ST_PARAM_CPU_INFO keeps a CPU type and an execution mode apart, but
 * can be built from, and turned back into, one integer where bit 0x0040 marks redundant mode. Its
 * single-argument constructor splits that bit off, and GetCpuTypeWithExecMode puts it back. The
 * code groups are plain static fields, not enums, so callers compare raw numbers.
 */
using System;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    // 指定エディットデバイス情報
    public class ST_PARAM_EDEVICE
    {
        // デバイスコード
        public byte ucDevCode;

        // エクステンションコード
        public byte ucExtCode;

        // デバイス番号
        public uint dwDevNo;

        // エクステンション番号
        public uint dwExtNo;

        // コンストラクタ
        public ST_PARAM_EDEVICE()
        {
            ucDevCode = 0;
            ucExtCode = 0;
            dwDevNo   = 0;
            dwExtNo   = 0;
        }
    };  // ST_PARAM_EDEVICE

    // 返り値
    public class ParamErr
    {
        // 正常終了
        public static UInt32 Success = (UInt32)0;

        // メモリ確保 失敗
        public static UInt32 Allocation = (UInt32)1;

        // デフォルトコンストラクタなし
        public static UInt32 NoConstructor = (UInt32)2;

        // ノード作成 失敗
        public static UInt32 CreateNode = (UInt32)3;

        // 不正な整数パラメータ
        public static UInt32 WrongIntPara = (UInt32)4;

        // ノードがない
        public static UInt32 NoNode = (UInt32)5;

        // コンポーネント作成 失敗
        public static UInt32 CreateObject = (UInt32)6;

        // ロジカル開始インデックス不正
        public static UInt32 Logical = (UInt32)7;

        // ファイルアクセス
        public static UInt32 FileAccess = (UInt32)8;

        // ファイル整合性
        public static UInt32 FileConsistency = (UInt32)9;

        // 占有権エラー
        public static UInt32 Occupation = (UInt32)10;

        // ノード選択エラー
        public static UInt32 NodeSelection = (UInt32)11;

        // システムエラー
        public static UInt32 SysError = (UInt32)12;

        // スタティックデータの取得に失敗
        public static UInt32 StataicDataFail = (UInt32)13;

        // 設定値状態（設定値の確定・キャンセルに使用）
        public static UInt32 AlreadySetupMode = (UInt32)14;    // 設定確定済み
        public static UInt32 NotSetupMode = (UInt32)15;        // 設定キャンセル済み
    };

    /// <summary>
    /// Values 1 and 2 here are the same numbers as ParamErr.Allocation and ParamErr.NoConstructor,
    /// so a bare number does not show which group it came from.
    /// </summary>
    public class ParamSettings
    {
        // 設定值の確定・キャンセル
        public static UInt32 CommitSettings = (UInt32)1;        // 確定
        public static UInt32 CancelSettings = (UInt32)2;        // キャンセル
    }

    // デフォルト
    public class NIDDefault
    {
        // PCヘッドネットワーク番号
        public static UInt32 PCHeadNetworkNoDefault = 65535;

        // PCヘッド局番
        public static UInt32 PCHeadStationNoDefault = 65535;

        // PCヘッド回線種別
        public static UInt32 PCHeadCircuitKindDefault = 0;

        /// <summary>
        /// Every member is static, so an instance carries no data.
        /// </summary>
        public NIDDefault()
        {
        }
    };

    // アイコン
    public class ICON
    {
        // パラメータ設定あり・通信確認済み
        public static uint ParamIndispConfirmed = 1;

        // パラメータ設定あり・未通信確認
        public static uint ParamIndispUnidentified = 2;
    };

    // マルチCPU間参照 共通エラーが発生した場所
    public class ErrPos_MultiCpuRefDev
    {
        /// <summary>
        /// Numbers the places where a common multi-CPU reference error occurred: 1 for the send
        /// point, 2 for the send device.
        /// </summary>
        public static uint SendPoint = 1;
        public static uint SendDev = 2;
    }


    // CC-IE 各フィールドの局種別
    public class CCIEField_StationType
    {
        // マスタ局
        public static uint Master = 0;
        
        // ローカル局
        public static uint Local = 1;
        
        // サブマスタ局
        public static uint SubMaster = 2;
        
        // Masterとしてリンク機能を有効
        public static uint Master_LR = 4;

    }
    /// <summary>
    /// Numbers differ from CCIEField_StationType for the same roles: Local is 3 here but 1 there,
    /// SubMaster 4 here but 2 there.
    /// </summary>
    public class CCIEField_NetStationType
    {
        // リモートI/O局
        public static uint RemoteIO = 0;

        // リモートデバイス局
        public static uint RemoteDevice = 1;

        // インテリジェントデバイス局
        public static uint IntelligentDevice = 2;

        // ローカル局
        public static uint Local = 3;

        // サブマスタ局
        public static uint SubMaster = 4;

        // リンク機能を有隠したインテリジェントデバイス局
        public static uint IntelligentDevice_LR	= 5;
    }

    // CC-LINK IE Controller Network の局種別
    public class CCIENexus_NetStationType
    {
        // マスタ局
        public static uint Master = 1;

        // サブマスタ局
        public static uint SubMaster = 2;

        // ローカル局
        public static uint Local = 3;

        // リモート局
        public static uint Remote = 4;

        // 拡張局
        public static uint Extension = 21;
    }

    // 定周期通信有効設定値
    public class CyclicTransmissionType
    {
        // 通常
        public static uint Normal = 0xffffffff;

        // 低速リーダ通信有効
        public static uint LowSpeed = 0x00000001;
    };

    // ファイルレジスタ設定有効設定値
    public class FileRegisterSettingType
    {
        // 未使用
        public static uint NotUse = 0;

        // プログラム単位
        public static uint EachProgram = 1;

        // 共通
        public static uint Common = 2;
    }

    public class ST_PARAM_CPU_INFO
    {
        /// <summary>
        /// Invalid (-1) is the field default and stays in place whenever a constructor is given no
        /// mode and finds no redundant flag.
        /// </summary>
        public enum ExecMode
        {
            Invalid =-1,
            None = 0,
            Normal = 1,
            Redundant = 2,
            Redundant_CircuitKind_1 = 3,
            Redundant_CircuitKind_2 = 4,
        }
        public int iCpuType;
        public ExecMode iExecMode = ExecMode.Invalid;


        /// <summary>
        /// Bit that marks redundant mode inside a packed CPU type value.
        /// </summary>
        private const UInt16 PcFlag_Redundant = 0x0040; /* 指定mode：冗長モード */
        /// <summary>
        /// Splits a packed value: the redundant bit is cleared from the stored CPU type and, if it
        /// was set, the mode becomes Redundant; for example 0x0043 gives iCpuType 0x0003 and
        /// Redundant, while 0x0003 gives iCpuType 0x0003 and leaves the mode Invalid.
        /// </summary>
        public ST_PARAM_CPU_INFO(int cpuType)
        {
                // execModeは、cpuTypeの値から算出する。
                iCpuType = cpuType & (~PcFlag_Redundant);   // CPU種別を2bit表現に修正
                if (0!=(cpuType & PcFlag_Redundant))
                {
                    iExecMode = ExecMode.Redundant;         // 冗長指定
                }
        }

        /// <summary>
        /// The integer is cast straight to ExecMode with no range check, so any int value is kept,
        /// even one with no named member.
        /// </summary>
        public ST_PARAM_CPU_INFO(int cpuType, int execMode)
        {
            iCpuType = cpuType;
            iExecMode = (ExecMode)execMode;
        }
        public ST_PARAM_CPU_INFO(int cpuType, ExecMode execMode)
        {
            iCpuType = cpuType;
            iExecMode = execMode;
        }

        /// <summary>
        /// Zero CPU type with Invalid mode, the same state a packed value of 0 would give.
        /// </summary>
        public ST_PARAM_CPU_INFO()
        {
            iCpuType = 0;
            iExecMode = ExecMode.Invalid;
        }

        /// <summary>
        /// Rebuilds the packed value by OR-ing in 0x0040 only for Redundant; for example iCpuType
        /// 0x0003 in Redundant mode returns 0x0043. Redundant_CircuitKind_1 and _2 do not set the
        /// bit, so they come back as the bare CPU type.
        /// </summary>
        public int GetCpuTypeWithExecMode()
        {
            int cpuType = iCpuType;
            if (iExecMode == ExecMode.Redundant)
            {
                cpuType |= PcFlag_Redundant;
            }
            return cpuType;
        }
    };

    // IO割り付け設定 空きスロット情報取得 未設定状態／空状態の区別
    public class IO_SlotInfo_UnitSettting
    {
        /// <summary>
        /// Zero means the slot has no setting at all, while 1 means it was set to empty, so the two
        /// cases stay distinct.
        /// </summary>
        public static uint NoSetting = 0;   // 未設定
        public static uint Empty = 1;       // （空状態）
    }
}
