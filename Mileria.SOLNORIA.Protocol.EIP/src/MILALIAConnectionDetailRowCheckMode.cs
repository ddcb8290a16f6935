/*
 * The check-mode row itself, which other check rows take as the row they follow. It narrows the
 * base device test, so a device counts as valid only when its unit catalog entry is not generic
 * and the owning station's product type is not GenericDevice.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;

    internal class MILALIAConnectionDetailRowCheckMode : MILALIAConnectionDetailRowCheckModeBase
    {
        public MILALIAConnectionDetailRowCheckMode(MILALIAConnectionDetailDataGridView cTarget,
            string in_strName, string strDescription, MILALIAConnectionDetailRowComboBox<bool>.GetConnectionData getConnectionDataFunc,
            MILALIAConnectionDetailRowComboBox<bool>.SetConnectionData setConnectionDataFunc, GetDefault getDefaultFunc)
            : base(cTarget, in_strName, strDescription, getConnectionDataFunc, setConnectionDataFunc, getDefaultFunc)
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

                // Here the product type is read from cData.cOwnerStation.usProdType. A missing
                // owner station or catalog entry throws, and the catch turns that into
                // SYSTEM_ERROR.
                if (MILALIAUnitCatalogDataCtrl.IsGeneric(cData.cOwnerStation.cUnitCatalogData.DeviceInfo)
                    || ProdTypeConstant.GenericDevice == cData.cOwnerStation.usProdType)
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
