/*
 * Provides two combo-box rows for the trigger type in usTriggerType; they differ in where their
 * choices come from. The first rebuilds its list on each Attach from the cyclic and
 * change-of-state support flags in the entry's trigger settings. The second has a fixed list of
 * cyclic and application trigger set in its constructor. Both check the stored value, compute the
 * default with GetTriggerTypeDefault, and keep its display text for GetDescription before updating
 * the row. Each formats its own description resource.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Trigger-type row whose choices follow the entry's declared support, so it needs a connection
    /// entry whenever it shows data.
    /// </summary>
    internal class MILALIAConnectionDetailRowTriggerType_1 : MILALIAConnectionDetailRowComboBox<ushort>
    {
        protected override string strItemName { get { return Properties.Resources.CONNECTION_DETAIL_NAME_TRIGGER_TYPE; } }
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        public MILALIAConnectionDetailRowTriggerType_1( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget,
                    delegate( MILALIAConnectionData cData )
                    {
                        return cData.usTriggerType;
                    },
                    delegate( MILALIAConnectionData cData, ushort usValue )
                    {
                        cData.usTriggerType = usValue;
                    } )
        {
            return;
        }

        override public uint Attach( MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser )
        {
            try
            {
                uint     uiRet               = SOLNORIAReturnCode.SUCCESS;
                bool     bCheckResult;
                ushort   usConnectionValue   = MILALIAService.NONE;
                string   strDefaultValue     = string.Empty;
                // This branch avoids indexing the item list, which can be empty here. The cell
                // gets MILALIAService.NONE, which is not a trigger value in the list.
                if( (cData == null) || (cDataGridViewRow.Visible == false) )
                {
                    strDefaultValue   = string.Empty;
                }
                else
                {
                    // The list can't be built without an entry, so a missing one is rejected with
                    // INVALID_ARGS instead of being shown as empty.
                    if ( cConnectionEntry == null )
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }
                    // If the entry supports neither trigger, CreateItemList fails and Attach
                    // returns SYSTEM_ERROR without changing the row.
                    uiRet = CreateItemList( cConnectionEntry );
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    usConnectionValue = getConnectionDataFunc( cData );
                    // The stored trigger is checked only after the list has been replaced with
                    // this entry's choices.
                    uiRet = CheckValue( usConnectionValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem cDefaultValue     = null;
                    bCheckResult                    = false;
                    // The entry's default must also convert to a display item. A failed conversion
                    // fails Attach even when the stored value passed.
                    ushort               usConnectionValueDefault    = MILALIAConnectionDefaultValueManager.GetTriggerTypeDefault( cConnectionEntry );
                    uiRet = ConvertDataToDisplay( usConnectionValueDefault, out cDefaultValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDefaultValue = cDefaultValue.strDisplayString;
                }
                // Row state changes only when every check above has passed. After an earlier
                // return, the item list may already hold the new entry's choices while the cell
                // and data remain from the previous Attach.
                cCurrentConnectionData = cData;
                UpdateItemName();
                // The row is editable after every successful Attach, including the hidden or
                // no-data case where the cell holds MILALIAService.NONE.
                bEditable = true;
                this.cValueCell.Value = usConnectionValue;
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
        /// Formats the first trigger description resource with strDefaultValue. A formatting
        /// exception yields an empty description and SYSTEM_ERROR.
        /// </summary>
        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                strDescription = string.Format( SOLNORIACultureInfo.CurrentCulture,
                                                Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_1,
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
		/// Adds cyclic before change-of-state, each only when the entry's trigger flags report it
		/// supported. Example: an entry with both flags gives two items, with cyclic at index 0.
		/// With no supported trigger, the method returns SYSTEM_ERROR and leaves the previous
		/// cComboboxItemList untouched.
		/// </summary>
		private uint CreateItemList( ConnectionEntry cConnectionEntry )
		{
			try
			{
				if ( cConnectionEntry == null )
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}
                List<MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem> cItemList = new List<MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem>();
                if ( true == cConnectionEntry.TriggerAndTransport.Trigger.CyclicIsSupported )
				{
					cItemList.Add(new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem(MILALIATriggerType.CYCLIC, Properties.Resources.CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CYCLIC));
				}
				if ( true == cConnectionEntry.TriggerAndTransport.Trigger.ChangeOfStateIsSupported )
				{
					cItemList.Add(new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem(MILALIATriggerType.CHANGE_OF_STATE, Properties.Resources.CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CHANGE_OF_STATE));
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

    /// <summary>
    /// Trigger-type row with a fixed pair of choices, cyclic and application trigger, that does not
    /// read the entry's support flags.
    /// </summary>
    internal class MILALIAConnectionDetailRowTriggerType_3 : MILALIAConnectionDetailRowComboBox<ushort>
    {
        protected override string strItemName { get { return Properties.Resources.CONNECTION_DETAIL_NAME_TRIGGER_TYPE; } }
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        public MILALIAConnectionDetailRowTriggerType_3( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget,
                    delegate( MILALIAConnectionData cData )
                    {
                        return cData.usTriggerType;
                    },
                    delegate( MILALIAConnectionData cData, ushort usValue )
                    {
                        cData.usTriggerType = usValue;
                    } )
        {
            // The list is filled once here, and nothing in this class rebuilds it. Index 0
            // therefore holds CYCLIC whenever Attach takes the hidden path.
            MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem[] arrDisplayItems = new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem[] {
                new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem( MILALIATriggerType.CYCLIC             , Properties.Resources.CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_CYCLIC              ),
                new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem( MILALIATriggerType.APPLICATION_TRIGGER, Properties.Resources.CONNECTION_DETAIL_VALUE_TRIGGER_TYPE_APPLICATION_TRIGGER ),
            };
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange( arrDisplayItems );
            // Seeds the cell with CYCLIC so the row holds a listed value before the first Attach.
            this.cValueCell.Value = arrDisplayItems[0].connectionValue;
        }

        override public uint Attach( MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser )
        {
            try
            {
                uint     uiRet               = SOLNORIAReturnCode.SUCCESS;
                bool     bCheckResult;
                ushort   usConnectionValue   = MILALIAService.NONE;
                string   strDefaultValue     = string.Empty;
                // The constructor has already filled the list, so the hidden or no-data case gets
                // the first item, CYCLIC, in place of the initial MILALIAService.NONE.
                if( (cData == null) || (cDataGridViewRow.Visible == false) )
                {
                    usConnectionValue = cComboboxItemList[0].connectionValue;
                    strDefaultValue   = string.Empty;
                }
                else
                {
                    // Only the default lookup below uses the entry here. The choices are fixed, so
                    // this row needs no list rebuild before CheckValue.
                    usConnectionValue = getConnectionDataFunc( cData );
                    uiRet = CheckValue( usConnectionValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem cDefaultValue                    = null;
                    bCheckResult                    = false;
                    // If the entry's default can't be converted to a display item, Attach returns
                    // SYSTEM_ERROR and the row keeps its previous state.
                    ushort               usConnectionValueDefault     = MILALIAConnectionDefaultValueManager.GetTriggerTypeDefault( cConnectionEntry );
                    uiRet = ConvertDataToDisplay( usConnectionValueDefault, out cDefaultValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDefaultValue = cDefaultValue.strDisplayString;
                }
                // Data, item name, editable flag, cell value, default text and unit are updated
                // together, only after both checks have passed.
                cCurrentConnectionData = cData;
                UpdateItemName();
                bEditable = true;
                this.cValueCell.Value = usConnectionValue;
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
        /// Uses a different resource from the first trigger row, with the same default-text
        /// argument and the same failure handling.
        /// </summary>
        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                strDescription = string.Format( SOLNORIACultureInfo.CurrentCulture,
                                                Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TRIGGER_TYPE_3,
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
