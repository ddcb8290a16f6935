namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ユニットモジュールパラメータ(FXV)の管理クラス
    /// </summary>
    public class ParameterGenericIoFXVInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericIoFXVInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericIoFXVInfo()
            :base()
        {
        }
    }
}
