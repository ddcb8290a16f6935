using System;

namespace Mileria.GXW3.Dialog.Project.Managed.InputOutputDlgCommon
{
    /// <summary>
    /// C# dialog code common process definition.
    /// </summary>
    public static class IoDlgCommonFunction
    {

        /// <summary>
        /// Data type
        /// </summary>
        public enum DataType
        {
            /// <summary>Input signal</summary>
            Value_Input_Signal = 1,
            /// <summary>Trigger signal</summary>
            Value_Trigger_Signal = 2,
            /// <summary>Output signal</summary>
            Value_Output_Signal = 3,
            /// <summary>Optional data</summary>
            Value_Optional_Data = 4,
        }

        public static string ConvertIpAddress(ulong IpAddress)
        {
            if (IpAddress < 1)
            {
                return "";
            }

            return (((IpAddress & 0xFF000000) >> 24)).ToString() + "." +
                    (((IpAddress & 0x00FF0000) >> 16)).ToString() + "." +
                    (((IpAddress & 0x0000FF00) >> 8)).ToString() + "." +
                    (((IpAddress & 0x000000FF))).ToString();
        }

        /// <summary>
        ///　Checks module information is a main unit.
        /// </summary>
        public static bool IsBaseUnit(UInt64 Id)
        {

            // Only the exact ID 0x8000 counts as the main unit.
            return (Id == 0x8000) ? true : false;

        }

        /// <summary>
        /// Error code definition
        /// </summary>
        public enum ErrorCodeDefine
        {
            /// <summary>
            /// Zero is the general failure code; specific causes start at 1.
            /// </summary>
            CommonException = 0x0,
            /// <summary>
            /// network information is not exist.
            /// </summary>
            NetWorkConfigDataNotExist = 0x01,
            /// <summary>
            /// Object file came to error. 
            /// </summary>
            ObjectFileIoError = 0x02

        }

    }
}
