// The members of PrintDataLadder whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataLadder
    {
        /// <summary>
        /// All members are read-only views of values stored under their own names. Bools fall back
        /// to false and ints and uints to 0; the bools are marshalled as one byte.
        /// </summary>
        public virtual bool BlockPrint
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("BlockPrint", default(bool)); }
        }

        /// <summary>
        /// DevCmtColNum and DevCmtRowNum are separate ints that fall back to 0, with no range
        /// enforced here.
        /// </summary>
        public virtual int DevCmtColNum
        {
            get { return GetValue("DevCmtColNum", default(int)); }
        }

        public virtual int DevCmtRowNum
        {
            get { return GetValue("DevCmtRowNum", default(int)); }
        }

        /// <summary>
        /// DevLabelReturn and DevLabelReturnRowNum are separate keys, and nothing here ties the row
        /// number to the flag: the number reads the same whether or not the flag is set.
        /// </summary>
        public virtual bool DevLabelReturn
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DevLabelReturn", default(bool)); }
        }

        public virtual int DevLabelReturnRowNum
        {
            get { return GetValue("DevLabelReturnRowNum", default(int)); }
        }

        public virtual bool DispDeviceComment
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DispDeviceComment", default(bool)); }
        }

        public virtual bool DispLabelDevice
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DispLabelDevice", default(bool)); }
        }

        public virtual bool DispStatementNote
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DispStatementNote", default(bool)); }
        }

        public virtual bool ISTPrint
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("ISTPrint", default(bool)); }
        }

        public virtual int PrintRange
        {
            get { return GetValue("PrintRange", default(int)); }
        }

        /// <summary>
        /// The start and end numbers are unsigned and read independently. Nothing here checks that
        /// start is not above end, and both are 0 when nothing is stored.
        /// </summary>
        public virtual uint PrintRangeEndNo
        {
            get { return GetValue("PrintRangeEndNo", default(uint)); }
        }

        public virtual uint PrintRangeStartNo
        {
            get { return GetValue("PrintRangeStartNo", default(uint)); }
        }
    }
}
