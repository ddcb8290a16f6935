using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.Model.Online.Monitor
{
    /// <summary>
    /// ユニットＩＯ情報
    /// </summary>
    internal class UnitInfo
    {
        /// <summary>
        /// ユニットＩＯ情報ディレクトリのアドレス
        /// </summary>
        public static readonly ushort[] ADDRESS = new ushort[] { 11000, 11100, 11200, 11300 };

        /// <summary>
        /// ユニットＩＯ情報ディレクトリ（1CPU分）のサイズ
        /// </summary>
        public static readonly ushort SIZE = 100;

        /// <summary>
        /// ユニットＩＯ情報ディレクトリ（4CPU分）のサイズ
        /// </summary>
        public static readonly ushort ALLSIZE = (ushort)(SIZE * 4);

        /// <summary>
        /// ユニットＩＯ情報ディレクトリオフセット値
        /// </summary>
        public static readonly ushort[] OFFSET = new ushort[] { (ushort)0, (ushort)(ADDRESS[1] - ADDRESS[0]), (ushort)(ADDRESS[2] - ADDRESS[0]), (ushort)(ADDRESS[3] - ADDRESS[0]) };

        /// <summary>
        /// ユニットＩＯ情報プロパティを取得または設定します。
        /// </summary>
        public ushort IoNo { get; set; }

        /// <summary>
        /// カメラプロパティを取得または設定します。
        /// </summary>
        public List<NetworkCamera> CameraList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="io">IO番号</param>
        public UnitInfo(ushort io)
        {
            // IoNo is the start I/O number already multiplied by 16. GetDeviceString divides it
            // back to form "U<hex>\G<addr>".
            IoNo = io;

            // Filled by ReadCameraDetailInfo with exactly four cameras, in address order.
            // ReadCameraStatus relies on indexes 0 to 3 being present.
            CameraList = new List<NetworkCamera>();
        }
    }
}
