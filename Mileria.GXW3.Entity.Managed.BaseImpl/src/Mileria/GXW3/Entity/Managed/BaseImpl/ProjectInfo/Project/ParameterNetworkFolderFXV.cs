using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ネットワーク設定(パラメータ)フォルダの管理クラス(FXV)
    /// </summary>
    public class ParameterNetworkFolderFXV : ParameterNetworkFolder, IParameterNetworkFolderFXV
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterNetworkFolderFXV():base(){}
    }
}
