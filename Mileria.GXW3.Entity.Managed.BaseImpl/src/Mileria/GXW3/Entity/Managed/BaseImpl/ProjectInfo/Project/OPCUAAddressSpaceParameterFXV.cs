using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// OPCUA情報モデルパラメータ
    /// </summary>
    public class OPCUAAddressSpaceParameterFXV : ProjectData, IOPCUAAddressSpaceParameterFXV
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OPCUAAddressSpaceParameterFXV() : base() { }
    }
}
