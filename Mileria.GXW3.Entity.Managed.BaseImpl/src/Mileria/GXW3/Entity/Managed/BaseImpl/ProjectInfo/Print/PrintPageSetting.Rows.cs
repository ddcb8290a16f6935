using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintPageSetting
    {
        /// <summary>The most rows the header (true) or footer (false) may have, kept on the element.</summary>
        [IndexerName("HeadFootMaxRows")]
        public virtual ushort this[[MarshalAs(UnmanagedType.U1)] bool bHeader]
        {
            get { return GetValue("HeadFootMaxRows|" + bHeader, (ushort)0); }
        }
    }
}
