using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ネットワークパラメータ設定フォルダの実装
    /// </summary>
    public class NetworkParameterFolder : ProjectData, INetworkParameterFolder
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkParameterFolder() : base() { }
    }
}
