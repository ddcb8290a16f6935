/*
 * Provides the combo-box row for the TO connection type, stored as a byte in
 * byteTO_ConnectionType. Attach rebuilds the selectable items from the connection types the entry
 * marks as supported. It then checks the stored value and resolves the entry's default type to
 * display text for GetDescription. CreateItemList is private and called only from Attach, so the
 * list follows the entry of the latest Attach that got past the null checks.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowTOConnectionType : MILALIAConnectionDetailRowComboBox<byte>
    {
        protected override string strItemName { get { return Properties.Resources.CONNECTION_DETAIL_NAME_TO_CONNECTION_TYPE; } }
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        public MILALIAConnectionDetailRowTOConnectionType( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget,
                    delegate( MILALIAConnectionData cData )
                    {
                        return cData.byteTO_ConnectionType;
                    },
                    delegate( MILALIAConnectionData cData, byte byteValue )
                    {
                        cData.byteTO_ConnectionType = byteValue;
                    } )
        {
            return;
        }

        override public uint Attach( MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser )
        {
            try
            {
                uint   uiRet = SOLNORIAReturnCode.SUCCESS;
                bool   bCheckResult;
                byte   byteConnectionValue = MILALIAConnectionType.MULTICAST;
                string strDefaultValue = string.Empty;
                // With no data object or a hidden row, every check is skipped and the call still
                // succeeds. The cell gets MULTICAST, the initial value of byteConnectionValue, and
                // the default text stays empty.
                if ( (cData == null) || (cDataGridViewRow.Visible == false) )
                {
                    strDefaultValue = string.Empty;
                }
                else
                {
                    // A visible row with data needs the entry, because both the item list and the
                    // default depend on it.
                    if ( cConnectionEntry == null )
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }
                    // The list is rebuilt before the stored value and default are checked. If the
                    // entry supports neither type, CreateItemList fails and Attach returns
                    // SYSTEM_ERROR.
                    uiRet = CreateItemList( cConnectionEntry );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    byteConnectionValue = getConnectionDataFunc( cData );
                    uiRet = CheckValue( byteConnectionValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The entry's default byte is converted to a combo item, whose display string
                    // becomes the default text. A failed call or a false bCheckResult ends Attach
                    // with SYSTEM_ERROR.
                    MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem cDefaultValue = null;
                    bCheckResult = false;
                    byte byteConnectionValueDefault = MILALIAConnectionDefaultValueManager.GetTOConnectionTypeDefault(cConnectionEntry);
                    uiRet = ConvertDataToDisplay( byteConnectionValueDefault, out cDefaultValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDefaultValue = cDefaultValue.strDisplayString;
                }
                // Row state is written only after every check has passed. An earlier return keeps
                // the previous data, cell value and default text, though the item list may already
                // hold this entry's types.
                cCurrentConnectionData = cData;
                UpdateItemName();
                // The row is editable on every successful path, the hidden or no-data case
                // included.
                bEditable = true;
                this.cValueCell.Value = byteConnectionValue;
                this.strDefaultValue = strDefaultValue;
                UpdateItemUnit();
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// The resource text gets strDefaultValue, which is empty after a hidden or no-data Attach.
        /// A formatting exception yields an empty description and SYSTEM_ERROR.
        /// </summary>
        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                strDescription = string.Format( SOLNORIACultureInfo.CurrentCulture,
                                                Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TO_CONNECTION_TYPE,
                                                strDefaultValue );
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

		/// <summary>
		/// Builds items in a fixed order, multicast first and then point-to-point, each only when
		/// the entry's TO connection type flags report it supported. Example: an entry supporting
		/// only point-to-point gives a one-item list. The shared cComboboxItemList is cleared and
		/// refilled only when at least one type is supported, so an empty result leaves the old
		/// items in place.
		/// </summary>
		private uint CreateItemList( ConnectionEntry cConnectionEntry )
		{
			try
			{
				if ( cConnectionEntry == null )
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}
                List<MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem> cItemList = new List<MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem>();
                if ( cConnectionEntry.ConnectionParameters.TOConnectionType.MulticastIsSupported )
				{
					cItemList.Add(new MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem(MILALIAConnectionType.MULTICAST , Properties.Resources.CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_MULTICAST));
				}
				if ( cConnectionEntry.ConnectionParameters.TOConnectionType.Point2PointIsSupported )
				{
					cItemList.Add(new MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem(MILALIAConnectionType.POINT_TO_POINT, Properties.Resources.CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_P2P));
				}
				if ( cItemList.Count == 0 )
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;
				}
				cComboboxItemList.Clear();
				cComboboxItemList.AddRange( cItemList );
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}
			return SOLNORIAReturnCode.SUCCESS;
		}
    }
}
