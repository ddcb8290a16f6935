using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ネットワークラベルをアクセスするためのクラス
    /// </summary>
    public partial class NetworkLabel : ProjectData, INetworkLabel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkLabel() : base() { }
    }
}
