using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// デバイスメモリ設定情報を管理するクラス
    /// </summary>
    public interface IDeviceMemorySettingData : IElement
    {
        /// <summary>
        /// デバイスメモリ情報の取得
        /// </summary>
        /// <param name="szDevMemName">デバイスメモリ名</param>
        /// <param name="DeviceMemoryInfo">デバイスメモリ情報</param>
        void GetDeviceMemoryData(string szDevMemName, out DeviceMemoryItemDataList DeviceMemoryInfo);

        /// <summary>
        /// デバイスメモリ情報の設定
        /// </summary>
        /// <param name="szDevMemName">デバイスメモリ名</param>
        /// <param name="DeviceMemoryInfo">デバイスメモリ情報</param>
        void SetDeviceMemoryData(string szDevMemName, DeviceMemoryItemDataList DeviceMemoryInfo);

        /// <summary>
        /// 読み出しデバイスメモリ名の取得
        /// </summary>
        /// <param name="DevMemName">デバイスメモリ名</param>
        void GetReadDeviceMemoryName(out string DevMemName);

        /// <summary>
        /// 読み出しデバイスメモリ名の設定
        /// </summary>
        /// <param name="DevMemName">デバイスメモリ名</param>
        void SetReadDeviceMemoryName(string DevMemName);
    }
}
