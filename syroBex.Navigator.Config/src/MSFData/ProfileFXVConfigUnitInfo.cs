using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
	/// <summary>
	/// Profile解析後のユニット単位のデータを保持するクラスのReserve-key-value方式(FXVシリーズ品番)
	/// </summary>
	[Serializable]
	public class ProfileFXVConfigUnitInfo
	{
		/// <summary>
		/// Profileファイルのバージョン
		/// </summary>
		private string strFileVersion;
		/// <summary>
		/// Profileファイルの言語
		/// </summary>
		private string strLanguage;
		/// <summary>
		/// UIに表示するバージョン
		/// </summary>
		private string strDisplayVersionValue;
		/// <summary>
		/// 更新履歴の表示種別
		/// </summary>
		private UInt32 ulVersionDisplayFlg;
		/// <summary>
		/// 動作互換方針の種別
		/// </summary>
		private UInt32 ulVersionPolicy;
		/// <summary>
		/// 参考URL情報
		/// </summary>
		private string strReferenceURL;
		/// <summary>
		/// URLの説明文？
		/// </summary>
		private string strURLInfo;
		/// <summary>
		/// 概略
		/// </summary>
		private string strOutline;
		/// <summary>
		/// 特徴
		/// </summary>
		private string strFeature;
		/// <summary>
		/// 仕様配列
		/// </summary>
		private List<string> strSpecListArray;
		/// <summary>
		/// アイコンファイルの場所
		/// </summary>
		private string strIconFilePath;
		/// <summary>
		/// 汎用IF種別ID
		/// </summary>
		private string strCommIFTypeID;
		/// <summary>
		/// デバイスカテゴリーID
		/// </summary>
		private UInt32 ulDeviceCategoryID;
		/// <summary>
		/// 品番
		/// </summary>
		private UInt32 ulProperCode;
		/// <summary>
		/// FXVユニット種別
		/// </summary>
		private UInt32 ulFXVConfigUnitType;
		/// <summary>
		/// チャンネル数
		/// </summary>
		private UInt32 ulCHNum;
		/// <summary>
		/// I/O数
		/// </summary>
		private UInt32 ulNumOfIO;
		/// <summary>
		/// 図面コンポーネント
		/// </summary>
		private string strGraphicsFilePath;
		/// <summary>
		/// ネットワークIF情報の配列
		/// </summary>
		private List<List<string>> strNetworkIFArray;
		/// <summary>
		/// 機器離散量
		/// </summary>
		private UInt32 ulDeviceComplexity;
		/// <summary>
		/// 品番配列
		/// </summary>
		private List<UInt32> ulProperCodeExArray;
		/// <summary>
		/// コネクタ種別
		/// </summary>
		private UInt32 ulConnectorType;
		/// <summary>
		/// Extension接続可能上限(ユニット)
		/// </summary>
		private UInt32 ulLimitOfExUnits;
		/// <summary>
		/// Extension接続可能上限(ADP)
		/// </summary>
		private UInt32 ulLimitOfExADPs;
		/// <summary>
		/// Extension接続可能上限(BD)
		/// </summary>
		private UInt32 ulLimitOfExBDs;
		/// <summary>
		/// CPUの装着位置種別
		/// </summary>
		private UInt32 ulMountType;
		/// <summary>
		/// FXVモジュールの種別
		/// </summary>
		private UInt32 ulModuleType;
		/// <summary>
		/// アクセス可能I/O数
		/// </summary>
		private UInt32 ulNumOfIOAccessible;
		/// <summary>
		/// ファミリー名称(FXVの機種)
		/// </summary>
		private string strSubSeriesName;
		/// <summary>
		/// 入力種別
		/// </summary>
		private UInt32 ulPowerAndInputType;
		/// <summary>
		/// DC5V供給能力
		/// </summary>
		private UInt32 ulCapacityOfDC5V;
		/// <summary>
		/// DC24V供給能力
		/// </summary>
		private UInt32 ulCapacityOfDC24V;
		/// <summary>
		/// DC5V消費電流
		/// </summary>
		private UInt32 ulCosumptionCurrentOfDC5V;
		/// <summary>
		/// DC24V消費電流
		/// </summary>
		private UInt32 ulCosumptionCurrentOfDC24V;
		/// <summary>
		/// DC24V入力種別
		/// </summary>
		private UInt32 ulReceivingTypeOfDC24V;
		/// <summary>
		/// 入力数
		/// </summary>
		private UInt32 ulNumOfInput;
		/// <summary>
		/// 出力数
		/// </summary>
		private UInt32 ulNumOfOutput;
		/// <summary>
		/// 実入力数
		/// </summary>
		private UInt32 ulNumOfRealInput;
		/// <summary>
		/// 実出力数
		/// </summary>
		private UInt32 ulNumOfRealOutput;
		/// <summary>
		/// ExtCombinationModuleのExtParentModuleTypeの配列
		/// </summary>
		private List<string> strExtParentModuleTypeArray;
		/// <summary>
		/// ExtChildModuleTypeの値
		/// </summary>
		private string strExtChildModuleType;
		/// <summary>
		/// Ext組み合わせ条件
		/// </summary>
		private UInt32 ulExtCombinationCondition;
		/// <summary>
		/// 組み込み位置制約
		/// </summary>
		private UInt32 ulExtModulePosition;
		/// <summary>
		/// DC5V/DC24V消費電流
		/// </summary>
		private UInt32 ulConsumptionCurrent;
		/// <summary>
		/// DC5V/DC24V供給能力
		/// </summary>
		private UInt32 ulPowerSupplyCurrent;

		/// <summary>
		/// Profileファイルのバージョン
		/// </summary>
		public string FileVersion {
			get { return this.strFileVersion; }
			set { this.strFileVersion = value; }
		}

		/// <summary>
		/// Profileファイルの言語種別
		/// </summary>
		public string Language {
			get { return this.strLanguage; }
			set { this.strLanguage = value; }
		}

		/// <summary>
		/// UIに表示するバージョン
		/// </summary>
		public string DisplayVersionValue {
			get { return this.strDisplayVersionValue; }
			set { this.strDisplayVersionValue = value; }
		}

		/// <summary>
		/// 更新履歴の表示種別
		/// </summary>
		public UInt32 VersionDisplayFlg {
			get { return this.ulVersionDisplayFlg; }
			set { this.ulVersionDisplayFlg = value; }
		}

		/// <summary>
		/// 動作互換方針の種別
		/// </summary>
		public UInt32 VersionPolicy {
			get { return this.ulVersionPolicy; }
			set { this.ulVersionPolicy = value; }
		}

		/// <summary>
		/// 参考URL情報
		/// </summary>
		public string ReferenceURL {
			get { return this.strReferenceURL; }
			set { this.strReferenceURL = value; }
		}

		/// <summary>
		/// URLの説明文？
		/// </summary>
		public string URLInfo {
			get { return this.strURLInfo; }
			set { this.strURLInfo = value; }
		}

		/// <summary>
		/// 概略
		/// </summary>
		public string Outline {
			get { return this.strOutline; }
			set { this.strOutline = value; }
		}

		/// <summary>
		/// 特徴
		/// </summary>
		public string Feature {
			get { return this.strFeature; }
			set { this.strFeature = value; }
		}

		/// <summary>
		/// 仕様配列
		/// </summary>
		public List<string> SpecListArray {
			// The getter returns the stored list itself. Adding to or clearing it through this
			// property changes the data this object holds.
			get { return this.strSpecListArray; }
			set { this.strSpecListArray = value; }
		}

		/// <summary>
		/// アイコンファイルの場所
		/// </summary>
		public string IconFilePath {
			get { return this.strIconFilePath; }
			set { this.strIconFilePath = value; }
		}

		/// <summary>
		/// 汎用IF種別ID
		/// </summary>
		public string CommIFTypeID {
			// This is compared with strings such as MSFDEF_PROFILESPEC_FXV_COMMIFTYPEID_FXV. It
			// starts as null, and null matches none of them.
			get { return this.strCommIFTypeID; }
			set { this.strCommIFTypeID = value; }
		}

		/// <summary>
		/// デバイスカテゴリーID
		/// </summary>
		public UInt32 DeviceCategoryID {
			// Stored as UInt32, while the matching category constants are declared int, so
			// comparisons need a cast. The default of 0 matches none of the FXV category IDs.
			get { return this.ulDeviceCategoryID; }
			set { this.ulDeviceCategoryID = value; }
		}

		/// <summary>
		/// 品番
		/// </summary>
		public UInt32 ProperCode {
			get { return this.ulProperCode; }
			set { this.ulProperCode = value; }
		}

		/// <summary>
		/// FXVユニットの種別
		/// </summary>
		public UInt32 FXVConfigUnitType {
			// The default of 0 matches none of MSFDEF_PROFILE_QXCONFIGUNITYPE_POWER, BASE or
			// MOUNT, which start at 1.
			get { return this.ulFXVConfigUnitType; }
			set { this.ulFXVConfigUnitType = value; }
		}

		/// <summary>
		/// チャンネル数
		/// </summary>
		public UInt32 CHNum {
			get { return this.ulCHNum; }
			set { this.ulCHNum = value; }
		}

		/// <summary>
		/// I/O数
		/// </summary>
		public UInt32 NumOfIO {
			get { return this.ulNumOfIO; }
			set { this.ulNumOfIO = value; }
		}

		/// <summary>
		/// 図面コンポーネント
		/// </summary>
		public string GraphicsFilePath {
			get { return this.strGraphicsFilePath; }
			set { this.strGraphicsFilePath = value; }
		}

		/// <summary>
		/// ネットワークIF情報の配列
		/// </summary>
		public List<List<string>> NetworkIFArray {
			// The getter returns the live nested list, not a copy. Changes to the outer list or to
			// any inner list change this object directly.
			get { return this.strNetworkIFArray; }
			set { this.strNetworkIFArray = value; }
		}

		/// <summary>
		/// 機器離散量
		/// </summary>
		public UInt32 DeviceComplexity {
			get { return this.ulDeviceComplexity; }
			set { this.ulDeviceComplexity = value; }
		}

		/// <summary>
		/// 品番配列
		/// </summary>
		public List<UInt32> ProperCodeExArray {
			// This hands back the stored list, not a copy, so edits made by a caller stay in this
			// object. The elements are UInt32, while the category constants are int and need a
			// cast when compared.
			get { return this.ulProperCodeExArray; }
			set { this.ulProperCodeExArray = value; }
		}

		/// <summary>
		/// コネクタ種別
		/// </summary>
		public UInt32 ConnectorType {
			// Until this is set, it holds 0. That is also the value of
			// MSFDEF_PROFILESPEC_FXV_CONNECTORTYPE_CPU_TERMINALBLOCK, so an unset connector type
			// looks the same as that type.
			get { return this.ulConnectorType; }
			set { this.ulConnectorType = value; }
		}

		/// <summary>
		/// Extension接続可能上限(ユニット)
		/// </summary>
		public UInt32 LimitOfExUnits {
			// No range check is made here. With no value set, the limit reads as 0.
			get { return this.ulLimitOfExUnits; }
			set { this.ulLimitOfExUnits = value; }
		}

		/// <summary>
		/// Extension接続可能上限(ADP)
		/// </summary>
		public UInt32 LimitOfExADPs {
			// No range check is made here. With no value set, the limit reads as 0.
			get { return this.ulLimitOfExADPs; }
			set { this.ulLimitOfExADPs = value; }
		}

		/// <summary>
		/// Extension接続可能上限(BD)
		/// </summary>
		public UInt32 LimitOfExBDs {
			// No range check is made here. With no value set, the limit reads as 0.
			get { return this.ulLimitOfExBDs; }
			set { this.ulLimitOfExBDs = value; }
		}

		/// <summary>
		/// CPUの装着位置種別
		/// </summary>
		public UInt32 MountType {
			get { return this.ulMountType; }
			set { this.ulMountType = value; }
		}

		/// <summary>
		/// FXVモジュールの種別
		/// </summary>
		public UInt32 ModuleType {
			// The default of 0 matches MSFDEF_PROFILESPEC_FXV_MODULETYPE_INPUT, not the "none"
			// value 0xFF. A module type that was never read therefore looks like an input unit.
			get { return this.ulModuleType; }
			set { this.ulModuleType = value; }
		}

		/// <summary>
		/// アクセス可能I/O数
		/// </summary>
		public UInt32 NumOfIOAccessible {
			get { return this.ulNumOfIOAccessible; }
			set { this.ulNumOfIOAccessible = value; }
		}

		/// <summary>
		/// ファミリー名称(FXVの機種)
		/// </summary>
		public string SubSeriesName {
			get { return this.strSubSeriesName; }
			set { this.strSubSeriesName = value; }
		}

		/// <summary>
		/// 入力種別
		/// </summary>
		public UInt32 PowerAndInputType {
			// The PowerAndInputType property is stored as a plain UInt32 with no range check. Any
			// value read from the profile is kept as it is.
			get { return this.ulPowerAndInputType; }
			set { this.ulPowerAndInputType = value; }
		}

		/// <summary>
		/// DC5V供給能力
		/// </summary>
		public UInt32 CapacityOfDC5V {
			get { return this.ulCapacityOfDC5V; }
			set { this.ulCapacityOfDC5V = value; }
		}

		/// <summary>
		/// DC24V供給能力
		/// </summary>
		public UInt32 CapacityOfDC24V {
			get { return this.ulCapacityOfDC24V; }
			set { this.ulCapacityOfDC24V = value; }
		}

		/// <summary>
		/// DC5V消費電流
		/// </summary>
		public UInt32 CosumptionCurrentOfDC5V {
			get { return this.ulCosumptionCurrentOfDC5V; }
			set { this.ulCosumptionCurrentOfDC5V = value; }
		}

		/// <summary>
		/// DC24V消費電流
		/// </summary>
		public UInt32 CosumptionCurrentOfDC24V {
			get { return this.ulCosumptionCurrentOfDC24V; }
			set { this.ulCosumptionCurrentOfDC24V = value; }
		}

		/// <summary>
		/// DC24V入力種別
		/// </summary>
		public UInt32 ReceivingTypeOfDC24V {
			get { return this.ulReceivingTypeOfDC24V; }
			set { this.ulReceivingTypeOfDC24V = value; }
		}

		/// <summary>
		/// 入力数
		/// </summary>
		public UInt32 NumOfInput {
			get { return this.ulNumOfInput; }
			set { this.ulNumOfInput = value; }
		}

		/// <summary>
		/// 出力数
		/// </summary>
		public UInt32 NumOfOutput {
			get { return this.ulNumOfOutput; }
			set { this.ulNumOfOutput = value; }
		}

		/// <summary>
		/// 実入力数
		/// </summary>
		public UInt32 NumOfRealInput {
			get { return this.ulNumOfRealInput; }
			set { this.ulNumOfRealInput = value; }
		}

		/// <summary>
		/// 実出力数
		/// </summary>
		public UInt32 NumOfRealOutput {
			get { return this.ulNumOfRealOutput; }
			set { this.ulNumOfRealOutput = value; }
		}

		/// <summary>
		/// ExtCombinationModuleのExtParentModuleTypeの配列
		/// </summary>
		public List<string> ExtParentModuleTypeArray {
			// This returns the live list, so callers share it with this object. The setter keeps
			// whatever reference it is given, including null.
			get { return this.strExtParentModuleTypeArray; }
			set { this.strExtParentModuleTypeArray = value; }
		}

		/// <summary>
		/// ExtChildModuleTypeの値
		/// </summary>
		public string ExtChildModuleType {
			get { return this.strExtChildModuleType; }
			set { this.strExtChildModuleType = value; }
		}

		/// <summary>
		/// Ext組み合わせ条件
		/// </summary>
		public UInt32 ExtCombinationCondition {
			// The ExtCombinationCondition property is stored exactly as given and is not validated
			// in this class.
			get { return this.ulExtCombinationCondition; }
			set { this.ulExtCombinationCondition = value; }
		}

		/// <summary>
		/// 組み込み位置制約
		/// </summary>
		public UInt32 ExtModulePosition {
			get { return this.ulExtModulePosition; }
			set { this.ulExtModulePosition = value; }
		}

		/// <summary>
		/// DC5V/DC24V消費電流
		/// </summary>
		public UInt32 ConsumptionCurrent {
			// The setter keeps the value without checking it against CosumptionCurrentOfDC5V or
			// CosumptionCurrentOfDC24V. Any consistency between them is up to the code that fills
			// this object.
			get { return this.ulConsumptionCurrent; }
			set { this.ulConsumptionCurrent = value; }
		}

		/// <summary>
		/// DC5V/DC24V供給能力
		/// </summary>
		public UInt32 PowerSupplyCurrent {
			// The setter does not check this value against CapacityOfDC5V or CapacityOfDC24V.
			// Keeping them consistent is the job of the code that fills this object.
			get { return this.ulPowerSupplyCurrent; }
			set { this.ulPowerSupplyCurrent = value; }
		}

		/// <summary>
		/// コンストラクタ(仮)
		/// </summary>
		public ProfileFXVConfigUnitInfo() {
			// Creating the four lists here means a freshly built object can be filled with Add
			// calls without first checking for null. The setters still accept null, so once a
			// caller assigns one, that list can be null again.
			this.strSpecListArray = new List<string>();
			// The outer list starts empty, but no inner list exists yet. Each entry has to be
			// created before strings can be added to it.
			this.strNetworkIFArray = new List<List<string>>();
			// This goes through the ProperCodeExArray setter, not the field. The result is the
			// same because the setter only stores the value.
			this.ProperCodeExArray = new List<uint>();
			this.strExtParentModuleTypeArray = new List<string>();
		}
	}
}
