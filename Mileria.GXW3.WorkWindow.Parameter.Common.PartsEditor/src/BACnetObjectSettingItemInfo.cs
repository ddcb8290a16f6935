/*
 * Holds one grid row of BACnet object settings as editable strings and converts them to and from
 * an ST_PARAM_BACNET_OBJECT_SETTING. Set DataCount first, then call InitializeItem: it builds the
 * default strings from the inherited item definitions, copies them as the starting edit values,
 * and overlays any stored setting. Grid edits go through SetValueString, ClearValue_Range and
 * RestoreDefaultValue, and each returns before/after entries for undo. CheckInputNone and TryParse
 * validate the row, RegistEditValue writes it back into a setting struct, and ApplyEditValue
 * clears the modified and error state. The edit, default and error arrays run in parallel, where
 * grid column c maps to index c - 1 and column 0 has no data.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class BACnetObjectSettingItemInfo : BACnetObjectSettingAttribute
    {
        #region public method
        /// <summary>
        /// No arrays are allocated here, so methods that index the value or error arrays fail with
        /// a null reference until InitializeItem has run.
        /// </summary>
        public BACnetObjectSettingItemInfo()
        {
            m_bModified = false;

            m_wSetNo = 0;

            m_dwDataCount = 0;

            m_iDispRow = 0;
        }
        /*************************************************
        Function    :   Modified(プロパティ)
        Description :   変更フラグを取得、セットします。
        Parameter   :   引数-bool    value    変更する値
        Return      :   戻り値-bool         変更フラグ
        Remark      :   
        *************************************************/
        public bool Modified
        {
            get
            {
                return m_bModified;
            }
            set
            {
                m_bModified = value;
            }
        }
        public ushort SetNo
        {
            get
            {
                return m_wSetNo;
            }
            set
            {
                m_wSetNo = value;
            }
        }
        public uint DataCount
        {
            get
            {
                return m_dwDataCount;
            }
            set
            {
                m_dwDataCount = value;
            }
        }
        public int DispRow
        {
            get
            {
                return m_iDispRow;
            }
            set
            {
                m_iDispRow = value;
            }
        }
        /// <summary>
        /// Arrays are sized from m_dwDataCount, so DataCount must be set beforehand, and
        /// WndInfo.stObjectSettingItem must have at least that many entries. The return value is
        /// always true.
        /// </summary>
        public bool InitializeItem(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObject)
        {
            m_szDefaultValue = new string[m_dwDataCount];

            for (int iLoop = 0; iLoop < m_dwDataCount; iLoop++)
            {
                m_szDefaultValue[iLoop] = string.Empty;

                // Item types 8 and 7 store a numeric combo ID as their default, which is turned
                // into the combo's display text. An unparsable ID leaves dwID at 0, so the text
                // for ID 0 is used.
                if ((8u == WndInfo.stObjectSettingItem[iLoop].dwItemType)
                    ||
                    (7u == WndInfo.stObjectSettingItem[iLoop].dwItemType))
                {
                    uint dwID = 0;
                    uint.TryParse(WndInfo.stObjectSettingItem[iLoop].szDefaultValue, out dwID);
                    string szTempValue = GetInputComboString(iLoop, dwID);
                    m_szDefaultValue[iLoop] = szTempValue;
                }
                else
                {
                    m_szDefaultValue[iLoop] = WndInfo.stObjectSettingItem[iLoop].szDefaultValue;
                }
            }

            // Edit values start as the same strings as the defaults, so a new row compares equal
            // to its defaults until a stored setting or an edit changes it.
            m_szEditValue = new string[m_dwDataCount];

            for (int iLoop = 0; iLoop < m_dwDataCount; iLoop++)
            {
                m_szEditValue[iLoop] = string.Empty;

                if ((8u == WndInfo.stObjectSettingItem[iLoop].dwItemType)
                    ||
                    (7u == WndInfo.stObjectSettingItem[iLoop].dwItemType))
                {
                    uint dwID = 0;
                    uint.TryParse(WndInfo.stObjectSettingItem[iLoop].szDefaultValue, out dwID);
                    string szTempValue = GetInputComboString(iLoop, dwID);
                    m_szEditValue[iLoop] = szTempValue;
                }
                else
                {
                    m_szEditValue[iLoop] = WndInfo.stObjectSettingItem[iLoop].szDefaultValue;
                }
            }

            m_bItemError = new bool[m_dwDataCount];

            SetError(false);

            // The stored setting overwrites the default-based edit values and also sets SetNo and
            // BACnetObjectSetType.
            if ((object)stBACnetObject != null)
                GetBACnetObjectSetting(stBACnetObject);

            return true;
        }
        /// <summary>
        /// Column 0 and read-only columns yield an empty string, so the grid never shows stale text
        /// in a locked cell.
        /// </summary>
        public void GetValueString(int iCol, ref string szString)
        {
            szString = string.Empty;

            if (iCol == 0)
            {
                return;
            }

            if (IsReadOnlyCol(iCol) != true)
            {
                int iIndex = iCol - 1;

                szString = m_szEditValue[iIndex];
            }
        }
        /// <summary>
        /// Returns the undo entries for the change, or an empty list when the column is 0, the
        /// combo text is not one of the choices, or the normalized value equals the current one.
        /// </summary>
        public List<EdittingData> SetValueString(int iCol, string szString)
        {
            List<EdittingData> EditDataList = new List<EdittingData>();

            if (iCol == 0)
            {
                return EditDataList;
            }
            string szReviceString = string.Empty;

            // Only the normalized string is used here, because the error code that TryParse
            // returns is not checked. For example, "007" in an unsigned-integer column becomes
            // "7".
            TryParse(szString, iCol, false, ref szReviceString);
            if (IsExistComboSelection(iCol, szString) != true)
            {
                return EditDataList;
            }

            // The snapshot taken before the change lets CreateUndoList find every cell that
            // differs.
            string[] szOldEditValue = new string[m_dwDataCount];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            int iIndex = iCol - 1;

            if (szReviceString != m_szEditValue[iIndex])
            {
                m_szEditValue[iIndex] = szReviceString;

                Modified = true;

                CreateUndoList(szOldEditValue, out EditDataList);
            }
            return EditDataList;
        }
        /// <summary>
        /// Resets each editable, non-default column in the inclusive range to its default. Column
        /// 0, read-only columns and columns already at their defaults are skipped.
        /// </summary>
        public List<EdittingData> ClearValue_Range(int iBeginCol, int iLastCol)
        {
            List<EdittingData> EditDataList = new List<EdittingData>();

            string[] szOldEditValue = new string[m_dwDataCount];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            for (int iLoop = iBeginCol; iLoop <= iLastCol; iLoop++)
            {
                if (iLoop != 0 && IsReadOnlyCol(iLoop) != true && IsDefaultValue(iLoop) != true)
                {
                    Modified = true;

                    int iIndex = iLoop - 1;
                    m_szEditValue[iIndex] = m_szDefaultValue[iIndex];

                    // Column 1 holds the instance number, and the other columns are read-only
                    // while it is empty. Resetting it therefore resets the whole row and ends the
                    // loop, so a range 1..3 with a changed instance number restores every column.
                    if (1 == iLoop)
                    {
                        m_szDefaultValue.CopyTo(m_szEditValue, 0);
                        break;
                    }
                }
            }

            // The list is built even when nothing was reset, and is empty in that case.
            CreateUndoList(szOldEditValue, out EditDataList);

            return EditDataList;
        }

        /// <summary>
        /// Returns an empty list without changing anything when the whole row already matches its
        /// defaults. Otherwise it marks the row modified and copies every default back.
        /// </summary>
        public List<EdittingData> RestoreDefaultValue()
        {
            List<EdittingData> EditDataList = new List<EdittingData>();

            if (IsDefaultValue() == true)
            {
                return EditDataList;
            }

            string[] szOldEditValue = new string[m_dwDataCount];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            Modified = true;

            m_szDefaultValue.CopyTo(m_szEditValue, 0);

            CreateUndoList(szOldEditValue, out EditDataList);

            return EditDataList;
        }
        /// <summary>
        /// Emits one entry per index whose text changed, with Col = index + 1 and Row = DispRow. If
        /// only index 2 changed, a single entry with Col 3 is produced.
        /// </summary>
        private void CreateUndoList(string[] szOldEditValue, out List<EdittingData> EditDataList)
        {
            List<EdittingData> stEdittingDataList = new List<EdittingData>();

            for (int iRowLoop = 1; iRowLoop <= m_dwDataCount; iRowLoop++)
            {
                int iIndex = iRowLoop - 1;

                if (szOldEditValue[iIndex] != m_szEditValue[iIndex])
                {
                    EdittingData stEdto = new EdittingData();

                    stEdto.Col = iRowLoop;
                    stEdto.Row = DispRow;
                    stEdto.BeforeString = szOldEditValue[iIndex];
                    stEdto.AfterString = m_szEditValue[iIndex];

                    stEdittingDataList.Add(stEdto);
                }
            }

            EditDataList = stEdittingDataList;
        }
        /// <summary>
        /// With -1, the whole row is checked, and a row whose instance column is empty counts as
        /// default whatever its other cells hold. With a column number, read-only columns, column 0
        /// included, always count as default.
        /// </summary>
        public bool IsDefaultValue(int iCol = -1)
        {
            bool bResult = true;

            if (-1 == iCol)
            {
                if (string.Empty == m_szEditValue[0])
                {
                    return bResult;
                }

                for (int iLoop = 0; iLoop < m_dwDataCount; iLoop++)
                {
                    string szEdit = m_szEditValue[iLoop];

                    if (m_szDefaultValue[iLoop].Equals(szEdit) != true)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (IsReadOnlyCol(iCol) != true)
                {
                    int iIndex = iCol - 1;

                    string szEdit = m_szEditValue[iIndex];

                    if (m_szDefaultValue[iIndex].Equals(szEdit) != true)
                    {
                        return false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Returns a KindOfError value and writes the normalized text to szReviceString only on
        /// success, so the caller's variable is left as it was on failure. The bMessage argument is
        /// not read.
        /// </summary>
        public uint TryParse(string szString, int iCol, bool bMessage, ref string szReviceString)
        {
            uint dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_NONE;

            if (string.IsNullOrEmpty(szString) != true)
            {
                ushort wInputType = GetInputType(iCol);

                // Valid text is rewritten with uint.ToString, which removes leading zeros and
                // padding.
                if ((ushort)BACnetAttribInputType.INPUT_TYPE_UINT == wInputType)
                {
                    uint dwTemp = 0;
                    if (uint.TryParse(szString, out dwTemp) != true)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_VALUE;
                    }
                    else if (uint.MaxValue < dwTemp)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_VALUE;
                    }

                    if ((uint)KindOfError.KIND_OF_ERROR_NONE == dwErrorKind)
                    {
                        szReviceString = dwTemp.ToString();
                    }
                }
                else if ((ushort)BACnetAttribInputType.INPUT_TYPE_STRING == wInputType)
                {
                    szReviceString = szString;
                }
                else if ((ushort)BACnetAttribInputType.INPUT_TYPE_COMBO == wInputType)
                {
                    // Combo input must match one of the '|'-separated choices exactly, including
                    // case.
                    if (IsExistComboSelection(iCol, szString) != true)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_VALUE;
                    }
                    else
                    {
                        szReviceString = szString;
                    }
                }
                else if ((ushort)BACnetAttribInputType.INPUT_TYPE_FLOAT == wInputType)
                {
                    float fTempValue = 0;
                    if (float.TryParse(szString.ToString(), System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out fTempValue) != true)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_VALUE;
                    }
                    else
                    {
                        // Zero is accepted. Any other value whose magnitude is below 1.175495e-38
                        // is rejected and returns at once, before the text is reformatted.
                        if (0 != fTempValue)
                        {
                            if (!(((float.MinValue <= fTempValue) && (-1.175495e-38F >= fTempValue))
                            || ((1.175495e-38F <= fTempValue) && (float.MaxValue >= fTempValue))
                            ))
                            {
                                dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_VALUE;
                                return dwErrorKind;
                            }
                        }
                        string szTempValue = string.Empty;
                        // Accepted floats are reformatted by ConverFloatToString, so "12.5" is
                        // stored in six-decimal fixed form.
                        if (ConverFloatToString(fTempValue, out szTempValue))
                        {
                            szReviceString = szTempValue;
                        }
                    }
                }
                else
                {
                    // Any other input type is stored upper-cased with the application's current
                    // culture.
                    szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
            }
            else
            {
                // Empty input is an error only in the units-number column: column 5 for
                // Accumulator and column 4 for the analog types. Every other empty cell passes.
                if(BACnetObjectType.BACnet_ObjectType_Accumulator == BACnetObjectSetType)
                {
                    if (5 == iCol)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_DEFAULT_CELL;
                    }
                }
                else if ((BACnetObjectType.BACnet_ObjectType_AnalogInput == BACnetObjectSetType)
                     || (BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
                     || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
                {
                    if (4 == iCol)
                    {
                        dwErrorKind = (uint)KindOfError.KIND_OF_ERROR_DEFAULT_CELL;
                    }
                }
            }

            return dwErrorKind;
        }
        public string GetClipString(int iCol)
        {
            string szString = string.Empty;

            GetValueString(iCol, ref szString);

            return szString;
        }
        /// <summary>
        /// Only the flags are reset. The edit values stay as they are and become the baseline for
        /// later edits.
        /// </summary>
        public bool ApplyEditValue()
        {
            Modified = false;

            SetError(false);

            return true;
        }
        /// <summary>
        /// Column 0 is never editable and column 1, the instance number, always is. Other columns
        /// lock while the instance number is empty or while CheckIsReadOnlyUnitInput locks the
        /// units number.
        /// </summary>
        public bool IsReadOnlyCol(int iCol)
        {
            if (0 == iCol)
            {
                // none
                return true;
            }
            else if (1 == iCol)
            {
                return false;
            }

            if (string.IsNullOrEmpty(m_szEditValue[0]))
            {
                return true;
            }

            if (true == CheckIsReadOnlyUnitInput(iCol))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// When the instance column still matches its default, the struct is left untouched. The
        /// method returns true in every case.
        /// </summary>
        public bool RegistEditValue(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            if (true == IsDefaultValue(1))
            {
                return true;
            }

            SetBACnetObjectSetting(ref stBACnetObjectSetting);

            return true;
        }

        /// <summary>
        /// All error flags are cleared first. Each column that is reported goes to the checker with
        /// NodeID, SetNo and the column number, but no error flag is set here.
        /// </summary>
        public bool CheckInputNone(ref CheckerAccessor checker)
        {
            SetError(false);

            bool bResult = true;

            for (int iLoop = 1; iLoop <= m_dwDataCount; iLoop++)
            {
                if (IsReadOnlyCol(iLoop))
                {
                    continue;
                }

                if (IsDefaultValue(iLoop) != true)
                {
                    // A cell that was changed from its default to empty is reported as a missing
                    // entry.
                    if (string.Empty == m_szEditValue[iLoop - 1])
                    {
                        checker.MakeUIError((uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, NodeID, SetNo, (uint)iLoop);
                        bResult = false;
                    }
                }
                else
                {
                    // A cell still at its default is reported only in the units-number column, and
                    // only when its default is empty, which matches the columns TryParse treats as
                    // required.
                    if (BACnetObjectType.BACnet_ObjectType_Accumulator == BACnetObjectSetType)
                    {
                        if (5 == iLoop && string.Empty == m_szEditValue[iLoop - 1])
                        {
                            checker.MakeUIError((uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, NodeID, SetNo, (uint)iLoop);
                            bResult = false;
                        }
                    }
                    else if ((BACnetObjectType.BACnet_ObjectType_AnalogInput == BACnetObjectSetType)
                         || (BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
                         || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
                    {
                        if (4 == iLoop && string.Empty == m_szEditValue[iLoop - 1])
                        {
                            checker.MakeUIError((uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow, NodeID, SetNo, (uint)iLoop);
                            bResult = false;
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// With -1, the result is true if any column has its error flag set. Column 0 never reports
        /// an error, and other columns read index iCol - 1.
        /// </summary>
        public bool IsError(int iCol = -1)
        {
            if (-1 == iCol)
            {
                // 1つでもエラーがあれば、エラーと判定する
                for (int iLoop = 0; iLoop < m_dwDataCount; iLoop++)
                {
                    if (m_bItemError[iLoop])
                    {
                        return true;
                    }
                }

                return false;
            }

            if (iCol == 0)
            {
                return false;
            }

            return m_bItemError[iCol - 1];
        }
        /// <summary>
        /// With -1, every column's flag is set to value. Column 0 is ignored, and other columns set
        /// index iCol - 1.
        /// </summary>
        public void SetError(bool value, int iCol = -1)
        {
            if (-1 == iCol)
            {
                for (int iLoop = 0; iLoop < m_dwDataCount; iLoop++)
                {
                    m_bItemError[iLoop] = value;
                }
            }
            else
            {
                if (iCol == 0)
                {
                    return;
                }
                int iIndex = iCol - 1;

                m_bItemError[iIndex] = value;
            }

        }
        #endregion
        #region private method
        /// <summary>
        /// Any column that is not a combo passes without a check. For a combo, the selection string
        /// is split on '|' and must contain szCheckString exactly.
        /// </summary>
        private bool IsExistComboSelection(int iCol, string szCheckString)
        {
            if ((ushort)BACnetAttribInputType.INPUT_TYPE_COMBO != GetInputType(iCol))
            {
                return true;
            }

            string szSelection = GetComboSelection(iCol);

            string[] szResult = szSelection.Split('|');

            foreach (string sz in szResult)
            {
                if (sz.Equals(szCheckString))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the type, set number, instance number and name, then fills only the sub-struct
        /// for the current object type. Any other type writes just the common fields, and an
        /// instance number that does not parse is stored as 0.
        /// </summary>
        private void SetBACnetObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            stBACnetObjectSetting.dwBACnetObjectType = BACnetObjectSetType;
            stBACnetObjectSetting.wSetNo = m_wSetNo;

            uint dwID = 0;
            uint.TryParse(m_szEditValue[0], out dwID);
            stBACnetObjectSetting.dwInstanceNo = dwID;
            stBACnetObjectSetting.szObjectName = m_szEditValue[1];

            if (BACnetObjectType.BACnet_ObjectType_Accumulator == BACnetObjectSetType)
            {
                SetBACnetAccumulatorObjectSetting(ref stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_AnalogInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
            {
                SetBACnetAnalogObjectSetting(ref stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_BinaryInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_BinaryOutput == BACnetObjectSetType))
            {
                SetBACnetBinaryObjectSetting(ref stBACnetObjectSetting);
            }
            else if (BACnetObjectType.BACnet_ObjectType_BinaryValue == BACnetObjectSetType)
            {
                SetBACnetBinaryValueObjectSetting(ref stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_MultistateInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_MultistateOutput == BACnetObjectSetType))
            {
                SetBACnetMultistateObjectSetting(ref stBACnetObjectSetting);
            }
        }
        /// <summary>
        /// Accumulator layout: index 2 scale, 3 units selection, 4 units number, 5 maximum present
        /// value.
        /// </summary>
        private void SetBACnetAccumulatorObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;
            uint.TryParse(m_szEditValue[2], out dwID);
            stBACnetObjectSetting.stAccumulatorObjectSetting.dwScale = dwID;

            dwID = GetInputComboID(3, m_szEditValue[3]);
            stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnitsSelect = dwID;
            // The units number applies only when the selection ID is 10. For any other ID the edit
            // value itself is cleared, so the struct gets 0 and the cell shows empty afterwards.
            if (10 != stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnitsSelect)
            {
                m_szEditValue[4] = string.Empty;
            }

            uint.TryParse(m_szEditValue[4], out dwID);
            stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnits = dwID;

            uint.TryParse(m_szEditValue[5], out dwID);
            stBACnetObjectSetting.stAccumulatorObjectSetting.dwMaxPresValue = dwID;
        }

        /// <summary>
        /// Analog layout: index 2 units selection and 3 units number. Index 4, the relinquish
        /// default, is used only by outputs and values.
        /// </summary>
        private void SetBACnetAnalogObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            dwID = GetInputComboID(2, m_szEditValue[2]);
            stBACnetObjectSetting.stAnalogObjectSetting.dwUnitsSelect = dwID;
            // As with the accumulator, a selection ID other than 10 clears the units-number edit
            // value, so 0 is stored.
            if (10 != stBACnetObjectSetting.stAnalogObjectSetting.dwUnitsSelect)
            {
                m_szEditValue[3] = string.Empty;
            }

            uint.TryParse(m_szEditValue[3], out dwID);
            stBACnetObjectSetting.stAnalogObjectSetting.dwUnits = dwID;

            if ((BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
              || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
            {
                float fValue = 0;
                // This parses with NumberFormat.DefaultInfo, the same format the display text
                // uses.
                float.TryParse(m_szEditValue[4], System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out fValue);
                stBACnetObjectSetting.stAnalogObjectSetting.fRelinquishDefault = fValue;
            }
        }

        /// <summary>
        /// Binary input and output layout: index 2 polarity combo, 3 inactive text, 4 active text.
        /// Outputs add the minimum off time, the minimum on time and the relinquish-default combo
        /// at indices 5 to 7.
        /// </summary>
        private void SetBACnetBinaryObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            dwID = GetInputComboID(2, m_szEditValue[2]);
            // The combo ID is narrowed to ushort, so IDs above 65535 would lose their high bits.
            stBACnetObjectSetting.stBinaryObjectSetting.wPolarity = (ushort)dwID;
            stBACnetObjectSetting.stBinaryObjectSetting.szInactiveText = m_szEditValue[3];
            stBACnetObjectSetting.stBinaryObjectSetting.szActiveText = m_szEditValue[4];
            if (BACnetObjectType.BACnet_ObjectType_BinaryOutput == BACnetObjectSetType)
            {
                uint.TryParse(m_szEditValue[5], out dwID);
                stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOffTime = dwID;

                uint.TryParse(m_szEditValue[6], out dwID);
                stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOnTime = dwID;

                dwID = GetInputComboID(7, m_szEditValue[7]);
                stBACnetObjectSetting.stBinaryObjectSetting.wRelinquishDefault = (ushort)dwID;
            }
        }
        /// <summary>
        /// Binary value has no polarity column, so its fields sit one index lower than the binary
        /// output layout, from 2 to 6.
        /// </summary>
        private void SetBACnetBinaryValueObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            stBACnetObjectSetting.stBinaryObjectSetting.szInactiveText = m_szEditValue[2];
            stBACnetObjectSetting.stBinaryObjectSetting.szActiveText = m_szEditValue[3];

            uint.TryParse(m_szEditValue[4], out dwID);
            stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOffTime = dwID;

            uint.TryParse(m_szEditValue[5], out dwID);
            stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOnTime = dwID;

            dwID = GetInputComboID(6, m_szEditValue[6]);
            stBACnetObjectSetting.stBinaryObjectSetting.wRelinquishDefault = (ushort)dwID;
        }
        /// <summary>
        /// Multistate layout: index 2 number of states and 3 state text. Index 4, the relinquish
        /// default, is written only for outputs.
        /// </summary>
        private void SetBACnetMultistateObjectSetting(ref ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            uint.TryParse(m_szEditValue[2], out dwID);
            stBACnetObjectSetting.stMultistateObjectSetting.dwNumberOfStates = dwID;
            stBACnetObjectSetting.stMultistateObjectSetting.szStateText = m_szEditValue[3];
            if (BACnetObjectType.BACnet_ObjectType_MultistateOutput == BACnetObjectSetType)
            {
                uint.TryParse(m_szEditValue[4], out dwID);
                stBACnetObjectSetting.stMultistateObjectSetting.dwRelinquishDefault = dwID;
            }
        }
        /// <summary>
        /// Mirrors SetBACnetObjectSetting index for index, turning numbers into text and combo IDs
        /// into their display strings. Indices that the object type does not use keep their default
        /// text.
        /// </summary>
        private void GetBACnetObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            m_wSetNo = stBACnetObjectSetting.wSetNo;
            BACnetObjectSetType = stBACnetObjectSetting.dwBACnetObjectType;
            uint dwID = 0;
            dwID = stBACnetObjectSetting.dwInstanceNo;
            m_szEditValue[0] = dwID.ToString();
            m_szEditValue[1] = stBACnetObjectSetting.szObjectName;

            if (BACnetObjectType.BACnet_ObjectType_Accumulator == BACnetObjectSetType)
            {
                GetBACnetAccumulatorObjectSetting(stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_AnalogInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
            {
                GetBACnetAnalogObjectSetting(stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_BinaryInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_BinaryOutput == BACnetObjectSetType))
            {
                GetBACnetBinaryObjectSetting(stBACnetObjectSetting);
            }
            else if (BACnetObjectType.BACnet_ObjectType_BinaryValue == BACnetObjectSetType)
            {
                GetBACnetBinaryValueObjectSetting(stBACnetObjectSetting);
            }
            else if ((BACnetObjectType.BACnet_ObjectType_MultistateInput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_MultistateOutput == BACnetObjectSetType))
            {
                GetBACnetMultistateObjectSetting(stBACnetObjectSetting);
            }
        }
        private void GetBACnetAccumulatorObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            dwID = stBACnetObjectSetting.stAccumulatorObjectSetting.dwScale;
            m_szEditValue[2] = dwID.ToString();

            dwID = stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnitsSelect;
            string szString = string.Empty;
            szString = GetInputComboString(3, dwID);
            m_szEditValue[3] = szString;

            // 0xa is the same selection ID 10 that unlocks the units number. For any other
            // selection the cell is shown empty.
            if (0xa == stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnitsSelect)
            {
                dwID = stBACnetObjectSetting.stAccumulatorObjectSetting.dwUnits;
                m_szEditValue[4] = dwID.ToString();
            }
            else
            {
                m_szEditValue[4] = string.Empty;
            }

            dwID = stBACnetObjectSetting.stAccumulatorObjectSetting.dwMaxPresValue;
            m_szEditValue[5] = dwID.ToString();
        }
        private void GetBACnetAnalogObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            dwID = stBACnetObjectSetting.stAnalogObjectSetting.dwUnitsSelect;

            string szString = string.Empty;
            szString = GetInputComboString(2, dwID);
            m_szEditValue[2] = szString;

            if (10 == stBACnetObjectSetting.stAnalogObjectSetting.dwUnitsSelect)
            {
                dwID = stBACnetObjectSetting.stAnalogObjectSetting.dwUnits;
                m_szEditValue[3] = dwID.ToString();
            }
            else
            {
                m_szEditValue[3] = string.Empty;
            }

            if ((BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
              || (BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType))
            {
                string szTempString = string.Empty;
                // If the type is not an output or a value, index 4 keeps its default text.
                if (ConverFloatToString(stBACnetObjectSetting.stAnalogObjectSetting.fRelinquishDefault, out szTempString))
                {
                    m_szEditValue[4] = szTempString;
                }
            }
        }
        private void GetBACnetBinaryObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;

            string szString = string.Empty;

            dwID = stBACnetObjectSetting.stBinaryObjectSetting.wPolarity;
            szString = GetInputComboString(2, dwID);
            m_szEditValue[2] = szString;

            m_szEditValue[3] = stBACnetObjectSetting.stBinaryObjectSetting.szInactiveText;

            m_szEditValue[4] = stBACnetObjectSetting.stBinaryObjectSetting.szActiveText;

            if (BACnetObjectType.BACnet_ObjectType_BinaryOutput == BACnetObjectSetType)
            {
                dwID = stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOffTime;
                m_szEditValue[5] = dwID.ToString();

                dwID = stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOnTime;
                m_szEditValue[6] = dwID.ToString();

                dwID = stBACnetObjectSetting.stBinaryObjectSetting.wRelinquishDefault;
                szString = GetInputComboString(7, dwID);
                m_szEditValue[7] = szString;
            }
        }
        private void GetBACnetBinaryValueObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            m_szEditValue[2] = stBACnetObjectSetting.stBinaryObjectSetting.szInactiveText;

            m_szEditValue[3] = stBACnetObjectSetting.stBinaryObjectSetting.szActiveText;

            uint dwID = 0;
            dwID = stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOffTime;
            m_szEditValue[4] = dwID.ToString();

            dwID = stBACnetObjectSetting.stBinaryObjectSetting.dwMinimumOnTime;
            m_szEditValue[5] = dwID.ToString();

            dwID = stBACnetObjectSetting.stBinaryObjectSetting.wRelinquishDefault;
            string szString = GetInputComboString(6, dwID);
            m_szEditValue[6] = szString;
        }
        private void GetBACnetMultistateObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stBACnetObjectSetting)
        {
            uint dwID = 0;
            dwID = stBACnetObjectSetting.stMultistateObjectSetting.dwNumberOfStates;
            m_szEditValue[2] = dwID.ToString();

            m_szEditValue[3] = stBACnetObjectSetting.stMultistateObjectSetting.szStateText;

            if (BACnetObjectType.BACnet_ObjectType_MultistateOutput == BACnetObjectSetType)
            {
                dwID = stBACnetObjectSetting.stMultistateObjectSetting.dwRelinquishDefault;
                m_szEditValue[4] = dwID.ToString();
            }
        }
        /// <summary>
        /// The units-number cell (index 4 for Accumulator, index 3 for the analog types) is locked
        /// unless the units-selection cell shows the display text of combo ID 10. Every other
        /// column returns false.
        /// </summary>
        private bool CheckIsReadOnlyUnitInput(int iCol)
        {
            bool bResult = false;

            int iIndex = iCol - 1;
            string szString = string.Empty;

            if (BACnetObjectType.BACnet_ObjectType_Accumulator == BACnetObjectSetType)
            {
                if (4 == iIndex)
                {
                    szString = GetInputComboString(3, 10);
                    if (szString.Equals(m_szEditValue[3]) != true)
                    {
                        bResult = true;
                    }
                }
            }
            else if ((BACnetObjectType.BACnet_ObjectType_AnalogValue == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogOutput == BACnetObjectSetType)
                  || (BACnetObjectType.BACnet_ObjectType_AnalogInput == BACnetObjectSetType))
            {
                if (3 == iIndex)
                {
                    szString = GetInputComboString(2, 10);
                    if (szString.Equals(m_szEditValue[2]) != true)
                    {
                        bResult = true;
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// Zero, or a magnitude strictly between 0.0001 and 100000, is written with six decimals
        /// ("F6"). Anything else is written in exponent form ("E6"), so 250000 becomes
        /// 2.500000E+005 when the format's decimal separator is a point. The method always returns
        /// true.
        /// </summary>
        private bool ConverFloatToString(float fValue, out string szString)
        {
            szString = string.Empty;
            if ((fValue == 0)
                || ((0.0001 < fValue) && (fValue < 100000))
                || ((-0.0001 > fValue) && (fValue > -100000)))
            {
                szString = fValue.ToString("F6", NumberFormat.DefaultInfo);
            }
            else
            {
                szString = fValue.ToString("E6", NumberFormat.DefaultInfo);
            }
            return true;
        }
        #endregion

        // 編集中の変更フラグ
        bool m_bModified;
        /// <summary>
        /// The set number is copied in from the stored setting and written back by RegistEditValue.
        /// </summary>
        ushort m_wSetNo;
        /// <summary>
        /// The grid row that is stamped into every undo entry.
        /// </summary>
        int m_iDispRow;

        /// <summary>
        /// Current cell text, where index c - 1 belongs to grid column c.
        /// </summary>
        string[] m_szEditValue;

        /// <summary>
        /// Per-column error flags, allocated in InitializeItem and indexed like the edit values.
        /// </summary>
        bool[] m_bItemError;
        /// <summary>
        /// Default cell text. Clearing and restoring copy from here, and IsDefaultValue compares
        /// against it.
        /// </summary>
        string[] m_szDefaultValue;

        /// <summary>
        /// The number of data columns. It sizes all three arrays and bounds every loop.
        /// </summary>
        uint m_dwDataCount;
    }
}
