namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// FBを生成するときに渡すローカルラベル情報
    /// </summary>
    public sealed class GenerateFBLocalLabelInfo
    {
        /// <summary>
        /// GenerateFBLocalLabelInfoのクラスコンストラクター
        /// </summary>
        public GenerateFBLocalLabelInfo(string _szSrcName, string _szDecName, int _iDataType, int _iClass, int _iKind)
        {
            // Every value is stored as passed; null names are not replaced, so the string.Empty
            // initializers only hold for objects that never pass through this constructor, and
            // there is none other here.
            this.szSrcName = _szSrcName;
            // The source and destination names pair one label before and after generation, so both
            // belong to the same entry in the list handed to GenerateFB.
            this.szDecName = _szDecName;
            // Data type, class and kind stay plain ints holding ST_SDT_LABEL_* codes; nothing here
            // checks their range, so callers must supply valid codes.
            this.iDataType = _iDataType;
            this.iClass = _iClass;
            this.iKind = _iKind;
        }


        /// <summary>
        /// ラベル名称（変換元）
        /// </summary>
        public string szSrcName = string.Empty;

        /// <summary>
        /// ラベル名称（変換先）
        /// </summary>
        public string szDecName = string.Empty;

        /// <summary>
        /// データ型（ST_SDT_LABEL_DATA_TYPE型）
        /// </summary>
        public int iDataType;

        /// <summary>
        /// ラベルクラス（ST_SDT_LABEL_CLASS型）
        /// </summary>
        public int iClass;

        /// <summary>
        /// ラベルの種類（ST_SDT_LABEL_KIND型）
        /// </summary>
        public int iKind;
    }

    /// <summary>
    /// FBを生成する
    /// </summary>
    public enum GenerateFBKind
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 管理用変数
        /// </summary>
        OutRangeVar = 1
    }


    /// <summary>
    /// FBを生成時の処理結果
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// キャンセル
        /// </summary>
        Cancel = 1,
        /// <summary>
        /// 中断
        /// </summary>
        Stop = 2,
        /// <summary>
        /// パラメータエラー
        /// </summary>
        ParameterError = 3,
        /// <summary>
        /// システムエラー
        /// </summary>
        SystemError = 4,
        /// <summary>
        /// FB生成エラー
        /// </summary>
        CreateFbError = 5,
        /// <summary>
        /// FBインスタンス登録エラー
        /// </summary>
        ResistFbInstanceError = 6,
        /// <summary>
        /// ラベル登録エラー
        /// </summary>
        ResistLabelError = 7
    }
}
