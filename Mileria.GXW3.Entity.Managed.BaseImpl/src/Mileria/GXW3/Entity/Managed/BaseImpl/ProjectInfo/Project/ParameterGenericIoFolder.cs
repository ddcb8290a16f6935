namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用IOフォルダの管理クラス
    /// </summary>
    public class ParameterGenericIoFolder : IntelliUnitModuleFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericIoFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericIoFolder()
            :base()
        {
        }
    }
}
