// The members of PrintDataProfileData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataProfileData
    {
        /// <summary>
        /// Gives the caller a new list copied from the stored one, so changing it leaves the stored
        /// IDs alone; with nothing stored, the list is empty.
        /// </summary>
        public virtual void GetPrintProfileDataItemInfo(out global::System.Collections.Generic.List<ulong> v)
        {
            string key = "PrintProfileDataItemInfo";
            v = new global::System.Collections.Generic.List<ulong>(GetValue(key, new global::System.Collections.Generic.List<ulong>()));
        }

        /// <summary>
        /// One list per element ID: elmentId 5 reads "PrintTrackItemInfo|5". It is copied the same
        /// way as in GetPrintProfileDataItemInfo.
        /// </summary>
        public virtual void GetPrintTrackItemInfo(ulong elmentId, out global::System.Collections.Generic.List<ulong> v)
        {
            string key = "PrintTrackItemInfo|" + elmentId;
            v = new global::System.Collections.Generic.List<ulong>(GetValue(key, new global::System.Collections.Generic.List<ulong>()));
        }

        /// <summary>
        /// PrintDetail, PrintGraph and PrintList are independent flags, each falling back to false
        /// and each marshalled as one byte.
        /// </summary>
        public virtual bool PrintDetail
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintDetail", default(bool)); }
        }

        public virtual bool PrintGraph
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintGraph", default(bool)); }
        }

        public virtual bool PrintList
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintList", default(bool)); }
        }

        /// <summary>
        /// An int, 0 when nothing is stored; its values are not interpreted here.
        /// </summary>
        public virtual int SelectedFolder
        {
            get { return GetValue("SelectedFolder", default(int)); }
        }
    }
}
