using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ネットワーク(パラメータ)フォルダ
    /// </summary>
    public class ParameterNetworkFolder : ParameterFolder, IParameterNetworkFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterNetworkFolder()
            : base()
        {
        }
    }
}
