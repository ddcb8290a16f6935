namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用ADPフォルダの管理クラス
    /// </summary>
    public class ParameterGenericAdpFolder : ParameterFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericAdpFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericAdpFolder() :base()
        {
        }
    }
}
