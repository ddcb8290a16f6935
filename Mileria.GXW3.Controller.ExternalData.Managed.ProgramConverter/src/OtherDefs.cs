/*
 * Declares a nested struct pairing two strings and two enums for operation kinds and result codes.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    partial class OtherDefs
    {
        public struct ConvertTable
        {
            public string szPreCnvIL;
            public string szAftCnvIL;
        }

        public enum NodeOperation
        {
            CheckOut = 0,
            /// <summary>
            /// Numbered implicitly from CheckOut, so CheckIn is 1 and CheckOutCancel is 2.
            /// </summary>
            CheckIn,
            CheckOutCancel
        }
        public enum ReturnCode
        {
            /// <summary>
            /// Succeed is 0, so an unset ReturnCode reads as Succeed.
            /// </summary>
            Succeed,
            Fail
        }
    }
}
