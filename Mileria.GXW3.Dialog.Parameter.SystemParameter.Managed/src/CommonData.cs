namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// 盘名称结构体
    /// </summary>
    public struct ST_TYPE_NAME
    {
        public uint uiPCSeries;                  // PCシリーズ		 
        public uint uiCode;                      // コード
        public uint uiKind;                      // 種別
        public uint uiDetailKind;                // 詳細種別
        public string szName;                    // カード名称
        public uint uiSlotNum;                   // カード装着枚数
        public uint uiCodeKind;                  // コード種別
    }
    /// <summary>
    /// Holds the base number as a string, while ST_UNIT_NAME keeps it as a uint.
    /// </summary>
    public struct ST_TYPENAME_ALL
    {
        public string szBaseNo; //ベース番号
        public ST_TYPE_NAME stBaseName; //ベース名称
        public ST_TYPE_NAME stPowerName; //電源ユニット名称
        public ST_TYPE_NAME stPower2Name; //予備電源ユニット名称
        public ST_TYPE_NAME stExtensionCableName; // 延長ケーブル
    }
    public struct ST_UNIT_NAME
    {
        public uint uiBaseNo; //ベース番号
        public uint uiPCSeries; //PCシリーズ
        public uint uiCode; // コード
        public uint uiExCode; // コード（拡張用）
        public uint uiUnitKind; // 種別
        public uint uiDetailKind; // 詳細種別
        public string szName; // カード名称
        public uint uiIONum; // IO点数
        public uint uiXYNo; // XY割付除外設定
        public uint uiStationKind; // ステーション種別
        public uint uiOccupationSlotNum; // 占有スロット数
        public uint uiCodePCSeries; //コードPCシリーズ
        /// <summary>
        /// This is a text form of the I/O points, kept alongside the numeric uiIONum.
        /// </summary>
        public string szIOPoint; // 入出力点数
        public uint uiOccupationUnitNum; // 占有ユニット数
        public uint uiIOPointBuiltInFunction; // 入出力点数(機能部内蔵)
    }

    public struct ST_VIEW_SETTING
    {
        public string szDetailSetting; //表示形式
        public string szMasterCpu; //MASTER-CPU情報
        public string szBaseMode; //ベースモード
        public string szViewType; //表示タイプ
    }

    /// <summary>
    /// The limits and value are kept with the grid column and row so the message can point to the
    /// cell that failed.
    /// </summary>
    public struct ST_ERROR_INFO
    {
        public uint uiMin; //最小値
        public uint uiMax; //最大値
        public uint uiVal; //値
        public uint uiCol; //列
        public uint uiRow; //行
        public string szErrMsg; //エラーメッセージ
    }

}
