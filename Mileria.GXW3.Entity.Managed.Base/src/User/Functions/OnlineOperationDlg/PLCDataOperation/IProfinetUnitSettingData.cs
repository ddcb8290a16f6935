using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// PROFINETユニット設定情報を管理するクラス
    /// </summary>
    public interface IProfinetUnitSettingData : IElement
    {
        /// <summary>
        /// PROFINETユニット設定
        /// </summary>
        ProfinetUnitSetting Value { get; set; }
    }
}
