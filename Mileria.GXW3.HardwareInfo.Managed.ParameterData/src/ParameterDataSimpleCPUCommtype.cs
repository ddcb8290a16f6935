/*
 * Describes the simple CPU monitoring setup. A target struct holds each target's input defaults,
 * min/max bounds, mask flags and bit/word device mappings. A settings struct adds registration
 * limits, combo data and host device mappings, and gathers the targets in a list. Both structs
 * copy through constructors that allocate new top-level collections. Their Clear methods set
 * numbers to zero, flags to false, strings to empty and collections to new empty instances. The
 * settings struct's copy constructor copies targets element by element as values, so each target's
 * own collections stay shared with the source.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// 入力値検査用 シンプルCPU監視設定_対象設定情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET
    {
        /// <summary>
        /// 対象名
        /// </summary>
        public string szTargetName;
        /// <summary>
        /// 対象名フル文字
        /// </summary>
        public string szTargetFullName;
        /// <summary>
        /// 対象 ID
        /// </summary>
        public uint dwTargetID;
        /// <summary>
        /// ビットデバイスのマッピング情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> transBitDevice;
        /// <summary>
        /// ワードデバイスのマッピング情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> transWordDevice;
        /// <summary>
        /// 通信手段 デフォルト値
        /// </summary>
        public uint dwDefaultProtocol;
        /// <summary>
        /// 通信手段 非表示フラグ
        /// </summary>
        public bool bMaskProtocol;
        /// <summary>
        /// 接続時のポートNo 非表示フラグ
        /// </summary>
        public uint dwMaskPortNo;
        /// <summary>
        /// 接続時のポートNo デフォルト値
        /// </summary>
        public string szDefaultPortNo;
        /// <summary>
        /// 弊社固定機器PortNo 表示値
        /// </summary>
        public bool bMaskHostPortNo;        
        /// <summary>
        /// PLCNo デフォルト値
        /// </summary>
        public uint dwDefaultPLCNo;
        /// <summary>
        /// PLCNo 表示値
        /// </summary>
        public bool bMaskPLCNo;     
        /// <summary>
        /// 監視タイマ デフォルト値
        /// </summary>
        public uint dwDefaultTimeOut;
        /// <summary>
        /// 監視タイマ 表示値
        /// </summary>
        public bool bMaskTimeOut;  
        /// <summary>
        /// 監視タイマ 最小値
        /// </summary>
        public uint dwTimeOutMinValue;
        /// <summary>
        /// 監視タイマ 最大値
        /// </summary>
        public uint dwTimeOutMaxValue;
        /// <summary>
        /// リトライ回数 デフォルト値
        /// </summary>
        public uint dwDefaultRetryTimes;
        /// <summary>
        /// リトライ回数 表示値
        /// </summary>
        public bool bMaskRetryTimes;
        /// <summary>
        /// リトライ回数 最小値
        /// </summary>
        public uint dwRetryTimesMinValue;
        /// <summary>
        /// リトライ回数 最大値
        /// </summary>
        public uint dwRetryTimesMaxValue;     
        /// <summary>
        /// 異常検出時の継続監視時間 最小値
        /// </summary>
        public uint dwErrorListenTimeMinValue;
        /// <summary>
        /// 異常検出時の継続監視時間 最大値
        /// </summary>
        public uint dwErrorListenTimeMaxValue;        
        /// <summary>
        /// 使用可能な変換タイプ
        /// </summary>
        public uint dwDevConvType;
        /// <summary>
        /// 説明文
        /// </summary>
        public string szDescription;
        /// <summary>
        /// オプション タイプ デフォルト値
        /// </summary>
        public uint dwDefaultOption;
        /// <summary>
        /// オプション タイプ 表示値
        /// </summary>
        public bool bMaskOption;
        /// <summary>
        /// オプション タイプ タイプ値のマップ
        /// </summary>
        public Dictionary<uint, uint> dwOptionRanges;

        /// <summary>
        /// Lists are rebuilt with AddRange, so the copy has its own list objects, and the option
        /// dictionary is rebuilt entry by entry. Every source collection must be non-null: AddRange
        /// throws ArgumentNullException and the foreach throws NullReferenceException, which is
        /// what a default instance that was never cleared produces.
        /// </summary>
        public ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET(ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET src)
        {
            this.szTargetName = src.szTargetName;
            this.szTargetFullName = src.szTargetFullName;
            this.dwTargetID = src.dwTargetID;
            this.transBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.transBitDevice.AddRange(src.transBitDevice);
            this.transWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.transWordDevice.AddRange(src.transWordDevice);
            this.dwDefaultProtocol = src.dwDefaultProtocol;
            this.bMaskProtocol = src.bMaskProtocol;
            this.dwMaskPortNo = src.dwMaskPortNo;
            this.szDefaultPortNo = src.szDefaultPortNo;
            this.bMaskHostPortNo = src.bMaskHostPortNo;
            this.dwDefaultPLCNo = src.dwDefaultPLCNo;
            this.bMaskPLCNo = src.bMaskPLCNo;
            this.dwDefaultTimeOut = src.dwDefaultTimeOut;
            this.bMaskTimeOut = src.bMaskTimeOut;
            // Min and max are copied as separate fields. Nothing here checks that min is not above
            // max, so the pair stays exactly as src had it.
            this.dwTimeOutMinValue = src.dwTimeOutMinValue;
            this.dwTimeOutMaxValue = src.dwTimeOutMaxValue;
            this.dwDefaultRetryTimes = src.dwDefaultRetryTimes;
            this.bMaskRetryTimes = src.bMaskRetryTimes;
            this.dwRetryTimesMinValue = src.dwRetryTimesMinValue;
            this.dwRetryTimesMaxValue = src.dwRetryTimesMaxValue;
            this.dwErrorListenTimeMinValue = src.dwErrorListenTimeMinValue;
            this.dwErrorListenTimeMaxValue = src.dwErrorListenTimeMaxValue;
            this.dwDevConvType = src.dwDevConvType;
            this.szDescription = src.szDescription;
            this.dwDefaultOption = src.dwDefaultOption;
            this.bMaskOption = src.bMaskOption;
            this.dwOptionRanges = new Dictionary<uint, uint>();
            foreach( KeyValuePair<uint,uint> value in src.dwOptionRanges )
            {
                // The indexer assigns rather than calling Add, so a repeated key would overwrite
                // instead of throwing. Keys from a source dictionary are unique, so each key is
                // written once here. Keys and values are uint, so the copied map shares nothing
                // with src.
                this.dwOptionRanges[ value.Key ] = value.Value;
            }
        }

        public void Clear()
        {
            // Strings become string.Empty and collections become new empty instances. A cleared
            // target can therefore be copied without a null exception, while a default one cannot.
            this.szTargetName = string.Empty;
            this.szTargetFullName = string.Empty;
            this.dwTargetID = 0;
            this.transBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.transWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.dwDefaultProtocol = 0;
            this.bMaskProtocol = false;
            this.dwMaskPortNo = 0;
            this.szDefaultPortNo = string.Empty;
            this.bMaskHostPortNo = false;
            this.dwDefaultPLCNo = 0;
            this.bMaskPLCNo = false;
            this.dwDefaultTimeOut = 0;
            this.bMaskTimeOut = false;
            this.dwTimeOutMinValue = 0;
            this.dwTimeOutMaxValue = 0;
            this.dwDefaultRetryTimes = 0;
            this.bMaskRetryTimes = false;
            this.dwRetryTimesMinValue = 0;
            this.dwRetryTimesMaxValue = 0;
            this.dwErrorListenTimeMinValue = 0;
            this.dwErrorListenTimeMaxValue = 0;
            this.dwDevConvType = 0;
            this.szDescription = string.Empty;
            this.dwDefaultOption = 0;
            this.bMaskOption = false;
            this.dwOptionRanges = new Dictionary<uint, uint>();
        }
    }

    /// <summary>
	/// 設定情報 シンプルCPU監視設定
	/// </summary>
	public struct ST_PARAM_WNDINFO_SIMPLECPUCOMM
    {
        /// <summary>
        /// Node ID
        /// </summary>
        public uint dwNodeID;
        /// <summary>
        /// 通信開始待ち時間 最小値
        /// </summary>
        public uint dwCommStartWaitTimeMin;
        /// <summary>
        /// 通信開始待ち時間 最大値
        /// </summary>
        public uint dwCommStartWaitTimeMax;
        /// <summary>
        /// 通信開始待ち時間 説明文
        /// </summary>
        public string szCommStartWaitTimeDescription;
        /// <summary>
        /// 登録可能数
        /// </summary>
        public uint dwRegistMaxCount;
        /// <summary>
        /// 接続パターンコンボデータ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stConnectPatternCombo;
        /// <summary>
        /// 通信設定コンボデータ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCommSettingCombo;
        /// <summary>
        /// 対象間通信間隔 最小値
        /// </summary>
        public uint dwCommIntervalMinValue;
        /// <summary>
        /// 対象間通信間隔 最大値
        /// </summary>
        public uint dwCommIntervalMaxValue;
        /// <summary>
        /// 対象情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET> stCommTarget;
        /// <summary>
        /// 弊社固定機器のUnit ID
        /// </summary>
        public uint dwHostUnitID;
        /// <summary>
        /// 弊社固定機器のPLCNoコンボデータ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stPLCNoCombo;
        /// <summary>
        /// 弊社固定機器のビットデバイスのマッピング情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> hostTransBitDevice;
        /// <summary>
        /// 弊社固定機器のワードデバイスのマッピング情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> hostTransWordDevice;
        /// <summary>
        /// 上位機器リング(SLMP-RING)形式のEthernet通信 コメントMax文字数
        /// </summary>
        public uint dwCommentMaxLen;
        /// <summary>
        /// 上位機器リング(SLMP-RING)形式のEthernet通信 説明文
        /// </summary>
        public string szDescription;

        /// <summary>
        /// Each list is replaced by a new one filled with AddRange, so inserting or removing
        /// elements in the copy leaves src alone. All six source lists must be non-null, or
        /// AddRange throws.
        /// </summary>
        public ST_PARAM_WNDINFO_SIMPLECPUCOMM(ST_PARAM_WNDINFO_SIMPLECPUCOMM src)
        {
            this.dwNodeID = src.dwNodeID;
            this.dwCommStartWaitTimeMin = src.dwCommStartWaitTimeMin;
            this.dwCommStartWaitTimeMax = src.dwCommStartWaitTimeMax;
            this.szCommStartWaitTimeDescription = src.szCommStartWaitTimeDescription;
            this.dwRegistMaxCount = src.dwRegistMaxCount;

            this.stConnectPatternCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stConnectPatternCombo.AddRange(src.stConnectPatternCombo);

            this.stCommSettingCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCommSettingCombo.AddRange(src.stCommSettingCombo);

            this.dwCommIntervalMinValue = src.dwCommIntervalMinValue;
            this.dwCommIntervalMaxValue = src.dwCommIntervalMaxValue;

            this.stCommTarget = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET>();
            // Targets are structs, so AddRange copies each one's value fields. However,
            // transBitDevice, transWordDevice and dwOptionRanges inside each copied target still
            // point at the same collections as in src, so editing those collections through the
            // copy changes src too.
            this.stCommTarget.AddRange(src.stCommTarget);

            this.dwHostUnitID = src.dwHostUnitID;

            this.stPLCNoCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stPLCNoCombo.AddRange(src.stPLCNoCombo);

            this.hostTransBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.hostTransBitDevice.AddRange(src.hostTransBitDevice);

            this.hostTransWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.hostTransWordDevice.AddRange(src.hostTransWordDevice);

            this.dwCommentMaxLen = src.dwCommentMaxLen;
            this.szDescription = src.szDescription;
        }

        public void Clear()
        {
            // Every list gets a new empty instance and both strings become string.Empty, which
            // leaves the struct in a state the copy constructor accepts. Dropping the old list
            // references means earlier struct copies that share them keep their contents.
            this.dwNodeID = 0;
            this.dwCommStartWaitTimeMin = 0;
            this.dwCommStartWaitTimeMax = 0;
            this.szCommStartWaitTimeDescription = string.Empty;
            this.dwRegistMaxCount = 0;

            this.stConnectPatternCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stCommSettingCombo = new List<ST_PARAM_WNDINFO_COMBO>();

            this.dwCommIntervalMinValue = 0;
            this.dwCommIntervalMaxValue = 0;
            this.stCommTarget = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET>();

            this.dwHostUnitID = 0;

            this.stPLCNoCombo = new List<ST_PARAM_WNDINFO_COMBO>();

            this.hostTransBitDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.hostTransWordDevice = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
            this.dwCommentMaxLen = 0;
            this.szDescription = string.Empty;
        }
    }
}
