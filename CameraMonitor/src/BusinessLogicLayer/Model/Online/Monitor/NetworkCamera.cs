using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.Model.Online.Monitor
{
    /// <summary>
    /// ネットワークカメラクラス
    /// </summary>
    internal class NetworkCamera
    {
        /// <summary>
        /// ネットワークカメラ情報プロパティを取得または設定します。
        /// </summary>
        public NetworkCamInfo CamInfo { get; set; }

        /// <summary>
        /// ネットワークカメラ状態リストプロパティを取得または設定します。
        /// </summary>
        public List<NetworkCamStatus> CamStatusList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="val">カメラパラメータ</param>
        public NetworkCamera(ulong[] val)
        {
            // val must hold at least 231 words, because NetworkCamInfo reads index 230;
            // ReadCameraDetailInfo passes a 500-word slice.
            CamInfo = new NetworkCamInfo(val);

            // Starts empty; the first ReadCameraStatus call adds RECORDING_SETTING_COUNT entries
            // and later calls overwrite them in place.
            CamStatusList = new List<NetworkCamStatus>();
        }
    }
}
