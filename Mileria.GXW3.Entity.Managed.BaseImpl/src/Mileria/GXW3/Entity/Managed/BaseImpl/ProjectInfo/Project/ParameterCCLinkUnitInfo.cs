using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// CCLinkユニットパラメータ
    /// </summary>
    public class ParameterCCLinkUnitInfo : ParameterInfo, IParameterCCLinkUnitInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterCCLinkUnitInfo() : base() { }
    }
}
