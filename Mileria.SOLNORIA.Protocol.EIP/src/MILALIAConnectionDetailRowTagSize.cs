/*
 * Shows the character count of the connection's tag in a read-only grid row. The constructor
 * subscribes to the tag row's CellValueChanged event, so the count is recomputed from the stored
 * strTag after each tag edit. Attach shows the count for newly attached data and blanks the cell
 * when there is no data or the row is hidden. The row never writes back to the connection data.
 */
using System;
using System.Linq;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowTagSize : MILALIAConnectionDetailRowNumberTextBox
    {
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// Width passed to the base as the input length; the row is not editable, so it only bounds
        /// the displayed count.
        /// </summary>
        private static readonly int TAG_SIZE_MAX_INPUT_LENGTH = 3;
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_TAG_SIZE; }
        }
        protected override string strItemUnit
        {
            get { return Properties.Resources.CONNECTION_DETAIL_UNIT_STRING_LENGTH; }
        }
        /// <summary>
        /// Tag row whose edits trigger a recount.
        /// </summary>
        private MILALIAConnectionDetailRowTag m_cTagRow = null;
        public MILALIAConnectionDetailRowTagSize(MILALIAConnectionDetailDataGridView cTarget, MILALIAConnectionDetailRowTag cTagRow)
            : base(cTarget, TAG_SIZE_MAX_INPUT_LENGTH)
        {
            this.m_cTagRow = cTagRow;
            cTagRow.CellValueChanged += new MILALIAConnectionDetailRow.CellValueChangedEventHandler(this.OnTagCellValueChanged);
        }
        public override uint Attach(MILALIAConnectionData cData, Parser.CIP.ConnectionEntry cConnectionEntry, Parser.CIP.EDSFileParser cParser)
        {
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                string strText = string.Empty;
                bool bConvertResult = false;
                if ((null == cData) || (false == this.cDataGridViewRow.Visible))
                {
                    strText = string.Empty;
                }
                else
                {
                    // Count() on a string counts its chars, so a tag "Motor1" displays as 6.
                    uiResult = this.ConvertDataToDisplay<int>(cData.strTag.Count(), DISPLAY_FORMAT, out strText, out bConvertResult);
                    if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                this.cCurrentConnectionData = cData;
                this.UpdateItemName();
                // Marked not editable and given no default, because the value is derived from the
                // tag.
                this.bEditable = false;
                this.cValueCell.Value = strText;
                base.strDefaultValue = string.Empty;
                this.UpdateItemUnit();
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;
            try
            {
                strDescription = Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TAG_SIZE_1;
            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Recounts from cCurrentConnectionData.strTag rather than from the tag cell's text, so it
        /// shows whatever the tag row has stored by the time the event fires.
        /// </summary>
        private uint OnTagCellValueChanged()
        {
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                string strText = string.Empty;
                bool bConvertResult = false;
                uiResult = this.ConvertDataToDisplay<int>(cCurrentConnectionData.strTag.Count(), DISPLAY_FORMAT, out strText, out bConvertResult);
                if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                this.cValueCell.Value = strText;
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
    }
}
