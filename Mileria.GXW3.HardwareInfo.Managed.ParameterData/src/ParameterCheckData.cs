/*
 * Holds the input-range tables used to check simple CPU parameter device entries and simple device
 * communication settings. Every struct here has a copy constructor and a Clear method. Where a
 * struct holds collections, the copy constructor builds new ones from the source and Clear swaps
 * in new empty ones. Ranges nest: a min/max pair sits inside digit and block-address ranges, those
 * sit inside per-device info, and per-device info sits in a dictionary keyed by device code and
 * read through GetDeviceInfo. A default struct value leaves its collections null, so an instance
 * must be cleared or filled before it is copied or queried.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// シンプルCPUパラメータデバイス入力値範囲
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE
    {
        /// <summary>
        /// 最小値
        /// </summary>
        public uint dwMin;
        /// <summary>
        /// 最大値
        /// </summary>
        public uint dwMax;

        /// <summary>
        /// Both bounds are plain uints, so the copy shares nothing with src, and later edits to
        /// either range leave the other unchanged.
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE(ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE src)
        {
            this.dwMin = src.dwMin;
            this.dwMax = src.dwMax;
        }

        public void Clear()
        {
            // Zero for both bounds is also the default struct value, so a cleared range cannot be
            // told apart from one that was never set.
            this.dwMin = 0;
            this.dwMax = 0;
        }
    }

    /// <summary>
    /// デジット表示用デバイス関連入力値範囲
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE
    {
        /// <summary>
        /// 上位の桁が変更された際に、未入力の下位の桁を上位の桁と同じにするか
        /// </summary>
        public bool bUpperDigitIncrease;
        /// <summary>
        /// 桁数
        /// </summary>
        public uint dwDigit;
        /// <summary>
        /// 入力値範囲
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE range;

        public ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE src)
        {
            this.bUpperDigitIncrease = src.bUpperDigitIncrease;
            this.dwDigit = src.dwDigit;
            // range is a struct made only of uints, so going through its copy constructor gives
            // the same result as plain assignment, and this instance stays independent of src.
            this.range = new ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE( src.range );
        }

        public void Clear()
        {
            this.bUpperDigitIncrease = false;
            this.dwDigit = 0;
            // Clear is called on the field itself, so the nested bounds are reset in place. If
            // range were ever turned into a property, this call would reset only a temporary copy
            // and leave the stored bounds unchanged.
            this.range.Clear();
        }
    }

    /// <summary>
    /// デジット表示用デバイス情報
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO
    {
        /// <summary>
        /// 基数
        /// 0 : 設定しない
        /// 2 : 2進数
        /// 10 : 10進数
        /// 16 : 16進数
        /// </summary>
        public int iRadix;
        /// <summary>
        /// ベースデバイスの末尾デバイス番号の数値を増やしていくか( true : ベースデバイスの末尾デバイス番号の数値を増やしていく、 false : ベースデバイスの末尾デバイス番号の数値を減らしていく )
        /// </summary>
        public bool bTopReviceForward;
        /// <summary>
        /// bit毎に、デバイス番号の修飾子の数値が増えていくか( true : bit毎に、デバイス番号の修飾子の数値が増えていく )
        /// </summary>
        public bool bLastpReviceForward;
        /// <summary>
        /// 桁数などの情報のリスト
        /// </summary>
        public List<ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE> digitRangeList;

        /// <summary>
        /// A new list is built, so adding or removing ranges in the copy never changes src's list.
        /// Each element is a struct, so Add stores its own copy of the flag, digit count and
        /// bounds. src.digitRangeList must not be null, because the foreach would throw
        /// NullReferenceException, and null is what a default instance that was never cleared
        /// holds.
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO src)
        {
            this.iRadix = src.iRadix;
            this.bTopReviceForward = src.bTopReviceForward;
            this.bLastpReviceForward = src.bLastpReviceForward;
            this.digitRangeList = new List<ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE>();
            foreach( ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE range in src.digitRangeList )
            {
                this.digitRangeList.Add( range );
            }
        }

        public void Clear()
        {
            this.iRadix = 0;
            // Both direction flags reset to true, not to the false a default struct holds, so a
            // cleared entry and a default-valued entry differ wherever these flags are read.
            this.bTopReviceForward = true;
            this.bLastpReviceForward = true;
            // A fresh list is assigned instead of emptying the old one, so any other struct copy
            // still holding the previous list keeps its items.
            this.digitRangeList = new List<ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE>();
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ デジット表示用デバイス入力値範囲リスト
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST
    {
        /// <summary>
        /// デジット表示用デバイス情報リスト
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO> devInfoList;
        public ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST(ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST src)
        {
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO>();
            foreach(KeyValuePair<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO> info in src.devInfoList)
            {
                // Each value goes through the device-info copy constructor, so every entry in the
                // new dictionary gets its own digitRangeList; a plain Add of info.Value would
                // leave both dictionaries sharing those lists. Keys come from a dictionary, so Add
                // cannot meet a duplicate. A null src.devInfoList, or a null digitRangeList inside
                // any entry, throws.
                this.devInfoList.Add( info.Key, new ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO( info.Value ) );
            }
        }

        public void Clear()
        {
            // The dictionary is replaced rather than emptied, so struct copies that still hold the
            // old dictionary keep their entries.
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO>();
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="dwDeviceCode">検索するデバイスコード</param>
        /// <param name="value">デバイス情報のコピー先</param>
        /// <returns>検索結果( true : 取得成功、 false : 取得失敗 )</returns>
        public bool GetDeviceInfo( uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO value )
        {
            // TryGetValue overwrites the ref argument whether or not the code is found. On a miss
            // it becomes the default struct, with iRadix 0, both flags false and digitRangeList
            // null, not the values Clear would set. On a hit the caller gets a struct copy whose
            // digitRangeList is the same list object stored in the dictionary, so adding to it
            // changes the stored entry. devInfoList must be non-null.
            return devInfoList.TryGetValue( dwDeviceCode, out value );
        }
    }

    /// <summary>
    /// 先頭デバイス変更編集対象デバイス情報
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO
    {
        /// <summary>
        /// ベースデバイスの末尾デバイス番号の数値を増やしていくか( true : ベースデバイスの末尾デバイス番号の数値を増やしていく、 false : ベースデバイスの末尾デバイス番号の数値を減らしていく )
        /// </summary>
        public bool bTopReviceForward;
        /// <summary>
        /// bit毎に、デバイス番号の修飾子の数値が増えていくか( true : bit毎に、デバイス番号の修飾子の数値が増えていく )
        /// </summary>
        public bool bLastpReviceForward;
        /// <summary>
        /// デバイス情報リスト
        /// Key : 修飾名での開始デバイスコード
        /// Value : 範囲
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE> topShiftRangeList;

        /// <summary>
        /// This is a deep copy. The dictionary is new and each range goes through its copy
        /// constructor, so neither the key set nor any bounds are shared with src. A null
        /// src.topShiftRangeList throws.
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO src)
        {
            this.bTopReviceForward = src.bTopReviceForward;
            this.bLastpReviceForward = src.bLastpReviceForward;
            this.topShiftRangeList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE>();
            foreach( KeyValuePair<uint, ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE> info in src.topShiftRangeList )
            {
                this.topShiftRangeList.Add( info.Key, new ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE( info.Value ) );
            }
        }

        public void Clear()
        {
            // As in the digit device info, both flags reset to true, which differs from the false
            // of a default struct.
            this.bTopReviceForward = true;
            this.bLastpReviceForward = true;
            this.topShiftRangeList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE>();
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ 先頭デバイス変更編集対象デバイス情報リスト
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST
    {
        /// <summary>
        /// 先頭デバイス変更編集対象デバイス情報リスト
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO> devInfoList;

        public ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST(ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST src)
        {
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO>();
            foreach( KeyValuePair<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO> info in src.devInfoList )
            {
                // Entries go through the top-shift copy constructor, so each one gets its own
                // topShiftRangeList and the copy stays fully separate from src.
                this.devInfoList.Add( info.Key, new ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO( info.Value ) );
            }
        }

        public void Clear()
        {
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO>();
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="dwDeviceCode">検索するデバイスコード</param>
        /// <param name="value">デバイス情報のコピー先</param>
        /// <returns>検索結果( true : 取得成功、 false : 取得失敗 )</returns>
        public bool GetDeviceInfo( uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO value )
        {
            // On a miss, value becomes the default struct, with both flags false and
            // topShiftRangeList null. On a hit, the returned copy shares its topShiftRangeList
            // with the stored entry, so edits to that dictionary reach the stored data.
            return devInfoList.TryGetValue( dwDeviceCode, out value );
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ ブロック指定デバイス Nameでのアドレス入力値の範囲取得
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE
    {
        /// <summary>
        /// 桁数
        /// </summary>
        public uint dwDigit;
        /// <summary>
        /// 範囲
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE range;

        public ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE src)
        {
            this.dwDigit = src.dwDigit;
            this.range = new ST_PARAM_CHECK_SIMPLECPU_BASIC_DEV_RANGE( src.range );
        }

        public void Clear()
        {
            this.dwDigit = 0;
            // This resets the nested bounds in place, which works only because range is a field
            // and not a property.
            this.range.Clear();
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ ブロック指定デバイス Nameでのアドレス情報
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO
    {
        /// <summary>
        /// ブロックNo 入力値 基数
        /// </summary>
        public int iUtilityDataRadix;
        /// <summary>
        /// ブロックNo 入力値 範囲
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stBlockNoRange;
        /// <summary>
        /// アドレス 入力値 範囲
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE stAddressRangeRange;

        /// <summary>
        /// Both nested ranges are copied through their own copy constructors. None of the fields
        /// hold references, so this matches plain struct assignment.
        /// </summary>
        public ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO src)
        {
            this.iUtilityDataRadix = src.iUtilityDataRadix;
            this.stBlockNoRange = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE( src.stBlockNoRange );
            this.stAddressRangeRange = new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_RANGE( src.stAddressRangeRange );
        }

        public void Clear()
        {
            this.iUtilityDataRadix = 0;
            // Each nested range is cleared in place, which zeroes its digit count and both bounds,
            // so after Clear the whole entry equals a default instance.
            this.stBlockNoRange.Clear();
            this.stAddressRangeRange.Clear();
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ ブロック指定デバイス Nameでのアドレス入力値の範囲取得リスト
    /// </summary>
    public struct ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST
    {
        /// <summary>
        /// ブロック指定デバイス情報リスト
        /// Key：デバイスコード
        /// Value：ブロック指定デバイス情報
        /// </summary>
        public Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO> devInfoList;

        public ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST(ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST src)
        {
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO>();
            foreach( KeyValuePair<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO> info in src.devInfoList )
            {
                // The values hold no collections, so copying each one through its constructor
                // yields the same data as a plain Add. The dictionary itself is new, so adding or
                // removing device codes in the copy leaves src alone.
                this.devInfoList.Add( info.Key, new ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO( info.Value ) );
            }
        }

        public void Clear()
        {
            this.devInfoList = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO>();
        }

        /// <summary>
        /// デバイス情報取得
        /// </summary>
        /// <param name="dwDeviceCode">検索するデバイスコード</param>
        /// <param name="value">デバイス情報のコピー先</param>
        /// <returns>検索結果( true : 取得成功、 false : 取得失敗 )</returns>
        public bool GetDeviceInfo( uint dwDeviceCode, ref ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO value )
        {
            // On a miss, value is set to the default struct, which is all zeros. This value type
            // holds no references, so a hit gives the caller a copy fully separate from the stored
            // entry, and edits to that copy are not written back.
            return devInfoList.TryGetValue( dwDeviceCode, out value );
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ シンプルデバイス通信入力値の範囲
    /// </summary>
    public struct ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE
    {
        /// <summary>
        /// 最小値
        /// </summary>
        public uint dwMinValue;
        /// <summary>
        /// 最大値
        /// </summary>
        public uint dwMaxValue;

        public ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE(ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE src)
        {
            this.dwMinValue = src.dwMinValue;
            this.dwMaxValue = src.dwMaxValue;
        }

        public void Clear()
        {
            this.dwMinValue = 0;
            this.dwMaxValue = 0;
        }
    }

    /// <summary>
    /// シンプルCPUパラメータ シンプルデバイス通信結果データ入力値取得情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_SIMPLE_DEV_COMM
    {
        /// <summary>
        /// シンプルデバイス通信のNodeID
        /// </summary>
        public uint dwNodeID;
        /// <summary>
        /// レイテンシタイム(Latency Timer)の範囲
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE> stLatencyTimeRange;
        /// <summary>
        /// レイテンシタイム(Latency Timer)の説明文
        /// </summary>
        public string szLatencyTimeDescription;
        /// <summary>
        /// 最大登録台数(PRM単独) 値
        /// </summary>
        public uint dwRegistMaxNormal;
        /// <summary>
        /// 最大登録台数(PRM + 拡張PRM1台分) 値
        /// </summary>
        public uint dwRegistMaxExpansionOne;
        /// <summary>
        /// IPアドレス設定方法 デフォルト値(Manual(マニュアル))
        /// </summary>
        public uint dwDefaultSettingMethod;
        /// <summary>
        /// IPアドレス設定方法 コンボボックスのデータ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stSettingMethodCombo;
        /// <summary>
        /// デバイスのManufacturer名の最大文字数
        /// </summary>
        public uint dwManufactureLengthMax;
        /// <summary>
        /// デバイスのCategory名の最大文字数
        /// </summary>
        public uint dwCategoryLengthMax;
        /// <summary>
        /// デバイスのProduct名の最大文字数
        /// </summary>
        public uint dwProductLengthMax;
        /// <summary>
        /// 機器情報(IPアドレス、サブネットマスク、デフォルトゲートウェイ)の範囲
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE> stIPAddressRange;
        /// <summary>
        /// 機器情報(通信中の動作設定) 自己のポート番号 デフォルト値
        /// </summary>
        public uint dwDefaultLocalPortNo;
        /// <summary>
        /// 機器情報(通信中の動作設定) 自己のポート番号 の範囲
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE> stLocalPortNoRange;
        /// <summary>
        /// 機器情報(通信中の動作設定) 接続先ポート番号 デフォルト値
        /// </summary>
        public uint dwDefaultRemotePortNo;
        /// <summary>
        /// 機器情報(通信中の動作設定) 接続先ポート番号 の範囲
        /// </summary>
        public List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE> stRemotePortNoRange;
        /// <summary>
        /// 機器情報(通信中の動作設定) 伝送プロトコル デフォルト値
        /// </summary>
        public uint dwDefaultTransportProtocol;
        /// <summary>
        /// 機器情報(通信中の動作設定) 伝送プロトコル コンボボックスのデータ
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stTransportProtocolCombo;
        /// <summary>
        /// コメントの最大文字数
        /// </summary>
        public uint dwCommentLengthMax;
        /// <summary>
        /// 説明文
        /// </summary>
        public List<string> stDescription;

        /// <summary>
        /// Every list is rebuilt with AddRange into a new List, so adding or removing items in the
        /// copy leaves src's lists alone. The range elements are structs of two uints and are
        /// copied by value. Strings are immutable, so sharing their references cannot let one side
        /// change the other. AddRange throws ArgumentNullException if any source list is null, so
        /// src must be filled or cleared first.
        /// </summary>
        public ST_PARAM_WNDINFO_SIMPLE_DEV_COMM(ST_PARAM_WNDINFO_SIMPLE_DEV_COMM src)
        {
            this.dwNodeID = src.dwNodeID;
            this.stLatencyTimeRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.stLatencyTimeRange.AddRange( src.stLatencyTimeRange );
            this.szLatencyTimeDescription = src.szLatencyTimeDescription;
            this.dwRegistMaxNormal = src.dwRegistMaxNormal;
            this.dwRegistMaxExpansionOne = src.dwRegistMaxExpansionOne;
            this.dwDefaultSettingMethod = src.dwDefaultSettingMethod;
            this.stSettingMethodCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stSettingMethodCombo.AddRange( src.stSettingMethodCombo );
            this.dwManufactureLengthMax = src.dwManufactureLengthMax;
            this.dwCategoryLengthMax = src.dwCategoryLengthMax;
            this.dwProductLengthMax = src.dwProductLengthMax;
            this.stIPAddressRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.stIPAddressRange.AddRange( src.stIPAddressRange );
            this.dwDefaultLocalPortNo = src.dwDefaultLocalPortNo;
            this.stLocalPortNoRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.stLocalPortNoRange.AddRange( src.stLocalPortNoRange );
            this.dwDefaultRemotePortNo = src.dwDefaultRemotePortNo;
            this.stRemotePortNoRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.stRemotePortNoRange.AddRange( src.stRemotePortNoRange );
            this.dwDefaultTransportProtocol = src.dwDefaultTransportProtocol;
            this.stTransportProtocolCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.stTransportProtocolCombo.AddRange( src.stTransportProtocolCombo );
            this.dwCommentLengthMax = src.dwCommentLengthMax;
            this.stDescription = new List<string>();
            this.stDescription.AddRange( src.stDescription );
        }

        public void Clear()
        {
            this.dwNodeID = 0;
            this.stLatencyTimeRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            // Strings are set to string.Empty rather than left null, and every list is replaced by
            // a new empty one. After Clear the struct can go straight into the copy constructor
            // without a null list causing an exception.
            this.szLatencyTimeDescription = string.Empty;
            this.dwRegistMaxNormal = 0;
            this.dwRegistMaxExpansionOne = 0;
            this.dwDefaultSettingMethod = 0;
            this.stSettingMethodCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.dwManufactureLengthMax = 0;
            this.dwCategoryLengthMax = 0;
            this.dwProductLengthMax = 0;
            this.stIPAddressRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.dwDefaultLocalPortNo = 0;
            this.stLocalPortNoRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.dwDefaultRemotePortNo = 0;
            this.stRemotePortNoRange = new List<ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE>();
            this.dwDefaultTransportProtocol = 0;
            this.stTransportProtocolCombo = new List<ST_PARAM_WNDINFO_COMBO>();
            this.dwCommentLengthMax = 0;
            this.stDescription = new List<string>();
        }
    }
}
