namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// CPUパラメータの管理クラス
    /// </summary>
    public class ParameterCpuInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterCpuInfo()
            : base()
        {
        }
    }
}
