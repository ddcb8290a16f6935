/*
 * A check-identity row bound to cData.bCheckProdType. The constructor supplies its name,
 * description template, getter and setter lambdas, the manager default and the check-mode row it
 * follows. It also overrides the device test so the product type comes from the EDS device section
 * instead of the owning station.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;
    
    internal class MILALIAConnectionDetailRowCheckModeCheckProdType : MILALIAConnectionDetailRowCheckIdentity
    {
        public MILALIAConnectionDetailRowCheckModeCheckProdType(MILALIAConnectionDetailDataGridView cTarget, MILALIAConnectionDetailRowCheckMode cCheckMode)
            : base(cTarget,
                   Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_NAME_CHECK_PROD_TYPE,
                   Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_TYPE_1,
                   (cData) => { return cData.bCheckProdType; },
                   (cData, bValue) => { cData.bCheckProdType = bValue; },
                   MILALIAConnectionDefaultValueManager.GetCheckProdTypeDefault,
                   cCheckMode)
        {
        }

        protected override uint IsValidDevice(MILALIAConnectionData cData, EDSFileParser cParser, out bool bIsValidDevice)
        {
            bIsValidDevice = false;
            
            try
            {
                if (cData == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                //Manage IPの判定はUnit.bgu(unit catalog)に書かれているProductCodeを使用して判定する。
                if (MILALIAUnitCatalogDataCtrl.IsGeneric(cData.cOwnerStation.cUnitCatalogData.DeviceInfo)
                    || ProdTypeConstant.GenericDevice == ((TypeField<ushort>)cParser.DeviceSection.ProdType.Field).Value)
                {
                    bIsValidDevice = false;
                }
                else
                {
                    bIsValidDevice = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
