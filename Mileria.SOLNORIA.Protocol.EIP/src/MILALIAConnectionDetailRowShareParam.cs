/*
 * Edits one unsigned value that several reference items hold in common, shown as a single grid
 * row. Reference items are registered with AddRefItem before Attach. Attach requires every
 * reference to report the same value for the connection data, and it intersects each reference's
 * range with the range of EDS parameter entry m_iParamEntryNo. That combined range then sets the
 * input length, the validation and the default. OnCellValueChanged writes an edited value back
 * through every reference that differs, which keeps them equal, and GetDescription reports the
 * name, default, combined range and reference names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowShareParam : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// Holds the parameter entry's name once Attach has run, and is empty before that or after
        /// a detached attach.
        /// </summary>
        protected override string strItemName
        {
            get { return m_strItemName; }
        }
        /// <summary>
        /// Exposes the same text as strItemName to callers outside the class hierarchy.
        /// </summary>
        public string strName
        {
            get { return strItemName; }
        }
        protected override string strItemUnit
        {
            get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; }
        }
        /// <summary>
        /// Set by Attach from the parameter entry's ParameterName, and cleared when Attach receives
        /// no data or the row is hidden.
        /// </summary>
        private string m_strItemName = string.Empty;
        /// <summary>
        /// Index passed to GetParamEntry on the parser's ParamsSection during Attach.
        /// </summary>
        private int m_iParamEntryNo = 0;
        /// <summary>
        /// Intersection of every reference range with the EDS parameter range. Attach computes it,
        /// and it is null after a detached attach; CheckAndNormalizationCell and GetDescription
        /// both read it.
        /// </summary>
        private Common.SOLNORIARange m_cRange = null;
        /// <summary>
        /// References that share the value. The first element's value is the one the others must
        /// match in Attach.
        /// </summary>
        private List<IMNCEIPConnectionDetailRowShareParamRef> m_cRefList = new List<IMNCEIPConnectionDetailRowShareParamRef>();
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// The base receives 1 as the input length, and Attach later replaces the cell's
        /// MaxInputLength with the digit count of the combined range's maximum.
        /// </summary>
        public MILALIAConnectionDetailRowShareParam(MILALIAConnectionDetailDataGridView cTarget, int iParamEntryNo)
            : base(cTarget, 1)
        {
            this.m_iParamEntryNo = iParamEntryNo;
        }
        /// <summary>
        /// Appends without checking for duplicates and must be called before Attach, which fails on
        /// an empty list. An exception from Add is turned into SYSTEM_ERROR.
        /// </summary>
        public uint AddRefItem(IMNCEIPConnectionDetailRowShareParamRef cRefItem)
        {
            try
            {
                m_cRefList.Add(cRefItem);
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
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
                // Detached case: the range and name are cleared, and strNormalizedValue stays
                // empty, so the cell is blanked by the common tail below.
                if ((null == cData) || (false == this.cDataGridViewRow.Visible))
                {
                    strText = string.Empty;
                    strDefaultValue = string.Empty;
                    m_cRange = null;
                    m_strItemName = string.Empty;
                }
                else
                {
                    if ((null == cConnectionEntry) || (null == cParser) || (null == cParser.ParamsSection))
                    {
                        return Common.SOLNORIAReturnCode.INVALID_ARGS;
                    }
                    // With no references there is no shared value to show, so Attach fails.
                    if (0 == m_cRefList.Count)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // Counts the references whose value equals the first one. For example, values
                    // 5, 5, 7 give a count of 2 against 3 items, so Attach returns SYSTEM_ERROR.
                    uint uiFirstValue = m_cRefList[0].GetValue(cData);
                    if (m_cRefList.Count != m_cRefList.Count(cRefIte => uiFirstValue == cRefIte.GetValue(cData)))
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }


                    Parser.CIP.ParamEntry cParamEntry = null;
                    Parser.CIP.ParseState eParseResult = cParser.ParamsSection.GetParamEntry(m_iParamEntryNo, out cParamEntry);
                    if (eParseResult != Parser.CIP.ParseState.Normal)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // One range per reference, in list order, plus the parameter entry's range;
                    // SOLNORIARange.And combines them into m_cRange.
                    List<Common.SOLNORIARange> cRangeList = m_cRefList.Select(cRefItem => cRefItem.cRange).ToList();
                    cRangeList.Add(new MILALIARange(cParamEntry, DISPLAY_FORMAT));
                    uiResult = Common.SOLNORIARange.And(cRangeList.ToArray(), out m_cRange, DISPLAY_FORMAT);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // Limits typing to the number of digits in the largest allowed value, so a
                    // maximum of 65535 gives 5 characters.
                    this.cValueCell.MaxInputLength = m_cRange.uiMaxEnd.ToString(Utility.SOLNORIACultureInfo.CurrentCulture).Length;

                    m_strItemName = cParamEntry.ParameterName.Value;

                    uint uiDefault = 0;
                    // The EDS default is used only when it is a valid UDINT and lies inside the
                    // combined range. Otherwise the range's lowest start is used, so a default of
                    // 0 against a range starting at 1 yields 1.
                    if ((true == cParamEntry.DefaultValue.IsValid(Parser.CIP.DataTypeCodeConstant.UDINTType))
                        && (true == m_cRange.IsInRange(cParamEntry.DefaultValue.UDINTValue.Value)))
                    {
                        uiDefault = cParamEntry.DefaultValue.UDINTValue.Value;
                    }
                    else
                    {
                        uiDefault = m_cRange.uiMinStart;
                    }

                    // The shared value is formatted and then validated with no message viewer, so
                    // a stored value outside the combined range makes Attach fail instead of
                    // showing a message.
                    uiResult = this.ConvertDataToDisplay<uint>(uiFirstValue, DISPLAY_FORMAT, out strText, out bConvertResult);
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
                    uiResult = this.ConvertDataToDisplay<uint>(uiDefault, DISPLAY_FORMAT, out strDefaultValue, out bConvertResult);
                    if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                // Runs for both branches; in the detached case it puts empty text in the cell and
                // an empty default.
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
        /// <summary>
        /// Builds the help text from the item name, default, combined range and reference names.
        /// Any exception, including one raised while reading m_cRange, gives SYSTEM_ERROR and an
        /// empty description.
        /// </summary>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;
            try
            {
                string strMappingList = string.Empty;
                foreach (IMNCEIPConnectionDetailRowShareParamRef cRef in this.m_cRefList)
                {
                    // Reference names are joined with no separator.
                    strMappingList += cRef.strName;
                }
                strDescription = string.Format(Utility.SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM, this.strItemName, this.strDefaultValue, this.m_cRange.ToString(),strMappingList);
            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Parses the cell text as a uint and writes it through each reference whose current value
        /// differs. bChanged is true if at least one reference was written.
        /// </summary>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                uint uiValue = 0;
                bool bConvertResult = false;
                // If the cell text cannot be converted, no reference is written and bChanged stays
                // false.
                uiResult = this.ConvertDisplayToData(cValueCell.Value.ToString(), out uiValue, out bConvertResult);
                if ((Common.SOLNORIAReturnCode.SUCCESS != uiResult) || (false == bConvertResult))
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                foreach (IMNCEIPConnectionDetailRowShareParamRef cRef in this.m_cRefList)
                {
                    if (uiValue != cRef.GetValue(this.cCurrentConnectionData))
                    {
                        cRef.SetValue(this.cCurrentConnectionData, uiValue);
                        bChanged = true;
                    }
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Delegates to the base overload using the cell's current MaxInputLength and the combined
        /// range from Attach.
        /// </summary>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, Common.IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                uiResult = this.CheckAndNormalizationCell(strCheckTarget, cValueCell.MaxInputLength, this.m_cRange, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
                return uiResult;
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>
        /// The paste length limit is the cell's MaxInputLength, which Attach derived from the range
        /// maximum.
        /// </summary>
        protected override uint PasteToValue(string strPasteText, Common.IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                uint uiResult = this.PasteToValue(strPasteText, this.cValueCell.MaxInputLength, cMessageViewer, out bBreak);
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
