namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用インテリジェントフォルダの管理クラス
    /// </summary>
    public class ParameterGenericIntelliFolder : ParameterGenericCpuFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericIntelliFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericIntelliFolder()
            :base()
        {
        }
    }
}
