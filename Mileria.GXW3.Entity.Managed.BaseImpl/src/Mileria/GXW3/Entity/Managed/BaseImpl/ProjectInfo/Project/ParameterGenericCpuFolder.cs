namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用CPUフォルダの管理クラス
    /// </summary>
    public class ParameterGenericCpuFolder : ProjectData, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericCpuFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericCpuFolder()
            : base()
        {
        }
    }
}
