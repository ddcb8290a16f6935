/*
 * Splits a 16-bit module/function kind value into an upper-byte module part and a lower-byte
 * function part, then combines it with a category ID to give yes/no conditions. Every predicate
 * here is static and keeps no state. NetCCompositionErrorConvert calls them to choose which
 * column-to-combo-index table applies.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetCCompositionCompareKind
    {
        //
        // 条件判定
        //
        public static Boolean CompareModuleKind(UInt16 wModuleFuncKindValue, UInt16 wModuleValue)
        {
            // The module part is masked but not shifted, so wModuleValue must also sit in the
            // upper byte: 0x1004 masks to 0x1000, so only 0x1000 matches it, and passing 0 matches
            // only values below 0x0100.
            if (wModuleValue == (wModuleFuncKindValue & 0xFF00))
            {
                return true;
            }
            return false;
        }
        public static Boolean CompareFuncKind(UInt16 wModuleFuncKindValue, UInt16 wFuncValue)
        {
            // Only the lower byte counts, so for 0x1004 the function part is 4.
            if (wFuncValue == (wModuleFuncKindValue & 0x00FF))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the module part is nonzero and the category is 10;
        /// IsStationInherentSetting gives exactly the opposite result for the same inputs.
        /// </summary>
        public static Boolean IsNetCComposition(UInt16 wModuleFuncKindValue, UInt16 wCategoryID)
        {            
            // IEC以外でCPU動作モード：標準ラダーシステムは特定の項目は非表示にする
            if (NetCCompositionCompareKind.CompareModuleKind(wModuleFuncKindValue, 
                0) == false)                                                                        // IEC
            {
                if (wCategoryID == 10)
                {
                    return false;
                }
            }
            return true;
        }

        public static Boolean IsNetCComposition_CCIEC(UInt16 wModuleFuncKindValue, UInt16 wCategoryID)
        {
            // True exactly when the upper byte of wModuleFuncKindValue is zero.
            if (NetCCompositionCompareKind.CompareModuleKind(wModuleFuncKindValue, 
                0) == true)                                                                         // IEC
            {
                return true;
            }
            return false;
        }
        public static Boolean IsNetCComposition_MNETH(UInt16 wModuleFuncKindValue, UInt16 wCategoryID)
        {            
            // Needs a nonzero module part and category 4, so it can never be true together with
            // IsNetCComposition_CCIEC.
            if (NetCCompositionCompareKind.CompareModuleKind(wModuleFuncKindValue,
                0) == false)                                                                        // IEC
            {
                if (wCategoryID == 4)
                {
                    return true;
                }
            }
            return false;
        }
        public static Boolean IsStationInherentSetting(UInt16 wModuleFuncKindValue, UInt16 wCategoryID)
        {
            if (NetCCompositionCompareKind.CompareModuleKind(wModuleFuncKindValue,
                0) == false)                                                                        // IEC
            {
                if (wCategoryID == 10)
                {
                    return true;
                }
            }
            return false;
        }
        
        public static Boolean IsMasterStation(UInt16 wModuleFuncKindValue)
        {
            // Function parts 0, 2 and 5 all count, so 0x1005 qualifies and 0x1004 does not.
            if (NetCCompositionCompareKind.CompareFuncKind(wModuleFuncKindValue,
                0) == true ||
                NetCCompositionCompareKind.CompareFuncKind(wModuleFuncKindValue,
                2) == true ||
                NetCCompositionCompareKind.CompareFuncKind(wModuleFuncKindValue,
                5) == true)
            {
                return true;
            }
            return false;
        }
    }
}
