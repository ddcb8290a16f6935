/*
 * Edits the connection's text tag stored in strTag. Attach validates the stored tag and fails if
 * it is invalid, while OnCellValueChanged copies the cell text back when it differs by ordinal
 * comparison. CheckAndNormalizationCell enforces a length between TAG_MIN_LENGTH and
 * TAG_MAX_LENGTH, and every character must fall between CHAR_ASCII_SP and CHAR_ASCII_TILDE.
 * Problems are reported through an optional message viewer. IsValidChar filters keystrokes to the
 * same character span, plus backspace and any Control-modified key.
 */
using System;
using System.Windows.Forms;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal class MILALIAConnectionDetailRowTag : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        /// Inclusive length bounds used in validation, in the paste check and, for the maximum, in
        /// the base constructor.
        /// </summary>
        private static readonly ushort TAG_MIN_INPUT_LENGTH = MILALIAConnectionDetailRangeDefine.TAG_MIN_LENGTH;
        private static readonly ushort TAG_MAX_INPUT_LENGTH = MILALIAConnectionDetailRangeDefine.TAG_MAX_LENGTH;
        /// <summary>
        /// Format used when the length range is put into the validation message.
        /// </summary>
        protected static readonly string DISPLAY_FORMAT = "{0:D}";
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_TAG; }
        }
        protected override string strItemUnit
        {
            get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; }
        }
        public MILALIAConnectionDetailRowTag(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, TAG_MAX_INPUT_LENGTH)
        {
        }
        public override uint Attach(MILALIAConnectionData cData, Parser.CIP.ConnectionEntry cConnectionEntry, Parser.CIP.EDSFileParser cParser)
        {
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                string strText = string.Empty;
                bool bResult = false;
                string strNormalizedValue = string.Empty;
                // Detached case: the cell is blanked.
                if ((null == cData) || (false == this.cDataGridViewRow.Visible))
                {
                    strNormalizedValue = string.Empty;
                }
                else
                {
                    strText = cData.strTag;
                    
                    // Validated without a message viewer, so a stored tag with a bad length or
                    // character makes Attach return SYSTEM_ERROR.
                    uiResult = this.CheckAndNormalizationCell(strText, null, out bResult, out strNormalizedValue);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                this.cCurrentConnectionData = cData;
                this.UpdateItemName();
                this.bEditable = true;
                this.cValueCell.Value = strNormalizedValue;
                // A tag has no default, so the default text is always empty.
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
                // Fixed resource text with no values inserted.
                strDescription = Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_TAG_1;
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
                // A null cell value is treated as an empty tag.
                string strValue = (null == this.cValueCell.Value) ? string.Empty : this.cValueCell.Value.ToString();
                // Ordinal comparison is case-sensitive and culture-independent, so changing "abc"
                // to "ABC" counts as a change and is stored.
                if (0 != string.Compare(this.cCurrentConnectionData.strTag, strValue, StringComparison.Ordinal))
                {
                    this.cCurrentConnectionData.strTag = strValue;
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
        /// The return code reports only exceptions; the validation outcome is in bResult. Both the
        /// length failure and the character failure return SUCCESS with bResult false. A null
        /// strCheckTarget throws and is returned as SYSTEM_ERROR.
        /// </summary>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, Common.IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = true;
            strNormalizedValue = string.Empty;
            uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
            try
            {
                // Length is checked before characters, so a text that is both too long and has bad
                // characters reports only the length message with the allowed range.
                if ((strCheckTarget.Length < TAG_MIN_INPUT_LENGTH) || (TAG_MAX_INPUT_LENGTH < strCheckTarget.Length))
                {
                    bResult = false;
                    if (null != cMessageViewer)
                    {
                        cMessageViewer.SetMessage(MILALIAMessageID.MSGID_00060001, this.strItemName, new Common.SOLNORIARange(TAG_MIN_INPUT_LENGTH, TAG_MAX_INPUT_LENGTH, DISPLAY_FORMAT));
                    }
                    return Common.SOLNORIAReturnCode.SUCCESS;
                }
                bResult = this.IsValidCharsString(strCheckTarget);
                if (false == bResult)
                {
                    if (null != cMessageViewer)
                    {
                        cMessageViewer.SetMessage(Common.SOLNORIAMessageID.MSGID_00010003);
                    }
                    return Common.SOLNORIAReturnCode.SUCCESS;
                }
                // Accepted text is returned unchanged as the normalized value.
                strNormalizedValue = strCheckTarget;
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        protected override uint PasteToValue(string strPasteText, Common.IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                // Pastes are checked against both the minimum and maximum length.
                uint uiResult = this.PasteToValue(strPasteText, TAG_MIN_INPUT_LENGTH, TAG_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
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
        /// <summary>
        /// Any key with Control held is accepted, and backspace is accepted. Every other character
        /// must lie between CHAR_ASCII_SP and CHAR_ASCII_TILDE inclusive.
        /// </summary>
        protected override bool IsValidChar(char chTarget, Keys cModifierKeys)
        {
            bool bResult = false;
            if ((0 != (cModifierKeys & Keys.Control)))
			{
				bResult = true;
			}
			else if (CHAR_ASCII_BS == chTarget)
			{
				bResult = true;
			}
			else
			{
				bResult = (CHAR_ASCII_SP <= chTarget) && (chTarget <= CHAR_ASCII_TILDE);
			}
            return bResult;
        }
        /// <summary>
        /// Null or empty text passes here because length limits are enforced separately in
        /// CheckAndNormalizationCell. Otherwise the loop stops at the first character outside the
        /// SP to TILDE span.
        /// </summary>
        protected override bool IsValidCharsString(string strTarget)
        {
            bool bResult = true;
            if (string.IsNullOrEmpty(strTarget))
            {
                bResult = true;
            }
            else
            {
                foreach (char ch in strTarget)
                {
                    if ((ch < CHAR_ASCII_SP) || (CHAR_ASCII_TILDE < ch))
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            return bResult;
        }
    }
}
