using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// デバイスコメント設定情報を管理するクラス
    /// </summary>
    public interface IDeviceCommentSettingData : IElement
    {
        /// <summary>
        /// デバイスコメント設定
        /// </summary>
        DeviceCommentSetting Value { get; set; }
    }
}
