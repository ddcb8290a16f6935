/*
 * Value type pairing a status code with a category ID. The constructor sets the status and zeroes
 * the ID, and default(TREENODE_CATEGORY_TAG) zeroes both.
 */
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct TREENODE_CATEGORY_TAG
    {
        public int iStatusType;
        public uint nCategoryID;
        public TREENODE_CATEGORY_TAG(int iIconStatus = 0)
        {
            iStatusType = iIconStatus;
            nCategoryID = 0;
        }
    }
}
