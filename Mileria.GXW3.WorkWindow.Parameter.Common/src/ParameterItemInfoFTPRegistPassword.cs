/*
 * Completes the FTP password registration by reading the input, confirmation and current
 * registration fields. If any read fails, or all three are empty, it stops there. Otherwise it
 * writes the confirmation text to the password node and blanks the registration fields. PwdChanged
 * is the only result kept on the item.
 */
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// FTPパスワードを扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoFTPRegistPassword : ParameterItemInfoFTPPassword
    {
        #region メンバ変数
        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoFTPRegistPassword( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// Moves the confirmation entry into the current password, then clears all three
        /// registration fields; PwdChanged is true only when every write succeeds.
        /// </summary>
        public override bool PostRegistAndCheck()
        {
            string szRegistInput = string.Empty;    // FTP登録パスワード入力
            string szRegistForm = string.Empty;     // FTP登録パスワード（確認）
            string szRegistNow = string.Empty;      // FTP登録パスワード現在値
            // Cleared before any read, so every early return leaves it false.
            PwdChanged = false;

            // 確認パターンのチェック
            if( m_EntityAccessor.GetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_INPUT, ref szRegistInput ) != 0 ||
                m_EntityAccessor.GetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_FORM, ref szRegistForm ) != 0 ||
                m_EntityAccessor.GetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_NOW, ref szRegistNow ) != 0 )
            {
                // A read failure returns false before anything has been written.
                return false;
            }

            // 入力が無ければそのままスルー
            if( string.IsNullOrEmpty(szRegistInput) && string.IsNullOrEmpty(szRegistForm) && string.IsNullOrEmpty(szRegistNow) )
            {
                // With all three fields empty, nothing is changed and PwdChanged stays false.
                return true;
            }

            // These stay empty; they are passed by reference to blank the three registration
            // fields.
            string szPasswordInput = string.Empty;
            string szPasswordForm = string.Empty;
            string szPasswordNow = string.Empty;

            // FTP登録パスワードをパスワードにコピーする
            if( m_EntityAccessor.SetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_PASSWORD_NOW, ref szRegistForm ) != 0 ||
                m_EntityAccessor.SetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_INPUT, ref szPasswordInput ) != 0 ||
                m_EntityAccessor.SetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_FORM, ref szPasswordForm ) != 0 ||
                m_EntityAccessor.SetEditingValue_String(
                (uint)SetSysCPUParamInfo.FTPSETTING_FTPREGIST_PASSWORD_NOW, ref szPasswordNow ) != 0 )
            {
                // The writes short-circuit in order, so a failure here can leave earlier writes in
                // place. For example, the password may already be copied while the registration
                // fields still hold their text.
                return false;
            }

            PwdChanged = true;

            return true;
        }
        #endregion

        #region プロパティ
        #endregion
    }
}
