/*
 * Defines three small value-type records. The first is a redundancy group item holding a maximum
 * base number. The second holds default link scan values: group, scan mode, scan time, cyclic
 * answer wait and timeout retry count. The third is a lookup record with block number, target
 * number, node ID and two sub-info indexes. The first two have copy constructors, and all three
 * have a Clear.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
	#region ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM

    /**
     * @brief   二重化設定項目
     * @remarks	[ドキュメントUnitInfoで使用]
     */
    public struct ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM
    {
        public uint dwMaxBaseNo;     //!< 二重化項目：ベース番号の最大値

        //コピーコンストラクタ
        public ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM(ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM src)
		{
			this.dwMaxBaseNo = src.dwMaxBaseNo;
		}

        public void Clear()
        {
            // 0xFFFFFFFF is uint.MaxValue, so a cleared item differs from
            // default(ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM), whose dwMaxBaseNo is 0; Clear
            // is needed to get this start value.
            dwMaxBaseNo = 0xFFFFFFFF;
        }
    }
    #endregion

    #region ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT

    public struct ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT
	{
		// 検索順番グループ
		public ushort   wGroup;
		// リンク走査同期
		public ushort   wLinkScanMode;
		// リンク走査時間
		public uint		dwLinkScanTime;
		// 周期応答待ち時間
		public uint		dwCyclicAnswerWaitTime;
		// タイムアウト時リトライ回数
		public uint		dwTimeoutRetry;

	    public ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT(ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT src)
		{
	        this.wGroup = src.wGroup;
	        this.wLinkScanMode = src.wLinkScanMode;
	        this.dwLinkScanTime = src.dwLinkScanTime;
	        this.dwCyclicAnswerWaitTime = src.dwCyclicAnswerWaitTime;
	        this.dwTimeoutRetry = src.dwTimeoutRetry;
		}

        public void Clear()
        {
            wGroup = 0;
            wLinkScanMode = 0;
            dwLinkScanTime = 0;
            dwCyclicAnswerWaitTime = 0;
            dwTimeoutRetry = 0;
        }
	}
    #endregion

    #region ST_PARAM_JUMP_CONV

    public struct ST_PARAM_JUMP_CONV
	{
		/// <summary>判定対象ユニット番号</summary>
		public int	iBlockNo;
		/// <summary>判定対象先ノード番号</summary>
		public int	iTargetNo;
		/// <summary>判定対象ノードID</summary>
		public uint	uiNodeID;
		/// <summary>基本情報+n段目添字（該当なしは-1）</summary>
		public int iSubInfoIndex;
		/// <summary>基本情報2+n段目添字（該当なしは-1）</summary>
		public int iSubInfo2Index;

        /// <summary>
        /// This struct has no copy constructor, and plain assignment copies all five value fields.
        /// Clear zeroes each of them, matching default(ST_PARAM_JUMP_CONV).
        /// </summary>
        public void Clear()
        {
            iBlockNo = 0;
	        iTargetNo = 0;
	        uiNodeID = 0;
	        iSubInfoIndex = 0;
	        iSubInfo2Index = 0;
        }
	}
    #endregion
}
