namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ベースフォルダ
    /// </summary>
    public class ParameterBaseFolder : ParameterFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterBaseFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterBaseFolder()
            : base()
        {
        }
    }
}
