using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 簡易CPU間通信設定のセルデータ情報クラス
	/// </summary>
	partial class SimpleCPUCommunicationItemInfo : SimpleCPUCommunicationAttribute
	{
		#region 各プロパティ定義

		#region プロパティ (Modified)

		/// <summary>
		/// 変更有無
		/// </summary>
		public bool Modified
		{
			// Set to true by every editing path in this class and cleared again only by
			// ApplyEditValue, so it reports unapplied edits.
			get { return m_bModified; }
			set { m_bModified = value; }
		}
		#endregion

		#region プロパティ (DispRow)

		/// <summary>
		/// 表示する行
		/// </summary>
		public int
			DispRow
		{
			// Row number stamped into each EdittingData record that CreateUndoList produces, so an
			// undo entry can be matched back to its grid row.
			get
			{
				return m_iDispRow;
			}
			set
			{
				m_iDispRow = value;
			}
		}
		#endregion

		#region プロパティ (DataIndex)

		/// <summary>
		/// データインデックス
		/// </summary>
		public uint
			DataIndex
		{
			// CreateEntityData writes this value plus one as dwSettingNo, so index 0 is stored as
			// setting number 1.
			get
			{
				return m_dwDataIndex;
			}

			set
			{
				m_dwDataIndex = value;
			}
		}
		#endregion

		#region プロパティ(IPAddressRadix)

		/// <summary>
		/// IPアドレスの基数変更
		/// </summary>
		public BaseNumber
			IPAddressRadix
		{
			get
			{
				return m_IPAddrRadix;
			}
			set
			{
				// Only an actual change of radix reformats any cells. In the read pattern the
				// target text goes to CommunicationTarget and the host address to
				// CommunicationHostnameIPAddress; in the write pattern the two are swapped. With
				// no read or write pattern, only the stored radix changes, and later formatting
				// picks it up because the host address is kept as a number.
				if (value != m_IPAddrRadix)
				{
					m_IPAddrRadix = value;
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[(int)Col.CommunicationTarget] = m_commTarget.ToString(m_IPAddrRadix, WndInfo);
						IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
						// The host cell text is built by inserting a fixed resource label and the
						// host address, formatted in the current radix, into a resource format
						// string; the same construction is repeated wherever the host cell is
						// rebuilt.
						string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
						m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = szData;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
						string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
						m_szEditValue[(int)Col.CommunicationTarget] = szData;
						m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = m_commTarget.ToString(m_IPAddrRadix, WndInfo);
					}
				}
			}
		}
		#endregion

		#region プロパティ(GetCommTarget)

		/// <summary>
		/// 通信ターゲット情報の取得
		/// </summary>
		public SimpleCPUCommunicateTarget
			GetCommTarget
		{
			get
			{
				// Exposes the target that CreateEntityData writes into the output structure and
				// that SetCommTarget and RestoreEditCommTarget replace.
				return m_commTarget;
			}
		}
		#endregion

		#region プロパティ(AssignMethod)
		/// <summary>
		/// 割当方法
		/// </summary>
		public ushort
			AssignMethod
		{
			get
			{
				// IsReadOnlyCol reads this value: 1, the constructor default, locks the transfer
				// point and ratio cells, and 0 locks the source end cells. Every
				// SimpleCPUDataComplement also receives it.
				return m_wAssignMethod;
			}
			set
			{
				m_wAssignMethod = value;
			}
		}
		#endregion

		#region プロパティ(IsSetting)
		/// <summary>
		/// 簡易CPU間通信設定の内容変更有無
		/// </summary>
		public bool IsSetting
		{
			get
			{
				// Cleared at the start of CreateEntityData and set only after that method has
				// filled the output structure, so it tells whether the last conversion produced
				// data.
				return m_bIsSetting;
			}
			set
			{
				m_bIsSetting = value;
			}
		}
		#endregion

		#endregion

		#region 関数

		#region 関数 (SimpleCPUCommunicationItemInfo)
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimpleCPUCommunicationItemInfo()
		{
			// The hardware info provider comes from a newly created ServiceProvider. Its support
			// value becomes m_iPattern, which later switches the default host address, the port
			// and host-port rules, and the interval lower bound for QnCPU.
			IHWInfoProvider hwInfoProvider;
			ServiceProvider serviceProvider = new ServiceProvider();
			serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);

			m_iPattern = hwInfoProvider.GetSupportInfo(1, 11400);

			// 変更フラグをOFFにしておく
			m_bModified = false;

			// 通信ターゲットの割当方法
			m_wAssignMethod = 1;

			// 表示項目ごとに設定値を格納する箱を作成
			m_szEditValue = new string[(int)Col.EnumNum];
			// Every cell starts as an empty string rather than null, so the equality and
			// IsNullOrWhiteSpace checks elsewhere work before InitializeItem runs; a row left in
			// this state counts as having no pattern.
			for (int i = 0; i < (int)Col.EnumNum; i++)
			{
				m_szEditValue[i] = System.String.Empty;
			}

			// 編集値にエラー無しで初期化
			m_bItemError = new bool[(int)Col.EnumNum];
			// The flag array must be allocated before SetError runs, because with the default
			// column -1 SetError writes a value into every entry.
			SetError(false);

			// IPアドレスの基数を10進数で初期化
			m_IPAddrRadix = BaseNumber.Decimal;
			// ホスト側IPアドレスの設定
			if (1 == m_iPattern)
			{	// QnUDVCPU専用用途の場合
				// m_IPAddrRadix is assigned just above because ToValue parses the literal in that
				// radix, which here is decimal.
				m_dwHostIPAddress = IPAddress.ToValue("192 . 168 . 3 . 250", m_IPAddrRadix);
			}
			else
			{
				m_dwHostIPAddress = IPAddress.ToValue("192 . 168 . 3 . 39", m_IPAddrRadix);
			}

			// 簡易CPU間通信設定にデータを設定していない状態で初期化
			m_bIsSetting = false;

			// 通信ターゲットクラス生成
			m_commTarget = new SimpleCPUCommunicateTarget();

		}
		#endregion

		#region 関数 (InitializeItem)

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="stSimpleCPUCommSetting">簡易CPU間通信設定情報</param>
		/// <param name="dwRegIndex">簡易CPU間通信設定のデータからのパラメータインデックス</param>
		/// <returns>正常終了[true]/失敗[false]</returns>
		public bool InitializeItem(ST_PARAM_SIM_CPU_COMM_SETTING stSimpleCPUCommSetting, uint dwRegIndex)
		{
			// No
			m_szEditValue[(int)Col.IndexNo] = (dwRegIndex + 1).ToString();

			// 簡易CPU間通信設定なし
			if (null == stSimpleCPUCommSetting)
			{
				// 項目無しは処理正常終了.
				return true;
			}

			// 通信パターン
			m_szEditValue[(int)Col.CommunicationPattern] = GetCommPatternString(stSimpleCPUCommSetting.dwConnectPattern);
			// 通信タイミング
			m_szEditValue[(int)Col.SettingType] = GetCommSettingTypeString(stSimpleCPUCommSetting.dwCommTiming);
			// 間隔
			if (0 == stSimpleCPUCommSetting.dwCommTiming)
			{
				// The No. cell above shows dwRegIndex plus one, so index 0 displays as "1". A null
				// setting returns right after that, with only the No. cell filled. A communication
				// timing of 0 leaves Interval blank here and ErrorListen blank further down, which
				// matches IsReadOnlyCol locking both cells when the timing cell maps to 0.
				m_szEditValue[(int)Col.Interval] = string.Empty;
			}
			else
			{
				m_szEditValue[(int)Col.Interval] = stSimpleCPUCommSetting.dwCommInterval.ToString();
			}

			// In the read pattern the stored source transfer target is the remote side: it loads
			// m_commTarget, its text goes into CommunicationTarget, and the host address fills
			// CommunicationHostnameIPAddress. The write branch uses the destination transfer
			// target instead and swaps the two columns. Any other pattern string leaves
			// m_commTarget as constructed and both columns empty.
			if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
			{	// 読出し
				// __通信ターゲットIPアドレスーー通信ターゲット
				IPAddress ipAddress = new IPAddress();
				// The four stored octets are copied into an IPAddress only to pack them into the
				// single uint that SimpleCPUCommunicateTarget.Initialize takes.
				ipAddress.Octet1 = (int)stSimpleCPUCommSetting.stSrcTransTarget.TransIPAddress[0];
				ipAddress.Octet2 = (int)stSimpleCPUCommSetting.stSrcTransTarget.TransIPAddress[1];
				ipAddress.Octet3 = (int)stSimpleCPUCommSetting.stSrcTransTarget.TransIPAddress[2];
				ipAddress.Octet4 = (int)stSimpleCPUCommSetting.stSrcTransTarget.TransIPAddress[3];
				m_commTarget.Initialize(stSimpleCPUCommSetting.stSrcTransTarget.dwTransUnitKind, ipAddress.ToUInt32(),
					stSimpleCPUCommSetting.stSrcTransTarget.dwProtocolType, stSimpleCPUCommSetting.stSrcTransTarget.dwTransPortNo, stSimpleCPUCommSetting.stSrcTransTarget.dwTransHostPortNo,
					stSimpleCPUCommSetting.stSrcTransTarget.dwOption);
				m_szEditValue[(int)Col.CommunicationTarget] = m_commTarget.ToString(m_IPAddrRadix, this.WndInfo);
				// __ホスト側IPアドレスーーホスト側
				IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
				string szHostIP = String.Format(StringResource.Instance.GetString((GXW3StringID)83046),
					StringResource.Instance.GetString((GXW3StringID)83045),
					hostIPAddress.ToString(m_IPAddrRadix));
				m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = szHostIP;
			}
			else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
			{	// 書込み
				// __ホスト側IPアドレスーー通信ターゲットIPアドレス
				IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
				string szHostIP = String.Format(StringResource.Instance.GetString((GXW3StringID)83046),
					StringResource.Instance.GetString((GXW3StringID)83045),
					hostIPAddress.ToString(m_IPAddrRadix));
				m_szEditValue[(int)Col.CommunicationTarget] = szHostIP;
				// __通信ターゲットIPアドレスーーホスト側
				IPAddress ipAddress = new IPAddress();
				ipAddress.Octet1 = (int)stSimpleCPUCommSetting.stDstTransTarget.TransIPAddress[0];
				ipAddress.Octet2 = (int)stSimpleCPUCommSetting.stDstTransTarget.TransIPAddress[1];
				ipAddress.Octet3 = (int)stSimpleCPUCommSetting.stDstTransTarget.TransIPAddress[2];
				ipAddress.Octet4 = (int)stSimpleCPUCommSetting.stDstTransTarget.TransIPAddress[3];
				m_commTarget.Initialize(stSimpleCPUCommSetting.stDstTransTarget.dwTransUnitKind, ipAddress.ToUInt32(),
					stSimpleCPUCommSetting.stDstTransTarget.dwProtocolType, stSimpleCPUCommSetting.stDstTransTarget.dwTransPortNo, stSimpleCPUCommSetting.stDstTransTarget.dwTransHostPortNo,
					stSimpleCPUCommSetting.stDstTransTarget.dwOption);
				m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = m_commTarget.ToString(m_IPAddrRadix, this.WndInfo);
			}

			// CPUNo
			m_szEditValue[(int)Col.CPUNo] = GetPLCNoString(stSimpleCPUCommSetting.dwPLCNo);

			// 同士ビット送信点
			#region セルデータ格納

			if (!string.IsNullOrEmpty(stSimpleCPUCommSetting.szSrcTransBitDev) && !string.IsNullOrEmpty(stSimpleCPUCommSetting.szDstTransBitDev))
			{
				// Bit cells are filled only when both the source and the destination bit device
				// strings are non-empty; otherwise they keep their empty initial values.
				m_szEditValue[(int)Col.DeviceTransferPoint] = GetTransferPointString(stSimpleCPUCommSetting.dwTransBitDevSendPoint, true);

				List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetHostBit = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
				List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetTargetBit = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
				{
					// The device list used to interpret each stored string depends on the
					// direction. In the read pattern the source device belongs to the remote
					// target, so its list is looked up in WndInfo.stCommTarget by the unit kind
					// shown in the target column, and the destination uses the host list. The
					// write pattern reverses this. If no entry matches the unit kind, the list
					// stays empty.
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{    // (通信パターンが読み出しなら)
						uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationTarget]);
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (dwSelectTargetType == typeTarget.dwTargetID)
							{
								targetHostBit = typeTarget.transBitDevice;
								break;
							}
						}
						targetTargetBit = WndInfo.hostTransBitDevice;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{   // (通信パターンが書込みなら)
						targetHostBit = WndInfo.hostTransBitDevice;
						uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationHostnameIPAddress]);
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (dwSelectTargetType == typeTarget.dwTargetID)
							{
								targetTargetBit = typeTarget.transBitDevice;
								break;
							}
						}
					}
				}

				// Each stored device string is split into a device-code cell and an address cell.
				// The source side passes the destination target's bCommTransSetting flag and the
				// destination side passes the source target's flag.
				m_szEditValue[(int)Col.CommunicationSourceBitDeviceDevice] = GetDevCodeString(stSimpleCPUCommSetting.szSrcTransBitDev, targetHostBit, stSimpleCPUCommSetting.stDstTransTarget.bCommTransSetting);
				m_szEditValue[(int)Col.CommunicationSourceBitDeviceRange] = GetDeviceAddressString(stSimpleCPUCommSetting.szSrcTransBitDev, targetHostBit, stSimpleCPUCommSetting.stDstTransTarget.bCommTransSetting);
				m_szEditValue[(int)Col.CommunicationDestinationBitDeviceDevice] = GetDevCodeString(stSimpleCPUCommSetting.szDstTransBitDev, targetTargetBit, stSimpleCPUCommSetting.stSrcTransTarget.bCommTransSetting);
				m_szEditValue[(int)Col.CommunicationDestinationBitDeviceRange] = GetDeviceAddressString(stSimpleCPUCommSetting.szDstTransBitDev, targetTargetBit, stSimpleCPUCommSetting.stSrcTransTarget.bCommTransSetting);
			}
			#endregion

			// 同士ワード送信割合
			#region セルデータ格納

			if (!string.IsNullOrEmpty(stSimpleCPUCommSetting.szSrcTransWordDev) && !string.IsNullOrEmpty(stSimpleCPUCommSetting.szDstTransWordDev))
			{
				// The word ratio is read with the same GetTransferPointString as the bit point,
				// with false selecting the word form.
				m_szEditValue[(int)Col.DeviceTransferRatio] = GetTransferPointString(stSimpleCPUCommSetting.dwTransWordDevSendPoint, false);

				List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetHostWord = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
				List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetTargetWord = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{    // (通信パターンが読み出しなら)
						uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationTarget]);
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (dwSelectTargetType == typeTarget.dwTargetID)
							{
								targetHostWord = typeTarget.transWordDevice;
								break;
							}
						}
						targetTargetWord = WndInfo.hostTransWordDevice;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{   // (通信パターンが書込みなら)
						targetHostWord = WndInfo.hostTransWordDevice;
						uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationHostnameIPAddress]);
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (dwSelectTargetType == typeTarget.dwTargetID)
							{
								targetTargetWord = typeTarget.transWordDevice;
								break;
							}
						}
					}
				}

				// __転送元デバイスブロック先頭アドレスと点数
				// ___転送元デバイス/デバイスブロック先頭アドレス/localhostから通信ターゲット
				{
					string tmpDevName = string.Empty;
					string tmpBlockRange = string.Empty;
					// The source word device is first tried as a block address, keyed by the
					// source target's unit kind. Only when that fails is it split like a bit
					// device into a code cell and an address cell.
					if (TryGetBlockAddressDeviceNameAndDeviceNoString(stSimpleCPUCommSetting.szSrcTransWordDev, targetHostWord, stSimpleCPUCommSetting.stSrcTransTarget.dwTransUnitKind, ref tmpDevName, ref tmpBlockRange))
					{
						m_szEditValue[(int)Col.CommunicationSourceWordDeviceDevice] = tmpDevName;
						m_szEditValue[(int)Col.CommunicationSourceWordDeviceRange] = tmpBlockRange;
					}
					else
					{
						m_szEditValue[(int)Col.CommunicationSourceWordDeviceDevice] = GetDevCodeString(stSimpleCPUCommSetting.szSrcTransWordDev, targetHostWord, stSimpleCPUCommSetting.stDstTransTarget.bCommTransSetting);
						m_szEditValue[(int)Col.CommunicationSourceWordDeviceRange] = GetDeviceAddressString(stSimpleCPUCommSetting.szSrcTransWordDev, targetHostWord, stSimpleCPUCommSetting.stDstTransTarget.bCommTransSetting);
					}
				}

				// ___転送先デバイス/デバイスブロック先頭アドレス/通信ターゲットからlocalhost
				{
					string tmpDevName = string.Empty;
					string tmpBlockRange = string.Empty;
					// Same fallback for the destination word device, keyed this time by the
					// destination target's unit kind.
					if (TryGetBlockAddressDeviceNameAndDeviceNoString(stSimpleCPUCommSetting.szDstTransWordDev, targetTargetWord, stSimpleCPUCommSetting.stDstTransTarget.dwTransUnitKind, ref tmpDevName, ref tmpBlockRange))
					{
						m_szEditValue[(int)Col.CommunicationDestinationWordDeviceDevice] = tmpDevName;
						m_szEditValue[(int)Col.CommunicationDestinationWordDeviceRange] = tmpBlockRange;
					}
					else
					{
						m_szEditValue[(int)Col.CommunicationDestinationWordDeviceDevice] = GetDevCodeString(stSimpleCPUCommSetting.szDstTransWordDev, targetTargetWord, stSimpleCPUCommSetting.stSrcTransTarget.bCommTransSetting);
						m_szEditValue[(int)Col.CommunicationDestinationWordDeviceRange] = GetDeviceAddressString(stSimpleCPUCommSetting.szDstTransWordDev, targetTargetWord, stSimpleCPUCommSetting.stSrcTransTarget.bCommTransSetting);
					}
				}
			}
			#endregion

			// 通信タイムアウト時間
			m_szEditValue[(int)Col.CommunicationTimeout] = stSimpleCPUCommSetting.dwCommTimeOutTime.ToString();
			// リトライ回数
			m_szEditValue[(int)Col.Retry] = stSimpleCPUCommSetting.dwCommRetryCount.ToString();
			// エラーリストン時間
			if (0 == stSimpleCPUCommSetting.dwCommTiming)
			{
				m_szEditValue[(int)Col.ErrorListen] = string.Empty;
			}
			else
			{
				m_szEditValue[(int)Col.ErrorListen] = stSimpleCPUCommSetting.dwErrorListenTime.ToString();
			}
			// コメント
			m_szEditValue[(int)Col.Comment] = stSimpleCPUCommSetting.szComment;

			// The end cells are not stored in the setting. A complement built over the freshly
			// filled cells derives them: it is fed the bit transfer point first and then the word
			// ratio, and the matching end cells are read back after each call.
			SimpleCPUDataComplement dataComplement;
			dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);

			// ビット送信
			#region セルデータ格納
			dataComplement.SetData(m_szEditValue[(int)Col.DeviceTransferPoint], (int)Col.DeviceTransferPoint, 0, true);
			m_szEditValue[(int)Col.CommunicationSourceBitDeviceEnd] = dataComplement.GetCompliteString((int)Col.CommunicationSourceBitDeviceEnd);
			m_szEditValue[(int)Col.CommunicationDestinationBitDeviceEnd] = dataComplement.GetCompliteString((int)Col.CommunicationDestinationBitDeviceEnd);
			#endregion

			// ワード送信
			#region セルデータ格納
			dataComplement.SetData(m_szEditValue[(int)Col.DeviceTransferRatio], (int)Col.DeviceTransferRatio, 0, true);

			m_szEditValue[(int)Col.CommunicationSourceWordDeviceEnd] = dataComplement.GetCompliteString((int)Col.CommunicationSourceWordDeviceEnd);
			m_szEditValue[(int)Col.CommunicationDestinationWordDeviceEnd] = dataComplement.GetCompliteString((int)Col.CommunicationDestinationWordDeviceEnd);
			#endregion

			// Returns true on every path, including the early return for a null setting.
			return true;
		}
		#endregion

		#region 関数 (SetHostIPAddress)
		/// <summary>
		/// ホスト側IPアドレスの変更
		///		「ホスト側」の通信ターゲットをユーザー定義に変更する場合にIPアドレスを設定する
		/// </summary>
		/// <param name="dwIPAddress">IPアドレス</param>
		public void
			SetHostIPAddress(uint
										dwIPAddress)
		{
			// Nothing happens when the address is unchanged. Otherwise the host text is rebuilt in
			// the current radix and written to whichever column shows the host side:
			// CommunicationHostnameIPAddress for read, CommunicationTarget for write. The remote
			// target cell is not touched, and Modified is not set here.
			if (m_dwHostIPAddress != dwIPAddress)
			{
				m_dwHostIPAddress = dwIPAddress;
				if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
					string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
					m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = szData;
				}
				else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
					string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
					m_szEditValue[(int)Col.CommunicationTarget] = szData;
				}
			}
		}
		#endregion

		#region 関数(GetValueString)

		/// <summary>
		/// セルデータ情報の取得
		/// </summary>
		/// <param name="szString">設定値取得領域</param>
		/// <param name="iCol">設定値取得領域の列</param>
		public void
			GetValueString(ref string
											szString,
											int
											iCol)
		{
			// iCol indexes m_szEditValue directly, so it must lie between 0 and Col.EnumNum minus
			// 1; any other value throws IndexOutOfRangeException.
			szString = m_szEditValue[iCol];
		}
		#endregion

		#region 関数(GetRadix)

		/// <summary>
		/// 文字列から基数情報の取得
		/// </summary>
		/// <param name="iCol">設定値取得領域の列</param>
		/// <returns></returns>
		public ushort
			GetRadix(int iCol)
		{
			// The base class receives the whole row along with the column. TryParse relies on the
			// same call returning 10 or 8, and treats any other value as hexadecimal.
			return GetDeviceRadix(m_szEditValue, iCol);
		}
		#endregion

		#region 関数(SetValueString)

		/// <summary>
		/// セルデータ情報の設定
		/// </summary>
		/// <param name="szString">設定値</param>
		/// <param name="iCol">設定値取得列</param>
		/// <param name="dwSimpleCPUType">変更対象のCPU種別</param>
		/// <returns>編集要素のリスト</returns>
		public List<EdittingData>
			SetValueString(string
													szString,
													int
													iCol,
													uint
													dwSimpleCPUType)
		{
			// The list stays empty when the input is rejected or leaves the cell unchanged, so an
			// empty result means there is nothing to record for undo.
			List<EdittingData> EditDataList = new List<EdittingData>();

			// 変更前情報の作成
			string[] szCompara = new string[(int)Col.EnumNum];
			// Snapshot of every cell before the edit; CreateUndoList compares against it to decide
			// which columns produce undo records.
			m_szEditValue.CopyTo(szCompara, 0);

			// 妥当性チェック
			string szRevicedString = string.Empty;
			// bMessage is false, so validation never opens a dialog here. The cell is judged only
			// by the corrected string, which keeps its empty initial value when the check fails.
			TryParse(szString, iCol, false, ref szRevicedString, dwSimpleCPUType);

			// コンボボックスの内容チェック
			//		入力時、コンボリストに存在しない文字列で編集終了した場合、入力データが消えてしまう
			//		(WorkFrameWork側制御のため、ここでもチェック)
			//		コンボリストの要素にあるかを検査する事により、コンボリープレビュー(DropDownにして☓押したとき)にて選択表示が消えてしまう現象が回避される
			if (false == IsExistComboSelection(iCol, szString))
			{
				// A combo column given text that is not one of its '|'-separated choices is
				// rejected with no change at all, so the cell keeps its previous selection.
				return EditDataList;
			}

			// 編集領域にセットしてある内容が変更されているか
			if (szRevicedString != m_szEditValue[iCol])
			{
				m_szEditValue[iCol] = szRevicedString;

				// 変更フラグON
				this.Modified = true;

				// A separate copy of the current target is taken before anything can alter
				// m_commTarget. The undo record therefore keeps the pre-edit target even if a
				// pattern change below clears it.
				SimpleCPUCommunicateTarget oldTarget = new SimpleCPUCommunicateTarget();
				oldTarget.Initialize(m_commTarget.UnitKind, m_commTarget.IPAddressValue,
					m_commTarget.ProtocolType,
					m_commTarget.PortNo,
					m_commTarget.HostPortNo,
					m_commTarget.Option);
				// The complement is built over the row that already holds the new value. SetData
				// starts from the edited cell, with 0 in the unit-kind position that SetCommTarget
				// fills with the new unit kind, and graph update enabled.
				SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);

				// 入力が発生したセルからデータの整合性を合わせる.
				dataComplement.SetData(szRevicedString, iCol, 0, true);

				// 通信パターンが変更された場合は「ターゲット」を解除
				if ((int)Col.CommunicationPattern == iCol)
				{
					// Changing the pattern clears the target, so a target chosen for one direction
					// does not carry over to the other; the undo record still holds the copy taken
					// above.
					m_commTarget.Clear();
				}

				// 変更されたセルから他のセルを修正.
				for (int i = (int)Col.CommunicationPattern; i <= (int)Col.Comment; i++)
				{
					// Every cell from CommunicationPattern to Comment, including the edited cell
					// itself, is overwritten with the complement's result.
					m_szEditValue[i] = dataComplement.GetCompliteString(i);

				}

				// 変更点の履歴を作成
				CreateUndoList(oldTarget, szCompara, EditDataList);
			}

			return EditDataList;
		}

		/// <summary>
		/// 通信ターゲット情報の設定
		/// </summary>
		/// <param name="wUnitKind">ユニット種別</param>
		/// <param name="wIPAddress">IPアドレス</param>
		/// <param name="wProtocolType">プロトコル種別</param>
		/// <param name="wPortNo">ポートNO</param>
		/// <param name="wHostPortNo">ホスト側ポートNo.</param>
		/// <param name="wOption">オプション</param>
		/// <returns>編集要素のリスト</returns>
		public List<EdittingData>
			SetCommTarget(uint
										wUnitKind,
										uint
										wIPAddress,
										uint
										wProtocolType,
										uint
										wPortNo,
										uint
										wHostPortNo,
										uint
										wOption)
		{
			// Returns an empty list when the new target equals the current one, or when no read or
			// write pattern is selected.
			List<EdittingData> EditDataList = new List<EdittingData>();

			// 変更前情報の作成
			string[] szCompara = new string[(int)Col.EnumNum];
			m_szEditValue.CopyTo(szCompara, 0);

			// 通信ターゲットの設定情報
			SimpleCPUCommunicateTarget comTarget = m_commTarget;
			// 変更後の値を取得
			SimpleCPUCommunicateTarget comSettingTarget = new SimpleCPUCommunicateTarget();
			// The candidate target is built first so that it can be compared with Equals before
			// any state changes.
			comSettingTarget.Initialize(wUnitKind, wIPAddress, wProtocolType, wPortNo, wHostPortNo, wOption);
			// 値のチェック
			if (!comSettingTarget.Equals(m_commTarget))
			{
				// 通信ターゲットコントローラーに対応する入力セルの列を取得
				int iCol = -1;
				// The column is chosen as in the other methods: the read pattern shows the target
				// in CommunicationTarget, the write pattern in CommunicationHostnameIPAddress. -1
				// means no pattern, and the candidate is then dropped without any change.
				if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					iCol = (int)Col.CommunicationTarget;
				}
				else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					iCol = (int)Col.CommunicationHostnameIPAddress;
				}
				if (-1 != iCol)
				{
					// 対象セルに設定
					m_szEditValue[iCol] = comSettingTarget.ToString(m_IPAddrRadix, this.WndInfo);
					// 通信ターゲットの設定
					m_commTarget = comSettingTarget;

					// 変更フラグON
					this.Modified = true;

					// graphUpdate is false when only the IP address, protocol, ports or option
					// changed and the unit kind stayed the same. For example, unit kind 2 to 2
					// with a new port gives false, while 2 to 3 gives true. comTarget still refers
					// to the previous target, because m_commTarget was reassigned above rather
					// than changed in place.
					bool graphUpdate = true;
					if (comTarget.UnitKind == wUnitKind)
					{
						graphUpdate = false;
					}

					SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);

					dataComplement.SetData(m_szEditValue[iCol], iCol, wUnitKind, graphUpdate);
					for (int i = (int)Col.CommunicationPattern; i <= (int)Col.Comment; i++)
					{
						m_szEditValue[i] = dataComplement.GetCompliteString(i);
					}
					// 変更点の履歴を作成
					CreateUndoList(comTarget, szCompara, EditDataList);
				}
			}

			return EditDataList;
		}
		#endregion

		#region 関数(RestoreDefaultValue_Range)

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		/// <param name="iBeginCol">先頭の列</param>
		/// <param name="iLastCol">最終の列</param>
		/// <returns>編集要素のリスト</returns>
		public List<EdittingData>
			RestoreDefaultValue_Range(int
																iBeginCol,
																int
																iLastCol)
		{
			// Works from iBeginCol to iLastCol inclusive and skips columns that are read-only or
			// already at their default. Modified is set only when at least one column is actually
			// reset.
			List<EdittingData> EditDataList = new List<EdittingData>();

			//通信ターゲットを作成
			SimpleCPUCommunicateTarget oldTarget = new SimpleCPUCommunicateTarget();
			// Snapshot of the target, as in SetValueString; it is needed because
			// RestoreDefaultValue may call Clear on m_commTarget.
			oldTarget.Initialize(m_commTarget.UnitKind, m_commTarget.IPAddressValue,
				m_commTarget.ProtocolType,
				m_commTarget.PortNo,
				m_commTarget.HostPortNo,
				m_commTarget.Option);

			// 変更前情報の作成
			string[] szCompara = new string[(int)Col.EnumNum];
			m_szEditValue.CopyTo(szCompara, 0);
			// One complement collects SetData calls for every reset column, and its results are
			// copied back only once, after the loop.
			SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);

			// 指定列に属する編集領域の値を既定値に戻す
			for (int iCol = iBeginCol; iCol <= iLastCol; iCol++)
			{
				// Both IsReadOnlyCol and the defaults depend on the pattern cell, so resetting
				// CommunicationPattern inside the range changes how the columns handled after it
				// are judged and reset.
				if (false == IsReadOnlyCol(iCol))
				{
					if (false == IsDefaultValue(iCol))
					{
						// 変更フラグON
						this.Modified = true;

						RestoreDefaultValue(iCol);
						dataComplement.SetData(m_szEditValue[iCol], iCol, 0, true);
					}
				}
			}

			// 変更されたセルから他のセルを修正.
			for (int i = (int)Col.CommunicationPattern; i <= (int)Col.Comment; i++)
			{
				// Results are copied back even when no column was reset, and CreateUndoList then
				// records whatever differs from the snapshot.
				m_szEditValue[i] = dataComplement.GetCompliteString(i);

			}

			// 変更点の履歴を作成
			CreateUndoList(oldTarget, szCompara, EditDataList);

			return EditDataList;
		}
		#endregion

		#region 関数(RestoreEditValue)
		/// <summary>
		/// 編集領域を復帰する
		/// </summary>
		/// <param name="szString">編集領域に格納する値</param>
		/// <param name="iCol">編集領域の列</param>
		public void
			RestoreEditValue(string
													szString,
													int
													iCol)
		{
			// 編集領域である事の検査は、コントローラーで行われている前提であることに注意。
			m_szEditValue[iCol] = szString;
			// 変更フラグON
			this.Modified = true;

			// 関連セルも更新
			if ((int)Col.CommunicationPattern == iCol)
			{
				// 通信パターン
				if (IsReadPattern(szString))
				{
					// This is the undo and redo path: the value above is written as given, with no
					// validation, no complement pass and no undo record. Only a pattern change
					// rebuilds the two target columns from the current m_commTarget and host
					// address, and a pattern other than read or write blanks both columns.
					m_szEditValue[(int)Col.CommunicationTarget] = m_commTarget.ToString(m_IPAddrRadix, this.WndInfo);
					IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
					string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
					m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = szData;
				}
				else if (IsWritePattern(szString))
				{
					IPAddress hostIPAddress = new IPAddress(IPAddress.TypeNomal, m_dwHostIPAddress);
					string szData = String.Format(StringResource.Instance.GetString((GXW3StringID)83046), StringResource.Instance.GetString((GXW3StringID)83045), hostIPAddress.ToString(m_IPAddrRadix));
					m_szEditValue[(int)Col.CommunicationTarget] = szData;
					m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = m_commTarget.ToString(m_IPAddrRadix, this.WndInfo);
				}
				else
				{
					m_szEditValue[(int)Col.CommunicationTarget] = string.Empty;
					m_szEditValue[(int)Col.CommunicationHostnameIPAddress] = string.Empty;
				}
			}
		}
		#endregion

		#region 関数(RestoreCommTarget)

		/// <summary>
		/// 通信ターゲット情報の復帰
		/// </summary>
		/// <param name="wUnitKind">ユニット種別</param>
		/// <param name="wIPAddress">IPアドレス</param>
		/// <param name="wProtocolType">プロトコル種別</param>
		/// <param name="wPortNo">ポートNO</param>
		/// <param name="wHostPortNo">ホスト側ポートNo</param>
		/// <param name="wOption">オプション</param>
		public void
			RestoreEditCommTarget(uint
															wUnitKind,
															uint
															wIPAddress,
															uint
															wProtocolType,
															uint
															wPortNo,
															uint
															wHostPortNo,
															uint
															wOption)
		{
			// 通信ターゲットの設定
			SimpleCPUCommunicateTarget comSettingTarget = new SimpleCPUCommunicateTarget();
			// The new target replaces m_commTarget even when it equals the old one, unlike
			// SetCommTarget. The display cell is updated only while a read or write pattern is
			// selected.
			comSettingTarget.Initialize(wUnitKind, wIPAddress, wProtocolType, wPortNo, wHostPortNo, wOption);
			m_commTarget = comSettingTarget;

			// 変更フラグON
			this.Modified = true;

			// 関連セルも更新
			{
				// 通信ターゲットコントローラーに対応する入力セルの列を取得
				int iCol = -1;
				if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					iCol = (int)Col.CommunicationTarget;
				}
				else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					iCol = (int)Col.CommunicationHostnameIPAddress;
				}
				if (-1 != iCol)
				{
					// 対象セルに設定
					m_szEditValue[iCol] = comSettingTarget.ToString(m_IPAddrRadix, this.WndInfo);
				}
			}
		}
		#endregion

		#region 関数(RestoreDefaultValue)

		/// <summary>
		/// 既定値に戻す。
		/// </summary>
		/// <param name="iCol">既定値の取得する列</param>
		private void
			RestoreDefaultValue(int
													iCol)
		{
			// Writes one column's default into m_szEditValue and, for the pattern and target
			// columns, clears m_commTarget. It neither sets Modified nor runs the complement;
			// RestoreDefaultValue_Range does both.
			switch (iCol)
			{
				case (int)Col.DeviceTransferPoint:
				case (int)Col.CommunicationSourceBitDeviceDevice:
				case (int)Col.CommunicationSourceBitDeviceRange:
				case (int)Col.CommunicationSourceBitDeviceEnd:
				case (int)Col.CommunicationDestinationBitDeviceDevice:
				case (int)Col.CommunicationDestinationBitDeviceRange:
				case (int)Col.CommunicationDestinationBitDeviceEnd:
				case (int)Col.DeviceTransferRatio:
				case (int)Col.CommunicationSourceWordDeviceDevice:
				case (int)Col.CommunicationDestinationWordDeviceDevice:
				case (int)Col.Comment:
					m_szEditValue[iCol] = string.Empty;
					break;
				case (int)Col.CommunicationPattern:
					m_szEditValue[iCol] = string.Empty;
					// 通信ターゲットクラスの「ターゲット」を「未設定」表記に戻す
					m_commTarget.Clear();
					break;
				// Most defaults apply only while a read or write pattern is selected. With no
				// pattern the cell becomes empty, which is also what IsDefaultValue expects in
				// that state.
				case (int)Col.SettingType:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						// The default timing is the first entry of the combo list. Interval
						// defaults to "100" and ErrorListen to "30".
						m_szEditValue[iCol] = WndInfo.stCommSettingCombo[0].szItemName;
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				case (int)Col.Interval:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = "100";
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				// In the read pattern, CommunicationTarget receives the resource text used for an
				// unset target, and the target is cleared. In the write pattern this column holds
				// the host address, so it is left unchanged. CommunicationHostnameIPAddress
				// mirrors this with the patterns swapped.
				case (int)Col.CommunicationTarget:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = StringResource.Instance.GetString((GXW3StringID)83040);
						m_commTarget.Clear();
					}
					else if (false == IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = string.Empty;
						m_commTarget.Clear();
					}
					break;
				case (int)Col.CommunicationHostnameIPAddress:
					if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = StringResource.Instance.GetString((GXW3StringID)83040);
						m_commTarget.Clear();
					}
					else if (false == IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = string.Empty;
						m_commTarget.Clear();
					}
					break;
				case (int)Col.CPUNo:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = WndInfo.stPLCNoCombo[0].szItemName;
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				case (int)Col.CommunicationTimeout:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						// The timeout and retry defaults come from the WndInfo entry whose
						// dwTargetID equals the current unit kind; if no entry matches, the cell
						// keeps its current text.
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								m_szEditValue[iCol] = typeTarget.dwDefaultTimeOut.ToString();
								break;
							}
						}
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				case (int)Col.Retry:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								m_szEditValue[iCol] = typeTarget.dwDefaultRetryTimes.ToString();
								break;
							}
						}
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				case (int)Col.ErrorListen:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						m_szEditValue[iCol] = "30";
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				case (int)Col.CommunicationSourceWordDeviceRange:
				case (int)Col.CommunicationSourceWordDeviceEnd:
				case (int)Col.CommunicationDestinationWordDeviceRange:
				case (int)Col.CommunicationDestinationWordDeviceEnd:
					// Word range and end cells reset to the block-address placeholder when
					// BlockAddressCellJudgement says they hold a block address, and to empty
					// otherwise.
					if (BlockAddressCellJudgement(iCol, m_szEditValue))
					{
						m_szEditValue[iCol] = BlockAddressControl.EmptyBlockAddress;
					}
					else
					{
						m_szEditValue[iCol] = string.Empty;
					}
					break;
				default:
					break;
			}
		}
		#endregion

		#region 関数(IsDefaultValue)

		/// <summary>
		/// 既定値であるか判定
		/// </summary>
		/// <param name="iCol">-1：全体、-1に該当しないものは列番号</param>
		/// <returns></returns>
		public bool
			IsDefaultValue(int
														iCol = -1)
		{
			// With -1, the whole row counts as default exactly when the pattern cell is blank,
			// whatever the other cells contain.
			if (-1 == iCol)
			{
				if (false == string.IsNullOrWhiteSpace(m_szEditValue[(int)Col.CommunicationPattern]))
				{
					return false;
				}
				return true;
			}
			else
			{
				// 表示のみの項目列はチェックから除外する
				if ((int)Col.CommunicationDirection == iCol || (int)Col.BitDeviceDirection == iCol || (int)Col.WordDeviceDirection == iCol)
				{
					// The direction columns are display-only and always count as default.
					return true;
				}

				if ((int)Col.SettingType == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						// The default is the timing text for value 1, taken from
						// GetCommSettingTypeString.
						return m_szEditValue[iCol].Equals(GetCommSettingTypeString(1));
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.Interval == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						return m_szEditValue[iCol].Equals("100");
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.CommunicationTarget == iCol)
				{
					// The target column carries user data only in the read pattern. It counts as
					// default when there is no pattern, when the pattern is not read, or when its
					// text maps to unit kind 0.
					if (string.IsNullOrWhiteSpace(m_szEditValue[(int)Col.CommunicationPattern]) || !IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationTarget]) == 0)
					{
						return true;
					}
					return false;
				}
				else if ((int)Col.CommunicationHostnameIPAddress == iCol)
				{
					if (string.IsNullOrWhiteSpace(m_szEditValue[(int)Col.CommunicationPattern]) || !IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]) || GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationHostnameIPAddress]) == 0)
					{
						return true;
					}
					return false;
				}
				else if ((int)Col.CPUNo == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						return m_szEditValue[iCol].Equals(WndInfo.stPLCNoCombo[0].szItemName);
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.CommunicationTimeout == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								return m_szEditValue[iCol].Equals(typeTarget.dwDefaultTimeOut.ToString());
							}
						}
						// When no WndInfo entry matches the unit kind, "1000" is taken as the
						// default timeout; Retry below falls back to "3" in the same way.
						return m_szEditValue[iCol].Equals("1000");
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.Retry == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								return m_szEditValue[iCol].Equals(typeTarget.dwDefaultRetryTimes.ToString());
							}
						}
						return m_szEditValue[iCol].Equals("3");
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.ErrorListen == iCol)
				{
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						return m_szEditValue[iCol].Equals("30");
					}
					else
					{
						return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
					}
				}
				else if ((int)Col.CommunicationSourceWordDeviceRange == iCol || (int)Col.CommunicationSourceWordDeviceEnd == iCol || (int)Col.CommunicationDestinationWordDeviceRange == iCol || (int)Col.CommunicationDestinationWordDeviceEnd == iCol)
				{
					// Block-address cells are default when BlockAddress.EmptyParse accepts their
					// text; other range and end cells are default only when blank.
					if (BlockAddressCellJudgement(iCol, m_szEditValue))
					{	// ブロック先頭アドレスセルである場合
						if (Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddress.EmptyParse(m_szEditValue[iCol]))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						if (string.IsNullOrWhiteSpace(m_szEditValue[iCol]))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
				}
				else
				{
					// Any remaining column, such as a device or comment cell, is default only when
					// it is blank or whitespace.
					if (false == string.IsNullOrWhiteSpace(m_szEditValue[iCol]))
					{
						return false;
					}
					return true;
				}
			}
		}
		#endregion

		#region 関数(TryParse)

		/// <summary>
		/// 妥当性のチェックを行う
		/// </summary>
		/// <param name="szString">設定値</param>
		/// <param name="iCol">設定値取得列</param>
		/// <param name="bMessage">メッセージ表示フラグ</param>
		/// <param name="szReviceString">修正値を設定する箱</param>
		/// <param name="dwSimpleCPUType">変更対象のCPU種別</param>
		/// <returns>0：正常　0以外：エラー</returns>
		public uint
			TryParse(string
									szString,
									int
									iCol,
									bool
									bMessage,
									ref string
									szReviceString,
									uint
									dwSimpleCPUType)
		{
			// Returns NoError or a SimpleCPUCommunicationCheckEnum code and, on success, writes
			// the normalised text to szReviceString. On most failures szReviceString is left as
			// passed in. The input type from GetInputType selects device-number, plain-number,
			// comment, block-address or combo handling.
			uint dwError = (uint)SimpleCPUCommunicationCheckEnum.NoError;
			ushort type = GetInputType(iCol);

			if (SimpleCPUInputType.Device == type)
			{	// IPアドレス(デバイス)の場合
				if (string.IsNullOrWhiteSpace(szString))
				{
					return dwError;
				}

				// パース方法を判定
				bool parseSuccess = false;                                  // パースの状態
				uint tmpValue = 0;                                          // 判定に使う値
				// Device numbers are parsed in the radix the row reports for the column: 10 is
				// decimal, 8 is octal and anything else is hexadecimal. For example, "17" is 17 in
				// decimal, 15 in octal and 23 in hex, while "18" fails in octal.
				if (10 == GetDeviceRadix(m_szEditValue, iCol))
				{	// 10進数の場合
					parseSuccess = uint.TryParse(szString, out tmpValue);
				}
				else if (8 == GetDeviceRadix(m_szEditValue, iCol))
				{	// 8進数の場合
					try
					{
						// Convert.ToUInt32 with base 8 throws on the digits 8 or 9 and on
						// overflow, and the catch turns that into a parse failure.
						tmpValue = Convert.ToUInt32(szString, 8);			// 8進数を10進数に変換
						parseSuccess = true;                                // パース成功
					}
					catch
					{
						parseSuccess = false;                        // パース失敗
					}
				}
				else
				{	// 16進数の場合
					// NumberStyles.HexNumber does not accept a 0x prefix, so "1F" parses as 31 but
					// "0x1F" fails.
					parseSuccess = uint.TryParse(szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tmpValue);
				}

				if (false == parseSuccess)
				{
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}
				else if (uint.MaxValue == tmpValue)
				{
					// uint.MaxValue is rejected even though it parses, so the largest accepted
					// value is 4294967294.
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}

				if (dwError == (uint)SimpleCPUCommunicationCheckEnum.NoError)
				{
					SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);
					string szErrWordDeviceCode = string.Empty;
					string szErrWordDeviceNo = string.Empty;

					// Only a syntactically valid number reaches CheckValidity, which can also
					// report a suggested device code and number through the two ref strings.
					dwError = dataComplement.CheckValidity(szString, iCol, ref szErrWordDeviceCode, ref szErrWordDeviceNo, SimpleCPUInputType.Device);
				
					if (dwError != (uint)SimpleCPUCommunicationCheckEnum.NoError)
					{
						// Dialogs appear only when bMessage is true. Without messages the error
						// code is returned and szReviceString is left unchanged.
						if (bMessage)
						{
							if ((uint)SimpleCPUCommunicationCheckEnum.NotSettingHostIPAddress == dwError)
							{
								// ダイアログで表示
								string strCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
								MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)32300), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}

							// For out-of-range or unusable device codes, the suggested number is
							// parsed with the same radix rules. If it is valid, the user is told
							// about it and the suggestion becomes the revised value.
							if ((uint)SimpleCPUCommunicationCheckEnum.OutSideDevice == dwError || (uint)SimpleCPUCommunicationCheckEnum.NotUsableWordDeviceCodeInput == dwError || (uint)SimpleCPUCommunicationCheckEnum.NotUsableBitDeviceCodeInput == dwError)
							{
								// パース方法を判定
								if (10 == GetDeviceRadix(m_szEditValue, iCol))
								{	// 10進数の場合
									parseSuccess = uint.TryParse(szErrWordDeviceNo, out tmpValue);
								}
								else if (8 == GetDeviceRadix(m_szEditValue, iCol))
								{	// 8進数の場合
									try
									{
										tmpValue = Convert.ToUInt32(szErrWordDeviceNo, 8);			// 8進数を10進数に変換
										parseSuccess = true;                                // パース成功
									}
									catch
									{
										parseSuccess = false;                        // パース失敗
									}
								}
								else
								{	// 16進数の場合
									parseSuccess = uint.TryParse(szErrWordDeviceNo, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out tmpValue);
								}

								if (false == parseSuccess)
								{
									dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
								}
								else if (uint.MaxValue == tmpValue)
								{
									dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
								}
								else
								{
									// The suggested value is upper-cased and checked again by a
									// recursive call with messages enabled, and the result of that
									// call becomes this call's result.
									string szCaption = string.Empty;
									string szMessage = string.Empty;
									if ((uint)SimpleCPUCommunicationCheckEnum.OutSideDevice == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)40108), szErrWordDeviceCode, szErrWordDeviceNo);
									}
									else if ((uint)SimpleCPUCommunicationCheckEnum.NotUsableWordDeviceCodeInput == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)83047), szErrWordDeviceNo);
									}
									else if ((uint)SimpleCPUCommunicationCheckEnum.NotUsableBitDeviceCodeInput == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										string[] szCodes = szErrWordDeviceCode.Split(' ');
										// The bit-device message expects szErrWordDeviceCode to
										// hold at least two parts separated by a space.
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)83048), szCodes[0], szCodes[1], szErrWordDeviceNo);
									}
									// ダイアログで表示
									MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

									// UpperCaseに整える
									szReviceString = szErrWordDeviceNo.ToUpper(GXW3CultureInfo.CurrentCulture);
									// 修正値で再度エラーチェックを行う
									dwError = TryParse(szReviceString, iCol, true, ref szReviceString, dwSimpleCPUType);
								}
							}
						}
					}
					else
					{
						// UpperCaseに整える
						szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
					}
				}
			}
			else if (SimpleCPUInputType.Number == type)
			{
				// Blank input counts as valid and leaves szReviceString unchanged.
				if (string.IsNullOrWhiteSpace(szString))
				{
					return dwError;
				}

				// Plain numbers are always parsed as decimal, whatever the IP radix. After the
				// uint.MaxValue check they must also fit the column's range in
				// CheckInputValueRange.
				uint tmpValue = 0;
				// 正しくパースできるか
				if (false == uint.TryParse(szString, out tmpValue))
				{
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}
				else if (uint.MaxValue == tmpValue)
				{
					// 最大値を指定してもエラー
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}
				else if (false == CheckInputValueRange(iCol, tmpValue, dwSimpleCPUType))
				{	// パラメータごとの検査
					// パラメータ範囲外はエラー
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}
				else
				{
					// UpperCaseに整える
					szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
					// 空白の場合は空白にして返す。
					if (string.IsNullOrWhiteSpace(szString))
					{
						szReviceString = string.Empty;
					}
				}
			}
			else if (SimpleCPUInputType.Comment == type)
			{
				// Comments are accepted as typed; no length or character check is done here.
				szReviceString = szString;
			}
			else if (SimpleCPUInputType.BlockAddress == type)
			{
				// 「ー」にする時は「ー」を返すだけとして処理する
				if (BlockAddress.EmptyParse(szString))
				{
					// Text that EmptyParse accepts is normalised to the placeholder and returned
					// as success without calling CheckValidity.
					szReviceString = BlockAddressControl.EmptyBlockAddress;
					return dwError;
				}

				// 文字列ブロック先頭アドレスのインスタンスを生成する。
				Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddress blockAddress = new Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddress();
				// Parse returns null for malformed text, and the check below turns that into
				// InputError.
				blockAddress = Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddress.Parse(szString);
				// パースに失敗していたら、エラーとしておく
				if (null == blockAddress)
				{
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}

				if (dwError == (uint)SimpleCPUCommunicationCheckEnum.NoError)
				{
					SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);
					string szErrWordDeviceCode = string.Empty;
					string szErrDeviceBlockAddress = string.Empty;

					dwError = dataComplement.CheckValidity(szString, iCol, ref szErrWordDeviceCode, ref szErrDeviceBlockAddress, SimpleCPUInputType.BlockAddress);

					if (dwError != (uint)SimpleCPUCommunicationCheckEnum.NoError)
					{
						if (bMessage)
						{
							if ((uint)SimpleCPUCommunicationCheckEnum.NotSettingHostIPAddress == dwError)
							{
								// ダイアログで表示
								string strCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
								MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)32300), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}

							if ((uint)SimpleCPUCommunicationCheckEnum.OutSideDevice == dwError || (uint)SimpleCPUCommunicationCheckEnum.NotUsableWordDeviceCodeInput == dwError || (uint)SimpleCPUCommunicationCheckEnum.NotUsableBitDeviceCodeInput == dwError)
							{
								// パース方法を判定
								blockAddress = Mileria.GXW3.WorkWindow.Parameter.Common.BlockAddress.Parse(szErrDeviceBlockAddress);
								// パースに失敗していたら、エラーとしておく
								if (null == blockAddress)
								{
									dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
								}
								else
								{
									string szCaption = string.Empty;
									string szMessage = string.Empty;
									if ((uint)SimpleCPUCommunicationCheckEnum.OutSideDevice == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)40108), szErrWordDeviceCode, szErrDeviceBlockAddress);
									}
									else if ((uint)SimpleCPUCommunicationCheckEnum.NotUsableWordDeviceCodeInput == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)83047), szErrDeviceBlockAddress);
									}
									else if ((uint)SimpleCPUCommunicationCheckEnum.NotUsableBitDeviceCodeInput == dwError)
									{
										szCaption = StringResource.Instance.GetString((GXW3StringID)10000);		// "注意"
										string[] szCodes = szErrWordDeviceCode.Split(' ');
										// For block addresses, the bit-device message uses only
										// the second space-separated part of the reported code.
										szMessage = String.Format(StringResource.Instance.GetString((GXW3StringID)83056), StringResource.Instance.GetString((GXW3StringID)83057), szCodes[1], szErrDeviceBlockAddress);
									}
									// ダイアログで表示
									MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

									// UpperCaseに整える
									szReviceString = szErrDeviceBlockAddress.ToUpper(GXW3CultureInfo.CurrentCulture);
									// 修正値で再度エラーチェックを行う
									dwError = TryParse(szReviceString, iCol, true, ref szReviceString, dwSimpleCPUType);
								}
							}
						}
					}
					else
					{
						// UpperCaseに整える
						szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
					}
				}
			}
			else
			{
				// コンボボックスの内容チェック
				//		入力時、コンボリストに存在しない文字列で編集終了した場合、設定値が消えてしまう現象の防止
				if (false == IsExistComboSelection(iCol, szString))
				{
					// All remaining input types go through IsExistComboSelection, which rejects
					// only combo columns whose text is not one of the listed choices. Accepted
					// text is passed through, with whitespace-only text reduced to empty.
					dwError = (uint)SimpleCPUCommunicationCheckEnum.InputError;
				}
				else
				{
					szReviceString = szString;

					// 空白の場合は空白にして返す。
					if (string.IsNullOrWhiteSpace(szString))
					{
						szReviceString = string.Empty;
					}
				}
			}
			return dwError;
		}
		#endregion

		#region 関数(CheckSettingValueCommTarget)

		/// <summary>
		/// ターゲットの値をチェックする
		/// </summary>
		/// <param name="dwUnitKind">ユニット種別</param>
		/// <param name="dwIpAddress">IPアドレス</param>
		/// <param name="dwProtocolType">プロトコル種別</param>
		/// <param name="dwPortNo">ポートNo.</param>
		/// <param name="dwHostPortNo">ホスト側ポートNo.</param>
		/// <param name="dwSimpleCPUType">変更対象のCPU種別</param>
		/// <param name="dwOption">オプション</param>
		/// <returns></returns>
		public bool
			CheckSettingValueCommTarget(uint
																dwUnitKind,
																uint
																dwIpAddress,
																ref uint
																dwProtocolType,
																uint
																dwPortNo,
																uint
																dwHostPortNo,
																uint
																dwSimpleCPUType,
																uint
																dwOption)
		{
			// Checks run in this order: unset unit kind, IP range, protocol for the CPU type, then
			// the WndInfo entry for the unit kind with its port, host-port and option rules. The
			// method returns false at the first failure, and a unit kind with no WndInfo entry
			// also gives false.
			if (dwUnitKind == 0)
			{	// 未設定の場合
				// An unset unit kind requires a zero IP address and zero port numbers; protocol
				// and option are not checked in that case.
				if (dwIpAddress != 0 || dwPortNo != 0 || dwHostPortNo != 0)
				{
					return false;	// エラー
				}
			}
			else
			{
				if (dwIpAddress > IPAddress.ToValue("223 . 255 . 255 . 254", BaseNumber.Decimal) ||
						dwIpAddress < IPAddress.ToValue("0 . 0 . 0 . 1", BaseNumber.Decimal))
				{
					return false;
				}

				// The protocol is checked as passed in, before any mask override: QCPU accepts 1
				// or 3, and the other CPU types accept 0 or 1.
				if (dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QCPU)
				{
					if (dwProtocolType != 1 && dwProtocolType != 3)
					{	// プロトコル種別が、UDPでない or ユーザー指定でない場合
						return false;
					}
				}
				else
				{
					if (dwProtocolType != 0 && dwProtocolType != 1)
					{	// プロトコル種別が、TCPでない or UDPでない場合
						return false;
					}
				}

				bool bRangeEnabled = false;
				foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
				{
					if (dwUnitKind == typeTarget.dwTargetID)
					{
						bRangeEnabled = true;
						if (typeTarget.bMaskProtocol)
						{
							// When the target masks the protocol, the caller's dwProtocolType is
							// overwritten with the target's default through the ref parameter, and
							// the port rule below then uses that default.
							dwProtocolType = typeTarget.dwDefaultProtocol;
						}

						// ポートボックス入力可否状態を判定する
						if (SimCPUMaskPortNoType.Mask == typeTarget.dwMaskPortNo || (SimCPUMaskPortNoType.UDP == typeTarget.dwMaskPortNo && (uint)SimCPUProtocolType.UDP == dwProtocolType))
						{   // ターゲットとプロトコルモードによる編集値制御が有効な場合
							// When the port is masked, or masked only for UDP while the protocol
							// is UDP, the port must equal the target's szDefaultPortNo; an empty
							// default means the port must be 0.
							if (!string.IsNullOrEmpty(typeTarget.szDefaultPortNo))
							{   //ターゲットにN/Aが含まれていない場合
								UInt32 tmpTargetValue = 0;
								if (!UInt32.TryParse(typeTarget.szDefaultPortNo, out tmpTargetValue))
								{
									return false;   //パースエラーの場合はエラーを返す
								}
								else if (tmpTargetValue != dwPortNo)
								{   // パースに成功しても、ターゲット定数とポートNo.が違っていたら
									return false;   // 比較に失敗したらエラーを返す
								}
							}
							else
							{   // ターゲットにN/Aが含まれている場合
								if (dwPortNo != 0)
								{   // ポートNo.が0でなければ
									return false;   // エラーを返す
								}
							}
						}
						else
						{
							// Otherwise the allowed range depends on m_iPattern and the CPU type.
							// Pattern 1 allows 1 to 65534. ALL and QCPU are limited only when
							// CommTargetPortRange lists ranges for the unit kind, and other types
							// use those ranges or else 1 to 65534. For example, port 70000 with
							// ALL and no listed range passes this step.
							if (1 == m_iPattern)
							{	// QnUDVCPU専用用途の場合
								if (dwPortNo < 1 || dwPortNo > 65534)
								{
									return false;
								}
							}
							else
							{
								if (dwSimpleCPUType == (uint)SimpleCPUCheckEnum.ALL || dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QCPU)
								{
									if (CommTargetPortRange.ContainsKey(dwUnitKind))
									{
										bool bExistsPortRange = false;
										foreach (Tuple<uint, uint> castRange in CommTargetPortRange[dwUnitKind])
										{
											if (dwPortNo >= castRange.Item1 && dwPortNo <= castRange.Item2)
											{
												bExistsPortRange = true;
												break;
											}
										}
										if (!bExistsPortRange)
										{
											return false;
										}
									}
								}
								else
								{
									if (CommTargetPortRange.ContainsKey(dwUnitKind))
									{
										bool bExistsPortRange = false;
										foreach (Tuple<uint, uint> castRange in CommTargetPortRange[dwUnitKind])
										{
											if (dwPortNo >= castRange.Item1 && dwPortNo <= castRange.Item2)
											{
												bExistsPortRange = true;
												break;
											}
										}
										if (!bExistsPortRange)
										{
											return false;
										}
									}
									else
									{
										if (dwPortNo < 1 || dwPortNo > 65534)
										{
											return false;
										}
									}
								}
							}
						}
						// ホスト側ポートNo.
						if (typeTarget.bMaskHostPortNo)
						{
							// A masked host port must be 0.
							if (dwHostPortNo != 0)
							{
								return false;
							}
						}
						else
						{
							// Pattern 1 rejects 0, 5549 to 5569, and anything above 65534.
							if (1 == m_iPattern)
							{	// QnUDVCPU専用用途の場合
								if ((dwHostPortNo < 1) || (dwHostPortNo > 5548 && dwHostPortNo < 5570) || (dwHostPortNo > 65534))
								{
									return false;
								}
							}
							else
							{
								if (dwSimpleCPUType == (uint)SimpleCPUCheckEnum.ALL || dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QCPU || dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QnCPU)
								{
									// Because && binds tighter than ||, ALL, QCPU and QnCPU reject
									// 0, 5000 to 5009 and anything above 65534, and other CPU
									// types get no host-port check at all. For example, 5005 fails
									// here but passes under pattern 1.
									if (dwHostPortNo < 1 || (dwHostPortNo > 4999 && dwHostPortNo < 5010 || dwHostPortNo > 65534))
									{
										return false;
									}
								}
							}
						}
						// オプション
						if (typeTarget.bMaskOption)
						{
							if (dwOption != 0)
							{
								return false;
							}
						}
						else
						{
							// The option must fall inside at least one Key-to-Value range of
							// dwOptionRanges. bExistsOption starts true and is cleared on the
							// first match, so if it is still true afterwards no range matched,
							// which includes an empty list.
							bool bExistsOption = true;
							foreach (KeyValuePair<uint, uint> optionRange in typeTarget.dwOptionRanges)
							{
								if (dwOption >= optionRange.Key && dwOption <= optionRange.Value)
								{
									bExistsOption = false;
									break;
								}
							}
							if (bExistsOption)
							{
								return false;
							}
						}
						// Only the first WndInfo entry with a matching dwTargetID is checked.
						break;
					}
				}
				if (false == bRangeEnabled)
				{	// 該当するターゲットが無い場合はエラー
					return false;
				}
			}

			return true;
		}
		#endregion

		#region 関数 (CheckInputValueRange)

		/// <summary>
		/// パラメータ範囲のチェック
		/// </summary>
		/// <param name="iCol">設定値取得列</param>
		/// <param name="dwValue">変換した適切な値</param>
		/// <param name="dwSimpleCPUType">変更対象のCPU種別</param>
		/// <returns>True:正常, False:パラメータ範囲外の入力エラー</returns>
		private bool
			CheckInputValueRange(int
															iCol,
															uint
															dwValue,
															uint
															dwSimpleCPUType)
		{
			// Columns other than the four listed have no range check and return true. Interval
			// allows 10 to 65535 for ALL and QCPU; for QnCPU it allows 10 to 65535 under pattern 1
			// and 1 to 65535 otherwise; any other CPU type rejects every interval. Timeout allows
			// 10 to 65535, retry up to 255 and error listen 1 to 300. For example, an interval of
			// 5 passes only for QnCPU outside pattern 1.
			switch (iCol)
			{
				case (int)Col.Interval:
					if (dwSimpleCPUType == (uint)SimpleCPUCheckEnum.ALL || dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QCPU)
					{
						if (dwValue < 10 || dwValue > 65535)
						{
							return false;
						}
					}
					else if (dwSimpleCPUType == (uint)SimpleCPUCheckEnum.QnCPU)
					{
						if (1 == m_iPattern)
						{	// QnUDVCPU専用用途の場合
							if (dwValue < 10 || dwValue > 65535)
							{
								return false;
							}
						}
						else
						{
							if (dwValue < 1 || dwValue > 65535)
							{
								return false;
							}
						}
					}
					else
					{
						return false;
					}
					break;
				case (int)Col.CommunicationTimeout:
					if (dwValue < 10 || dwValue > 65535)
					{
						return false;
					}
					break;
				case (int)Col.Retry:
					if (dwValue < 0 || dwValue > 255)
					{
						return false;
					}
					break;
				case (int)Col.ErrorListen:
					if (dwValue < 1 || dwValue > 300)
					{
						return false;
					}
					break;
			}

			return true;
		}
		#endregion

		#region 関数(GetClipString)

		/// <summary>
		/// クリップボードにコピーする情報を取得する
		/// </summary>
		/// <param name="iCol">編集領域の配列の列</param>
		/// <returns>編集領域の値</returns>
		public string
			GetClipString(int
															iCol)
		{
			// Returns the raw display text; for the target as copy text, GetCommTargetString below
			// uses the target's own copy format instead.
			string szString = m_szEditValue[iCol];

			return szString;
		}
		#endregion

		#region 関数(GetCommTargetString)

		/// <summary>
		/// 「通信ターゲット」のテキストデータ文字列を取得する
		/// </summary>
		public string
			GetCommTargetString()
		{
			return m_commTarget.ToCopyString();
		}
		#endregion

		#region 関数(ApplyEditValue)
		/// <summary>
		/// 編集領域をクラス内にセットする
		/// </summary>
		public bool
			ApplyEditValue()
		{
			// Marks the row as applied: clears Modified and every column's error flag and always
			// returns true. Cell values are not changed.
			Modified = false;

			//　エラーセット解除（値の整合性は自動補完しているのでチェック不要）
			SetError(false);

			return true;
		}
		#endregion

		#region 関数(IsReadOnlyCol)

		/// <summary>
		/// ReadOnlyのセルであるか
		/// </summary>
		/// <param name="iCol">対象のセル列</param>
		/// <returns></returns>
		public bool
			IsReadOnlyCol(int
															iCol)
		{
			// true means the cell cannot be edited. Columns not listed in the switch, such as
			// IndexNo and the direction columns, default to read-only.
			bool result = false;
			switch (iCol)
			{
				case (int)Col.CommunicationPattern:	// 「通信パターン」は、必ず編集可能
					result = false;
					break;
				case (int)Col.SettingType:
				case (int)Col.Comment:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = false;
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.Interval:
				case (int)Col.ErrorListen:
					{
						if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
						{
							// Interval and ErrorListen are locked when the timing cell maps to 0,
							// which matches InitializeItem leaving them blank for timing 0.
							if (0 == GetCommSettingTypeValue(m_szEditValue[(int)Col.SettingType]))
							{
								result = true;
							}
							else
							{
								return false;
							}
						}
						// 通信パターンが未設定なので、編集不可
						else
						{
							result = true;
						}
					}
					break;
				case (int)Col.CommunicationTimeout:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						// With no target chosen yet (unit kind 0), timeout and retry stay
						// editable. With a target, they are locked only when its WndInfo entry
						// masks them, and a unit kind with no matching entry leaves them editable.
						if (this.m_commTarget.UnitKind == 0)
						{
							result = false;
							break;
						}

						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (this.m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								if (typeTarget.bMaskTimeOut)
								{
									result = true;
								}
								break;
							}
						}
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.Retry:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						if (this.m_commTarget.UnitKind == 0)
						{
							result = false;
							break;
						}

						foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
						{
							if (this.m_commTarget.UnitKind == typeTarget.dwTargetID)
							{
								if (typeTarget.bMaskRetryTimes)
								{
									result = true;
								}
								break;
							}
						}
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.CommunicationTarget:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = false;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = true;
					}
					else
					{
						// 通信パターンが未設定なので、編集不可
						result = true;
					}
					break;
				case (int)Col.CommunicationHostnameIPAddress:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = true;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = false;
					}
					else
					{
						// 通信パターンが未設定なので、編集不可
						result = true;
					}
					break;
				case (int)Col.CPUNo:
					// CPUNo is unlocked only by a WndInfo entry that matches the current unit kind
					// and does not mask the CPU number.
					result = true;	// 見つからない場合は編集不可
					foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
					{
						if (this.m_commTarget.UnitKind == typeTarget.dwTargetID)
						{
							if (typeTarget.bMaskPLCNo)
							{
								result = true;	// このターゲットでは、CPU NOは利用できないので、編集不可
							}
							else
							{
								result = false;	// このターゲットでは、CPU NOは利用できるので、編集可
							}
							break;
						}
					}
					break;
				case (int)Col.CommunicationSourceBitDeviceDevice:
				case (int)Col.CommunicationSourceWordDeviceDevice:
					// The side that belongs to the remote target (the source for read, the
					// destination for write) becomes editable only once a target is chosen; the
					// host side is editable as soon as the pattern is set.
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) && m_commTarget.UnitKind != 0)
					{
						result = false;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = false;
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.CommunicationDestinationBitDeviceDevice:
				case (int)Col.CommunicationDestinationWordDeviceDevice:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						result = false;
					}
					else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]) && m_commTarget.UnitKind != 0)
					{
						result = false;
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.DeviceTransferPoint:
				case (int)Col.DeviceTransferRatio:
					if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]) || IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
					{
						// AssignMethod 1, the constructor default, locks the transfer point and
						// ratio, and any other value unlocks them.
						if (1 == AssignMethod)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						result = true;
					}
					break;
				case (int)Col.CommunicationSourceBitDeviceRange:
					// A range cell is locked while its device cell still holds its default, which
					// for device cells means blank.
					result = IsDefaultValue((int)Col.CommunicationSourceBitDeviceDevice);
					break;
				case (int)Col.CommunicationDestinationBitDeviceRange:
					result = IsDefaultValue((int)Col.CommunicationDestinationBitDeviceDevice);
					break;
				case (int)Col.CommunicationSourceWordDeviceRange:
					result = IsDefaultValue((int)Col.CommunicationSourceWordDeviceDevice);
					break;
				case (int)Col.CommunicationDestinationWordDeviceRange:
					result = IsDefaultValue((int)Col.CommunicationDestinationWordDeviceDevice);
					break;
				case (int)Col.CommunicationSourceBitDeviceEnd:
					// A source end cell is editable only when its device is set and AssignMethod
					// is not 0; destination end cells are always read-only.
					if (IsDefaultValue((int)Col.CommunicationSourceBitDeviceDevice) || 0 == AssignMethod)
					{
						result = true;
					}
					else
					{
						result = false;
					}
					break;
				case (int)Col.CommunicationSourceWordDeviceEnd:
					if (IsDefaultValue((int)Col.CommunicationSourceWordDeviceDevice) || 0 == AssignMethod)
					{
						result = true;
					}
					else
					{
						result = false;
					}
					break;
				case (int)Col.CommunicationDestinationBitDeviceEnd:
				case (int)Col.CommunicationDestinationWordDeviceEnd:
					result = true;
					break;
				default:
					result = true;
					break;
			}
			return result;
		}
		#endregion

		#region 関数(GetComboSelection)

		/// <summary>
		/// コンボボックスの選択肢取得
		/// </summary>
		/// <param name="iCol"></param>
		/// <returns></returns>
		public string
			GetComboSelection(int
																iCol)
		{
			// Only the seven combo columns have choices. The base class returns them as one
			// '|'-separated string computed from the whole row, and every other column gets an
			// empty string.
			string szString = string.Empty;
			switch (iCol)
			{
				case (int)Col.CommunicationPattern:
				case (int)Col.SettingType:
				case (int)Col.CPUNo:
				case (int)Col.CommunicationSourceBitDeviceDevice:
				case (int)Col.CommunicationDestinationBitDeviceDevice:
				case (int)Col.CommunicationSourceWordDeviceDevice:
				case (int)Col.CommunicationDestinationWordDeviceDevice:
					szString = GetComboSelection(m_szEditValue, iCol);
					break;
			}
			return szString;
		}
		#endregion

		#region 関数(IsError)

		/// <summary>
		/// エラー状態を取得する
		/// </summary>
		/// <param name="iCol">-1：全体、-1に該当しないものは列番号</param>
		/// <returns>true:エラー全般 false：エラーなし</returns>
		public bool
			IsError(int
												iCol = -1)
		{
			// -1 asks whether any column is in error.
			if (-1 == iCol)
			{
				for (int i = 0; i < (int)Col.EnumNum; i++)
				{
					if (m_bItemError[i])
					{
						return true;
					}
				}
				return false;
			}

			// Any other iCol must be a valid Col index, because it reads the flag array directly.
			return m_bItemError[iCol];
		}
		#endregion

		#region 関数(SetError)

		/// <summary>
		/// エラー状態を設定する
		/// </summary>
		/// <param name="value">true:エラー false:エラーなし</param>
		/// <param name="iCol">-1：全体、-1に該当しないものは列番号</param>
		public void
			SetError(bool
								value,
								int
								iCol = -1)
		{
			// -1 sets every column's flag to value; the constructor and ApplyEditValue use this to
			// clear all errors at once.
			if (-1 == iCol)
			{
				for (int i = 0; i < (int)Col.EnumNum; i++)
				{
					m_bItemError[i] = value;
				}
			}
			else
			{
				m_bItemError[iCol] = value;
			}

		}
		#endregion

		#region 関数(CreateEntityData)
		/// <summary>
		/// データ設定（値取得の表示文字→データ構造）
		/// </summary>
		/// <param name="stData">簡易CPU間通信設定のデータ情報</param>
		/// <param name="iErrCol">エラーのあったセルへのポイント</param>
		/// <param name="dwIONo">機種ごとのI/O No.</param>
		/// <returns></returns>
		public bool
			CreateEntityData(ref ST_PARAM_SIM_CPU_COMM_SETTING
												stData,
												ref int
												iErrCol,
												uint
												dwIONo)
		{
			// Cleared first so that a failed or skipped conversion leaves IsSetting false.
			m_bIsSetting = false;

			SimpleCPUDataComplement dataComplement = new SimpleCPUDataComplement(this, AssignMethod, m_IPAddrRadix, m_dwHostIPAddress, m_szEditValue);

			// 未設定の場合
			if (dataComplement.NoneSetting)
			{
				// A row with nothing set is accepted without writing anything to stData.
				return true;
			}

			// When the complement reports the row incomplete, the loop below looks for the first
			// cell to report in iErrCol and the method returns false. If no such cell is found,
			// iErrCol keeps its incoming value.
			if (false == dataComplement.ExsistSetting)
			{
				// 未設定or未入力があるかチェック
				bool bExsistSrcBitSettting = false;
				bool bExsistSrcWordSettting = false;

				for (int i = (int)Col.CommunicationPattern; i <= (int)Col.Comment; i++)
				{
					// A target column whose text maps to unit kind 0 is reported as the error
					// cell.
					if ((int)Col.CommunicationTarget == i || (int)Col.CommunicationHostnameIPAddress == i)
					{
						if (0 == GetTargetUnitKindValue(m_szEditValue[i]))
						{
							iErrCol = i;
							break;
						}
					}
					else if ((int)Col.DeviceTransferPoint == i)
					{
						// Bit cells are checked as a block. If any bit setting exists, the first
						// editable blank cell from DeviceTransferPoint to
						// CommunicationDestinationBitDeviceRange is reported. If no bit setting
						// exists the block is skipped, so an unused bit block is not an error on
						// its own.
						bExsistSrcBitSettting = dataComplement.IsDeviceSet(m_szEditValue[(int)Col.DeviceTransferPoint],
																										m_szEditValue[(int)Col.CommunicationSourceBitDeviceDevice],
																										m_szEditValue[(int)Col.CommunicationSourceBitDeviceRange],
																										m_szEditValue[(int)Col.CommunicationSourceBitDeviceEnd],
																										m_szEditValue[(int)Col.CommunicationDestinationBitDeviceDevice],
																										m_szEditValue[(int)Col.CommunicationDestinationBitDeviceRange],
																										m_szEditValue[(int)Col.CommunicationDestinationBitDeviceEnd]);
						if (bExsistSrcBitSettting)
						{
							bool bContinue = false;
							for (int iBitDevSettingCol = (int)Col.DeviceTransferPoint; iBitDevSettingCol <= (int)Col.CommunicationDestinationBitDeviceRange; iBitDevSettingCol++)
							{
								if (false == IsReadOnlyCol(iBitDevSettingCol))
								{
									if (string.IsNullOrWhiteSpace(m_szEditValue[iBitDevSettingCol]))
									{
										iErrCol = iBitDevSettingCol;
										bContinue = true;
										break;
									}
								}
							}

							if (bContinue)
							{
								break;
							}
						}

						// Moves i to the last bit column so that the loop increment continues with
						// the column after the bit block.
						i = (int)Col.CommunicationDestinationBitDeviceEnd;	// 「ワードデバイス使用有無のチェックへ」
					}
					else if ((int)Col.DeviceTransferRatio == i)
					{
						bExsistSrcWordSettting = dataComplement.IsDeviceSet(m_szEditValue[(int)Col.DeviceTransferRatio],
																											m_szEditValue[(int)Col.CommunicationSourceWordDeviceDevice],
																											m_szEditValue[(int)Col.CommunicationSourceWordDeviceRange],
																											m_szEditValue[(int)Col.CommunicationSourceWordDeviceEnd],
																											m_szEditValue[(int)Col.CommunicationDestinationWordDeviceDevice],
																											m_szEditValue[(int)Col.CommunicationDestinationWordDeviceRange],
																											m_szEditValue[(int)Col.CommunicationDestinationWordDeviceEnd]);
						// The row is an error only when neither bit nor word transfer is set, and
						// the error is then reported at the source bit device cell.
						if ((false == bExsistSrcBitSettting) && (false == bExsistSrcWordSettting))
						{
							iErrCol = (int)Col.CommunicationSourceBitDeviceDevice;
							break;
						}

						if (bExsistSrcWordSettting)
						{
							bool bContinue = false;

							for (int iWordDevSettingCol = (int)Col.DeviceTransferRatio; iWordDevSettingCol <= (int)Col.CommunicationDestinationWordDeviceRange; iWordDevSettingCol++)
							{
								if (false == IsReadOnlyCol(iWordDevSettingCol))
								{
									// Word cells also count as missing when they hold the empty
									// block-address placeholder.
									if (string.IsNullOrWhiteSpace(m_szEditValue[iWordDevSettingCol]) || BlockAddress.EmptyParse(m_szEditValue[iWordDevSettingCol]))
									{
										iErrCol = iWordDevSettingCol;
										bContinue = true;
										break;
									}
								}
							}

							if (bContinue)
							{
								break;
							}
						}

						// Skips to the last word column; any later column other than Comment is
						// then checked for being blank.
						i = (int)Col.CommunicationDestinationWordDeviceEnd;
						// コメントは空でも良い
					}
					else if ((int)Col.Comment != i)
					{
						if (false == IsReadOnlyCol(i))
						{
							if (string.IsNullOrEmpty(m_szEditValue[i]))
							{
								iErrCol = i;
								break;
							}
						}
					}
				}

				return false;
			}

			// 編集してデータを返答する。
			stData.dwSettingNo = (uint)(DataIndex + 1);
			// From here on the row is complete, and each display text is mapped back to its stored
			// value.
			stData.dwConnectPattern = GetCommPatternValue(m_szEditValue[(int)Col.CommunicationPattern]);
			stData.dwCommTiming = GetCommSettingTypeValue(m_szEditValue[(int)Col.SettingType]);
			stData.dwCommInterval = GetSettingValueValue(m_szEditValue[(int)Col.Interval], 10);

			if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
			{	// 書込み
				// In the write pattern the source side is zeroed, with four zero octets and a
				// false request flag, and the destination side receives m_commTarget; the read
				// branch does the opposite. Any other pattern writes neither side.
				stData.stSrcTransTarget.bCommTransSetting = false;						// 送信側の通信ターゲットへの要求パラメータ
				stData.stSrcTransTarget.dwTransUnitKind = 0;							// ユニット種別
				// Clearing before the Add calls keeps TransIPAddress at exactly four entries even
				// when stData already held an address.
				stData.stSrcTransTarget.TransIPAddress.Clear();
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)0);					// IPアドレス
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)0);
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)0);
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)0);
				stData.stSrcTransTarget.dwProtocolType = 0;								// プロトコル種別
				stData.stSrcTransTarget.dwTransPortNo = 0;								// ポートNo.
				stData.stSrcTransTarget.dwTransHostPortNo = 0;							// ホスト側ポートNo
				stData.stSrcTransTarget.dwOption = 0;									// オプション
				stData.stDstTransTarget.bCommTransSetting = true;						// 受信側の通信ターゲットへの要求パラメータ
				stData.stDstTransTarget.dwTransUnitKind = m_commTarget.UnitKind;		// ユニット種別
				IPAddress commTargetIPAddress = new IPAddress(IPAddress.TypeNomal, m_commTarget.IPAddressValue);
				stData.stDstTransTarget.TransIPAddress.Clear();
				stData.stDstTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet1);	// IPアドレス
				stData.stDstTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet2);
				stData.stDstTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet3);
				stData.stDstTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet4);
				stData.stDstTransTarget.dwProtocolType = m_commTarget.ProtocolType;		// プロトコル種別
				stData.stDstTransTarget.dwTransPortNo = m_commTarget.PortNo;			// ポートNo.
				stData.stDstTransTarget.dwTransHostPortNo = m_commTarget.HostPortNo;	// ホスト側ポートNo
				stData.stDstTransTarget.dwOption = m_commTarget.Option;					// オプション
			}
			else if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
			{	// 読出し
				stData.stSrcTransTarget.bCommTransSetting = true;						// 送信側の通信ターゲットへの要求パラメータ
				stData.stSrcTransTarget.dwTransUnitKind = m_commTarget.UnitKind;		// ユニット種別
				IPAddress commTargetIPAddress = new IPAddress(IPAddress.TypeNomal, m_commTarget.IPAddressValue);
				stData.stSrcTransTarget.TransIPAddress.Clear();
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet1);	// IPアドレス
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet2);
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet3);
				stData.stSrcTransTarget.TransIPAddress.Add((ushort)commTargetIPAddress.Octet4);
				stData.stSrcTransTarget.dwProtocolType = m_commTarget.ProtocolType;		// プロトコル種別
				stData.stSrcTransTarget.dwTransPortNo = m_commTarget.PortNo;			// ポートNo.
				stData.stSrcTransTarget.dwTransHostPortNo = m_commTarget.HostPortNo;	// ホスト側ポートNo.
				stData.stSrcTransTarget.dwOption = m_commTarget.Option;					// オプション
				stData.stDstTransTarget.bCommTransSetting = false;						// 受信側の通信ターゲットへの要求パラメータ
				stData.stDstTransTarget.dwTransUnitKind = 0;							// ユニット種別
				stData.stDstTransTarget.TransIPAddress.Clear();
				stData.stDstTransTarget.TransIPAddress.Add((ushort)0);					// IPアドレス
				stData.stDstTransTarget.TransIPAddress.Add((ushort)0);
				stData.stDstTransTarget.TransIPAddress.Add((ushort)0);
				stData.stDstTransTarget.TransIPAddress.Add((ushort)0);
				stData.stDstTransTarget.dwProtocolType = 0;		// プロトコル種別
				stData.stDstTransTarget.dwTransPortNo = 0;			// ポートNo.
				stData.stDstTransTarget.dwTransHostPortNo = 0;	// ホスト側ポートNo.
				stData.stDstTransTarget.dwOption = 0;					// オプション
			}
			stData.dwPLCNo = GetPLCNoValue(m_szEditValue[(int)Col.CPUNo]);
			stData.dwTransBitDevSendPoint = GetTransferPointValue(m_szEditValue[(int)Col.DeviceTransferPoint], true);
			stData.dwTransWordDevSendPoint = GetTransferPointValue(m_szEditValue[(int)Col.DeviceTransferRatio], false);

			// 通信ターゲットに合致する自局/通信先のデバイスチェックを行う
			List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetHostBit = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
			List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetTargetBit = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
			List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetHostWord = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
			List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO> targetTargetWord = new List<ST_PARAM_WNDINFO_SIMPLECPUCOMM_DEVINFO>();
			{
				// The device lists are chosen by direction in the same way as in InitializeItem,
				// but here the bit and word lists are taken from one lookup.
				if (IsReadPattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{	// (通信パターンが読み出しなら)
					uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationTarget]);
					foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
					{
						if (dwSelectTargetType == typeTarget.dwTargetID)
						{
							targetHostBit = typeTarget.transBitDevice;
							targetHostWord = typeTarget.transWordDevice;
							break;
						}
					}
					targetTargetBit = WndInfo.hostTransBitDevice;
					targetTargetWord = WndInfo.hostTransWordDevice;
				}
				else if (IsWritePattern(m_szEditValue[(int)Col.CommunicationPattern]))
				{   // (通信パターンが書込みなら)
					targetHostBit = WndInfo.hostTransBitDevice;
					targetHostWord = WndInfo.hostTransWordDevice;
					uint dwSelectTargetType = GetTargetUnitKindValue(m_szEditValue[(int)Col.CommunicationHostnameIPAddress]);
					foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET typeTarget in WndInfo.stCommTarget)
					{
						if (dwSelectTargetType == typeTarget.dwTargetID)
						{
							targetTargetBit = typeTarget.transBitDevice;
							targetTargetWord = typeTarget.transWordDevice;
							break;
						}
					}
				}
			}
			// Each device code and address cell pair is combined with the list for its side,
			// dwIONo, and the transfer target just written into stData, so those target fields
			// must be filled before this point.
			stData.szSrcTransBitDev = GetLabelDeviceString(m_szEditValue[(int)Col.CommunicationSourceBitDeviceDevice], m_szEditValue[(int)Col.CommunicationSourceBitDeviceRange], targetHostBit, dwIONo, stData.stSrcTransTarget);
			stData.szDstTransBitDev = GetLabelDeviceString(m_szEditValue[(int)Col.CommunicationDestinationBitDeviceDevice], m_szEditValue[(int)Col.CommunicationDestinationBitDeviceRange], targetTargetBit, dwIONo, stData.stDstTransTarget);
			stData.szSrcTransWordDev = GetLabelDeviceString(m_szEditValue[(int)Col.CommunicationSourceWordDeviceDevice], m_szEditValue[(int)Col.CommunicationSourceWordDeviceRange], targetHostWord, dwIONo, stData.stSrcTransTarget);
			stData.szDstTransWordDev = GetLabelDeviceString(m_szEditValue[(int)Col.CommunicationDestinationWordDeviceDevice], m_szEditValue[(int)Col.CommunicationDestinationWordDeviceRange], targetTargetWord, dwIONo, stData.stDstTransTarget);
			stData.dwCommTimeOutTime = GetSettingValueValue(m_szEditValue[(int)Col.CommunicationTimeout], 10);
			stData.dwCommRetryCount = GetSettingValueValue(m_szEditValue[(int)Col.Retry], 10);
			stData.dwErrorListenTime = GetSettingValueValue(m_szEditValue[(int)Col.ErrorListen], 10);
			stData.szComment = m_szEditValue[(int)Col.Comment];

			// Reached only after every field has been written, so IsSetting now reports a
			// successful conversion.
			m_bIsSetting = true;

			return true;
		}
		#endregion

		#region 関数(IsExistComboSelection)

		/// <summary>
		/// 入力文字列がコンボリストの選択肢の要素の中にあるかを判定する
		/// </summary>
		/// <param name="iCol">編集領域列の配列の列</param>
		/// <param name="szCheckString">チェック対象文字列</param>
		/// <returns>
		///		true：入力文字列がコンボリストの選択肢の要素の中にある
		///		false：入力文字列がコンボリストの選択肢の要素の中にない
		///</returns>
		private bool
			IsExistComboSelection(int
															iCol,
															string
															szCheckString)
		{
			// Non-combo columns always pass. For combo columns the choice string is split on '|'
			// and compared exactly and case-sensitively: with choices "A|B", "B" passes and "b"
			// fails.
			string szString = string.Empty;

			switch (iCol)
			{
				case (int)Col.CommunicationPattern:
				case (int)Col.SettingType:
				case (int)Col.CPUNo:
				case (int)Col.CommunicationSourceBitDeviceDevice:
				case (int)Col.CommunicationDestinationBitDeviceDevice:
				case (int)Col.CommunicationSourceWordDeviceDevice:
				case (int)Col.CommunicationDestinationWordDeviceDevice:
					szString = GetComboSelection(iCol);
					break;
				default:
					return true;
			}

			foreach (string item in szString.Split('|'))
			{
				if (item.Equals(szCheckString))
				{
					return true;
				}
			}
			//	一致する要素なし
			return false;
		}
		#endregion

		#region 関数(CreateUndoList)

		/// <summary>
		/// 変更のあった列から一つ戻し用データのリストを作成する
		/// </summary>
		/// <param name="oldTarget">変更前の通信ターゲット</param>
		/// <param name="szOldEditValue">変更前の編集領域の値</param>
		/// <param name="EditDataList">一つ戻し用データ 退避データ指定</param>
		private void
			CreateUndoList(SimpleCPUCommunicateTarget	oldTarget,
								 string[]	szOldEditValue,
								 List<EdittingData>	EditDataList)
		{
			// Only columns CommunicationPattern to Comment whose text changed produce a record,
			// each stamped with DispRow. The two target columns record the before and after target
			// objects instead of strings, and all other columns record their before and after
			// text.
			for (int iCol = (int)Col.CommunicationPattern; iCol <= (int)Col.Comment; iCol++)
			{
				if (szOldEditValue[iCol] != m_szEditValue[iCol])
				{
					EdittingData update = new EdittingData();
					update.Col = iCol;
					update.Row = DispRow;

					if ((int)Col.CommunicationTarget == iCol || (int)Col.CommunicationHostnameIPAddress == iCol)
					{	// 通信ターゲットのみ、オブジェクト情報を保持させる
						List<object> oldTargetList = new List<object>();
						{
							oldTargetList.Add((object)oldTarget);
						}
						update.BeforeListData = oldTargetList;

						List<object> afterTargetList = new List<object>();
						{
							afterTargetList.Add((object)m_commTarget);
						}
						update.AfterListData = afterTargetList;
					}
					else
					{
						update.BeforeString = szOldEditValue[iCol];
						update.AfterString = m_szEditValue[iCol];
					}

					EditDataList.Add(update);
					}
				}
			}
		#endregion
		#region 関数(GetInputType)
		/// <summary>
		/// 入力タイプの取得
		/// </summary>
		/// <returns></returns>
		public ushort
			GetInputType(int
																				iCol)
		{
			// Passes the current row so that the base class can decide the input type from the
			// row's contents; TryParse branches on the result.
			return GetInputType(iCol, m_szEditValue);
		}
		#endregion

		#region 関数(BlockAddressCellJudgement)

		/// <summary>
		/// ブロック先頭アドレスのセルであるかを判定する
		/// </summary>
		/// <param name="iCol">判定をする列</param>
		/// <returns>True:先頭アドレスセルである False:先頭アドレスセルではない</returns>
		public bool
			BlockAddressCellJudgement(int
																iCol)
		{
			// The same check that RestoreDefaultValue and IsDefaultValue make on the current row
			// to decide whether a word range or end cell holds a block address.
			return BlockAddressCellJudgement(iCol, m_szEditValue);
		}
		#endregion
		#endregion
		#region 変数

		#region 変数(m_bItemError)
		/// <summary>
		/// 簡易CPU間通信設定の項目列ごとのエラー状態
		/// </summary>
		private bool[]
		m_bItemError;
		#endregion

		#region 変数(m_bModified)

		/// <summary>
		/// 簡易CPU間通信設定のグリッド内データ変更フラグ
		/// </summary>
		private bool
			m_bModified;
		#endregion

		#region 変数(m_dwDataIndex)

		/// <summary>
		/// 簡易CPU間通信設定のパラメータ上の通し番号
		/// </summary>
		private uint
			m_dwDataIndex;
		#endregion

		#region 変数(m_iDispRow)

		/// <summary>
		/// 簡易CPU間通信設定の表示する行
		/// </summary>
		private int
			m_iDispRow;
		#endregion

		#region 変数(m_szEditValue)
		/// <summary>
		/// 簡易CPU間通信設定の編集領域に格納する値
		/// </summary>
		private string[]
		m_szEditValue;

		#endregion

		#region 変数(m_IPAddrRadix)
		// IPアドレスの基数
		private BaseNumber m_IPAddrRadix;
		#endregion

		#region 変数(m_dwHostIPAddress)
		// ホスト側IPアドレス
		private uint m_dwHostIPAddress;
		#endregion

		#region 変数(m_commTarget)
		// 通信ターゲットコントローラー

		private SimpleCPUCommunicateTarget
		m_commTarget;

		#endregion

		#region 変数(m_wAssignMethod)
		/// <summary>
		/// 割当方法
		/// </summary>
		private ushort
		m_wAssignMethod;
		#endregion

		#region 変数(m_bIsSetting)
		// 簡易CPU間通信設定データ
		private bool m_bIsSetting;
		#endregion

		#region 変数(m_iPattern)

		/// <summary>
		/// Support value read from the hardware info provider in the constructor. The value 1
		/// selects the alternate default host address, the alternate port and host-port rules, and
		/// the interval minimum of 10 for QnCPU.
		/// </summary>
		private int
			m_iPattern;
		#endregion
		#endregion
	}
}
