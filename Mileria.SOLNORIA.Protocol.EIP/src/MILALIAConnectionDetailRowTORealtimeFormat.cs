/*
 * Provides a read-only row that shows a connection's TO real-time format as text. Attach accepts
 * the stored byteTO_RealtimeFormat only when it equals the default that the default value manager
 * computes for the entry. It then looks up that format's display name, which becomes both the cell
 * text and the default text. GetDescription returns a fixed text that does not use the default.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowTORealtimeFormat : MILALIAConnectionDetailRowTextBox
    {
        protected override string strItemName { get { return Properties.Resources.CONNECTION_DETAIL_NAME_REALTIMEFORMAT; } }
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        public MILALIAConnectionDetailRowTORealtimeFormat( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget, 32767 )
        {
            return;
        }

        override public uint Attach( MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser )
        {
            try
            {
                string   strConnectionValue = string.Empty;
                string   strDefaultValue    = string.Empty;

                // No data, a hidden row or a missing entry all clear the cell and default text and
                // still succeed. The combo-box rows, by contrast, reject a missing entry with
                // INVALID_ARGS.
                if ( (cData == null) || (cDataGridViewRow.Visible == false) )
                {
                    strConnectionValue = string.Empty;
                    strDefaultValue    = string.Empty;
                }
                else if ( cConnectionEntry == null )
                {
                    strConnectionValue = string.Empty;
                    strDefaultValue    = string.Empty;
                }
                else
                {
                    byte byteRealTimeFormatDefault = MILALIAConnectionDefaultValueManager.GetTORealtimeFormat( cConnectionEntry );
                    // The format can't be edited here, so stored data that differs from the
                    // entry's default is an error rather than something to display.
                    if ( cData.byteTO_RealtimeFormat != byteRealTimeFormatDefault )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // Only these three formats have display names. A default outside this table
                    // makes Attach return SYSTEM_ERROR before any row state changes.
                    Dictionary<byte, string> cDisplayItemDictionary = new Dictionary<byte, string>()
                    {
                        {MILALIARealtimeFormat.MODELESS          , Properties.Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS          },
                        {MILALIARealtimeFormat.ZERO_DATA_FORMAT  , Properties.Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT  },
                        {MILALIARealtimeFormat.BIT32_HEADER      , Properties.Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER      },
                    };
                    if ( cDisplayItemDictionary.TryGetValue( byteRealTimeFormatDefault, out strConnectionValue ) == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDefaultValue = strConnectionValue;
                }
                cCurrentConnectionData = cData;
                UpdateItemName();
                // bEditable is false on every successful path, so the value can't be changed
                // through this row.
                bEditable = false;
                this.cValueCell.Value = strConnectionValue;
                this.strDefaultValue = strDefaultValue;
                UpdateItemUnit();
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                // The description is a fixed resource text and, unlike the other rows, does not
                // include strDefaultValue.
                strDescription = Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_2;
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
