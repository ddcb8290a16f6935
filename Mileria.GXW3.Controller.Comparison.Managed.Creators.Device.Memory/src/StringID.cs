/*
 * Names the string-table IDs this assembly uses for list column captions and user alert messages,
 * as GXW3StringID constants.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory
{
     /// <summary>
     /// Declared in the same namespace as the abstractions, so their unqualified StringID binds to
     /// this class ahead of the imported common one. That is why common IDs are written with their
     /// full namespace.
     /// </summary>
     class StringID
    {
        // Comparison AB-Summary.xml の StringIDとあわせる
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT = (GXW3StringID)10011;
        /// <summary>
        /// Captions 10011 to 10017 feed GetColumnHeaders and the header lists built in Initialize.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO = (GXW3StringID)10012;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_CODE = (GXW3StringID)10013;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEVICENAME = (GXW3StringID)10014;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC = (GXW3StringID)10015;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST = (GXW3StringID)10016;
        public const GXW3StringID IDS_COMPARISON_SUMMARY_COLUMN_REMARK = (GXW3StringID)10017;
        /// <summary>
        /// Shown as the status label when the compare status is -1.
        /// </summary>
        public const GXW3StringID IDS_MSG_OVERCOMPARELIST = (GXW3StringID)50000;    // ユーザーアラートメッセージ
        public const GXW3StringID IDS_MSG_CANTJUMP = (GXW3StringID)50001;    // ユーザーアラートメッセージ
        public const GXW3StringID IDS_MSG_ONLYSINGLEROW = (GXW3StringID)50002;    // ユーザーアラートメッセージ
        public const GXW3StringID IDS_MSG_CANTJUMP_NODATA = (GXW3StringID)50003;    // ユーザーアラートメッセージ

        // The common ID this assembly names through its own StringID: the string table's ID of the same name.
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
    }
}
