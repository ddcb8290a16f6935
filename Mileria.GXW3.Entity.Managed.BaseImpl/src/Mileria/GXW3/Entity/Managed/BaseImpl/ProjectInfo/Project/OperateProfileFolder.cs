using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// オペレートプロファイルフォルダ
    /// </summary>
    public class OperateProfileFolder : ProjectData, IOperateProfileFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperateProfileFolder() : base() { }
    }
}
