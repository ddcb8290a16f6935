namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 共通文字列定義
    /// </summary>
    public static class CommonStrDefine
    {
        /// <summary>
        /// プロジェクトファイルのルート名
        /// </summary>
        public const string ProjectRootName = "Project";

        /// <summary>
        /// WorkPathに追加する文字列
        /// </summary>
        public const string WorkPathAdditionalStr = "uns\\";

        /// <summary>
        /// ParameterDialog層のデータキー(知能化要素名称)
        /// </summary>
        public static readonly string PVD_DATAKEY_INTELI_ELEMENT_NAME = "NAME_ELEMENT";

        /// <summary>
        /// ParameterDialog層のデータキー(フォルダツリー表示用レベル)
        /// </summary>
        public static readonly string PVD_DATAKEY_INTELI_FILTER_LEVEL = "FILTER_LEVEL";

        /// <summary>
        /// ParameterDialog層のデータキー(通信禁止関連)
        /// </summary>
        public static readonly string PVD_DATAKEY_COMM_FORBID_ = "COMM_FORBID";

        /// <summary>
        /// 読出し書込み禁止時のインスタンス番号付き定義
        /// </summary>
        public static readonly int PVD_DATA_COMM_FORBID_INSTANCE_NO = 1;

        /// <summary>
        /// 読出し書込み禁止時の上書き付き定義
        /// </summary>
        public static readonly int PVD_DATA_COMM_FORBID_OVERWRITEOWNDATA = 2;

        /// <summary>
        /// 保存部チェック用の区切り文字
        /// </summary>
        public static readonly char SPLIT_CHAR = ',';
    }
}
