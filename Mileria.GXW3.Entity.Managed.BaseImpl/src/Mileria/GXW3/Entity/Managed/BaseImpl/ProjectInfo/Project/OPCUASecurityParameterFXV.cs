using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// OPCUAセキュリティ設定パラメータ
    /// </summary>
    public partial class OPCUASecurityParameterFXV : ProjectData, IOPCUASecurityParameterFXV
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OPCUASecurityParameterFXV() : base() { }
    }
}
