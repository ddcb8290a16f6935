namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// その他フォルダの管理クラス
    /// </summary>
    public class ParameterOtherUnitFolder : ProjectData, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterOtherUnitFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterOtherUnitFolder()
            : base()
        {
        }
    }
}
