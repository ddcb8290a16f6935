/*
 * Edits a ushort size whose allowed range depends on whether the connection datatype is INT or
 * DINT. The constructor subscribes to the datatype row's selection and cell-change events, so the
 * range follows datatype changes, and moving to DINT with an out-of-range size puts the DINT
 * maximum into the cell. Attach picks the range from the attached data's datatype, validates the
 * stored size and formats a default from MILALIAConnectionDefaultValueManager. OnCellValueChanged
 * writes the edited number back to usSize.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowSize_1 : MILALIAConnectionDetailRowNumberTextBox
    {
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// Built once and shared by every instance; GetDescription lists both ranges whatever the
        /// current datatype is.
        /// </summary>
        private static readonly MILALIARange SIZE_INT_RANGE = new MILALIARange(MILALIAConnectionDetailRangeDefine.SIZE_TAG_INT.MIN, MILALIAConnectionDetailRangeDefine.SIZE_TAG_INT.MAX, DISPLAY_FORMAT);
        private static readonly MILALIARange SIZE_DINT_RANGE = new MILALIARange(MILALIAConnectionDetailRangeDefine.SIZE_TAG_DINT.MIN, MILALIAConnectionDetailRangeDefine.SIZE_TAG_DINT.MAX, DISPLAY_FORMAT);
        /// <summary>
        /// Used as the base's input length, in validation and in paste.
        /// </summary>
        private static readonly int SIZE_MAX_INPUT_LENGTH = 3;
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_SIZE; }
        }
        protected override string strItemUnit
        {
            get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; }
        }
        /// <summary>
        /// Current range, null until Attach or a datatype handler assigns one of the two static
        /// ranges.
        /// </summary>
        private MILALIARange m_cRange = null;
        /// <summary>
        /// Datatype row whose events drive the range switch.
        /// </summary>
        private MILALIAConnectionDetailRowDatatype m_cDatatypeRow = null;
        public MILALIAConnectionDetailRowSize_1(MILALIAConnectionDetailDataGridView cTarget, MILALIAConnectionDetailRowDatatype cDatatypeRow)
            : base(cTarget, SIZE_MAX_INPUT_LENGTH)
        {
            this.m_cDatatypeRow = cDatatypeRow;
            // Both subscriptions end in OnDatatypeChanged: the selection event passes the new
            // value, and the cell-change event reads it from the connection data.
            m_cDatatypeRow.SelectedIndexChanged += new MILALIAConnectionDetailRowComboBox<ushort>.SelectedIndexChangedEventHandler(this.OnDatatypeSelectedIndexChanged);
            m_cDatatypeRow.CellValueChanged += new MILALIAConnectionDetailRow.CellValueChangedEventHandler(this.OnDatatypeCellValueChanged);
        }
        public override uint Attach(MILALIAConnectionData cData, Parser.CIP.ConnectionEntry cConnectionEntry, Parser.CIP.EDSFileParser cParser)
        {
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                string strText = string.Empty;
                bool bResult = false;
                string strNormalizedValue = string.Empty;
                bool bConvertResult = false;
                string strDefaultValue = string.Empty;
                // Detached case: the INT range is kept so GetDescription still has a range to
                // print, and the cell is blanked by the common tail.
                if ((null == cData) || (false == this.cDataGridViewRow.Visible))
                {
                    strText = string.Empty;
                    strDefaultValue = string.Empty;
                    this.m_cRange = SIZE_INT_RANGE;
                }
                else
                {
                    // Any datatype other than INT or DINT makes Attach fail before the cell is
                    // touched.
                    if (ParamDefine.MILALIADatatype.INT_TYPE == cData.usDatatype)
                    {
                        this.m_cRange = SIZE_INT_RANGE;
                    }
                    else if (ParamDefine.MILALIADatatype.DINT_TYPE == cData.usDatatype)
                    {
                        this.m_cRange = SIZE_DINT_RANGE;
                    }
                    else
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The stored size is formatted and validated against the chosen range with no
                    // message viewer, so a size outside that range makes Attach fail.
                    uiResult = this.ConvertDataToDisplay<ushort>(cData.usSize, DISPLAY_FORMAT, out strText, out bConvertResult);
                    if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    uiResult = this.CheckAndNormalizationCell(strText, null, out bResult, out strNormalizedValue);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    bConvertResult = false;
                    // The default comes from the default-value manager and is only formatted here,
                    // not checked against m_cRange.
                    ushort usDefault = MILALIAConnectionDefaultValueManager.GetSizeDefault();
                    uiResult = this.ConvertDataToDisplay<ushort>(usDefault, DISPLAY_FORMAT, out strDefaultValue, out bConvertResult);
                    if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                // Shared tail for both branches; the detached case leaves empty text and an empty
                // default.
                this.cCurrentConnectionData = cData;
                this.UpdateItemName();
                this.bEditable = true;
                this.cValueCell.Value = strNormalizedValue;
                base.strDefaultValue = strDefaultValue;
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
                // Arguments in order: default text, current range, INT range, DINT range.
                strDescription = string.Format(Utility.SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SIZE_1, this.strDefaultValue, this.m_cRange.ToString(), SIZE_INT_RANGE.ToString(), SIZE_DINT_RANGE.ToString());
            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                ushort usValue = 0;
                bool bConvertResult = false;
                // Parses the cell text as a ushort, and a failed conversion returns SYSTEM_ERROR
                // with bChanged false.
                uiResult = this.ConvertDisplayToData(cValueCell.Value.ToString(), out usValue, out bConvertResult);
                if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // usSize is written only when the value differs, so bChanged reports a real
                // change.
                if (this.cCurrentConnectionData.usSize != usValue)
                {
                    this.cCurrentConnectionData.usSize = usValue;
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Passes the newly selected datatype straight through, and the result code is discarded
        /// because the handler returns void.
        /// </summary>
        private void OnDatatypeSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<ushort> cSender, ushort changedValue)
        {
            this.OnDatatypeChanged(changedValue);
        }
        /// <summary>
        /// Reads the datatype from cCurrentConnectionData rather than from the combo box, so it
        /// reflects whatever the data holds when the event fires.
        /// </summary>
        private uint OnDatatypeCellValueChanged()
        {
            uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
            try
            {
                uiResult = this.OnDatatypeChanged(this.cCurrentConnectionData.usDatatype);
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiResult;
        }
        /// <summary>
        /// INT only swaps the range and leaves the cell as is. DINT swaps the range and, if the
        /// stored usSize lies outside it, writes the DINT maximum as text into the cell. Any other
        /// value returns SYSTEM_ERROR and keeps the previous range.
        /// </summary>
        private uint OnDatatypeChanged(ushort changedValue)
        {
            uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
            try
            {
                if (ParamDefine.MILALIADatatype.INT_TYPE == changedValue)
                {
                    this.m_cRange = SIZE_INT_RANGE;
                }
                else if(ParamDefine.MILALIADatatype.DINT_TYPE == changedValue)
                {
                    this.m_cRange = SIZE_DINT_RANGE;
                    // The check uses the stored usSize, not the text currently in the cell.
                    if(false == this.m_cRange.IsInRange(this.cCurrentConnectionData.usSize))
                    {
                        bool bConvertResult = false;
                        string text = string.Empty;
                        uiResult = this.ConvertDataToDisplay<ushort>(MILALIAConnectionDetailRangeDefine.SIZE_TAG_DINT.MAX, DISPLAY_FORMAT, out text, out bConvertResult);
                        if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                        {
                            return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        this.cValueCell.Value = text;
                    }
                }
                else
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiResult;
        }
        /// <summary>
        /// Validates against whichever range is current, with the fixed 3-character limit.
        /// </summary>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, Common.IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                uiResult = this.CheckAndNormalizationCell(strCheckTarget, SIZE_MAX_INPUT_LENGTH, m_cRange, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
                return uiResult;
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>
        /// Pastes are limited to the same 3 characters as typing.
        /// </summary>
        protected override uint PasteToValue(string strPasteText, Common.IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                uint uiResult = this.PasteToValue(strPasteText, SIZE_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
    }
}
