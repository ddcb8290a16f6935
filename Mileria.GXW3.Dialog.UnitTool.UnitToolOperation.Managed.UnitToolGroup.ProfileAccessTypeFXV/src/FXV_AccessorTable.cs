/*
 * Declares plain value-type records with no logic, pairing integer lists or values with a ushort
 * compareFlag or a result string; ST_RANGE_INFO_MULTIPLE nests inside
 * ST_RANGE_INFO_MULTIPLE_CONDITON, which nests inside ST_MULTIPLECONDITION_RANGE_INFO.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccessTypeFXV
{
    #region ST_RANGE_INFO
    /// <summary>
    /// Both fields are value types, so assigning this struct copies them and changing a copy leaves
    /// the original untouched.
    /// </summary>
    public struct ST_RANGE_INFO
    {
        public int rangeValue;
        public ushort compareFlag;

        public ST_RANGE_INFO(int rangeValue, ushort compareFlg)
        {
            this.rangeValue = rangeValue;
            this.compareFlag = compareFlg;
        }
    }

    #endregion

    #region ST_MULTIPLECONDITION_INFO
    public struct ST_MULTIPLECONDITION_INFO
    {
        /// <summary>
        /// A copy of the struct shares this list, so adding to it through one copy shows in all; a
        /// default-constructed struct leaves it null.
        /// </summary>
        public List<List<int>> multipleConditionsList;
        public string result;

        public ST_MULTIPLECONDITION_INFO(List<List<int>> multipleConditionsList, string result)
        {
            this.multipleConditionsList = multipleConditionsList;
            this.result = result;
        }
    }

    #endregion

    #region ST_RANGE_INFO_MULTIPLE_CONDITON
    public struct ST_RANGE_INFO_MULTIPLE
    {
        public List<List<int>> multipleRangesList;
        public int rangeValue;

        public ST_RANGE_INFO_MULTIPLE(List<List<int>> multipleRangesList,int rangeValue)
        {
            this.multipleRangesList = multipleRangesList;                                        
            this.rangeValue = rangeValue;
        }
    }

    public struct ST_RANGE_INFO_MULTIPLE_CONDITON
    {
        /// <summary>
        /// One compareFlag is stored for the whole list, not one per entry.
        /// </summary>
        public List<ST_RANGE_INFO_MULTIPLE> rangeValue;
        public ushort compareFlag;

        public ST_RANGE_INFO_MULTIPLE_CONDITON(List<ST_RANGE_INFO_MULTIPLE> rangeValue, ushort compareFlag)
        {
            this.rangeValue = rangeValue;
            this.compareFlag = compareFlag;

        } 
    }

    #endregion

    #region ST_MULTIPLECONDITION_RANGE_INFO
    public struct ST_MULTIPLECONDITION_RANGE_INFO
    {
        public List<List<int>> multipleConditionsList;
        public List<ST_RANGE_INFO_MULTIPLE_CONDITON> result;

        /// <summary>
        /// Stores the given lists by reference, without copying or null checks, so later changes by
        /// the caller show here.
        /// </summary>
        public ST_MULTIPLECONDITION_RANGE_INFO(List<List<int>> multipleConditionsList, List<ST_RANGE_INFO_MULTIPLE_CONDITON> result)
        {
            this.multipleConditionsList = multipleConditionsList;
            this.result = result;
        }
    }
    #endregion
}
