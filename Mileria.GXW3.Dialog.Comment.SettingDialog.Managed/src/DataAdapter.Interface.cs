using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// In GetFixedLanguageTitle and GetOwnCpuXYNo the results come back through ref parameters, so
    /// callers must initialise them before the call. Callers should check the bool result before
    /// using those values.
    /// </summary>
    public interface IDataAdapter
    {
        /// <summary>
        /// 文字列テーブルから文字列を取得する。(パイプ仕様)
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        string GetString(GXW3StringID id);

        /// <summary>
        /// 文字列テーブルから文字列を取得する。(パイプ仕様以外)
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        string GetString(int id);

        /// <summary>
        /// システム設定ダイアログで選択したフォント名を取得する。
        /// </summary>
        /// <returns>システム設定ダイアログで選択したフォント名を取得</returns>
        string GetFontName();

        /// <summary>
        /// 複数コメント設定情報をシステム内データに格納する。
        /// </summary>
        /// <param name="multiSettingList">複数コメント情報リスト</param>
        /// <returns>処理結果</returns>
        bool SetMulticommentSettings(MultiCommentInfo multiSettingList);

        /// <summary>
        /// ダイアログ情報を渡す。
        /// </summary>
        /// <param name="multiSettingList">複数コメント情報リスト</param>
        /// <returns>処理結果</returns>
        bool GetMulticommentSettings(out MultiCommentInfo multiSettingList);

        /// <summary>
        /// 引数.コメントNoが言語数固定の言語か判定する
        /// </summary>
        /// <param name="cmtNo">コメントNo</param>
        /// <returns>(true) : 固定言語数言語名 , (false) : 固定言語数言語名以外</returns>
        bool IsFixedLanguage(int cmtNo);

        /// <summary>
        /// 引数. 言語名を元に固定コメント情報を取得する。
        /// </summary>
        /// <param name="lang">言語名</param>
        /// <param name="title">タイトル名(出力)</param>
        /// <param name="cmtNo">コメントNo(出力)</param>
        /// <returns>処理結果</returns>
        bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo);

        /// <summary>
        /// 接続PLC名を取得する。
        /// </summary>
        /// <returns>接続PLC名</returns>
        string GetPlcName();

        /// <summary>
        /// カレントカルチャ名を取得する。
        /// </summary>
        /// <returns>カレントカルチャ名</returns>
        string GetCurrentCultureName();

        /// <summary>
        /// 接続中のCPUの位置情報を取得する。
        /// </summary>
        /// <param name="uiXYNo">XYノードNo.(取得値)</param>
        /// <returns>処理結果</returns>
        bool GetOwnCpuXYNo(ref uint uiXYNo);
    }

    /// <summary>
    /// Values count up from 0 in declaration order, so MaxSize equals the number of real kinds (3).
    /// A new kind must go before MaxSize so it stays the count.
    /// </summary>
    public enum TreeItemKind
    {
        /// <summary>
        /// The explicit 0 makes this the kind held by a default FileTreeItemData.
        /// </summary>
        GlobalDeviceComment = 0,        //グローバルデバイスコメント
        DeviceComment,                  //プロジェクトデバイスコメント
        LocalDeviceComment,             //ローカルデバイスコメント
        /// <summary>
        /// This is not a real file kind; use it only as an upper bound, e.g. for loops or array
        /// sizes.
        /// </summary>
        MaxSize                         // 最大値 ( テスト用 )
    };

}
