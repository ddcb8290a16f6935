namespace Recording.BusinessLogicLayer.Model.Online.Monitor
{
    /// <summary>
    /// ネットワークカメラ状態ディレクトリ
    /// </summary>
    internal class NetworkCamStatus
    {
        /// <summary>
        /// ネットワークカメラ状態ディレクトリのアドレス
        /// </summary>
        public static readonly ushort[] ADDRESS = new ushort[] { 47000, 47004, 47008, 47012 };

        /// <summary>
        /// ネットワークカメラ状態ディレクトリ（1カメラ）のサイズ
        /// </summary>
        public static readonly ushort SIZE = 4;

        /// <summary>
        /// ネットワークカメラ状態ディレクトリ（4カメラ）のサイズ
        /// </summary>
        public static readonly ushort ALLSIZE = (ushort)(NetworkCamStatus.SIZE * 4);

        /// <summary>
        /// ネットワークカメラ状態ディレクトリオフセット値
        /// </summary>
        public static readonly ushort[] OFFSET = new ushort[] { (ushort)0, (ushort)(ADDRESS[1] - ADDRESS[0]), (ushort)(ADDRESS[2] - ADDRESS[0]), (ushort)(ADDRESS[3] - ADDRESS[0]) };

        /// <summary>
        /// ネットワークカメラ台数
        /// </summary>
        public const ushort CAMERA_COUNT = 4;

        /// <summary>
        /// 録画設定数
        /// </summary>
        public const ushort RECORDING_SETTING_COUNT = 4;

        /// <summary>
        /// ネットワークカメラ状態プロパティを取得または設定します。
        /// </summary>
        public ulong Status { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkCamStatus(ulong val)
        {
            // Status holds the raw word, and its meaning is left to the view.
            Status = val;
        }
    }
}
