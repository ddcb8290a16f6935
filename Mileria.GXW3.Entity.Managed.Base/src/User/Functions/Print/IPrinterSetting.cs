/*
 * Exposes a print-setting element that reports its print job type as a ushort.
 */
namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.Print
{
    #region IPrinterSetting
    /// <summary>
    /// 印刷設定インタフェース
    /// </summary>
    public interface IPrinterSetting : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// 印刷ジョブ種別プロパティ
        /// </summary>
        ushort PrintJobType
        {
            // Getter only, so callers cannot change the job type through this interface.
            get;
        }
    }
    #endregion
}
