/*
 * Keeps a private copy of one refresh-table row as an array of column strings and keeps its
 * dependent columns consistent as single cells are edited. SetData applies an edit and then
 * recomputes the derived cells. CheckValidity stores a raw value and range-checks it. The
 * NoneSetting and ExsistSetting style properties report whether the row is blank or filled in
 * enough to count as set. All address parsing, formatting, point conversion, default lookup and
 * range checking goes through the NetLinkRefreshAttribute given to the constructor, and the
 * assignment-method flag decides whether a link-side edit derives the point count or the end
 * number.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// CCLink/CCLinkIE increment refresh index(SB Devices assignment method:assign number of points,assign BottomDevNo)Supplementary class for Devices
    /// </summary>
    public class RefreshDataComplement
    {
        #region private valuable
        /// <summary>
        /// NetLinkRefreshAttribute class
        /// </summary>
        private NetLinkRefreshAttribute m_Attribute = null;
        /// <summary>
        /// Edit String Array
        /// </summary>
        private string[] m_szEditString = null;
        /// <summary>
        /// Flag of SB Devices assignment method
        /// true:Assign by number of points
        /// false;Assign BottomDevNo
        /// </summary>
        private bool m_bAssignMethod = false;
        #endregion

        #region public function
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Attribute">NetLinkRefreshAttribute class</param>
        /// <param name="bAssignMethod">Flag of SB Devices assignment method</param>
        /// <param name="szEditString">Edit String Array</param>
        public RefreshDataComplement(NetLinkRefreshAttribute Attribute, bool bAssignMethod, string[] szEditString)
        {
            // The attribute object is kept by reference and is used by every conversion, check and
            // default lookup below; a null value is stored as is, and any member that later calls
            // into it would throw.
            m_Attribute = Attribute;
            m_bAssignMethod = bAssignMethod;
            // The row is copied into a new array, so SetData and CheckValidity never write into
            // the caller's array and the caller's later changes do not show up here; a null
            // szEditString throws at this point. The properties read indexes up to 9, so the row
            // needs at least ten entries.
            m_szEditString = new string[szEditString.Length];
            szEditString.CopyTo(m_szEditString, 0);
        }
        /// <summary>
        /// No editing flag
        /// </summary>
        /// <returns>
        /// true:No editing
        /// false:editing
        /// </returns>
        public bool NoneSetting
        {
            // Index 1 holds the device type. For SB or SW rows the type itself is ignored, and the
            // row is blank when 2, 3, 4, 6, 7 and 9 are all null or empty. For any other type,
            // including an empty one, the row is blank when 1, 2, 3, 6, 7 and 9 are empty, so
            // index 4 is not looked at. Indexes 5 and 8 are never checked: a row reading "SB" with
            // only index 5 filled counts as blank.
            get
            {
                if ("SB" == m_szEditString[1] || "SW" == m_szEditString[1])
                {
                    if (string.IsNullOrEmpty(m_szEditString[2])
                        && string.IsNullOrEmpty(m_szEditString[3])
                        && string.IsNullOrEmpty(m_szEditString[4])
                        && string.IsNullOrEmpty(m_szEditString[6])
                        && string.IsNullOrEmpty(m_szEditString[7])
                        && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(m_szEditString[1])
                        && string.IsNullOrEmpty(m_szEditString[2])
                        && string.IsNullOrEmpty(m_szEditString[3])
                        && string.IsNullOrEmpty(m_szEditString[6])
                        && string.IsNullOrEmpty(m_szEditString[7])
                        && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// CC-LinkIE refresh no editing flag
        /// </summary>
        /// <returns>
        /// true:no editing
        /// false:editing
        /// </returns>
        public bool CCIEFRefreshNoneSetting
        {
            // Same idea for RX, RY, RWw and RWr rows: the type at index 1 is not counted, and the
            // row is blank when 2, 3, 6, 7 and 9 are empty. Any other value at index 1, SB and SW
            // included, falls to the else branch, where a non-empty type alone makes the row count
            // as edited.
            get
            {
                if ("RX" == m_szEditString[1] || "RY" == m_szEditString[1] || "RWw" == m_szEditString[1] || "RWr" == m_szEditString[1])
                {
                    if (string.IsNullOrEmpty(m_szEditString[2])
                         && string.IsNullOrEmpty(m_szEditString[3])
                         && string.IsNullOrEmpty(m_szEditString[6])
                         && string.IsNullOrEmpty(m_szEditString[7])
                         && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(m_szEditString[1])
                        && string.IsNullOrEmpty(m_szEditString[2])
                        && string.IsNullOrEmpty(m_szEditString[3])
                        && string.IsNullOrEmpty(m_szEditString[6])
                        && string.IsNullOrEmpty(m_szEditString[7])
                        && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// L series CC-Link refresh no editing flag
        /// </summary>
        /// <returns>
        /// true:no editing
        /// false:editing
        /// </returns>
        public bool LSeriesCCLinkRefreshNoneSetting
        {
            // For SB and SW rows only indexes 2, 6, 7 and 9 are looked at, and for RX, RY, RWw and
            // RWr only 2, 7 and 9. Any other type, including an empty one, reports no editing
            // whatever the other cells hold.
            get
            {
                if ("SB" == m_szEditString[1] || "SW" == m_szEditString[1])
                {
                    if (string.IsNullOrEmpty(m_szEditString[2])
                        && string.IsNullOrEmpty(m_szEditString[6])
                        && string.IsNullOrEmpty(m_szEditString[7])
                        && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                else if ("RX" == m_szEditString[1] || "RY" == m_szEditString[1] || "RWw" == m_szEditString[1] || "RWr" == m_szEditString[1])
                {
                    if (string.IsNullOrEmpty(m_szEditString[2])
                        && string.IsNullOrEmpty(m_szEditString[7])
                        && string.IsNullOrEmpty(m_szEditString[9]))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// CC-LinkIE refresh editing flag
        /// </summary>
        /// <returns>
        /// true:editing
        /// false:no editing
        /// </returns>
        public bool CCIEFRefreshExsistSetting
        {
            // Ignores the device type and every other column: the result is true exactly when
            // indexes 6, 7 and 9 are all non-empty, so a row with 7 filled but 9 empty counts as
            // not set.
            get
            {
                if (!string.IsNullOrEmpty(m_szEditString[6])
                    && !string.IsNullOrEmpty(m_szEditString[7])
                    && !string.IsNullOrEmpty(m_szEditString[9]))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// L series CC-Link refresh editing flag
        /// </summary>
        /// <returns>
        /// true:editing
        /// false:no editing
        /// </returns>
        public bool LSeriesCCLinkRefreshExsistSetting
        {
            get
            {
                // Index 2 and the method text at index 6 must both be present before the method is
                // resolved through the attribute; without them the result is false and the
                // attribute is not called.
                if (!string.IsNullOrEmpty(m_szEditString[2])
                    && !string.IsNullOrEmpty(m_szEditString[6]))
                {
                    // Method value 0 needs both 7 and 9, value 1 needs only 7, and any other value
                    // is enough on its own. Example: value 1 with 7 filled and 9 empty returns
                    // true, while value 0 with the same cells returns false.
                    uint dwInputType = m_Attribute.GetDevInputTypeValue(m_szEditString[6]);
                    if (0 == dwInputType)
                    {
                        // Assign by number of points
                        if (!string.IsNullOrEmpty(m_szEditString[7])
                            && !string.IsNullOrEmpty(m_szEditString[9]))
                        {
                            return true;
                        }

                    }
                    else if (1 == dwInputType)
                    {
                        // assign BottomDevNo
                        if (!string.IsNullOrEmpty(m_szEditString[7]))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // None or RemoteHeadDeviceTransfer
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// editing flag
        /// </summary>
        /// <returns>
        /// true:editing
        /// false:no editing
        /// </returns>
        public bool ExsistSetting
        {
            get
            {
                // This is stricter than the L series variant because the type at index 1 and index
                // 3 must also be non-empty before the method at index 6 is looked up; the
                // three-way branch that follows is the same.
                if (!string.IsNullOrEmpty(m_szEditString[1])
                    && !string.IsNullOrEmpty(m_szEditString[2])
                    && !string.IsNullOrEmpty(m_szEditString[3])
                    && !string.IsNullOrEmpty(m_szEditString[6]))
                {
                    uint dwInputType = m_Attribute.GetDevInputTypeValue(m_szEditString[6]);
                    if (0 == dwInputType)
                    {
                        // Assign by number of points
                        if (!string.IsNullOrEmpty(m_szEditString[7])
                            && !string.IsNullOrEmpty(m_szEditString[9]))
                        {
                            return true;
                        }

                    }
                    else if (1 == dwInputType)
                    {
                        // assign BottomDevNo
                        if (!string.IsNullOrEmpty(m_szEditString[7]))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // None or RemoteHeadDeviceTransfer
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Gets the data of the specified column.
        /// </summary>
        /// <param name="iCol">Specify column</param>
        /// <returns>Value of specified column</returns>
        public string GetCompliteString(int iCol)
        {
            // Returns the stored cell as it is, which after SetData may be a normalized or
            // recomputed value rather than what was typed; an index outside the row throws.
            return m_szEditString[iCol];
        }
        /// <summary>
        /// Sibling column change
        /// </summary>
        /// <param name="szInputNo">Input value</param>
        /// <param name="iColType">Change column</param>
        /// <param name="bIsRemoteHeadDeviceTransfer">Remote head device transfer unit flag</param>
        /// <param name="isLSeriesCCLinkUnit">L series CC-Link unit flag</param>
        public void SetData(string szInputNo, int iColType, bool bIsRemoteHeadDeviceTransfer, bool isLSeriesCCLinkUnit)
        {
            // Each case writes the edited cell and then clears and rebuilds the cells that depend
            // on it, so a derived cell that cannot be recomputed is left empty rather than stale.
            // Link-side addresses are parsed and formatted with the device type column, and
            // device-side addresses with the unit column. Column ids not listed fall to the
            // default case and change nothing, not even the edited cell.
            switch (iColType)
            {
                case PartsEditorPropertyCk.COL_TYPE_SHORT:	// Column type type
                    // Changing the type clears every address and count on both sides, because they
                    // were parsed and formatted for the old type.
                    m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT] = szInputNo;				// Dev string
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = "";					// point 
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT] = "";					// Link relay start 
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = "";					// Link relay end
                    m_szEditString[PartsEditorPropertyCk.COL_INPUTTYPE_S] = "";				// Device settings method
                    m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S] = "";				// Unit storing Device
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";				// Device point
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S] = "";						// Device start number
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    // For a remote head device transfer unit, a non-empty type preselects the
                    // second entry of the input-type combo; an emptied type leaves the method
                    // blank.
                    if (bIsRemoteHeadDeviceTransfer && !string.IsNullOrEmpty(szInputNo))           // Refresh Type
                    {
                        m_szEditString[PartsEditorPropertyCk.COL_INPUTTYPE_S] = m_Attribute.WndInfo.stInputTypeCombo[1].szItemName;        // Auto
                    }
                    break;
                case PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT:	// Link relay start Column
                    // The typed start is normalized through GetDevAddrString before any
                    // arithmetic, so later parsing of this cell sees the formatted form.
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], szInputNo);			// Link relay start 
                    // When the flag is false, the start and end are given and the point count is
                    // derived; when it is true, the point count is given and the end is derived.
                    // Example with parsed start 16 and end 31: points = 31 - 16 + 1 = 16.
                    if (!m_bAssignMethod)
                    {
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = "";				// point : clear
                        // point Calculation
                        if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]))
                        {
                            UInt32 dwCalcCcNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT])
                                                 - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) + UIntVal.UINT_1;
                            m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = dwCalcCcNumPoint.ToString();
                        }
                    }
                    else
                    {
                        // Example with parsed start 16 and 16 points: end = 16 + 16 - 1 = 31,
                        // which is then formatted back for the type.
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = "";					// Link relay end
                        // Link relay end Calculation
                        if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                        {
                            UInt32 dwNumPointNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT])
                                                      + m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]) - UIntVal.UINT_1;
                            m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], dwNumPointNo);
                        }
                    }
                    // Device end number Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    // The device end depends on the link point count, so it is rebuilt only after
                    // the link side is settled. The count is converted for the type and then for
                    // the unit, and the end is start + converted count - 1; for example, device
                    // start 100 with 32 converted points gives end 131.
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                    {
                        UInt32 dwAutoNumPoints = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]);
                        UInt32 dwRecvPoint = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwAutoNumPoints);
                        UInt32 dwBtmDevNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + dwRecvPoint - UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwBtmDevNo);
                    }
                    // Device point Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";					// Device point
                    // The device point count is derived from the device end just computed, so this
                    // block must stay after the one above; with start 100 and end 131 it gives 32.
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S]))
                    {
                        UInt32 dwInputAutoNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S])
                                                      - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = dwInputAutoNumPoint.ToString();
                    }
                    break;
                case PartsEditorPropertyCk.COL_NUMPOINTS_SHORT:		// point Column
                    // Here the point count is the input, and the link end is always recomputed
                    // from it whatever the assignment flag says.
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = szInputNo;				// point 
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = "";					// Link relay end
                    // Link relay end Calculation
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                    {
                        UInt32 dwNumPointNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT])
                                                  + m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]) - UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], dwNumPointNo);
                    }
                    // Device end number Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    // This is the same device-side rebuild as in the start-column case, driven by
                    // the new point count.
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                    {
                        UInt32 dwAutoNumPoints = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]);
                        UInt32 dwRecvPoint = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwAutoNumPoints);
                        UInt32 dwBtmDevNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + dwRecvPoint - UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwBtmDevNo);
                    }
                    // Device point Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";					// Device point
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S]))
                    {
                        UInt32 dwInputAutoNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S])
                                                   - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = dwInputAutoNumPoint.ToString();
                    }
                    break;
                case PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT:	// Link relay end Column
                {
                    // A typed link end always recomputes the point count regardless of the
                    // assignment flag, and the device side is then rebuilt from that count.
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], szInputNo);				// Link relay end 

                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = "";					// point : clear
                    // point Calculation
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]))
                    {
                        UInt32 dwCalcCcNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT])
                                                  - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]) + UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = dwCalcCcNumPoint.ToString();
                    }
                    // Device end number Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                    {
                        UInt32 dwAutoNumPoints = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]);
                        UInt32 dwRecvPoint = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwAutoNumPoints);
                        UInt32 dwBtmDevNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + dwRecvPoint - UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwBtmDevNo);
                    }
                    // Device point Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";					// Device point
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S]))
                    {
                        UInt32 dwInputAutoNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S])
                                                     - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = dwInputAutoNumPoint.ToString();
                    }
                }
                break;
                case PartsEditorPropertyCk.COL_INPUTTYPE_S:			// Device settings method Column
                    // Combo id 2 fills the link side from the defaults. The points are the default
                    // send point count converted for the type, the start is the default unit
                    // device number, and the end is start + points - 1; for example, start 0 with
                    // 64 points gives end 63.
                    if (IntVal.INT_2 == m_Attribute.GetDevInputComboID(szInputNo))
                    {
                        UInt32 dwWNumPoint = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_Attribute.DefaultPara.dwSendPoint);  //W points
                        UInt32 dwWTopNo = m_Attribute.DefaultPara.stUnitDevice.dwDevNo;                 //W Top Device No
                        UInt32 dwWBtmNo = dwWTopNo + dwWNumPoint - UIntVal.UINT_1;                      //W Bottom Device No

                        // Refresh Type("Assign by number of points")
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = dwWNumPoint.ToString();        // point 
                        m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], dwWTopNo);       // Link relay start 
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], dwWBtmNo);       // Link relay end

                    }
                    else if (0 == szInputNo.Length)
                    {
                        if ("SB" == m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT] ||
                        "SW" == m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT])
                        {
                            m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT] = "";    // point 
                            if (!isLSeriesCCLinkUnit)
                            {
                                m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT] = "";			// Link relay start 
                            }
                            m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT] = "";				// Link relay end
                        }
                    }
                    // Whichever branch ran, the method is stored and every device-side cell is
                    // cleared, since those cells depend on the method.
                    m_szEditString[PartsEditorPropertyCk.COL_INPUTTYPE_S] = szInputNo;		// Device settings method
                    m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S] = "";						// Unit storing Device
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";				// Device point
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S] = "";					// Device start number
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";					// Device end number
                    break;
                case PartsEditorPropertyCk.COL_INPUTUNIT_S:			// Column units
                    // A new unit changes how device addresses are parsed and formatted, so the
                    // device-side cells are cleared rather than converted; the link-side cells
                    // stay.
                    m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S] = szInputNo;		// Unit storing Device
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";				// point 
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S] = "";						// Device start number
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    break;
                case PartsEditorPropertyCk.COL_TOPDEVNO_S:			// Device start number Column
                    // The start is normalized with the unit column, then the device end and device
                    // points are rebuilt in the same order as above; without a link point count
                    // both stay empty.
                    m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], szInputNo);				// Device start number
                    // Device end number Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = "";						// Device end number
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]))
                    {
                        UInt32 dwAutoNumPoints = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]);
                        UInt32 dwRecvPoint = m_Attribute.GetTransferPointValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwAutoNumPoints);
                        UInt32 dwBtmDevNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + dwRecvPoint - UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S] = m_Attribute.GetDevAddrString(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], dwBtmDevNo);
                    }
                    // Device point Calculation
                    m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = "";						// Device point
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) && !string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S]))
                    {
                        UInt32 dwInputAutoNumPoint = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_S])
                                                 - m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]) + UIntVal.UINT_1;
                        m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT_S] = dwInputAutoNumPoint.ToString();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Range check
        /// </summary>
        /// <param name="szInputVal">Data string</param>
        /// <param name="iColType">Input column</param>
        /// <param name="szReviseUnit">Revision value setting key name</param>
        /// <param name="szReviseValue">Revision value setting key value</param>
        /// <returns>0:No error, other than 0:Error code</returns>
        public uint CheckValidity(string szInputVal, int iColType, ref string szReviseUnit, ref string szReviseValue)
        {
            // The value is written into the row before checking, so it stays in place even when an
            // error code is returned, and NoneSetting then judges the row with this edit included.
            uint dwRet = 0;

            m_szEditString[iColType] = szInputVal;

            // A row that NoneSetting calls blank never yields an error, even if the edited column
            // is one NoneSetting does not look at.
            if (this.NoneSetting)
            {
                return 0;
            }

            switch (iColType)
            {
                case PartsEditorPropertyCk.COL_NUMPOINTS_SHORT:     // point Column
                    // An empty point count is accepted. A non-empty one that fails the attribute's
                    // check for the type returns 7, and szReviseUnit and szReviseValue change only
                    // as that check sets them.
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT]) && !m_Attribute.CheckInputUnit_Point(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_NUMPOINTS_SHORT], ref szReviseUnit, ref szReviseValue))
                    {
                        return 7u;
                    }
                    break;
                case PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT:		// Link relay start Column
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]))
                    {
                        if (!m_Attribute.CheckInputUnit_TopNo(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT], ref szReviseUnit, ref szReviseValue))
                        {
                            return 7u;
                        }

                        // The start is compared with the end only when the flag is false and an
                        // end is present; for example, start 40 with end 31 returns 6, while an
                        // empty end skips the comparison.
                        if (!m_bAssignMethod)
                        {
                            if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]))	// Link relay end equal to or blank
                            {
                                // Check if equal to or greater than link relay end Device No.
                                UInt32 dwTopNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]);	// Link relay start Device No.
                                UInt32 dwBtmNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]);	// Link relay end Device No.
                                if (dwTopNo > dwBtmNo)
                                {
                                    return 6u;
                                }
                            }
                        }
                    }
                    break;
                case PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT:	// Link relay end Column
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]))
                    {
                        if (!m_Attribute.CheckInputUnit_BtmNo(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT], ref szReviseUnit, ref szReviseValue))
                        {
                            return 7u;
                        }

                        // This mirrors the start-column check: with both ends present and the
                        // start above the end, the result is 6.
                        if (!m_bAssignMethod)
                        {
                            if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]))
                            {
                                // Check if equal to or less than link relay end Device No.
                                UInt32 dwTopNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_D_SHORT]);	// Link relay start Device No.
                                UInt32 dwBtmNo = m_Attribute.GetDevAddrValue(m_szEditString[PartsEditorPropertyCk.COL_TYPE_SHORT], m_szEditString[PartsEditorPropertyCk.COL_BTMDEVNO_D_SHORT]);	// Link relay end Device No.

                                if (dwTopNo > dwBtmNo)
                                {
                                    return 6u;
                                }
                            }
                        }
                    }
                    break;
                case PartsEditorPropertyCk.COL_TOPDEVNO_S:			// Device start number Column
                    if (!string.IsNullOrEmpty(m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S]))						// Device start number
                    {
                        // The device start is checked against the unit column, not the type;
                        // device end and device points get no check in this method.
                        if (!m_Attribute.CheckInputUnit_TopNo(m_szEditString[PartsEditorPropertyCk.COL_INPUTUNIT_S], m_szEditString[PartsEditorPropertyCk.COL_TOPDEVNO_S], ref szReviseUnit, ref szReviseValue))
                        {
                            return 7u;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Any column not listed, and any column that passes its checks, yields 0.
            return dwRet;
        }
        #endregion
    }
}
