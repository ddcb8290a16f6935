using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using System;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public class IntelliParameterItemData
    {

        public uint m_dwItemID;	// The ID for identifying the System Configruation
        public int RowIndex
        {
            get { return m_iRowIndex; }
            set { m_iRowIndex = value; }
        }
        public uint m_dwCategoryID;	// Category ID
        private string m_strLabelName;	// System Configuration Label Name
        private string m_strParameterName;	// Parameter Name (256 single-byte character codes)
        private string m_strDataType;   // Data type
        public uint m_dwDataSize;	// Data size (bytes)
        /// <summary>
        /// Returned by GetDataSize when the channel is invalid or has no data.
        /// </summary>
        public const uint UndefinedDataSize = 0;	//m_dwDataSize undefined value

        public const string SzKeyDelimiter = ".";	// Key delimiter character

        private string m_strCategoryName;	//< Category name ex.Alarm setting

        private string m_strPartLabel;	//< Part name ex. Common

        private string m_blockLabel;//< Block label ex. IOModule

        private string m_SectionLabel;        //< Section label

        private SpecialCheckPatternKind m_SpecialCheckPattern;	//< Special check pattern switch

        private List<IntelliParameterChannelData> m_IntelliChannelData;
        private Dictionary<uint, List<IntelliParameterConditionData>> m_ConditionDataDic;//Export condition

        private List<IntelliParameterItemData> m_EffectItemList;    //< Item List it refers to.
        private List<IntelliParameterItemData> m_AffedtedItemList; //< Item List refered by others.

        /// <summary>
        /// Display flag.
        /// </summary>
        private bool m_DisplayFlag;	//表示フラグ

        public ushort wGroupID;
        public uint dwEditorTypeID;

        private string m_strTableName;

        private int m_iRowIndex; //the row index in the table

        private Dictionary<UIAttributeIndex, string> m_mapUIAttribute;   //UI Attribute 
        public enum UIAttributeIndex
        {
            WindowNo = 0,
            DisplayOrder = 1,
            AttributeInfo = 2,
            End = 3
        }

        private List<IntelliParameterItemData> m_listSetDefaultItem;   // Parameter list in  IP update

        public IntelliParameterItemData()
        {
            m_dwItemID = 0;
            m_strLabelName = string.Empty;
            m_strParameterName = string.Empty;
            m_strDataType = string.Empty;
            m_strCategoryName = string.Empty;
            m_strPartLabel = string.Empty;
            m_blockLabel = string.Empty;
            m_SectionLabel = string.Empty;
            m_SpecialCheckPattern = SpecialCheckPatternKind.Normal;
            m_IntelliChannelData = new List<IntelliParameterChannelData>();
            m_ConditionDataDic = new Dictionary<uint, List<IntelliParameterConditionData>>();
            m_EffectItemList = new List<IntelliParameterItemData>();
            m_AffedtedItemList = new List<IntelliParameterItemData>();
            m_DisplayFlag = true;

            m_strTableName = string.Empty;
            m_mapUIAttribute = new Dictionary<UIAttributeIndex, string>();
            m_listSetDefaultItem = new List<IntelliParameterItemData>();
            m_iRowIndex = 0;
        }

        public string GetTableName()
        {
            return m_strTableName;
        }

        public void SetTableName(string argTableName)
        {
            m_strTableName = argTableName;
        }

        /// <summary>
        /// Get display flag.
        /// </summary>
        /// <returns>Whether to display on the screen.</returns>
        public bool GetDisplayFlag()
        {
            return m_DisplayFlag;
        }

        /// <summary>
        /// Set display flag.
        /// </summary>
        /// <param name="bDisplayFlag">The display flag</param>
        public void SetDisplayFlag(bool bDisplayFlag)
        {
            m_DisplayFlag = bDisplayFlag;
        }

        /// <summary>
        /// Set label name.
        /// </summary>
        /// <param name="strLabelName">label name</param>
        /// <returns>Whether successed to set.</returns>
        public bool SetLabelName(string strLabelName)
        {
            // Null or empty labels are rejected and the previous label is kept, so a new item's
            // label stays empty until a non-empty one is set.
            if (string.IsNullOrEmpty(strLabelName))
            {
                return false;
            }
            m_strLabelName = strLabelName;
            return true;
        }

        /// <summary>
        /// Get label name.
        /// </summary>
        /// <returns>The value of label name configured.</returns>
        public string GetLabelName()
        {
            return m_strLabelName;
        }

        /// <summary>
        /// Set parameter name.
        /// </summary>
        /// <param name="strParameterName">Parameter name</param>
        /// <returns>Whether successed to set.</returns>
        public bool SetParameterName(string strParameterName)
        {
            if (string.IsNullOrEmpty(strParameterName))
            {
                return false;
            }
            m_strParameterName = strParameterName;
            return true;
        }

        /// <summary>
        /// Get  parameter name.
        /// </summary>
        /// <returns>The value of parameter name configured.</returns>
        public string GetParameterName()
        {
            return m_strParameterName;
        }

        /// <summary>
        /// Set default value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="uDefaultValue">default value</param>
        public bool SetDefaultValue(int iTargetChannel, UVALUE uDefaultValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetDefaultValue(uDefaultValue);
            return true;
        }

        /// <summary>
        /// Get default value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="uDefaultValue">default value</param>
        public bool GetDefaultValue(int iTargetChannel, ref UVALUE uDefaultValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            uDefaultValue = m_IntelliChannelData[iTargetChannel].GetDefaultValue();
            return true;
        }

        /// <summary>
        /// Set whole parameter data type string.
        /// </summary>
        /// <param name="strDataType">whole parameter data type</param>
        public bool SetDataType(string strDataType)
        {
            if (string.IsNullOrEmpty(strDataType))
            {
                return false;
            }
            m_strDataType = strDataType;
            return true;
        }

        /// <summary>
        /// Get whole parameter data type string.
        /// </summary>
        /// <returns>whole parameter data type string</returns>
        public string GetDataType()
        {
            return m_strDataType;
        }

        /// <summary>
        /// Get data size.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="considerEditedStatus">True:returns available data size, false:returns all chanel data size</param>
        /// <returns>the data size</returns>
        public uint GetDataSize(int iTargetChannel, bool considerEditedStatus)
        {
            string strValue = null;
            if (!CheckTargetChannel(iTargetChannel))
            {
                return UndefinedDataSize;
            }
            if (!considerEditedStatus)
            {
                //irrespective of edited status, returns all chanel data size
                return m_dwDataSize;
            }

            // strValue stays null if the lookup fails, which the empty test below treats as no
            // data.
            GetParameterData(iTargetChannel, ref strValue);
            if (!string.IsNullOrEmpty(strValue))
            {
                // available data
                return m_dwDataSize;
            }

            return UndefinedDataSize;
        }

        public void SetDataSize(uint dwDataSize)
        {
            m_dwDataSize = dwDataSize;
        }

        /// <summary>
        /// Set special check pattern.
        /// </summary>
        /// <param name="iCheckPattern">check pattern</param>
        /// <returns>Whether successed to set.</returns>
        public bool SetSpecialCheckPattern(int iCheckPattern)
        {
            if ((int)SpecialCheckPatternKind.Normal != iCheckPattern &&
                (int)SpecialCheckPatternKind.InterruptDeviceCheck != iCheckPattern)
            {
                return false;
            }
            m_SpecialCheckPattern = (SpecialCheckPatternKind)iCheckPattern;
            return true;
        }

        /// <summary>
        /// Get special check pattern.
        /// </summary>
        /// <returns>check pattern</returns>
        public SpecialCheckPatternKind GetSpecialCheckPattern()
        {
            return m_SpecialCheckPattern;
        }

        /// <summary>
        /// Set the parameter guidance.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strGuidance">guidance</param>
        public bool SetGuidance(int iTargetChannel, string strGuidance)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetGuidance(strGuidance);
            return true;
        }

        /// <summary>
        /// Get the parameter guidance.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strGuidance">guidance</param>
        public bool GetGuidance(int iTargetChannel, ref string strGuidance)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            strGuidance = m_IntelliChannelData[iTargetChannel].GetGuidance();
            return true;
        }

        /// <summary>
        /// Create channel data.
        /// </summary>
        /// <param name="ChannelData">channel data</param>
        public void AddChannelData(IntelliParameterChannelData ChannelData)
        {
            IntelliParameterChannelData NewChannel = new IntelliParameterChannelData();
            NewChannel.SetAccessAuthority(ChannelData.GetAccessAuthority());

            // The combo box is set only when the source has one, leaving the new channel's own
            // initial value otherwise.
            if (ChannelData.GetComboBox() != null)
            {
                NewChannel.SetComboBox(ChannelData.GetComboBox());
            }

            NewChannel.SetGuidance(ChannelData.GetGuidance());
            NewChannel.SetDefaultValue(ChannelData.GetDefaultValue());
            NewChannel.SetEngUnit(ChannelData.GetEngUnit());
            NewChannel.SetInputFormat(ChannelData.GetInputFormat());
            NewChannel.SetMinInc(ChannelData.GetMinInc());
            NewChannel.SetParameterData(ChannelData.GetParameterData());
            NewChannel.SetSectionLabel(ChannelData.GetSectionLabel());

            // Ranges are appended one at a time; a null range list adds none.
            List<ST_RANGE> lstRange = ChannelData.GetRangeValue();
            if (lstRange != null)
            {
                foreach (ST_RANGE range in lstRange)
                {
                    NewChannel.AddRangeValue(range);
                }
            }

            m_IntelliChannelData.Add(NewChannel);
        }

        /// <summary>
        /// Copy the display Channel's data in the same parameter from the copy source number to destination (excluding parameter data).
        /// </summary>
        /// <param name="iCopyNum">Copy Channel number.</param>
        /// <param name="iPasteNum">Past Channel number.</param>
        public void CopyChannelDisplayData(int iCopyNum, int iPasteNum)
        {

            // Both indexes are used on the list directly without CheckTargetChannel, so an
            // out-of-range copy or paste channel throws.
            List<IntelliParameterConditionData> conditionData = new List<IntelliParameterConditionData>();

            //Default value
            conditionData = this.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_DEFAULT);
            if (null != conditionData)
            {
                m_IntelliChannelData[iPasteNum].SetDefaultValue(this.m_IntelliChannelData[iCopyNum].GetDefaultValue());
            }

            //Authority
            conditionData = this.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_ACCESS);
            if (null != conditionData)
            {
                m_IntelliChannelData[iPasteNum].
                    SetAccessAuthority(this.m_IntelliChannelData[iCopyNum].GetAccessAuthority());
            }

            //Engunit 
            conditionData = this.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_ENGUNIT);
            if (null != conditionData)
            {
                m_IntelliChannelData[iPasteNum].SetEngUnit(this.m_IntelliChannelData[iCopyNum].GetEngUnit());
            }

            //min inc 
            conditionData = this.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_MIN_INC);
            if (null != conditionData)
            {
                m_IntelliChannelData[iPasteNum].SetMinInc(this.m_IntelliChannelData[iCopyNum].GetMinInc());
            }

            //input format and range and combobox 
            conditionData = this.GetConditionData((uint)IntelliParameterConditionDataType.TYPE_SET_INPUTFORMAT);
            // Input format, combo box and ranges travel together: the destination's ranges are
            // cleared first so the copy replaces them rather than appending to them.
            if (null != conditionData)
            {
                m_IntelliChannelData[iPasteNum].SetInputFormat(this.m_IntelliChannelData[iCopyNum].GetInputFormat());
                m_IntelliChannelData[iPasteNum].SetComboBox(this.m_IntelliChannelData[iCopyNum].GetComboBox());
                m_IntelliChannelData[iPasteNum].ClearRangeValue();
                List<ST_RANGE> lstRange = new List<ST_RANGE>();
                lstRange = this.m_IntelliChannelData[iCopyNum].GetRangeValue();
                if (lstRange != null)
                {
                    foreach (ST_RANGE range in lstRange)
                    {
                        m_IntelliChannelData[iPasteNum].AddRangeValue(range);
                    }
                }
            }
            // Section label and guidance are copied unconditionally, whatever condition data
            // exists.
            m_IntelliChannelData[iPasteNum].SetSectionLabel(this.m_IntelliChannelData[iCopyNum].GetSectionLabel());

            // guidance
            m_IntelliChannelData[iPasteNum].SetGuidance(this.m_IntelliChannelData[iCopyNum].GetGuidance());

        }

        /// <summary>
        /// Set parts name.
        /// </summary>
        /// <param name="strPartLabel">Parts name</param>
        /// <returns>Whether successed to set.</returns>
        public bool SetPartLabel(string strPartLabel)
        {
            if (string.IsNullOrEmpty(strPartLabel))
            {
                return false;
            }
            this.m_strPartLabel = strPartLabel;
            return true;
        }

        /// <summary>
        /// Get parts name.
        /// </summary>
        /// <returns>Parts name</returns>
        public string GetPartLabel()
        {
            return this.m_strPartLabel;
        }

        /// <summary>
        /// Set category name.
        /// </summary>
        /// <param name="strCategoryName">category name</param>
        public void SetCategoryName(string strCategoryName)
        {
            this.m_strCategoryName = strCategoryName;
        }

        /// <summary>
        /// Get category name.
        /// </summary>
        /// <returns>The value of category name configured.</returns>
        public string GetCategoryName()
        {
            return this.m_strCategoryName;
        }

        /// <summary>
        /// Get channel's data count in the whole parameter.
        /// </summary>
        /// <returns>channel's data count in the whole parameter</returns>
        public int GetChannelDataCount()
        {
            return this.m_IntelliChannelData.Count;
        }

        /// <summary>
        /// Set parameter information.
        /// </summary>
        /// <param name="ItemData">parameter information data</param>
        public bool SetAll(IntelliParameterItemData ItemData)
        {
            // Only names, data type, channels and UI attributes are taken; data size, category ID,
            // block and section labels, condition data and the relation lists are left as they
            // were. Always returns true.
            this.m_strPartLabel = ItemData.GetPartLabel();
            this.m_strLabelName = ItemData.GetLabelName();
            this.m_strParameterName = ItemData.GetParameterName();
            this.m_strCategoryName = ItemData.GetCategoryName();
            this.m_strDataType = ItemData.GetDataType();

            this.m_IntelliChannelData = new List<IntelliParameterChannelData>();
            // This object gets its own channel list holding the source's channel entries, so
            // adding or clearing channels on one object leaves the other's list intact.
            this.m_IntelliChannelData.AddRange(ItemData.m_IntelliChannelData);
            // The UI attribute dictionary is shared by reference in the same way, unlike
            // SetUIAttributeAll, which copies entries.
            this.m_mapUIAttribute = ItemData.GetUIAttributeAll();
            return true;
        }

        /// <summary>
        /// Add EffectItem Data.
        /// </summary>
        /// <param name="itemData">effected Item</param>
        public void AddEffectItem(IntelliParameterItemData itemData)
        {
            if (null == itemData)
            {
                return;
            }

            foreach (IntelliParameterItemData item in this.m_EffectItemList)
            {
                // An item counts as already present when both label and part match exactly; the
                // first item added for a label/part pair is the one kept.
                if (item.GetLabelName() == itemData.GetLabelName() && item.GetPartLabel() == itemData.GetPartLabel())
                {
                    return;
                }
            }

            this.m_EffectItemList.Add(itemData);
        }

        /// <summary>
        /// Get EffectItem List.
        /// </summary>
        /// <returns>effected item list</returns>
        public List<IntelliParameterItemData> GetEffectItemList()
        {
            // The live list is returned; items added through it bypass the duplicate check in
            // AddEffectItem.
            return this.m_EffectItemList;
        }

        /// <summary>
        /// Add AffectedItem Data.
        /// </summary>
        /// <param name="itemData">Affected Item.</param>
        public void AddAffectedItem(IntelliParameterItemData itemData)
        {
            if (null == itemData)
            {
                return;
            }

            foreach (IntelliParameterItemData item in this.m_AffedtedItemList)
            {
                // Duplicates are matched by exact label and part name, as in AddEffectItem and
                // AddSetDefaultItem.
                if (item.GetLabelName() == itemData.GetLabelName() && item.GetPartLabel() == itemData.GetPartLabel())
                {
                    return;
                }
            }

            this.m_AffedtedItemList.Add(itemData);
        }

        /// <summary>
        /// Get AffectedItem List.
        /// </summary>
        /// <returns>Affected item list</returns>
        public List<IntelliParameterItemData> GetAffectedItemList()
        {
            return this.m_AffedtedItemList;
        }

        /// <summary>
        /// Set the data block in same part and group.
        /// </summary>
        /// <param name="label">the block label</param>
        public void SetBlockLabel(string label)
        {
            this.m_blockLabel = label;
        }

        /// <summary>
        /// Get the data block in same part and group.
        /// </summary>
        /// <returns>the block label</returns>
        public string GetBlockLabel()
        {
            return this.m_blockLabel;
        }

        /// <summary>
        /// Add Condition Data.
        /// </summary>
        /// <param name="key">export condition type</param>
        /// <param name="conditionData">condition data</param>
        public void AddConditionData(uint key, IntelliParameterConditionData conditionData)
        {
            if (null == conditionData)
            {
                return;
            }
            // The first item for a key creates its list; later ones append, so duplicates under
            // the same key are kept.
            if (false == this.m_ConditionDataDic.ContainsKey(key))
            {
                List<IntelliParameterConditionData> conditionDataTmp = new List<IntelliParameterConditionData>();
                conditionDataTmp.Add(conditionData);
                this.m_ConditionDataDic.Add(key, conditionDataTmp);
            }
            else
            {
                this.m_ConditionDataDic[key].Add(conditionData);
            }
        }

        /// <summary>
        /// Get Condition Data.
        /// </summary>
        /// <returns>condition data all</returns>
        public Dictionary<uint, List<IntelliParameterConditionData>> GetConditionDataAll()
        {
            // The live dictionary is returned, so callers that modify it change this item's
            // conditions.
            return this.m_ConditionDataDic;
        }

        /// <summary>
        /// Get Condition Data.
        /// </summary>
        /// <param name="key">export condition type</param>
        /// <returns>condition data</returns>
        public List<IntelliParameterConditionData> GetConditionData(uint key)
        {
            // Returns null rather than an empty list when no data exists for the key;
            // CopyChannelDisplayData depends on that null to skip a property.
            if (!this.m_ConditionDataDic.ContainsKey(key))
            {
                return null;
            }
            return this.m_ConditionDataDic[key];
        }

        /// <summary>
        /// TargetChannel's CheckValue whether within range or not.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="uCheckValue">specified value</param>
        /// <returns>Whether in range or not.</returns>
        public bool IsRangeValueString(int iTargetChannel, string uCheckValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                // Unlike most accessors, which return false on a bad channel, the string-based
                // checks throw ArgumentException here.
                throw new ArgumentException(StringResource.Instance.GetString(GXW3StringID.E_GXW3_INTELLIPARAMETER_NOT_SUITABLE_CHANNEL_NUMBER), "wTargetChannel");
            }
            UVALUE stCheckValue = new UVALUE(uCheckValue);
            return this.m_IntelliChannelData[iTargetChannel].IsRangeValue(stCheckValue);
        }

        /// <summary>
        /// Whether the CheckValue is default value or not.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="uCheckValue">specified value</param>
        public bool IsDefaultValueString(int iTargetChannel, string uCheckValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                throw new ArgumentException(StringResource.Instance.GetString(GXW3StringID.E_GXW3_INTELLIPARAMETER_NOT_SUITABLE_CHANNEL_NUMBER), "wTargetChannel");
            }

            UVALUE stCheckValue = new UVALUE(uCheckValue);
            UVALUE stDefaultValue = new UVALUE();
            // The return value is ignored; the channel was already validated above, so the lookup
            // succeeds here.
            this.GetDefaultValue(iTargetChannel, ref stDefaultValue);
            if (null == stDefaultValue)
            {
                return false;
            }

            // Values of different UVALUE types never count as equal, even when their text would
            // match.
            if (stCheckValue.m_Type != stDefaultValue.m_Type)
            {
                return false;
            }

            // String-typed values are compared as text; all other types compare the results of
            // Get().
            if (stCheckValue.m_Type == (uint)UVALUE.Type.STRING)
            {
                if (stCheckValue.Getstring() == stDefaultValue.Getstring())
                {
                    return true;
                }
                return false;
            }

            if (stCheckValue.Get() == stDefaultValue.Get())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check wether the item is readonly.
        /// </summary>
        /// <param name="channel">Target channel number.</param>
        /// <returns>Readonly (True:read only, False:edittable)</returns>
        public bool IsReadOnly(int channel)
        {
            //get update target
            if ((this.GetPartLabel() == "AutoRefresh")
                && (!InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(this)))
            {
                bool isUpdatedByOtherItem = false;
                // If the channel is invalid, the flag stays false and the item is reported as
                // editable.
                this.GetUpdateByOtherItem((ushort)channel, ref isUpdatedByOtherItem);
                return isUpdatedByOtherItem;
            }

            //Is the condition applied?

            //get the data of export condition
            AccessAuthority accessAuthority = AccessAuthority.Access_NA;
            // If the channel is invalid, authority stays Access_NA; whether that counts as
            // read-only depends on Access_NA's value against 0 and Access_Read.
            this.GetAccessAuthority((ushort)channel, ref accessAuthority);

            if ((0 == accessAuthority) || (AccessAuthority.Access_Read == accessAuthority))
            {
                //read only targetchannel
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check wether the item refers to the guidance.
        /// </summary>
        /// <param name="channel">Target channel number.</param>
        /// <returns>True:refers to the guidance, False:otherwise</returns>
        public bool IsRefGuidance(int channel)
        {
            if (this.GetPartLabel() == "AutoRefresh")
            {
                AccessAuthority accessAuthority = AccessAuthority.Access_NA;
                this.GetAccessAuthority((ushort)channel, ref accessAuthority);
                InputFormat inputFormat = InputFormat.Format_NA;
                this.GetInputFormat(channel, ref inputFormat);
                if ((0 == accessAuthority) && (inputFormat == InputFormat.Format_NA))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Check wether the item is display ExNote for AutoRefresh.
        /// </summary>
        /// <param name="channel">Target channel number.</param>
        /// <returns>Readonly (True:read only, False:edittable)</returns>
        public bool IsExNoteForAutoRef(int channel)
        {
            //get update target
            if ((this.GetPartLabel() == "AutoRefresh")
                && (!InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(this)))
            {
                bool isUpdatedByOtherItem = false;
                this.GetUpdateByOtherItem((ushort)channel, ref isUpdatedByOtherItem);
                return isUpdatedByOtherItem;
            }

            //Is the condition applied?

            //get the data of export condition
            AccessAuthority accessAuthority = AccessAuthority.Access_NA;
            this.GetAccessAuthority((ushort)channel, ref accessAuthority);

            if ((0 == accessAuthority) || (AccessAuthority.Access_Read == accessAuthority))
            {
                //read only targetchannel
                return true;
            }
            return false;
        }


        /// <summary>
        /// Add TargetChannel's ST_RANGE.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        public bool AddRangeValue(int iTargetChannel, ST_RANGE stParamRange)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            return this.m_IntelliChannelData[iTargetChannel].AddRangeValue(stParamRange);
        }

        /// <summary>
        /// Clear TargetChannel's ST_RANGE.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        public bool ClearRangeValue(int iTargetChannel)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            this.m_IntelliChannelData[iTargetChannel].ClearRangeValue();
            return true;
        }

        /// <summary>
        /// TargetChannel's CheckValue whether within range or not.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="uCheckValue">specified value</param>
        /// <param name="bResult">check Result</param>
        /// <returns>Whether in range or not.</returns>
        public bool IsRangeValue(int iTargetChannel, UVALUE uCheckValue, ref bool bResult)
        {

            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            bResult = this.m_IntelliChannelData[iTargetChannel].IsRangeValue(uCheckValue);
            return true;
        }

        /// <summary>
        /// get TargetChannel's range value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        public bool GetRangeValue(int iTargetChannel, ref List<ST_RANGE> stParamRangeList)
        {

            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            stParamRangeList = this.m_IntelliChannelData[iTargetChannel].GetRangeValue();
            if (stParamRangeList == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set TargetChannel's InputFormat.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iInputFormat">input format</param>
        public bool SetInputFormat(int iTargetChannel, InputFormat iInputFormat)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            this.m_IntelliChannelData[iTargetChannel].SetInputFormat(iInputFormat);
            return true;
        }

        /// <summary>
        /// Get TargetChannel's InputFormat.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iInputFormat">input format</param>
        public bool GetInputFormat(int iTargetChannel, ref InputFormat iInputFormat)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            iInputFormat = m_IntelliChannelData[iTargetChannel].GetInputFormat();
            return true;
        }

        /// <summary>
        /// Set the min increment.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strMinInc">Min inc (key character)</param>
        public bool SetMinInc(int iTargetChannel, string strMinInc)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }

            return this.m_IntelliChannelData[iTargetChannel].SetMinInc(strMinInc);
        }

        /// <summary>
        /// Set TargetChannel's MinInc.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iMinInc">min increment</param>
        public bool SetMinInc(int iTargetChannel, int iMinInc)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            this.m_IntelliChannelData[iTargetChannel].SetMinInc(iMinInc);
            return true;
        }

        /// <summary>
        /// Get TargetChannel's MinInc.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iMinInc">min increment</param>
        public bool GetMinInc(int iTargetChannel, ref int iMinInc)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            iMinInc = m_IntelliChannelData[iTargetChannel].GetMinInc();
            return true;
        }

        /// <summary>
        /// Set TargetChannel's EngUnit.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strEngUnit">engineering unit</param>
        public bool SetEngUnit(int iTargetChannel, string strEngUnit)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            this.m_IntelliChannelData[iTargetChannel].SetEngUnit(strEngUnit);
            return true;
        }

        /// <summary>
        /// Get TargetChannel's EngUnit.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strEngUnit">engineering unit</param>
        public bool GetEngUnit(int iTargetChannel, ref string strEngUnit)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            strEngUnit = m_IntelliChannelData[iTargetChannel].GetEngUnit();
            return true;
        }

        /// <summary>
        /// Set access authority.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strAccessAuthority">access authority</param>
        public bool SetAccessAuthority(int iTargetChannel, string strAccessAuthority)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            return this.m_IntelliChannelData[iTargetChannel].SetAccessAuthority(strAccessAuthority);
        }

        /// <summary>
        /// Set access authority.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iAccessAuthority">access authority</param>
        public bool SetAccessAuthority(int iTargetChannel, AccessAuthority iAccessAuthority)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            return this.m_IntelliChannelData[iTargetChannel].SetAccessAuthority(iAccessAuthority);
        }
        /// <summary>
        /// Get access authority.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iAccessAuthority">access authority</param>
        public bool GetAccessAuthority(int iTargetChannel, ref AccessAuthority iAccessAuthority)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            iAccessAuthority = this.m_IntelliChannelData[iTargetChannel].GetAccessAuthority();
            return true;
        }

        /// <summary>
        /// Set the combo box for entering parameter.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="stComboBoxList">combo box list</param>
        public bool SetComboBox(int iTargetChannel, List<ST_COMBOBOX> stComboBoxList)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetComboBox(stComboBoxList);
            return true;
        }

        /// <summary>
        /// Get the combo box for entering parameter.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="stComboBoxList">combo box list</param>
        public bool GetComboBox(int iTargetChannel, ref List<ST_COMBOBOX> stComboBoxList)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            stComboBoxList = m_IntelliChannelData[iTargetChannel].GetComboBox();
            return true;
        }

        /// <summary>
        /// Get Entity change flag of specified channel.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <returns>true;linked,false:not linked</returns>
        public bool GetLinkEntityItem(int iTargetChannel)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return true;
            }
            // CheckTargetChannel already rejects an empty list, so this test never changes the
            // result.
            if (0 == m_IntelliChannelData.Count)
            {
                return true;
            }
            if (InputFormat.Format_NA == m_IntelliChannelData[iTargetChannel].GetInputFormat())
            {
                return true;
            }
            // Refresh Group Sync行
            if ("AutoRefresh" == this.m_strPartLabel && "_RefreshGroupSync" == this.m_strLabelName)
            {
                return true;
            }

            return m_IntelliChannelData[iTargetChannel].GetLinkEntityItem();
        }

        /// <summary>
        /// Set Entity change flag of specified channel.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        public void SetLinkEntityItem(int iTargetChannel)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return;
            }
            m_IntelliChannelData[iTargetChannel].SetLinkEntityItem();
        }

        /// <summary>
        /// Set the data.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strValue">data</param>
        public bool SetParameterData(int iTargetChannel, string strValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetParameterData(strValue);
            return true;
        }

        /// <summary>
        /// Get the data.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="strValue">data</param>
        public bool GetParameterData(int iTargetChannel, ref string strValue)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }

            strValue = m_IntelliChannelData[iTargetChannel].GetParameterData();
            return true;
        }

        /// <summary>
        /// Every per-channel accessor calls this first, so an out-of-range index yields false (or a
        /// fallback value) instead of an ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        private bool CheckTargetChannel(int iTargetChannel)
        {
            if (m_IntelliChannelData.Count == 0)
            {
                return false;
            }
            // Valid channels are 0 to Count-1; with 3 channels, index 3 fails because 3+1 > 3, and
            // -1 fails the second test. An empty channel list rejects every index, so per-channel
            // getters leave their ref argument unchanged and return false.
            if (iTargetChannel + 1 > this.m_IntelliChannelData.Count || iTargetChannel < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get channel number of Section label.
        /// </summary>
        /// <param name="szSectionLabel">Section label</param>
        public int GetChannelNumForSectionLabel(string szSectionLabel)
        {
            int wIndex;
            for (wIndex = 0; wIndex < this.m_IntelliChannelData.Count; wIndex++)
            {
                if (szSectionLabel == this.m_IntelliChannelData[wIndex].GetSectionLabel())
                {
                    return wIndex;
                }
            }
            wIndex = -1;
            return wIndex;
        }

        /// <summary>
        /// Maintains the Section label.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="szSectionLabel">Section name</param>
        public bool SetSectionLabel(int iTargetChannel, string szSectionLabel)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetSectionLabel(szSectionLabel);
            return true;
        }

        /// <summary>
        /// Fetch the Section label.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="szSectionLabel">Section name</param>
        public bool GetSectionLabel(int iTargetChannel, ref string szSectionLabel)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            szSectionLabel = m_IntelliChannelData[iTargetChannel].GetSectionLabel();
            return true;
        }

        /// <summary>
        /// get the key string.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        public string GetParameterKey(int iTargetChannel)
        {
            if (m_IntelliChannelData.Count == 0)
            {
                return null;
            }
            return m_strPartLabel + SzKeyDelimiter + m_strLabelName + SzKeyDelimiter + iTargetChannel.ToString();
        }

        /// <summary>
        /// Set module specific info.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="stAssignInfo">Module specific info</param>
        public bool SetAssignDetailInfo(int iTargetChannel, ST_INTELLI_DEVICE_DETAIL_INFO stAssignInfo)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetAssignDetailInfo(stAssignInfo);
            return true;
        }

        /// <summary>
        /// Get module specific info.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="stAssignDetailInfo">module specific info</param>
        public bool GetAssignDetailInfo(int iTargetChannel, ref ST_INTELLI_DEVICE_DETAIL_INFO stAssignDetailInfo)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            stAssignDetailInfo = m_IntelliChannelData[iTargetChannel].GetAssignDetailInfo();
            return true;
        }

        /// <summary>
        /// Set the parameter group value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iParamGroup">parameter group</param>
        public bool SetParamGroup(int iTargetChannel, int iParamGroup)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetParamGroup(iParamGroup);
            return true;
        }

        /// <summary>
        /// Get the parameter group value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iParamGroup">parameter group</param>
        public bool GetParamGroup(int iTargetChannel, ref int iParamGroup)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            iParamGroup = m_IntelliChannelData[iTargetChannel].GetParamGroup();
            return true;
        }

        /// <summary>
        /// Set the IsUpdateByOtherItem value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iParamGroup">whether updated by other item</param>
        public bool SetUpdateByOtherItem(int iTargetChannel, bool iParamGroup)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetUpdateByOtherItem(iParamGroup);
            return true;
        }

        /// <summary>
        /// Get the IsUpdateByOtherItem value.
        /// </summary>
        /// <param name="iTargetChannel">target channel number</param>
        /// <param name="iParamGroup">whether updated by other item</param>
        public bool GetUpdateByOtherItem(int iTargetChannel, ref bool iParamGroup)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            iParamGroup = m_IntelliChannelData[iTargetChannel].GetUpdateByOtherItem();
            return true;
        }

        public bool SetSharedBufferMemory(int iTargetChannel, bool sharedFlag )
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            m_IntelliChannelData[iTargetChannel].SetSharedBufferMemory(sharedFlag);
            return true;
        }

        public bool GetSharedBufferMemory(int iTargetChannel, ref bool sharedFlag)
        {
            if (!CheckTargetChannel(iTargetChannel))
            {
                return false;
            }
            sharedFlag = m_IntelliChannelData[iTargetChannel].GetSharedBufferMemory();
            return true;
        }

        public List<string> GetCategoryHierarchyNameList()
        {
            // Splits the label name on backslashes and drops empty pieces, so "A\\B\\" gives ["A",
            // "B"] and an empty label gives an empty list.
            char[] delimits = { '\\' };
            List<string> ListCategoryNames = new List<string>(m_strLabelName.Split(delimits, StringSplitOptions.RemoveEmptyEntries));

            return ListCategoryNames;
        }

        /// <summary>
        /// Maintains the UIAttributeAll.
        /// </summary>
        /// <param name="mapUIAttribute">UI attribute collection</param>
        public bool SetUIAttributeAll(Dictionary<UIAttributeIndex, string> mapUIAttribute)
        {
            // Entries are copied one by one so this object keeps its own dictionary and later
            // changes to the argument do not reach it.
            this.m_mapUIAttribute.Clear();
            // 「mapUIAttribute」をコピーする
            foreach (KeyValuePair<UIAttributeIndex, string> attr in mapUIAttribute)
            {
                this.m_mapUIAttribute.Add(attr.Key, attr.Value);
            }

            return true;
        }

        /// <summary>
        /// Fetch the UIAttributeAll.
        /// </summary>
        /// <returns>UI attribute collection</returns>
        public Dictionary<UIAttributeIndex, string> GetUIAttributeAll()
        {
            return this.m_mapUIAttribute;
        }

        /// <summary>
        /// Maintains the UIAttribute Value.
        /// </summary>
        /// <param name="uIAttributeIndex">the UI attribute index</param>
        /// <param name="szValue">UI attribute value</param>
        /// <returns>Whether the function succeeded?</returns>
        public bool SetUIAttribute(UIAttributeIndex uIAttributeIndex, string szValue)
        {
            // An empty or null AttributeInfo is stored as "0000", matching the value
            // GetUIAttribute returns when the key is absent. Other indexes store the empty or null
            // value as given.
            if (string.IsNullOrEmpty(szValue))
            {
                if (UIAttributeIndex.AttributeInfo == uIAttributeIndex)
                {
                    szValue = "0000";
                }
            }
            // The indexer inserts or overwrites, so setting the same index twice keeps only the
            // last value.
            this.m_mapUIAttribute[uIAttributeIndex] = szValue;
            return true;
        }

        /// <summary>
        /// Fetch the UIAttribute Value.
        /// </summary>
        /// <param name="uIAttributeIndex">the UI attribute index</param>
        /// <returns>UI attribute value</returns>
        public string GetUIAttribute(UIAttributeIndex uIAttributeIndex)
        {
            string value = string.Empty;
            // AttributeInfo falls back to "0000" when unset; any other missing index returns an
            // empty string.
            if (UIAttributeIndex.AttributeInfo == uIAttributeIndex)
            {
                value = "0000";
            }
            if (this.m_mapUIAttribute.ContainsKey(uIAttributeIndex))
            {
                value = this.m_mapUIAttribute[uIAttributeIndex];
            }

            return value;
        }

        /// <summary>
        /// Add SetDefaultItem Data.
        /// </summary>
        /// <param name="itemData">Refresh Item</param>
        public void AddSetDefaultItem(IntelliParameterItemData itemData)
        {
            if (null == itemData)
            {
                return;
            }

            foreach (IntelliParameterItemData item in this.m_listSetDefaultItem)
            {
                // Duplicates are matched by exact label and part name, so the list holds at most
                // one item per label/part pair and later ones are dropped.
                if (item.GetLabelName() == itemData.GetLabelName() && item.GetPartLabel() == itemData.GetPartLabel())
                {
                    return;
                }
            }

            this.m_listSetDefaultItem.Add(itemData);
        }

        /// <summary>
        /// Get SetDefaultItemList.
        /// </summary>
        /// <returns>set default item list</returns>
        public List<IntelliParameterItemData> GetSetDefaultItemList()
        {
            return this.m_listSetDefaultItem;
        }
    }
}
