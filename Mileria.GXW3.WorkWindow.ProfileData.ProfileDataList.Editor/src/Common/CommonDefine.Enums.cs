namespace Mileria.GXW3.WorkWindow.ProfileData.Common
{
    #region Enum定義部

    /// <summary>
    /// 表示タイプ管理
    /// </summary>
    public enum DisplayType : ushort
    {
        /// <summary>
        /// Normal is 0, the default for an unassigned DisplayType, which is stored as ushort.
        /// </summary>
        Normal      = 0,     // 表示タイプが通常の場合
    }

    /// <summary>
    /// 値が変更された行情報
    /// </summary>
    public enum ItemRow
    {
        /// <summary>
        /// None is 0, so an unassigned ItemRow field or default(ItemRow) reads as None.
        /// </summary>
        None        = 0,    //未設定
        Graph       = 1,    //グラフ表示データ
        ProfileSet  = 2,    //プロファイルセット
        ProfileName = 3,    //プロファイル名
        SetMethod   = 4,    //セット方法
        Track       = 5,    //追従
        Resolve     = 6,    //解決
        Comment     = 7,    //コメント
        ExpandSet   = 8,    //拡張セット
        ProfileID   = 9,    //プロファイルID
        RepOper     = 10,    //繰返し動作
        InAbsCoord  = 11,    //入口側絶対位置
        OutAbsCoord = 12,    //出口側絶対位置
        Interval    = 13,    //区間間隔
        /// <summary>
        /// AllRows shares the value 13 with Interval, so a switch cannot have case labels for both,
        /// and ToString of 13 may give either name. A row kind added after Interval needs AllRows
        /// moved to stay the last value.
        /// </summary>
        AllRows     = 13,    //全行
    }

    /// <summary>
    /// セル種別
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// デフォルト
        /// </summary>
        Default,
        /// <summary>
        /// 無効
        /// </summary>
        Invalid,
        /// <summary>
        /// エラー
        /// </summary>
        Error,
        /// <summary>
        /// 編集不可
        /// </summary>
        NoEdit,
        /// <summary>
        /// タイトル
        /// </summary>
        Title,
    }

    /// <summary>
    /// ステータス列アイコンindex
    /// </summary>
    public enum IconIndex
    {
        Status_Default  = 0,
        Status_Changed  = 1,
        Status_Error    = 2,
        /// <summary>
        /// StatusCountMax is a count, not an icon: valid icon indexes run from 0 to StatusCountMax
        /// - 1, so a status image list needs exactly three entries.
        /// </summary>
        StatusCountMax  = 3,
    }

    /// <summary>
    /// プロファイル入力有効無効判定列挙型
    /// </summary>
    public enum StatusEnum
    {
        /// <summary>
        /// Disable is 0, so a StatusEnum field left unassigned is treated as disabled.
        /// </summary>
        Disable = 0,    // 入力無効
        Enable,         // 入力有効
    }

    /// <summary>
    /// アイテム種別
    /// </summary>
    public enum TypeItem
    {
        /// <summary>
        /// 主項目・子項目以外
        /// </summary>
        None = 0,
        /// <summary>
        /// 主項目[-]
        /// </summary>
        TitleParent,
        /// <summary>
        /// 子項目
        /// </summary>
        TitleChild,
        /// <summary>
        /// ドロップダウンリスト
        /// </summary>
        Combo,
        /// <summary>
        /// IPアドレス入力
        /// </summary>
        IPAdress,
        /// <summary>
        /// ボタン
       /// </summary>
        Button,
        /// <summary>
        /// 詳細
        /// </summary>
        Detail,
        /// <summary>
        /// ●印
        /// </summary>
        CheckBox,
    }

    /// <summary>
    /// デフォルト用色
    /// </summary>
    public enum Group_ColorPattern
    {
        /// <summary>
        /// 初期値
        /// </summary>
        Default = 0,
        /// <summary>
        /// エラー
        /// </summary>
        Error,
        /// <summary>
        /// 選択されたセル
        /// </summary>
        Select,
        /// <summary>
        /// 未編集
        /// </summary>
        UnKnown,
    }

    /// <summary>
    /// 操作名列挙型
    /// </summary>
    public enum EditOperationType
    {
        /// <summary>
        /// コピー
        /// </summary>
        Copy = 0,
        /// <summary>
        /// 切り取り
        /// </summary>
        Cut,
        /// <summary>
        /// 貼り付け
        /// </summary>
        Paste,
        /// <summary>
        /// 削除
        /// </summary>
        Delete,
        /// <summary>
        /// デフォルト設定
        /// </summary>
        SetDefault,
        /// <summary>
        /// プロファイルNo初期設定
        /// </summary>
        InitializeDataElem,
        /// <summary>
        /// 行挿入
        /// </summary>
        InsertDataElem,
        /// <summary>
        /// 行削除
        /// </summary>
        DeleteDataElem,
        /// <summary>
        /// プロファイル行のコピー
        /// </summary>
        CopyDataElem,
        /// <summary>
        /// プロファイル行の貼り付け
        /// </summary>

        PasteDataElem,
        /// <summary>
        /// プロファイル行の挿入の貼り付け
        /// </summary>
        PasteInsertDataElem,        
    }

    /// <summary>
    /// 戻り値種別クラス
    /// </summary>
    public enum PluginReturn
    {
        /// <summary>
        /// 失敗
        /// </summary>
        Fail	    = -1,
        /// <summary>
        /// 成功
        /// </summary>
        Succeed     = 1,
        /// <summary>
        /// キャンセル
        /// </summary>
        Cancel      = 2,
    }

    /// <summary>
    /// プロファイルデータ数マクロ
    /// </summary>
    public enum ExtConst
    {
        /// <summary>
        /// NotFind is -1 so it can never clash with a valid zero-based index returned by a search.
        /// </summary>
        NotFind = -1,   //見つからなかった
        /// <summary>
        /// 0を意味する
        /// </summary>
        Reinit = 0,			/**< 再初期化 */
    }

    /// <summary>
    /// 処理結果コード
    /// </summary>
    public enum ReturnCode
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        Succeed,
        /// <summary>
        /// 処理失敗
        /// </summary>
        Fail,
        /// <summary>
        /// 入力値異常
        /// </summary>
        InputRangeError,
        /// <summary>
        /// 入力文字列異常
        /// </summary>
        InputCharError,
        /// <summary>
        /// 内部エラー
        /// </summary>
        InternalError,


    }
    #endregion

    #region Structクラス定義

    /// <summary>
    /// 作業情報格納構造体
    /// </summary>
    public struct ST_CELL_INFO
    {
        /// <summary>
        /// As a struct, this is copied on assignment and when passed by value, so changing a copy
        /// does not change the stored cell. In default(ST_CELL_INFO) both strings are null, the
        /// ints are 0 and every flag is false.
        /// </summary>
        public int     iRowNo;       // Grid行情報
        public int     iColNo;       // Grid列情報
        public bool    bErrFlg;      // エラーフラグ
        public bool    bEditable;    // 編集可能フラグ
        public bool    bDefaultFlg;  //デフォルトフラグ
        public string  szDispValue;  //表示値
        public string  szUnitName;   //単位名称
        public int     iMerge;       // 表示経度
        public bool    bMask;        // 表示値固定化Flg
        public bool    bTitle;       // タイトル行
    }

    #endregion

    /// <summary>
    /// 値変更モード列挙型
    /// </summary>
    public enum MethodEnum
    {
        /// <summary>
        /// Values follow declaration order (CAM_LINE 0 to STROKE 4). Inserting or reordering
        /// members changes the number of every later member wherever it is cast to or from int.
        /// </summary>
        CAM_LINE = 0,
        CAM_SPLINE,
        CAM_SECTION,
        ROTARYCUTTER,
        STROKE,
    }

    /// <summary>
    /// NC値の表示方式
    /// </summary>
    public enum BaseNumber
    {
        /// <summary>
        /// Decimal is 0, so an unassigned BaseNumber shows values in decimal.
        /// </summary>
        Decimal,
        Hex,
    }
}

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    /// <summary>
    /// F-SPLINEの設定種別
    /// </summary>
    public enum FreeSplineMode
    {
        //作業領域情報が未設定
        modeNone,
        //マイナス方向の作業残量を選択
        modeStrokePosOnly,
        //作業領域の境界を指定
        modeRestrictUserRange,
    }	
}
