/*
 * Gathers the string table IDs that the diagram comparison code looks up, as compile-time
 * constants in one internal class. The first groups are plain integers cast to GXW3StringID, so
 * they hold exactly the numbers written here and match the table only while it uses the same
 * numbers. The last group copies members of GXW3StringID and is typed int, so code that expects a
 * GXW3StringID needs a cast back.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    /// <summary>
    /// Holds only constants, which the compiler inlines at each use, so changing a value needs a
    /// rebuild of the code in this assembly that refers to it.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// Column heading IDs for the comparison list run consecutively from 10011 to 10016, and
        /// IDS_COMMON_POU_BODY takes the next number, 10017.
        /// </summary>
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO                   = (GXW3StringID)10011;
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_LINE                 = (GXW3StringID)10012;
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_STEP                 = (GXW3StringID)10013;
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC                  = (GXW3StringID)10014;
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST                 = (GXW3StringID)10015;
        internal const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT               = (GXW3StringID)10016;
        internal const GXW3StringID IDS_COMMON_POU_BODY                             = (GXW3StringID)10017;

        /// <summary>
        /// Result IDs for the comparison list run from 10021 to 10025, one constant for each result
        /// name, from DIFF through UNKNOWN.
        /// </summary>
        internal const GXW3StringID IDS_COMPARISON_LIST_RESULT_DIFF                 = (GXW3StringID)10021;
        internal const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_SRC             = (GXW3StringID)10022;
        internal const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_DEST            = (GXW3StringID)10023;
        internal const GXW3StringID IDS_COMPARISON_LIST_RESULT_COMMON               = (GXW3StringID)10024;
        internal const GXW3StringID IDS_COMPARISON_LIST_RESULT_UNKNOWN              = (GXW3StringID)10025;
        
        /// <summary>
        /// The single status ID is numbered 20000, set apart from the list IDs.
        /// </summary>
        internal const GXW3StringID IDS_STATUS_LEFTNOTCOVERTED                     = (GXW3StringID)20000;

        /// <summary>
        /// Message IDs run from 50000 to 50004, and three of them, going by their names, cover
        /// cases where a jump cannot be made.
        /// </summary>
        internal const GXW3StringID IDS_MSG_CANTJUMP                               = (GXW3StringID)50000;
        internal const GXW3StringID IDS_MSG_ONLYSINGLEROW                          = (GXW3StringID)50001;
        internal const GXW3StringID IDS_MSG_CANTJUMP_NODATA                        = (GXW3StringID)50002;
        internal const GXW3StringID IDS_MSG_CANTCOMPOSE                            = (GXW3StringID)50003;
        internal const GXW3StringID IDS_MSG_CANTJUMP_NO_STEPNO                     = (GXW3StringID)50004;

        // The common IDs this assembly names through its own StringID: the string table's IDs of the same name.
        internal const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        /// <summary>
        /// Each value is converted from the enum member at compile time, so it follows any
        /// renumbering in GXW3StringID after a rebuild.
        /// </summary>
        internal const int IDS_COMMON_COMPARISON_DEST_NOT_CONVERT = (int)GXW3StringID.IDS_COMMON_COMPARISON_DEST_NOT_CONVERT;
        internal const int IDS_COMMON_COMPARISON_DISP_RESULT = (int)GXW3StringID.IDS_COMMON_COMPARISON_DISP_RESULT;
        internal const int IDS_COMMON_COMPARISON_EXECUTION_RESULT = (int)GXW3StringID.IDS_COMMON_COMPARISON_EXECUTION_RESULT;
        internal const int IDS_COMMON_COMPARISON_LIST_COLUMN_LIST_RESULT = (int)GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LIST_RESULT;
        internal const int IDS_COMMON_COMPARISON_PROGRAM_UNMATCH = (int)GXW3StringID.IDS_COMMON_COMPARISON_PROGRAM_UNMATCH;
        internal const int IDS_COMMON_COMPARISON_SRC_NOT_CONVERT = (int)GXW3StringID.IDS_COMMON_COMPARISON_SRC_NOT_CONVERT;
        internal const int IDS_COMMON_COMPARISON_SRC_PROGRAM_NOT_FOUND = (int)GXW3StringID.IDS_COMMON_COMPARISON_SRC_PROGRAM_NOT_FOUND;
        internal const int IDS_COMMON_COMPARISON_STATUS_MESSAGE = (int)GXW3StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE;
        internal const int IDS_COMMON_MSG_EXCEPTION = (int)GXW3StringID.IDS_COMMON_MSG_EXCEPTION;
        internal const int IDS_COMMON_MSG_TALDERO_SHOWING_DIALOG = (int)GXW3StringID.IDS_COMMON_MSG_TALDERO_SHOWING_DIALOG;
        internal const int IDS_COMMON_MSG_TALDERO_START_ERROR = (int)GXW3StringID.IDS_COMMON_MSG_TALDERO_START_ERROR;
    }
}
