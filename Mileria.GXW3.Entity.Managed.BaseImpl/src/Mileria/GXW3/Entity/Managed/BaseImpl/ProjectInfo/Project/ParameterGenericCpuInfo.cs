namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用CPU設定パラメータの管理クラス
    /// </summary>
    public class ParameterGenericCpuInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericCpuInfo() : base() { }
    }
}
