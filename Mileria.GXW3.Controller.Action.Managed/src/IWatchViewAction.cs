/*
 * Defines the watch registration service and its data. Add takes a window number, auto and batch
 * registration flags, and a list of ST_AUTO_REGIST_INFO entries, and it returns an Int32 result.
 * Each entry names a label or device by WatchDataKind and element IDs. Positionally,
 * bBatchRegister comes before the list, and bValueChg defaults to false, so callers may omit it.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// ファンクションIWatchViewActionの定義です。
    /// </summary>
    public interface IWatchViewAction : IService, IVersionable {
        /// <summary>
        /// ファンクション。（ウォッチへの登録）</summary>
        /// <param name="WindowNo">参照画面番号</param>
        /// <param name="bAutoRegist">自動登録ONOFF＝true:自動登録、false:新規</param>
        /// <param name="listAutoRegist">遷移元より引き継がれた参照デバイス</param>
        /// <param name="bBatchRegister">一括登録の場合にTRUE</param>
        /// <returns>処理結果</returns>
        Int32 Add(Int32 WindowNo, bool bAutoRegist, bool bBatchRegister, List<ST_AUTO_REGIST_INFO> listAutoRegist, bool bValueChg = false);
    }

    /// <summary>
    /// This is a struct, so reading an element from a List returns a copy, and changing that copy
    /// leaves the list unchanged.
    /// </summary>
    public struct ST_AUTO_REGIST_INFO {
        public WatchDataKind DataKind;
        public UInt64 ElementID;
        public string DataName;
        public UInt64 BodyElementID;
        public Int32 iDispDataType;
    }

    /// <summary>
    /// Numbering starts at 1, so a default ST_AUTO_REGIST_INFO has DataKind 0, which is neither
    /// LABEL nor DEVICE.
    /// </summary>
    public enum WatchDataKind {
        LABEL = 1,
        DEVICE = 2,
    };

    /// <summary>
    /// Codes 0 to 17 are consecutive, and 96 to 99 form a separate block ending with
    /// VarType_Unknown.
    /// </summary>
    public enum WatchDataType {
        VarType_NonType = 0,
        VarType_Bool = 1,
        VarType_Word = 2,
        VarType_Dword = 3,
        VarType_Int = 4,
        VarType_Dint = 5,
        VarType_Real = 6,
        VarType_Lreal = 7,
        VarType_Time = 8,
        VarType_String = 9,
        VarType_WString = 10,
        VarType_Pointer = 11,
        VarType_Timer = 12,
        VarType_Counter = 13,
        VarType_Lcounter = 14,
        VarType_RetentiveTimer = 15,
        VarType_LretentiveTimer = 16,
        VarType_Ltimer = 17,
        VarType_thehour = 96,
        VarType_String_Watch = 97,
        VarType_String_Watch_Unicode = 98,
        VarType_Unknown = 99,
    };
}
