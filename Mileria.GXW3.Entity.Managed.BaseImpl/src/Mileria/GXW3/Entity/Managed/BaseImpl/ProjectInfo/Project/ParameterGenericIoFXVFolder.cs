namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ユニットモジュールフォルダ(FXV)の管理クラス
    /// </summary>
    public class ParameterGenericIoFXVFolder : ParameterFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericIoFXVFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericIoFXVFolder()
            :base()
        {
        }
    }
}
