namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg
{
    using System;
    using System.Runtime.InteropServices;

    #region ISecurityUserAuthenticationDlg
    /// <summary>
    /// セキュリティユーザー認証ダイアログのインターフェース
    /// </summary>
    public interface ISecurityUserAuthenticationDlg : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// プロジェクト情報からパスワードを確認するかを決める
        /// </summary>
        /// <param name="stProjectID">プロジェクトID</param>
        /// <param name="bDestination">パスワードを確認するか</param>
        void SetUserAuthDestination(
            UInt64 stProjectID,
            [MarshalAs(UnmanagedType.U1)]
            bool bDestination);

        /// <summary>
        /// プロジェクト情報からパスワードを確認するかを取得する
        /// </summary>
        /// <param name="stProjectID">プロジェクトID</param>
        /// <param name="bDestination">パスワードを確認するか</param>
        void GetUserAuthDestination(
            UInt64 stProjectID,
            out bool bDestination);
    }
    #endregion
}
