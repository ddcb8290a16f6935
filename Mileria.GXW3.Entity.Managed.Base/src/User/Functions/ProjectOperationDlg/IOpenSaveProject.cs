namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg
{
    using System.Runtime.InteropServices;

    #region IOpenSaveProject
    /// <summary>
    /// プロジェクト選択ダイアログのインターフェースの定義です。
    /// </summary>
    public interface IOpenSaveProject : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// Typeを取得します。
        /// </summary>
        /// <returns>タイプ</returns>
        ProjectTypes GetProjectType();
        /// <summary>
        /// Typeを設定します。
        /// </summary>
        /// <param name="enumProjectType">タイプ</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetProjectType(ProjectTypes enumProjectType);
        /// <summary>
        /// プロジェクトファイルパスを取得します。
        /// </summary>
        /// <returns>プロジェクトファイルパス</returns>
        string GetProjectFilePath();
        /// <summary>
        /// プロジェクトファイルパスを設定します。
        /// </summary>
        /// <param name="szProjectFilePath">プロジェクトファイルパス</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetProjectFilePath(
            string szProjectFilePath);
        /// <summary>
        /// ワークスペースパスを取得します。
        /// </summary>
        /// <returns>ワークスペースパス</returns>
        string GetWorkSpacePath();
        /// <summary>
        /// ワークスペースパスを設定します。
        /// </summary>
        /// <param name="szWorkSpacePath">ワ-クスペースパス</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetWorkSpacePath(
            string szWorkSpacePath);
        /// <summary>
        /// 自動オープン有無を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAutoOpen();
        /// <summary>
        /// 自動オープン有無を設定します。
        /// </summary>
        /// <param name="bAutoOpen">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetAutoOpen(
            [MarshalAs(UnmanagedType.U1)]
            bool bAutoOpen);
        /// <summary>
        /// 自動オープンプロジェクトパスを取得します
        /// </summary>
        /// <returns>パス</returns>
        string GetAutoOpenProjectPath();
        /// <summary>
        /// 自動オープンプロジェクトのパスを設定します。
        /// </summary>
        /// <param name="szAutoOpenProjectPath">パス</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetAutoOpenProjectPath(
            string szAutoOpenProjectPath);
        /// <summary>
        /// タイトルを取得する
        /// </summary>
        /// <returns>タイトル</returns>
        string GetTitle();
        /// <summary>
        /// タイトルを設定します。
        /// </summary>
        /// <param name="szTitle">タイトル</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetTitle(
            string szTitle);
        /// <summary>
        /// コメント情報を取得する
        /// </summary>
        /// <returns>コメント情報</returns>
        string GetKeywords();
        /// <summary>
        /// コメント情報を設定します。
        /// </summary>
        /// <param name="szKeywords">コメント情報</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetKeywords(
            string szKeywords);
        /// <summary>
        /// フルパスを取得する
        /// </summary>
        /// <returns>フルパス</returns>
        string GetFilePathName();
        /// <summary>
        /// フルパスを設定する
        /// </summary>
        /// <param name="szFilePathName">フルパス</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetFilePathName(
            string szFilePathName);
        /// <summary>
        /// クリアする
        /// </summary>
        void Clear();
    }
    #endregion
}
