/*
 * Holds the result of a parameter conversion check: one CameraSettingErrorID plus, for each
 * SettingID, the names of the parameters in error.
 */
using Camera.CameraConfigurationSetting.Common.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Camera.CameraConfigurationSetting.Model.ValueObjects
{
    /// <summary>
    /// パラメータ変換チェック結果情報クラス。
    /// </summary>
    internal class ParamConvertCheckResult
    {
        #region プロパティ
        
        /// <summary>
        /// カメラ設定対象エラーID。
        /// </summary>
        public CameraSettingErrorID CameraSettingErrorID
        { get; }

        /// <summary>
        /// 設定エラー情報を取得。
        /// </summary>
        public Dictionary<SettingID, ReadOnlyCollection<string>> ErrorParams
        { get; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorID">カメラ設定対象エラーID。</param>
        /// <param name="errorParams">設定エラー情報を取得。</param>
        public ParamConvertCheckResult(CameraSettingErrorID errorID, Dictionary<SettingID, ReadOnlyCollection<string>> errorParams)
        {
            this.CameraSettingErrorID = errorID;
            // Copies the dictionary, so keys added to or removed from the caller's dictionary
            // later do not change ErrorParams. The ReadOnlyCollection values are shared. A null
            // dictionary makes the Dictionary constructor throw ArgumentNullException.
            this.ErrorParams = new Dictionary<SettingID, ReadOnlyCollection<string>>(errorParams);
        }
        #endregion
    }
}
