namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// MELSECNETユニットパラメータ
    /// </summary>
    public partial class ParameterMELSECNETUnitInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterMELSECNETUnitInfo() : base() { }
    }

    /// <summary>
    /// Ethernetポートパラメータ
    /// </summary>
    public class ParameterEthernetPort : ParameterMELSECNETUnitInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterEthernetPort
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterEthernetPort() : base() { }
    }
}
