/*
 * Defines the OT priority row on top of the shared priority row, bound to the usOT_Priority field
 * and the entry's OTPriority parameter. It also formats the row's help text around its default
 * value.
 */
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowPriority_2 : MILALIAConnectionDetailRowPriority
    {
        /// <summary>
        /// The four arguments let the base row do three things: read and write usOT_Priority on the
        /// connection data, read OTPriority from the connection entry, and obtain the default
        /// through GetOTPriorityDefault.
        /// </summary>
        public MILALIAConnectionDetailRowPriority_2( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget,
                    delegate( MILALIAConnectionData cData )
                    {
                        return cData.usOT_Priority;
                    },
                    delegate( MILALIAConnectionData cData, ushort usValue )
                    {
                        cData.usOT_Priority = usValue;
                    },
                    delegate( ConnectionEntry cConnectionEntry )
                    {
                        return cConnectionEntry.ConnectionParameters.OTPriority;
                    },
                    MILALIAConnectionDefaultValueManager.GetOTPriorityDefault )
        {
            return;
        }

        /// <summary>
        /// The resource text gets strDefaultValue as its only argument. If formatting throws, the
        /// caller receives an empty description and SYSTEM_ERROR.
        /// </summary>
        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                strDescription = string.Format( SOLNORIACultureInfo.CurrentCulture,
                                                Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_PRIORITY_2,
                                                strDefaultValue );
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
