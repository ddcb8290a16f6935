using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// シンプルモーションユニット設定情報を管理するクラス
    /// </summary>
    public interface ISimpleMotionUnitSettingData : IElement
    {
        /// <summary>
        /// シンプルモーションユニット設定
        /// </summary>
        SimpleMotionUnitSetting Value { get; set; }
    }
}
