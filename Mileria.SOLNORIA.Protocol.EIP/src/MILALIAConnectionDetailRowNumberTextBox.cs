using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using System.Text.RegularExpressions;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal abstract class MILALIAConnectionDetailRowNumberTextBox : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        /// "\b" is the backspace character, so deleting stays possible when only digits are
        /// allowed.
        /// </summary>
        private static readonly string VALID_CHARS = "0123456789\b"; // 0-9, backspace
        // Constant for Input Validation
        private static readonly string VALID_CHARS_STRING_PATTERN = @"^[0-9]+$";

        /// <summary>
        /// Deafult Constructor for MILALIAConnectionDetailRowNumberTextBox
        /// </summary>
        /// <param name="cTarget">Target Cell DataProperty of MILALIAConnectionDetailRowNumberTextBox</param>
        /// <param name="iMaxInputLength">Maximum Input Length for MILALIAConnectionDetailRowNumberTextBox</param>
        public MILALIAConnectionDetailRowNumberTextBox
            (MILALIAConnectionDetailDataGridView cTarget, int iMaxInputLength) : base(cTarget, iMaxInputLength)
        {
        }

        /// <summary>
        /// Method to convert the data to display
        /// </summary>
        /// <param name="src">Input data</param>
        /// <param name="strFormat">format</param>
        /// <param name="strDest">Out put result format</param>
        /// <param name="bConvertResult">Result Check configuration</param>
        /// <returns>Conversion Result</returns>
        protected uint ConvertDataToDisplay<TYPE>(TYPE src, string strFormat, out string strDest, out bool bConvertResult)
        {
            strDest = string.Empty;
            bConvertResult = false;
            try
            {
                // A malformed strFormat throws here. strDest then stays empty and SYSTEM_ERROR is
                // returned.
                strDest = string.Format(SOLNORIACultureInfo.CurrentCulture, strFormat, src);
                bConvertResult = true;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// method to convert display to data from byte
        /// </summary>
        /// <param name="strSrc">Input data </param>
        /// <param name="byteDest">conversion data</param>
        /// <param name="bConvertResult">convertion checking flag</param>
        /// <returns>Conversion Result</returns>
        protected uint ConvertDisplayToData(string strSrc, out byte byteDest, out bool bConvertResult)
        {
            byteDest = 0;
            bConvertResult = false;
            try
            {
                // TryParse reports bad or too-large text through bConvertResult instead of
                // throwing. For example, "256" gives false and byteDest is 0.
                bConvertResult = byte.TryParse(strSrc, out byteDest);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// method to convert display to ushort data
        /// </summary>
        /// <param name="strSrc">source data</param>
        /// <param name="usDest">destination data</param>
        /// <param name="bConvertResult">convert check info</param>
        /// <returns>Conversion Result</returns>
        protected uint ConvertDisplayToData(string strSrc, out ushort usDest, out bool bConvertResult)
        {
            usDest = 0;
            bConvertResult = false;
            try
            {
                // Text above 65535 or non-numeric text sets bConvertResult to false, and the
                // return code is still SUCCESS.
                bConvertResult = ushort.TryParse(strSrc, out usDest);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// method to convert display to data from string
        /// </summary>
        /// <param name="strSrc">Input data</param>
        /// <param name="uiDest">Output result</param>
        /// <param name="bConvertResult">Conversion result check</param>
        /// <returns>Conversion Result</returns>
        protected uint ConvertDisplayToData(string strSrc, out uint uiDest, out bool bConvertResult)
        {
            uiDest = 0;
            bConvertResult = false;
            try
            {
                // A null or empty strSrc also yields false here, with uiDest left at 0.
                bConvertResult = uint.TryParse(strSrc, out uiDest);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Method to Check the range and normalize the data 
        /// </summary>
        /// <param name="strCheckTarget">Check target value</param>
        /// <param name="iMaxInputLength">maximum length to check</param>
        /// <param name="cRange">range value</param>
        /// <param name="strFormat"> value format</param>
        /// <param name="cMessageViewer">message viewer</param>
        /// <param name="bResult">checking result</param>
        /// <param name="strNormalizedValue">normalized value</param>
        /// <returns> Normalization result</returns>
        protected uint CheckAndNormalizationCell(string strCheckTarget, int iMaxInputLength,SOLNORIARange cRange
            , string strFormat, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = true;
            strNormalizedValue = string.Empty;

            try
            {
                uint usReturnCode = SOLNORIAReturnCode.SUCCESS;
                ushort usConvertTarget = 0;
                bool bConvertResult = false;
              
                if (bResult)
                {
                    // step1 check if text length is over  then the check is failed.
                    if (iMaxInputLength < strCheckTarget.Length)
                    {
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
              
                if (bResult)
                {

                    // step2 convert check traget to number value   
                    usReturnCode = this.ConvertDisplayToData(strCheckTarget, out usConvertTarget, out bConvertResult);
                  
                    if (SOLNORIAReturnCode.SUCCESS != usReturnCode)
                    {
                        bResult = false;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    bResult = bConvertResult;
                }


                if(bResult)
                {
                    //step3 Check the value is in the range
                    if (cRange.IsInRange(usConvertTarget))
                    {
                        bool bConvertInfo = false;
                        // step4 if the value is in the range then normalize the value 
                        usReturnCode = this.ConvertDataToDisplay<ushort>(usConvertTarget, strFormat, out strNormalizedValue, out bConvertInfo);
                        if ((SOLNORIAReturnCode.SUCCESS != usReturnCode) || (false == bConvertInfo))
                        {
                            bResult = false;
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        bResult = true;
                    }
                    else
                    {
                        // out of range
                        bResult = false;
                    }
                }

                // step 6 if the check result is false, then set the message.
                if (false == bResult && null != cMessageViewer)
                {
                    // The message shows the item name and the allowed range, so the user sees the
                    // limits that were broken.
                    cMessageViewer.SetMessage(MILALIAMessageID.MSGID_00060001, strItemName, cRange.ToString());
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // SUCCESS with bResult false means the input was rejected and a message was set.
            // SYSTEM_ERROR means an exception or formatting failure, and no message is set on that
            // path.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// This method Checks the Valid Character
        /// </summary>
        /// <param name="chTarget">Character to check</param>
        /// <param name="cModifierKeys">Modifier Detail Information</param>
        /// <returns>Valid Character result</returns>
        protected override bool IsValidChar(char chTarget, Keys cModifierKeys)
        {
            // Any key typed while Control is held is accepted, so shortcut keys such as copy and
            // paste reach the box. Pasted text is then judged as a whole by IsValidCharsString.
            return VALID_CHARS.Contains(chTarget) || ((cModifierKeys & Keys.Control) != 0);
        }

        /// <summary>
        /// This method Checks the Valid Character String
        /// </summary>
        /// <param name="strTarget">string to check</param>
        /// <returns>Valid Character String result</returns>
        protected override bool IsValidCharsString(string strTarget)
        {
            bool bValidCharsStrCheckResult = false;

            // Checking Input is empty
            if (string.IsNullOrEmpty(strTarget))
            {
                // An empty string counts as valid while typing. CheckAndNormalizationCell still
                // rejects it, because an empty string does not parse as a number.
                bValidCharsStrCheckResult = true;
            }
            else
            {
                // Checking Input string Validation using Regex pattern match
                bValidCharsStrCheckResult = Regex.IsMatch(strTarget, VALID_CHARS_STRING_PATTERN);
            }

            return bValidCharsStrCheckResult;
        }

    }
}
