namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 基本設定パラメータの管理クラス
    /// </summary>
    public class ParameterBaseInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterBaseInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterBaseInfo()
            : base()
        {
        }
    }
}
