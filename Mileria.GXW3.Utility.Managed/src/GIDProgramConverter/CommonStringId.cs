namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /*!
    @brief   全ツール共通の文字列ID
    @par 入出力 
    - 入力として 文字列IDを入力します
    */
    public enum CommonStringId
    {
        /// <summary>
        /// ファンクションパラメータの同一ラベルの出力コピーで警告の注釈文字列
        /// </summary>
        IDS_COMMON_WARN_FUNCTION_PARAM_COPY = 0,

        /// <summary>
        /// ファンクションパラメータの同一ラベルの出力ムーブで警告の注釈文字列
        /// </summary>
        IDS_COMMON_WARN_FUNCTION_PARAM_MOVE = 1,

        /// <summary>
        /// ファンクションパラメータの同一ラベルの出力スワップで警告の注釈文字列
        /// </summary>
        IDS_COMMON_WARN_FUNCTION_PARAM_SWAP = 2,

        /// <summary>
        /// ファンクションパラメータの同一ラベルの出力ラベル追加で警告の注釈文字列
        /// </summary>
        IDS_COMMON_WARN_FUNCTION_PARAM_ADD = 3,

        /// <summary>
        /// ファンクションパラメータの同一ラベルの自動修正で警告の注釈文字列
        /// </summary>
        IDS_COMMON_WARN_FUNCTION_PARAM_AUTO = 4,
    }
}
