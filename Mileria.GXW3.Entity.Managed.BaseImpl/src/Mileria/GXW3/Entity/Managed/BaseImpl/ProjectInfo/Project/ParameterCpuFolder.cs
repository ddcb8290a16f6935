namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// CPU設定フォルダの管理クラス
    /// </summary>
    public class ParameterCpuFolder : ParameterFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterCpuFolder(): base()
        {
        }
    }
}
