using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// OPC UAユニット設定情報を管理するクラス
    /// </summary>
    public interface IOpcUaUnitSettingData : IElement
    {
        /// <summary>
        /// OPC UAユニット設定
        /// </summary>
        OpcUaUnitSetting Value { get; set; }
    }
}
