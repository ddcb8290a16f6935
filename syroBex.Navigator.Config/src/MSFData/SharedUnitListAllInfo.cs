using System;
using System.Collections.Generic;

/// @file
/// @brief  ユニット情報全情報のヘッダー
///

namespace syroBex.Navigator.Config.MSFData
{
    /**
    \~Japanese
    \ingroup OBJECTCONFIG
    @brief 共用設定ユニットIDリスト(全情報)
    */
    [Serializable]
    public class SharedUnitListAllInfo : SharedUnitName
    {
        /// 
        /// @brief 強制非表示フラグデータ取得
        /// @retval    bool
        /// @param    non
        public bool HiddenFlag
        {
            get { return bHiddenFlag; }
            set { bHiddenFlag = value; }
        }

        /// @brief 強制非表示フラグ
        bool bHiddenFlag;
        /// 
        /// @brief 機種種別データ取得
        /// @retval    機種種別
        /// @param    non
        public byte ClassKind
        {
            get { return byClassKind; }
            set { byClassKind = value; }
        }

        /// @brief 機種種別
        byte byClassKind;
        /// 
        /// @brief  機種詳細種別データ取得
        /// @retval 機種詳細種別
        /// @param(in)    non
        public byte ClassDetailKind
        {
            get { return byClassDetailKind; }
            set { byClassDetailKind = value; }
        }

        /// @brief 機種詳細種別
        byte byClassDetailKind;
        /// 
        /// @brief スロット数データ取得
        /// @retval   スロット数
        /// @param(in)    non
        public byte SlotCount
        {
            get { return bySlotCount; }
            set { bySlotCount = value; }
        }

        /// @brief スロット数
        byte bySlotCount;
        /// @brief  空きスロットデータ取得
        /// @retval   空きスロット数
        /// @param(in)    non
        public string EmptyPlace
        {
            get { return strEmptyPlace; }
            set { strEmptyPlace = value; }
        }

        /// @brief 空きスロット数
        string strEmptyPlace;
        /// 
        /// @brief ネットワークインターフェイス数データ取得
        /// @retval    ネットワークインターフェイス数
        /// @param(in)    non
        public byte NetworkIFCount
        {
            get { return byNetworkIFCount; }
            set { byNetworkIFCount = value; }
        }

        /// @brief ネットワークインターフェイス数
        byte byNetworkIFCount;
        /// 
        /// @brief  ネットワークインターフェイス種別データ取得
        /// @retval    ネットワークインターフェイス種別
        /// @param(in)    non
        public string NetworkIFKind
        {
            get { return strNetworkIFKind; }
            set { strNetworkIFKind = value; }
        }

        /// @brief ネットワークインターフェイス種別
        string strNetworkIFKind;
        /// 
        /// @brief URL文字列データ取得
        /// @retval    URL文字列
        /// @param(in)    non
        public string UrlText
        {
            get { return strUrlText; }
            set { strUrlText = value; }
        }

        /// @brief URL文字列
        string strUrlText;
        /// 
        /// @brief 外形図情報データ取得
        /// @retval    外形図情報
        /// @param(in)    non
        public string TypeOutline
        {
            get { return strType; }
            set { strType = value; }
        }

        /// @brief 外形図情報
        string strType;
        /// 
        /// @brief  入力電源データ取得
        /// @retval    入力電源
        /// @param(in)    non
        public string InputPower
        {
            get { return strInputPower; }
            set { strInputPower = value; }
        }

        /// @brief 入力電源
        string strInputPower;
        /// 
        /// @brief IOポイント数データ取得
        /// @retval    IOポイント数
        /// @param(in)    non
        public string IoPoint
        {
            get { return strIoPoint; }
            set { strIoPoint = value; }
        }

        /// @brief IOポイント数
        string strIoPoint;
        /// 
        /// @brief チャネル数データ取得
        /// @retval    チャネル数
        /// @param(in)    non
        public string ChannelPoint
        {
            get { return strChannelPoint; }
            set { strChannelPoint = value; }
        }

        /// @brief チャネル数
        string strChannelPoint;
        /// 
        /// @brief 軸数データ取得
        /// @retval    軸数
        /// @param(in)    non
        public string AxisPoint
        {
            get { return strAxisPoint; }
            set { strAxisPoint = value; }
        }

        /// @brief 軸数
        string strAxisPoint;
        /// 
        /// @brief IO占有ポイント数データ取得
        /// @retval    IO占有ポイント
        /// @param(in)    non
        public string IoOccupationPoint
        {
            get { return strIoOccupationPoint; }
            set { strIoOccupationPoint = value; }
        }

        /// @brief IO占有ポイント数
        string strIoOccupationPoint;
        /// 
        /// @brief  仕様データ取得
        /// @retval    仕様
        /// @param(in)    non
        public string Spec
        {
            get { return strSpec; }
            set { strSpec = value; }
        }

        /// @brief 仕様
        string strSpec;
        /// 
        /// @brief 出力モジュール使用量データ取得
        /// @retval    出力モジュール使用量
        /// @param(in)    non
        public UInt32 OutputCurrent
        {
            get { return dwOutputCurrent; }
            set { dwOutputCurrent = value; }
        }

        /// @brief 出力モジュール使用量
        UInt32 dwOutputCurrent;
        /// 
        /// @brief  出力モジュール消費電流量データ取得
        /// @retval    出力モジュール消費電流量
        /// @param(in)    non
        public UInt32 ConsumptionCurrent
        {
            get { return dwConsumptionCurrent; }
            set { dwConsumptionCurrent = value; }
        }

        /// @brief 出力モジュール消費電流量
        UInt32 dwConsumptionCurrent;
        /// 
        /// @brief IO占有スロット数データ取得
        /// @retval    IO占有スロット数
        /// @param(in)    non
        public byte IoSlotCount
        {
            get { return byIoSlotCount; }
            set { byIoSlotCount = value; }
        }

        /// @brief IO占有スロット数
        byte byIoSlotCount;
        /// 
        /// @brief 占有スロット数データ取得
        /// @retval    占有スロット数
        /// @param(in)    non
        public byte OccupationSlotCount
        {
            get { return byOccupationSlotCount; }
            set { byOccupationSlotCount = value; }
        }

        /// @brief 占有スロット数
        byte byOccupationSlotCount;
        /// 
        /// @brief 外形図サイズ情報データ取得
        /// @retval    外形図サイズ情報
        /// @param(in)    non
        public string OutlineSpec
        {
            get { return strOutlineSpec; }
            set { strOutlineSpec = value; }
        }

        /// @brief 外形図サイズ情報
        string strOutlineSpec;
        /// 
        /// @brief  共用設定ネットワークモジュール識別フラグのデータ取得
        /// @retval    共用設定ネットワークモジュール識別フラグ
        /// @param(in)    non
        public bool NetworkFlag
        {
            get { return bNetworkFlag; }
            set { bNetworkFlag = value; }
        }

        /// @brief 共用設定ネットワークモジュール識別フラグ
        bool bNetworkFlag;
        /// 
        /// @brief 共用設定非ネットワークモジュール識別フラグのデータ取得
        /// @retval    共用設定非ネットワークモジュール識別フラグ
        /// @param(in)    non
        public bool UnitFlag
        {
            get { return bUnitFlag; }
            set { bUnitFlag = value; }
        }

        /// @brief 共用設定非ネットワークモジュール識別フラグ
        bool bUnitFlag;
        /// 
        /// @brief 共用設定パラメータ機能クラスのデータ取得
        /// @retval    共用設定パラメータ機能クラス
        /// @param(in)    non
        public byte ParameterClass
        {
            get { return byParameterClass; }
            set { byParameterClass = value; }
        }

        /// @brief 共用設定パラメータ機能クラス
        byte byParameterClass;
        /// 
        /// @brief 一番上スロットからの占有スロット判定(スロット単位)データ取得
        /// @retval    一番上スロットからの占有スロット判定(スロット単位)
        /// @param(in)    non
        public byte TopXy
        {
            get { return byTopXy; }
            set { byTopXy = value; }
        }

        /// @brief 一番上スロットからの占有スロット判定(スロット単位)
        byte byTopXy;
        /// 
        /// @brief 一番下スロットからの占有スロット判定(スロット単位)データ取得
        /// @retval  一番下スロットからの占有スロット判定(スロット単位)
        /// @param(in)    non
        public byte LastXy
        {
            get { return byLastXy; }
            set { byLastXy = value; }
        }

        /// @brief 一番下スロットからの占有スロット判定(スロット単位)
        byte byLastXy;
        /// 
        /// @brief ParameterScoreのデータ取得
        /// @retval    ParameterScore
        /// @param(in)    non
        public byte ParameterScore
        {
            get { return byParameterScore; }
            set { byParameterScore = value; }
        }

        /// @brief 引数リファレンスエリア領域確保数
        byte byParameterScore;
        /// 
        /// @brief 繰上げ選別時の判定できない場合のデータ取得
        /// @retval    繰上げ選別時の判定できない場合
        /// @param(in)    non
        public byte EmptySlotSideScore
        {
            get { return byEmptySlotSideScore; }
            set { byEmptySlotSideScore = value; }
        }

        /// @brief 繰上げ選別時の判定できない場合
        byte byEmptySlotSideScore;
        /// 
        /// @brief  対応CPU種別コードデータ取得
        /// @retval    対応CPU種別
        /// @param(in)    non
        public byte ControlCPU
        {
            get { return byControlCPU; }
            set { byControlCPU = value; }
        }

        /// @brief 対応CPU種別
        byte byControlCPU;
        /// 
        /// @brief 空きスロット判定データ取得
        /// @retval   空きスロット判定
        /// @param(in)    non
        public byte EmptySlotScore
        {
            get { return byEmptySlotScore; }
            set { byEmptySlotScore = value; }
        }

        /// @brief 空きスロット判定
        byte byEmptySlotScore;
        /// 
        /// @brief ネットワークの種別のデータ取得
        /// @retval    ネットワークの種別
        /// @param(in)    non
        public byte NetworkClass
        {
            get { return byNetworkClass; }
            set { byNetworkClass = value; }
        }

        /// @brief ネットワークの種別
        byte byNetworkClass;
        /// 
        /// @brief  接続ネットワーク番号下記以外のデータ取得
        /// @retval    接続ネットワーク番号下記以外
        /// @param(in)    non
        public byte NetworkNo
        {
            get { return byNetworkNo; }
            set { byNetworkNo = value; }
        }

        /// @brief 接続ネットワーク番号下記以外
        byte byNetworkNo;
        /// 
        /// @brief  設定できる最大グループ番号データ取得
        /// @retval    設定できる最大グループ番号
        /// @param(in)    non
        public byte GroupNo
        {
            get { return byGroupNo; }
            set { byGroupNo = value; }
        }

        /// @brief 設定できる最大グループ番号
        byte byGroupNo;
        /// 
        /// @brief 設定できる最大局番号のデータ取得
        /// @retval    設定できる最大局番号
        /// @param(in)    non
        public byte StationNum
        {
            get { return byStationNum; }
            set { byStationNum = value; }
        }

        /// @brief 設定できる最大局番号
        byte byStationNum;
        /// 
        /// @brief  旧式IPアドレス固定域有無データ取得
        /// @retval    旧式IPアドレス固定域有無
        /// @param(in)    non
        public byte IpAddress
        {
            get { return byIpAddress; }
            set { byIpAddress = value; }
        }

        /// @brief 旧式IPアドレス固定域有無
        byte byIpAddress;
        /// 
        /// @brief 設定できるコントロールステーション幅のデータ取得
        /// @retval    設定できるコントロールステーション幅
        /// @param(in)    non
        public byte StandbyStationUnit
        {
            get { return byStandbyStationUnit; }
            set { byStandbyStationUnit = value; }
        }

        /// @brief 設定できるコントロールステーション幅
        byte byStandbyStationUnit;
        /// 
        /// @brief MELSECNET/Hの場合の予約ステーション設定可能かどうかのデータ取得
        /// @retval    MELSECNET/Hの場合の予約ステーション設定可能かどうか
        /// @param(in)    non
        public byte ReservedStation
        {
            get { return byReservedStation; }
            set { byReservedStation = value; }
        }

        /// @brief MELSECNET/Hの場合の予約ステーション設定可能かどうか
        byte byReservedStation;
        /// 
        /// @brief  伝送速度のデータ取得
        /// @retval    伝送速度
        /// @param(in)    non
        public byte BaudRate
        {
            get { return byBaudRate; }
            set { byBaudRate = value; }
        }

        /// @brief 伝送速度
        byte byBaudRate;
        /// 
        /// @brief インストールバージョンのデータ取得
        /// @retval    インストールバージョン
        /// @param(in)    non
        public UInt32 InstallVersion
        {
            get { return dwInstallVersion; }
            set { dwInstallVersion = value; }
        }

        /// @brief インストールバージョン
        UInt32 dwInstallVersion;
        /// 
        /// @brief 最終バージョンのデータ取得
        /// @retval    最終バージョン
        /// @param(in)    non
        public UInt32 FinalVersion
        {
            get { return dwFinalVersion; }
            set { dwFinalVersion = value; }
        }

        /// @brief 最終バージョン
        UInt32 dwFinalVersion;
        /// 
        /// @brief CPU関連：対応CPUのデータ取得
        /// @retval    対応CPU
        /// @param(in)    non
        public String GoodsNameCPU
        {
            get { return strGoodsNameCPU; }
            set { strGoodsNameCPU = value; }
        }

        /// @brief CPU関連：対応CPU
        String strGoodsNameCPU;
        /// 
        /// @brief ケーブル許容抵抗のデータ取得
        /// @retval    ケーブル許容抵抗
        /// @param(in)    non
        public UInt32 CableResistance
        {
            get { return dwCableResistance; }
            set { dwCableResistance = value; }
        }

        /// @brief ケーブル許容抵抗
        UInt32 dwCableResistance;
        /// 
        /// @brief ケーブル最大長のデータ取得
        /// @retval    ケーブル最大長
        /// @param(in)    non
        public UInt32 CableLength
        {
            get { return dwCableLength; }
            set { dwCableLength = value; }
        }

        /// @brief ケーブル最大長
        UInt32 dwCableLength;
        /// 
        /// @brief ケーブル質量のデータ取得
        /// @retval   ケーブル質量
        /// @param(in)    non
        public UInt32 CableWeight
        {
            get { return dwCableWeight; }
            set { dwCableWeight = value; }
        }

        /// @brief Ver.3 ケーブル質量
        UInt32 dwCableWeight;
        /// 
        /// @brief   Ver.3 ケーブル種別のデータ取得
        /// @retval    Ver.3 ケーブル種別
        /// @param(in)   non
        public String CableClass
        {
            get { return strCableClass; }
            set { strCableClass = value; }
        }

        /// @brief Ver.3 ケーブル種別
        String strCableClass;
        /// 
        /// @brief 旧形式XMLElement Type属性値のデータ取得
        /// @retval  旧形式XMLElement Type属性値
        /// @param(in)    non
        public string XMLType
        {
            get { return strXMLType; }
            set { strXMLType = value; }
        }

        /// @brief 旧形式XMLElement Type属性値
        String strXMLType;
        /// 
        /// @brief CPU関連：CPU種別データ取得
        /// @retval    CPU種別
        /// @param(in)    non
        public String CPUClass
        {
            get { return strCPUClass; }
            set { strCPUClass = value; }
        }

        /// @brief CPU関連：CPU種別
        String strCPUClass;
        /// 
        /// @brief イーサネットケーブル種別のデータ取得
        /// @retval    イーサネットケーブル種別
        /// @param(in)    non
        public String NETHCableClass
        {
            get { return strNETHCableClass; }
            set { strNETHCableClass = value; }
        }

        /// @brief イーサネットケーブル種別
        String strNETHCableClass;
        /// 
        /// @brief 一意キーデータ取得
        /// @retval    一意キー
        /// @param(in)    non
        public String UniqueCode
        {
            get { return strUniqueCode; }
            set { strUniqueCode = value; }
        }

        /// @brief Ver.8 一意キー
        String strUniqueCode;
        /// 
        /// @brief Ver.9 拡張一意キーデータ取得
        /// @retval    拡張一意キー
        /// @param(in)    non
        public String ExUniqueCode
        {
            get { return strExUniqueCode; }
            set { strExUniqueCode = value; }
        }

        /// @brief Ver.9 拡張一意キー
        String strExUniqueCode;
        /// 
        /// @brief 高速回線伝送最大データ取得
        /// @retval   高速回線伝送最大データ
        /// @param(in)    non
        public byte HighSpeed
        {
            get { return byHighSpeed; }
            set { byHighSpeed = value; }
        }

        /// @brief Ver.10 高速回線伝送最大
        byte byHighSpeed;
        /// 
        /// @brief 変換設定情報フラグ(0x40000000)が1・存在する、0・存在しないのデータ取得
        /// @retval    変換設定情報フラグが1・存在する、0・存在しない
        /// @param(in)    non
        public UInt32 ConvertInfo
        {
            get { return dwConvertInfo; }
            set { dwConvertInfo = value; }
        }

        /// @brief Ver.11 変換設定情報フラグ(0x40000000)が1・存在する、0・存在しない
        UInt32 dwConvertInfo;
        /// 
        /// @brief 接続可能最大ポイント数データ取得
        /// @retval  接続可能最大ポイント数
        /// @param(in)    non
        public UInt32 ConnectPointMax
        {
            get { return dwConnectPointMax; }
            set { dwConnectPointMax = value; }
        }

        /// @brief Ver.11 接続可能最大ポイント数
        UInt32 dwConnectPointMax;
        /// 
        /// @brief  予備文字列データ取得
        /// @retval    予備文字列
        /// @param(in)    non
        public String ReservedString1
        {
            get { return strReserved1; }
            set { strReserved1 = value; }
        }

        /// @brief Ver.12 予備文字列1
        String strReserved1;
        /// 
        /// @brief 予備文字列2データ取得
        /// @retval    予備文字列2
        /// @param(in)    non
        public String ReservedString2
        {
            get { return strReserved2; }
            set { strReserved2 = value; }
        }

        /// @brief  Ver.12 予備文字列2
        String strReserved2;
        /// 
        /// @brief 予備数値1のデータ取得
        /// @retval    予備数値1
        /// @param(in)    non
        public UInt32 ReservedNumeral1
        {
            get { return dwReserved1; }
            set { dwReserved1 = value; }
        }

        /// @brief Ver.12 予備数値1
        UInt32 dwReserved1;
        /// 
        /// @brief 予備数値2データ取得
        /// @retval    予備数値2
        /// @param(in)    non
        public UInt32 ReservedNumeral2
        {
            get { return dwReserved2; }
            set { dwReserved2 = value; }
        }

        /// @brief Ver.12 予備数値2
        UInt32 dwReserved2;
        /// 
        /// @brief 共用設定ユニット情報データ取得
        /// @retval    共用設定ユニット情報
        /// @param(in)    non
        public List<SharedUnitInfo> UnitInfoArray
        {
            get { return stUnitInfoArray; }
            set { stUnitInfoArray = value; }
        }

        /// @brief  共用設定ユニット情報
        List<SharedUnitInfo> stUnitInfoArray;


		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	non
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SharedUnitListAllInfo() : base()
		{
            // Every string field starts as empty, not null, so callers can compare or concatenate
            // without null checks. The unit info list is not created here and stays null until
            // assigned.
            strEmptyPlace = string.Empty;
            strNetworkIFKind = string.Empty;
            strUrlText = string.Empty;
            strType = string.Empty;
            strInputPower = string.Empty;
            strIoPoint = string.Empty;
            strChannelPoint = string.Empty;
            strAxisPoint = string.Empty;
            strIoOccupationPoint = string.Empty;
            strSpec = string.Empty;
            strOutlineSpec = string.Empty;
            strGoodsNameCPU = string.Empty;
            strCableClass = string.Empty;
            strXMLType = string.Empty;
            strCPUClass = string.Empty;
            strNETHCableClass = string.Empty;
            strUniqueCode = string.Empty;
            strExUniqueCode = string.Empty;
            strReserved1 = string.Empty;
            strReserved2 = string.Empty;
		}

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	src SharedUnitListAllInfo		コピー元
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SharedUnitListAllInfo(SharedUnitListAllInfo src) :
            base(src)
		{
			// Reached only after SharedUnitName(src) has run with the same argument, and that
			// constructor also throws ArgumentNullException on null.
			if(src == null)
			{
				throw new ArgumentNullException();
			}
			/*   ↓ここから通常使用項目  */
			this.bHiddenFlag = src.bHiddenFlag;
			// The value fields are copied one by one. A field added to the class must also be
			// added to this list, or copies and clones will silently drop it.
			this.byClassKind = src.byClassKind;
			this.byClassDetailKind = src.byClassDetailKind;
			this.bySlotCount = src.bySlotCount;
			// Strings are assigned by reference. That is enough for independence because .NET
			// strings are immutable.
			this.strEmptyPlace = src.strEmptyPlace;
			this.byNetworkIFCount = src.byNetworkIFCount;
			this.strNetworkIFKind = src.strNetworkIFKind;
			this.strUrlText = src.strUrlText;
			this.strType = src.strType;
			this.strInputPower = src.strInputPower;
			this.strIoPoint = src.strIoPoint;
			this.strChannelPoint = src.strChannelPoint;
			this.strAxisPoint = src.strAxisPoint;
			this.strIoOccupationPoint = src.strIoOccupationPoint;
			this.strSpec = src.strSpec;
			this.dwOutputCurrent = src.dwOutputCurrent;
			this.dwConsumptionCurrent = src.dwConsumptionCurrent;
			this.byIoSlotCount = src.byIoSlotCount;
			this.byOccupationSlotCount = src.byOccupationSlotCount;
			this.strOutlineSpec = src.strOutlineSpec;
			this.bNetworkFlag = src.bNetworkFlag;
			this.bUnitFlag = src.bUnitFlag;
            this.byParameterClass = src.byParameterClass;
			this.byTopXy = src.byTopXy;
			this.byLastXy = src.byLastXy;
            this.byParameterScore = src.byParameterScore;
			this.byEmptySlotSideScore = src.byEmptySlotSideScore;
			this.byControlCPU = src.byControlCPU;
            this.byEmptySlotScore = src.byEmptySlotScore;
			this.byNetworkClass = src.byNetworkClass;
			this.byNetworkNo = src.byNetworkNo;
			this.byGroupNo = src.byGroupNo;
            this.byStationNum = src.byStationNum;
			this.byIpAddress = src.byIpAddress;
			this.byStandbyStationUnit = src.byStandbyStationUnit;
			this.byReservedStation = src.byReservedStation;
            this.byBaudRate = src.byBaudRate;
			this.dwInstallVersion = src.dwInstallVersion;
			this.dwFinalVersion = src.dwFinalVersion;
			this.strGoodsNameCPU = src.strGoodsNameCPU;
			this.dwCableResistance = src.dwCableResistance;
			this.dwCableLength = src.dwCableLength;
            this.dwCableWeight = src.dwCableWeight;
			this.strCableClass = src.strCableClass;
			this.strXMLType = src.strXMLType;
			this.strCPUClass = src.strCPUClass;
			this.strNETHCableClass = src.strNETHCableClass;
			this.strUniqueCode = src.strUniqueCode;
			this.strExUniqueCode = src.strExUniqueCode;
			this.byHighSpeed = src.byHighSpeed;
			this.dwConvertInfo = src.dwConvertInfo;
			this.dwConnectPointMax = src.dwConnectPointMax;
			this.strReserved1 = src.strReserved1;
			this.strReserved2 = src.strReserved2;
			this.dwReserved1 = src.dwReserved1;
			this.dwReserved2 = src.dwReserved2;
			/*   ↓ここから通常使用しない項目  */

            if (src.stUnitInfoArray != null)
            {
                // A new list holds a clone of each entry, so editing an entry in the copy does not
                // reach the source. A null entry in the source list makes this loop throw
                // NullReferenceException.
                this.stUnitInfoArray = new List<SharedUnitInfo>();
                foreach (SharedUnitInfo unitInfo in src.stUnitInfoArray)
                {
                    this.stUnitInfoArray.Add((SharedUnitInfo)unitInfo.Clone());
                }
            }
		}

        /// @brief クローン作成
        /// @retval instance             SharedUnitListAllInfoのクローン
        /// @param(in)      non
        public override object Clone()
        {
            // Overrides the virtual SharedUnitName.Clone, so cloning through a SharedUnitName
            // reference still yields the full SharedUnitListAllInfo with its unit info list.
            return new SharedUnitListAllInfo(this);
        }

        /// @brief 共用設定ユニット情報取得
        /// @retval          SharedUnitInfo
        /// @param(in)      SharedUnitInfo SharedInfoType
        /// @note .
        public SharedUnitInfo GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType SharedInfoType)
        {
            // Returns null when the unit info list was never assigned. This
            // happens with the default constructor, or with a copy of an object that had no list.
            if (this.stUnitInfoArray == null)
            {
                return null;
            }
            foreach (SharedUnitInfo unitInfo in this.stUnitInfoArray)
            {
                // The first entry with a matching type wins. Any later entries of the same type
                // are never returned.
                if (SharedInfoType == unitInfo.SharedInfoType)
                {
                    // Returns the stored instance, not a copy, so changes made by the caller show
                    // up in this object.
                    return unitInfo;
                }
            }
            // A null result means no entry of that type exists. An empty list also gives null.
            return null;
        }
    }


	/**
	\~Japanese
	\ingroup OBJECTCONFIG
	@brief 共用設定ユニットID名称
	*/
	[Serializable]
	public class SharedUnitName : ICloneable
	{
		/// \~Japanese
		/// @brief	CPU機能 210≦機種コードのデータ
		public Int32 Series
		{
			get{ return iSeries; }
			set{ iSeries = value; }
		}
		/// \~Japanese
		/// @brief	CPU機能 1 : Qのデータ
		public Int32 Class
		{
			get{ return iClass; }
			set{ iClass = value; }
		}
		/// \~Japanese
		/// @brief	CPU機能 機能分類のデータ
		public Int32 ClassDetail
		{
			get{ return iClassDetail; }
			set{ iClassDetail = value; }
		}
		/// \~Japanese
		/// @brief	CPU機能 機種コードのデータ
		public Int32 Type
		{
			get{ return iType; }
			set{ iType = value; }
		}
		/// \~Japanese
		/// @brief	表示名のデータ
		public string	Text
		{
			get{ return strText; }
			set{ strText = value; }
		}
		/// \~Japanese
		/// @brief	表示名のリソースIDのデータ
		public UInt32 ResourceID
		{
			get{ return uiResourceID; }
			set{ uiResourceID = value; }
		}
		/// \~Japanese
		/// @brief	表示 ユニットファンクション種別のデータ
		public Int32 UnitFunctionType
		{
			get{ return iUnitFunctionType; }
			set{ iUnitFunctionType = value; }
		}
		/// \~Japanese
		/// @brief	追加情報ID機能種別のデータ
		public string TypeText
		{
			get{ return strTypeText; }
			set{ strTypeText = value; }
		}

		/// @brief CPU機能 210≦機種コード
		private Int32     iSeries;
		/// @brief CPU機能 1 : Q
		private Int32     iClass;
		/// @brief CPU機能 機能分類
		private Int32     iClassDetail;
		/// @brief CPU機能 機種コード
		private Int32     iType;
		/// @brief	表示名
		private String    strText;
		/// @brief	表示名のリソースID
		private UInt32    uiResourceID;
		/// @brief	表示 ユニットファンクション種別
		private Int32     iUnitFunctionType;
		/// @brief	追加情報ID機能種別
		private String    strTypeText;

		/// \~Japanese
		/// @brief コンストラクタ
		public SharedUnitName()
		{
			// Display text and type text start empty, not null. The numeric fields default to
			// zero.
			strText = String.Empty;
			strTypeText = String.Empty;
		}

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @param	src SharedUnitName		コピー元
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
		public SharedUnitName(SharedUnitName src)
		{
			// Thrown before any field is copied, so a failed copy leaves nothing half-filled.
			if ( src == null )
			{
				throw new ArgumentNullException();
			}
			this.iSeries          = src.iSeries;
			this.iClass           = src.iClass;
			this.iClassDetail     = src.iClassDetail;
			this.iType            = src.iType;
			// The string references are shared with the source. Because strings are immutable, the
			// two objects still cannot affect each other.
			this.strText          = src.strText;
			this.uiResourceID     = src.uiResourceID;
			this.iUnitFunctionType= src.iUnitFunctionType;
			this.strTypeText      = src.strTypeText;
		}

		/// \~Japanese
		/// @brief クローン作成
		/// @return SharedUnitName	SharedUnitNameクラスのクローン
		public virtual object Clone()
		{
			// Virtual so each derived class can return its own type. A derived class that does not
			// override this would clone down to a plain SharedUnitName and lose its own fields.
			return new SharedUnitName(this);
		}

	}
}
