using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
	/// <summary>
	///     拡張プロパティです。
	/// </summary>
	[Serializable]
	public class SCPropertyExtend : SCPropertyInfo
	{
		/// <summary>
		///     局番を含めるかどうか：含めない
		/// </summary>
		public const uint VALUE_CONTROL_STATION_NOT_INCLUDE = 0;

		/// <summary>
		///     局番を含めるかどうか：含める
		/// </summary>
		public const uint VALUE_CONTROL_STATION_INCLUDE = 1;

		/// <summary>
		///     ネットワークタイプサブタイプ：CCIE Fieldリング型
		/// </summary>
		public const uint VALUE_NETWORKTYPE_SUBTYPE_CCIEFIELD_RING = 0x0100;

		/// <summary>
		///     ネットワークタイプサブタイプ：CCIE Fieldライン、スター型
		/// </summary>
		public const uint VALUE_NETWORKTYPE_SUBTYPE_CCIEFIELD_LINESTAR = 0x0101;

		/// <summary>
		///     Cc-LINKマスタ
		/// </summary>
		public const byte STTYPE_CCLINK_MASTER = 1;

		/// <summary>
		///     Cc-LINKローカル2重化
		/// </summary>
		public const byte STTYPE_CCLINK_DUPLICATEMASTER = 2;

		/// <summary>
		///     Cc-LINKローカル
		/// </summary>
		public const byte STTYPE_CCLINK_LOCAL = 3;

		/// <summary>
		///     Cc-LINK2重化スタンバイ
		/// </summary>
		public const byte STTYPE_CCLINK_STANDBYMASTER = 4;

		/// <summary>
		///     Cc-LINKリモートI/O局
		/// </summary>
		public const byte STTYPE_CCLINK_REMOTEIO = 17;

		/// <summary>
		///     Cc-LINKリモートデバイス局
		/// </summary>
		public const byte STTYPE_CCLINK_REMOTEDEVICE = 18;

		/// <summary>
		///     Cc-LINKインテリジェントデバイス局
		/// </summary>
		public const byte STTYPE_CCLINK_INTELLIGENTDEVICE = 19;

		/// <summary>
		///     Ver.1モード
		/// </summary>
		public const byte MODE_CCLINK_VER1 = 1;

		/// <summary>
		///     Ver.2モード
		/// </summary>
		public const byte MODE_CCLINK_VER2 = 2;

		/// <summary>
		///     拡張モード
		/// </summary>
		public const byte MODE_CCLINK_ADD = 3;

		/// <summary>
		///     リモートI/O混在モード
		/// </summary>
		public const byte MODE_CCLINK_REMOTEIO = 4;

		/// <summary>
		///     伝送速度：自動追従
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_AUTO_FOLLOWING = 1;

		/// <summary>
		///     伝送速度：156Kbps
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_156K = 2;

		/// <summary>
		///     伝送速度：625Kbps
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_625K = 3;

		/// <summary>
		///     伝送速度：2.5Mbps
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_2_5M = 4;

		/// <summary>
		///     伝送速度：5Mbps
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_5M = 5;

		/// <summary>
		///     伝送速度：10Mbps
		/// </summary>
		public const byte TRANSMITSPEED_CCLINK_10M = 6;

		/// <summary>
		///     占有局数：1局占有
		/// </summary>
		public const byte OCCUPATION_CCLINK_1 = 1;

		/// <summary>
		///     占有局数：2局占有
		/// </summary>
		public const byte OCCUPATION_CCLINK_2 = 2;

		/// <summary>
		///     占有局数：3局占有
		/// </summary>
		public const byte OCCUPATION_CCLINK_3 = 3;

		/// <summary>
		///     占有局数：4局占有
		/// </summary>
		public const byte OCCUPATION_CCLINK_4 = 4;

		/// <summary>
		///     リモートI/O混在モード時のリモート局局種別：0点
		/// </summary>
		public const byte REMOTESTATIONIOPOINT_CCLINK_0 = 1;

		/// <summary>
		///     リモートI/O混在モード時のリモート局局種別：8点
		/// </summary>
		public const byte REMOTESTATIONIOPOINT_CCLINK_8 = 2;

		/// <summary>
		///     リモートI/O混在モード時のリモート局局種別：16点8点
		/// </summary>
		public const byte REMOTESTATIONIOPOINT_CCLINK_8_8 = 3;

		/// <summary>
		///     リモートI/O混在モード時のリモート局局種別：16点
		/// </summary>
		public const byte REMOTESTATIONIOPOINT_CCLINK_16 = 4;

		/// <summary>
		///     リモートI/O混在モード時のリモート局局種別：32点
		/// </summary>
		public const byte REMOTESTATIONIOPOINT_CCLINK_32 = 5;

		/// <summary>
		///     拡張サイクリック設定：1倍
		/// </summary>
		public const byte EXPANDEDCYCLIC_CCLINK_1 = 1;

		/// <summary>
		///     拡張サイクリック設定：2倍
		/// </summary>
		public const byte EXPANDEDCYCLIC_CCLINK_2 = 2;

		/// <summary>
		///     拡張サイクリック設定：4倍
		/// </summary>
		public const byte EXPANDEDCYCLIC_CCLINK_4 = 3;

		/// <summary>
		///     拡張サイクリック設定：8倍
		/// </summary>
		public const byte EXPANDEDCYCLIC_CCLINK_8 = 4;

		/// <summary>
		///     ユニット型名の設定：指定無し
		/// </summary>
		public const byte STATIONSELECT_CCLINK_NONE = 0x00;

		/// <summary>
		///     ユニット型名の設定:予備局
		/// </summary>
		public const byte STATIONSELECT_CCLINK_RESERVE = 0x01;

		/// <summary>
		///     ユニット型名の設定:割り当て不可
		/// </summary>
		public const byte STATIONSELECT_CCLINK_INVALID = 0x02;

		/// <summary>
		///     IPアドレスのセパレータ数
		/// </summary>
		private const int IP_ADDRESS_SEPARATOR_COUNT = 4;

		/// <summary>
		///     IPアドレスのデフォルト値
		/// </summary>
		private const int DEF_IP_ADDRESS = 0x00;

		/// <summary>
		///     CCLinkのチャネル数の最大数
		/// </summary>
		private const int CCLINK_MAX_CH_COUNT = 4;

		/// <summary>
		///     Cラングェージの回線数
		/// </summary>
		private const int CLANGUAGE_COUNT = 4;

		/// <summary>
		///     局番の設定を参照：パラメータ設定
		/// </summary>
		public const uint STATION_NUMBER_PARAMETER = 0;

		/// <summary>
		///     局番の設定を参照：プログラム設定
		/// </summary>
		public const uint STATION_NUMBER_PROGRAM = 1;

		/// <summary>
		///     消費電流
		/// </summary>
		private uint m_uiComsumptionCurrent;

		/// <summary>
		///     局番
		/// </summary>
		private string m_strStationNumber = string.Empty;

		/// <summary>
		///     局番を含める
		/// </summary>
		private uint m_uiControlStation;

		/// <summary>
		///     CCLinkのコンフィグレーション
		/// </summary>
		private ObjectID m_CCLinkConfigID;

		/// <summary>
		///     CCLinkのユニットID
		/// </summary>
		private uint m_uiCCLinkUnitID;

		/// <summary>
		///     CCLinkの局種別
		/// </summary>
		private uint m_uiCCLinkType;

		/// <summary>
		///     CCLinkのモード設定
		/// </summary>
		private uint m_uiCCLinkModeSettings;

		/// <summary>
		///     CCLinkの占有局数
		/// </summary>
		private uint m_uiCCLinkOccuppiedStation;

		/// <summary>
		///     CCLinkの伝送速度
		/// </summary>
		private uint m_uiTransmitSpeed;

		/// <summary>
		///     CCLinkの拡張サイクリック設定
		/// </summary>
		private uint m_uiCCLinkExtentCycle;

		/// <summary>
		///     CCLinkの局種別(CH)
		/// </summary>
		private List<uint> m_CCLinkTypeCH = new List<uint>();

		/// <summary>
		///     CCLinkのモード設定(CH)
		/// </summary>
		private List<uint> m_CCLinkModeSettingsCH;

		/// <summary>
		///     CCLinkの占有局数(CH)
		/// </summary>
		private List<uint> m_CCLinkOccuppiedStationCH;

		/// <summary>
		///     CCLinkの拡張サイクリック設定(CH)
		/// </summary>
		private List<uint> m_CCLinkExtentCycleCH;

		/// <summary>
		///     CCLinkの伝送速度(CH)
		/// </summary>
		private List<uint> m_CCLinkTransmitSpeed;

		/// <summary>
		///     Cラングェージのファイルパス
		/// </summary>
		private List<string> m_CLanguageFilePath;

		/// <summary>
		///     Cラングェージの説明
		/// </summary>
		private List<string> m_CLanguageExplanation;

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH1)
		/// </summary>
		private List<uint> m_CLanguageIPAddressCH1;

		/// <summary>
		///     Cラングェージの交信局番(CH1)
		/// </summary>
		private uint m_uiCLanguageStationNumberCH1;

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH1)
		/// </summary>
		private uint m_uiCLanguageNetworkCableIDCH1;

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH2)
		/// </summary>
		private List<uint> m_CLanguageIPAddressCH2;

		/// <summary>
		///     Cラングェージの交信局番(CH2)
		/// </summary>
		private uint m_uiCLanguageStationNumberCH2;

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH2)
		/// </summary>
		private uint m_uiCLanguageNetworkCableIDCH2;

		/// <summary>
		///     サブタイプ
		/// </summary>
		private uint m_uiNetworkNetworkTypeSub;

		/// <summary>
		///     ユニット形名
		/// </summary>
		private string m_strUnitVersionValue;

		/// <summary>
		///     選択したユニット形名
		/// </summary>
		private string m_strUnitConfigurationID;

		/// <summary>
		///     チェックポリシー
		/// </summary>
		private uint m_uiUnitVersionPolicyType;

		/// <summary>
		///     ユニット形名表示フラグ
		/// </summary>
		private uint m_uiUnitVersionDisplayFlag;

		/// <summary>
		///     ベンダーコード
		/// </summary>
		private uint m_uiVendorCode;

		/// <summary>
		///     対象ベンダー
		/// </summary>
		private uint m_uiVendorCodeType;

		/// <summary>
		///     ユニットコメント
		/// </summary>
		private string m_strUnitConfigurationComment;

		/// <summary>
		///     SW25-DNV-CCIEF-J設定の局番を参照
		/// </summary>
		private uint m_uiUnitSetStationNumber;

		/// <summary>
		///     CCIEFieldの設定(システム解析用)
		/// </summary>
		private ObjectID m_CCIEFieldConfigID;

		/// <summary>
		///     CCLinkIEFパラメータ
		/// </summary>
		private uint m_CCIEFieldParameter;

		/// <summary>
		///     CCIEFの設定項目のユニットID
		/// </summary>
		private uint m_CCIEFieldUnitID;

		/// <summary>
		///     SLMPのConfigID
		/// </summary>
		private ObjectID m_ASLINKConfigID;

		/// <summary>
		///     SLMPのUnitID
		/// </summary>
		private uint m_ASLINKUnitID;

		/// <summary>
		///     Ethernetの設定(システム解析用)
		/// </summary>
		private ObjectID m_EthernetConfigID;

		/// <summary>
		///     EthernetパートのUnitID
		/// </summary>
		private uint m_EthernetUnitID;

		/// <summary>
		///     Ethernetパートのアダプタ連番
		/// </summary>
		private uint m_AdaptorCH;

		/// <summary>
		///     Ethernetパートの通信設定
		/// </summary>
		private uint m_CommunicationSetting;

		/// <summary>
		///     Ethernet(CCIEF Basic)の設定(システム解析用)
		/// </summary>
		private ObjectID m_CCIEFBasicConfigID;

		/// <summary>
		///     Ethernetパート(CCIEF)のUnitID
		/// </summary>
		private uint m_CCIEFBasicUnitID;

		/// <summary>
		///     サブネットマスクパターン
		/// </summary>
		private List<uint> m_SubnetMaskArray;

		/// <summary>
		///     デフォルトゲートウェイ
		/// </summary>
		private List<uint> m_DefaultGatewayArray;

		/// <summary>
		///     GOTPort2設定
		/// </summary>
		private uint m_GOTPort2Setting;

		/// <summary>
		///     GOTPort2のIPアドレス
		/// </summary>
		private List<uint> m_GOTPort2IPAddress;

		/// <summary>
		///     GOTPort2のIF番号
		/// </summary>
		private uint m_GOTPort2IF;

		/// <summary>
		///     コンストラクタです。
		/// </summary>
		public SCPropertyExtend() : base(PropertyType.EPROPERTYEXTEND)
		{
			InitalizeMember();
		}

		/// <summary>
		///     コピーコンストラクタ
		/// </summary>
		/// <param name="src"></param>
		/// <exception cref="ArgumentNullException">srcがnullの場合</exception>
		public SCPropertyExtend(SCPropertyExtend src) : base((SCPropertyInfo) src)
		{
			// This check runs only after the base constructor has already received src, so a null
			// src reaches SCPropertyInfo before this ArgumentNullException is thrown.
			if (src == null)
			{
				throw new ArgumentNullException();
			}
			m_uiComsumptionCurrent = src.m_uiComsumptionCurrent;
			m_strStationNumber = src.m_strStationNumber;
			m_uiControlStation = src.m_uiControlStation;
			// Each ObjectID is cloned when present so the copy and the source never share one
			// mutable ID. A null ID stays null in the copy.
			if (src.m_CCLinkConfigID != null)
			{
				m_CCLinkConfigID = (ObjectID) src.m_CCLinkConfigID.Clone();
			}
			else
			{
				m_CCLinkConfigID = src.m_CCLinkConfigID;
			}

			m_uiCCLinkUnitID = src.m_uiCCLinkUnitID;
			m_uiCCLinkType = src.m_uiCCLinkType;
			m_uiCCLinkModeSettings = src.m_uiCCLinkModeSettings;
			m_uiCCLinkOccuppiedStation = src.m_uiCCLinkOccuppiedStation;
			m_uiTransmitSpeed = src.m_uiTransmitSpeed;
			m_uiCCLinkExtentCycle = src.m_uiCCLinkExtentCycle;

			// Fresh lists are built and filled element by element, so editing a list on the copy
			// never changes the source. The elements are uint values, so copying them is a full
			// deep copy.
			m_CCLinkTypeCH = new List<uint>();
			m_CCLinkModeSettingsCH = new List<uint>();
			m_CCLinkOccuppiedStationCH = new List<uint>();
			m_CCLinkExtentCycleCH = new List<uint>();
			m_CCLinkTransmitSpeed = new List<uint>();

			// These loops assume every list on src is non-null. That holds for instances made
			// through either constructor, because the setters reject null and the constructors
			// always create the lists.
			foreach (var uiCCLinkType in src.m_CCLinkTypeCH)
			{
				m_CCLinkTypeCH.Add(uiCCLinkType);
			}

			foreach (var modeSettingsCH in src.m_CCLinkModeSettingsCH)
			{
				m_CCLinkModeSettingsCH.Add(modeSettingsCH);
			}

			foreach (var occuppiedStationCH in src.m_CCLinkOccuppiedStationCH)
			{
				m_CCLinkOccuppiedStationCH.Add(occuppiedStationCH);
			}

			foreach (var extentCycleCH in src.m_CCLinkExtentCycleCH)
			{
				m_CCLinkExtentCycleCH.Add(extentCycleCH);
			}

			foreach (var transmitSpeed in src.m_CCLinkTransmitSpeed)
			{
				m_CCLinkTransmitSpeed.Add(transmitSpeed);
			}

			// The list is new, but the string elements are shared with src. Strings are immutable,
			// so sharing them is harmless.
			m_CLanguageFilePath = new List<string>();
			m_CLanguageExplanation = new List<string>();

			foreach (var filePath in src.m_CLanguageFilePath)
			{
				m_CLanguageFilePath.Add(filePath);
			}

			foreach (var explanation in src.m_CLanguageExplanation)
			{
				m_CLanguageExplanation.Add(explanation);
			}

			m_CLanguageIPAddressCH1 = new List<uint>();
			m_CLanguageIPAddressCH2 = new List<uint>();

			foreach (var CLanguageIPAddressCH1 in src.m_CLanguageIPAddressCH1)
			{
				m_CLanguageIPAddressCH1.Add(CLanguageIPAddressCH1);
			}

			foreach (var CLanguageIPAddressCH2 in src.m_CLanguageIPAddressCH2)
			{
				m_CLanguageIPAddressCH2.Add(CLanguageIPAddressCH2);
			}

			m_uiCLanguageStationNumberCH1 = src.m_uiCLanguageStationNumberCH1;
			m_uiCLanguageNetworkCableIDCH1 = src.m_uiCLanguageNetworkCableIDCH1;
			m_uiCLanguageStationNumberCH2 = src.m_uiCLanguageStationNumberCH2;
			m_uiCLanguageNetworkCableIDCH2 = src.m_uiCLanguageNetworkCableIDCH2;
			m_uiNetworkNetworkTypeSub = src.m_uiNetworkNetworkTypeSub;
			// The strings are copied by reference, which is sufficient because strings are
			// immutable. If src was built by the parameterless constructor and never given these
			// values, they stay null here.
			m_strUnitVersionValue = src.m_strUnitVersionValue;
			m_strUnitConfigurationID = src.m_strUnitConfigurationID;
			m_uiUnitVersionPolicyType = src.m_uiUnitVersionPolicyType;
			m_uiUnitVersionDisplayFlag = src.m_uiUnitVersionDisplayFlag;
			m_uiVendorCode = src.m_uiVendorCode;
			m_uiVendorCodeType = src.m_uiVendorCodeType;
			m_strUnitConfigurationComment = src.m_strUnitConfigurationComment;
			m_uiUnitSetStationNumber = src.m_uiUnitSetStationNumber;

			if (src.m_CCIEFieldConfigID != null)
			{
				m_CCIEFieldConfigID = (ObjectID) src.m_CCIEFieldConfigID.Clone();
			}
			else
			{
				m_CCIEFieldConfigID = src.m_CCIEFieldConfigID;
			}

			m_CCIEFieldParameter = src.m_CCIEFieldParameter;
			m_CCIEFieldUnitID = src.m_CCIEFieldUnitID;

			if (src.m_ASLINKConfigID != null)
			{
				m_ASLINKConfigID = (ObjectID) src.m_ASLINKConfigID.Clone();
			}
			else
			{
				m_ASLINKConfigID = src.m_ASLINKConfigID;
			}

			m_ASLINKUnitID = src.m_ASLINKUnitID;

			if (src.m_EthernetConfigID != null)
			{
				m_EthernetConfigID = (ObjectID) src.m_EthernetConfigID.Clone();
			}
			else
			{
				m_EthernetConfigID = src.m_EthernetConfigID;
			}

			m_EthernetUnitID = src.m_EthernetUnitID;
			m_AdaptorCH = src.m_AdaptorCH;
			m_CommunicationSetting = src.m_CommunicationSetting;

			if (src.m_CCIEFBasicConfigID != null)
			{
				m_CCIEFBasicConfigID = (ObjectID) src.m_CCIEFBasicConfigID.Clone();
			}
			else
			{
				m_CCIEFBasicConfigID = src.m_CCIEFBasicConfigID;
			}

			m_CCIEFBasicUnitID = src.m_CCIEFBasicUnitID;

			m_SubnetMaskArray = new List<uint>();
			foreach (var SubnetMask in src.m_SubnetMaskArray)
			{
				m_SubnetMaskArray.Add(SubnetMask);
			}

			m_DefaultGatewayArray = new List<uint>();
			foreach (var DefaultGateway in src.m_DefaultGatewayArray)
			{
				m_DefaultGatewayArray.Add(DefaultGateway);
			}

			m_GOTPort2Setting = src.m_GOTPort2Setting;

			m_GOTPort2IPAddress = new List<uint>();
			foreach (var GOTPort2ipAddress in src.m_GOTPort2IPAddress)
			{
				m_GOTPort2IPAddress.Add(GOTPort2ipAddress);
			}

			m_GOTPort2IF = src.m_GOTPort2IF;
		}

		/// <summary>
		///     クローンを作成する
		/// </summary>
		/// <returns>クローン</returns>
		public override object Clone()
		{
			// Clone goes through the copy constructor, so it produces the same deep copy of the
			// lists and ObjectIDs.
			return new SCPropertyExtend(this);
		}

		/// <summary>
		///     消費電流を取得する
		/// </summary>
		/// <returns>消費電流</returns>
		public uint GetConsumptionCurrent()
		{
			return m_uiComsumptionCurrent;
		}

		/// <summary>
		///     消費電流を設定する
		/// </summary>
		/// <param name="uiComsumptionCurrent">消費電流</param>
		public void SetConsumptionCurrent(uint uiComsumptionCurrent)
		{
			m_uiComsumptionCurrent = uiComsumptionCurrent;
		}

		/// <summary>
		///     局番を取得する
		/// </summary>
		/// <returns>局番</returns>
		public string GetStationNumber()
		{
			return m_strStationNumber;
		}

		/// <summary>
		///     局番を設定する
		/// </summary>
		/// <param name="strStationNumber">局番</param>
		public void SetStationNumber(string strStationNumber)
		{
			// A null argument is stored as an empty string, so GetStationNumber never returns null
			// once a value has been set. The field initializer also starts it empty.
			if (strStationNumber == null)
			{
				m_strStationNumber = string.Empty;
			}
			else
			{
				m_strStationNumber = strStationNumber;
			}
		}

		/// <summary>
		///     局番を含めるを取得する
		/// </summary>
		/// <returns>局番を含めるを</returns>
		public uint GetControlStation()
		{
			return m_uiControlStation;
		}

		/// <summary>
		///     局番を含めるを設定する
		/// </summary>
		/// <param name="uiControlStation">局番を含めるを</param>
		public void SetControlStation(uint uiControlStation)
		{
			m_uiControlStation = uiControlStation;
		}

		/// <summary>
		///     CCLinkのコンフィグレーションを取得する
		/// </summary>
		/// <returns>CCLinkのコンフィグレーション</returns>
		public ObjectID GetCCLinkConfigID()
		{
			return m_CCLinkConfigID;
		}

		/// <summary>
		///     CCLinkのコンフィグレーションを設定する
		/// </summary>
		/// <param name="configID">コンフィグレーショ</param>
		public void SetCCLinkConfigID(ObjectID configID)
		{
			// The ObjectID is stored by reference, not cloned. Later changes the caller makes to
			// configID are visible through this instance until it is copied with Clone.
			m_CCLinkConfigID = configID;
		}

		/// <summary>
		///     CCLinkのユニットIDを取得する
		/// </summary>
		/// <returns>CCLinkのユニットID</returns>
		public uint GetCCLinkUnitID()
		{
			return m_uiCCLinkUnitID;
		}

		/// <summary>
		///     CCLinkのユニットIDを設定する
		/// </summary>
		/// <param name="uiCCLinkUnitID">CCLinkのユニットID</param>
		public void SetCCLinkUnitID(uint uiCCLinkUnitID)
		{
			m_uiCCLinkUnitID = uiCCLinkUnitID;
		}

		/// <summary>
		///     CCLinkの局種別を取得する
		/// </summary>
		/// <returns>CCLinkの局種別</returns>
		public uint GetCCLinkType()
		{
			return m_uiCCLinkType;
		}

		/// <summary>
		///     CCLinkの局種別を設定する
		/// </summary>
		/// <param name="uiCCLinkType">局種別</param>
		public void SetCCLinkType(uint uiCCLinkType)
		{
			m_uiCCLinkType = uiCCLinkType;
		}

		/// <summary>
		///     CCLinkのモード設定を取得する
		/// </summary>
		/// <returns>CCLinkのモード設定</returns>
		public uint GetCCLinkModeSettings()
		{
			return m_uiCCLinkModeSettings;
		}

		/// <summary>
		///     CCLinkのモード設定を設定する
		/// </summary>
		/// <param name="uiCCLinkModeSettings">CCLinkのモード</param>
		public void SetCCLinkModeSettings(uint uiCCLinkModeSettings)
		{
			m_uiCCLinkModeSettings = uiCCLinkModeSettings;
		}

		/// <summary>
		///     CCLinkの占有局数を取得する
		/// </summary>
		/// <returns>CCLinkの占有局</returns>
		public uint GetCCLinkOccuppiedStation()
		{
			return m_uiCCLinkOccuppiedStation;
		}

		/// <summary>
		///     CCLinkの占有局数を設定する
		/// </summary>
		/// <param name="uiCCLinkOccuppiedStation">CCLinkの占有局</param>
		public void SetCCLinkOccuppiedStation(uint uiCCLinkOccuppiedStation)
		{
			m_uiCCLinkOccuppiedStation = uiCCLinkOccuppiedStation;
		}

		/// <summary>
		///     CCLinkの伝送速度を取得する
		/// </summary>
		/// <returns>CCLinkの伝送速</returns>
		public uint GetTransmitSpeed()
		{
			return m_uiTransmitSpeed;
		}

		/// <summary>
		///     CCLinkの伝送速度を設定する
		/// </summary>
		/// <param name="uiTransmitSpeed">CCLinkの伝送速</param>
		public void SetTransmitSpeed(uint uiTransmitSpeed)
		{
			m_uiTransmitSpeed = uiTransmitSpeed;
		}

		/// <summary>
		///     CCLinkの拡張サイクリック設定を取得する
		/// </summary>
		/// <returns>CCLinkの拡張サイクリック設</returns>
		public uint GetCCLinkExtentCycle()
		{
			return m_uiCCLinkExtentCycle;
		}

		/// <summary>
		///     CCLinkの拡張サイクリック設定を設定する
		/// </summary>
		/// <param name="uiCCLinkExtentCycle">CCLinkの拡張サイクリック設</param>
		public void SetCCLinkExtentCycle(uint uiCCLinkExtentCycle)
		{
			m_uiCCLinkExtentCycle = uiCCLinkExtentCycle;
		}

		/// <summary>
		///     CCLinkの局種別(CH)を取得する
		/// </summary>
		/// <returns>CCLinkの局種別</returns>
		public List<uint> GetCCLinkTypeCH()
		{
			// This returns the live internal list, not a copy. Adding or removing items through it
			// skips the four-element check in SetCCLinkTypeCH.
			return m_CCLinkTypeCH;
		}

		/// <summary>
		///     CCLinkの局種別(CH)を設定する
		/// </summary>
		/// <param name="typeCH">局種別</param>
		/// <exception cref="ArgumentNullException">typeCHがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">typeCHの要素数が4でない場合</exception>
		public void SetCCLinkTypeCH(List<uint> typeCH)
		{
			if (typeCH == null)
			{
				throw new ArgumentNullException();
			}

			// The list must have exactly CCLINK_MAX_CH_COUNT (4) entries, one for each channel.
			// Three or five entries throw, and so does an empty list.
			if (typeCH.Count != CCLINK_MAX_CH_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			// The caller's list is kept as is, not copied. If the caller changes it afterwards,
			// this object's value changes too, and the count can drift away from 4.
			m_CCLinkTypeCH = typeCH;
		}

		/// <summary>
		///     CCLinkのモード設定(CH)を取得する
		/// </summary>
		/// <returns>CCLinkのモード設定CH</returns>
		public List<uint> GetCCLinkModeSettingsCH()
		{
			return m_CCLinkModeSettingsCH;
		}

		/// <summary>
		///     CCLinkのモード設定(CH)を設定する
		/// </summary>
		/// <param name="modeSettingsCH">モード設定CH</param>
		/// <exception cref="ArgumentNullException">modeSettingsCHがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">modeSettingsCHの要素数が4でない場合</exception>
		public void SetCCLinkModeSettingsCH(List<uint> modeSettingsCH)
		{
			if (modeSettingsCH == null)
			{
				throw new ArgumentNullException();
			}

			if (modeSettingsCH.Count != CCLINK_MAX_CH_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}
			m_CCLinkModeSettingsCH = modeSettingsCH;
		}

		/// <summary>
		///     CCLinkの占有局数(CH)を取得する
		/// </summary>
		/// <returns>CCLinkの占有局数</returns>
		public List<uint> GetCCLinkOccuppiedStationCH()
		{
			return m_CCLinkOccuppiedStationCH;
		}

		/// <summary>
		///     CCLinkの占有局数(CH)を設定する
		/// </summary>
		/// <param name="occuppiedStationCH">占有局数CH</param>
		/// <exception cref="ArgumentNullException">occuppiedStationCHがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">occuppiedStationCHの要素数が4でない場合</exception>
		public void SetCCLinkOccuppiedStationCH(List<uint> occuppiedStationCH)
		{
			if (occuppiedStationCH == null)
			{
				throw new ArgumentNullException();
			}

			if (occuppiedStationCH.Count != CCLINK_MAX_CH_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_CCLinkOccuppiedStationCH = occuppiedStationCH;
		}

		/// <summary>
		///     CCLinkの拡張サイクリック設定(CH)を取得する
		/// </summary>
		/// <returns>CCLinkの拡張サイクリック設</returns>
		public List<uint> GetCCLinkExtentCycleCH()
		{
			return m_CCLinkExtentCycleCH;
		}

		/// <summary>
		///     CCLinkの拡張サイクリック設定(CH)を設定する
		/// </summary>
		/// <param name="extentCycleCH">拡張サイクリックCH</param>
		/// <exception cref="ArgumentNullException">extentCycleCHがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">extentCycleCHの要素数が4でない場合</exception>
		public void SetCCLinkExtentCycleCH(List<uint> extentCycleCH)
		{
			if (extentCycleCH == null)
			{
				throw new ArgumentNullException();
			}

			if (extentCycleCH.Count != CCLINK_MAX_CH_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_CCLinkExtentCycleCH = extentCycleCH;
		}

		/// <summary>
		///     CCLinkの伝送速度(CH)を取得する
		/// </summary>
		/// <returns>CCLinkの伝送速</returns>
		public List<uint> GetCCLinkTransmitSpeed()
		{
			return m_CCLinkTransmitSpeed;
		}

		/// <summary>
		///     CCLinkの伝送速度(CH)を設定する
		/// </summary>
		/// <param name="transmitSpeed">伝送速度CH</param>
		/// <exception cref="ArgumentNullException">transmitSpeedがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">transmitSpeedの要素数が4でない場合</exception>
		public void SetCCLinkTranserSpeed(List<uint> transmitSpeed)
		{
			if (transmitSpeed == null)
			{
				throw new ArgumentNullException();
			}

			// Like the other channel lists, this one must hold exactly 4 entries, one for each
			// channel.
			if (transmitSpeed.Count != CCLINK_MAX_CH_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}
			m_CCLinkTransmitSpeed = transmitSpeed;
		}

		/// <summary>
		///     Cラングェージのファイルパスを取得する
		/// </summary>
		/// <returns>Cラングェージのファイルパ</returns>
		public List<string> GetCLanguageFilePath()
		{
			return m_CLanguageFilePath;
		}

		/// <summary>
		///     Cラングェージのファイルパスを設定する
		/// </summary>
		/// <param name="filePath">Cラングェージのファイルパ</param>
		/// <exception cref="ArgumentNullException">filePathがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">filePathの要素数が4でない場合</exception>
		public void SetCLanguageFilePath(List<string> filePath)
		{
			if (filePath == null)
			{
				throw new ArgumentNullException();
			}

			// There must be exactly CLANGUAGE_COUNT (4) entries, one for each line, so that file
			// paths and explanations can be matched by index.
			if (filePath.Count != CLANGUAGE_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_CLanguageFilePath = filePath;
		}

		/// <summary>
		///     Cラングェージの説明を取得する
		/// </summary>
		/// <returns>Cラングェージの説</returns>
		public List<string> GetCLanguageExplanation()
		{
			return m_CLanguageExplanation;
		}

		/// <summary>
		///     Cラングェージの説明を設定する
		/// </summary>
		/// <param name="explanation">Cラングェージの説</param>
		/// <exception cref="ArgumentNullException">explanationがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">explanationの要素数が4でない場合</exception>
		public void SetCLanguageExplanation(List<string> explanation)
		{
			if (explanation == null)
			{
				throw new ArgumentNullException();
			}

			// This requires the same count of 4 as SetCLanguageFilePath, which keeps each
			// explanation aligned by index with a file path.
			if (explanation.Count != CLANGUAGE_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}
			m_CLanguageExplanation = explanation;
		}

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH1)を取得する
		/// </summary>
		/// <returns>Cラングェージの自局IP</returns>
		public List<uint> GetCLanguageIPAddressCH1()
		{
			return m_CLanguageIPAddressCH1;
		}

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH1)を設定する
		/// </summary>
		/// <param name="ipAddressCH1">自局IPアドレ</param>
		/// <exception cref="ArgumentNullException">ipAddressCH1がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">ipAddressCH1の要素数が4でない場合</exception>
		public void SetCLanguageIPAddressCH1(List<uint> ipAddressCH1)
		{
			if (ipAddressCH1 == null)
			{
				throw new ArgumentNullException();
			}

			if (ipAddressCH1.Count != IP_ADDRESS_SEPARATOR_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_CLanguageIPAddressCH1 = ipAddressCH1;
		}

		/// <summary>
		///     Cラングェージの交信局番(CH1)を取得する
		/// </summary>
		/// <returns>Cラングェージの交信局</returns>
		public uint GetCLanguageStationNumberCH1()
		{
			return m_uiCLanguageStationNumberCH1;
		}

		/// <summary>
		///     Cラングェージの交信局番(CH1)を設定する
		/// </summary>
		/// <param name="uiStationNumber">Cラングェージの交信局番（CH1)を</param>
		public void SetCLanguageStationNumberCH1(uint uiStationNumber)
		{
			m_uiCLanguageStationNumberCH1 = uiStationNumber;
		}

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH1)を取得する
		/// </summary>
		/// <returns>Cラングェージの交信ネッ</returns>
		public uint GetCLanguageNetworkCableIDCH1()
		{
			return m_uiCLanguageNetworkCableIDCH1;
		}

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH1)を設定する
		/// </summary>
		/// <param name="uiNetworkCableID">Cラングェージの交信ネッ</param>
		public void SetCLanguageNetworkCableIDCH1(uint uiNetworkCableID)
		{
			m_uiCLanguageNetworkCableIDCH1 = uiNetworkCableID;
		}

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH2)を取得する
		/// </summary>
		/// <returns>Cラングェージの自局IP</returns>
		public List<uint> GetCLanguageIPAddressCH2()
		{
			return m_CLanguageIPAddressCH2;
		}

		/// <summary>
		///     Cラングェージの自局IPアドレス(CH2)を設定する
		/// </summary>
		/// <param name="ipAddressCH2">Cラングェージの自局IP</param>
		/// <exception cref="ArgumentNullException">ipAddressCH2がnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">ipAddressCH2の要素数が4でない場合</exception>
		public void SetCLanguageIPAddressCH2(List<uint> ipAddressCH2)
		{
			if (ipAddressCH2 == null)
			{
				throw new ArgumentNullException();
			}
			// This is the same four-octet rule as for CH1. The range of each value is not checked
			// here.
			if (ipAddressCH2.Count != IP_ADDRESS_SEPARATOR_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}
			m_CLanguageIPAddressCH2 = ipAddressCH2;
		}

		/// <summary>
		///     Cラングェージの交信局番(CH2)を取得する
		/// </summary>
		/// <returns>Cラングェージの交信局</returns>
		public uint GetCLanguageStationNumberCH2()
		{
			return m_uiCLanguageStationNumberCH2;
		}

		/// <summary>
		///     Cラングェージの交信局番(CH2)を設定する
		/// </summary>
		/// <param name="uiStationNumber">Cラングェージの交信局番（CH2)を</param>
		public void SetCLanguageStationNumberCH2(uint uiStationNumber)
		{
			m_uiCLanguageStationNumberCH2 = uiStationNumber;
		}

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH2)を取得する
		/// </summary>
		/// <returns>Cラングェージの交信ネッ</returns>
		public uint GetCLanguageNetworkCableIDCH2()
		{
			return m_uiCLanguageNetworkCableIDCH2;
		}

		/// <summary>
		///     Cラングェージの交信ネットワーク番号(CH2)を設定する
		/// </summary>
		/// <param name="uiNetworkCableID">Cラングェージの交信ネッ</param>
		public void SetCLanguageNetworkCableIDCH2(uint uiNetworkCableID)
		{
			m_uiCLanguageNetworkCableIDCH2 = uiNetworkCableID;
		}

		/// <summary>
		///     サブタイプを取得する
		/// </summary>
		/// <returns>サブタ</returns>
		public uint GetNetworkNetworkTypeSub()
		{
			return m_uiNetworkNetworkTypeSub;
		}

		/// <summary>
		///     サブタイプを設定する
		/// </summary>
		/// <param name="miNetworkNetworkTypeSub">サブタ</param>
		public void SetNetworkNetworkTypeSub(uint miNetworkNetworkTypeSub)
		{
			m_uiNetworkNetworkTypeSub = miNetworkNetworkTypeSub;
		}

		/// <summary>
		///     ユニット形名を取得する
		/// </summary>
		/// <returns>ユニット形</returns>
		public string GetUnitVersionValue()
		{
			return m_strUnitVersionValue;
		}

		/// <summary>
		///     ユニット形名を設定する
		/// </summary>
		/// <param name="strUnitVersionValue">ユニット形</param>
		public void SetUnitVersionValue(string strUnitVersionValue)
		{
			// Null is stored as an empty string. Before any set call, though, this field is still
			// null, because unlike m_strStationNumber it has no initializer.
			if (strUnitVersionValue == null)
			{
				m_strUnitVersionValue = string.Empty;
			}
			else
			{
				m_strUnitVersionValue = strUnitVersionValue;
			}
		}

		/// <summary>
		///     選択したユニットを取得する
		/// </summary>
		/// <returns>選択したユニッ</returns>
		public string GetUnitConfigurationID()
		{
			return m_strUnitConfigurationID;
		}

		/// <summary>
		///     選択したユニットを設定する
		/// </summary>
		/// <param name="strUnitConfigurationID">選択したユニッ</param>
		public void SetUnitConfigurationID(string strUnitConfigurationID)
		{
			// Null becomes an empty string. Before any set call the field can still be null.
			if (strUnitConfigurationID == null)
			{
				m_strUnitConfigurationID = string.Empty;
			}
			else
			{
				m_strUnitConfigurationID = strUnitConfigurationID;
			}
		}

		/// <summary>
		///     チェックポリシーを取得する
		/// </summary>
		/// <returns>チェックポリ</returns>
		public uint GetUnitVersionPolicyType()
		{
			return m_uiUnitVersionPolicyType;
		}

		/// <summary>
		///     チェックポリシーを設定する
		/// </summary>
		/// <param name="uiUnitVersionPolicyType">チェックポリ</param>
		public void SetUnitVersionPolicyType(uint uiUnitVersionPolicyType)
		{
			m_uiUnitVersionPolicyType = uiUnitVersionPolicyType;
		}

		/// <summary>
		///     ユニット形名表示フラグを取得する
		/// </summary>
		/// <returns>ユニット形</returns>
		public uint GetUnitVersionDisplayFlag()
		{
			return m_uiUnitVersionDisplayFlag;
		}

		/// <summary>
		///     ユニット形名表示フラグを設定する
		/// </summary>
		/// <param name="uiUnitVersionDisplayFlag">ユニット形</param>
		public void SetUnitVersionDisplayFlag(uint uiUnitVersionDisplayFlag)
		{
			m_uiUnitVersionDisplayFlag = uiUnitVersionDisplayFlag;
		}

		/// <summary>
		///     ベンダーコードを取得する
		/// </summary>
		/// <returns>ベンダー</returns>
		public uint GetVendorCode()
		{
			return m_uiVendorCode;
		}

		/// <summary>
		///     ベンダーコードを設定する
		/// </summary>
		/// <param name="uiVendorCode">ベンダー</param>
		public void SetVendorCode(uint uiVendorCode)
		{
			m_uiVendorCode = uiVendorCode;
		}

		/// <summary>
		///     対象ベンダーを取得する
		/// </summary>
		/// <returns>対象ベンダ</returns>
		public uint GetVendorCodeType()
		{
			return m_uiVendorCodeType;
		}

		/// <summary>
		///     対象ベンダーを設定する
		/// </summary>
		/// <param name="uiVendorCodeType">対象ベンダ</param>
		public void SetVendorCodeType(uint uiVendorCodeType)
		{
			m_uiVendorCodeType = uiVendorCodeType;
		}

		/// <summary>
		///     ユニットコメントを取得する
		/// </summary>
		/// <returns>ユニットコメ</returns>
		public string GetUnitConfigurationComment()
		{
			return m_strUnitConfigurationComment;
		}

		/// <summary>
		///     ユニットコメントを設定する
		/// </summary>
		/// <param name="strUnitConfigurationComment">ユニットコメ</param>
		public void SetUnitConfigurationComment(string strUnitConfigurationComment)
		{
			// Null becomes an empty string. Before any set call the field can still be null.
			if (strUnitConfigurationComment == null)
			{
				m_strUnitConfigurationComment = string.Empty;
			}
			else
			{
				m_strUnitConfigurationComment = strUnitConfigurationComment;
			}
		}

		/// <summary>
		///     SW25-DNV-CCIEF-J設定の局番を参照を取得する
		/// </summary>
		/// <returns>SW25-DNV-CCIEF-J設定の局番を参</returns>
		public uint GetUnitSetStationNumber()
		{
			return m_uiUnitSetStationNumber;
		}

		/// <summary>
		///     SW25-DNV-CCIEF-J設定の局番を参照を設定する
		/// </summary>
		/// <param name="uiUnitSetStationNumber">SW25-DNV-CCIEF-J設定の局番を参</param>
		public void SetUnitSetStationNumber(uint uiUnitSetStationNumber)
		{
			m_uiUnitSetStationNumber = uiUnitSetStationNumber;
		}

		/// <summary>
		///     CCIEFieldの設定(システム解析用)を取得する
		/// </summary>
		/// <returns>CCIEFieldの設</returns>
		public ObjectID GetCCIEFieldConfigID()
		{
			return m_CCIEFieldConfigID;
		}

		/// <summary>
		///     CCIEFieldの設定(システム解析用)を設定する
		/// </summary>
		/// <param name="configID">CCIEFieldの設</param>
		public void SetCCIEFieldConfigID(ObjectID configID)
		{
			m_CCIEFieldConfigID = configID;
		}

		/// <summary>
		///     CCIEFieldのユニットIDを取得する
		/// </summary>
		/// <returns>CCIEFieldのユニッ</returns>
		public uint GetCCIEFieldUnitID()
		{
			return m_CCIEFieldUnitID;
		}

		/// <summary>
		///     CCIEFieldのユニットIDを設定する
		/// </summary>
		/// <param name="uiCCIEFieldUnitID">CCIEFieldのユニッ</param>
		public void SetCCIEFieldUnitID(uint uiCCIEFieldUnitID)
		{
			m_CCIEFieldUnitID = uiCCIEFieldUnitID;
		}

		/// <summary>
		///     CCIEFieldのパラメータを取得する
		/// </summary>
		/// <returns>CCIEFieldのパラメ</returns>
		public uint GetCCLinkIEFParameter()
		{
			return m_CCIEFieldParameter;
		}

		/// <summary>
		///     CCIEFieldのパラメータを設定する
		/// </summary>
		/// <param name="uiCCIEFieldParametor">CCIEFieldのパラメ</param>
		public void SetCCLinkIEFParameter(uint uiCCIEFieldParametor)
		{
			m_CCIEFieldParameter = uiCCIEFieldParametor;
		}

		/// <summary>
		///     SLMPのConfigIDを取得する
		/// </summary>
		/// <returns>SLMPのConfigI</returns>
		public ObjectID GetASLINKConfigID()
		{
			return m_ASLINKConfigID;
		}

		/// <summary>
		///     SLMPのConfigIDを設定する
		/// </summary>
		/// <param name="asLinkConfigID">SLMPのConfigI</param>
		public void SetASLINKConfigID(ObjectID asLinkConfigID)
		{
			m_ASLINKConfigID = asLinkConfigID;
		}

		/// <summary>
		///     SLMPのUnitIDを取得する
		/// </summary>
		/// <returns>SLMPのUnitI</returns>
		public uint GetASLINKUnitID()
		{
			return m_ASLINKUnitID;
		}

		/// <summary>
		///     SLMPのUnitIDを設定する
		/// </summary>
		/// <param name="uiASLinkUnitID">SLMPのUnitI</param>
		public void SetASLINKUnitID(uint uiASLinkUnitID)
		{
			m_ASLINKUnitID = uiASLinkUnitID;
		}

		/// <summary>
		///     EthernetのConfigIDを取得する
		/// </summary>
		/// <returns>EthernetのConfigI</returns>
		public ObjectID GetEthernetConfigID()
		{
			return m_EthernetConfigID;
		}

		/// <summary>
		///     EthernetのConfigIDを設定する
		/// </summary>
		/// <param name="configID">EthernetのConfigI</param>
		public void SetEthernetConfigID(ObjectID configID)
		{
			m_EthernetConfigID = configID;
		}

		/// <summary>
		///     EthernetパートのUnitIDを取得する
		/// </summary>
		/// <returns>EthernetパートのUnitI</returns>
		public uint GetEthernetUnitID()
		{
			return m_EthernetUnitID;
		}

		/// <summary>
		///     EthernetパートのUnitIDを設定する
		/// </summary>
		/// <param name="uiEthernetUnitID">EthernetパートのUnitI</param>
		public void SetEthernetUnitID(uint uiEthernetUnitID)
		{
			m_EthernetUnitID = uiEthernetUnitID;
		}

		/// <summary>
		///     Ethernetパートのアダプタ連番を取得する
		/// </summary>
		/// <returns>Ethernetパートのアダプタ連</returns>
		public uint GetAdaptorCH()
		{
			return m_AdaptorCH;
		}

		/// <summary>
		///     Ethernetパートのアダプタ連番を設定する
		/// </summary>
		/// <param name="uiAdaptorCH">Ethernetパートのアダプタ連</param>
		public void SetAdaptorCH(uint uiAdaptorCH)
		{
			m_AdaptorCH = uiAdaptorCH;
		}

		/// <summary>
		///     Ethernetパートの通信設定を取得する
		/// </summary>
		/// <returns>Ethernetパートの通信設</returns>
		public uint GetCommunicationSetting()
		{
			return m_CommunicationSetting;
		}

		/// <summary>
		///     Ethernetパートの通信設定を設定する
		/// </summary>
		/// <param name="uiCommunicationSetting">Ethernetパートの通信設</param>
		public void SetCommunicationSetting(uint uiCommunicationSetting)
		{
			m_CommunicationSetting = uiCommunicationSetting;
		}

		/// <summary>
		///     Ethernet(CCIEF Basic)のConfigIDを取得する
		/// </summary>
		/// <returns>Ethernet(CCIEF Basic)のConfigID</returns>
		public ObjectID GetCCIEFBasicConfigID()
		{
			return m_CCIEFBasicConfigID;
		}

		/// <summary>
		///     Ethernet(CCIEF Basic)のConfigIDを設定する
		/// </summary>
		/// <param name="configID">Ethernet(CCIEF Basic)のConfigID</param>
		public void SetCCIEFBasicConfigID(ObjectID configID)
		{
			m_CCIEFBasicConfigID = configID;
		}

		/// <summary>
		///     Ethernetパート(CCIEF)のUnitIDを取得する
		/// </summary>
		/// <returns>Ethernetパート(CCIEF)のUnitID</returns>
		public uint GetCCIEFBasicUnitID()
		{
			return m_CCIEFBasicUnitID;
		}

		/// <summary>
		///     Ethernetパート(CCIEF)のUnitIDを設定する
		/// </summary>
		/// <param name="uiCCIEFBasicUnitID">Ethernetパート(CCIEF)のUnitID</param>
		public void SetCCIEFBasicUnitID(uint uiCCIEFBasicUnitID)
		{
			m_CCIEFBasicUnitID = uiCCIEFBasicUnitID;
		}

		/// <summary>
		///     サブネットマスクパターンを取得する
		/// </summary>
		/// <returns>サブネットマスク</returns>
		public List<uint> GetCCIEFBasicSubnetMask()
		{
			// This returns the live list. Even though the name says CCIEFBasic, it reads the
			// shared m_SubnetMaskArray field.
			return m_SubnetMaskArray;
		}

		/// <summary>
		///     サブネットマスクパターンを設定する
		/// </summary>
		/// <param name="SubnetMask">サブネットマスク</param>
		/// <exception cref="ArgumentNullException">SubnetMaskがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">SubnetMaskの要素数が4でない場合</exception>
		public void SetCCIEFBasicSubnetMask(List<uint> SubnetMask)
		{
			if (SubnetMask == null)
			{
				throw new ArgumentNullException();
			}

			if (SubnetMask.Count != IP_ADDRESS_SEPARATOR_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_SubnetMaskArray = SubnetMask;
		}

		/// <summary>
		///     デフォルトゲートウェイを取得する
		/// </summary>
		/// <returns>デフォルトゲートウェイ</returns>
		public List<uint> GetCCIEFBasicDefaultGateWay()
		{
			return m_DefaultGatewayArray;
		}

		/// <summary>
		///     デフォルトゲートウェイを設定する
		/// </summary>
		/// <param name="DefaultGateway">デフォルトゲートウェイ</param>
		/// <exception cref="ArgumentNullException">DefaultGatewayがnullの場合</exception>
		/// <exception cref="ArgumentOutOfRangeException">DefaultGatewayの要素数が4でない場合</exception>
		public void SetCCIEFBasicDefaultGateWay(List<uint> DefaultGateway)
		{
			if (DefaultGateway == null)
			{
				throw new ArgumentNullException();
			}

			// The gateway is four octet values, the same layout as the IP address lists.
			if (DefaultGateway.Count != IP_ADDRESS_SEPARATOR_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			m_DefaultGatewayArray = DefaultGateway;
		}

		/// <summary>
		///     GOTPort2設定を取得する
		/// </summary>
		/// <returns>GOTPort2設</returns>
		public uint GetGOTPort2Setting()
		{
			return m_GOTPort2Setting;
		}

		/// <summary>
		///     GOTPort2設定を設定する
		/// </summary>
		/// <param name="uiGOTPort2">GOTPort2設</param>
		public void SetGOTPort2Setting(uint uiGOTPort2)
		{
			m_GOTPort2Setting = uiGOTPort2;
		}

		/// <summary>
		///     GOTPort2のIPアドレスを取得する
		/// </summary>
		/// <returns>GOTPort2のIPアド</returns>
		public List<uint> GetGOTPort2IPAddress()
		{
			return m_GOTPort2IPAddress;
		}

		/// <summary>
		///     GOTPort2のIPアドレスを設定する
		/// </summary>
		/// <param name="GOTPort2ipAddress">GOTPort2のIPアド</param>
		public void SetGOTPort2IPAddress(List<uint> GOTPort2ipAddress)
		{
			if (GOTPort2ipAddress == null)
			{
				throw new ArgumentNullException();
			}

			// This requires four octet values, the same as the other address lists. It throws the
			// same exceptions as those setters even though this method's doc comment lists none.
			if (GOTPort2ipAddress.Count != IP_ADDRESS_SEPARATOR_COUNT)
			{
				throw new ArgumentOutOfRangeException();
			}

			// The list is stored by reference, so later changes the caller makes to
			// GOTPort2ipAddress also change this object.
			m_GOTPort2IPAddress = GOTPort2ipAddress;
		}

		/// <summary>
		///     GOTPort2のIF番号を取得する
		/// </summary>
		/// <returns>GOTPort2のIF番</returns>
		public uint GetGOTPort2IF()
		{
			return m_GOTPort2IF;
		}

		/// <summary>
		///     GOTPort2のIF番号を設定する
		/// </summary>
		/// <param name="uiGOTPort2IF">GOTPort2のIF番</param>
		public void SetGOTPort2IF(uint uiGOTPort2IF)
		{
			m_GOTPort2IF = uiGOTPort2IF;
		}

		/// <summary>
		///     メンバを初期化する
		/// </summary>
		private void InitalizeMember()
		{
			// Only the list fields are created here; every scalar starts at zero and every
			// ObjectID starts null. The lists start empty, so a new instance does not yet meet the
			// four-element count that the list setters enforce.
			m_CCLinkTypeCH = new List<uint>();
			m_CCLinkModeSettingsCH = new List<uint>();
			m_CCLinkOccuppiedStationCH = new List<uint>();
			m_CCLinkExtentCycleCH = new List<uint>();
			m_CCLinkTransmitSpeed = new List<uint>();
			m_CLanguageFilePath = new List<string>();
			m_CLanguageExplanation = new List<string>();
			m_CLanguageIPAddressCH1 = new List<uint>();
			m_CLanguageIPAddressCH2 = new List<uint>();
			m_SubnetMaskArray = new List<uint>();
			m_DefaultGatewayArray = new List<uint>();
			m_GOTPort2IPAddress = new List<uint>();
		}
	}
}
