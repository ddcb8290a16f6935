/*
 * Holds at most one platform communication object for SD memory card work and forwards calls to
 * it. Get creates the object only for the CPU target and only when none exists. Release disposes
 * it and clears the field, so the next Get creates a fresh one. Each forwarding member first
 * checks for a missing object and then returns false, an empty array or null, or does nothing, so
 * calls made before Get or after Release never reach the device.
 */
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;
using System.Windows.Forms;
using ConnectSetting = Recording.DataAccessLayer.ExternalCommunication.ConnectSetting;

namespace Recording.BusinessLogicLayer.Controller.Online.SDMemoryCard
{
    /// <summary>
    /// SDメモリカード用通信アクセサクラス
    /// </summary>
    internal static class SDMemoryCardCommunicationAccessor
    {
        #region Fields

        /// <summary>
        /// Shared by all callers in the process; null until Get creates an object, and null again
        /// after Release.
        /// </summary>
        private static ICommunication instance;

        #endregion

        #region Properties

        /// <summary>
        /// 通信設定用情報群
        /// </summary>
        internal static ConnectSetting Setting
        {
            get
            {
                // Null when no communication object exists.
                return instance?.Setting;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 通信アクセサ取得
        /// </summary>
        internal static void Get(ConnectTarget target, IPlatformCallback callback)
        {
            // A second Get while an object exists keeps the existing one, and any target other
            // than CPU leaves the field unchanged.
            if (instance == null && target == ConnectTarget.CPU)
            {
                instance = CommunicationProvider.GetPlatformCommunication(callback);
            }
        }

        /// <summary>
        /// 通信アクセサ開放
        /// </summary>
        internal static void Release()
        {
            if (instance != null)
            {
                // Disposed before the field is cleared, so a released object is no longer
                // reachable through this class.
                instance.Dispose();
                instance = null;
            }
        }

        /// <summary>
        /// PLC接続
        /// </summary>
        internal static bool Connect(ConnectSetting setting)
        {
            return (instance != null) ? instance.Connect(setting) : false;
        }

        /// <summary>
        /// 切断
        /// </summary>
        internal static void Disconnect()
        {
            if (instance == null)
            {
                return;
            }

            instance.Disconnect();
        }

        /// <summary>
        /// バッファメモリ読出し(RECORDER/CHECK用)
        /// </summary>
        internal static bool ReadBufferMemory(string device, uint size, out ulong[] buffer)
        {
            // Assigned first so the out parameter holds an empty array when no object exists;
            // otherwise the forwarded call overwrites it.
            buffer = new ulong[0];
            return (instance != null) ? instance.ReadBufferMemory(device, size, out buffer) : false;
        }

        /// <summary>
        /// SDメモリカードのフォーマット処理を行う
        /// </summary>
        internal static bool FormatSDMemoryCard()
        {
            return (instance != null) ? instance.FormatSDMemoryCard() : false;
        }

        /// <summary>
        /// 最後に行った通信の処理結果メッセージを表示する
        /// </summary>
        internal static void ShowLastErrorMessage(IWin32Window owner, int failerCount)
        {
            if (instance == null)
            {
                return;
            }

            instance.ShowLastErrorMessage(owner, failerCount);
        }

        /// <summary>
        /// 自機PLCのパス情報を検証
        /// </summary>
        internal static bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList)
        {
            // Same pattern as ReadBufferMemory: with no object, an empty list comes back together
            // with false.
            ioNumberList = new ushort[0];
            return (instance != null) ? instance.GetSlaveUnitInfo(ioNumber, out ioNumberList) : false;
        }

        #endregion
    }
}
