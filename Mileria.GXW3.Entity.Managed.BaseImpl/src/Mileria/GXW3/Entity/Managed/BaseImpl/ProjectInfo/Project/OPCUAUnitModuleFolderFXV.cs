using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// OPC-UAユニットモジュールフォルダ(FXV)
    /// </summary>
    public class OPCUAUnitModuleFolderFXV : ParameterNetworkFolderFXV, IOPCUAUnitModuleFolderFXV
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OPCUAUnitModuleFolderFXV()
            : base()
        {
        }
    }
}
