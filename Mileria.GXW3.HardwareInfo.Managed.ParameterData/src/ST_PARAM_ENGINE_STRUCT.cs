
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// パーツエクスプローラパーツ情報
    /// </summary>
    public struct ST_PARAM_PARTSEDITOR_INFO
    {
        /// <summary>
        /// エディタ型
        /// </summary>
        public uint dwEditorType;

        /// <summary>
        /// dllファイル名
        /// </summary>
        public string szDllName;

        /// <summary>
        /// クラス名
        /// </summary>
        public string szClassName;

    };
    /// <summary>
    /// CPUトラッキング用 NETWORK情報
    /// </summary>
    public struct ST_PARAM_TRACKINGDEV_INFO
    {

        /// <summary>
        /// デバイス名称
        /// </summary>
        public string szDevName;

        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint dwDevCode;

        /// <summary>
        /// デバイス点数
        /// </summary>
        public uint dwNodeID;

        /// <summary>
        /// 進数選択
        /// </summary>
        public ushort wRadix;

        /// <summary>
        /// 入力単位
        /// </summary>
        public ushort wInputUnit;

       /// <summary>
        /// 表示点数
        /// </summary>
        public ushort wLotPoint;

        /// <summary>
        /// 反映用機器かどうか
        /// </summary>
        public bool bReflectDevice;

        /// <summary>
        /// ファイルレジスタかどうか
        /// </summary>
        public bool bFileRegister;

        /// <summary>
        /// ビットデバイスが含まれているかどうか
        /// </summary>
        public bool bHaveBitDevice;

    }

   



    /// <summary>
    /// グループ単純リソースコンボ項目情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_COMBO
    {
        /// <summary>
        ///     項目名
        /// </summary>
        public string szItemName;
        /// <summary>
        ///     項目ID
        /// </summary>
        public uint dwItemID;
        /// <summary>The item ID no combo item holds.</summary>
        public const uint InvalidComboItemID = 0xFFFFFFFF;
    };




    /// <summary>
    ///  各レコード情報用
    /// </summary>
    public struct ST_PARAM_WNDINFO_DEVINFO
    {
        /// <summary>
        ///     デバイス名称
        /// </summary>
        public string szDevName;
        /// <summary>
        ///     デバイスコード
        /// </summary>
        public uint dwDevCode;
        /// <summary>
        ///     デバイス点数
        /// </summary>
        public uint dwDevPoint;
        /// <summary>
        ///     進数選択
        /// </summary>
        public ushort wRadix;
        /// <summary>
        ///     桁数選択
        /// </summary>
        public ushort wLot;
        /// <summary>
        /// 入力単位
        /// </summary>
        public ushort wInputUnit;
        /// <summary>
        /// [SystemParam]リンク点数拡張指定有りの場合のデフォルト値
        /// </summary>
        public ushort usLinkPointExtend;
        /// <summary>
        /// カウンタ関連デバイス設定の設定バージョン
        /// </summary>
        public ushort usModeSettingVersion;
        /// <summary>
        /// カウンタ関連デバイス設定の設定値が 0 の場合に、既定値としてセットするデバイス番号のオフセット値
        /// </summary>
        public uint dwDevNumOffset;

    };

    /// <summary>
    /// グループダイアログ用情報の型定義
    /// </summary>
    public struct ST_PARAM_WNDINFO_GROUP
    {
        /// <summary>グループ番号</summary>
        public ushort wGroupID;

        /// <summary>カテゴリ番号</summary>
        public ushort wCategoryID;

        /// <summary>グループリストに表示するグループ名</summary>
        public string szItemName;

        /// <summary>グループ単純リソースへのジャンプを行なう際の特殊項目ID</summary>
        public uint dwJumpItemID;

        /// <summary>グループダイアログ画像リスト番号</summary>
        public ushort wIconImageIndex;

    };

    /// <summary>
    ///     オプション別スイッチ情報
    /// </summary>
    public struct ST_PARAM_WNDINFO_SWITCH_BY_OPTION
    {
        /// <summary>
        /// グループID
        /// </summary>
        public ushort wGroupID;
        /// <summary>
        /// カテゴリID
        /// </summary>
        public ushort wCategoryID;
        /// <summary>
        /// アイテムID
        /// </summary>
        public uint dwItemID;
        /// <summary>
        /// スイッチ名
        /// </summary>
        public string szKeyName;
        /// <summary>
        /// スイッチ値
        /// </summary>
        public string szValue;
    };
}
