namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 汎用インテリジェント設定パラメータの管理クラス
    /// </summary>
    public class ParameterGenericIntelliInfo : ParameterGenericCpuInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterGenericIntelliInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterGenericIntelliInfo()
            : base()
        {
        }
    }
}
