/*
 * Records a row and column range, a declaration name and element IDs. The constructor creates an
 * empty ID list, ready for adding.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public class ST_RESTORE_INFO
    {
        public int iStartRow;
        public int iEndRow;
        public int iStartCol;
        public int iEndCol;
        public string szDeclName;
        public List<ulong> ElemIDList;
        public  ST_RESTORE_INFO()
        {
            ElemIDList = new List<ulong>();
        }
	}
}
