using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// DisplayItemKind -> int
    /// </summary>
    internal static class ConvertDisplayItemKind
    {
        #region フィールド

        /// <summary>変換マップデータ</summary>
        private static readonly List<ConvertMap> mapConvert = new List<ConvertMap> {
            new ConvertMap(DisplayItemKind.IONo,            0),
            new ConvertMap(DisplayItemKind.UnitPoint,    1),
            new ConvertMap(DisplayItemKind.UnitName,    2),
            new ConvertMap(DisplayItemKind.Series,    3),
            new ConvertMap(DisplayItemKind.ErrorStatus,  4),
            new ConvertMap(DisplayItemKind.UnitStructure,    5),
            new ConvertMap(DisplayItemKind.ManagementCPU,  6),
            new ConvertMap(DisplayItemKind.NetStatNo,   7),
            new ConvertMap(DisplayItemKind.NetStatNo2,   8),
            new ConvertMap(DisplayItemKind.NetStatNo3, 9),
            new ConvertMap(DisplayItemKind.IPAddressV4,             10),
            new ConvertMap(DisplayItemKind.IPAddressV6,     11),
            new ConvertMap(DisplayItemKind.IPAddress2V4,   12),
            new ConvertMap(DisplayItemKind.IPAddress2V6,   13),
            new ConvertMap(DisplayItemKind.IPAddress3V4,        14),
            new ConvertMap(DisplayItemKind.Synchronization,             15),
            new ConvertMap(DisplayItemKind.SafeUnitStatus,         16),
            new ConvertMap(DisplayItemKind.FirmwareVersion,         17),
            new ConvertMap(DisplayItemKind.ManufactureInfo,       18),
        };

        #endregion

        #region メソッド

        /// <summary>
        /// DisplayItemKind -> int 変換
        /// </summary>
        /// <param name="eKind">DisplayItemKind種別</param>
        /// <returns>int</returns>
        public static int ToInt(DisplayItemKind eKind)
        {
            // The search is linear over the table and stops at the first match, so a kind listed
            // twice always converts to its first key. A kind not in the table returns 0, which is
            // also the key of Setting, so the caller cannot tell a missing kind from Setting.
            foreach (ConvertMap stMap in mapConvert)
            {
                if (stMap.eKind == eKind)
                {
                    return stMap.iKey;
                }
            }
            // 変換失敗
            return 0;
        }

        /// <summary>
        /// int -> DisplayItemKind 変換
        /// </summary>
        /// <param name="iKind">int種別</param>
        /// <returns>DisplayItemKind</returns>
        public static DisplayItemKind ToEnum(int iKind)
        {
            // The first entry whose key matches wins, so a duplicate key in the table would hide
            // every later kind with that key. Any key not in the table, such as 19 or a negative
            // number, yields DisplayItemKind.Undefined.
            foreach (ConvertMap stMap in mapConvert)
            {
                if (stMap.iKey == iKind)
                {
                    // Round trip holds only while every kind and every key appears once:
                    // ToEnum(ToInt(k)) == k for each listed k, for example 14 maps to PDScanTimer
                    // and back.
                    return stMap.eKind;
                }
            }
            // 変換失敗
            return DisplayItemKind.Undefined;
        }

        #endregion

        #region クラス
        /// <summary>
        /// 変換構造体
        /// </summary>
        private struct ConvertMap
        {
            /// <summary>値1</summary>
            public DisplayItemKind eKind;
            /// <summary>値2</summary>
            public int iKey;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="eKind">値1</param>
            /// <param name="iKey">値2</param>
            public ConvertMap(DisplayItemKind eKind, int iKey)
            {
                // The struct is copied as the list is enumerated, so both fields are set once here
                // and never changed afterwards.
                this.eKind = eKind;
                this.iKey = iKey;
            }
        }

        #endregion
    }
}
