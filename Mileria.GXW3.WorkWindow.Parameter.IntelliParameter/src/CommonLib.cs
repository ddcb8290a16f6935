/*
 * Holds the data model for conditional parameter rules. UVALUE stores one parameter value, and
 * Setstring classifies it as numeric or string. ConditionItem holds a single value, a list of
 * ranges, a combo list or an ignore marker, and ConditionResult pairs a list of condition items
 * with a list of result items. IntelliParameterConditionData gathers, under one label, the watched
 * labels and items, the ConditionResult entries and a de-duplicated list of parent items. Every
 * getter returns the internal list itself, so a caller that adds to it or sorts it changes the
 * owning object.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    [DebuggerDisplay("m_Type = {m_Type}, m_i64Value = {m_i64Value}, m_strValue = {m_strValue}")]
    public class UVALUE
    {
        public enum Type : uint
        {
            NA = 0,
            NUMERIC = 1,
            STRING
        };

        public long m_i64Value;
        public string m_strValue;

        /// <summary>
        /// Holds a Type value stored as uint, so every check compares it against a cast such as
        /// (uint)Type.NUMERIC.
        /// </summary>
        public uint m_Type;

        public UVALUE()
        {
            m_i64Value = 0;
            m_strValue = "";
            m_Type = (uint)Type.NA;
        }

        public UVALUE(string val)
            : this()
        {
            Setstring(val);
        }

        public uint GetValueType()
        {
            return m_Type;
        }

        /// <summary>
        /// Keeps the string form in step with the number but leaves m_Type as it was, so a new
        /// UVALUE filled only through Set still reports NA.
        /// </summary>
        public void Set(long iValue)
        {
            m_i64Value = iValue;
            m_strValue = iValue.ToString();
        }

        public long Get()
        {
            return m_i64Value;
        }

        /// <summary>
        /// Tries, in order, a decimal parse, then a hex parse after stripping a leading "0x". For
        /// example, "-5" becomes NUMERIC -5 and "0x1F" becomes NUMERIC 31; anything that fails both
        /// parses stays STRING.
        /// </summary>
        public void Setstring(string strValue)
        {
            m_strValue = strValue;
            m_Type = (uint)Type.STRING; //文字列と断定し、有効な数値の場合に数値に変更する

            if (m_strValue == null)
            {
                m_strValue = "";
            }

            // An empty or null input is kept as STRING with an empty string, and m_i64Value keeps
            // its previous value (0 on a fresh object).
            if (string.IsNullOrEmpty(m_strValue))
            {
                return;
            }

            //10進として解釈できるかどうか
            if (Int64.TryParse(m_strValue, out m_i64Value))
            {
                m_Type = (uint)Type.NUMERIC;
                return; //変換成功したのでreturn
            }

            //0x で始まっていたら、0xを除いて解釈してみる
            if (m_strValue.StartsWith("0x"))
            {
                // The stored string itself loses the prefix, so for input "0x1F" Getstring
                // afterwards returns "1F". Only a lowercase "0x" is stripped.
                m_strValue = m_strValue.Substring("0x".Length);
            }

            // HexNumber accepts bare hex digits with no sign or prefix, so input without "0x" can
            // also turn numeric. For example, "abc" becomes 2748, and sixteen F digits give -1
            // because the digits are read as a 64-bit two's complement value.
            System.Globalization.NumberStyles AmbigousHexSupportedNumStyles = System.Globalization.NumberStyles.HexNumber;

            //10進数として解釈しようとしたが、10進数として解釈できなかった => 16進数表記かどうか
            if (Int64.TryParse(m_strValue, AmbigousHexSupportedNumStyles, null, out m_i64Value))
            {
                m_Type = (uint)Type.NUMERIC;
                return; //変換成功したのでreturn
            }

            // Int64.MinValue marks a non-empty string that neither parse accepted; the type stays
            // STRING.
            m_i64Value = Int64.MinValue;
            return; //それでもダメだったので文字列であることを確定としてreturn
        }

        public string Getstring()
        {
            return m_strValue;
        }
        /// <summary>
        /// Shows the number for NUMERIC and the string for STRING; any other m_Type prints as NA.
        /// </summary>
        public override string ToString()
        {
            string strret = "";

            switch (m_Type)
            {
                case (uint)Type.NUMERIC:
                    strret = string.Format("UVALUE{{Type=NUMERIC,VALUE={0}}}", m_i64Value);
                    break;
                case (uint)Type.STRING:
                    strret = string.Format("UVALUE{{Type=STRING,VALUE={0}}}", m_strValue);
                    break;
                default:
                    strret = string.Format("UVALUE{{Type=NA}}");
                    break;
            }

            return strret;
        }

    }

    public class IntelliParameterConditionData
    {
        private string m_strLabelName;
        public List<string> m_szSectionLabelList;
        private List<string> m_WatchItemLabel;
        private List<IntelliParameterItemData> m_WatchItemDataList;
        private List<ConditionResult> m_ConditionResultList;
        private List<IntelliParameterItemData> m_ParentItemDataList;

        public IntelliParameterConditionData()
        {
            m_strLabelName = string.Empty;
            m_WatchItemLabel = new List<string>();
            m_ConditionResultList = new List<ConditionResult>();
            m_ParentItemDataList = new List<IntelliParameterItemData>();
            m_WatchItemDataList = new List<IntelliParameterItemData>();
            ConditionNumber = 0;
            ResultNumber = 0;
            m_szSectionLabelList = new List<string>();
        }

        public uint ConditionNumber
        {
            get;
            set;
        }

        public uint ResultNumber
        {
            get;
            set;
        }

        public void AddWatchItemData(IntelliParameterItemData itemData)
        {
            m_WatchItemDataList.Add(itemData);
        }

        public List<IntelliParameterItemData> GetWatchItemData()
        {
            return m_WatchItemDataList;
        }

        /// <summary>
        /// Skips an item whose label name and part label both match an existing parent, ignoring
        /// case, so each label pair is kept at most once and the first one added wins.
        /// </summary>
        public void AddParentItemData(IntelliParameterItemData itemData)
        {
            foreach (IntelliParameterItemData val in m_ParentItemDataList)
            {
                if (val.GetLabelName().Equals(itemData.GetLabelName(), StringComparison.OrdinalIgnoreCase)
                    && val.GetPartLabel().Equals(itemData.GetPartLabel(), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }

            if (itemData != null)
            {
                m_ParentItemDataList.Add(itemData);
            }
        }

        public List<IntelliParameterItemData> GetParentItemDataList()
        {
            return m_ParentItemDataList;
        }

        public void SetLabelName(string label)
        {
            m_strLabelName = label;
        }

        public string GetLabelName()
        {
            return m_strLabelName;
        }

        public void AddWatchItemLabel(string label)
        {
            // Null or empty labels are dropped silently.
            if (!(string.IsNullOrEmpty(label)))
            {
                m_WatchItemLabel.Add(label);
            }
        }

        public List<string> GetWatchItemLabel()
        {
            return m_WatchItemLabel;
        }

        public void AddConditionResult(ConditionResult result)
        {
            if (result != null)
            {
                m_ConditionResultList.Add(result);
            }
        }

        public List<ConditionResult> GetConditionResult()
        {
            return m_ConditionResultList;
        }

        public override string ToString()
        {
            string strret = string.Format("m_strLabelName=" + m_strLabelName + ", m_AffectedLabel=" + m_WatchItemLabel?.ToString() + ", m_ConditionResultList=" + m_ConditionResultList?.ToString() + ", m_ParentItemDataList= " + m_ParentItemDataList?.ToString());
            return strret;
        }
    }

    public class ConditionItem
    {
        public enum Type : uint
        {
            NA = 0,
            Value = 1,
            Range,
            Combo,
            Ignore
        }

        /// <summary>
        /// Only the member matching m_Type is meaningful; the setters switch m_Type without
        /// clearing the other members.
        /// </summary>
        private UVALUE m_Value;
        private List<ST_RANGE> m_Range;
        private List<ST_COMBOBOX> m_ComboList = null;

        private uint m_Type;

        public ConditionItem()
        {
            m_Value = new UVALUE();
            m_Range = new List<ST_RANGE>();
            m_ComboList = new List<ST_COMBOBOX>();
            m_Type = (uint)Type.NA;
            Index = 0;
        }

        public uint Index
        {
            get;
            set;
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list show
        /// through GetComboBox.
        /// </summary>
        public void SetComboBox(List<ST_COMBOBOX> comboList)
        {
            m_ComboList = comboList;
            m_Type = (uint)Type.Combo;
        }

        public List<ST_COMBOBOX> GetComboBox()
        {
            return m_ComboList;
        }

        /// <summary>
        /// Replacing null with a new NA UVALUE means GetValue never returns null after this call.
        /// </summary>
        public void SetValue(UVALUE value)
        {
            // 値が無い場合は、タイプをNAにしている。
            if (value == null)
            {
                m_Value = new UVALUE();
                m_Type = (uint)Type.NA;
            }
            else
            {
                m_Value = value;
                m_Type = (uint)Type.Value;
            }
        }

        /// <summary>
        /// Each call appends one more range instead of replacing the list, so an item can carry
        /// several ranges.
        /// </summary>
        public void SetRange(ST_RANGE range)
        {
            m_Range.Add(range);
            m_Type = (uint)Type.Range;
        }

        public UVALUE GetValue()
        {
            return m_Value;
        }

        public List<ST_RANGE> GetRange()
        {
            return m_Range;
        }

        /// <summary>
        /// Reflects whichever setter ran last. For example, SetValue followed by SetIgnore reports
        /// Ignore while GetValue still returns the stored value.
        /// </summary>
        public uint GetItemType()
        {
            return m_Type;
        }
        /// <summary>
        /// A Combo item has no case here, so it prints as "Type=NA".
        /// </summary>
        public override string ToString()
        {
            string strret = "";

            switch (m_Type)
            {
                case (uint)Type.Value:
                    strret = "Type=VALUE,VALUE=" + m_Value?.ToString();
                    break;
                case (uint)Type.Range:
                    strret = "Type=RANGE,VALUE=" + m_Range?.ToString();
                    break;
                case (uint)Type.Ignore:
                    strret = "Type=Ignore";
                    break;
                default:
                    strret = "Type=NA";
                    break;
            }

            return strret;
        }

        public void SetIgnore()
        {
            m_Type = (uint)Type.Ignore;
        }
    }

    /// <summary>
    /// Holds one rule as two lists: the condition items to check and the result items that go with
    /// them. Null items are never added to either list.
    /// </summary>
    public class ConditionResult
    {
        private List<ConditionItem> m_ConditionList;
        private List<ConditionItem> m_ResultList;

        public ConditionResult()
        {
            m_ConditionList = new List<ConditionItem>();
            m_ResultList = new List<ConditionItem>();
        }

        public void AddConditionItem(ConditionItem value)
        {
            if (value != null)
            {
                m_ConditionList.Add(value);
            }
        }

        public List<ConditionItem> GetConditionItem()
        {
            return m_ConditionList;
        }

        public void AddResultItem(ConditionItem value)
        {
            if (value != null)
            {
                m_ResultList.Add(value);
            }
        }

        public List<ConditionItem> GetResultItem()
        {
            return m_ResultList;
        }

        public int GetConditionItemCount()
        {
            return m_ConditionList.Count();
        }

        public void SortConditionItem()
        {
            // Orders items by Index so the lower Index comes first. For example, Index 2 against 5
            // gives 2 - 5, which wraps as uint to 0xFFFFFFFD and casts to int -3, so a sorts
            // before b.
            this.m_ConditionList.Sort(delegate (ConditionItem a, ConditionItem b)
            {
                return (int)(a.Index - b.Index);
            });
        }
    }
}
