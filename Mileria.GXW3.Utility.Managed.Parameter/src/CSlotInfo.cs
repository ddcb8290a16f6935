using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region "ST_PARAM_SLOTINFO"

    /// <summary>
    /// スロット情報構造体
    /// </summary>
    public class ST_PARAM_SLOTINFO
    {
        /// <summary>スロットグリッドの最初のスロット行 (row 0 header, row 1 the count row)</summary>
        public const int SLOT_ROW_FIRST = 2;

        /// <summary>スロット情報の種別 (the base the slot data is read from: the basic information of the main base)</summary>
        public enum SlotInfoParameterType
        {
            BASICINFO = 0,
        }

        /// <summary>
        /// 占有のスロット開始位置
        /// </summary>
        public uint dwOccupationSlotNo;
        /// <summary>
        /// 占有のスロット数
        /// </summary>
        public uint dwOccupationSlotNum;
        /// <summary>
        /// スロット位置
        /// </summary>
        public uint dwSlotNo;
        /// <summary>
        /// ベース番号
        /// </summary>
        public uint dwBaseNo;
        /// <summary>
        /// ベーススロット番号
        /// </summary>
        public uint dwBaseSlotNo;
        /// <summary>
        /// ユニット種類詳細
        /// </summary>
        public uint dwUnitKindDetail;
        /// <summary>
        /// ユニット種類
        /// </summary>
        public uint dwUnitKind;
        /// <summary>
        /// ユニット名称
        /// </summary>
        public string szUnitName;
        /// <summary>
        /// コメント
        /// </summary>
        public string szComment;		
        /// <summary>
        /// 予備
        /// </summary>
        public uint dwUnitReserve;		/* 予備 */
        /// <summary>
        /// 占有点数
        /// </summary>
        public uint dwIONum;
        /// <summary>
        /// デバイス先頭点
        /// </summary>
        public uint dwXYNo;
        /// <summary>
        /// マスターCPUユニット
        /// </summary>
        public uint dwMasterCpu;
        /// <summary>
        /// PCシリーズ種類
        /// </summary>
        public uint dwUnitPCSeries;
        /// <summary>
        /// CPUエラー時の動作モード
        /// </summary>
        public uint dwCpuErrorMode;
        /// <summary>
        /// コードの種類
        /// </summary>
        public uint dwCodeKind;
        /// <summary>
        /// ユニットのコード番号
        /// </summary>
        public uint dwUnitCode;
        /// <summary>
        /// 局種別
        /// </summary>
        public uint dwStationKind;
        /// <summary>
        /// CPU(自CPU)情報
        /// </summary>
        public bool bOwnCpu;
        /// <summary>
        /// CPUNo(1～4)
        /// </summary>
        public uint dwCpuNo;
        /// <summary>
        /// コードの種類(CCIEF)
        /// </summary>
        public uint dwPecCodeKind;
        /// <summary>
        /// ユニットカテゴリ―ID
        /// </summary>
        public uint dwUnitCategoryID;
        /// <summary>
        ///  ユニット拡張コード
        /// </summary>
        public uint dwExUnitCode;
        /// <summary>
        /// 冗長化グループフラグ
        /// </summary>
        public bool bRedundantGroup;
        /// <summary>
        /// SIL2識別情報
        /// </summary>
        public uint dwSIL2IdentifyInfo;
        /// <summary>
        /// 占有のユニット数
        /// </summary>
        public uint dwOccupationUnitNum;

        /// <summary>
        /// 初期化
        /// </summary>
        public ST_PARAM_SLOTINFO()
        {
            //--- デフォルト値を設定する
            this.dwOccupationSlotNo = 0;
            // Every numeric field starts at 0 and each string starts empty rather than null, so
            // callers can read them without null checks.
            this.dwOccupationSlotNum = 0;
            this.dwSlotNo = 0;
            this.dwBaseNo = 0;
            this.dwBaseSlotNo = 0;
            this.dwUnitKindDetail = 0;
            this.dwUnitKind = 0;
            this.szUnitName = "";
            this.szComment = "";
            this.dwUnitReserve = 0;
            this.dwIONum = 0;
            this.dwXYNo = 0;
            this.dwMasterCpu = 0;
            this.dwUnitPCSeries = 0;
            this.dwCpuErrorMode = 0;
            this.dwCodeKind = 0;
            this.dwUnitCode = 0;
            this.dwStationKind = 0;
            this.bOwnCpu = false;
            this.dwCpuNo = 0;
            this.dwPecCodeKind = 0;
            this.dwUnitCategoryID = 0;
            this.dwExUnitCode = 0;
            this.bRedundantGroup = false;
            this.dwSIL2IdentifyInfo = 0;
            this.dwOccupationUnitNum = 0;
        }

        /// <summary>
        /// クラスを複製
        /// </summary>
        /// <returns>複製後のクラス</returns>
        public ST_PARAM_SLOTINFO Clone()
        {
            // The copy is shallow; the string fields are shared, which is harmless because strings
            // are immutable.
            return this.MemberwiseClone() as ST_PARAM_SLOTINFO;
        }
    }

    #endregion "ST_PARAM_SLOTINFO"

    #region "ST_PARAM_PROFILE_UNIT_INFO"
    /// <summary>
    /// ﾌﾟﾛﾌｧｲﾙから取得したユニット情報構造体
    /// </summary>
    public class ST_PARAM_PROFILE_UNIT_INFO
    {
        /// <summary>
        /// プロファイル情報格納是非
        /// </summary>
        public bool bProfileFlag;
        /// <summary>
        /// ユニット名
        /// </summary>
        public string szUnitName;
        /// <summary>
        /// 型名
        /// </summary>
        public string szTypeName;
        /// <summary>
        /// ユニットの占有点数
        /// </summary>
        public int iUnitPoint;
        /// <summary>
        /// プロファイル取得用のxml
        /// </summary>
        public string szProfileXml;

        /// <summary>
        /// シリーズ名
        /// </summary>
        public int iSeries;
        /// <summary>
        /// カテゴリID名
        /// </summary>
        public string szDeviceCategoryId;
        /// <summary>
        /// コード名
        /// </summary>
        public string szUnitCode;
        /// <summary>
        /// 拡張コード名
        /// </summary>
        public string szUnitExCode;
        /// <summary>
        /// 占有のスロット点数
        /// </summary>
        public int iOccupancySlotPoint;
        /// <summary>
        /// 占有のスロット数
        /// </summary>
        public int iSlotNum;
        /// <summary>
        /// モジュール形式
        /// </summary>
        public int iModuleType;
        /// <summary>
        /// IO形式
        /// </summary>
        public int iIOType;
        /// <summary>
        /// IO点数
        /// </summary>
        public string szIOPoint;
        /// <summary>
        /// サブシリーズ名
        /// </summary>
        public string szSubSeriesName;
        /// <summary>
        /// 親モジュール形式
        /// </summary>
        public List<string> szExtParentModuleTypeArray;
        /// <summary>
        /// 子モジュール形式
        /// </summary>
        public string szExtChildModuleType;
        /// <summary>
        /// 組み合わせ条件
        /// </summary>
        public int iExtCombinationCondition;
        /// <summary>
        /// モジュール位置
        /// </summary>
        public int iExtModulePosition;
        /// <summary>
        /// 占有のユニット点数
        /// </summary>
        public int iOccupancyUnitPoint;
        /// <summary>
        /// IO点数の内蔵機能
        /// </summary>
        public int iIOPointBuiltInFunction;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public ST_PARAM_PROFILE_UNIT_INFO()
        {
            //--- デフォルト値を設定する
            bProfileFlag = false;
            // Strings start empty and the parent module list starts as an empty list, so callers
            // can add to or enumerate it without a null check.
            szUnitName = "";
            szTypeName = "";
            iUnitPoint = 0;
            szProfileXml = "";

            iSeries = 0;
            szDeviceCategoryId = "";
            szUnitCode = "";
            szUnitExCode = "";
            iOccupancySlotPoint = 0;
            iSlotNum = 0;
            iModuleType = 0;
            iIOType = 0;
            szIOPoint = "";
            szSubSeriesName = "";
            // This list is the only reference-type member that needs its own allocation here.
            szExtParentModuleTypeArray = new List<string>();
            szExtChildModuleType = "";
            iExtCombinationCondition = 0;
            iExtModulePosition = 0;
            iOccupancyUnitPoint = 0;
            iIOPointBuiltInFunction = 0;
        }
    }

    #endregion "ST_PARAM_PROFILE_UNIT_INFO"
}
