namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProjectOperationDlg
{
    using System.Runtime.InteropServices;

    #region ProjectTypes
    /// <summary>
    /// プロジェクトの状態を示す識別用定数
    /// </summary>
    public enum ProjectTypes
    {
        /// <summary>
        ///  キャンセル
        /// </summary>
        PROJECT_TYPE_CANCEL = -1,
        /// <summary>
        /// プロジェクトファイル形式をプロジェクト情報保存形式としたプロジェクト
        /// </summary>
        PROJECT_TYPE_ONE_FILE = 0,
        /// <summary>
        /// まとめファイル形式をプロジェクト情報保存形式としたプロジェクト
        /// </summary>
        PROJECT_TYPE_WORK_SPACE = 1,
        /// <summary>
        /// 圧縮ファイル形式をプロジェクト情報保存形式としたプロジェクト
        /// </summary>
        PROJECT_TYPE_COMPRESS_FILE = 2
    }
    #endregion

    #region IProject
    /// <summary>
    /// プロジェクト新規作成ダイアログのインターフェースの定義です。
    /// </summary>
    public interface IProject : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// PC機種シリーズを取得する
        /// </summary>
        /// <returns>PC機種シリーズ</returns>
        int GetPcSeries();
        /// <summary>
        /// PC機種シリーズを設定する
        /// </summary>
        /// <param name="iPcSeries">PC機種シリーズ</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPcSeries(
            int iPcSeries);
        /// <summary>
        /// PC機種を取得する
        /// </summary>
        /// <returns>PC機種</returns>
        int GetPcType();
        /// <summary>
        /// PC機種を設定する
        /// </summary>
        /// <param name="iPcType">PC機種</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPcType(
            int iPcType);
        /// <summary>
        /// プログラミング言語を取得する
        /// </summary>
        /// <returns>プログラミング言語</returns>
        int GetProgramLanguage();
        /// <summary>
        /// プログラミング言語を設定する
        /// </summary>
        /// <param name="iProgramLanguage">プログラミング言語</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetProgramLanguage(
            int iProgramLanguage);
    }
    #endregion
}
