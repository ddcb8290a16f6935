/*
 * Supplies fixed option lists by key and reads cell values out of a list of built-in unit array
 * entries. Both readers scan the list in order and take the first entry whose display row and
 * column both match, so later entries at the same position are ignored.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class BuiltInArray
    {
        #region 定数配列取得

        /// <summary>
        /// 定数配列取得
        /// </summary>
        /// <param name="szArrayType"></param>
        /// <returns></returns>
        public static String[] GetConstArray(String szArrayType)
        {
            // Keys are compared by exact, case-sensitive equality; any other key, including null,
            // falls through to return null.
            if ("InputTitleName" == szArrayType)
            {
                // Splits into 16 entries; the literal runs 0 to 7 and then 10 to 17, so 8 and 9
                // are absent.
                return "0|1|2|3|4|5|6|7|10|11|12|13|14|15|16|17".Split("|".ToCharArray());
            }
            else if ("InputAnswerTime" == szArrayType)
            {
                return "1ms|5ms|10ms|20ms|70ms".Split("|".ToCharArray());
            }

            return null;
        }

        #endregion

        #region GetInteger

        /// <summary>
        /// GetInteger
        /// </summary>
        /// <param name="stBuiltInUnitArray"></param>
        /// <param name="iRowNo"></param>
        /// <param name="iColNo"></param>
        /// <returns></returns>
        public static UInt32 GetInteger(List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInUnitArray, int iRowNo, int iColNo)
        {
            UInt32 uiValue = 0;

           
            foreach (ST_PARAM_WNDINFO_BUILTINUNITARRAY stUnitArray in stBuiltInUnitArray)
            {
                if (stUnitArray.iDispRow == iRowNo
                    && stUnitArray.iDispCol == iColNo)
                {
                    // An empty value reads as 0 and a null value also converts to 0, but
                    // non-numeric or negative text makes Convert.ToUInt32 throw.
                    uiValue = Convert.ToUInt32(stUnitArray.szValue == "" ? "0" : stUnitArray.szValue);
                    return uiValue;
                }
            }

            // No matching cell, or an empty list, yields 0, which a caller cannot tell apart from
            // a stored zero.
            return uiValue;
        }
        #endregion

        #region GetString

        /// <summary>
        /// GetString
        /// </summary>
        /// <param name="stBuiltInUnitArray"></param>
        /// <param name="iRowNo"></param>
        /// <param name="iColNo"></param>
        /// <returns></returns>
        public static String GetString(List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> stBuiltInUnitArray, int iRowNo, int iColNo)
        {
            String szValue = "";

            foreach (ST_PARAM_WNDINFO_BUILTINUNITARRAY stUnitArray in stBuiltInUnitArray)
            {
                if (stUnitArray.iDispRow == iRowNo
                    && stUnitArray.iDispCol == iColNo)
                {
                    szValue = stUnitArray.szValue;
                    return szValue;
                }
            }

            // Empty when no cell matches; a matching cell whose value is null returns null
            // instead.
            return szValue;
        }
        #endregion
    }
}
