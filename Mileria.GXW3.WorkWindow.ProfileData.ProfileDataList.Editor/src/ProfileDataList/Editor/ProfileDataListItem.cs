/*
 * A plain property bag for one row of a profile data list. It holds a graph bitmap, text columns,
 * project, parent and tree element IDs, and an access type, with no validation or logic.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    public class ProfileDataListItem
    {
        public uint uProfileType { get; set; }
        /// <summary>
        /// The bitmap is only held by reference. This class has no Dispose, so whoever creates the
        /// bitmap must release it.
        /// </summary>
        public Bitmap bmpGraph { get; set; }
        public string szProfileName { get; set; }
        public string szMethod { get; set; }
        public string szTrackNo { get; set; }
        public string szResolution { get; set; }
        public string szComment { get; set; }
        public string szAutoExpansion { get; set; }
        public string szProfileID { get; set; }
        public string szParent { get; set; }
        public ulong ulElementPrjID { get; set; }
        public ulong ulTreeViewID { get; set; }
        public ulong ulElementParentID { get; set; }
        public string szRepOper { get; set; }
        public string szInAbsCoord { get; set; }
        public string szOutAbsCoord { get; set; }
        public int iDataAccessType { get; set; }
    }
}
