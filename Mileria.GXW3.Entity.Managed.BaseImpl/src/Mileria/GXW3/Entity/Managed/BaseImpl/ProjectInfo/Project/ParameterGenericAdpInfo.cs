namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用ADP設定パラメータの管理クラス
    /// </summary>
    public class ParameterGenericAdpInfo : ParameterInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericAdpInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericAdpInfo()
            : base()
        {
        }
    }
}
