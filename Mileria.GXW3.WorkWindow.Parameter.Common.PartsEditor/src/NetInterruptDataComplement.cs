/*
 * Holds one row of net-interrupt settings as an array of column strings and judges it: SetData and
 * CheckValidity write columns, NoneSetting and ExsistSetting classify the row, and
 * GetCompliteString reads a column back. Column 1 selects the device and the other columns depend
 * on it, so SetData clears columns 2 to 7 whenever column 1 is set, and several checks pass column
 * 1 to the NetInterruptAttribute. The attribute's SettingType decides which columns a complete row
 * needs. The word input type decides whether column 5 is read as decimal or hexadecimal. Columns 1
 * to 7 are used, so the array passed in needs at least eight entries.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetInterruptDataComplement
    {
        /// <summary>
        /// Supplies the setting type and the device checks (word device, scan finished, range,
        /// address text); it is read at each call, so its state at call time decides every
        /// judgement.
        /// </summary>
        private NetInterruptAttribute m_Attribute;
        /// <summary>
        /// Row columns by index; index 0 is never read by the judgements, only by GetCompliteString
        /// or by CheckValidity when asked for it.
        /// </summary>
        private string[] m_szEditString;
        /// <summary>
        /// Selects how column 5 is parsed in CheckValidity: 0 for decimal, any other value for
        /// hexadecimal.
        /// </summary>
        private UInt16 m_wWordInputType;

        /// ---------------------------------------------------
        ///  Constructor
        ///  <summary>
        ///  constructor
        ///  </summary>
        ///  <param name="Attribute">
        ///  Input Data Object
        ///  </param>
        ///  <param name="szEditString">
        ///  Input Data
        ///  </param>
        ///
        ///  <returns>
        ///  N/A
        ///  </returns>
        /// ---------------------------------------------------
        public NetInterruptDataComplement(NetInterruptAttribute Attribute, UInt16 wWordInputType, string[] szEditString)
        {
            m_Attribute       = Attribute;
            m_wWordInputType  = wWordInputType;
            // Copies the caller's array so later edits here leave it unchanged; an array shorter
            // than eight entries makes the judgements throw IndexOutOfRangeException.
            m_szEditString    = new string[szEditString.Length];
            szEditString.CopyTo(m_szEditString, 0);
        }

        /// ----------------------------------------------------
        ///  Property
        /// <summary>
        /// Setting State Judgement
        /// </summary>
        ///  
        ///  <returns>
        ///  Judgement Result
        ///  <para>true:未設定であること   false:設定状態にある</para>
        ///  </returns>
        /// ----------------------------------------------------
        public bool NoneSetting
        {
            get
            {
                // Column 0 is left out, so a row with only column 0 filled still counts as unset.
                // NoneSetting and ExsistSetting are not opposites: a partly filled row gives false
                // for both.
                if (   string.IsNullOrEmpty(m_szEditString[1])
                    && string.IsNullOrEmpty(m_szEditString[2])
                    && string.IsNullOrEmpty(m_szEditString[3])
                    && string.IsNullOrEmpty(m_szEditString[4])
                    && string.IsNullOrEmpty(m_szEditString[5])
                    && string.IsNullOrEmpty(m_szEditString[6])
                    && string.IsNullOrEmpty(m_szEditString[7])
               )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// ----------------------------------------------------
        ///  Property
        /// <summary>
        /// Setting State Judgement
        /// </summary>
        ///  
        ///  <returns>
        ///  Judgement Result
        ///  <para>true:設定状態にあること</para>
        ///  <para>false:設定状態にない</para>
        ///  </returns>
        /// ----------------------------------------------------
        public bool ExsistSetting
        {
            get
            {
                // Each branch names the columns a complete row needs for its setting type; any
                // SettingType not listed falls through to false.
                if (m_Attribute.SettingType == 2)
                {
                    // Type 2 needs columns 1, 2, 3 and 6 and never looks at columns 4 and 5 or at
                    // the device kind.
                    if (!string.IsNullOrEmpty(m_szEditString[1])
                        && !string.IsNullOrEmpty(m_szEditString[2])
                        && !string.IsNullOrEmpty(m_szEditString[3])
                        && !string.IsNullOrEmpty(m_szEditString[6])
                       )
                    {
                        return true;
                    }
                }
                else if ((m_Attribute.SettingType == 0) || (m_Attribute.SettingType == 1) || m_Attribute.SettingType == 6)
                {
                    if (!string.IsNullOrEmpty(m_szEditString[1])
                        && !string.IsNullOrEmpty(m_szEditString[2])
                        && !string.IsNullOrEmpty(m_szEditString[3])
                        && !string.IsNullOrEmpty(m_szEditString[4])
                        && !string.IsNullOrEmpty(m_szEditString[6])
                       )
                    {
                        // Column 5 is needed only when the column 1 device is a word device; for
                        // example, with columns 1, 2, 3, 4 and 6 filled and column 5 empty, a bit
                        // device gives true and a word device gives false.
                        if (m_Attribute.IsWordDevice(m_szEditString[1]))
                        {
                            if (!string.IsNullOrEmpty(m_szEditString[5]))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else if (m_Attribute.SettingType == 3 || m_Attribute.SettingType == 5)
                {
                    if (!string.IsNullOrEmpty(m_szEditString[1])
                        && !string.IsNullOrEmpty(m_szEditString[6])
                       )
                    {
                        // A device for which IsScanFinished holds is complete with just columns 1
                        // and 6; otherwise the same rule as for types 0, 1 and 6 applies.
                        if (m_Attribute.IsScanFinished(m_szEditString[1]))
                        {
                            return true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(m_szEditString[2])
                                && !string.IsNullOrEmpty(m_szEditString[3])
                                && !string.IsNullOrEmpty(m_szEditString[4])
                               )
                            {
                                if (m_Attribute.IsWordDevice(m_szEditString[1]))
                                {
                                    if (!string.IsNullOrEmpty(m_szEditString[5]))
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                else if (m_Attribute.SettingType == 4)
                {
                    // Type 4 uses exactly the same checks as types 3 and 5.
                    if (!string.IsNullOrEmpty(m_szEditString[1])
                        && !string.IsNullOrEmpty(m_szEditString[6])
                       )
                    {
                        if (m_Attribute.IsScanFinished(m_szEditString[1]))
                        {
                            return true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(m_szEditString[2])
                                && !string.IsNullOrEmpty(m_szEditString[3])
                                && !string.IsNullOrEmpty(m_szEditString[4])
                               )
                            {
                                if (m_Attribute.IsWordDevice(m_szEditString[1]))
                                {
                                    if (!string.IsNullOrEmpty(m_szEditString[5]))
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                
                // Reached by unlisted types and by any row missing a required column.
                return false;
            }
        }

        /// ---------------------------------------------------
        ///  メソッド
        ///  <summary>
        ///  Indicated Data Acquisition
        ///  </summary>
        ///  <param name="iCol">
        ///  Column indicated
        ///  </param>
        ///  
        ///  <returns>
        ///  Indicated data
        ///  </returns>
        /// ---------------------------------------------------
        public string GetCompliteString(int iCol)
        {
            // No range check here: a column index outside the array throws
            // IndexOutOfRangeException.
            return m_szEditString[iCol];
        }

        /// ---------------------------------------------------
        ///  メソッド
        ///  <summary>
        ///  Data-setting Method 
        ///  </summary>
        ///  <param name="szInputNo">
        ///  Input Data
        ///  </param>
        ///  <param name="iColType">
        ///  Data setting destination
        ///  </param>
        /// ---------------------------------------------------
        public void SetData(string szInputNo, int iColType)
        {
            switch (iColType)
            {
                // Choosing a new device clears every dependent column, because column 2 is built
                // from column 1 and the checks of the other columns consult it.
                case 1:
                    m_szEditString[1] = szInputNo;
                    m_szEditString[2] = "";
                    m_szEditString[3] = "";
                    m_szEditString[4] = "";
                    m_szEditString[5] = "";
                    m_szEditString[6] = "";
                    m_szEditString[7] = "";
                    break;
                case 2:
                    // Stores the attribute's address text built from the current column 1 device
                    // and the input, not the raw input, so column 1 must be set first.
                    m_szEditString[2] = m_Attribute.GetDevAddrString(m_szEditString[1], szInputNo);
                    break;
                case 3:
                    m_szEditString[3] = szInputNo;
                    break;
                case 4:
                    m_szEditString[4] = szInputNo;
                    break;
                case 5:
                    m_szEditString[5] = szInputNo;
                    break;
                case 6:
                    m_szEditString[6] = szInputNo;
                    break;
                case 7:
                    m_szEditString[7] = szInputNo;
                    break;
                // Column 0 and any unknown column are ignored without error.
                default:
                    break;
            }
        }

        /// ---------------------------------------------------
        ///  メソッド
        ///  <summary>
        ///  入力内容の有効性をチェック
        ///  </summary>
        ///  <param name="szInputVal">
        ///  Input Data
        ///  </param>
        ///  <param name="iColType">
        ///  Column indicated
        ///  </param>
        ///  <returns>
        ///  Input Data Validity
        ///  <para>0:有効</para>
        ///  <para>2:デバイスノ-出力禁止</para>
        ///  </returns>
        /// ---------------------------------------------------
        public UInt32 CheckValidity(string szInputVal, int iColType, bool bLinkPointExtend = false, UInt16 usModeSettingVersion = 0)
        {
            // The value is stored before checking, so it stays in the row even when 2 is returned.
            m_szEditString[iColType] = szInputVal;

            // An entirely empty row is valid, so clearing the last filled column is always
            // accepted.
            if (NoneSetting)
            {
                return 0;
            }

            // Only columns 2 and 5 are checked, and both are rechecked whichever of the two
            // changed; any other column always returns 0.
            if (2 == iColType || 5 == iColType)
            {
                // Column 2 is range-checked against the device in column 1, with the link-point
                // and mode-setting arguments passed straight through.
                if (!string.IsNullOrEmpty(m_szEditString[2])
                    && !m_Attribute.CheckDeviceRange(m_szEditString[1], m_szEditString[2], bLinkPointExtend, usModeSettingVersion))
                {
                    return 2;
                }
                if (!string.IsNullOrEmpty(m_szEditString[5]))
                {
                    UInt32 uiInputNo = 0;
                    // Example: with input "10", decimal parsing gives 10 and hexadecimal gives 16;
                    // if GetSettingValuePoint returns 16, the first passes and the second returns
                    // 2.
                    if (m_wWordInputType == 0)
                    {
                        // The TryParse result is ignored; text that fails to parse leaves 0, which
                        // is then compared as if 0 had been entered.
                        UInt32.TryParse(m_szEditString[5], out uiInputNo);
                    }
                    else
                    {
                        UInt32.TryParse(m_szEditString[5], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out uiInputNo);
                    }
                    // The point count is an exclusive upper bound: a value equal to it is
                    // rejected.
                    if (m_Attribute.GetSettingValuePoint() <= uiInputNo)
                    {
                        return 2;
                    }
                }
            }

            return 0;
        }

        /// <summary>The result codes of an input check (NetInterruptItemInfo.TryParse), handed to
        /// CheckerAccessor.MakeUIError: 13 its range error (ComParamRange), 2 its general input error
        /// (NoParamErr, the code CheckValidity returns).</summary>
        public enum GROUP_NIC_CHECK_RESULT_CODE : uint
        {
            SET_VALUE_RESULT_GENERAL = 2,
            SET_VALUE_RESULT_RANGE = 13,
        }

        /// <summary>The setting type whose rows need neither the interrupt condition nor the
        /// comparison data (NetInterruptSettingType.Ethernet: ExsistSetting asks neither of it).</summary>
        public enum GROUP_NIC_DETATA_TYPE : uint
        {
            /// <summary>
            /// The value follows NetInterruptSettingType.Ethernet, so it changes if that member
            /// does.
            /// </summary>
            DETATATYPE_FATHER = NetInterruptSettingType.Ethernet,
        }
    }
}
