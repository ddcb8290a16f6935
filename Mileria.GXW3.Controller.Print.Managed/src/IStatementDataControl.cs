namespace Mileria.GXW3.Controller.Print.Managed
{
    using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// ステートメントDATAの表示を管理する。
    /// </summary>
    public class IStatementDataControl : PIStatementDataControl
    {
        /// <summary>
        /// The interrupt pointer I is the device symbol this data control targets.
        /// </summary>
        protected override DeviceSymbol TargetPointer()
        {
            return DeviceSymbol.I;
        }
    }
}
