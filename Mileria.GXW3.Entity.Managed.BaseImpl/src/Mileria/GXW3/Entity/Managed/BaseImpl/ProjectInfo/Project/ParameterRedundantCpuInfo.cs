using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 二重化CPUパラメータ
    /// </summary>
    public class ParameterRedundantCpuInfo : ParameterCpuInfo, IParameterRedundantCpuInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterRedundantCpuInfo() : base()
        {
        }
    }
}
