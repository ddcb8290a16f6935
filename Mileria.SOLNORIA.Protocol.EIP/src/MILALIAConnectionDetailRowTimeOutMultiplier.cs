/*
 * Provides the combo-box row for the timeout multiplier stored in usTimeOutMultiplier. Its eight
 * choices, X_4 through X_512, are fixed in the constructor, unlike the entry-driven rows. Its
 * default comes from GetTimeOutMultiplierDefault, which takes no entry, so Attach reads neither
 * the connection entry nor the parser. Attach checks the stored value, resolves the default to
 * display text, and only then updates the row; GetDescription embeds that text.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowTimeOutMultiplier : MILALIAConnectionDetailRowComboBox<ushort>
    {
        protected override string strItemName { get { return Properties.Resources.CONNECTION_DETAIL_NAME_TIMEOUT_MULTIPLIER; } }
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        public MILALIAConnectionDetailRowTimeOutMultiplier( MILALIAConnectionDetailDataGridView cTarget )
            : base( cTarget,
                    delegate( MILALIAConnectionData cData )
                    {
                        return cData.usTimeOutMultiplier;
                    },
                    delegate( MILALIAConnectionData cData, ushort usValue )
                    {
                        cData.usTimeOutMultiplier = usValue;
                    } )
        {
            // The list is filled once here in ascending order, and nothing in this class rebuilds
            // it. Index 0 therefore holds X_4 when Attach takes the hidden path.
            MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem[] arrDisplayItems = new MILALIAComboBoxItem[] {
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_4  , Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X4   ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_8  , Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X8   ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_16 , Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X16  ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_32 , Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X32  ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_64 , Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X64  ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_128, Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X128 ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_256, Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X256 ),
                new MILALIAComboBoxItem( MILALIATimeOutMultiplier.X_512, Properties.Resources.CONNECTION_DETAIL_VALUE_TIMEOUT_MULTIPLIER_X512 ),
            };
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange( arrDisplayItems );
            // Seeds the cell with the first item so the row holds a listed value before any
            // Attach.
            this.cValueCell.Value = arrDisplayItems[0].connectionValue;
        }

        override public uint Attach( MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser )
        {
            try
            {
                uint     uiRet = SOLNORIAReturnCode.SUCCESS;
                bool     bCheckResult;
                ushort   usConnectionValue = MILALIATimeOutMultiplier.X_4;
                string   strDefaultValue   = string.Empty;
                // With no data or a hidden row, the cell falls back to the first list item, X_4,
                // and the default text is empty. Indexing works because the constructor already
                // filled the list.
                if ( (cData == null) || ( cDataGridViewRow.Visible == false ) )
                {
                    usConnectionValue = cComboboxItemList[0].connectionValue;
                    strDefaultValue   = string.Empty;
                }
                else
                {
                    // The stored multiplier must pass CheckValue. Otherwise Attach returns
                    // SYSTEM_ERROR before touching any row state.
                    usConnectionValue = getConnectionDataFunc( cData );
                    uiRet             = CheckValue( usConnectionValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem cDefaultValue = null;
                    bCheckResult                   = false;
                    // The default ignores the entry, so every connection gets the same default
                    // text, provided its conversion succeeds.
                    ushort usConnectionValueDefault = MILALIAConnectionDefaultValueManager.GetTimeOutMultiplierDefault();
                    uiRet = ConvertDataToDisplay( usConnectionValueDefault, out cDefaultValue, out bCheckResult );
                    if ( SOLNORIAReturnCode.SUCCESS != uiRet || bCheckResult == false )
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDefaultValue = cDefaultValue.strDisplayString;
                }
                // State is assigned only after both checks succeed. A failed Attach keeps the
                // previous data, cell value and default text, and the fixed item list is
                // unaffected.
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
        /// Embeds strDefaultValue in the resource text; it is empty after a hidden or no-data
        /// Attach. A formatting exception yields an empty string and SYSTEM_ERROR.
        /// </summary>
        public override uint GetDescription( out string strDescription )
        {
            strDescription = string.Empty;
            try
            {
                strDescription = string.Format( SOLNORIACultureInfo.CurrentCulture,
                                                Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TIMEOUT_MULTIPLIER_1,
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
