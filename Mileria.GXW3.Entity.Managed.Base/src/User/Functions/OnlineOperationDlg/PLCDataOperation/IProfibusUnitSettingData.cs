using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// PROFIBUSユニット設定情報を管理するクラス
    /// </summary>
    public interface IProfibusUnitSettingData : IElement
    {
        /// <summary>
        /// PROFIBUSユニット設定
        /// </summary>
        ProfibusUnitSetting Value { get; set; }
    }
}
