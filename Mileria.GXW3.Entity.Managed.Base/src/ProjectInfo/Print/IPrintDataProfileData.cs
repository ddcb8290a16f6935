using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of ProfileData.
    /// </summary>
    public interface IPrintDataProfileData : IPrintData
    {
        /// <summary>
        /// Specified folder.
        /// </summary>
        int SelectedFolder { get; }
        /// <summary>
        /// Print List.
        /// </summary>
        bool PrintList { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Print Detail.
        /// </summary>
        bool PrintDetail { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Print Graph.
        /// </summary>
        bool PrintGraph { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Returns list of Profile Item.
        /// </summary>
        /// <param name="v">List of element id of Profile Data Item.</param>
        void GetPrintProfileDataItemInfo(out List<ulong> v);

        /// <summary>
        /// Returns list of track item at the specified element id of ProfileData.
        /// </summary>
        /// <param name="elmentId">Element Id of ProfileData.</param>
        /// <param name="v">List of element id of track item in ProfileData.</param>
        void GetPrintTrackItemInfo(ulong elmentId, out List<ulong> v);
    }
}
