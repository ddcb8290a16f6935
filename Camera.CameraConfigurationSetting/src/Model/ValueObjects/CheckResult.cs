/*
 * Holds the result of a consistency check on setting values: an ErrorID, the SettingID of the
 * settings screen where the error lies (exposed as ErrorFunc), and the names of the parameters
 * that failed.
 */
using Camera.CameraConfigurationSetting.Common.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Camera.CameraConfigurationSetting.Model.ValueObjects
{
    /// <summary>
    /// 設定値情報の(整合性)チェック結果情報クラス。
    /// </summary>
    internal class CheckResult
    {
        #region プロパティ
        /// <summary>
        /// エラーメッセージ情報。
        /// </summary>
        public ErrorID ErrorID { get; }
        /// <summary>
        /// エラーパラメータ設定画面Index。
        /// </summary>
        public SettingID ErrorFunc { get; }
        /// <summary>
        /// エラーとなったパラメータ情報。
        /// </summary>
        public ReadOnlyCollection<string> ErrorParamList { get; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorID">エラーメッセージ情報。</param>
        /// <param name="settingID">エラーパラメータ設定画面Index。</param>
        /// <param name="errorParamList">エラーとなったパラメータ情報。</param>
        public CheckResult(ErrorID errorID, SettingID settingID, IList<string> errorParamList)
        {
            this.ErrorID = errorID;
            this.ErrorFunc = settingID;
            // Wraps the caller's list in a read-only view instead of copying it, so later changes
            // to that list show through ErrorParamList. A null list makes the ReadOnlyCollection
            // constructor throw ArgumentNullException.
            this.ErrorParamList = new ReadOnlyCollection<string>(errorParamList);
        }
        #endregion
    }
}
