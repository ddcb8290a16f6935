/*
 * Defines setting holders and intermediate containers for tracking device ranges, unsigned integer
 * lists, network basic composition and link scan, accounts, a single unsigned value, simple device
 * communication protocols, slice I/O extension units and an interface unit. Each
 * CGCParam_IntermediateParam subclass passes its own constant to SetIntermediateType in its
 * constructor and keeps one or two private lists (or single values). It exposes add, count and
 * indexed get methods that return 0 on every path that completes, and these methods store and hand
 * back the given objects without copying them. The get methods index the lists directly, so a
 * caller reads the count first and then asks only for indexes below it. The ST_PARAM holder
 * classes replace null lists and strings with empty ones in their default constructors. Some also
 * add copy constructors and Equals or Compare methods, and those are where deep versus shallow
 * copying and reference versus content comparison decide the results.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// Holds one block's tracking setting: a block number, a list of global device ranges, a file
    /// name and four byte flags. Its Equals checks the range list by identity, not by content. Two
    /// instances are equal only when they share one list object, which the assignment constructor
    /// allows and the copy constructor never produces.
    /// </summary>
    public class ST_PARAM_TRACKINGDEVRANGE
    {
	    public ushort						    usBlockIndex;		        /* ブロック番号 */
	    /// <summary>
	    /// Equals and GetHashCode both use this list's identity, so the ranges inside it affect
	    /// neither the comparison nor the hash.
	    /// </summary>
	    public List<ST_PARAM_DEVRANGE>		    stUseGlobalDevice;          /* 使用するグローバルデバイスの範囲 */
	    public string						    szFregFileName;				/* 割付設定ファイル名称 */
	    public byte								ucUseLocalDevice;			/* ローカルデバイス使用の有無 */
	    public byte 							ucUseGlobalLabel;			/* グローバルラベル使用の有無 */
	    public byte								ucUseLocalLabel;			/* ローカルラベル使用の有無 */
	    /// <summary>
	    /// Copied, compared and hashed together with the three flags above in every constructor and
	    /// in Equals and GetHashCode.
	    /// </summary>
	    public byte								ucUseUnitLabelEx;

        /**
         * @brief ディープコピーコンストラクタ
         * @param[in] src ディープコピー対象
         */
        public ST_PARAM_TRACKINGDEVRANGE(ST_PARAM_TRACKINGDEVRANGE src)
        {
            usBlockIndex = src.usBlockIndex;

            // A new list is built rather than reusing src's, so adding or removing ranges on the
            // copy leaves src untouched. A consequence is that copy.Equals(src) returns false even
            // when every range matches, because Equals compares this list by reference.
            stUseGlobalDevice = new List<ST_PARAM_DEVRANGE>();
            // Each range goes through the ST_PARAM_DEVRANGE copy constructor. If
            // src.stUseGlobalDevice is null the foreach throws NullReferenceException, and an
            // empty source list yields an empty copy.
            foreach (ST_PARAM_DEVRANGE devange in src.stUseGlobalDevice)
            {
                stUseGlobalDevice.Add(new ST_PARAM_DEVRANGE(devange));
            }

            // Sharing the string reference is enough because strings are immutable; the byte flags
            // that follow are value copies.
            szFregFileName = src.szFregFileName;
            ucUseLocalDevice = src.ucUseLocalDevice;
            ucUseGlobalLabel = src.ucUseGlobalLabel;
            ucUseLocalLabel = src.ucUseLocalLabel;
            ucUseUnitLabelEx = src.ucUseUnitLabelEx;
        }

        /// <summary>
        /// 代入コンストラクタ
        /// </summary>
        /// <param name="blockIndex">ブロック番号</param>
        /// <param name="useGlobalDevice">使用するグローバルデバイスの範囲</param>
        /// <param name="fregFileName">割付設定ファイル名称</param>
        /// <param name="useLocalDevice">ローカルデバイス使用の有無</param>
        /// <param name="useGlobalLabel">グローバルラベル使用の有無</param>
        /// <param name="useLocalLabel">ローカルラベル使用の有無</param>
        public ST_PARAM_TRACKINGDEVRANGE( ushort blockIndex,
                                        List<ST_PARAM_DEVRANGE> useGlobalDevice,
                                        string fregFileName,
                                        byte useLocalDevice,
                                        byte useGlobalLabel,
                                        byte useLocalLabel,
                                        byte useUnitLabelEx )
        {
            usBlockIndex = blockIndex;
            // The caller's list is stored as is, not copied. Later changes made through the
            // caller's reference show up in this instance, and two instances built from the same
            // list pass the reference check in Equals.
            stUseGlobalDevice = useGlobalDevice;
            szFregFileName = fregFileName;
            ucUseLocalDevice = useLocalDevice;
            ucUseGlobalLabel = useGlobalLabel;
            ucUseLocalLabel = useLocalLabel;
            ucUseUnitLabelEx = useUnitLabelEx;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_TRACKINGDEVRANGE()
        {
            usBlockIndex = 0;
            // Starting with an empty list and an empty string lets GetHashCode and the copy
            // constructor run on a default instance without hitting a null reference.
            stUseGlobalDevice = new List<ST_PARAM_DEVRANGE>();
            szFregFileName = "";
            ucUseLocalDevice = 0;
            ucUseGlobalLabel = 0;
            ucUseLocalLabel = 0;
            ucUseUnitLabelEx = 0;
        }

        /// <summary>
        /// 等価比較メソッド
        /// </summary>
        /// <remarks>
        /// このクラスが保持するすべてのメンバが等しい場合にのみtrueを返す。
        /// </remarks>
        public override bool Equals(Object obj)
        {
            // Null obj returns false before GetType is called on it. The exact runtime types must
            // match, so an instance of a subclass never equals a base instance here, even with
            // identical fields.
            if ((false == ReferenceEquals(obj, null)) &&
                (GetType().Equals(obj.GetType())))
            {
                ST_PARAM_TRACKINGDEVRANGE other =
                    obj as ST_PARAM_TRACKINGDEVRANGE;

                if (ReferenceEquals(other, null))
                {
                    return false;
                }

                // Example: two instances with block 3, the same file name and the same flags, but
                // separate lists holding identical ranges, return false. Pointing both at one list
                // object makes them equal.
                return
                    (usBlockIndex == other.usBlockIndex) &&
                    (ReferenceEquals(stUseGlobalDevice,
                        other.stUseGlobalDevice)) &&
                    (szFregFileName == other.szFregFileName) &&
                    (ucUseLocalDevice == other.ucUseLocalDevice) &&
                    (ucUseGlobalLabel == other.ucUseGlobalLabel) &&
                    (ucUseLocalLabel == other.ucUseLocalLabel) &&
                    (ucUseUnitLabelEx == other.ucUseUnitLabelEx);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// XORs the hashes of the same seven fields that Equals checks. The list hash is identity
        /// based, which matches the reference test in Equals, so equal instances get equal codes.
        /// Because XOR ignores order, flags 1,0 and 0,1 in two flag fields hash alike; that is only
        /// a collision that Equals resolves. A null szFregFileName or list makes this throw
        /// NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            // 同一内容のインスタンスは同一のハッシュ値を返す必要がある。
            return usBlockIndex.GetHashCode()
                ^ ucUseLocalDevice.GetHashCode()
                ^ ucUseGlobalLabel.GetHashCode()
                ^ ucUseLocalLabel.GetHashCode()
                ^ ucUseUnitLabelEx.GetHashCode()
                ^ szFregFileName.GetHashCode()
                ^ stUseGlobalDevice.GetHashCode();
        }
    };
    /// <summary>
    /// 中間構造体トラッキングリスト
    /// </summary>
    public class CGCParam_IntermediateParam_TrackingDevRangeList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_TrackingDevRangeList
    {
        #region メンバ変数宣言
        /// <summary>
        /// トラッキング情報リストメンバ
        /// </summary>
        private List<ST_PARAM_TRACKINGDEVRANGE> m_stTrackingDevRange;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Passes 39 to SetIntermediateType and then creates the empty list shared by AddData,
        /// GetListSize and GetAtData. Each intermediate class in this file passes its own constant:
        /// 38, 39, 44, 45, 46 or 50.
        /// </summary>
        public CGCParam_IntermediateParam_TrackingDevRangeList()
        {
            SetIntermediateType(39);

            m_stTrackingDevRange = new List<ST_PARAM_TRACKINGDEVRANGE>();
            return;
        }
        #endregion

        #region メソッド

        #region トラッキング情報を追加
        /// <summary>
        /// トラッキング情報を追加
        /// </summary>
        /// <param name="stTrackingDevRanget">トラッキング情報</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint AddData(ST_PARAM_TRACKINGDEVRANGE stTrackingDevRanget)
        {
            // The reference is appended as given. The same object may be added twice and is then
            // counted twice, and later edits by the caller are visible through GetAtData.
            m_stTrackingDevRange.Add(stTrackingDevRanget);

            // Returns 0 on every call that completes; the only other outcome is an exception from
            // the list itself.
            return 0;
        }
        #endregion

        #region 格納パラメータ数を取得
        /// <summary>
        /// 格納パラメータ数を取得
        /// </summary>
        /// <param name="lpdwListSize">格納パラメータ数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Count is never negative, so the cast to uint keeps its value. Read this before
            // indexing, because GetAtData relies on the caller to stay below it.
            lpdwListSize = (uint)m_stTrackingDevRange.Count;

            return 0;
        }
        #endregion

        #region 第何番目のトラッキング情報を取得
        /// <summary>
        /// 第何番目のトラッキング情報を取得
        /// </summary>
        /// <param name="dwIndex">第何番目のトラッキング情報を取得するか（0オリジン）</param>
        /// <param name="lpstTrackingDevRanget">トラッキング情報（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_TRACKINGDEVRANGE lpstTrackingDevRanget)
        {
            // An index past the end is not turned into a return code: List indexing throws
            // ArgumentOutOfRangeException. A dwIndex above int.MaxValue becomes negative in the
            // cast and throws the same way. The stored reference itself is returned, so changes to
            // it alter the entry kept here. Example: with 2 entries, index 1 returns the second
            // and index 2 throws.
            lpstTrackingDevRanget = m_stTrackingDevRange[(int)dwIndex];
            
            return 0;
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// ユーザ格納構造体　接続設定
    /// </summary>
    public class ST_PARAM_USERCONNECT_VIEW
    {
        /// <summary>
        /// 電文方法
        /// </summary>
        public string szSwitchingRequest = "";

        /// <summary>
        /// 通信手順
        /// </summary>
        public string szCommunicateStep = "";

        /// <summary>
        /// 通信プロトコル
        /// </summary>
        public string szProtocolType = "";

        /// <summary>
        /// 固定長送受信
        /// </summary>
        public string szFixedBuffSendReceive = "";

        /// <summary>
        /// マイコンが存在するか
        /// </summary>
        public string szConfirmExist = "";

        /// <summary>
        /// コメント
        /// </summary>
        public string szComment = "";
    };
    /// <summary>
    /// ユーザ格納構造体　接続設定
    /// </summary>
    public class ST_PARAM_USERCONNECT_UINTEGERLIST
    {
        /// <summary>
        /// 変換/結果表示 > ユーザ接続設定一覧 >編集された行番号
        /// </summary>
        public uint ulUserConnect;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_USERCONNECT_UINTEGERLIST()
        {
            // Starts at 0 until a caller assigns a row number to the public field.
            ulUserConnect = 0;
        }
    };
    /// <summary>
    /// 中間構造体 UINT型のリスト
    /// </summary>
    public class CGCParam_IntermediateParam_UIntegerList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_UIntegerList
    {
        #region メンバ変数宣言
        /// <summary>
        /// ユーザ通信検索結果リストメンバ
        /// </summary>
        private List<UInt32> m_UIntegerList;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Passes 38 to SetIntermediateType, then creates the empty list that the add, count and
        /// indexed get methods share.
        /// </summary>
        public CGCParam_IntermediateParam_UIntegerList()
        {
            SetIntermediateType(38);

            m_UIntegerList = new List<UInt32>();
            return;
        }
        #endregion

        #region メソッド

        #region 単一UINTデータを追加
        /// <summary>
        /// 単一UINTデータを追加
        /// </summary>
        /// <param name="dwUInteger">単一UINTデータ</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint AddData(uint dwUInteger)
        {
            // Values keep insertion order and duplicates are kept. Example: adding 5, 5, 7 gives a
            // count of 3, and index 2 returns 7.
            m_UIntegerList.Add(dwUInteger);

            return 0;
        }
        #endregion

        #region 格納UINT数を取得
        /// <summary>
        /// 格納UINT数を取得
        /// </summary>
        /// <param name="lpdwListSize">格納UINT数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Reports the current number of stored values; indexes from 0 up to this count minus
            // one are valid for GetAtData.
            lpdwListSize = (uint)m_UIntegerList.Count;

            return 0;
        }
        #endregion

        #region 第何番目のUINT値ペアを取得
        /// <summary>
        /// 第何番目のUINT値ペアを取得
        /// </summary>
        /// <param name="dwIndex">第何番目のUINT値ペアを取得するか（0オリジン）</param>
        /// <param name="lpdwUInteger">UINT値（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetAtData(uint dwIndex, ref uint lpdwUInteger)
        {
            // Same indexing rule as the other getters: an index at or past the count throws
            // ArgumentOutOfRangeException instead of returning nonzero. On success the value is
            // copied into the ref argument because uint is a value type.
            lpdwUInteger = m_UIntegerList[(int)dwIndex];

            return 0;
        }
        #endregion
        #endregion

    }
    //加工用中間構造体 ネットワーク基本設定

    /// <summary>
    /// 構成構造体
    /// ネットワーク基本設定と1対1対応
    /// 構成情報Things
    /// </summary>
    public class ST_PARAM_NET_BASIC_COMPOSITION
    {
	    public uint        dwStNo;                // 局番 / 1 ～ 64
	    public uint        dwReserveStation;      // 予約局設定
	    public uint        dwOccupationCnt;       // 占有点数 / 1 ～ 4
	    public uint        dwGroup;               // グループ番号 / 1 ～ 8
	    public ushort      wIPAddrInputType;      // IPｱﾄﾞﾚｽの入力形式
        /// <summary>
        /// Equals compares this list by reference, so two compositions whose separate lists hold
        /// the same address values are not equal.
        /// </summary>
        public List<ushort> IPAddress;

        /// <summary>
        /// デフォルトコンストラクタ（メソッド宣言）
        /// </summary>
        /// <remarks>
        /// メンバの初期化がある場合に記述しておくこと。
        /// これはもとのクラスが持ってたコンストラクタを再現します。
        /// </remarks>
        public ST_PARAM_NET_BASIC_COMPOSITION()
        {
            dwStNo          = 0;      // C# ではメンバの初期化しておかないとNullチェック時に
            dwReserveStation= 0;      // アウトになりえるので
            dwOccupationCnt = 0;
            dwGroup         = 0;
            wIPAddrInputType= 0;
            // An empty list rather than null lets readers enumerate IPAddress on a default
            // instance.
            IPAddress       = new List<ushort>();
        }

        /// <summary>
        /// 等価比較メソッド
        /// </summary>
        /// <remarks>
        /// このクラスが保持するすべてのメンバが等しい場合にのみtrueを返す。
        /// </remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Null returns false first, and the as-cast below also rejects unrelated types. A
            // derived instance passes the cast and is compared on these fields. The MarshalAs
            // attribute on the return makes interop callers receive the result as a one-byte
            // boolean.
            if (obj == null) return false;
            ST_PARAM_NET_BASIC_COMPOSITION other = obj as ST_PARAM_NET_BASIC_COMPOSITION;
            if (other == null) return false;

            // The five numeric fields compare by value and IPAddress by identity. Example: station
            // 1 and group 2 on both sides, with equal counts and input type but distinct address
            // lists holding the same values, give false.
            return (dwStNo          == other.dwStNo &&
                    dwReserveStation== other.dwReserveStation &&
                    dwOccupationCnt == other.dwOccupationCnt &&
                    dwGroup         == other.dwGroup &&
                    wIPAddrInputType== other.wIPAddrInputType &&
                    (ReferenceEquals(IPAddress, other.IPAddress)));
        }
    }
    /// <summary>
    /// 構成構造体
    /// ネットワーク基本設定と1対1対応
    /// リンクスキャン設定
    /// </summary>
    public class ST_PARAM_NET_BASIC_LINK_SCAN
    {
	    public ushort      wGroup;                        // グループ番号
	    public ushort      wLinkScanMode;                 // リンクスキャンモード
	    public uint		dwLinkScanTime;                // リンクスキャン時間[μs]
	    public uint		dwCyclicAnswerWaitTime;        // 周期応答受信待ち時間[μs]
	    public uint		dwTimeoutRetry;                // タイムアウト時リトライ

        /// <summary>
        /// デフォルトコンストラクタ（メソッド宣言）
        /// </summary>
        /// <remarks>
        /// メンバの初期化がある場合に記述しておくこと。
        /// これはもとのクラスが持ってたコンストラクタを再現します。
        /// </remarks>
        public ST_PARAM_NET_BASIC_LINK_SCAN()
        {
            wGroup              = 0;                    // C# ではメンバの初期化しておかないとNullチェック時に
            wLinkScanMode       = 0;                    // アウトになりえるので
            dwLinkScanTime      = 0;
            dwCyclicAnswerWaitTime = 0;
            dwTimeoutRetry      = 0;
        }

        /// <summary>
        /// 等価比較メソッド
        /// </summary>
        /// <remarks>
        /// このクラスが保持するすべてのメンバが等しい場合にのみtrueを返す。
        /// </remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Same guard order as the composition Equals: null and non-matching types return false
            // before any field is read.
            if (obj == null) return false;
            ST_PARAM_NET_BASIC_LINK_SCAN other = obj as ST_PARAM_NET_BASIC_LINK_SCAN;
            if (other == null) return false;

            // All five fields are value types, so this is a full content comparison. Example:
            // group 1, mode 0 and scan time 1000 on both sides, with matching wait and retry
            // values, give true; any one differing value gives false.
            return (wGroup              == other.wGroup &&
                    wLinkScanMode       == other.wLinkScanMode &&
                    dwLinkScanTime      == other.dwLinkScanTime &&
                    dwCyclicAnswerWaitTime == other.dwCyclicAnswerWaitTime &&
                    dwTimeoutRetry      == other.dwTimeoutRetry);
        }
    }
    //中間構造体

    /// <summary>
    /// 中間構造体　ネットワーク基本設定
    /// </summary>
    public class CGCParam_IntermediateParam_NetBasicComposition : CGCParam_IntermediateParam, IGCParam_IntermediateParam_NetBasicComposition
    {
        #region メンバ変数宣言
        /// <summary>
        /// 構成情報（配列）
        /// </summary>
        private List<ST_PARAM_NET_BASIC_COMPOSITION>       m_stNetBasicCompositionArray;       // 構成情報

        /// <summary>
        /// Kept separate from the composition list. The two lists are added to, counted and read
        /// independently, so their lengths need not match.
        /// </summary>
        private List<ST_PARAM_NET_BASIC_LINK_SCAN> m_stNetBasicLinkScanSettingArray;  // リンクスキャン設定
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Passes 44 to SetIntermediateType and creates both lists empty, so both counts start at
        /// 0.
        /// </summary>
        public CGCParam_IntermediateParam_NetBasicComposition()
        {
            SetIntermediateType(44);

            m_stNetBasicCompositionArray       = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
            m_stNetBasicLinkScanSettingArray   = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
            return;
        }
        #endregion

        #region メソッド

        #region 構成情報に値ペアを追加
        /// <summary>
        /// 構成情報に値ペアを追加
        /// </summary>
        /// <param name="stNetCComposition">格納する値（STA情報）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint AddStaInfo(ST_PARAM_NET_BASIC_COMPOSITION stNetCComposition)
        {
            // Appends to the composition list only. The reference is stored without copying, so
            // later changes by the caller show through GetNetBasicCompositionAt.
            m_stNetBasicCompositionArray.Add(stNetCComposition);

            return 0;
        }
        #endregion

        #region リンクスキャン設定に値を追加
        /// <summary>
        /// リンクスキャン設定に値を追加
        /// </summary>
        /// <param name="stNetBasicGroup">格納する値（リンクスキャン設定）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint AddLinkScan(ST_PARAM_NET_BASIC_LINK_SCAN stNetBasicGroup)
        {
            // Appends to the link scan list only; the composition list and its count are
            // unaffected.
            m_stNetBasicLinkScanSettingArray.Add(stNetBasicGroup);

            return 0;
        }
        #endregion

        #region 構成情報格納パラメータ数を取得
        /// <summary>
        /// 構成情報格納パラメータ数を取得
        /// </summary>
        /// <param name="lpdwListSize">構成情報格納パラメータ数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetNetBasicCompositionListSize(ref uint lpdwListSize)
        {
            // Counts the composition list alone; use it, not the link scan count, to bound
            // GetNetBasicCompositionAt.
            lpdwListSize = (uint)m_stNetBasicCompositionArray.Count;

            return 0;
        }
        #endregion

        #region リンクスキャン格納パラメータ数を取得
        /// <summary>
        /// リンクスキャン格納パラメータ数を取得
        /// </summary>
        /// <param name="lpdwListSize">リンクスキャン格納パラメータ数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetLinkScanListSize(ref uint lpdwListSize)
        {
            // Counts the link scan list alone; use it to bound GetLinkScanListAt.
            lpdwListSize = (uint)m_stNetBasicLinkScanSettingArray.Count;

            return 0;
        }
        #endregion

        #region 第何番目の構成情報値ペアを取得
        /// <summary>
        /// 第何番目の構成情報値ペアを取得
        /// </summary>
        /// <param name="lpstNetBasicComposition">構成情報値（出力バッファ）</param>
        /// <param name="dwIndex">第何番目の構成情報値ペアを取得するか（0オリジン）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetNetBasicCompositionAt(ref ST_PARAM_NET_BASIC_COMPOSITION lpstNetBasicComposition,
                                        uint dwIndex)
        {
            // Indexes the composition list only. An index taken from the link scan count can throw
            // ArgumentOutOfRangeException here when the two lists differ in length. The stored
            // reference is returned, not a copy.
            lpstNetBasicComposition = m_stNetBasicCompositionArray[(int)dwIndex];

            return 0;
        }
        #endregion

        #region 第何番目のリンクスキャン設定値ペアを取得
        /// <summary>
        /// 第何番目のリンクスキャン設定値ペアを取得
        /// </summary>
        /// <param name="lpstNetBasicCompositionGroupSetting">リンクスキャン設定値（出力バッファ）</param>
        /// <param name="dwIndex">第何番目のリンクスキャン設定値ペアを取得するか（0オリジン）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetLinkScanListAt(ref ST_PARAM_NET_BASIC_LINK_SCAN lpstNetBasicCompositionGroupSetting,
                                        uint dwIndex)
        {
            // Indexes the link scan list with the same rules: out of range or above int.MaxValue
            // throws, and the stored reference is returned.
            lpstNetBasicCompositionGroupSetting = m_stNetBasicLinkScanSettingArray[(int)dwIndex];

            return 0;
        }
        #endregion

        //変更確認用メソッド

        #region 中間構造体の中身を空にしてコピー

        /// <summary>
        /// 中間構造体の中間構造体リスト（リンクスキャン設定）の中身を空にしてコピーする
        /// </summary>
        /// <param name="NetBasicLinkScanSetting">リンクスキャン設定</param>
        public virtual void CopyList(ref List<ST_PARAM_NET_BASIC_LINK_SCAN> NetBasicLinkScanSetting)
        {
            // The caller's list must already exist. Clear empties it, then InsertRange at 0 fills
            // it with this object's entries in order. The entries are the same references, not
            // copies, so editing one through the caller's list edits the stored setting. Example:
            // caller holds [a, b, c] and the stored list is [x, y]; afterwards the caller holds
            // [x, y]. The ref variable itself is never reassigned.
            NetBasicLinkScanSetting.Clear();
            NetBasicLinkScanSetting.InsertRange( 0, m_stNetBasicLinkScanSettingArray );
        }

        /// <summary>
        /// 中間構造体リスト（ネットワーク基本設定）の中身を空にしてコピーする
        /// </summary>
        /// <param name="NetBasicCompositionList">ネットワーク基本設定</param>
        public virtual void CopyList(ref List<ST_PARAM_NET_BASIC_COMPOSITION> NetBasicCompositionList)
        {
            // Same clear-then-insert sequence for the composition list. The compiler picks this
            // overload from the element type of the list passed in.
            NetBasicCompositionList.Clear();
            NetBasicCompositionList.InsertRange( 0, m_stNetBasicCompositionArray );
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// Plain holder for one account: name, password, two permission lists and a start view number.
    /// It has no copy or comparison method, so passing an instance around shares its lists.
    /// </summary>
    public class ST_PARAM_ACCOUNT_SETTING
    {
        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName;
        /// <summary>
        /// パスワード
        /// </summary>
        public string Password;
        /// <summary>
        /// 操作許可
        /// </summary>
        public List<ushort> OperationPermission;

        /// <summary>
        /// 参照許可
        /// </summary>
        public List<ushort> ViewPermission;

        /// <summary>
        /// 起動画面ビュー
        /// </summary>
        public ushort InitDisply;

        /// <summary>
        /// Gives every reference field a non-null empty value, so a default account can be read or
        /// enumerated without null checks.
        /// </summary>
        public ST_PARAM_ACCOUNT_SETTING()
        {
            UserName = "";
            Password = "";
            InitDisply = 0;
            OperationPermission = new List<ushort>();
            ViewPermission = new List<ushort>();
        }

    }
    /// <summary>
    /// 中間構造体　アカウント設定
    /// </summary>
    public class CGCParam_IntermediateParam_AccountSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_AccountSetting
    {
        #region メンバ変数宣言
        /// <summary>
        /// アカウント設定一覧
        /// </summary>
        private List<ST_PARAM_ACCOUNT_SETTING> m_stAccountSettingList;
        #endregion

        #region コンストラクタ
        public CGCParam_IntermediateParam_AccountSetting()
        {
            // Passes 45 to SetIntermediateType and creates the empty account list used by the
            // methods below.
            SetIntermediateType(45);
            m_stAccountSettingList = new List<ST_PARAM_ACCOUNT_SETTING>();
        }
        #endregion

        #region メソッド

        #region 値ペアを追加
        /// <summary>
        /// 値ペアを追加
        /// </summary>
        /// <param name="stAccountSetting">アカウント設定</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint AddData(ST_PARAM_ACCOUNT_SETTING stAccountSetting)
        {
            // Stores the account reference without copying it. Duplicates are kept, and changes
            // made later through the caller's reference show up on retrieval.
            m_stAccountSettingList.Add(stAccountSetting);

            return 0;
        }
        #endregion

        #region 格納パラメータ数を取得
        /// <summary>
        /// 格納パラメータ数を取得
        /// </summary>
        /// <param name="lpdwListSize">格納パラメータ数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Count of stored accounts; valid indexes for GetAtData run from 0 to this value minus
            // one.
            lpdwListSize = (uint)m_stAccountSettingList.Count;

            return 0;
        }
        #endregion

        #region 第何番目の格納構造体を取得
        /// <summary>
        /// 第何番目の格納構造体を取得
        /// </summary>
        /// <param name="dwIndex">第何番目の格納構造体を取得するか（0オリジン）</param>
        /// <param name="lpstAccountSetting">アカウント設定（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_ACCOUNT_SETTING lpstAccountSetting)
        {
            // Returns the stored account object itself, so editing its lists edits the entry kept
            // here. An index at or past the count throws ArgumentOutOfRangeException.
            lpstAccountSetting = m_stAccountSettingList[(int)dwIndex];

            return 0;
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// 中間構造体 UINT型()範囲)
    /// グローバル定数
    /// 最小値１～最大値１Ｆ
    /// </summary>
    public class CGCParam_IntermediateParam_UIntegerMultRange : CGCParam_IntermediateParam, IGCParam_IntermediateParam_UIntegerMultRange
    {
        #region メンバ変数宣言
        /// <summary>
        /// UINT値
        /// </summary>
        private uint m_dwUInteger;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGCParam_IntermediateParam_UIntegerMultRange()
        {
            // The field starts at 0, so GetUIntegerMultRange returns 0 until SetUIntegerMultRange
            // has been called. The call order with SetIntermediateType here has no effect, since
            // neither step reads the other's result.
            m_dwUInteger = 0;
            SetIntermediateType(46);      //UINT型（範囲）
            return;
        }
        #endregion

        #region メソッド
        #region UINT値を取得
        /// <summary>
        /// UINT値を取得
        /// </summary>
        /// <param name="lpdwValue">UINT値（出力バッファ）</param>
        /// <returns>成功／失敗（0：成功　それ以外：失敗）</returns>
        public virtual uint GetUIntegerMultRange(ref uint lpdwValue)
        {
            // Copies the stored value into the ref argument and returns 0.
            lpdwValue = m_dwUInteger;

            return 0;
        }
        #endregion

        #region UINT値を設定
        /// <summary>
        /// UINT値を設定
        /// </summary>
        /// <param name="dwValue">UINT値</param>
        /// <returns>成功／失敗（0：成功　それ以外：失敗）</returns>
        public virtual uint SetUIntegerMultRange(uint dwValue)
        {
            // Overwrites the previous value, and the next get returns exactly this value.
            m_dwUInteger = dwValue;

            return 0;
        }
        #endregion
        #endregion

    }
    /// <summary>
    /// 簡易IF通信で送受信行う電文要素
    /// </summary>
    public class ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT
    {
        #region メンバ変数宣言
        /// <summary>
        /// （送受信）電文の構成要素の種別（ST_SIMPLE_DEVCOMM_ELEMENT型）
        /// </summary>
        public byte byteFrameType;          

        /// <summary>
        /// （送受信）パケットに含まれる要素の名称
        /// </summary>
        public string szElementName;         

        /// <summary>
        ///  （送受信）パケットに含まれるデータ
        /// </summary>
        public List<byte> byteDataArray; 
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="stPacketElement">コピー元の電文要素</param>
        public ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketElement)
        {
            // Frame type is a value copy, and sharing the name reference is enough because strings
            // are immutable.
            byteFrameType = stPacketElement.byteFrameType;
            szElementName = stPacketElement.szElementName;
            // A new byte list filled one element at a time means the copy's data can change
            // without touching stPacketElement. If the source list is null, the foreach throws
            // NullReferenceException.
            byteDataArray = new List<byte>();
            foreach (byte data in stPacketElement.byteDataArray)
            {
                byteDataArray.Add(data);
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT()
        {
            // Empty name and empty data list let Compare and the copy constructor run on a default
            // element without null references.
            byteFrameType = 0;
            szElementName = "";
            byteDataArray = new List<byte>();
        }
        #endregion

        #region 比較メソッド
        /// <summary>
        /// 各メンバが同一か
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>同一ならtrue</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT target)
        {
            // Unlike the Equals methods above, this compares content. Type and name are checked
            // first, and a null target throws NullReferenceException here.
            if ((byteFrameType != target.byteFrameType) ||
                (szElementName != target.szElementName))
            {
                return false;
            }

            // Checking lengths first keeps the index in the loop below valid for both lists.
            if (byteDataArray.Count != target.byteDataArray.Count)
            {
                return false;
            }

            // Bytes are compared position by position. Example: [1, 2] against [1, 3] returns
            // false at i = 1, while two empty lists reach the end and return true.
            for (int i = 0; i < byteDataArray.Count; i++)
            {
                if (byteDataArray[i] != target.byteDataArray[i])
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

    }
    /// <summary>
    /// 簡易IF通信で送受信行う電文
    /// 送信×1、受信×16
    /// </summary>
    public class ST_PARAM_SIM_DEV_COMM_PACKET
    {
        #region メンバ変数宣言
        /// <summary>
        /// パケットの種別
        ///   送信：TYPE_SEND（0）／受信：TYPE_RECEIVE（1）
        /// </summary>
        public byte                                          bytePacketType;       

        /// <summary>
        /// パケットの名称
        /// </summary>
        public string                                        szPacketName;        
        
        /// <summary>
        /// パケットを構成する電文の要素
        /// ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT型の配列
        /// </summary>
        public List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>    stElementArray;     
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="stCommPacket">コピー元の電文</param>
        public ST_PARAM_SIM_DEV_COMM_PACKET(ST_PARAM_SIM_DEV_COMM_PACKET stCommPacket)
        {
            bytePacketType = stCommPacket.bytePacketType;
            szPacketName = stCommPacket.szPacketName;
            // Each element goes through the element copy constructor, so the copy shares no
            // element object or byte list with stCommPacket. A null source element list or a null
            // element throws.
            stElementArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT element in stCommPacket.stElementArray)
            {
                stElementArray.Add(new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT(element));
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_SIM_DEV_COMM_PACKET()
        {
            // Default packet has type 0, an empty name and no elements. Two default packets
            // compare equal.
            bytePacketType = 0; 
            szPacketName = "";  
            stElementArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT>();  
        }
        #endregion

        #region 比較メソッド
        /// <summary>
        /// 各メンバが同一か
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>同一ならtrue</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(ST_PARAM_SIM_DEV_COMM_PACKET target)
        {
            // Type and name are checked before the element list; a null target throws
            // NullReferenceException.
            if ((bytePacketType != target.bytePacketType) ||
                (szPacketName != target.szPacketName))
            {
                return false;
            }

            // Element counts must match before the loop so that indexing target.stElementArray
            // stays in range.
            if (stElementArray.Count != target.stElementArray.Count)
            {
                return false;
            }

            // Elements are matched by position through the element Compare, so the same elements
            // in a different order make the packets unequal.
            for (int i = 0; i < stElementArray.Count; i++)
            {
                if (!stElementArray[i].Compare(target.stElementArray[i]))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
    /// <summary>
    /// 簡易IF通信を行うプロトコル
    /// </summary>
    public class ST_PARAM_SIM_DEV_COMM_PROTOCOL
    {
        #region メンバ変数宣言
        /// <summary>
        /// プロトコルNo.
        /// </summary>
        public ushort wProtocolNo;

        /// <summary>
        /// プロトコルタイトル
        /// </summary>
        public string szProtocolName;

        /// <summary>
        /// 通信開始トリガ
        ///   ｲﾍﾞﾝﾄ駆動送信（0）/周期送信（1）
        ///   ｲﾍﾞﾝﾄ駆動受信用（10）/定周期受信用
        /// </summary>
        public byte byteTrigger;

        /// <summary>
        /// 通信開始トリガが周期送信の場合
        /// 送信間隔
        /// </summary>
        public ushort wInterval;

        /// <summary>
        /// [送信設定]
        /// 通信方法
        ///   汎用通信（0）/リフレッシュ（1）
        /// </summary>
        public byte byteCommunicationType;

        /// <summary>
        /// [送信設定]
        /// 受信比較結果格納先
        /// </summary>
        public ST_PARAM_EDEVICE stReceiveComparisonResult;

        /// <summary>
        /// [送信設定]
        /// 送受信のタイムアウト時間
        /// </summary>
        public ushort wTimeout;

        /// <summary>
        /// [送信設定]
        /// 送受信のリトライ回数
        /// </summary>
        public ushort wRetryTimes;

        /// <summary>
        /// [送信設定]
        /// エラー時監視時間
        /// </summary>
        public ushort wMonitoringTimeAtError;

        /// <summary>
        /// [送信設定]
        /// 送信前に受信バッファを消去するか
        /// </summary>
        public bool bClearReceiveBuffer;

        /// <summary>
        /// [送信設定]
        /// 送信リトライ間隔
        /// </summary>
        public ushort wSendRetryInterval;

        /// <summary>
        /// [送信設定]
        /// 送信最大待機時間
        /// </summary>
        public ushort wSendWaitTime;

        /// <summary>
        /// [送信設定]
        /// 送信待ちタイムアウト時間
        /// </summary>
        public ushort wSendTimeout;

        /// <summary>
        /// [送信設定]
        /// 送信電文
        /// </summary>
        public ST_PARAM_SIM_DEV_COMM_PACKET stSendPacket;

        /// <summary>
        /// [受信設定]
        /// 受信電文
        /// ST_PARAM_SIM_DEV_COMM_PACKET型の配列
        /// </summary>
        public List<ST_PARAM_SIM_DEV_COMM_PACKET> stReceivePacketArray;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="stProtocolSetting">コピー元のプロトコル</param>
        public ST_PARAM_SIM_DEV_COMM_PROTOCOL(ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocolSetting)
        {
            // A copy made here compares equal to its source. Every field that Compare reads is
            // either copied by value or rebuilt through the packet and element copy constructors,
            // which copy everything their own Compare methods check.
            wProtocolNo = stProtocolSetting.wProtocolNo;
            szProtocolName = stProtocolSetting.szProtocolName;
            byteTrigger = stProtocolSetting.byteTrigger;
            wInterval = stProtocolSetting.wInterval;
            byteCommunicationType = stProtocolSetting.byteCommunicationType;
            // A new ST_PARAM_EDEVICE receives the four fields that Compare reads, so editing the
            // copy's device leaves the source's untouched. The source's stReceiveComparisonResult
            // must be non-null or these reads throw.
            stReceiveComparisonResult = new ST_PARAM_EDEVICE();
            stReceiveComparisonResult.ucDevCode = stProtocolSetting.stReceiveComparisonResult.ucDevCode;
            stReceiveComparisonResult.ucExtCode = stProtocolSetting.stReceiveComparisonResult.ucExtCode;
            stReceiveComparisonResult.dwDevNo = stProtocolSetting.stReceiveComparisonResult.dwDevNo;
            stReceiveComparisonResult.dwExtNo = stProtocolSetting.stReceiveComparisonResult.dwExtNo;
            wTimeout = stProtocolSetting.wTimeout;
            wRetryTimes = stProtocolSetting.wRetryTimes;
            wMonitoringTimeAtError = stProtocolSetting.wMonitoringTimeAtError;
            bClearReceiveBuffer = stProtocolSetting.bClearReceiveBuffer;
            wSendRetryInterval = stProtocolSetting.wSendRetryInterval;
            wSendWaitTime = stProtocolSetting.wSendWaitTime;
            wSendTimeout = stProtocolSetting.wSendTimeout;
            // The send packet is rebuilt through its copy constructor, which fails on a null
            // source packet.
            stSendPacket = new ST_PARAM_SIM_DEV_COMM_PACKET(stProtocolSetting.stSendPacket);
            stReceivePacketArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET>();
            // Each receive packet is copied in order through the packet copy constructor, so the
            // copy owns its whole packet tree and positions stay aligned for Compare.
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET packet in stProtocolSetting.stReceivePacketArray)
            {
                stReceivePacketArray.Add(new ST_PARAM_SIM_DEV_COMM_PACKET(packet));
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_SIM_DEV_COMM_PROTOCOL()
        {
            wProtocolNo = 0;
            szProtocolName = "";
            byteTrigger = 0;
            wInterval = 0;
            byteCommunicationType = 0;
            wTimeout = 0;
            wRetryTimes = 0;
            wMonitoringTimeAtError = 0;
            bClearReceiveBuffer = false;
            wSendRetryInterval = 0;
            wSendWaitTime = 0;
            wSendTimeout = 0;
            // Device and send packet get default instances rather than null, so Compare and the
            // copy constructor can run on a default protocol.
            stReceiveComparisonResult = new ST_PARAM_EDEVICE();
            stSendPacket = new ST_PARAM_SIM_DEV_COMM_PACKET();
            stReceivePacketArray = new List<ST_PARAM_SIM_DEV_COMM_PACKET>();
        }
        #endregion

        #region 比較メソッド
        /// <summary>
        /// 各メンバが同一か
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>同一ならtrue</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Compare(ST_PARAM_SIM_DEV_COMM_PROTOCOL target)
        {
            // Fields are checked in groups: identity and trigger settings first, then the
            // comparison device with the timing values, then the send packet, then the receive
            // packets. Any difference returns false at once.
            if ((wProtocolNo != target.wProtocolNo) ||
                (szProtocolName != target.szProtocolName) ||
                (byteTrigger != target.byteTrigger) ||
                (wInterval != target.wInterval) ||
                (byteCommunicationType != target.byteCommunicationType))
            {
                return false;
            }

            // These locals alias the two device objects; nothing is copied, and they only shorten
            // the reads below.
            ST_PARAM_EDEVICE own = stReceiveComparisonResult;
            ST_PARAM_EDEVICE other = target.stReceiveComparisonResult;
            if ((own.ucDevCode != other.ucDevCode) ||
                (own.ucExtCode != other.ucExtCode) ||
                (own.dwDevNo != other.dwDevNo) ||
                (own.dwExtNo != other.dwExtNo) ||
                (wTimeout != target.wTimeout) ||
                (wRetryTimes != target.wRetryTimes) ||
                (wMonitoringTimeAtError != target.wMonitoringTimeAtError) ||
                (bClearReceiveBuffer != target.bClearReceiveBuffer) ||
                (wSendRetryInterval != target.wSendRetryInterval) ||
                (wSendWaitTime != target.wSendWaitTime) ||
                (wSendTimeout != target.wSendTimeout))
            {
                return false;
            }

            // Delegates to the packet Compare, which checks type, name and every element with its
            // bytes.
            if (!stSendPacket.Compare(target.stSendPacket))
            {
                return false;
            }

            // Counts must match before the loop. Example: 16 receive packets against 15 return
            // false without comparing any packet.
            if (stReceivePacketArray.Count != target.stReceivePacketArray.Count)
            {
                return false;
            }

            // Receive packets are compared by position, so the same packets in a different order
            // make the protocols unequal.
            for (int i = 0; i < stReceivePacketArray.Count; i++)
            {
                if (!stReceivePacketArray[i].Compare(target.stReceivePacketArray[i]))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
    /// <summary>
    /// 簡易IF通信の対象となる外部機器1機器の設定情報
    /// </summary>
    public class ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE
    {
        #region メンバ変数宣言
        /// <summary>
        /// 設定番号
        /// </summary>
        public ushort wSettingNumber;

        /// <summary>
        /// 有効／無効 
        ///  無効：FALSE　有効：TRUE　　
        /// </summary>
        public bool		bValidity;				          
           
        /// <summary>
        /// 設定方法
        ///  IP指定：IP_SPECIFICATION        
        ///  型式指定：MODEL_SPECIFICATION   
        /// </summary>
        public byte byteSettingMethod;

        /// <summary>
        /// [メーカ・機器名称]
        /// メーカー名
        /// </summary>
        public string      szManufacture;

        /// <summary>
        /// [メーカ・機器名称]
        /// カテゴリ	
        /// </summary>
        public string      szCategory;
        
        /// <summary>
        /// [メーカ・機器名称]
        /// 製品名
        /// </summary>
        public string szProductName;
        
        /// <summary>
        /// [メーカ・機器名称]
        /// 製品ID
        /// </summary>
        public List<byte>   byteProductID;

        /// <summary>
        /// [データ交換相手設定]
        /// IPアドレスの形式
        ///   1バイト表記（10進法）FALSE／4バイト表記16進法（TRUE）
        /// </summary>
        public bool bIPAddressFormat;
        
        /// <summary>
        /// [データ交換相手設定]
        /// IPアドレス
        /// </summary>
        public List<ushort>    wIPAddress;
        
        /// <summary>
        ///[データ交換相手設定]
        /// ローカルポート番号
        /// </summary>
        public ushort wLocalPortNumber;       

        /// <summary>
        /// [データ交換相手設定]
        /// リモートポート番号
        /// </summary>
        public ushort wRemotePortNumber;

        /// <summary>
        /// [通信プロトコル設定]
        /// [プロトコル]
        ///   TCP（0）UDP（1）
        /// </summary>
        public byte byteTransportProtocol;

        /// <summary>
        /// [通信プロトコル]
        /// プロトコル格納部
        /// </summary>
        public List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>
		                            stProtocolArray;       

        /// <summary>
        /// コメント
        /// </summary>
        public string szComment;               

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE()
        {
            // Every string gets an empty value and every list an empty list. The class has no copy
            // constructor or Compare, so assigning an instance elsewhere shares its lists,
            // including the protocol list.
            wSettingNumber = 0;
            bValidity = false;
            byteSettingMethod = 0;
            szManufacture = "";
            szCategory = "";
            szProductName = "";
            bIPAddressFormat = false;
            wLocalPortNumber = 0;
            wRemotePortNumber = 0;
            byteTransportProtocol = 0;
            szComment = "";
            byteProductID = new List<byte>();
            wIPAddress = new List<ushort>();
            // Starts empty; protocols are added directly to this public list, so the container
            // holding this device sees those additions.
            stProtocolArray = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();	
        }
        #endregion
    }
    /// <summary>
    /// 中間構造体 簡易デバイス通信設定 UINT型
    /// </summary>
    public class CGCParam_IntermediateParam_SimpleDevComm : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SimpleDevComm
    {
        #region メンバ変数宣言
        /// <summary>
        /// [簡易デバイス通信]
        /// 全般  受信待ち時間 
        /// </summary>
        private uint m_dwLatencyTime;

        /// <summary>
        /// [簡易デバイス通信設定]
        /// 簡易デバイス通信の対象となる外部機器を設定する
        /// ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE型の配列
        /// </summary>
        private List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> m_stSimpleExtDevArray;
        #endregion

        #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CGCParam_IntermediateParam_SimpleDevComm()
            {
                // Latency starts at 0, 50 is passed to SetIntermediateType, and the device list
                // starts empty.
                m_dwLatencyTime = 0;
                SetIntermediateType(50);	//簡易デバイス通信
                m_stSimpleExtDevArray = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();
                return;
            }
        #endregion

        #region メソッド
        #region 全般の受信待ち時間を設定
            /// <summary>
            /// 全般の受信待ち時間を設定する
            /// </summary>
            /// <param name="dwLatencyTime">UINT値</param>
            /// <returns>成功／失敗（0：成功　それ以外：失敗）</returns>
            public virtual uint SetLatencyTime(uint dwLatencyTime)
            {
                // Overwrites the stored latency with no conversion or limit; the next
                // GetLatencyTime returns this value.
                m_dwLatencyTime = dwLatencyTime;

                return 0;
            }
        #endregion
        #region 全般の受信待ち時間を取得
            /// <summary>
            /// 全般の受信待ち時間を取得する
            /// </summary>
            /// <param name="dwLatencyTime">UINT値</param>
            /// <returns>成功／失敗（0：成功　それ以外：失敗）</returns>
            public virtual uint GetLatencyTime(ref uint dwLatencyTime)
            {
                // Copies the stored latency into the ref argument; it returns 0 if SetLatencyTime
                // was never called.
                dwLatencyTime = m_dwLatencyTime;

                return 0;
            }
        #endregion
        #region 外部機器設定を追加
            /// <summary>
            /// 外部機器設定を追加
            /// </summary>
            /// <param name="stSimpleExtDev">外部機器設定</param>
            /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
            public virtual uint AddData(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stSimpleExtDev)
            {
                // Stores the device reference without copying, so protocols added to it afterwards
                // are visible through GetAtData.
                m_stSimpleExtDevArray.Add(stSimpleExtDev);

                return 0;
            }
        #endregion
        #region 格納構造体数を取得
         /// <summary>
        /// 格納構造体数を取得
        /// </summary>
        /// <param name="lpdwListSize">格納構造体数（出力バッファ）</param>
        /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
            public virtual uint GetListSize(ref uint lpdwListSize)
            {
                // Number of stored devices; valid indexes for GetAtData run from 0 to this value
                // minus one.
                lpdwListSize = (uint)m_stSimpleExtDevArray.Count;

                return 0;
            }
        #endregion
        #region 第何番目の簡易デバイス通信設定を取得
            /// <summary>
            /// 第何番目の外部機器設定を取得
            /// </summary>
            /// <param name="stSimpleExtDev">外部機器設定(出力バッファ)</param>
            /// <param name="dwIndex">第何番目の外部機器設定を取得するか（0オリジン）</param>
            /// <returns>成功/失敗（0:成功 それ以外:失敗）</returns>
            public virtual uint GetAtData(ref ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stSimpleExtDev,
                                            uint dwIndex)
            {
                // The output argument comes first and the index second here, the reverse of the
                // tracking and account getters. Out-of-range indexes throw
                // ArgumentOutOfRangeException, and the stored reference is returned.
                stSimpleExtDev = m_stSimpleExtDevArray[(int)dwIndex];

                return 0;
            }
        #endregion
        #endregion

    }
    /// <summary>
    /// 構成情報に使用する拡張ユニット情報
    /// </summary>
    public class ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT
    {
        #region メンバ変数宣言
        /// <summary>
        /// 占有局番
        /// </summary>
        public uint wBaseUnitStNo;

        /// <summary>
        /// 拡張ユニット装着番号
        /// </summary>
        public uint wExUnitMountNo;

        /// <summary>
        /// ユニットコード
        /// </summary>
        public uint dwUnitCode;	
        #endregion

        #region  コンストラクタ
        /// <summary>
        /// All three numbers start at 0, so two default instances are equal under Equals.
        /// </summary>
        public ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT()
        {
            wBaseUnitStNo = 0;
            wExUnitMountNo = 0;
            dwUnitCode = 0;
        }
        #endregion

        #region 比較メソッド
        /// <summary>
        /// 各メンバが同一か
        /// </summary>
        /// <remarks>
        /// このクラスが保持するすべてのメンバが等しい場合にのみtrueを返す。
        /// </remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Null returns false before any field is read; the return is marshalled as a one-byte
            // boolean for interop callers.
            if (null == obj)
            {
                return false;
            }

            // The as-cast rejects unrelated types, while a derived instance passes it and is
            // compared on these three fields.
            ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT other = obj as ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT;
            if (null == other)
            {
                return false;
            }

            // All three fields are uint values, so this is a full content comparison. Example: 2,
            // 1, 5 against 2, 1, 5 gives true, and changing the mount number to 2 on one side
            // gives false.
            return (other.wBaseUnitStNo == this.wBaseUnitStNo &&
                    other.wExUnitMountNo == this.wExUnitMountNo &&
                    other.dwUnitCode == this.dwUnitCode);
        }
        #endregion
    };

    /// <summary>
    /// 中間構造体　CC-IE NEXUSインターフェースユニット設定情報
    /// </summary>
    public class ST_CCIE_NEXUS_MSF_PARAM
    {
        /// <summary>
        /// Not set by the constructor, so it stays 0 until assigned.
        /// </summary>
        public int iCodePage;
        #region 装置情報

            /// <summary>
            /// 占有スロット数
            /// </summary>
            public uint dwOccupationSlotCount;

            /// <summary>
            /// 占有点数
            /// </summary>
            public uint dwOccupationPoint;

            /// <summary>
            /// マウント先ベース番号
            /// </summary>
            public uint dwBaseNo;

            /// <summary>
            /// スロット位置
            /// </summary>
            public uint dwSlotPosition;

            /// <summary>
            /// ｘｙアドレス
            /// </summary>
            public uint dwXYNo;

            /// <summary>
            /// 名称
            /// </summary>
            public string sName;
        #endregion

        #region 局間設定
            /// <summary>
            /// ネットワーク番号
            /// </summary>
            public uint dwNetworkNo;

            /// <summary>
            /// 局番
            /// </summary>
            public uint dwStationNo;

            /// <summary>
            /// IPアドレス
            /// </summary>
            public uint dwIPAddress;

            /// <summary>
            /// サブネットマスクパターン
            /// </summary>
            public uint dwSubnetMask;

            /// <summary>
            /// デフォルトゲートウェイIPアドレス
            /// </summary>
            public uint dwDefaultGateway;
        #endregion

        #region 構成設定
            /// <summary>
            /// 局種別
            /// </summary>
            public uint dwStationKind;

            /// <summary>
            /// NEXUS側の総子局数
            /// </summary>
            public uint dwTotalSlaveNumNexus;

            /// <summary>
            /// Field側の総子局数
            /// </summary>
            public uint dwTotalSlaveNumField;

            /// <summary>
            /// CC-IE Field側接続設定
            /// </summary>
            public bool bConnectionSystemSet;

            /// <summary>
            /// 入力点の先頭を0に変更
            /// </summary>
            public bool bInputPointStart;

            /// <summary>
            /// 接続機器一覧
            /// </summary>
            public List<ST_PARAM_NETCCOMPOSITION> stNexusCompositionList;

            // TSN関係
            /// <summary>
            /// 構成情報 TSN ユニット(Ethernet Switch)
            /// </summary>
            public List<ST_PARAM_NETCCOMPOSITION> stTSNCompositionUnitList;

            /// <summary>
            /// 構成情報 拡張ユニット情報リスト
            /// </summary>
            public List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT> stSliceIOExUnitList;
        #endregion

        #region 変形Master設定

            /// <summary>
            /// Master局スキャン打ち切り時間
            /// </summary>
            public uint dwMasterStationShift;
        #endregion

        #region 周期同期通信設定

            /// <summary>
            /// 間隔選択
            /// </summary>
            public uint dwIntervalSelect;

            /// <summary>
            /// 周期同期通信の間隔設定
            /// </summary>
            public uint dwIntervalValue;

            /// <summary>
            /// 予約時間影響度
            /// </summary>
            public uint dwReserveTime;

            /// <summary>
            /// CC-IE Fieldの周期時間
            /// </summary>
            public uint dwCyclicTime;

            // マルチサイクルテーブル関係

            /// <summary>
            /// マルチサイクルテーブル設定中位
            /// </summary>
            public uint dwMultiCyclicMiddle;

            /// <summary>
            /// マルチサイクルテーブル設定低位
            /// </summary>
            public uint dwMultiCyclicLow;
            #endregion

        #region Field配信設定

            /// <summary>
            /// 伝送速度
            /// </summary>
            public uint dwTransmissionSpeed;
        #endregion

        #region TSN設定

            /// <summary>
            /// TSNハブ設定（設定種別）
            /// </summary>
            public uint dwTsnHubSetting;

            /// <summary>
            /// ユニット同期通信
            /// </summary>
            public bool bUnitSynchro;

            /// <summary>
            /// CC-Link IE TSNクラス
            /// </summary>
            public uint dwCertificationClass;

            /// <summary>
            /// 該当機器のClassA送信最大サイズ設定
            /// </summary>
            public uint dwClassASendMaxSizeSetting;
        #endregion

        #region CCIE-Fieldマスタ通信設定

            /// <summary>
            /// マスタ局とLBLW設定値が同一値かどうか（逆進連続通信機能有効（TRUE）or無効（FALSE））
            /// </summary>
            public bool bLBLWSetting;
        #endregion

        #region 共通のメンバ

            /// <summary>
            /// ConfigData 外だし用の HeaderVersion 情報
            /// </summary>
            public uint dwConfigDataVersion;

            /// <summary>
            /// データ設定方法
            /// </summary>
            public uint dwConfigMode;

            /// <summary>
            /// ConfigDataの生データ
            /// </summary>
            public List<Byte> stConfigDataList;

            /// <summary>
            /// 入力切替
            /// </summary>
            public uint dwParameterSelect;

            /// <summary>
            /// 動作モード
            /// </summary>
            public uint dwMode;

            /// <summary>
            /// ユニットの動作モード
            /// </summary>
            public uint dwUnitMode;

            /// <summary>
            /// 単位
            /// </summary>
            public bool bOneMicroSecond;
        #endregion

        #region コンストラクタ
            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public ST_CCIE_NEXUS_MSF_PARAM()
            {
                // Only these four lists are created. Every other field keeps its language default
                // (0 for numbers, false for bools, null for sName), so reads of sName see null
                // until it is assigned.
                stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
                stConfigDataList = new List<Byte>();
                stTSNCompositionUnitList = new List<ST_PARAM_NETCCOMPOSITION>();
                stSliceIOExUnitList = new List<ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT>();
            }
        #endregion
    }
}
