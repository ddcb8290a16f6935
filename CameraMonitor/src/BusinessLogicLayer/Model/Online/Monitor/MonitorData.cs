using System.Collections.Generic;
namespace Recording.BusinessLogicLayer.Model.Online.Monitor
{
    /// <summary>
    /// カメラ一覧表示プレビューデータクラス
    /// </summary>
    internal class MonitorData
    {
        /// <summary>
        /// 録画機ユニット情報リスト情報を取得または設定します。
        /// </summary>
        public List<UnitInfo> UnitInfoList { get; set; }

        /// <summary>
        /// 録画ファイル状態リストを取得または設定します。
        /// </summary>
        public List<RecordingFileState> RecordingFileStateList { get; set; }

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        /// <returns>インスタンス</returns>
        public static MonitorData GetInstance()
        {
            // Every caller shares this one instance, so data added in one session stays until the
            // failure paths in ShowCameraMonitorForm clear it.
            return Instance;
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static readonly MonitorData Instance = new MonitorData();

        /// <summary>
        /// 録画ファイル状態
        /// </summary>
        public enum RecordingFileState
        {
            /// <summary>
            /// 録画ファイル設定あり
            /// </summary>
            Setting = 0,

            /// <summary>
            /// 録画ファイル設定なし
            /// </summary>
            NoSetting = 1,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MonitorData()
        {
            // Both lists start empty and are only appended to by CameraMonitorCAB; nothing here
            // resets them between sessions.
            UnitInfoList = new List<UnitInfo>();

            RecordingFileStateList = new List<RecordingFileState>();
        }
    }
}
